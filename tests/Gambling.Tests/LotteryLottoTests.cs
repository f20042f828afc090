/*
 * Drives the lottery pages over HTTP as a logged-in user and cross-checks what they return against
 * the LotLottos table. One test follows a lottery from creation through edit to delete. Another
 * posts invalid and duplicate create forms. The third sells tickets with a repeated number and
 * reads the census of plays. Lotteries come from NewLottery and forms from LotteryForm, and
 * Site.Unique names keep the tests apart.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Lotteries (LottoController): create, edit, delete, their information, and the census of
    /// plays by number.
    /// </summary>
    public class LotteryLottoTests
    {
        private readonly Site site = Site.LogOn();

        [Fact]
        public void ALotteryIsCreatedEditedAndDeleted()
        {
            Assert.Contains("/Lottery/Lotto/GetDynamicLottoData", site.Get("/Lottery/Lotto").Body);
            Assert.Contains("Monday_Meridian", site.Get("/Lottery/Lotto/Create").Body);
            int lottery = NewLottery(site, prizes: 3, digits: 2);
            string renamed = Site.Unique("Lot");

            Assert.Contains(lottery.ToString(), RowIds(site.Ajax("/Lottery/Lotto/GetDynamicLottoData", Grid("Name", "asc"))));
            // Edits with 2 and 3 as the digit and prize counts and a Friday close time of 03:30
            // PM. The redirect, the re-rendered form, the stored time and the info JSON are all
            // checked afterwards.
            Site.Response edited = site.Post("/Lottery/Lotto/Edit/" + lottery, LotteryForm(renamed, "2", "3", "03", "30", "PM"));
            Site.Response page = site.Get("/Lottery/Lotto/Edit/" + lottery);
            Site.Response info = site.Ajax("/Lottery/Lotto/GetLotteryInfo", new Dictionary<string, string> { { "lotteryId", lottery.ToString() } });

            Assert.Equal(302, edited.Status);
            Assert.Contains("value=\"" + renamed + "\"", page.Body);
            // The edit page restores the hour and meridian selects through script calls, so the
            // check matches that script text rather than a selected option.
            Assert.Contains("select[name=Friday_Hours]').val('03')", page.Body);
            Assert.Contains("select[name=Friday_Meridian]').val('PM')", page.Body);
            // 03, 30 and PM are stored as the 24-hour time 15:30:00; the cast to varchar(8) turns
            // it into text for an exact comparison.
            Assert.Equal("15:30:00", Convert.ToString(Scalar("SELECT CAST(CloseTimeFri AS varchar(8)) FROM LotLottos WHERE Id = @p0", lottery)));
            Assert.Contains("\"lotteryName\":\"" + renamed + "\",\"digitsPerPrize\":2,\"prizesNumber\":3", info.Body);

            Assert.Equal("True", site.Post("/Lottery/Lotto/Delete", new Dictionary<string, string> { { "id", lottery.ToString() } }).Body);
            Assert.DoesNotContain(lottery.ToString(), RowIds(site.Ajax("/Lottery/Lotto/GetDynamicLottoData", Grid("Name", "asc"))));
        }

        [Fact]
        public void ALotteryNeedsNamesPrizesAndAUniqueName()
        {
            int existing = NewLottery(site);
            string name = Convert.ToString(Scalar("SELECT Name FROM LotLottos WHERE Id = @p0", existing));

            // An empty name with zero digits and zero prizes must fail all three checks at once.
            // The form is re-rendered with status 200 instead of redirecting.
            Site.Response empty = site.Post("/Lottery/Lotto/Create", LotteryForm("", "0", "0", "10", "30", "AM"));
            Site.Response duplicate = site.Post("/Lottery/Lotto/Create", LotteryForm(name, "2", "3", "10", "30", "AM"));

            Assert.Equal(200, empty.Status);
            Assert.Contains("Debe especificar el nombre de la lotería.", empty.Body);
            Assert.Contains("Los dígitos por premio deben ser mayores que cero.", empty.Body);
            Assert.Contains("La cantidad de premios debe ser mayor que cero.", empty.Body);
            Assert.Contains("Ya existe una lotería con este nombre.", duplicate.Body);
            // Only the first lottery with this name exists, so the duplicate post saved nothing.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LotLottos WHERE Name = @p0", name)));
        }

        [Fact]
        public void TheCensusCountsPlaysAndSalesByNumber()
        {
            DateTime day = UnusedDay();
            Seller seller = NewSeller();
            int lottery = NewLottery(site);
            // Two plays of 8271 go on one ticket and one play of 64 on another. The census should
            // count 2 plays worth 30 + 20 = 50 for 8271, and 1 play worth 5 for 64.
            NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "8271", Amount = 30 },
                                   new Play { Lottos = lottery.ToString(), Numbers = "8271", Amount = 20 });
            NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "64", Amount = 5 });

            Site.Response census = site.Post("/Lottery/Lotto/GetCensus", new Dictionary<string, string>
                { { "betType", "0" }, { "from", day.ToString("yyyy-MM-dd") }, { "to", day.ToString("yyyy-MM-dd") }, { "sorting", "5" } });

            // Four-digit numbers are shown split into pairs as 82-71, and amounts end with a
            // non-breaking space.
            Assert.Contains("<tr><td class='tdn'>82-71</td><td class='tdc'>2</td><td class='tdm'>50\u00a0</td>", census.Body);
            Assert.Contains("<td class='tdn'>64</td><td class='tdc'>1</td><td class='tdm'>5\u00a0</td>", census.Body);
        }
    }
}
