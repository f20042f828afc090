/*
 * Declares the membership contract used by controllers, covering user lookup, validation,
 * creation, password changes, locking, roles, authorized roles and default retentions. It also
 * declares a one-time-password check keyed by the user's Guid. ChangePasswordStatus gives the two
 * outcomes of the password change that takes no old password.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using System.Data.Linq;
using System.Security.Principal;
using BrineRia.Model;
using BrineRia.Model.Security;

using BrineRia.Core;

using Gambling.ViewModels;
using Unity;
using Gambling.Handlers;
using BrineRia.Model.Generics;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using xVal.ServerSide;

namespace Gambling.Models
{
	public interface IMembershipService
	{
		MembershipUser CurrentUser { get; }
		IPrincipal CurrentPrincipal { get; }
		Int32 MinPasswordLength { get; }
        User Map(AccountViewModel ViewModel);
		void ValidateRegistration(String UserName, String Email, String Password, String ConfirmPassword);
		void ValidateEntity(User User);
		Boolean ValidateUser(String UserName, String Password);
        /// <summary>
        /// AdminUserId is the provider's Guid key; ResultController produces it by casting
        /// ProviderUserKey.
        /// </summary>
        Boolean OTPAuthentication(Guid AdminUserId, String AuthPassword);
		MembershipCreateStatus CreateUser(AccountViewModel Model, IPrincipal User);
		/// <summary>
		/// This overload takes no old password and reports a status, unlike the Boolean overload
		/// below, which needs the old password.
		/// </summary>
		ChangePasswordStatus ChangePassword(String UserName, String NewPassword);
		Boolean ChangePassword(String UserName, String OldPassword, String NewPassword);
		/// <summary>
		/// Returns one page of users matching SearchText and sets RecordsFound to the match count.
		/// </summary>
		IEnumerable<UserData> GetUsers(Int32 PageIndex, Int32 PageSize, String SearchText, out Int32 RecordsFound);
		/// <summary>
		/// Both lookups take the calling principal along with the user to find.
		/// </summary>
		UserData GetUser(String UserName, IPrincipal User);
		UserData GetUser(Guid UserId, IPrincipal User);
        Boolean DeleteUser(String UserName, IPrincipal User);
        void UpdateUser(AccountViewModel Model, User UserData, IPrincipal User);		
        Boolean SetUserLock(String UserName, Boolean IsApproved, IPrincipal User);
        String GenerateNewPassword(String Username);
        Boolean UnlockUser(String UserName);
        String[] GetAllRoles();
        /// <summary>
        /// ResultController checks this list for the Administrador Loterias role before it allows a
        /// deletion.
        /// </summary>
        String[] GetRolesForUser(String UserName);
        IList<String> GetAuthorizedRoles(IPrincipal User);
        String ErrorCodeToString(MembershipCreateStatus CreateStatus);
        IEnumerable<UserBetTypeRetention> GetDefaultRetentions();        
    }
	
    public enum ChangePasswordStatus
    {
        Success,
        InternalError
    };
}
