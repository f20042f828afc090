/*
 * Registers a sportsbook in one call from a RegisterSportbookViewModel and returns nothing to the
 * caller.
 */
using System.Linq.Expressions;
using System.Data.Linq;

using BrineRia.Model;

using Gambling.Models.ViewModels;
using System.Linq.Dynamic;

using Unity;
using System.Web.Security;
using BrineRia.Model.Security;
using BrineRia.Model.Generics;
using System.Web;
using Gambling.Models.ViewModels.General;


namespace Gambling.Models
{
    public interface IQuickActionsService
    {
        void RegisterSportbook(RegisterSportbookViewModel RegisterSportBookModel);
    }
}
