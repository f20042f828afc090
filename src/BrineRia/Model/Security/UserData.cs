/*
 * Bundles a membership account with its stored user record and bet-type retentions, and lets
 * collections compare these bundles by user identity.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using Gambling.Models;

namespace BrineRia.Model.Security {
    public class UserData {
       public MembershipUser User;
        public User Data;
        public List<UserBetTypeRetention> Retentions;
        public UserData() {
            this.Retentions = new List<UserBetTypeRetention>();
        }
    }
    public class UserDataComparer : IEqualityComparer<UserData> {
        #region IEqualityComparer<UserData> Members

        public bool Equals(UserData Left, UserData Right) {
            // Identity is the membership ProviderUserKey if present, else Data.UserId, else
            // Guid.Empty, so two entries with neither key compare equal. GetHashCode uses the same
            // chain so that it stays consistent with Equals.
            object a = (Left.User != null ? Left.User.ProviderUserKey : null) ?? (Left.Data != null ? Left.Data.UserId : Guid.Empty);
            object b = (Right.User != null ? Right.User.ProviderUserKey : null) ?? (Right.Data != null ? Right.Data.UserId : Guid.Empty);
            return a.Equals(b);
        }

        public int GetHashCode(UserData Source) {
            return ((Source.User != null ? Source.User.ProviderUserKey : null) ?? (Source.Data != null ? Source.Data.UserId : Guid.Empty)).GetHashCode();
        }

        #endregion
    }
}
