/*
 * Checks draw results through the Result pages: entering prizes for a lottery and a day, listing
 * them, rejecting bad entries, and deleting with an administrator check. PostResult posts the
 * prizes, and ResultId finds the row with Status 1 for a lottery and day. Delete sends the id with
 * an admin user and a password, and returns the reply text. Admin users come from NewLotteryAdmin
 * with a PIN, and optionally a role or forceOtp, so the tests can reach each reply the delete
 * gives.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Draw results (ResultController): entering them, the lists, and deleting one with an
    /// administrator's PIN or one-time password.
    /// </summary>
    public class LotteryResultTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// Only rows with Status 1 are matched, and the day is passed without its time of day.
        /// </summary>
        private int ResultId(int lottery, DateTime day)
        {
            return Convert.ToInt32(Scalar("SELECT Id FROM LotResults WHERE LottoId = @p0 AND Date = @p1 AND Status = 1", lottery, day.Date));
        }

        /// <summary>
        /// The reply is a JSON string, so its surrounding quotes are trimmed to compare it with
        /// plain messages.
        /// </summary>
        private string Delete(int result, string admin, string password)
        {
            return site.Post("/Lottery/Result/Delete", new Dictionary<string, string>
                { { "id", result.ToString() }, { "adminUser", admin }, { "authPassword", password } }).Body.Trim('"');
        }

        [Fact]
        public void AResultIsEnteredAndListed()
        {
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);

            Assert.Contains("/Lottery/Result/Search", site.Get("/Lottery/Result").Body);
            Assert.Contains("name=\"Prizes\"", site.Get("/Lottery/Result/Create").Body);
            Site.Response created = PostResult(site, lottery, day, "07", "21", "93");
            int result = ResultId(lottery, day);

            // A successful create redirects back to the results list.
            Assert.EndsWith("/Lottery/Result", created.Location);
            Assert.Contains(result.ToString(), RowIds(site.Ajax("/Lottery/Result/Search", Grid("Date"))));
            // The per-lottery grid shows the prizes joined by spaces.
            Assert.Contains("07 21 93", site.Ajax("/Lottery/Result/GetDynamicResultDataByLotto?id=" + lottery, Grid("Date")).Body);
            Assert.Contains("GetDynamicResultDataByLotto?id=" + lottery, site.Get("/Lottery/Result/Lotto/" + lottery).Body);
        }

        [Fact]
        public void AResultNeedsTheLotterysPrizesOncePerDay()
        {
            DateTime day = UnusedDay();
            // A lottery of 3 prizes with 2 digits each gives every rule below something to check:
            // the count, the width, the presence, once per day, and a chosen lottery.
            int lottery = NewLottery(site, prizes: 3, digits: 2);
            Assert.Equal(302, PostResult(site, lottery, day, "01", "02", "03").Status);

            // These posts use the next day, so the once-per-day rule cannot be what rejects them.
            // Only again reuses the day, and noLottery posts lottery id 0.
            Site.Response tooFew = PostResult(site, lottery, day.AddDays(1), "01", "02");
            Site.Response badDigits = PostResult(site, lottery, day.AddDays(1), "1", "02", "3x");
            Site.Response none = PostResult(site, lottery, day.AddDays(1));
            Site.Response again = PostResult(site, lottery, day, "04", "05", "06");
            Site.Response noLottery = PostResult(site, 0, day, "04", "05", "06");

            Assert.Contains("Debe ingresar 3 premios.", tooFew.Body);
            Assert.Contains("Cada premio debe tener 2 dígitos.", badDigits.Body);
            Assert.Contains("Debe ingresar los premios", none.Body);
            Assert.Contains("Ya existe un resultado de esta lotería para esta fecha.", again.Body);
            Assert.Contains("Debe seleccionar una lotería.", noLottery.Body);
            // None of the rejected posts stored a result for the next day.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LotResults WHERE LottoId = @p0 AND Date = @p1", lottery, day.AddDays(1).Date)));
        }

        [Fact]
        public void DeletingAResultNeedsALotteryAdministratorsPin()
        {
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);
            Assert.Equal(302, PostResult(site, lottery, day, "11", "22", "33").Status);
            int result = ResultId(lottery, day);
            string admin = NewLotteryAdmin(site, "5555");
            string assistant = NewLotteryAdmin(site, "5555", role: "Asistente Loterias");

            // A wrong PIN, a user with the assistant role and an unknown user all get the same
            // reply. The built-in admin has no token PIN set up. After all four, the result is
            // still there.
            Assert.Equal("Usuario administrativo invalido", Delete(result, admin, "5556"));
            Assert.Equal("Usuario administrativo invalido", Delete(result, assistant, "5555"));
            Assert.Equal("Usuario administrativo invalido", Delete(result, Site.Unique("nadie"), "5555"));
            Assert.Equal("Token pin no configurado", Delete(result, Site.AdminUser, "5555"));
            Assert.Equal(result, ResultId(lottery, day));

            // With the right PIN the result is removed. A second delete of the same id fails, and
            // the day then accepts a new result.
            Assert.Equal("Resultado eliminado", Delete(result, admin, "5555"));
            Assert.DoesNotContain(result.ToString(), RowIds(site.Ajax("/Lottery/Result/Search", Grid("Date"))));
            Assert.Equal("El resultado no pudo ser eliminado", Delete(result, admin, "5555"));
            // The day is free again for the corrected result.
            Assert.Equal(302, PostResult(site, lottery, day, "11", "22", "34").Status);
        }

        [Fact]
        public void WithForceOtpAResultIsDeletedWithTheTokensCodeOnly()
        {
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);
            Assert.Equal(302, PostResult(site, lottery, day, "11", "22", "33").Status);
            string admin = NewLotteryAdmin(site, "7777", forceOtp: true);

            // With forceOtp the bare PIN is refused. The code from CurrentOtp, built from this
            // admin, a unique secret and the PIN, is accepted.
            Assert.Equal("Usuario administrativo invalido", Delete(ResultId(lottery, day), admin, "7777"));
            Assert.Equal("Resultado eliminado", Delete(ResultId(lottery, day), admin, CurrentOtp(admin, Site.Unique("secreto"), "7777")));
        }
    }
}
