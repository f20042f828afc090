/*
 * Reads and writes bet types through one GamblingEntities context, and resolves the period and
 * player type services from the service locator. Rows with Status 0 count as deleted:
 * DeleteBetType sets that value instead of removing the row, and most reads filter it out.
 * AddBetType and UpdateBetType set the period, parent and tracking data first, then call
 * ValidateBetType, then rebuild the player type links and save. ValidateBetType throws a
 * RulesException when a rule fails. CopyBoughtPointsByPeriod clones the bet types of one period
 * into another. Other members expose sport/bet type pairs and ticket type daily sales totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using xVal.ServerSide;
using System.Data.Objects;
using Gambling.Models.Grid;
using BrineRia.Model.Tracking;
using BrineRia.Lotto.Services;

namespace Gambling.Models
{
    public class DBBetTypeService : IBetTypeService
    {
        /// <summary>
        /// This context is shared by every method. Entities loaded through GetBetType stay tracked
        /// in it, which is why UpdateBetType and DeleteBetType only need to change them and call
        /// SaveChanges.
        /// </summary>
        protected GamblingEntities _db;
        protected IBetTypePeriodService BetTypePeriodProvider;
        protected IPlayerTypeService PlayerTypeProvider;

        /// <summary>
        /// Matches only plain identifiers, optionally dotted, such as "Name" or "Period.Name".
        /// BuildOrderClause checks a sort column against it before pasting the column into Entity
        /// SQL text.
        /// </summary>
        private static readonly Regex SortColumnPattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$");

        /// <summary>
        /// All three dependencies come from the service locator, so it must be configured before
        /// this service is constructed.
        /// </summary>
        public DBBetTypeService()
        {
            _db = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
            BetTypePeriodProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<IBetTypePeriodService>();
            PlayerTypeProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<IPlayerTypeService>();            
        }

        #region Validations
        /// <summary>
        /// Merges data annotation errors with a POSCode error raised when ShortcutExists finds a
        /// clash. Any error is thrown as a RulesException, so the method either returns true or
        /// throws; it never returns false.
        /// </summary>
        public bool ValidateBetType(BetType BetType)
        {
            var errors = DataAnnotationsValidation.GetErrors(BetType).ToList();

            if (ShortcutExists(BetType))
                errors.Add(new ErrorInfo("POSCode", "Este código ya fue usado"));

            if (errors.Any())
                throw new RulesException(errors);
            return true;
        }
        /// <summary>
        /// Compares POSCode case-insensitively against non-deleted rows and takes only the first
        /// match. A match with the same Id is the bet type itself, which is what lets an update
        /// keep its own code. For example, editing Id 5 with "ml" while row 5 holds "ML" gives
        /// false; if row 7 holds "ML", it gives true.
        /// </summary>
        public bool ShortcutExists(BetType BetTypeToValidate)
        {
            var existingBetType = _db.BetTypeSet.Where(betType => betType.POSCode.ToUpper() == BetTypeToValidate.POSCode.ToUpper() && betType.Status != 0).FirstOrDefault();
            return (existingBetType != null && BetTypeToValidate.Id != existingBetType.Id);
        }
        #endregion

        #region Simple CRUD
        public List<BetType> GetBetTypes()
        {
            return _db.BetTypeSet.Include("Period").Where(betType => betType.Status != 0).ToList();
        }

        /// <summary>
        /// Fetch a list of all avaliable betTypes for the sport with id <code>sportId</code>, plus its default bet type.
        /// </summary>
        /// <param name="sportId">Id of the sport the desired BetTypes ar associated to</param>
        /// <returns>List of all available BetTypes</returns>
        public List<BetType> GetBetTypesBySport(int sportId)
        {            
            // Keeps only the sport's bet types with Status exactly 1. If the id is unknown or the
            // sport is deleted, FirstOrDefault yields null and the .BetTypes access throws.
            var betTypeList = _db.SportSet.Include("BetTypes.Period").FirstOrDefault(sport => sport.Id.Equals(sportId) && sport.Status != 0).BetTypes.Where(betType => betType.Status == 1).ToList();
            // Reloads the sport and appends its DefaultBetType with no status check. If that bet
            // type is also among the sport's bet types, it appears twice.
            betTypeList.Add(_db.SportSet.Include("DefaultBetType.Period").FirstOrDefault(sport => sport.Id.Equals(sportId) && sport.Status != 0).DefaultBetType);

            return betTypeList;
        }

        /// <summary>
        /// This method return a list of bettypes that is used from at least one sports, with a valid selection of
        /// linked sports. Need to be used when generating offers, so this way, a betType from a sport that is not
        /// avaliabe will not end up in offers creation
        /// </summary>
        /// <returns>List of betTypes that is valid to be create in offers</returns>
        public IQueryable<SportBetTypePair> GetUsedParentBetTypes()
        {
            // The Status filter applies to sports; bet type status is not checked.
            var query = _db.SportSet.Include("BetTypes.Period").Where(sport => sport.Status != 0)
                .SelectMany(sport => sport.BetTypes, (sport, betType) => new { sport = sport, betType = betType })
                .Where(h => h.betType.ParentBetType == null);
            // Still an unexecuted query; it runs when the caller enumerates it. It yields one pair
            // per sport/bet type link, so a parentless bet type used by two sports appears twice.
            return query.Select(h => new SportBetTypePair { 
                Sport = h.sport,
                BetType = h.betType,
                Period = h.betType.Period
            });
        }

        public IQueryable<SportBetTypePair> GetUsedBetTypes()
        {
            // Same pairing as GetUsedParentBetTypes, but without the parent filter, so child bet
            // types are included.
            return _db.SportSet.Include("BetTypes.Period").Where(sport => sport.Status != 0)
                .SelectMany(sport => sport.BetTypes, 
                (sport, betType) => new SportBetTypePair { Sport = sport, BetType = betType, Period = betType.Period});
        }

        /// <summary>
        /// This method retrieved all available bet types for a given page index and size limit
        /// </summary>
        /// <param name="PageIndex">Index of the page to get the offers for</param>
        /// <param name="PageSize">Size limit of each page</param>
        /// <param name="RecordsFound">Number of records that met the conditions</param>
        /// <returns>List of avaliable bet types</returns>
        public List<BetType> GetBetTypes(int PageIndex, int PageSize, out int RecordsFound)
        {
            // The total is counted in a separate query before paging. PageIndex is zero-based:
            // PageIndex 2 with PageSize 10 skips 20 rows and returns rows 21 to 30 in Id order.
            RecordsFound = _db.BetTypeSet.Where(betType => betType.Status != 0).Count();
            return _db.BetTypeSet.Where(betType => betType.Status != 0).OrderBy(C => C.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();            
        }

        public List<BetType> GetBetTypes(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            // Name filtering is a case-insensitive substring match, applied identically to the
            // count and the page.
            RecordsFound = _db.BetTypeSet.Where(betType => betType.Name.ToUpper().Contains(SearchText.ToUpper()) && betType.Status != 0).Count();
            return _db.BetTypeSet.Where(betType => betType.Name.ToUpper().Contains(SearchText.ToUpper()) && betType.Status != 0).OrderBy(C => C.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        public List<BetType> GetBetTypes(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            // Uses Entity SQL with parameters, and wraps the search text in % so it matches
            // anywhere in the name. A % or _ typed in SearchText still acts as a LIKE wildcard.
            RecordsFound = _db.BetTypeSet.Where("it.Name like @SearchText and it.Status != @DeletedStatus",
                new ObjectParameter("SearchText", "%" + SearchText + "%"),
                new ObjectParameter("DeletedStatus", (byte)0)).Select(C => C).Count();            
            // Same filter as the count, ordered by the clause from BuildOrderClause, then paged
            // with zero-based PageIndex.
            return _db.BetTypeSet.Include("Period").Where("it.Name like @SearchText and it.Status != @DeletedStatus",
                new ObjectParameter("SearchText", "%" + SearchText + "%"),
                new ObjectParameter("DeletedStatus", (byte)0))
                .OrderBy(BuildOrderClause(SortColumnName, SortColumnOrder)).Skip(PageIndex * PageSize).Take(PageSize).Select(C => C).ToList();            
        }

        /// <summary>
        /// Builds the ORDER BY text for Entity SQL. A null column, or one failing
        /// SortColumnPattern, falls back to Id. The order is desc only for "desc" in any casing;
        /// anything else gives asc. Example: ("Name", "DESC") gives "it.Name desc", and ("Name;x",
        /// null) gives "it.Id asc".
        /// </summary>
        private static string BuildOrderClause(string sortColumnName, string sortColumnOrder)
        {
            var column = sortColumnName != null && SortColumnPattern.IsMatch(sortColumnName) ? sortColumnName : "Id";
            var order = "desc".Equals(sortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            return "it." + column + " " + order;
        }

        /// <summary>
        /// Returns null for an unknown id. Deleted bet types are returned too, because the compiled
        /// query does not check Status.
        /// </summary>
        public BetType GetBetType(int BetTypeId)
        {
            return GetBetTypeById(_db, BetTypeId);
        }

        /// <summary>
        /// Compiled once for the class and run against whichever context is passed in. Period,
        /// ParentBetType and PlayerTypes are loaded eagerly, so callers can edit the PlayerTypes
        /// collection directly.
        /// </summary>
        static readonly Func<GamblingEntities, int, BetType> GetBetTypeById =
            System.Data.Objects.CompiledQuery.Compile((GamblingEntities Context, int BetTypeId) =>
                Context.BetTypeSet
                .Include("Period")
                .Include("ParentBetType")
                .Include("PlayerTypes")
                .FirstOrDefault(BetType => BetType.Id == BetTypeId));

        /// <summary>
        /// Builds an "Id in ids" predicate through LinqExtensions and drops deleted rows. The
        /// result is deferred and runs when enumerated.
        /// </summary>
        public IQueryable<BetType> GetBetTypes(IEnumerable<int> ids)
        {
            return _db.BetTypeSet.Where(LinqExtensions.BuildContainsExpression<BetType, int>(betType => betType.Id, ids)).Where(betType => betType.Status != 0);
        }

        public List<BetType> GetBetTypesForPlayer()
        {
            return _db.BetTypeSet.Include("Period").Where(betType => betType.Player && betType.Status != 0).ToList();
        }

        public List<BetType> GetBetTypesForPeriodAndSport(int PeriodCode, int SportCode)
        {
            // PeriodCode and SportCode are compared with Id values. A bet type qualifies only if
            // it belongs to that period and is linked to that sport.
            return _db.BetTypeSet.Include("Period").Include("Sports").Where(betType => betType.Period.Id == PeriodCode && betType.Status != 0 && betType.Sports.Where(S => S.Id == SportCode).Any()).ToList();            
        }

        #endregion

        /// <summary>
        /// Status, period, tracking data and parent are set before validation, so the checks see
        /// the final values. An unknown ParentBetTypeId leaves the parent null, because GetBetType
        /// returns null. A validation failure surfaces as the RulesException thrown by
        /// ValidateBetType, and nothing is added.
        /// </summary>
        public bool AddBetType(BetType BetTypeToAdd, int BetTypePeriodCode, int? ParentBetTypeId, IEnumerable<int> SelectedPlayerTypesIds)
        {
            BetTypeToAdd.Status = 1;
            BetTypeToAdd.Period = BetTypePeriodProvider.GetBetTypePeriod(BetTypePeriodCode);
            BetTypeToAdd.SetTrackingData();
            if(ParentBetTypeId.HasValue) {
                BetTypeToAdd.ParentBetType = this.GetBetType((int)ParentBetTypeId);
            }
            else {
                BetTypeToAdd.ParentBetType = null;
            }            
            if (this.ValidateBetType(BetTypeToAdd))
            {
                // Clearing first means the saved bet type is linked only to the selected player
                // types. Null ids leave it with none.
                BetTypeToAdd.PlayerTypes.Clear();
                if (SelectedPlayerTypesIds != null) {
                    foreach (PlayerType type in PlayerTypeProvider.GetPlayerTypes(SelectedPlayerTypesIds)) {
                        BetTypeToAdd.PlayerTypes.Add(type);
                    }
                }             
                
                // The insert and the player type links are written together by this single
                // SaveChanges.
                _db.AddToBetTypeSet(BetTypeToAdd);
                _db.SaveChanges();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Loads the stored, tracked bet type and sets its period, parent and player types
        /// directly. Scalar values are then copied from the detached BetTypeToEdit. An unknown id
        /// makes GetBetType return null, and the next line throws.
        /// </summary>
        public bool UpdateBetType(BetType BetTypeToEdit, int BetTypePeriodCode, int? ParentBetTypeId, IEnumerable<int> SelectedPlayerTypesIds)
        {
            var BetTypeEdited = GetBetType(BetTypeToEdit.Id);                      
            BetTypeEdited.Period = BetTypePeriodProvider.GetBetTypePeriod(BetTypePeriodCode);
            // This runs on the incoming object before ApplyPropertyChanges, so any scalar values
            // it sets there are copied onto the stored entity.
            BetTypeToEdit.SetTrackingData(BetTypeEdited);
            
            if(ParentBetTypeId.HasValue) {
                BetTypeEdited.ParentBetType = this.GetBetType((int)ParentBetTypeId);
            }
            else {
                BetTypeEdited.ParentBetType = null;
            }
            // Validation uses the incoming values. Because they carry the same Id, ShortcutExists
            // does not report the bet type's own POSCode as a clash.
            if (this.ValidateBetType(BetTypeToEdit))
            {
                BetTypeEdited.PlayerTypes.Clear();                
                if (SelectedPlayerTypesIds != null)
                {
                    foreach (PlayerType type in PlayerTypeProvider.GetPlayerTypes(SelectedPlayerTypesIds))
                    {
                        BetTypeEdited.PlayerTypes.Add(type);
                    }
                }                                
                
                // Copies the scalar properties of BetTypeToEdit onto the tracked entity with the
                // same key, including Status. Navigation properties keep the values assigned
                // above.
                _db.ApplyPropertyChanges(BetTypeEdited.EntityKey.EntitySetName, BetTypeToEdit);
                _db.SaveChanges();
                return true;
            }
            else
                return false;            
        }

        /// <summary>
        /// Adds a copy to the target period for each non-deleted source bet type whose Name
        /// (case-sensitive) is not already used there. For example, source A, B, C against target B
        /// adds A and C, and reports SuccessfulWithSkipped with 1. Copies keep the parent, POSCode
        /// and Status, get new tracking data, and are not validated. Player types and sport links
        /// are not copied.
        /// </summary>
        public CopyEntitiesResult CopyBoughtPointsByPeriod(int sourcePeriodId, int targetPeriodId)
        {
            try
            {
                var sourceBetTypes = _db.BetTypeSet.Include("ParentBetType").Where(betType => betType.Period.Id == sourcePeriodId && betType.Status != 0).ToList();
                var targetBetTypes = _db.BetTypeSet.Where(betType => betType.Period.Id == targetPeriodId && betType.Status != 0).ToList();
                var targetPeriod = BetTypePeriodProvider.GetBetTypePeriod(targetPeriodId);
                // Thrown inside the try block, so a missing target period ends up as the
                // Unexpected result rather than reaching the caller.
                if (targetPeriod == null)
                {
                    throw new ArgumentException("Target period does not exist");
                }
                int notCopied = 0;
                foreach (var sourceBetType in sourceBetTypes)
                {
                    // Checks only against target rows loaded before the loop. Two source rows with
                    // the same name are therefore both copied.
                    if (!targetBetTypes.Where(betType => sourceBetType.Name.Equals(betType.Name)).Any())
                    {
                        var betTypeToCopy = new BetType()
                        {
                            AppliestoTotals = sourceBetType.AppliestoTotals,
                            BoughtPoints = sourceBetType.BoughtPoints,
                            CalcBaseScore = sourceBetType.CalcBaseScore,
                            CalcBaseScoreBetModifier = sourceBetType.CalcBaseScoreBetModifier,
                            CalcBaseScoreOverScore = sourceBetType.CalcBaseScoreOverScore,
                            CalcOperator = sourceBetType.CalcOperator,
                            CalcTargetScore = sourceBetType.CalcTargetScore,
                            CalcTargetScoreOverScore = sourceBetType.CalcTargetScoreOverScore,
                            CalcTargetScoreBetModifier = sourceBetType.CalcTargetScoreBetModifier,
                            DisplayName = sourceBetType.DisplayName,
                            UseIndividualScore = sourceBetType.UseIndividualScore,
                            UseIndividualSpread = sourceBetType.UseIndividualSpread,
                            UseIndividualPrice = sourceBetType.UseIndividualPrice,
                            UseIndividualPriceOver = sourceBetType.UseIndividualPriceOver,
                            UseIndividualPriceUnder = sourceBetType.UseIndividualPriceUnder,
                            UseGlobalScore = sourceBetType.UseGlobalScore,
                            UseGlobalPriceOver = sourceBetType.UseGlobalPriceOver,
                            UseGlobalPriceUnder = sourceBetType.UseGlobalPriceUnder,
                            UsePropositionPrice = sourceBetType.UsePropositionPrice,
                            IsStandard = sourceBetType.IsStandard,
                            Maximum = sourceBetType.Maximum,
                            Name = sourceBetType.Name,
                            ParentBetType = sourceBetType.ParentBetType,
                            Period = targetPeriod,
                            Player = sourceBetType.Player,
                            POSCode = sourceBetType.POSCode,
                            Shortcut = sourceBetType.Shortcut,
                            Status = sourceBetType.Status,
                            Team = sourceBetType.Team,
                            Teasers = sourceBetType.Teasers,
                            ValidOffLine = sourceBetType.ValidOffLine
                        };
                        betTypeToCopy.SetTrackingData();
                        _db.AddToBetTypeSet(betTypeToCopy);
                    } else  
                    {
                        notCopied++;
                    }
                }
                // Nothing is written before this call, so a failure earlier in the method leaves
                // the database unchanged.
                _db.SaveChanges();
                var returnMessage = new CopyEntitiesResult();
                if (notCopied > 0)
                {
                    returnMessage.ReturnCode = CopyEntitiesErrors.SuccessfulWithSkipped;
                    returnMessage.SkippedEntitiesNumber = notCopied;
                }
                else
                {
                  returnMessage.ReturnCode = CopyEntitiesErrors.Sucessful;  
                }
                return returnMessage;
            } catch (Exception)
            {
                // Every exception, including the missing-period ArgumentException, becomes
                // Unexpected, and the exception details are dropped.
                return new CopyEntitiesResult {ReturnCode = CopyEntitiesErrors.Unexpected};
            }           
        }

        /// <summary>
        /// This method will delete the bet type corresponding to the given Id
        /// </summary>
        /// <param name="Code">Id of the bet type to be deleted</param>
        /// <returns>Return <c>true</c> if the bet type as deleted and <c>false</c> otherwise</returns>
        public bool DeleteBetType(int Code)
        {
            // GetBetType also finds bet types that are already deleted. For an unknown Code it
            // returns null, and the next line throws.
            var BetTypeToDelete = GetBetType(Code);
            // The row is kept and marked deleted (Status 0) with its tracking data, as the bet
            // type listings skip Status 0; player type links are cleared.
            BetTypeToDelete.SetTrackingData(BetTypeToDelete);
            BetTypeToDelete.Status = 0;
            BetTypeToDelete.PlayerTypes.Clear();
            
            _db.SaveChanges();
            return true; 
        }

        /// <summary>
        /// Compiled once for the class. Returns the whole set with no status filter.
        /// </summary>
        static readonly Func<GamblingEntities, IQueryable<TicketTypeDailySalesTotal>> GetAllTicketTypeDailySalesTotals =
            System.Data.Objects.CompiledQuery.Compile((GamblingEntities Context) =>
                Context.TicketTypeDailySalesTotalSet.AsQueryable());

        public IQueryable<TicketTypeDailySalesTotal> GetTicketTypeDailySalesTotals()
        {
            return GetAllTicketTypeDailySalesTotals(_db);
        }
    }
}
