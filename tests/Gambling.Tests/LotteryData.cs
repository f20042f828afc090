using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// What the lottery tests share: lotteries, play types and administrators made through the
    /// program's own pages, and lottery tickets, which only terminals sell, written straight into the
    /// database (parameterised SQL through the SQL Server stand-in).
    /// </summary>
    public static class LotteryData
    {
        public const int Quiniela = 1, Pale = 2, MultipleCash = 3;

        public static object Scalar(string sql, params object[] parameters)
        {
            using (var connection = new SqlConnection(Site.Database))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < parameters.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, parameters[i] ?? DBNull.Value);
                }
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        public static int Insert(string sql, params object[] parameters)
        {
            return Convert.ToInt32(Scalar(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", parameters));
        }

        /// <summary>
        /// The fields of the lottery form, closing every day at the given time.
        /// </summary>
        public static Dictionary<string, string> LotteryForm(string name, string digits, string prizes, string hours, string minutes, string meridian)
        {
            var form = new Dictionary<string, string>
                { { "Name", name }, { "PrintName", name }, { "DisplayName", name }, { "DigitsPerPrize", digits }, { "PrizesNumber", prizes }, { "LogoURL", "" } };
            foreach (string day in new[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" })
            {
                form[day + "_Hours"] = hours;
                form[day + "_Minutes"] = minutes;
                form[day + "_Meridian"] = meridian;
            }
            return form;
        }

        /// <summary>
        /// A new lottery (Lotto/Create); returns its id.
        /// </summary>
        public static int NewLottery(Site site, int prizes = 3, int digits = 2, string closeHours = "11", string closeMinutes = "59", string meridian = "PM")
        {
            string name = Site.Unique("Lot");
            Assert.Equal(302, site.Post("/Lottery/Lotto/Create", LotteryForm(name, digits.ToString(), prizes.ToString(), closeHours, closeMinutes, meridian)).Status);
            return Convert.ToInt32(Scalar("SELECT Id FROM LotLottos WHERE Name = @p0", name));
        }

        /// <summary>
        /// A new play type (PlayType/Create); returns its id.
        /// </summary>
        public static int NewBetType(Site site, string name = null)
        {
            name = name ?? Site.Unique("Jug");
            Assert.Equal(302, site.Post("/Lottery/PlayType/Create", new Dictionary<string, string>
            {
                { "Name", name }, { "Winner", "60" }, { "Second", "8" }, { "Thrird", "4" }, { "BetNumbers", "1" },
                { "ApplyPrize", "true" }, { "AlterPrize", "false" }, { "UseExchangeUnit", "false" }
            }).Status);
            return Convert.ToInt32(Scalar("SELECT Id FROM LotBetTypes WHERE Name = @p0", name));
        }

        /// <summary>
        /// A draw result entered through Result/Create; the answer is the page's response.
        /// </summary>
        public static Site.Response PostResult(Site site, int lotteryId, DateTime date, params string[] prizes)
        {
            // One "Prizes" field per prize, as the page posts them.
            var form = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("LottoId", lotteryId.ToString()),
                new KeyValuePair<string, string>("Date", date.ToString("yyyy-MM-dd"))
            };
            form.AddRange(prizes.Select(prize => new KeyValuePair<string, string>("Prizes", prize)));
            return site.Post("/Lottery/Result/Create", form);
        }

        /// <summary>
        /// A lottery administrator made through Account/Create, with the PIN given; ForceOTP makes the
        /// PIN alone not enough. Returns the user name.
        /// </summary>
        public static string NewLotteryAdmin(Site site, string pin, bool forceOtp = false, string role = "Administrador Loterias")
        {
            string name = Site.Unique("adm");
            Site.Response created = site.Post("/Account/Create", new Dictionary<string, string>
            {
                { "UserName", name }, { "Email", name + "@localhost" }, { "Password", "secret123" }, { "ConfirmPassword", "secret123" },
                { "TokenPin", pin }, { "ConfirmTokenPin", pin }, { "ForceOTP", forceOtp ? "true" : "false" },
                { "SelectedRoles", role }, { "Name", name }, { "Status", "1" }, { "CompanyId", "0" }
            });
            Assert.True(created.Status == 302, "Account/Create failed: " + created.Body);
            return name;
        }

        /// <summary>
        /// The code the administrator's token shows now (Mobile-OTP: md5 of time/10, token secret and
        /// PIN), after giving the user the token secret.
        /// </summary>
        public static string CurrentOtp(string userName, string secret, string pin)
        {
            Scalar("UPDATE BanUsers SET TokenId = @p0 WHERE UserId = (SELECT UserId FROM aspnet_Users WHERE UserName = @p1)", secret, userName);
            long now10 = (long)Math.Floor((DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds / 10);
            return Md5Hex(now10 + secret + pin).Substring(0, 6);
        }

        public static string Md5Hex(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// A storing center, sportbook and enabled terminal made through the root pages (RootData) and a
        /// seller (Account/Create), the places and user a terminal's ticket names. Returns their ids.
        /// </summary>
        public static Seller NewSeller()
        {
            RootData data = RootData.All(Site.LogOn());
            string user = NewLotteryAdmin(data.Site, "0000", role: "Vendedor Loterias");
            return new Seller { StoringCenterId = data.CenterId, SportBookId = data.SportBookId, TerminalId = data.TerminalId, SportBookName = data.SportBookName,
                UserId = Convert.ToInt32(Scalar("SELECT Id FROM BanUsers WHERE Name = @p0", user)) };
        }

        public class Seller
        {
            public int StoringCenterId, SportBookId, TerminalId, UserId;
            public string SportBookName;
        }

        /// <summary>
        /// One play of a ticket: its bet type, lotteries (ids separated by spaces), numbers (two digits
        /// each, run together) and amount, with the prize multipliers a terminal copies from the
        /// value payment profile.
        /// </summary>
        public class Play
        {
            public int BetType = Quiniela;
            public string Lottos;
            public string Numbers;
            public decimal Amount = 10, First = 60, Second = 8, Third = 4, Prize = 1000, AlterPrize = 100;
            public int Id;
        }

        /// <summary>
        /// A pending ticket sold and drawn on the given day, with its plays; returns the ticket id and
        /// fills in each play's id.
        /// </summary>
        public static int NewTicket(Seller seller, DateTime day, params Play[] plays)
        {
            int betId = Insert("INSERT INTO LotBets (TotalAmount, Date, Time, DateDrawing, WinnerAmount, Status, GamblerId, TerminalId, SportBookId, UserId, StoringCenterId, AuditNumber, IsOffLine, TotalCommision, AdditionalInfoId, CreationDate, CreatedBy, ModifiedDate, ModifiedBy) " +
                "VALUES (@p0, @p1, '10:00', @p1, 0, 1, 0, @p2, @p3, @p4, @p5, @p6, 0, 0, 0, @p7, 'tests', @p7, 'tests')",
                plays.Sum(play => play.Amount), day.Date, seller.TerminalId, seller.SportBookId, seller.UserId, seller.StoringCenterId,
                new Random().Next(1000, 999999), day.Date.AddHours(10));
            foreach (Play play in plays)
            {
                play.Id = Insert("INSERT INTO LotBetDetails (BetId, BetTypeId, Prize, Amount, WinnerAmount, LottoId, Status, UserCommis, TerminalCommis, SportBookCommis, StoringCtrCommis, " +
                    "AmountFirst, AmountSecond, AmountThird, AmountPrize, AmountAlterPrize, AmountDirects, AmountCombineds, Numbers, [LottoHoldbackValue], CreationDate, CreatedBy, ModifiedDate, ModifiedBy) " +
                    "VALUES (@p0, @p1, 0, @p2, 0, @p3, 1, 0, 0, 0, 0, @p4, @p5, @p6, @p7, @p8, 0, 0, @p9, 0, @p10, 'tests', @p10, 'tests')",
                    betId, play.BetType, play.Amount, play.Lottos, play.First, play.Second, play.Third, play.Prize, play.AlterPrize, play.Numbers, day.Date.AddHours(10));
            }
            return betId;
        }

        /// <summary>
        /// Status and winner amount of a ticket or of a play.
        /// </summary>
        public static Tuple<int, decimal> BetState(int betId)
        {
            return State("SELECT Status, WinnerAmount FROM LotBets WHERE Id = @p0", betId);
        }

        public static Tuple<int, decimal> PlayState(int playId)
        {
            return State("SELECT Status, WinnerAmount FROM LotBetDetails WHERE Id = @p0", playId);
        }

        private static Tuple<int, decimal> State(string sql, int id)
        {
            using (var connection = new SqlConnection(Site.Database))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@p0", id);
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read(), "row " + id + " not found");
                    return Tuple.Create(Convert.ToInt32(reader[0]), reader.IsDBNull(1) ? 0m : Convert.ToDecimal(reader[1]));
                }
            }
        }

        /// <summary>
        /// A past day no other test run is likely to draw on, so a scrutiny of it sees only the
        /// test's own tickets and results.
        /// </summary>
        public static DateTime UnusedDay()
        {
            return DateTime.Today.AddDays(-new Random(Guid.NewGuid().GetHashCode()).Next(400, 80000));
        }

        /// <summary>
        /// The ids of the rows of a jqGrid JSON answer.
        /// </summary>
        public static List<string> RowIds(Site.Response grid)
        {
            Assert.True(grid.Status == 200, "grid answered " + grid.Status + ": " + grid.Body);
            return Regex.Matches(grid.Body, "\\{\"id\":\"?(\\d+)\"?,\"cell\"").Cast<Match>().Select(match => match.Groups[1].Value).ToList();
        }

        public static Dictionary<string, string> Grid(string sidx = "Id", string sord = "desc", int rows = 1000)
        {
            return new Dictionary<string, string> { { "page", "1" }, { "rows", rows.ToString() }, { "sidx", sidx }, { "sord", sord }, { "_search", "false" }, { "SearchText", "" } };
        }
    }
}
