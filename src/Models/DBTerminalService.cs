/*
 * Stores, lists and checks Terminal entities through one shared Entity Framework context. The
 * constructor resolves that context and the lookup services from the service locator.
 * SetNavigationProperties uses those services to turn the view model's ids into related entities.
 * AddTerminal and UpdateTerminal both attach related entities, stamp tracking data, then call
 * ValidateTerminal, which merges data-annotation errors with the duplicate check in EntityExists
 * and throws before SaveChanges runs. Deleting only sets a status, and the list queries leave out
 * rows with that status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Text.RegularExpressions;
using System.Web;
using CommonServiceLocator;
using BrineRia.Model.Tracking;
using BrineRia.Core.Services;
using AutoMapper;

namespace Gambling.Models
{
    public class DBTerminalService : ITerminalService
    {
        /// <summary>
        /// Bit flags that EntityExists ORs together, so one check can report several clashes at
        /// once. ValidateTerminal tests each bit on its own and reads a mask of zero as no clash.
        /// </summary>
        [Flags]
        private enum TerminalExistence
        {
            NotUsed = 0x0001,
            TerminalIdUsed = 0x0002,
            MacUsed = 0x0004,
            SerialUsed = 0x0008
        }
        /// <summary>
        /// One context is shared by every method, so entities loaded by GetTerminal stay tracked
        /// and are written by the later SaveChanges in UpdateTerminal and DeleteTerminal.
        /// </summary>
        protected GamblingEntities DB;
        protected ICompanyService CompanyProvider;
        protected ISportBookService SportBookProvider;
        protected IStoringCenterService StoringCenterProvider;
        protected ITerminalMakerService TerminalMakerProvider;
        protected ITerminalModelService TerminalModelProvider;
        protected ICommissionService CommissionProvider;
        protected IValuePaymentService ValuePaymentProvider;
        protected ILimitBetTypeService LimitBetTypeProvider;
        /// <summary>
        /// Compiled once and kept in a static field for the whole class. The caller passes the
        /// context and the sport book id each time. Like the other list queries, it skips deleted
        /// terminals.
        /// </summary>
        private static Func<GamblingEntities, Int32, IQueryable<Terminal>> GetTerminalsBySportBookId =
            CompiledQuery.Compile<GamblingEntities, Int32, IQueryable<Terminal>>((Context, Id) =>
                Context.TerminalSet.Where(Terminal => Terminal.SportBook.Id == Id && Terminal.Status != (byte)EntityStatus.Deleted));

        /// <summary>
        /// Needs ServiceLocator.Current to be configured before any instance is built, because
        /// every dependency is resolved here.
        /// </summary>
        public DBTerminalService()
        {
            DB = ServiceLocator.Current.GetInstance<GamblingEntities>();
            StoringCenterProvider = ServiceLocator.Current.GetInstance<IStoringCenterService>();
            CompanyProvider = ServiceLocator.Current.GetInstance<ICompanyService>();
            SportBookProvider = ServiceLocator.Current.GetInstance<ISportBookService>();
            TerminalMakerProvider = ServiceLocator.Current.GetInstance<ITerminalMakerService>();
            TerminalModelProvider = ServiceLocator.Current.GetInstance<ITerminalModelService>();
            CommissionProvider = ServiceLocator.Current.GetInstance<ICommissionService>();
            ValuePaymentProvider = ServiceLocator.Current.GetInstance<IValuePaymentService>();
            LimitBetTypeProvider = ServiceLocator.Current.GetInstance<ILimitBetTypeService>();
        }

        /// <summary>
        /// AutoMapper copies the scalar fields. The related entities are then looked up from the
        /// view model's ids, and tracking data is stamped last.
        /// </summary>
        public Terminal Map(Gambling.ViewModels.TerminalViewModel ViewModel)
        {
            var Terminal = Mapper.Map<Gambling.ViewModels.TerminalViewModel, Terminal>(ViewModel);
            SetNavigationProperties(Terminal, ViewModel);
            Terminal.SetTrackingData();
            return Terminal;
        }

        /// <summary>
        /// Throws one RulesException that lists every error found, or returns normally. For
        /// example, if another live terminal has the same Mac, the mask is MacUsed (0x0004) and
        /// only the "Mac" error is added.
        /// </summary>
        public void ValidateTerminal(Terminal TerminalToValidate)
        {
            var Errors = DataAnnotationsValidation.GetErrors(TerminalToValidate).ToList();
            var TerminalExistence = EntityExists(TerminalToValidate);

            if (TerminalExistence != 0)
            {
                if ((TerminalExistence & TerminalExistence.MacUsed) == TerminalExistence.MacUsed)
                    Errors.Add(new xVal.ServerSide.ErrorInfo("Mac", "Esta mac ya fue usada"));

                if ((TerminalExistence & TerminalExistence.TerminalIdUsed) == TerminalExistence.TerminalIdUsed)
                    Errors.Add(new xVal.ServerSide.ErrorInfo("TerminalId", "Este terminal Id ya fue usado"));

                if ((TerminalExistence & TerminalExistence.SerialUsed) == TerminalExistence.SerialUsed)
                    Errors.Add(new xVal.ServerSide.ErrorInfo("Serial", "Esta serial ya fue usado"));

            }

            if (Errors.Any()) throw new xVal.ServerSide.RulesException(Errors);
        }

        public List<Terminal> GetTerminals()
        {
            return DB.TerminalSet
                .Where(Terminal => Terminal.Status != (byte)EntityStatus.Deleted).ToList();
        }

        public List<Terminal> GetTerminalsBySportBook(Int32 SportBookId)
        {
            return GetTerminalsBySportBookId(DB, SportBookId).ToList();
        }

        /// <summary>
        /// Returns one more than the highest TerminalId among terminals that are not deleted. Ids 3
        /// and 7 give 8, and an empty table gives 1. Deleted terminals are not counted.
        /// </summary>
        public Int32 GetTerminalId()
        {
            var LastTerminal = DB.TerminalSet
                .Where(Terminal => Terminal.Status != (byte)EntityStatus.Deleted)
                .OrderByDescending(Terminal => Terminal.TerminalId)
                .FirstOrDefault();

            if (LastTerminal != null)
                return LastTerminal.TerminalId + 1;
            else
                return 1;
        }

        public List<Terminal> GetTerminals(Int32 PageIndex, Int32 PageSize, String SortColumnName,
            String SortColumnOrder, String SearchText, out Int32 RecordsFound)
        {
            Int32 SearchId;
            // When the search text is not a number, SearchId is 0 and the TerminalId clause is
            // left out of the query text.
            Boolean TryParseSucceed = Int32.TryParse(SearchText, out SearchId);

            
            // Entity SQL with bound parameters. A null search becomes an empty string, so
            // LikeSearchText is "%%" and matches any non-null name. Searching "12" matches
            // TerminalId 12, a Serial or Mac equal to "12", or names that contain "12".
            var EntitySet = DB.TerminalSet
                .Include("SportBook")
                .Include("TerminalMaker")
                .Include("TerminalModel")
                .Where(
                        (TryParseSucceed ? "( it.TerminalId = @SearchId or " : "( ") +
                        "it.Serial = @SearchText or it.Mac = @SearchText or it.TerminalMaker.Name like @LikeSearchText " +
                        "or it.SportBook.Name like @LikeSearchText or it.TerminalModel.Name like @LikeSearchText " +
                        ") and it.Status != @DeletedStatus",
                        new ObjectParameter("SearchId", SearchId),
                        new ObjectParameter("LikeSearchText", "%" + (SearchText ?? String.Empty) + "%"),
                        new ObjectParameter("SearchText", SearchText ?? String.Empty),
                        new ObjectParameter("DeletedStatus", (Byte)EntityStatus.Deleted)
                    );

            // Counted before paging, so RecordsFound is the total number of matches, not the size
            // of the page.
            RecordsFound = EntitySet.Count();

            // The column name is pasted into Entity SQL text, so only identifier paths such as
            // "SportBook.Name" are accepted. Anything else falls back to TerminalId.
            if (SortColumnName == null || !Regex.IsMatch(SortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
                SortColumnName = "TerminalId";
            // Any value other than "desc", in any letter case, sorts ascending.
            SortColumnOrder = String.Equals(SortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            // PageIndex starts at zero. With page 2 and size 10, the first 20 rows are skipped.
            return EntitySet
                .OrderBy("it." + SortColumnName + " " + SortColumnOrder)
                .Skip(PageIndex * PageSize).Take(PageSize).ToList();

        }

        /// <summary>
        /// Loads every related entity eagerly. Returns null when the id is not found, and does not
        /// filter out deleted terminals.
        /// </summary>
        public Terminal GetTerminal(Int32 Id)
        {
            return DB.TerminalSet
                 .Include("Company")
                .Include("CommissionProfile")
                .Include("ValuePaymentProfile")
                .Include("LimitBetTypeProfile")
                .Include("SportBook")
                .Include("StoringCenter")
                .Include("TerminalMaker")
                .Include("TerminalModel")
                .FirstOrDefault(S => S.Id == Id);
        }

        /// <summary>
        /// Related entities and tracking data are set before validation so the annotations can
        /// check them. A validation failure throws before the entity is added to the context.
        /// </summary>
        public Terminal AddTerminal(Terminal TerminalToAdd, Gambling.ViewModels.TerminalViewModel Model)
        {
            SetNavigationProperties(TerminalToAdd, Model);
            TerminalToAdd.SetTrackingData();
            
            ValidateTerminal(TerminalToAdd);
            
            DB.AddToTerminalSet(TerminalToAdd);
            DB.SaveChanges();
            
            return TerminalToAdd;
        }

        public Boolean UpdateTerminal(Terminal TerminalToUpdate, Gambling.ViewModels.TerminalViewModel Model)
        {
            // The stored Serial and TerminalId replace the incoming values, so an edit can never
            // change them. The stored tracking data is passed on as well.
            var Terminal = GetTerminal(TerminalToUpdate.Id);
            TerminalToUpdate.Serial = Terminal.Serial;
            TerminalToUpdate.TerminalId = Terminal.TerminalId;
            TerminalToUpdate.SetTrackingData(Terminal);

            // Related entities are set on the tracked instance. ApplyPropertyChanges then copies
            // the incoming scalar values onto it.
            SetNavigationProperties(Terminal, Model);
            DB.ApplyPropertyChanges(Terminal.EntityKey.EntitySetName, TerminalToUpdate);

            // Validation runs on the merged, tracked entity, so the duplicate check sees the final
            // values. The method returns true or throws.
            ValidateTerminal(Terminal);
            DB.SaveChanges();

            return true;
        }

        /// <summary>
        /// A soft delete that only changes Status. Any exception, including one from an unknown id,
        /// gives false.
        /// </summary>
        public Boolean DeleteTerminal(Int32 Code)
        {
            try
            {
                var Terminal = GetTerminal(Code);
                Terminal.SetTrackingData(Terminal);
                Terminal.Status = (byte)EntityStatus.Deleted;
                DB.SaveChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private TerminalExistence EntityExists(Terminal TerminalToValidate)
        {
            // The database query narrows the rows to live terminals other than this one that share
            // any of the three keys. Mac and Serial are compared in upper case. Excluding its own
            // Id lets an update pass without clashing with itself.
            var List = DB.TerminalSet
                .Where(Terminal => Terminal.Status != (byte)EntityStatus.Deleted &&
                    Terminal.Id != TerminalToValidate.Id &&
                    (Terminal.Mac.ToUpper() == TerminalToValidate.Mac.ToUpper() ||
                        Terminal.Serial.ToUpper() == TerminalToValidate.Serial.ToUpper() ||
                        Terminal.TerminalId == TerminalToValidate.TerminalId)
                ).ToList();

            // Starts at zero rather than NotUsed, so a terminal with no clash returns 0.
            TerminalExistence Mask = 0;

            if (List.Count > 0)
            {
                // The in-memory checks work out which keys clashed. If one other terminal shares
                // both the Mac and the TerminalId, the result is MacUsed | TerminalIdUsed =
                // 0x0006.
                if (List.Any(FoundTerminal => FoundTerminal.Mac.Equals(TerminalToValidate.Mac, StringComparison.OrdinalIgnoreCase)))
                    Mask |= TerminalExistence.MacUsed;

                if (List.Any(FoundTerminal => FoundTerminal.Serial.Equals(TerminalToValidate.Serial, StringComparison.OrdinalIgnoreCase)))
                    Mask |= TerminalExistence.SerialUsed;

                if (List.Any(FoundTerminal => FoundTerminal.TerminalId == TerminalToValidate.TerminalId))
                    Mask |= TerminalExistence.TerminalIdUsed;
            }

            return Mask;
        }



        /// <summary>
        /// The maker is taken from the chosen model, not from the view model. Each optional profile
        /// is set to null when its id has no value.
        /// </summary>
        protected Terminal SetNavigationProperties(Terminal Target, Gambling.ViewModels.TerminalViewModel Model)
        {
            Target.Company = CompanyProvider.GetCompany(Model.CompanyId);
            Target.SportBook = SportBookProvider.GetSportBook(Model.SportBookId);
            Target.StoringCenter = StoringCenterProvider.GetStoringCenter(Model.StoringCenterId);
            Target.TerminalModel = TerminalModelProvider.GetTerminalModel(Model.TerminalModelId);
            Target.TerminalMaker = Target.TerminalModel.TerminalMaker;
            Target.CommissionProfile = (Model.CommissionProfileId.HasValue) ? CommissionProvider.GetCommissionProfile(Model.CommissionProfileId.Value) : null;
            Target.ValuePaymentProfile = (Model.ValuePaymentProfileId.HasValue) ? ValuePaymentProvider.GetValuePaymentProfile(Model.ValuePaymentProfileId.Value) : null;
            Target.LimitBetTypeProfile = (Model.LimitBetTypeProfileId.HasValue) ? LimitBetTypeProvider.GetLimitBetTypeProfile(Model.LimitBetTypeProfileId.Value) : null;

            return Target;
        }
    }
}
