/*
 * Checks a principal against named groups of roles, where each array in RoleGroups lists the role
 * names for one product area.
 */
using System.Data.Linq;
using System.Web;
using System.Web.Security;
using BrineRia.Core;
using BrineRia.Core.IoC;
using Gambling.Models;
using System.Security.Principal;
using BrineRia.Model.ExtensionMethods;

namespace BrineRia.Model.Security {
    public static class UserExtensions {
        /// <summary>
        /// Returns true on the first role the user holds; an empty group gives false.
        /// </summary>
        public static bool IsInRoleGroup(this IPrincipal user, string[] RoleGroup) {
            foreach (string item in RoleGroup)
                if (user.IsInRole(item)) return true;
            return false;
        }
    }

    public static class RoleGroups {
        public static string[] SportRoles = new string[] { "Administrador Deportivas", "Asistente Deportivas", "Vendedor Deportivas", "Instalador Deportivas", "Reportes Deportivas" };
        public static string[] LotteryRoles = new string[] { "Administrador Loterias", "Asistente Loterias", "Vendedor Loterias", "Instalador Loterias", "Reportes Loterias" };
        public static string[] RechargeRoles = new string[] { "Administrador Recargas", "Reportes Recargas" };
    }
}
