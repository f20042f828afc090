/*
 * Checks that an administrator can open the play index and a play list and gets each page's
 * heading.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>The placeholder play pages (PlayController).</summary>
    public class RootPlayTests
    {
        [Fact]
        public void PlayPagesOpenForAnAdministrator()
        {
            Site site = Site.LogOn();

            Site.Response index = site.Get("/Play");
            Site.Response list = site.Get("/Play/List/3");

            Assert.Equal(200, index.Status);
            Assert.Contains("<h2>Jugar</h2>", index.Body);
            Assert.Equal(200, list.Status);
            Assert.Contains("<h2>Jugadas</h2>", list.Body);
        }
    }
}
