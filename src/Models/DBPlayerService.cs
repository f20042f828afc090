/*
 * Data access for players over an Entity Framework object context, with paging, search, sorting,
 * creation, update and deletion. The context and the player-type and team services are resolved
 * from the service locator when the object is built, and every method runs through that one
 * context. AddPlayer and UpdatePlayer follow the same order: tracking data, then teams and type
 * read from the posted form, then ValidatePlayer, then SaveChanges. ValidatePlayer relies on the
 * three uniqueness checks at the end of the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using System.Web.UI.WebControls;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

using Unity;
using CommonServiceLocator;

namespace Gambling.Models
{
    public class DBPlayerService : IPlayerService
    {
        protected GamblingEntities _db;

        protected IPlayerTypeService PlayerTypeProvider;
        protected ITeamService TeamProvider;

        /// <summary>
        /// Each dependency comes from the container, so whether this context is shared with other
        /// services depends on how the container registers it.
        /// </summary>
        public DBPlayerService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            PlayerTypeProvider = ServiceLocator.Current.GetInstance<IPlayerTypeService>();
            TeamProvider = ServiceLocator.Current.GetInstance<ITeamService>();
        }

        /// <summary>
        /// Gathers data annotation errors and the three uniqueness errors into one list. It returns
        /// true or throws RulesException carrying all errors at once, so a false result never
        /// reaches the callers' checks.
        /// </summary>
        public bool ValidatePlayer(Player PlayerToValidate)
        {
            var errors = DataAnnotationsValidation.GetErrors(PlayerToValidate).ToList();

            if (EntityExists(PlayerToValidate))
            {
                errors.Add(new xVal.ServerSide.ErrorInfo("Name", "Este nombre ya ha sido usado"));
            }

            if (DisplayNameExists(PlayerToValidate))
            {
                errors.Add(new xVal.ServerSide.ErrorInfo("DisplayName", "Este nombre mostrado ya ha sido usado"));
            }

            if (PrintNameExists(PlayerToValidate))
            {
                errors.Add(new xVal.ServerSide.ErrorInfo("PrintName", "Este nombre impreso ya ha sido usado"));
            }

            if (errors.Any())
            {
                throw new xVal.ServerSide.RulesException(errors);
            }

            return true;
        }

        public List<Player> GetPlayers(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            // The filter is built twice, once for the total and once for the page, so RecordsFound
            // counts every match and not just the returned page.
            RecordsFound = _db.PlayerSet.Include("PlayerType").Include("Teams").Where(P => P.Name.Contains(SearchText)).Count();
            return
                    _db.PlayerSet.Include("PlayerType").Include("Teams").Where(P => P.Name.Contains(SearchText))
                                    .OrderBy(P => P.Id)
                                    .Skip(PageIndex * PageSize)
                                    .Take(PageSize)
                                    .ToList();
        }

        public List<Player> GetPlayers(int PageIndex,
                                       int PageSize,
                                       string SortColumnName,
                                       string SortColumnOrder,
                                       string SearchText,
                                       out int RecordsFound)
        {
            {
                // The column name is joined straight into the Entity SQL sort text. Only letters,
                // digits, dots and underscores are accepted, and anything else falls back to "Id".
                // Order is reduced to exactly "desc" or "asc".
                if (string.IsNullOrEmpty(SortColumnName) || !SortColumnName.All(ch => char.IsLetterOrDigit(ch) || ch == '.' || ch == '_'))
                    SortColumnName = "Id";
                SortColumnOrder = "desc".Equals(SortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

                // Entity SQL names the current row "it". The search text is passed as a parameter
                // and wrapped in % so it matches anywhere in the name or the type, for example
                // "ana" matches "Juana".
                RecordsFound = _db.PlayerSet.Include("PlayerType").Include("Teams")
                .Where("it.Name like @SearchText or it.PlayerType.Type like @SearchText", new ObjectParameter("SearchText", "%" + SearchText + "%")).Count();

                // PageIndex is zero-based: page 2 with size 10 skips 20 rows and returns rows 21
                // to 30.
                return _db.PlayerSet.Include("PlayerType").Include("Teams")
                .Where("it.Name like @SearchText or it.PlayerType.Type like @SearchText", new ObjectParameter("SearchText", "%" + SearchText + "%"))
                .OrderBy("it." + SortColumnName + " " + SortColumnOrder)
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .ToList();
            }
        }

        /// <summary>
        /// Returns null when no player has this id.
        /// </summary>
        public Player GetPlayer(int Code)
        {
            return _db.PlayerSet.Include("PlayerType").Include("Teams").Where(P => P.Id == Code).FirstOrDefault();
        }

        public PlayerType GetPlayerType(int id)
        {
            return _db.PlayerTypeSet.Include("BetTypes").Where(c => c.Id == id).FirstOrDefault();
        }

        public List<Player> GetRecentPlayers(int HowMany)
        {
            // Newest first by id, with inactive players left out.
            return _db.PlayerSet.Include("PlayerType").Include("Teams").Where(Player => Player.Status != Constants.InactiveRecordStatus).OrderByDescending(C => C.Id).Take(HowMany).ToList();
        }

        /// <summary>
        /// Compiled once and stored statically, so every instance shares it and reuses the
        /// translated query. First throws when the team id does not exist.
        /// </summary>
        static Func<GamblingEntities, int, Team> getTeamWithPlayers =
                CompiledQuery.Compile<GamblingEntities, int, Team>(
            (context, teamId) => context.TeamSet
                                .Include("Players.PlayerType")
                                .First(team => team.Id == teamId));

        public List<Player> GetPlayersForTeam(int teamId)
        {
            var team = getTeamWithPlayers(_db, teamId);
            return team.Players.ToList();
        }
        /// <summary>
        /// Navigation properties are set before validation so the entity is complete when it is
        /// checked. Returns true only when SaveChanges writes at least one entry.
        /// </summary>
        public bool AddPlayer(Player PlayerToAdd, System.Collections.Specialized.NameValueCollection Form)
        {
            PlayerToAdd.SetTrackingData();

            if (Form != null)
            {
                SetNavigationProperties(PlayerToAdd, Form);
            }

            // Validate the player
            if (!ValidatePlayer(PlayerToAdd))
                return false;
            int nextId;
            if (!GetNextPlayerId(out nextId))
                return false;

            // Id and Code always get the same value.
            PlayerToAdd.Id = nextId;
            PlayerToAdd.Code = nextId;
             _db.AddToPlayerSet(PlayerToAdd);

            return _db.SaveChanges() > 0;
        }

        /// <summary>
        /// Finds the lowest free id at or above the floor, and fills gaps before growing past the
        /// highest id. For example, with a floor of 100 and ids 100, 101, 103, the counter goes
        /// 100, 101, then 102 fails to match 103, so 102 is returned. With ids 100 and 101 the loop
        /// finishes and max + 1, 102, is used unless it passes the top limit, in which case it
        /// returns false with 0.
        /// </summary>
        protected bool GetNextPlayerId(out int NextId)
        {
            if (_db.PlayerSet.Count() == 0)
            {
                NextId = Constants.PlayerCodeFloorLimit;
                return true;
            }
            else
            {
                var Ids = _db.PlayerSet.OrderBy(P => P.Id).Select(P => P.Id).ToList();

                // Start with the lowest value
                int Counter = Constants.PlayerCodeFloorLimit;

                // Cycle thru, get the next available unused value
                foreach (int id in Ids)
                {
                    if (id != Counter)
                    {
                        NextId = Counter;
                        return true;
                    }
                    else
                    {
                        Counter++;
                    }
                }

                // Get the last value
                var maxId = _db.PlayerSet.OrderByDescending(P => P.Id).First().Id;
                // Increment the last value by one
                if (maxId + 1 > Constants.PlayerCodeTopLimit)
                {
                    NextId = 0;
                    return false;
                }
                else
                {
                    NextId = maxId + 1;
                    return true;
                }
            }
        }

        public bool UpdatePlayer(Player PlayerToEdit, System.Collections.Specialized.NameValueCollection Form)
        {
            // The stored entity is loaded so that tracking data can be taken from it and so that
            // its form-driven relations can be changed directly.
            Player EditablePlayer = GetPlayer(PlayerToEdit.Id);

            PlayerToEdit.SetTrackingData(EditablePlayer);

            // Get the navigation properties from the Form.
            // Since none of them is bound to the entity, the Form must be queried for their values
            if (Form != null)
            {
                SetNavigationProperties(EditablePlayer, Form);
            }

            // Update the editable Player with the new values
            _db.ApplyPropertyChanges(EditablePlayer.EntityKey.EntitySetName, PlayerToEdit);


            // Validate the editable Player to make sure those don't break the CK
            if (!ValidatePlayer(EditablePlayer))
                return false;

            _db.SaveChanges();


            return true;
        }

        /// <summary>
        /// Any exception, including a missing player (null from GetPlayer), makes this return false
        /// instead of propagating.
        /// </summary>
        public bool DeletePlayer(int Id)
        {
            try
            {
                Player toDelete = GetPlayer(Id);
                toDelete.SetTrackingData(toDelete);
                _db.DeleteObject(toDelete);
                _db.SaveChanges();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // This method gets called when saving a new or an existing Player, when the Form is not null
        // It sets the PlayerType and Teams of the Player by looking
        // at their ids in the http form
        private void SetNavigationProperties(Player Target, System.Collections.Specialized.NameValueCollection Form)
        {
            Target.PlayerType = PlayerTypeProvider.GetPlayerType(Int32.Parse(Form["PlayerTypeId"]));
            Target.Teams.Clear();
            if (!string.IsNullOrEmpty(Form["teams-token"]))
            {
                // The last character is dropped before splitting, which expects a trailing
                // separator: "3,7," becomes "3,7", giving teams 3 and 7.
                foreach (var item in Form["teams-token"].Substring(0, Form["teams-token"].Length - 1).Split(','))
                {
                    Target.Teams.Add(TeamProvider.GetTeam(Int32.Parse(item)));
                }
            }
        }

        /// <summary>
        /// Each of these checks ignores the player's own row and inactive rows, so a name freed by
        /// an inactive record can be used again.
        /// </summary>
        public bool EntityExists(Player player)
        {
            return _db.PlayerSet.Any(p => p.Id != player.Id && p.Name == player.Name && p.Status != Constants.InactiveRecordStatus);
        }

        public bool DisplayNameExists(Player player)
        {
            return _db.PlayerSet.Any(p => p.Id != player.Id && p.DisplayName == player.DisplayName && p.Status != Constants.InactiveRecordStatus);
        }

        public bool PrintNameExists(Player player)
        {
            return _db.PlayerSet.Any(p => p.Id != player.Id && p.PrintName == player.PrintName && p.Status != Constants.InactiveRecordStatus);
        }
    }
}
