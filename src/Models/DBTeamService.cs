/*
 * Stores and fetches teams through an Entity Framework object context, covering lists, paged
 * searches, create, update and soft delete. The constructor takes the context and the sport and
 * division services from the service locator, and every call uses that one context and its change
 * tracking. Every query except GetTeam leaves out teams whose Status is Deleted. Add and update
 * set the sport and division from form fields, then validate, then save. Validation failures come
 * out as a thrown RulesException, so callers must catch it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Collections.Specialized;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data;

using CommonServiceLocator;

using BrineRia.Model.Tracking;
using BrineRia.Core.Services;

namespace Gambling.Models
{
    public class DBTeamService : ITeamService
    {

        protected GamblingEntities _db;
        protected ISportService SportProvider;
        protected IDivisionService DivisionProvider;

        public DBTeamService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            SportProvider = ServiceLocator.Current.GetInstance<ISportService>();
            DivisionProvider = ServiceLocator.Current.GetInstance<IDivisionService>();
        }

        public bool ValidateTeam(Team Team)
        {
            // Data-annotation errors are gathered first and the duplicate check is added after, so
            // all problems are thrown together in one exception.
            List<xVal.ServerSide.ErrorInfo> errorsList = DataAnnotationsValidation.GetErrors(Team).ToList();

            if (TeamExists(Team))
                errorsList.Add(new xVal.ServerSide.ErrorInfo("Name", "Este equipo ya existe"));

            if (errorsList.Any())
            {
                throw new xVal.ServerSide.RulesException(errorsList);
            }
            return true;
        }

        public List<Team> GetTeams()
        {
            return _db.TeamSet.Include("Sport").Include("Division").Where(Team => Team.Status != (Byte)EntityStatus.Deleted).ToList();
        }

        public List<Team> GetTeamsBySport(int sportId)
        {
            return _db.TeamSet.Include("Sport").Include("Division").Where(Team => Team.Sport.Id == sportId && Team.Status != (Byte)EntityStatus.Deleted).ToList();
        }

        public List<Team> GetTeams(int PageIndex, int PageSize, out int RecordsFound)
        {
            // The count covers every non-deleted team, not just the page. PageIndex is zero-based:
            // PageIndex 2 with PageSize 10 skips 20 rows and returns rows 21 to 30. LINQ to
            // Entities requires the OrderBy by Id before Skip.
            RecordsFound = _db.TeamSet.Where(Team => Team.Status != (Byte)EntityStatus.Deleted).Count();
            return _db.TeamSet.Include("Sport").Include("Division").Where(Team => Team.Status != (Byte)EntityStatus.Deleted).OrderBy(G => G.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        public List<Team> GetTeams(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            // Both sides are upper-cased to make the match case-insensitive. Only the team name is
            // searched here, while the sortable overload also searches the sport and division
            // names.
            RecordsFound = _db.TeamSet.Include("Sport").Include("Division").Where(Team => (Team.Name.ToUpper().Contains(SearchText.ToUpper()))
                &&
                Team.Status != (Byte)EntityStatus.Deleted).Count();

            return _db.TeamSet.Include("Sport").Include("Division").Where(Team => (Team.Name.ToUpper().Contains(SearchText.ToUpper()))
                &&
                Team.Status != (Byte)EntityStatus.Deleted).OrderBy(G => G.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }//GetTeams()

        public List<Team> GetTeams(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            // Entity SQL filter with bound parameters. The search text is wrapped in % signs, so
            // "Lions" becomes "%Lions%" and matches any name containing it.
            RecordsFound = _db.TeamSet.Include("Sport").Include("Division")
                .Where("( it.Division.Name like @SearchText or it.Sport.Name like @SearchText or it.Name like @SearchText ) and it.Status != @DeleteStatus",
                 new ObjectParameter("SearchText", "%" + SearchText + "%"),
                 new ObjectParameter("DeleteStatus", (Byte)EntityStatus.Deleted)
                ).Select(C => C).Count();

            // The column and direction are pasted into the Entity SQL text, so they are
            // restricted. The column must be an identifier or dotted path such as "Sport.Name", or
            // it falls back to Id. Any direction other than "desc", in any case, becomes ASC.
            var sortColumn = SortColumnName != null && Regex.IsMatch(SortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") ? SortColumnName : "Id";
            var sortOrder = "DESC".Equals(SortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";

            return _db.TeamSet.Include("Sport").Include("Division")
                .Where("( it.Division.Name like @SearchText or it.Sport.Name like @SearchText or it.Name like @SearchText ) and it.Status != @DeleteStatus",
                 new ObjectParameter("SearchText", "%" + SearchText + "%"),
                 new ObjectParameter("DeleteStatus", (Byte)EntityStatus.Deleted)
                )
                .OrderBy("it." + sortColumn + " " + sortOrder)
                .Skip(PageIndex * PageSize).Take(PageSize).Select(C => C).ToList();
        }

        public List<Team> GetRecentTeams(int howMany)
        {
            // The highest Ids count as the most recent. Aliases are loaded here too, which the
            // other queries do not do.
            return
                _db.TeamSet.Include("Sport")
                   .Include("Division")
                   .Include("TeamAliases").Where(Team => Team.Status != (Byte)EntityStatus.Deleted)
                   .OrderByDescending(C => C.Id)
                   .Take(howMany).ToList();
        }

        public Team GetTeam(int Code)
        {
            // Deleted teams are not filtered out. Returns null when no team has that Id.
            return _db.TeamSet.Include("Sport").Include("Division").Where(Team => Team.Id == Code).FirstOrDefault<Team>();
        }

        public bool AddTeam(Team TeamToAdd)
        {
            return AddTeam(TeamToAdd, null);
        }

        public bool AddTeam(Team TeamToAdd, NameValueCollection Form)
        {
            // A new team is always marked Active before validation and insert, whatever Status the
            // caller set.
            TeamToAdd.Status = (Byte)EntityStatus.Active;
            TeamToAdd.SetTrackingData();
            if (Form != null)
            {
                // Form must carry integer values for "Team.SportId" and "Team.DivisionId".
                // Otherwise int.Parse throws.
                SetNavigationProperties(TeamToAdd, Form);
            }
            if (!ValidateTeam(TeamToAdd))
            {
                return false;
            }

            _db.AddToTeamSet(TeamToAdd);
            _db.SaveChanges();
            return true;
        }

        public bool UpdateTeam(Team TeamToEdit)
        {
            return UpdateTeam(TeamToEdit, null);
        }

        public bool UpdateTeam(Team TeamToEdit, NameValueCollection Form)
        {
            // TeamToEdit only carries the new values. The tracked entity loaded here is the one
            // that is changed and saved.
            var edtTeam = GetTeam(TeamToEdit.Id);
            TeamToEdit.SetTrackingData(edtTeam);

            if (Form != null)
            {
                SetNavigationProperties(edtTeam, Form);
            }
            // Copies the scalar values from TeamToEdit onto the tracked entity. This happens
            // before validation, so the duplicate check sees the new name.
            _db.ApplyPropertyChanges(edtTeam.EntityKey.EntitySetName, TeamToEdit);
            if (!ValidateTeam(edtTeam))
            {
                return false;
            }
            _db.SaveChanges();
            return true;
        }

        public bool DeleteTeam(int Id)
        {
            try
            {
                var team = GetTeam(Id);
                team.Status = (Byte)EntityStatus.Deleted;
                team.SetTrackingData(team);

                // GetTeam does not include aliases, so they are loaded explicitly. Each one is
                // then soft-deleted and its Code cleared.
                team.TeamAliases.Load();
                foreach (var TeamAlias in team.TeamAliases)
                {
                    TeamAlias.Status = (Byte)EntityStatus.Deleted;
                    TeamAlias.Code = null;
                }
                _db.ApplyPropertyChanges(team.EntityKey.EntitySetName, team);
                _db.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing Id that leaves team null, is reported as false
                // instead of thrown.
                return false;
            }
        }

        protected Team SetNavigationProperties(Team Target, NameValueCollection Form)
        {
            // Replaces the navigation references with entities fetched through the sport and
            // division services.
            Target.Sport = SportProvider.GetSport(int.Parse(Form["Team.SportId"]));
            Target.Division = DivisionProvider.GetDivision(int.Parse(Form["Team.DivisionId"]));
            return Target;
        }

        public bool TeamExists(Team team)
        {
            // A duplicate is another non-deleted team with a different Id and the same name, sport
            // and division. team.Sport and team.Division must already be set.
            return (from c in _db.TeamSet.Include("Sport").Include("Division")
                    where c.Id != team.Id
                    && c.Name == team.Name
                    && c.Sport.Id == team.Sport.Id
                    && c.Division.Id == team.Division.Id
                    && c.Status != (Byte)EntityStatus.Deleted
                    select c).Any();
        }

    }

}
