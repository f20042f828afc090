/*
 * Manages team aliases stored through the entity context: lookups, searches, paging, validation
 * and soft-deleting create/update/delete. Each query leaves out rows whose Status is Deleted, and
 * deletion only flips that status and clears the Code. Writes go through ValidateTeamAlias, which
 * checks data annotations and that the display and print names are unique within one division. The
 * two compiled queries are built once in the static constructor and shared by all instances, and
 * each call runs them against that instance's context.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMapper;
using Gambling.Helpers;
using CommonServiceLocator;
using BrineRia.Model.Tracking;
using xVal.ServerSide;

namespace Gambling.Models {
    /// <summary>
    /// The context and both providers come from the service locator in the constructor, so every
    /// method of one instance works against the same context and its tracked entities.
    /// </summary>
    public class DBTeamAliasService : ITeamAliasService {
        protected ITeamService TeamProvider;
        protected ISportService SportProvider;
        protected GamblingEntities _db;
        private static readonly Func<GamblingEntities, GetTeamAliasesByDivisionQueryParams, IQueryable<TeamAlias>> GetAvailableTeamAliasForDayQuery;
        private static readonly Func<GamblingEntities, int, TeamAlias> GetTeamAliasQuery;

        public DBTeamAliasService() {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            TeamProvider = ServiceLocator.Current.GetInstance<ITeamService>();
            SportProvider = ServiceLocator.Current.GetInstance<ISportService>();
        }

        /// <summary>
        /// Collects annotation errors plus the two per-division uniqueness checks and throws one
        /// RulesException holding all of them, so it never returns false: callers get true or an
        /// exception.
        /// </summary>
        public bool ValidateTeamAlias(TeamAlias TeamAlias,int DivisionId) {
            var Errors = DataAnnotationsValidation.GetErrors(TeamAlias).ToList();
            if (DisplayNameExists(TeamAlias,DivisionId))
                Errors.Add(new ErrorInfo("DisplayName", "Este nombre mostrado ya ha sido usado"));
            if (PrintNameExists(TeamAlias,DivisionId))
                Errors.Add(new ErrorInfo("PrintName", "Este nombre impreso ya ha sido usado"));
            if (Errors.Any())
                throw new RulesException(Errors);
            return true;
        }

        public List<TeamAlias> GetTeamAliases() {
            return _db
                .TeamAliasSet
                .Include("Team")
                .Include("Team.Sport")
                .Include("Team.Division")
                .Where(C => C.Status != (byte)Enums.Status.Deleted).ToList();
        }

        /// <summary>
        /// Substring match on PrintName, capped at howMany rows; with no ordering, which rows are
        /// returned when more match is left to the database.
        /// </summary>
        public List<TeamAlias> GetTeamAliasesByPrintName(string printName, int howMany) {
            return _db
                .TeamAliasSet
                .Include("Team")
                .Include("Team.Sport")
                .Include("Team.Division")
                .Where(C => C.PrintName.Contains(printName) && C.Status != (byte)Enums.Status.Deleted).Take(howMany).ToList();
        }

        /// <summary>
        /// A query that is not a number parses to AliasCode 0, so "abc" also matches aliases whose
        /// Code is 0; "12" matches Code 12 or any PrintName containing "12".
        /// </summary>
        public List<TeamAlias> GetAvailableTeamAliasForDay(string QueryString, int DivisionId, int? OppositeAliasId, DateTime Date) {
            int AliasCode;
            Int32.TryParse(QueryString, out AliasCode);
            return GetAvailableTeamAliasForDayQuery(_db, new GetTeamAliasesByDivisionQueryParams() {
                    AliasCode = AliasCode,
                    Date = Date,
                    DivisionId = DivisionId,
                    QueryString = QueryString
                })
                .ToList()
                .Where(Alias =>
                       {
                           if (Alias.Id != OppositeAliasId)
                               return true;
                           return !OppositeAliasId.HasValue;
                       })
                .ToList();
        }

        public List<TeamAlias> GetTeamAliasesByDisplayName(string displayName, int howMany) {
            return _db
                .TeamAliasSet
                .Include("Team")
                .Include("Team.Sport")
                .Include("Team.Division")
                .Where(C => C.DisplayName.Contains(displayName) && C.Status != (byte)Enums.Status.Deleted).Take(howMany).ToList();
        }

        /// <summary>
        /// Returns null when the Id does not exist or the alias is deleted.
        /// </summary>
        public TeamAlias GetTeamAlias(int Id) {
            return GetTeamAliasQuery(_db,Id);
        }
        public TeamAlias GetTeamAliasByEntityCode(int Code) {
            return _db.TeamAliasSet.Include("Team").Include("Team.Sport").
                Where(B => B.Code == Code && B.Status != (byte)Enums.Status.Deleted).FirstOrDefault();
        }

        /// <summary>
        /// Despite the parameter name, the value is compared with the division Id.
        /// </summary>
        public List<TeamAlias> GetTeamAliasesByDivision(int DivisionCode) {
            return _db.TeamAliasSet.Include("Team.Division").Include("Team").
                Where(T => T.Team.Division.Id == DivisionCode && T.Status != (byte)Enums.Status.Deleted).ToList();
        }

        /// <summary>
        /// Searches sport, print, display, division and team names with one LIKE pattern wrapped in
        /// percent signs; RecordsFound counts every match before paging.
        /// </summary>
        public List<TeamAlias> GetTeamAliases(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound) {
            var Query = _db.TeamAliasSet.Include("Team.Division").Include("Team.Sport")
                .Where("( it.Team.Sport.Name like @SearchText or " +
                                                                "  it.PrintName like @SearchText or " +
                                                                "it.DisplayName like @SearchText or " +
                                                                "  it.Team.Division.Name like @SearchText or " +
                                                                "it.Team.Name like @SearchText" +
                                                             " ) and " + "it.Status != @DeleteStatus"
                                                               , new[] 
                                                        {
                                                            new ObjectParameter("SearchText", "%" + SearchText + "%"),
                                                            new ObjectParameter("DeleteStatus",(byte)Enums.Status.Deleted)
                                                        });
            RecordsFound = Query.Count();
            // The sort column is pasted into the Entity SQL text, so only identifier-like names
            // with dots are accepted; anything else, including null, sorts by Id.
            var SortColumn = Regex.IsMatch(SortColumnName ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$") ? SortColumnName : "Id";
            var SortOrder = "desc".Equals(SortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            // PageIndex is zero-based: PageIndex 2 with PageSize 10 skips 20 rows and returns rows
            // 21 to 30.
            return Query.OrderBy("it." + SortColumn + " " + SortOrder)
                                            .Skip(PageIndex * PageSize)
                                            .Take(PageSize).ToList();
        }

        public List<TeamAlias> GetRecentTeamAliases(int howMany) {
            return _db.TeamAliasSet.Include("Team").Include("Team.Sport").Include("Team.Division").Where(C => C.Status != (byte)Enums.Status.Deleted).OrderByDescending(C => C.Id).Take(howMany).ToList();
        }

        public bool AddTeamAlias(TeamAlias TeamAliasToAdd, int TeamCode) {
            // The team must be attached first, because the code sequence below reads
            // Team.Sport.Id.
            SetNavigationProperties(TeamAliasToAdd, TeamCode);
            if (ValidateTeamAlias(TeamAliasToAdd,TeamProvider.GetTeam(TeamCode).Division.Id)) {
                int NextTeamAliasCode;
                // The code sequence is kept per sport. If GetNextTeamAliasId fails, the alias is
                // not saved.
                if (!GetNextTeamAliasId(out NextTeamAliasCode,TeamAliasToAdd.Team.Sport.Id))
                    return false;
                TeamAliasToAdd.Code = NextTeamAliasCode;
                TeamAliasToAdd.Status = (byte)Enums.Status.Active;
                TeamAliasToAdd.SetTrackingData();
                _db.AddToTeamAliasSet(TeamAliasToAdd);
                _db.SaveChanges();
                return true;
            }
            return false;
        }

        public bool UpdateTeamAlias(TeamAlias TeamAliasToEdit, int TeamCode) {
            // Loads the tracked copy; the alias must exist and not be deleted, since its Code and
            // EntityKey are read below.
            var OriginalTeamAlias = GetTeamAlias(TeamAliasToEdit.Id);
            TeamAliasToEdit.SetTrackingData(OriginalTeamAlias);
            TeamAliasToEdit.Status = (byte)Enums.Status.Active;
            // The Code and Active status are forced, so an edit cannot change or clear them.
            TeamAliasToEdit.Code = OriginalTeamAlias.Code;
            // The team is set on the tracked entity, not on the edited one, so the new team is
            // what gets saved.
            SetNavigationProperties(OriginalTeamAlias, TeamCode);
            if (ValidateTeamAlias(TeamAliasToEdit,TeamProvider.GetTeam(TeamCode).Division.Id)) {
                // Copies the scalar values of the edited object onto the tracked entity with the
                // same key; the result is true only if SaveChanges reports written rows.
                _db.ApplyPropertyChanges(OriginalTeamAlias.EntityKey.EntitySetName, TeamAliasToEdit);
                return _db.SaveChanges() > 0;
            }
            return false;
        }

        /// <summary>
        /// Soft delete: clearing Code also keeps the alias out of the day-availability query, which
        /// requires a non-null Code. Any exception, including a missing alias, gives false.
        /// </summary>
        public bool DeleteTeamAlias(int Id) {
            try {
                var TeamAliasToDelete = GetTeamAlias(Id);
                TeamAliasToDelete.Code = null;
                TeamAliasToDelete.Status = (byte)Enums.Status.Deleted;
                TeamAliasToDelete.SetTrackingData(TeamAliasToDelete);
                _db.ApplyPropertyChanges(TeamAliasToDelete.EntityKey.EntitySetName, TeamAliasToDelete);
                return _db.SaveChanges() > 0;
            } catch {
                return false;
            }
        }

        #region Other Methods

        private void SetNavigationProperties(TeamAlias teamAlias, int teamCode) {
            teamAlias.Team = TeamProvider.GetTeam(teamCode);
        }

        /// <summary>
        /// Ignores the alias's own Id so an update does not collide with itself, and counts only
        /// non-deleted aliases in the same division.
        /// </summary>
        public bool DisplayNameExists(TeamAlias teamAlias,int divisionId) {
            return _db.TeamAliasSet.Any(p => p.Id != teamAlias.Id && p.Team.Division.Id==divisionId && p.DisplayName == teamAlias.DisplayName && p.Status != (byte)Enums.Status.Deleted);
        }

        public bool PrintNameExists(TeamAlias teamAlias, int divisionId) {
            return _db.TeamAliasSet.Any(p => p.Id != teamAlias.Id && p.Team.Division.Id == divisionId && p.PrintName == teamAlias.PrintName && p.Status != (byte)Enums.Status.Deleted);
        }

        /// <summary>
        /// Turns any exception from the sequence helper into false with nextId set to 0.
        /// </summary>
        public bool GetNextTeamAliasId(out int nextId,int sportId) {
            try {
                nextId = SequentialCodesHelper.GetNextTeamAliasCode(sportId);
                return true;
            } catch (Exception) {
                nextId = 0;
                return false;
            }
        }

        #endregion
        #region Compiled Queries
        /// <summary>
        /// Bundles the compiled query's inputs into a single parameter, since the query takes the
        /// context plus one argument.
        /// </summary>
        struct GetTeamAliasesByDivisionQueryParams {
            public string QueryString;
            public int AliasCode;
            public int DivisionId;
            public DateTime Date;
        }
        /// <summary>
        /// Runs once per type, so both compiled queries are shared by all instances.
        /// </summary>
        static DBTeamAliasService() {
            // Matches non-deleted, coded aliases in the division whose print name contains the
            // query ignoring case, or whose code equals AliasCode, and that have no game, as side
            // A or B, whose StartDate equals Date exactly.
            GetAvailableTeamAliasForDayQuery =
                CompiledQuery.Compile<GamblingEntities,
           GetTeamAliasesByDivisionQueryParams, IQueryable<TeamAlias>
            >((Context, Parameters)
                => Context.TeamAliasSet.Where(Alias => Alias.Team.Division.Id == Parameters.DivisionId &&
                                                Alias.Status != (byte)Enums.Status.Deleted &&
                                        Alias.Code != null &&
                                        (Alias.PrintName.ToLower().Contains(Parameters.QueryString.ToLower()) ||
                                        Alias.Code == Parameters.AliasCode) &&
                                                !Alias.GamesAsA.Any(Game => Game.StartDate==Parameters.Date)
                                                && !Alias.GamesAsB.Any(Game => Game.StartDate==Parameters.Date)));

            // Loads the alias with its Team and Sport, or null if the Id is missing or deleted.
            GetTeamAliasQuery = CompiledQuery.Compile<GamblingEntities, int, TeamAlias>(
                                    (Context, TeamAliasId) => Context.TeamAliasSet.Include("Team").Include("Team.Sport").Where(C => C.Id == TeamAliasId && C.Status != (byte)Enums.Status.Deleted).FirstOrDefault());
        }
        #endregion

    }
}
