/*
 * Tests the CLFL action, which answers with an off-line login code for a user once a lottery
 * administrator's PIN is accepted. Login writes login records straight into LogLoggingRecords, and
 * Clfl posts the form and returns the answer without its surrounding quotes. The first test shows
 * the code comes from the most recent login only. The second walks through each refusal message.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// AccountController.CLFL: a lottery administrator, with their PIN or one-time password, gets
    /// the code a terminal user logs in with off line.
    /// </summary>
    public class RootAccountClflTests
    {
        private readonly Site site = Site.LogOn();

        private string Clfl(string user, string admin, string password)
        {
            // Trimming the double quotes turns the JSON string answer into plain text for the
            // comparisons.
            return site.Post("/Account/CLFL", new Dictionary<string, string>
                { { "userName", user }, { "adminUser", admin }, { "authPassword", password } }).Body.Trim('"');
        }

        /// <summary>
        /// A terminal's login of the user (as terminals record it); returns the record's id.
        /// </summary>
        private static int Login(string user, DateTime when, string secret, string serial, int terminal)
        {
            // The user id comes from a subquery on BanUsers by name, and @p1 fills the login date
            // and both audit dates.
            return Insert("INSERT INTO LogLoggingRecords (UserId, LoginDate, SecretCode, TerminalSerial, TerminalId, CreationDate, CreatedBy, ModifiedDate, ModifiedBy) " +
                "VALUES ((SELECT Id FROM BanUsers WHERE Name = @p0), @p1, @p2, @p3, @p4, @p1, 'terminal', @p1, 'terminal')", user, when, secret, serial, terminal);
        }

        [Fact]
        public void TheOfflineCodeComesFromTheUsersLastLogin()
        {
            string admin = NewLotteryAdmin(site, "4321");
            string seller = NewLotteryAdmin(site, "0000", role: "Vendedor Loterias");
            // This older login has a different secret, serial and terminal, so a code built from
            // it would not match the expected hash.
            Login(seller, DateTime.Now.AddDays(-2), "viejo", "SER-0", 1);
            int last = Login(seller, DateTime.Now.AddHours(-1), "S3cr", "SER-1", 777);
            string userId = Convert.ToString(Scalar("SELECT UserId FROM aspnet_Users WHERE UserName = @p0", seller)).Replace("-", "");

            string answer = Clfl(seller, admin, "4321");

            // Expected: "OK," plus the first six characters of Md5Hex over the user's GUID without
            // dashes, the last login's secret, serial and terminal id, and today's date as
            // yyyyMMdd; a run crossing midnight between the call and this line would compare
            // against the next day.
            Assert.Equal("OK," + Md5Hex(userId + "S3cr" + "SER-1" + 777 + DateTime.Now.ToString("yyyyMMdd")).Substring(0, 6), answer);
            // The last login record is marked as modified by the logged-on site user,
            // Site.AdminUser, not by the administrator whose PIN was given.
            Assert.Equal(Site.AdminUser, Convert.ToString(Scalar("SELECT ModifiedBy FROM LogLoggingRecords WHERE Id = @p0", last)));
        }

        [Fact]
        public void TheCodeNeedsALotteryAdministratorsPinAndAUserWhoLoggedIn()
        {
            string admin = NewLotteryAdmin(site, "4321");
            string assistant = NewLotteryAdmin(site, "4321", role: "Asistente Loterias");
            string seller = NewLotteryAdmin(site, "0000", role: "Vendedor Loterias");

            // Before any login exists, even the accepted PIN gets this message.
            Assert.Equal("No se encontró un login previo para este usuario.", Clfl(seller, admin, "4321"));
            Login(seller, DateTime.Now, "S3cr", "SER-1", 777);
            Assert.Equal("Usuario administrativo invalido", Clfl(seller, admin, "9999"));
            Assert.Equal("Usuario administrativo invalido", Clfl(seller, assistant, "4321"));
            Assert.Equal("El usuario no existe", Clfl(seller, Site.Unique("nadie"), "4321"));
            // Site.AdminUser exists but has no token PIN set, which gives a message of its own.
            Assert.Equal("Token pin no configurado", Clfl(seller, Site.AdminUser, "4321"));
            Assert.Equal("El usuario a modificar no existe.", Clfl(Site.Unique("nadie"), admin, "4321"));
            Assert.StartsWith("OK,", Clfl(seller, admin, "4321"));
            // Only lottery administrators reach the action at all.
            Assert.Equal(302, Site.LogOn(assistant, "secret123").Post("/Account/CLFL", new Dictionary<string, string>
                { { "userName", seller }, { "adminUser", admin }, { "authPassword", "4321" } }).Status);
        }
    }
}
