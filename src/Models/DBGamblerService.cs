/*
 * Reads and writes Gambler records through an Entity Framework object context taken from the
 * service locator at construction and shared by every method. A Status of 0 marks a record as
 * deleted: the list and paging queries filter such rows out, and deletion sets Status to 0 and
 * saves through the update path instead of removing the row. Adds and updates first run
 * data-annotation validation, then stamp tracking data and save, turning save exceptions into a
 * false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Data.Entity;

using MvcContrib.FluentHtml;
using System.ComponentModel.DataAnnotations;
using CommonServiceLocator;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    public class DBGamblerService : IGamblerService
    {
        protected GamblingEntities _db;

        public DBGamblerService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        public bool ValidateGambler(Gambler Gambler)
        {
            // Any errors are thrown as a RulesException, so a caller gets that exception rather
            // than a false result.
            var errors = DataAnnotationsValidation.GetErrors(Gambler).ToList();

            if (errors.Any())
                throw new xVal.ServerSide.RulesException(errors);


            return true;
        }

        public List<Gambler> GetGamblers()
        {
            return _db.GamblerSet
                .Where(C => C.Status != 0)
                .ToList();
        }

        public List<Gambler> GetGamblers(int PageIndex, int PageSize, out int RecordsFound)
        {
            // The total is counted in its own query with the same filter so callers can work out
            // the page count.
            RecordsFound = _db.GamblerSet.Where(C => C.Status != 0).Count();

            // Paging is zero-based: PageIndex 2 with PageSize 10 skips 20 rows and returns rows 21
            // to 30 in Id order.
            return _db.GamblerSet
               .Where(C => C.Status != 0).OrderBy(C => C.Id)
               .Skip(PageIndex * PageSize)
               .Take(PageSize)
               .ToList();
        }

        public List<Gambler> GetGamblers(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            RecordsFound = _db.GamblerSet.Where(C => C.Name.Contains(SearchText.ToUpper()) && C.Status != 0).Count();


            return _db.GamblerSet.Where(C =>
                C.Name.Contains(SearchText.ToUpper()) && C.Status != 0)
                .OrderBy(C => C.Id)
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .ToList();
        }

        public List<Gambler> GetGamblers(int PageIndex, int PageSize, string SortColumnName,
            string SortColumnOrder, string SearchText, out int RecordsFound)
        {

            // Entity SQL with named parameters, wrapping the search text in % for a substring LIKE
            // match. The count uses the same filter as the page query.
            RecordsFound = _db.GamblerSet
                .Where("it.Status != @DeleteStatus and it.Name like @SearchText",
                    new ObjectParameter("SearchText", "%" + SearchText + "%"), new ObjectParameter("DeleteStatus", (byte)0))
                .Select(C => C).Count();

            // The sort column is resolved by reflection against Gambler's public instance
            // properties, ignoring case, so "name" becomes "Name". Only a real property name is
            // placed into the Entity SQL text, and an empty or unknown name falls back to Id.
            var sortProperty = string.IsNullOrEmpty(SortColumnName)
                ? null
                : typeof(Gambler).GetProperty(SortColumnName,
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            string sortColumn = sortProperty != null ? sortProperty.Name : "Id";
            // Any value other than "desc", in any case, sorts ascending.
            string sortOrder = string.Equals(SortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            return _db.GamblerSet
                .Where("it.Status != @DeleteStatus and it.Name like @SearchText",
                    new ObjectParameter("SearchText", "%" + SearchText + "%"), new ObjectParameter("DeleteStatus", (byte)0))
                .OrderBy("it." + sortColumn + " " + sortOrder)
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .Select(C => C)
                .ToList();
        }

        public Gambler GetGambler(int Code)
        {
            // Returns null when no row matches, and does not filter on Status, so deleted records
            // are still found.
            return _db.GamblerSet.Where(C => C.Id == Code).FirstOrDefault();
        }

        public bool AddGambler(Gambler GamblerToAdd)
        {
            GamblerToAdd.SetTrackingData();

            // This check is outside the try, so validation errors propagate as exceptions.
            if(!ValidateGambler(GamblerToAdd))
            {
                return false;
            }

            try
            {
                _db.AddToGamblerSet(GamblerToAdd);
                // True only when at least one row was written; any exception while saving yields
                // false.
                return _db.SaveChanges() > 0;
            }
            catch
            {
                return false;
            }

        }

        public bool UpdateGambler(Gambler GamblerToEdit)
        {
            if (!ValidateGambler(GamblerToEdit))
            {
                return false;
            }

            try
            {
                // load the original DB item
                Gambler dbGambler = GetGambler(GamblerToEdit.Id);

                GamblerToEdit.SetTrackingData(dbGambler);

                // The name is copied back from the stored record, so an update never changes a
                // gambler's name.
                GamblerToEdit.Name = dbGambler.Name;


                // Copies the scalar values of the detached GamblerToEdit onto the tracked
                // dbGambler in its entity set, so SaveChanges issues an update.
                _db.ApplyPropertyChanges(dbGambler.EntityKey.EntitySetName, GamblerToEdit);

                return _db.SaveChanges() > 0;
            }
            catch
            {
                return false;
            }

        }

        public bool DeleteGambler(int Code)
        {
            try
            {


                Gambler GamblerToDelete = GetGambler(Code);

                // Soft delete: the row stays, but Status 0 hides it from the list queries.
                GamblerToDelete.Status = 0;
                // set tracking
                GamblerToDelete.SetTrackingData(GamblerToDelete);

                // Saving goes through UpdateGambler, so the record is validated and stored there.
                return UpdateGambler(GamblerToDelete);

            }
            catch
            {
                return false;
            }

        }

    }
}
