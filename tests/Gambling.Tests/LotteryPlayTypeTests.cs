/*
 * Checks the play type pages over HTTP: creating, renaming and deleting a bet type, rejecting
 * duplicate, negative and empty forms, and saving the lotteries a bet type may or must use. Create
 * and edit forms are posted as lists of key/value pairs built by Fields, which starts from a full
 * set of defaults. Bet types and lotteries come from NewBetType and NewLottery. The checks read
 * the HTML and JSON responses and count rows in LotBetTypes.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Play types (PlayTypeController): the lottery bet types, their prizes and the lotteries they
    /// can or must be played on.
    /// </summary>
    public class LotteryPlayTypeTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// Starts from a complete default form with the given name, then applies overrides passed
        /// as alternating key and value. For example, Fields(x, "Winner", "75") drops the default
        /// Winner of 70 and appends 75. Removing before adding keeps one value per key, and each
        /// overridden field moves to the end of the list. An odd count of pairs makes pairs[i + 1]
        /// throw.
        /// </summary>
        private static List<KeyValuePair<string, string>> Fields(string name, params string[] pairs)
        {
            var form = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Name", name), new KeyValuePair<string, string>("Winner", "70"),
                new KeyValuePair<string, string>("Second", "9"), new KeyValuePair<string, string>("Thrird", "5"),
                new KeyValuePair<string, string>("BetNumbers", "1"), new KeyValuePair<string, string>("ApplyPrize", "false"),
                new KeyValuePair<string, string>("AlterPrize", "false"), new KeyValuePair<string, string>("UseExchangeUnit", "false")
            };
            for (int i = 0; i < pairs.Length; i += 2)
            {
                form.RemoveAll(field => field.Key == pairs[i]);
                form.Add(new KeyValuePair<string, string>(pairs[i], pairs[i + 1]));
            }
            return form;
        }

        [Fact]
        public void APlayTypeIsCreatedEditedAndDeleted()
        {
            Assert.Contains("/Lottery/PlayType/GetDynamicBetTypeData", site.Get("/Lottery/PlayType").Body);
            int betType = NewBetType(site);
            string renamed = Site.Unique("Jug");

            Assert.Contains(betType.ToString(), RowIds(site.Ajax("/Lottery/PlayType/GetDynamicBetTypeData", Grid("Name", "asc"))));
            // Renames the bet type and raises Winner to 75; the edit page then shows it with four
            // decimals as 75.0000.
            Assert.Equal(302, site.Post("/Lottery/PlayType/Edit/" + betType, Fields(renamed, "Winner", "75")).Status);
            Site.Response page = site.Get("/Lottery/PlayType/Edit/" + betType);
            Assert.Contains("value=\"" + renamed + "\"", page.Body);
            Assert.Contains("value=\"75.0000\"", page.Body);
            // GetBetTypes returns label/value JSON, so the new name must appear paired with this
            // id.
            Assert.Contains("\"label\":\"" + renamed + "\",\"value\":" + betType, site.Ajax("/Lottery/PlayType/GetBetTypes").Body);

            Assert.Equal("True", site.Post("/Lottery/PlayType/Delete", new Dictionary<string, string> { { "id", betType.ToString() } }).Body);
            Assert.DoesNotContain(betType.ToString(), RowIds(site.Ajax("/Lottery/PlayType/GetDynamicBetTypeData", Grid("Name", "asc"))));
        }

        [Fact]
        public void APlayTypeNeedsAUniqueNameAndNoNegativePrizes()
        {
            string name = Site.Unique("Jug");
            NewBetType(site, name);

            // Three rejected creates: a name already taken, a negative Second prize and an empty
            // name. The count below shows the duplicate was not stored.
            Site.Response duplicate = site.Post("/Lottery/PlayType/Create", Fields(name));
            Site.Response negative = site.Post("/Lottery/PlayType/Create", Fields(Site.Unique("Jug"), "Second", "-1"));
            Site.Response empty = site.Post("/Lottery/PlayType/Create", Fields(""));

            Assert.Contains("Ya existe una jugada con este nombre.", duplicate.Body);
            Assert.Contains("Los premios no pueden ser negativos.", negative.Body);
            Assert.Contains("Debe especificar el nombre de la jugada.", empty.Body);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LotBetTypes WHERE Name = @p0", name)));
        }

        [Fact]
        public void CompatibleLotteriesIncludeTheMandatoryOnes()
        {
            int betType = NewBetType(site);
            int compatible = NewLottery(site), mandatory = NewLottery(site), other = NewLottery(site);
            // A list rather than a dictionary lets a form carry one key several times, as HTML
            // checkbox groups post. Here each group gets one lottery.
            var form = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("CompatibleLotteries", compatible.ToString()),
                new KeyValuePair<string, string>("MandatoryLotteries", mandatory.ToString())
            };

            Assert.Equal(302, site.Post("/Lottery/PlayType/EditCompatibleLotteries/" + betType, form).Status);
            string page = site.Get("/Lottery/PlayType/EditCompatibleLotteries/" + betType).Body;

            // The mandatory lottery comes back checked in both groups, although it was posted only
            // as mandatory. The compatible one stays unchecked as mandatory, and the third lottery
            // is unchecked everywhere.
            Assert.Contains("name=\"CompatibleLotteries\" value=\"" + compatible + "\" checked", page);
            Assert.Contains("name=\"CompatibleLotteries\" value=\"" + mandatory + "\" checked", page);
            Assert.Contains("name=\"MandatoryLotteries\" value=\"" + mandatory + "\" checked", page);
            Assert.Contains("name=\"MandatoryLotteries\" value=\"" + compatible + "\"  />", page);
            Assert.Contains("name=\"CompatibleLotteries\" value=\"" + other + "\"  />", page);
        }
    }
}
