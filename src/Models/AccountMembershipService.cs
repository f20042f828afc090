/*
 * Connects ASP.NET membership and roles to two Entity Framework contexts: GamblingEntities holds
 * the user profile rows, and LottoEntities holds the per-bet-type retentions. Creating or updating
 * a user runs in a fixed order. The registration fields are validated first, then the navigation
 * links are resolved and the entity is validated, then the membership provider is called, and only
 * after that are the profile rows and retention rows written. Role changes are limited to the
 * roles the acting principal may grant, as computed by GetAuthorizedRoles. Deleting a user removes
 * the membership account but keeps the profile row, marked with the Deleted status. Searches
 * combine membership name matches with database matches into one paged list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Data.Objects;
using BrineRia.Core.Services.Security;
using BrineRia.Core.Services;
using BrineRia.Model.Security;
using BrineRia.Model;
using CommonServiceLocator;
using BrineRia.Core.Services.Lotto;
using AutoMapper;
using Gambling.ViewModels;
using BrineRia.Model.Tracking;
using System.Security.Principal;
using Gambling.Models.ViewModels.Lottery;
using xVal.ServerSide;

namespace Gambling.Models
{
    /// <summary>
    /// Every collaborator is resolved once in the constructor, so one instance works against the
    /// same two contexts for its whole lifetime.
    /// </summary>
    public class AccountMembershipService : IMembershipService
    {
        private readonly MembershipProvider Provider;
        private readonly ITerminalService TerminalProvider;
        private readonly ISportBookService SportBookProvider;
        private readonly ICompanyService CompanyProvider;
        private readonly ICommissionService CommissionProvider;
        private readonly IValuePaymentService ValuePaymentProvider;
        private readonly IStoringCenterService StoringCenterProvider;
        private readonly BrineRia.Core.Services.Lotto.IBetTypeService BetTypeProvider;
        private readonly ILimitBetTypeService LimitBetTypeProvider;
        /// <summary>
        /// Context for user profile rows, which are linked to the membership account through
        /// UserId.
        /// </summary>
        private readonly GamblingEntities DB;
        /// <summary>
        /// Separate context for lottery data; it is saved independently of DB, so the two saves do
        /// not happen as one unit.
        /// </summary>
        private readonly BrineRia.Model.LottoEntities LottoDB;

        /// <summary>
        /// Provider is taken from the configured membership provider; everything else comes from
        /// the service locator.
        /// </summary>
        public AccountMembershipService()
        {
            Provider = Membership.Provider;
            DB = ServiceLocator.Current.GetInstance<GamblingEntities>();
            LottoDB = ServiceLocator.Current.GetInstance<BrineRia.Model.LottoEntities>();
            TerminalProvider = ServiceLocator.Current.GetInstance<ITerminalService>();
            SportBookProvider = ServiceLocator.Current.GetInstance<ISportBookService>();
            CompanyProvider = ServiceLocator.Current.GetInstance<ICompanyService>();
            CommissionProvider = ServiceLocator.Current.GetInstance<ICommissionService>();
            LimitBetTypeProvider = ServiceLocator.Current.GetInstance<ILimitBetTypeService>();
            ValuePaymentProvider = ServiceLocator.Current.GetInstance<IValuePaymentService>();
            StoringCenterProvider = ServiceLocator.Current.GetInstance<IStoringCenterService>();
            BetTypeProvider = ServiceLocator.Current.GetInstance<BrineRia.Core.Services.Lotto.IBetTypeService>();
        }

        public MembershipUser CurrentUser
        {
            // Membership.GetUser() with no arguments returns the logged-on user, or null when the
            // request is anonymous.
            get { return Membership.GetUser(); }
        }

        public IPrincipal CurrentPrincipal
        {
            get
            {
                // Reads the principal from the current HTTP request, so this only works while a
                // request is being handled.
                return System.Web.HttpContext.Current.User;
            }
        }

        public int MinPasswordLength
        {
            get
            {
                return Provider.MinRequiredPasswordLength;
            }
        }
        
        /// <summary>
        /// Maps the view model onto a new User and stamps its tracking data; nothing is saved.
        /// </summary>
        public User Map(AccountViewModel ViewModel)
        {
            var Result = Mapper.Map<AccountViewModel, User>(ViewModel);
            Result.SetTrackingData();
            return Result; 
        }

        public bool ValidateUser(string UserName, string Password)
        {
            return Provider.ValidateUser(UserName, Password);
        }

        /// <summary>
        /// Collects the token pin mismatch and all errors from the field-level overload into a
        /// single RulesException, so the form can show every problem at once.
        /// </summary>
        public void ValidateRegistration(AccountViewModel Model)
        {
            var Errors = new List<ErrorInfo>();

            try
            {
                // Validate TokenPin.
                if (!String.Equals(Model.TokenPin, Model.ConfirmTokenPin))
                    Errors.Add(new ErrorInfo("TokenPin", "La contraseña de autorización no coincide."));
                
                ValidateRegistration(Model.UserName, Model.Email, Model.Password, Model.ConfirmPassword);
            }
            catch (RulesException rulesException)
            {
                // Errors raised by the inner overload are merged with the pin error instead of
                // replacing it.
                Errors.AddRange(rulesException.Errors);
            }

            if (Errors.Any())
                throw new RulesException(Errors);
        }

        /// <summary>
        /// Checks every rule before throwing, so all failing fields are reported together. Throws
        /// RulesException when at least one check fails.
        /// </summary>
        public void ValidateRegistration(string UserName, string Email, string Password, string ConfirmPassword)
        {
            var Errors = new List<ErrorInfo>();

            if (String.IsNullOrEmpty(UserName))
                Errors.Add(new ErrorInfo("UserName", "Debes especificar un usuario."));
            if (String.IsNullOrEmpty(Email))
                Errors.Add(new ErrorInfo("Email", "Debes especificar un correo electronico"));
            // With a minimum length of 6, a password "abc" fails; the message shows the minimum
            // taken from the provider.
            if (Password == null || Password.Length < MinPasswordLength)
                Errors.Add(new ErrorInfo("Password", String.Format("Debes especificar una contraseña de {0} o más caracteres.", MinPasswordLength)));
            // Ordinal comparison is case-sensitive, so "Abc" and "abc" count as a mismatch.
            if (!String.Equals(Password, ConfirmPassword, StringComparison.Ordinal))
                Errors.Add(new ErrorInfo("ConfirmPassword", "La nueva contraseña y la contraseña de confirmación no coinciden"));
            // The lookup runs only when a name was given, and passing false means the check does
            // not count as user activity.
            if (!String.IsNullOrEmpty(UserName) && Provider.GetUser(UserName, false) != null)
                Errors.Add(new ErrorInfo("UserName", "Este usuario ya existe"));

            if (Errors.Any())
                throw new RulesException(Errors);
        }

        /// <summary>
        /// Runs the OTP verification stored procedure through a typed table adapter for the given
        /// admin. Only a procedure return value of exactly 1 counts as success; any other value
        /// gives false.
        /// </summary>
        public bool OTPAuthentication(Guid AdminUserId, string AuthPassword)
        {
            var VerificationResultDataset = new BrineRia.Lotto.Services.Lotto.LotteryProcedures.spOTPVerifyOTPDataTable();
            var Adapter = new BrineRia.Lotto.Services.Lotto.LotteryProceduresTableAdapters.spOTPVerifyOTPTableAdapter();
            Adapter.VerifyOTP(VerificationResultDataset, AdminUserId.ToString(), AuthPassword);
            return (int)Adapter.GetReturnValue() == 1;
        }

        /// <summary>
        /// Throws RulesException holding the data annotation errors found on the entity.
        /// </summary>
        public void ValidateEntity(User User)
        {
            var Errors = DataAnnotationsValidation.GetErrors(User).ToList();

            if (Errors.Any())
                throw new RulesException(Errors);
        }

        /// <summary>
        /// Registration validation throws before the provider is called, so invalid input never
        /// creates a membership account.
        /// </summary>
        public MembershipCreateStatus CreateUser(AccountViewModel Model, IPrincipal User)
        {
            var UserData = Mapper.Map<AccountViewModel, User>(Model);

            ValidateRegistration(Model);
            // Navigation properties are set before ValidateEntity, so annotations that depend on
            // the links see the resolved entities.
            SetNavigationProperties(UserData, Model);
            ValidateEntity(UserData);
            MembershipCreateStatus CreateStatus;
            // No password question or answer is sent and the account is created approved; the
            // status returned here decides whether anything else is written.
            var CreatedUser = Provider.CreateUser(Model.UserName, Model.Password, Model.Email, null, null, true, null, out CreateStatus);

            if (CreateStatus == MembershipCreateStatus.Success)
            {
                // Links the profile row to the new membership account through its provider key.
                UserData.UserId = (Guid)CreatedUser.ProviderUserKey;
                UserData.Status = (byte)UserStatus.Active;
                UserData.SetTrackingData();

                // Only selected roles that the acting principal may grant are kept. For example,
                // if the selection is {A, X} and the authorized roles are {A, B}, only A is added.
                var AuthorizedSelectedRoles = (Model.SelectedRoles ?? new string[] { }).Intersect(GetAuthorizedRoles(User)).ToArray();
                if (AuthorizedSelectedRoles.Any())
                    Roles.AddUserToRoles(Model.UserName, AuthorizedSelectedRoles);

                DB.AddToUserSet(UserData);
                DB.SaveChanges();

                // Finds the lottery-side user by the Id the profile row has after the save above;
                // First throws if that row is not visible in LottoDB.
                var LottoUserData = LottoDB.UsersSet.First(LottoUser => LottoUser.Id == UserData.Id);
                var QueryableTypes = BetTypeProvider.GetBetTypes();
                // Each submitted retention becomes a new row. Its BetTypeId must match a known bet
                // type, or First throws.
                foreach (var Retention in Model.Retentions)
                {
                    var DBRetention = new BrineRia.Model.UserBetTypeRetention {
                        BetType = QueryableTypes.First(Type => Type.Id == Retention.BetTypeId),
                        Percentage = (double)Retention.Percentage,
                        User = LottoUserData,
                    };
                    DBRetention.SetTrackingData();
                    LottoDB.AddToUserBetTypeRetentions(DBRetention);
                }

                // All retentions are saved together in one LottoDB save, after the profile row has
                // already been stored.
                LottoDB.SaveChanges();
            }

            // Return Server status.
            return CreateStatus;
        }

        /// <summary>
        /// Only the email is changed on the membership account; the user name in the model selects
        /// which account is updated.
        /// </summary>
        public void UpdateUser(AccountViewModel Model, User UserData, IPrincipal User)
        {
            ValidateEntity(UserData);

            // Update membership entity.
            var CurrentUser = Provider.GetUser(Model.UserName, false);
            CurrentUser.Email = Model.Email;
            Provider.UpdateUser(CurrentUser);
            UserData.UserId = (Guid)CurrentUser.ProviderUserKey;

            // Update user properties.
            var ExistingUser = DB.UserSet.Where(StoredUser => StoredUser.Id == UserData.Id).FirstOrDefault();
            if (ExistingUser == null)
            {
                // With no stored row, the submitted data is inserted as a new active user.
                ExistingUser = UserData;
                ExistingUser.Status = (byte)UserStatus.Active;
                ExistingUser.SetTrackingData();
                DB.AddToUserSet(ExistingUser);
            }
            else
            {
                // Name, DeviceId, TokenPin and TokenId are copied from the stored row, so this
                // edit cannot overwrite them.
                UserData.SetTrackingData(ExistingUser);
                UserData.Name = ExistingUser.Name;
                UserData.DeviceId = ExistingUser.DeviceId;
                UserData.TokenPin = ExistingUser.TokenPin;
                UserData.TokenId = ExistingUser.TokenId;
                // ApplyPropertyChanges copies the scalar values of UserData onto the tracked
                // ExistingUser, so the tracked entity is the one that gets saved.
                DB.ApplyPropertyChanges(ExistingUser.EntityKey.EntitySetName, UserData);
            }

            // Update navigation properties.
            SetNavigationProperties(ExistingUser, Model);

            // Save changes.
            DB.SaveChanges();

            // Update roles.
            Model.SelectedRoles = (Model.SelectedRoles ?? new string[] { }).Intersect(GetAuthorizedRoles(User)).ToArray();
            // Roles outside the actor's authority are never touched. For example, with current
            // roles {A, B}, authorized roles {A, B, C} and selection {B, C}, A is removed and C is
            // added.
            var CurrentUserRoles = GetRolesForUser(Model.UserName).Intersect(GetAuthorizedRoles(User)).ToArray();
            foreach (var Role in CurrentUserRoles)
            {
                if (!Model.SelectedRoles.Contains(Role))
                    Roles.RemoveUserFromRole(Model.UserName, Role);
            }
            foreach (var Role in Model.SelectedRoles)
            {
                if (!CurrentUserRoles.Contains(Role))
                    Roles.AddUserToRole(Model.UserName, Role);
            }

            // Update retentions
            var QueryableRetentions = LottoDB.UserBetTypeRetentions.Where(Retention => Retention.User.Id == UserData.Id);
            foreach (var UpdatedRetentionViewModel in Model.Retentions)
            {
                // Each submitted retention must match an existing row of this user by Id; First
                // throws otherwise, so new retentions cannot be added here.
                var CurrentRetention = QueryableRetentions.First(Retention => Retention.Id == UpdatedRetentionViewModel.Id);
                // Maps the view model onto the tracked entity in place, rather than creating a new
                // one.
                Mapper.Map<UserBetTypeRetentionViewModel, UserBetTypeRetention>(UpdatedRetentionViewModel, CurrentRetention);
                CurrentRetention.SetTrackingData(CurrentRetention);
                LottoDB.ApplyPropertyChanges(CurrentRetention.EntityKey.EntitySetName, CurrentRetention);
            }
            LottoDB.SaveChanges();
        }

        /// <summary>
        /// Returns false when no membership account has this name; otherwise it deletes the account
        /// and reports true.
        /// </summary>
        public bool DeleteUser(string UserName, IPrincipal User)
        {
            // Find user and do not delete anything if user doesn't exist.
            var FoundUser = GetUser(UserName, User);
            if (FoundUser == null) return false;

            // The true argument asks the provider to remove the account's related membership data
            // as well.
            Provider.DeleteUser(FoundUser.User.UserName, true);

            // Keep the user data and only mark it as deleted.
            FoundUser.Data.Status = (byte)UserStatus.Deleted;
            DB.SaveChanges();

            return true;
        }

        /// <summary>
        /// Resets the user's password to a provider-generated one and returns it.
        /// </summary>
        public string GenerateNewPassword(string Username)
        {
            // The answer is ignored without requiresQuestionAndAnswer, but Mono's provider refuses a null one;
            // it also refuses to check a password holding a comma, and unlike .NET's it may draw '<' or '&',
            // which the log-on form's request validation refuses, so such a one is drawn again.
            string Password;
            // Each pass calls ResetPassword again, so only the password from the last pass is the
            // one stored.
            do Password = Provider.ResetPassword(Username, string.Empty); while (Password.IndexOfAny(",<&".ToCharArray()) >= 0);
            return Password;
        }

        /// <summary>
        /// Resets the password to get a valid old one, then sets the new one, so no current
        /// password is needed. A new password that breaks the provider's rules (checked trimmed,
        /// as the provider does) is refused before the reset; a refused change gives InternalError.
        /// </summary>
        public ChangePasswordStatus ChangePassword(string UserName, string NewPassword)
        {
            // Mirrors the provider's own checks. For example, with a minimum length of 7 and 1
            // required non-alphanumeric character, "  abc123!  " trims to 7 characters with one
            // symbol and passes.
            var TrimmedPassword = NewPassword.Trim();
            if (TrimmedPassword.Length < Provider.MinRequiredPasswordLength ||
                TrimmedPassword.Count(Character => !char.IsLetterOrDigit(Character)) < Provider.MinRequiredNonAlphanumericCharacters ||
                (!string.IsNullOrEmpty(Provider.PasswordStrengthRegularExpression) && !Regex.IsMatch(TrimmedPassword, Provider.PasswordStrengthRegularExpression)))
                return ChangePasswordStatus.InternalError;
            // After this reset, the user's previous password no longer works, even if the change
            // below fails.
            var OldPassword = GenerateNewPassword(UserName);
            var User = Provider.GetUser(UserName, true);
            return User.ChangePassword(OldPassword, NewPassword) ? ChangePasswordStatus.Success : ChangePasswordStatus.InternalError;
        }

        /// <summary>
        /// The provider checks the old password; a wrong one makes this return false.
        /// </summary>
        public bool ChangePassword(string UserName, string OldPassword, string NewPassword)
        {
            var User = Provider.GetUser(UserName, true);
            return User.ChangePassword(OldPassword, NewPassword);
        }

        /// <summary>
        /// Combines two searches into one paged list. The membership name search uses a LIKE
        /// pattern. The database search matches sportbook or storing center names and, when the
        /// text is numeric, terminal and sportbook ids as well. RecordsFound receives the total
        /// count before paging.
        /// </summary>
        public IEnumerable<UserData> GetUsers(int PageIndex, int PageSize, string SearchText, out int RecordsFound)
        {
            // Wrapping the text in % makes the provider match names that contain it anywhere.
            var NameSearchResult = Membership.FindUsersByName("%" + SearchText + "%").Cast<MembershipUser>();
            int SearchId;
            // When the text is not a number, SearchId stays 0 and the id clauses are left out of
            // the query string below.
            var ResultById = Int32.TryParse(SearchText, out SearchId);
            var UsersById = DB.UserSet
                              .Include("Terminal")
                              .Include("SportBook")
                              .Include("StoringCenter")
                              .Where((ResultById ? "( it.Terminal.TerminalId = @SearchId or it.SportBook.SportBookId = @SearchId or " : "( ") +
                                    "it.SportBook.Name like @SearchText or it.StoringCenter.Name like @SearchText ) and it.Status != @DeletedStatus",
                                        new ObjectParameter("SearchId", SearchId),
                                        new ObjectParameter("SearchText", "%" + SearchText + "%"),
                                        new ObjectParameter("DeletedStatus", (byte)UserStatus.Deleted))
                              .ToList();
            var Result = new List<UserData>();

            // Build a unified model with both kinds of search.
            foreach (var UserMatchingById in UsersById)
            {
                // Database matches whose membership account cannot be found are dropped.
                var MembershipData = Membership.GetUser(UserMatchingById.UserId);
                if (MembershipData != null)
                    Result.Add(new UserData { User = MembershipData, Data = UserMatchingById });
            }
            foreach (var UserMatchingByName in NameSearchResult)
            {
                Result.Add(new UserData { User = UserMatchingByName });
            }
            // Distinct keeps the first of each group the comparer treats as equal. Database
            // matches are added first, so they win over name matches the comparer treats as equal.
            Result = Result.Distinct(new UserDataComparer()).ToList();

            RecordsFound = Result.Count();

            // Obtain user related data.
            var FinalResult = Result.Skip(PageIndex * PageSize).Take(PageSize);
            foreach (UserData CurrentUser in FinalResult)
            {
                // If the other method fetched this data, don't query again.
                if (CurrentUser.Data == null)
                {
                    // Only entries on the requested page are filled, so profile rows are fetched
                    // only for users actually shown.
                    var MembershipUserGuid = (Guid)CurrentUser.User.ProviderUserKey;
                    CurrentUser.Data =
                        DB.UserSet.Include("Terminal")
                                  .Include("SportBook")
                                  .Include("StoringCenter")
                                  .FirstOrDefault(User => User.UserId == MembershipUserGuid) ?? new User();
                        
                }
            }

            return FinalResult;
        }

        /// <summary>
        /// Returns null when no membership account has this name; otherwise delegates to the Guid
        /// overload.
        /// </summary>
        public UserData GetUser(string UserName, IPrincipal User)
        {
            var Result = Membership.GetUser(UserName);
            if (Result == null) return null;

            var UserId = (Guid)Result.ProviderUserKey;
            return GetUser(UserId, User);
        }

        public UserData GetUser(Guid UserId, IPrincipal User)
        {
            var FoundMembershipUser = System.Web.Security.Membership.GetUser(UserId);
            var UserGuid = (Guid)FoundMembershipUser.ProviderUserKey;
            // Eagerly loads every linked entity that the edit form shows, so no lazy loads are
            // needed later.
            var FoundUserData = DB.UserSet
                .Include("Company")
                .Include("StoringCenter")
                .Include("SportBook")
                .Include("Terminal")
                .Include("CommissionProfile")
                .Include("ValuePaymentProfile")
                .Include("LimitBetTypeProfile")
                                  .FirstOrDefault(CurrentUser => CurrentUser.UserId == UserGuid);
            // With no profile row, an unsaved User carrying the membership name is returned, so
            // callers always get Data.
            if (FoundUserData == null)
                FoundUserData = new User { Name = FoundMembershipUser.UserName };

            // Search for user retention
            var RetentionQuery = from Retention in LottoDB.UserBetTypeRetentions.Include("BetType")
                                where Retention.User.Id == FoundUserData.Id
                                select Retention;

            // Build response
            return new UserData
            {
                User = FoundMembershipUser,
                Data = FoundUserData,
                Retentions = RetentionQuery.ToList()
            };
        }

        /// <summary>
        /// Sets IsApproved on the account; any exception during the lookup or the update gives
        /// false.
        /// </summary>
        public bool SetUserLock(string UserName, bool IsApproved, IPrincipal User)
        {
            try
            {
                var CurrentUser = System.Web.Security.Membership.GetUser(UserName);
                CurrentUser.IsApproved = IsApproved;
                System.Web.Security.Membership.UpdateUser(CurrentUser);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool UnlockUser(string UserName)
        {
            // Returns the provider's result for clearing the lockout.
            return Provider.UnlockUser(UserName);
        }

        public string[] GetAllRoles()
        {
            return System.Web.Security.Roles.GetAllRoles();
        }

        public string[] GetRolesForUser(string UserName)
        {
            return System.Web.Security.Roles.GetRolesForUser(UserName);
        }

        /// <summary>
        /// Builds the roles the principal may grant, drawn from the existing roles by group
        /// membership. A principal holding neither admin role gets an empty list and can grant
        /// nothing.
        /// </summary>
        public IList<string> GetAuthorizedRoles(IPrincipal User)
        {
            var FoundRoles = GetAllRoles().ToList();
            var AuthorizedRoles = new List<string>();

            if (User.IsInRole("Administrador Deportivas"))
            {
                // Except drops roles that are already collected, so a role listed in several
                // groups appears only once.
                AuthorizedRoles.AddRange(FoundRoles
                    .Where(Role => RoleGroups.SportRoles.Contains(Role))
                    .Except(AuthorizedRoles));
            }
            if (User.IsInRole("Administrador Loterias"))
            {
                // Lottery administrators get both the lottery and the recharge groups.
                AuthorizedRoles.AddRange(FoundRoles
                    .Where(Role => RoleGroups.LotteryRoles.Contains(Role))
                    .Except(AuthorizedRoles));
                AuthorizedRoles.AddRange(FoundRoles
                    .Where(Role => RoleGroups.RechargeRoles.Contains(Role))
                    .Except(AuthorizedRoles));
            }

            return AuthorizedRoles;
        }

        /// <summary>
        /// Turns a creation status into a Spanish message for the user; Success and any status not
        /// listed fall into the default message.
        /// </summary>
        public string ErrorCodeToString(MembershipCreateStatus CreateStatus)
        {
            switch (CreateStatus)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return "El usuario ya existe. Por favor ingresa otro nombre de usuario.";

                case MembershipCreateStatus.DuplicateEmail:
                    return "El usuario para esa dirección de correo electronico ya existe. Por favor ingrese una dirección de correo electronico distinta.";

                case MembershipCreateStatus.InvalidPassword:
                    return "La contraseña provista es invalida. Por favor ingrese una contraseña valida.";

                case MembershipCreateStatus.InvalidEmail:
                    return "La dirección de correo electronico es invalida. Por favor verifique su valor e intente de nuevo.";

                case MembershipCreateStatus.InvalidAnswer:
                    return "La respuesta para la recuperación de la contraseña es invalida. Por favor verifique su valor e intente de nuevo.";

                case MembershipCreateStatus.InvalidQuestion:
                    return "La pregunta para la recuperación de la contraseña es invalida. Por favor verifique su valor e intente de nuevo.";

                case MembershipCreateStatus.InvalidUserName:
                    return "El usuario provisto es invalido. Por favor verifique su valor e intente de nuevo.";

                case MembershipCreateStatus.ProviderError:
                    return "El proveedor de autenticación retorno un error. Por favor verifica tus datos e intenta de nuevo. Si el problema persiste, por favor contacta a tu administrador de sistema.";

                case MembershipCreateStatus.UserRejected:
                    return "La petición de creación de usuario ha sido cancelada. Por favor verifica tus datos e intenta de nuevo. Si el problema persiste, por favor contacta a tu administrador de sistema.";

                default:
                    return "Un error desconocido ha ocurrido. Por favor verifica tus datos e intenta de nuevo. Si el problema persiste, por favor contacta a tu administrador de sistema.";
            }
        }

        /// <summary>
        /// Builds one unsaved zero-percent retention for each bet type, used as starting values for
        /// a new user.
        /// </summary>
        public IEnumerable<UserBetTypeRetention> GetDefaultRetentions()
        {
            var BetTypes = BetTypeProvider.GetBetTypes();
            var Retentions = new List<UserBetTypeRetention>();

            foreach (BrineRia.Model.BetType Type in BetTypes)
            {
                Retentions.Add(new UserBetTypeRetention
                {
                    BetType = Type,
                    Percentage = 0,
                });
            }

            return Retentions;
        }

        /// <summary>
        /// An id of 0, or a profile id with no value, clears that link to null. Any other value is
        /// looked up through the matching service.
        /// </summary>
        private void SetNavigationProperties(User User, AccountViewModel ViewModel)
        {
            User.Company = ViewModel.CompanyId != 0 ? CompanyProvider.GetCompany(ViewModel.CompanyId) : null;
            User.SportBook = ViewModel.SportBookId != 0 ? SportBookProvider.GetSportBook(ViewModel.SportBookId) : null;
            User.Terminal = ViewModel.TerminalId != 0 ? TerminalProvider.GetTerminal(ViewModel.TerminalId) : null;
            User.CommissionProfile = ViewModel.CommissionProfileId.HasValue ? CommissionProvider.GetCommissionProfile(ViewModel.CommissionProfileId.Value) : null;
            User.ValuePaymentProfile = ViewModel.ValuePaymentProfileId.HasValue ? ValuePaymentProvider.GetValuePaymentProfile(ViewModel.ValuePaymentProfileId.Value) : null;
            User.StoringCenter = ViewModel.StoringCenterId != 0 ? StoringCenterProvider.GetStoringCenter(ViewModel.StoringCenterId) : null;
            User.LimitBetTypeProfile = ViewModel.LimitBetTypeProfileId.HasValue ? LimitBetTypeProvider.GetLimitBetTypeProfile(ViewModel.LimitBetTypeProfileId.Value) : null;
        }
    }
}
