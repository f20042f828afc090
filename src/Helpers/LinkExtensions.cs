/*
 * Renders an edit link for a game, or a fixed message in place of the link once the game has
 * started.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Gambling.Models;

using static Gambling.Models.Constants;
using Gambling.Models.EntitiesHelpers;
using Gambling.Models.Security;


namespace Gambling.Helpers
{
    public static class LinkExtensions
    {
        public static string EditGameLink(this HtmlHelper html, string linkText, Game game)
        {
            if(game.HasStarted())
            {
                return "Juego comenzado, no se puede editar";
            }
            // The game id is passed as route value p to the Edit action of the current controller.
            return html.ActionLink(linkText, "Edit", new { p = game.Id }).ToString();
        }
    }

}
