/*
 * Serves type-ahead suggestions. Every action takes the typed text q, asks one or more injected
 * lookup services for matching records (passing 0 and 10 as the first two arguments), turns each
 * record into one or more display strings, and returns the list as JSON. Some actions merge
 * several kinds of entity into one list and remove duplicates with Union or Distinct. The sport
 * book, terminal and user actions also add related names and ids before filtering the combined
 * list against q. Nothing is shared between requests except the injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using Gambling.Handlers;
using Gambling.Models;
using BrineRia.Core.Extensions;
using Unity;

namespace Gambling.Controllers
{
    /// <summary>
    /// Only authenticated users reach these actions. Each one returns through Json(object) without
    /// JsonRequestBehavior.AllowGet, so MVC refuses GET requests and the client must POST its
    /// query.
    /// </summary>
    [Authorize]
    [ElmahHandleError]
    public class AutoCompleteController : Controller
    {
        /// <summary>
        /// Unity fills every provider property by property injection after the controller is
        /// constructed. A controller created outside the container keeps them null, and every
        /// action would then throw.
        /// </summary>
        [Dependency]
        public IBetTypeService BetTypeProvider { get; set; }

        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider { get; set; }

        [Dependency]
        public ICompanyService CompanyProvider { get; set; }

        [Dependency]
        public IDivisionService DivisionProvider { get; set; }

        [Dependency]
        public IGamblerService GamblerProvider { get; set; }

        [Dependency]
        public IPlayerService PlayerProvider { get; set; }

        [Dependency]
        public IRouteService RouteProvider { get; set; }

        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public ISportBookService SportBookProvider { get; set; }

        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }

        [Dependency]
        public ITeamService TeamProvider { get; set; }

        [Dependency]
        public ITeamAliasService TeamAliasProvider { get; set; }

        [Dependency]
        public ITerminalService TerminalProvider { get; set; }

        [Dependency]
        public BrineRia.Core.Services.Lotto.ICommissionService CommissionProvider { get; set; }

        [Dependency]
        public BrineRia.Core.Services.Lotto.IValuePaymentService ValuePaymentProvider { get; set; }

        [Dependency]
        public IMembershipService MembershipProvider { get; set; }

        [Dependency]
        public BrineRia.Core.Services.Lotto.ILimitBetTypeService LimitBetTypeProvider { get; set; } 

        /// <summary>
        /// Returns sport names only, in the order the service gives them, with no sorting.
        /// </summary>
        public JsonResult BySport(string q)
        {
            int totalRowsCount;
            List<Sport> sports = SportProvider.GetSports(0, 10, out totalRowsCount, q);

            return Json(sports.Select(Sport => Sport.Name));
        }

        public JsonResult BySportAndDivision(string q)
        {
            int totalRowsCount;
            List<Sport> sports = SportProvider.GetSports(0, 10, out totalRowsCount, q);
            List<Division> divisions = DivisionProvider.GetDivisions(0, 10, out totalRowsCount, q);

            // Concat keeps duplicates, so a name that is both a sport and a division is listed
            // twice. OrderBy then sorts the merged names with the default culture-sensitive string
            // comparer.
            return Json((sports.Select(C => C.Name).Concat(divisions.Select(C => C.Name))).OrderBy(C=>C));
        }
        public JsonResult BySportDivisionPeriodAndBetType(string q)
        {
            int totalRowsCount;
            List<Sport> sports = SportProvider.GetSports(0, 10, out totalRowsCount, q);
            List<Division> divisions = DivisionProvider.GetDivisions(0, 10, out totalRowsCount, q);
            List<BetTypePeriod> periods = BetTypePeriodProvider.GetBetTypePeriods(0, 10, out totalRowsCount, q);
            List<BetType> betTypes = BetTypeProvider.GetBetTypes(0, 10, out totalRowsCount, q);

            // Unlike Concat in the previous action, Union yields each name once and keeps its
            // first occurrence. A name found both as a sport and as a bet type therefore appears a
            // single time before the alphabetic sort.
            return Json((sports.Select(C => C.Name)
                        .Union(divisions.Select(C => C.Name))
                        .Union(periods.Select(C => C.Name))
                        .Union(betTypes.Select(C => C.Name)
                       )).OrderBy(C => C));
       }
        public JsonResult ByPeriod(string q)
        {
            int totalRowsCount;
            // Unlike the bet type, company and other single-entity actions, this one sorts the
            // period names before returning them.
            List<BetTypePeriod> betType = BetTypePeriodProvider.GetBetTypePeriods(0, 10, out totalRowsCount, q);

            return Json(betType.Select(Period => Period.Name).OrderBy(C=>C));
        }
        public JsonResult ByBetTypeName(string q)
        {
            int totalRowsCount;
            List<BetType> betType = BetTypeProvider.GetBetTypes(0, 10, out totalRowsCount, q);

            return Json(betType.Select(c=>c.Name));
        }
        public JsonResult ByCompanyName(string q)
        {
            int totalRowsCount;
            List<Company> companies = CompanyProvider.GetCompanies(0, 10, out totalRowsCount, q);

            return Json(companies.Select(c => c.Name));
        }
        public JsonResult ByDivisionName(string q)
        {
            int totalRowsCount;
            List<Division> divisions = DivisionProvider.GetDivisions(0, 10, out totalRowsCount, q);

            return Json(divisions.Select(c => c.Name));
        }
        public JsonResult ByGamblerName(string q)
        {
            int totalRowsCount;
            List<Gambler> gamblers = GamblerProvider.GetGamblers(0, 10, out totalRowsCount, q);

            return Json(gamblers.Select(c => c.Name));
        }
        public JsonResult ByTeamName(string q)
        {
            int totalRowsCount;
            List<Team> teams = TeamProvider.GetTeams(0, 10, out totalRowsCount, q);
            
            return Json(teams.Select(c => c.Name));
        }
        public JsonResult ByTeamSportAndDivisionName(string q)
        {
            int totalRowsCount;
            List<Team> teams = TeamProvider.GetTeams(0, 10, out totalRowsCount, q);
            List<Division> divisions = DivisionProvider.GetDivisions(0, 10, out totalRowsCount, q);
            List<Sport> sports = SportProvider.GetSports(0, 10, out totalRowsCount, q);

            // Union drops repeated names, then Take(10) caps the merged list. Teams come first, so
            // divisions and sports only appear when fewer than ten distinct team names precede
            // them. For example, ten matching teams leave no room for any division or sport.
            return Json(teams.Select(Team => Team.Name)
                .Union(divisions.Select(Division => Division.Name))
                .Union(sports.Select(Sport => Sport.Name)).Take(10));
        }
        public JsonResult ByTeamAliasOrTeamOrSportOrDivisionName(string q)
        {
            int totalRowsCount;
            List<Team> teams = TeamProvider.GetTeams(0, 10, out totalRowsCount, q);
            // Aliases are searched twice, once by display name and once by print name, and each
            // call receives q and 10. Their names join the union after teams, divisions and
            // sports, so they are the first to be cut off by Take(10).
            List<TeamAlias> aliasesByDisplayName = TeamAliasProvider.GetTeamAliasesByDisplayName(q, 10);
            List<TeamAlias> aliasesByPrintName = TeamAliasProvider.GetTeamAliasesByPrintName(q, 10);
            List<Division> divisions = DivisionProvider.GetDivisions(0, 10, out totalRowsCount, q);
            List<Sport> sports = SportProvider.GetSports(0, 10, out totalRowsCount, q);

            return Json(teams.Select(Team => Team.Name)
                .Union(divisions.Select(Division => Division.Name))
                .Union(sports.Select(Sport => Sport.Name))
                .Union(aliasesByDisplayName.Select(alias => alias.DisplayName))
                .Union(aliasesByPrintName.Select(alias => alias.PrintName)).Take(10));
        }
        public JsonResult ByTeamOrDivision(string q)
        {
            int totalRowsCount;
            List<string> teams = TeamProvider.GetTeams(0, 10, out totalRowsCount, q).Select(c => c.Name).ToList();
            
            // Plain AddRange keeps order and duplicates: team names come first, then division
            // names, with no sort and no cap on the combined length.
            teams.AddRange(DivisionProvider.GetDivisions(0, 10, out totalRowsCount, q).Select(c => c.Name).ToList() as IEnumerable<string>);

            return Json(teams);
        }
        public JsonResult ByPlayerName(string q)
        {
            int totalRowsCount;
            List<Player> players = PlayerProvider.GetPlayers(0, 10, out totalRowsCount, q);
            
            return Json(players.Select(c => c.Name));
        }
        public JsonResult ByRouteName(string q)
        {
            int totalRowsCount;
            List<Route> routes = RouteProvider.GetRoutes(0, 10, out totalRowsCount, q);

            return Json(routes.Select(c => c.Name));
        }
        public JsonResult BySportBook(string q)
        {
            int totalRowsCount;
            List<SportBook> sportBooks = SportBookProvider.GetSportBooks(0, 10, "Name", "asc", q, out totalRowsCount);

            // Each sport book contributes its name, its id as text and its storing center's name.
            // StoringCenter must be non-null for every returned sport book, or the projection on
            // the following lines throws.
            var uniqueCollectionName = sportBooks.Select(SportBook => SportBook.Name).ToList();
            uniqueCollectionName.AddRange(sportBooks.Select(SportBook => SportBook.SportBookId.ToString()).ToList() as IEnumerable<string>);
            uniqueCollectionName.AddRange(sportBooks.Select(SportBook => SportBook.StoringCenter.Name).ToList() as IEnumerable<string>);

            //Codigo para borrar repetidos y filtrar solamente lo que se esta buscando.
            uniqueCollectionName = uniqueCollectionName.Where(Result => Result.Contains(q, StringComparison.InvariantCultureIgnoreCase)).Distinct().ToList();

            return Json(uniqueCollectionName);
        }
        public JsonResult ByStoringCenter(string q)
        {
            int totalRowsCount;
            List<StoringCenter> storingCenters = StoringCenterProvider.GetStoringCenters(0, 10, "Name", "asc", q, out totalRowsCount);

            // Names and ids are appended without filtering against q or removing duplicates. A
            // center with id 7 named North therefore yields both "North" and "7", whatever q is.
            var uniqueCollectionName = storingCenters.Select(c => c.Name).ToList();
            uniqueCollectionName.AddRange(storingCenters.Select(c => c.StoringCenterId.ToString()).ToList() as IEnumerable<string>);

            return Json(uniqueCollectionName);
        }
        public JsonResult ByTerminal(string q)
        {
            int totalRowsTerminal;
            List<Terminal> terminals = TerminalProvider.GetTerminals(0, 10, "TerminalId", "asc", q, out totalRowsTerminal);

            // The format string zero-pads the id to eight digits, so TerminalId 42 becomes
            // "00000042". This is the same form ByUserName produces for a user's terminal.
            var uniqueCollectionTerminal = terminals.Select(Terminal => string.Format("{0:00000000}", Terminal.TerminalId)).ToList();
            uniqueCollectionTerminal.AddRange(terminals.Select(Terminal => Terminal.Serial) as IEnumerable<string>);
            // TerminalMaker, SportBook and TerminalModel are dereferenced without null checks, so
            // each returned terminal must have all three set or the action throws.
            uniqueCollectionTerminal.AddRange(terminals.Select(Terminal => Terminal.TerminalMaker.Name).ToList() as IEnumerable<string>);
            uniqueCollectionTerminal.AddRange(terminals.Select(Terminal => Terminal.SportBook.Name).ToList() as IEnumerable<string>);
            // Distinct keeps the first occurrence of each string. The filtered result therefore
            // lists padded ids first, then serials, makers, sport book names and model names, in
            // that order.
            uniqueCollectionTerminal.AddRange(terminals.Select(Terminal => Terminal.TerminalModel.Name).ToList() as IEnumerable<string>);

            //Codigo para borrar repetidos y filtrar solamente lo que se esta buscando.
            uniqueCollectionTerminal = uniqueCollectionTerminal.Where(Result => Result.Contains(q, StringComparison.InvariantCultureIgnoreCase)).Distinct().ToList();

            return Json(uniqueCollectionTerminal);
        }
        public JsonResult ByUserName(string q)
        {
            int totalRowsCount;
            IEnumerable<BrineRia.Model.Security.UserData> users = MembershipProvider.GetUsers(0, 10, q, out totalRowsCount);

            // Only the user name is read without a check. Terminal, sport book and storing center
            // may be absent, and each missing one contributes an empty string rather than going
            // through a null reference. The user-name list always grows by four entries per user
            // before the filter runs.
            var newUsers = users.Select(UserData => UserData.User.UserName).ToList();
            // The terminal id uses the same eight-digit zero padding as ByTerminal, so a user tied
            // to terminal 42 is offered "00000042".
            newUsers.AddRange(users.Select(UserData => UserData.Data.Terminal != null ? string.Format("{0:00000000}", UserData.Data.Terminal.TerminalId) : "" )as IEnumerable<string>);
            newUsers.AddRange(users.Select(UserData => UserData.Data.SportBook != null ? UserData.Data.SportBook.SportBookId.ToString() : "") as IEnumerable<string>);
            newUsers.AddRange(users.Select(UserData => UserData.Data.SportBook != null ? UserData.Data.SportBook.Name : "") as IEnumerable<string>);
            newUsers.AddRange(users.Select(UserData => UserData.Data.StoringCenter != null ? UserData.Data.StoringCenter.Name : "") as IEnumerable<string>);
            //Codigo para borrar repetidos y filtrar solamente lo que se esta buscando.
            newUsers = newUsers.Where(Result => Result.Contains(q, StringComparison.InvariantCultureIgnoreCase)).Distinct().ToList();

            return Json(newUsers);
        }
        /// <summary>
        /// The three profile actions pass "Profile" and "asc" to their services. They return only
        /// the Profile text of each result, without any further filtering, merging or deduplication
        /// in this controller.
        /// </summary>
        public JsonResult ByCommissionProfile(string q)
        {
            int count;
            var commissionProfile = CommissionProvider.GetCommissionProfiles(0, 10, "Profile", "asc", q, out count);

            return Json(commissionProfile.Select(CommissionProfile => CommissionProfile.Profile));
        }
        public JsonResult ByValuePaymentProfile(string q)
        {
            int count;
            var valuePaymentProfile = ValuePaymentProvider.GetValuePaymentProfiles(0, 10, "Profile", "asc", q, out count);

            return Json(valuePaymentProfile.Select(Profile => Profile.Profile));
        }
        public JsonResult ByLimitBetTypeProfile(string q)
        {
            int count;
            var limitBetTypeProfiles = LimitBetTypeProvider.GetLimitBetTypeProfiles(0, 10, "Profile", "asc", q, out count);

            return Json(limitBetTypeProfiles.Select(Prof => Prof.Profile));
        }
    }
}
