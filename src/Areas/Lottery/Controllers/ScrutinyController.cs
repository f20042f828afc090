/*
 * Scores a day's lottery bets against the day's draw results and writes the outcome to the
 * database. Scrutiny turns each active result into a list of winning number strings per lotto key,
 * using AddToWinningMatrix and then the Super Pale pairings from a text file. It matches each open
 * bet detail to that list, sorts the winners into prize buckets, and updates details and bets
 * inside one SQL transaction. The shared _possibleWinners list is created in Scrutiny, so the
 * matrix-building methods only work after that call has set it. Clean resets a day's scored bets
 * back to open so they can be scored again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Gambling.Models;
using System.IO;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Linq;
using AutoMapper;

namespace Gambling.Areas.Lottery.Controllers
{
    /// <summary>
    /// The role restriction applies to every action here, including both Clean overloads.
    /// </summary>
    [Authorize(Roles = "Administrador Loterias, Asistente Loterias")]
    public class ScrutinyController : Controller
    {
        #region Support Classes

        /// <summary>
        /// One winning entry: a lotto key paired with a winning number string and the prize place
        /// it pays.
        /// </summary>
        public class WinnerNumber
        {
            /// <summary>
            /// A single lotto id, or several ids joined by spaces: the same id twice for Quiniela,
            /// three times for P3G, or different ids for Super Pale.
            /// </summary>
            public string LotteryID { get; set; }
            /// <summary>
            /// Two-digit prize numbers concatenated in order; for example, prizes 12 and 34 give
            /// "1234".
            /// </summary>
            public string WinnerNumbers { get; set; }

            //1 = Primera, 2 = Segunda, 3 = tercera
            public int Place { get; set; }
        }

        #endregion;

        /// <summary>
        /// Created fresh by each Scrutiny call and filled by AddToMatrix; it is null before that
        /// call.
        /// </summary>
        IList<WinnerNumber> _possibleWinners;
        IList<LotBetDetail> _Winners;


        /// <summary>
        /// Passes the requested date on to the view.
        /// </summary>
        public ActionResult Index(string date)
        {
            ViewData["ScrutinyDate"] = date;
            return View();
        }


        /// <summary>
        /// Adds, for one draw result, the single-prize entries plus every Quiniela and P3G
        /// combination that pays, all keyed on the result's lotto id.
        /// </summary>
        public void AddToWinningMatrix(LotResult result)
        {
            // Only the first six characters after removing spaces are read, so the prizes must be
            // two digits each; fewer than six characters makes Substring throw. For example, "12
            // 34 56" gives the prizes "12", "34" and "56".
            string CLEANED_STRING_PRIZE = result.Prizes.Replace(" ", "");
            string Prize1 = CLEANED_STRING_PRIZE.Substring(0, 2);
            string Prize2 = CLEANED_STRING_PRIZE.Substring(2, 2);
            string Prize3 = CLEANED_STRING_PRIZE.Substring(4, 2);

            //Adding Primera     
            AddToMatrix(result.LottoId.ToString(), Prize1, 1);
            
            //Adding Segunda
            AddToMatrix(result.LottoId.ToString(), Prize2, 2);

            //Adding Tercera
            AddToMatrix(result.LottoId.ToString(), Prize3, 3);

            #region Quiniela
            // Quiniela pairs that contain the first prize, in either order, pay as place 1. With
            // 12/34/56 under lotto 5, key "5 5" gets "1234", "3412", "1256" and "5612".
            string Quiniela_KEY = result.LottoId.ToString() + " " + result.LottoId.ToString();
            AddToMatrix(Quiniela_KEY, Prize1 + Prize2, 1);
            AddToMatrix(Quiniela_KEY, Prize2 + Prize1, 1);
            AddToMatrix(Quiniela_KEY, Prize1 + Prize3, 1);
            AddToMatrix(Quiniela_KEY, Prize3 + Prize1, 1);

            // The pair made of the second and third prizes, in either order, pays as place 2,
            // giving "5634" and "3456" in the example.
            AddToMatrix(Quiniela_KEY, Prize3 + Prize2, 2);
            AddToMatrix(Quiniela_KEY, Prize2 + Prize3, 2);
            #endregion

            #region P3G
            // P3G place 1 covers all six orderings of the three prizes. Place 2 adds all six
            // ordered two-prize pairs, which are four-character strings under the same key.
            string P3G_KEY = result.LottoId.ToString() + " " + result.LottoId.ToString() + " " + result.LottoId.ToString();
            AddToMatrix(P3G_KEY, Prize1 + Prize2 + Prize3, 1);
            AddToMatrix(P3G_KEY, Prize1 + Prize3 + Prize2, 1);
            AddToMatrix(P3G_KEY, Prize2 + Prize1 + Prize3, 1);
            AddToMatrix(P3G_KEY, Prize2 + Prize3 + Prize1, 1);
            AddToMatrix(P3G_KEY, Prize3 + Prize1 + Prize2, 1);
            AddToMatrix(P3G_KEY, Prize3 + Prize2 + Prize1, 1);

            AddToMatrix(P3G_KEY, Prize3 + Prize2, 2);
            AddToMatrix(P3G_KEY, Prize2 + Prize3, 2);
            AddToMatrix(P3G_KEY, Prize1 + Prize3, 2);
            AddToMatrix(P3G_KEY, Prize3 + Prize1, 2);
            AddToMatrix(P3G_KEY, Prize2 + Prize1, 2);
            AddToMatrix(P3G_KEY, Prize1 + Prize2, 2);
            #endregion
        }


        /// <summary>
        /// Adds Super Pale keys that join the first prizes of different lottos, for each pairing
        /// listed in CompatibleSuperPaleLotteries.txt. It must run after every result has been
        /// added, because it reads the single-lotto place-1 entries.
        /// </summary>
        void CalculateWinningMatrixSuperPalePossibilities(IEnumerable<string> distinctLottos)
        {
            #region Obtener muy bien el Super Pale
            // Only place-1 entries whose key has no space are kept. Quiniela and P3G keys
            // contain spaces, so the first prize of each single lotto id is what remains.
            List<WinnerNumber> lastWinsFromLottosInSuperPale = _possibleWinners.Where(x => x.Place == 1 && !x.LotteryID.Contains(" ")).ToList();

            if (lastWinsFromLottosInSuperPale.Count() > 0)
            {
                // Resolved under the application root. If the file is missing, no Super Pale keys
                // are added.
                string compatibleSuperPale = Server.MapPath("~/CompatibleSuperPaleLotteries.txt");

                if (System.IO.File.Exists(compatibleSuperPale))
                {
                    string superPaleCombinations = System.IO.File.ReadAllText(compatibleSuperPale);
                    // Lines are split on '\n' only. The Trim calls on each token remove a trailing
                    // '\r' and stray whitespace.
                    foreach (string combination in superPaleCombinations.Split('\n'))
                    {
                        if (combination.Length > 1)
                        {
                            string[] _lottoArray = combination.Split(' ');
                            if (_lottoArray.Length >= 1)
                            {
                                //Primera y Segunda
                                WinnerNumber _first = lastWinsFromLottosInSuperPale.FirstOrDefault(x => x.LotteryID == _lottoArray[0].Trim());
                                // Example: line "5 7", with lotto 5's first prize "12" and lotto
                                // 7's "34", yields key "5 7" with "1234" and "3412".
                                WinnerNumber _second = lastWinsFromLottosInSuperPale.FirstOrDefault(x => x.LotteryID == _lottoArray[1].Trim());

                                if (_first != null && _second != null)
                                {
                                    string _lottoCombination = _first.LotteryID + " " + _second.LotteryID;
                                    // Skips keys that are already present. A repeated line then
                                    // adds nothing, and a line such as "5 5" collides with the
                                    // Quiniela key and is ignored.
                                    if (_possibleWinners.Count(x => x.LotteryID == _lottoCombination) == 0)
                                    {
                                        AddToMatrix(_lottoCombination, _first.WinnerNumbers + _second.WinnerNumbers, 1);
                                        AddToMatrix(_lottoCombination, _second.WinnerNumbers + _first.WinnerNumbers, 1);
                                    }
                                }

                                //Primera, Segunda, Tercera y Cuarta
                                if (_lottoArray.Length == 4)
                                {
                                    // A four-id line also gets the two-id key from its first two
                                    // ids above, plus this four-id key.
                                    _first = lastWinsFromLottosInSuperPale.FirstOrDefault(x => x.LotteryID == _lottoArray[0].Trim());
                                    _second = lastWinsFromLottosInSuperPale.FirstOrDefault(x => x.LotteryID == _lottoArray[1].Trim());
                                    WinnerNumber _third = lastWinsFromLottosInSuperPale.FirstOrDefault(x => x.LotteryID == _lottoArray[2].Trim());
                                    WinnerNumber _fourth = lastWinsFromLottosInSuperPale.FirstOrDefault(x => x.LotteryID == _lottoArray[3].Trim());

                                    if (_first != null && _second != null && _third != null && _fourth != null)
                                    {
                                        string _lottoCombination = _first.LotteryID + " " + _second.LotteryID + " " + _third.LotteryID + " " + _fourth.LotteryID;

                                        if (_possibleWinners.Count(x => x.LotteryID == _lottoCombination) == 0)
                                        {
                                            // The four-id key pays on either the first/second pair
                                            // or the third/fourth pair, each in both orders.
                                            AddToMatrix(_lottoCombination, _first.WinnerNumbers + _second.WinnerNumbers, 1);
                                            AddToMatrix(_lottoCombination, _third.WinnerNumbers + _fourth.WinnerNumbers, 1);
                                            AddToMatrix(_lottoCombination, _second.WinnerNumbers + _first.WinnerNumbers, 1);
                                            AddToMatrix(_lottoCombination, _fourth.WinnerNumbers + _third.WinnerNumbers, 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Every entry in the matrix is appended here, with no check for duplicates.
        /// </summary>
        private void AddToMatrix(string LottoID, string numbers, int place)
        {
            _possibleWinners.Add(new WinnerNumber { LotteryID = LottoID, WinnerNumbers = numbers, Place = place });
        }

        public ActionResult Clean()
        {
            return View();
        }

        /// <summary>
        /// Reverts a day's scored results: bets and details with status 2 or 3 go back to status 1
        /// with a zero WinnerAmount. Returns a plain message string instead of a view.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public string Clean(string date)
        {
            // Raises the request timeout to 300 seconds; the SQL command has its own 180-second
            // timeout.
            this.HttpContext.Server.ScriptTimeout = 300;

            if (string.IsNullOrEmpty(date))
            {
                return "La fecha es requerida.";
            }


            // Outside the try block, so an unparsable date throws instead of returning a message.
            DateTime _date = DateTime.Parse(date);

            // LotBets is updated first because its subquery selects details that still have status
            // 2 or 3; resetting the details first would leave it nothing to match. BETWEEN is
            // inclusive, so details created exactly at midnight of the next day are also reset.
            string qry = @"
DECLARE @date DATE
    DECLARE @date_to DATE
        
    SELECT @date = @scrutinyDate 
    SET @date_to = DATEADD(DAY,1,@date)
    
    UPDATE LotBets 
     SET Status = 1,
     WinnerAmount = 0 
    WHERE Id IN 
    (
	SELECT DISTINCT BetId 
	FROM LotBetDetails 
	WHERE CreationDate BETWEEN @date AND @date_to 
	AND Status BETWEEN 2 AND 3
    )
    
 UPDATE LotBetDetails 
	SET Status=1, 
	WinnerAmount=0 
 WHERE CreationDate BETWEEN @date AND @date_to 
 AND Status BETWEEN 2 AND 3 
";

            try
            {
                using (SqlConnection _cnn = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString))
                {
                    _cnn.Open();
                    SqlCommand _cmd = new SqlCommand(qry, _cnn) { CommandTimeout = 180 };
                    // The date is sent as a yyyy-MM-dd string, so the time part of the input is
                    // dropped.
                    _cmd.Parameters.AddWithValue("@scrutinyDate", _date.ToString("yyyy-MM-dd"));
                    _cmd.ExecuteNonQuery();
                    _cnn.Close();
                }
            }
            catch (Exception ex)
            {
                // Any connection or SQL error yields this message, and nothing is logged.
                return "Intente más tarde.";
            }

            return "OK";
        }

        /// <summary>
        /// Scores all open bet details drawn on the given date. Winners get status 2 and a
        /// WinnerAmount, losing details of drawn lottos get status 3, and bets take a status
        /// summarizing their details. Details for lottos with no result stay at status 1.
        /// </summary>
        public ActionResult Scrutiny(string date)
        {
            this.HttpContext.Server.ScriptTimeout = 300;

            if (string.IsNullOrEmpty(date))
            {
                throw new ApplicationException("Fecha Inválida, favor contactar a soporte técnico.");
            }
            // Parsed outside the try block, so a bad date throws to the caller instead of reaching
            // the fallback below.
            DateTime dateBegin = DateTime.Parse(date);

            try
            {
                var context = new BrineRiaLTSDataContext(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString);

                _possibleWinners = new List<WinnerNumber>();
                _Winners = new List<LotBetDetail>();

                // Only results with status 1 on exactly this date feed the matrix.
                var lottoResults = context.LotResults.Where(_result => _result.Date == dateBegin && _result.Status == 1)
                .ToList();

                foreach (var result in lottoResults)
                {
                    AddToWinningMatrix(result);
                }

                // Distinct is deferred, so each later enumeration re-reads _possibleWinners. That
                // is why it also contains the Super Pale keys added by the next call.
                IEnumerable<string> distinctLottos = _possibleWinners.Select(x => x.LotteryID).Distinct();
                CalculateWinningMatrixSuperPalePossibilities(distinctLottos);

                // Details are selected through their bet's DateDrawing and must still have status
                // 1. Already-scored details are left alone unless Clean is run first.
                List<LotBetDetail> values = context.LotBetDetails
                  .Join(
                      context.LotBets,
                      _betDetails => _betDetails.BetId,
                      _lotbets => _lotbets.Id,
                      (_betDetails, _lotbets) => new { _betDetails, _lotbets })
                    .Where(h => h._lotbets.DateDrawing == dateBegin && h._betDetails.Status == 1)
                    .Select(h => h._betDetails).ToList();

                string winPrimerasQry = "";
                string winSegundaQry = "";
                string winTerceraQry = "";
                string winPaleCashQry = "";
                string winMultipleQry = "";
                string losers = "";
                int total = 0;
                int possibleWinnerCount = 0;

                foreach (var detail in values)
                {

                    // The detail's LottoId must match a matrix key exactly, including the spaces
                    // in multi-id keys.
                    if (distinctLottos.Contains(detail.LottoId))
                    {
                        total++;
                        var _isPossibleWinner = _possibleWinners.ToList().Where(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == detail.Numbers);
                        foreach (var possible in _isPossibleWinner)
                        {
                            possibleWinnerCount++;
                        }
                        // SingleOrDefault throws when two identical entries match, for example
                        // when two prizes of a draw are equal. The outer catch then runs the
                        // stored procedure instead.
                        var _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == detail.Numbers);

                        if (_isWinner != null)
                        {
                            _Winners.Add(detail);

                            // For bet type 1, the entry's place picks the prize column. Place 3
                            // only comes from a single lotto's third prize.
                            switch (detail.BetTypeId)
                            {
                                //Quiniela o P3G
                                case 1:
                                    switch (_isWinner.Place)
                                    {
                                        case 1://es una primera
                                            winPrimerasQry += "," + detail.Id;
                                            break;
                                        case 2://es una segunda

                                            winSegundaQry += "," + detail.Id;
                                            break;
                                        default://es una tercera

                                            winTerceraQry += "," + detail.Id;
                                            break;
                                    }
                                    break;

                                //Paleto
                                default:
                                    // For other bet types, a place-1 match pays AmountPrize. Any
                                    // other place pays AmountAlterPrize through the multiple
                                    // bucket.
                                    if (_isWinner.Place == 1)//ACEPTA INVERTIDO
                                        winPaleCashQry += string.Format(",{0}", detail.Id);
                                    else //NO ACEPTA INVERTIDO
                                        winMultipleQry += string.Format(",{0}", detail.Id);
                                    break;
                            }
                        }
                        else if (detail.BetTypeId == 3)//Buscar Multiple Cash
                        {
                            // A type-3 bet with no exact match is split into three two-digit
                            // numbers, and each of the six ordered pairs is tested. Its Numbers
                            // must be at least six characters, or Substring throws.
                            string _fst = detail.Numbers.Substring(0, 2);
                            string _snd = detail.Numbers.Substring(2, 2);
                            string _trd = detail.Numbers.Substring(4, 2);

                            // Each pair that matches appends the id again. Repeated ids in the IN
                            // list update the row only once.
                            _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == _fst + _snd);

                            if (_isWinner != null)
                            {
                                winMultipleQry += string.Format(",{0}", detail.Id);
                            }


                            _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == _snd + _fst);

                            if (_isWinner != null)
                            {
                                winMultipleQry += string.Format(",{0}", detail.Id);
                            }

                            _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == _fst + _trd);

                            if (_isWinner != null)
                            {
                                winMultipleQry += string.Format(",{0}", detail.Id);
                            }

                            _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == _trd + _fst);

                            if (_isWinner != null)
                            {
                                winMultipleQry += string.Format(",{0}", detail.Id);
                            }

                            _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == _snd + _trd);

                            if (_isWinner != null)
                            {
                                winMultipleQry += string.Format(",{0}", detail.Id);
                            }

                            _isWinner = _possibleWinners.SingleOrDefault(x => x.LotteryID == detail.LottoId && x.WinnerNumbers == _trd + _snd);

                            if (_isWinner != null)
                            {
                                winMultipleQry += string.Format(",{0}", detail.Id);
                            }
                        }
                    }
                    else//Loteria suspendida
                    {
                        losers += "," + detail.LottoId;
                    }
                }


                // All updates below share one transaction, so a failure in any of them undoes them
                // all.
                using (SqlConnection _cnn = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString))
                {
                    _cnn.Open();
                    SqlTransaction _transaction = _cnn.BeginTransaction();
                    try
                    {
                        // Each bucket holds ids with a leading comma, and Substring(1) drops it;
                        // for example, ",15,22" becomes "15,22". Empty buckets are skipped.
                        if (!string.IsNullOrEmpty(winPrimerasQry))
                        {
                            // The winning amount is the stake times the payout factor stored on
                            // the detail for that prize place.
                            string qry = string.Format(@"Update LotBetDetails Set Status=2, WinnerAmount= (AmountFirst * Amount) where Id in({0})", winPrimerasQry.Substring(1));
                            new SqlCommand(qry, _cnn, _transaction).ExecuteNonQuery();
                        }

                        if (!string.IsNullOrEmpty(winSegundaQry))
                        {
                            string qry = string.Format(@"Update LotBetDetails Set Status=2, WinnerAmount= (AmountSecond * Amount) where Id in({0})", winSegundaQry.Substring(1));
                            new SqlCommand(qry, _cnn, _transaction).ExecuteNonQuery();
                        }

                        if (!string.IsNullOrEmpty(winTerceraQry))
                        {
                            string qry = string.Format(@"Update LotBetDetails Set Status=2, WinnerAmount= (AmountThird * Amount) where Id in({0})", winTerceraQry.Substring(1));
                            new SqlCommand(qry, _cnn, _transaction).ExecuteNonQuery();
                        }

                        if (!string.IsNullOrEmpty(winPaleCashQry))
                        {
                            string qry = string.Format(@"Update LotBetDetails Set Status=2, WinnerAmount= (AmountPrize * Amount) where Id in({0})", winPaleCashQry.Substring(1));
                            new SqlCommand(qry, _cnn, _transaction).ExecuteNonQuery();
                        }

                        if (!string.IsNullOrEmpty(winMultipleQry))
                        {
                            string qry = string.Format(@"Update LotBetDetails Set Status=2, WinnerAmount=(AmountAlterPrize * Amount) where Id in({0})", winMultipleQry.Substring(1));
                            new SqlCommand(qry, _cnn, _transaction).ExecuteNonQuery();
                        }

                        // Marks as lost (status 3) the details still open for any lotto that has a
                        // result. Winners are already at status 2, so they are not touched.
                        SqlCommand waitingCommand = new SqlCommand { Connection = _cnn, Transaction = _transaction };
                        string qryWaitingLottos = "";
                        int lottoIndex = 0;
                        // One parameter per key, named @lotto0, @lotto1 and so on, so lotto ids
                        // are never concatenated into the SQL.
                        foreach (string loser in distinctLottos)
                        {
                            string lottoParameter = "@lotto" + lottoIndex++;
                            qryWaitingLottos += "," + lottoParameter;
                            waitingCommand.Parameters.AddWithValue(lottoParameter, loser);
                        }
                        // With no lotto keys, qryWaitingLottos is empty and Substring(1) throws,
                        // which rolls back every update above.
                        string waitingLottos = string.Format(@"Update LotBetDetails Set Status=3 where Status=1 and LottoId in({0}) AND BetId in(Select Id from LotBets Where Status=1 and Date = @scrutinyDate)", qryWaitingLottos.Substring(1));
                        // This step matches bets by LotBets.Date, while the earlier load used
                        // DateDrawing.
                        waitingCommand.CommandText = waitingLottos;
                        waitingCommand.Parameters.AddWithValue("@scrutinyDate", dateBegin.ToString("yyyy-MM-dd"));
                        waitingCommand.ExecuteNonQuery();

                        // Sets each open bet for the date from its details. Any detail still at 1
                        // keeps the bet at 1; otherwise the bet is 2 if any detail is 2, and 3 if
                        // not. For example, {2,3} gives 2, {3,3} gives 3 and {1,2} gives 1.
                        // WinnerAmount becomes the sum over all its details.
                        string scrutiningBets = 
                            @"UPDATE
                                    LotBets
                                SET
                                    Status= CASE (SELECT COUNT(*) FROM LotBetDetails WHERE BetId=LotBets.ID AND Status = 1) 
                                                WHEN 0 THEN CASE (SELECT Count(Status) FROM LotBetDetails WHERE BetId=LotBets.ID AND Status = '2') WHEN 0 THEN 3 ELSE 2 END
				                                ELSE 1 END,
                                    WinnerAmount = (Select Sum(WinnerAmount) From LotBetDetails where BetId = LotBets.Id)
                                WHERE
	                                Date = @scrutinyDate AND Status=1
                                    ";
                        SqlCommand scrutiningCommand = new SqlCommand(scrutiningBets, _cnn, _transaction);
                        scrutiningCommand.Parameters.AddWithValue("@scrutinyDate", dateBegin.ToString("yyyy-MM-dd"));
                        scrutiningCommand.ExecuteNonQuery();

                        // Nothing above is saved until this commit.
                        _transaction.Commit();



                    }
                    catch (Exception ex)
                    {
                        // The error is logged to ScrutinyErrors.txt and not rethrown, so the outer
                        // fallback does not run and the redirect still happens.
                        _transaction.Rollback();
                        string exception = string.Format("Fecha: {0}\n\nMensaje: {1}\n\nTrace:{2}\n\n\n=============================\n\n", DateTime.Now, ex.Message, ex.StackTrace);
                        System.IO.File.AppendAllText(Server.MapPath("~/ScrutinyErrors.txt"), exception);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when anything before the transaction fails, such as loading, matrix
                // building or matching. Scoring is then handed to the spLottoScrutiny stored
                // procedure for the same date.
                using (SqlConnection _cnn = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString))
                {
                    _cnn.Open();
                    SqlCommand scrutinyCommand = new SqlCommand("exec spLottoScrutiny @scrutinyDate", _cnn);
                    scrutinyCommand.Parameters.AddWithValue("@scrutinyDate", dateBegin.ToString("yyyy-MM-dd"));
                    scrutinyCommand.ExecuteNonQuery();
                }

            }

            // Every path that gets this far ends on the Index action of BetScrutiny.
            return RedirectToAction("index", "BetScrutiny");
        }


    }
}
