/*
 * Registers a new sportbook in one step, turning a single registration form into a linked
 * sportbook, terminal and user. All three are validated before the membership account is created
 * and the data is persisted. Validation gathers every error before deciding, and any errors,
 * including a failed membership creation, are thrown together as one RulesException. The Gambling
 * entities are saved only after the account is created successfully. Default bet type retentions
 * are then created for the matching user in the lotto store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using Gambling.Models.ViewModels.General;
using Gambling.ViewModels;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using xVal.ServerSide;
using CommonServiceLocator;

namespace Gambling.Models
{
    public class QuickActionsService : IQuickActionsService
    {
        private readonly MembershipProvider _provider;
        private readonly ITerminalModelService _terminalModelProvider;
        private readonly ISportBookService _sportBookProvider;
        private readonly ITerminalService _terminalProvider;
        private readonly IMembershipService _membershipProvider;

        /// <summary>
        /// Resolves the collaborating services through the service locator once, when the service
        /// is constructed.
        /// </summary>
        public QuickActionsService()
        {
            _provider = Membership.Provider;
            ServiceLocator.Current.GetInstance<ICompanyService>();
            ServiceLocator.Current.GetInstance<IStoringCenterService>();
            ServiceLocator.Current.GetInstance<IRouteService>();
            _terminalModelProvider = ServiceLocator.Current.GetInstance<ITerminalModelService>();
            _sportBookProvider = ServiceLocator.Current.GetInstance<ISportBookService>();
            _terminalProvider = ServiceLocator.Current.GetInstance<ITerminalService>();
            _membershipProvider = ServiceLocator.Current.GetInstance<IMembershipService>();
        }


        /// <summary>
        /// Precondition: the form's TerminalModelId must name an existing terminal model that has a
        /// maker, because the maker's id is read directly.
        /// </summary>
        public void RegisterSportbook(RegisterSportbookViewModel RegisterSportBookModel)
        {
            // Creating sportBook
            SportBookViewModel sportBookViewModel = AutoMapper.Mapper.Map<RegisterSportbookViewModel, SportBookViewModel>(RegisterSportBookModel);
            SportBook sportBook = _sportBookProvider.Map(sportBookViewModel);
            // Status 1 is set on both the sportbook and the user before validation, so the
            // validators check the state that will be saved.
            sportBook.Status = 1;

            // Creating terminal
            TerminalViewModel terminalViewModel = AutoMapper.Mapper.Map<RegisterSportbookViewModel, TerminalViewModel>(RegisterSportBookModel);
            terminalViewModel.Mac = terminalViewModel.TerminalId.ToString(); // Al ser una máquina nueva que acaba de ser registrada la MAC tiene que ser única. El TerminalId que generamos será único de por sí, luego será únio también
            terminalViewModel.TerminalMakerId = _terminalModelProvider.GetTerminalModel(RegisterSportBookModel.TerminalModelId).TerminalMaker.Id;
            Terminal terminal = _terminalProvider.Map(terminalViewModel);
            terminal.SportBook = sportBook;

            // Creating user
            AccountViewModel accountModel = AutoMapper.Mapper.Map<RegisterSportbookViewModel, AccountViewModel>(RegisterSportBookModel);
            User UserToAdd = _membershipProvider.Map(accountModel);
            // The user takes its company and storing center from the sportbook rather than from
            // the form, which keeps all three entities consistent.
            UserToAdd.Company = sportBook.Company;
            UserToAdd.StoringCenter = sportBook.StoringCenter;
            UserToAdd.SportBook = sportBook;
            UserToAdd.Terminal = terminal;
            UserToAdd.Status = 1;

            // Validation
            var errors = new List<ErrorInfo>();

            // Each check has its own try block, so a failure in one does not skip the rest; all
            // errors accumulate in one list.
            try
            {
                _sportBookProvider.ValidateSportBook(sportBook);
            }
            catch (RulesException ex)
            {
                errors.AddRange(ex.Errors);
            }

            try
            {
                _terminalProvider.ValidateTerminal(terminal);
            }
            catch (RulesException ex)
            {
                errors.AddRange(ex.Errors);
            }

            try
            {
                _membershipProvider.ValidateEntity(UserToAdd);
            }
            catch (RulesException ex)
            {
                errors.AddRange(ex.Errors);
            }

            try
            {
                _membershipProvider.ValidateRegistration(accountModel.UserName, accountModel.Email, accountModel.Password, accountModel.ConfirmPassword);
            }
            catch (RulesException ex)
            {
                errors.AddRange(ex.Errors);
            }

            if (errors.Count == 0)
            {
                MembershipCreateStatus createStatus;
                // The account is created approved, with no password question or answer and no
                // explicit provider key.
                var createdUser = _provider.CreateUser(accountModel.UserName, accountModel.Password, accountModel.Email, null, null, true, null, out createStatus);

                if (createStatus == MembershipCreateStatus.Success)
                {
                    // Links the application user to the membership account through the key the
                    // provider generated.
                    UserToAdd.UserId = (Guid)createdUser.ProviderUserKey;
                    Roles.AddUserToRole(accountModel.UserName, "Vendedor Loterias");
                    // Saved before the lotto lookup below, which finds the matching lotto user by
                    // UserToAdd.Id. First throws if no such user exists.
                    ServiceLocator.Current.GetInstance<GamblingEntities>().SaveChanges();

                    Users lottoUser = ServiceLocator.Current.GetInstance<LottoEntities>().UsersSet.First(User => User.Id == UserToAdd.Id);
                    // Each default retention is attached to the lotto user and stamped with
                    // tracking data before the lotto context is saved.
                    foreach (UserBetTypeRetention retention in _membershipProvider.GetDefaultRetentions())
                    {
                        retention.User = lottoUser;
                        retention.SetTrackingData();
                    }
                    ServiceLocator.Current.GetInstance<LottoEntities>().SaveChanges();
                }
                else
                {
                    // A failed creation is reported under the key Model, with a message derived
                    // from the status, and nothing is saved.
                    errors.Add(new ErrorInfo("Model", _membershipProvider.ErrorCodeToString(createStatus)));
                }
            }

            if (errors.Any()) throw new RulesException(errors);
        }
    }
}
