// Entity classes and ObjectContext of the LottoEntities EF4 model (metadata: res://*/Lotto.csdl|ssdl|msl).
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BrineRia.Model.Tracking;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanUsers_ConfCommissionProfiles", "CommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.CommissionProfile), "Users", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Users), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanSportBooks_ConfCommissionProfiles", "CommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.CommissionProfile), "BanSportBook", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanSportBook), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanTerminals_ConfCommissionProfiles", "CommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.CommissionProfile), "BanTerminal", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanTerminal), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanStoringCenters_ConfCommissionProfiles", "CommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.CommissionProfile), "BanStoringCenter", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanStoringCenter), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanUsers_LotValuePaymentProfiles", "ValuePaymentProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.ValuePaymentProfile), "Users", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Users), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanSportBooks_LotValuePaymentProfiles", "ValuePaymentProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.ValuePaymentProfile), "BanSportBook", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanSportBook), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanTerminals_LotValuePaymentProfiles", "ValuePaymentProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.ValuePaymentProfile), "BanTerminal", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanTerminal), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanStoringCenters_LotValuePaymentProfiles", "ValuePaymentProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.ValuePaymentProfile), "BanStoringCenter", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanStoringCenter), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanUsers_LotLimitBetTypeProfiles", "LimitBetTypeProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.LimitBetTypeProfile), "Users", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Users), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanSportBooks_LotLimitBetTypeProfiles", "LimitBetTypeProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.LimitBetTypeProfile), "BanSportBook", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanSportBook), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanTerminals_LotLimitBetTypeProfiles", "LimitBetTypeProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.LimitBetTypeProfile), "BanTerminal", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanTerminal), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_BanStoringCenters_LotLimitBetTypeProfiles", "LimitBetTypeProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.LimitBetTypeProfile), "BanStoringCenter", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BanStoringCenter), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.CommissionProfile), "CommissionProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.CommissionProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_ConfCommissionProfileDetails_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "CommissionProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.CommissionProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_ConfCommissionProfileDetails_LotLottos", "Lottery", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.Lottery), "CommissionProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.CommissionProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.ValuePaymentProfile), "ValuePaymentProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.ValuePaymentProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "ValuePaymentProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.ValuePaymentProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_LotLottos", "Lottery", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.Lottery), "ValuePaymentProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.ValuePaymentProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.LimitBetTypeProfile), "LimitBetTypeProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.LimitBetTypeProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "LimitBetTypeProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.LimitBetTypeProfileDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotResults_LotLottos", "Lottery", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.Lottery), "Result", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Result), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotLotteryCompatibleBetTypes_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "LotteryCompatibleBetType", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.LotteryCompatibleBetType), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotLotteryCompatibleBetTypes_LotLottos", "Lottery", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.Lottery), "LotteryCompatibleBetType", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.LotteryCompatibleBetType), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotIncompatibleBetTypes_BanBetTypes_Base", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "IncompatibleBetType", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.IncompatibleBetType), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotIncompatibleBetTypes_BanBetTypes_Associated", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "IncompatibleBetType", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.IncompatibleBetType), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotRestrictedNumbers_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "RestrictedNumber", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RestrictedNumber), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumber", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RestrictedNumber), "RestrictedNumberEntity", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RestrictedNumberEntity), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotRestrictedNumberEntities_BanStoringCenters", "BanStoringCenter", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.BanStoringCenter), "RestrictedNumberEntity", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RestrictedNumberEntity), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotRestrictedNumberEntities_BanSportBooks", "BanSportBook", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.BanSportBook), "RestrictedNumberEntity", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RestrictedNumberEntity), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotRestrictedNumberEntities_BanTerminals", "BanTerminal", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BrineRia.Model.BanTerminal), "RestrictedNumberEntity", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RestrictedNumberEntity), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotUserBetTypeRetentions_BanUsers", "Users", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.Users), "UserBetTypeRetention", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.UserBetTypeRetention), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotUserBetTypeRetentions_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "UserBetTypeRetention", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.UserBetTypeRetention), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotBetDetails_LotBets", "Bet", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.Bet), "BetDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BetDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotBetDetails_BanBetTypes", "BetType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BetType), "BetDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.BetDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotBets_BanUsers", "Users", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.Users), "Bet", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Bet), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotBets_BanSportBooks", "BanSportBook", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BanSportBook), "Bet", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Bet), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotBets_BanTerminals", "BanTerminal", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BanTerminal), "Bet", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Bet), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_LotBets_BanStoringCenters", "BanStoringCenter", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.BanStoringCenter), "Bet", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Bet), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccPaymentDetails_AccAggregatePayments", "AggregatePayment", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.AggregatePayment), "PaymentDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.PaymentDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccExpenseDetails_AccAggregateExpenses", "AggregateExpense", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.AggregateExpense), "ExpenseDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.ExpenseDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccExpenseDetails_AccExpenseCodes", "ExpenseCode", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.ExpenseCode), "ExpenseDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.ExpenseDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccIncomeDetails_AccAggregateIncomes", "AggregateIncome", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.AggregateIncome), "IncomeDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.IncomeDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccIncomeDetails_AccIncomeCodes", "IncomeCode", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.IncomeCode), "IncomeDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.IncomeDetail), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccMachines_AccMachineTypes", "MachineType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.MachineType), "Machine", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Machine), true)]
[assembly: EdmRelationshipAttribute("LottoModel", "FK_AccMachineDetails_AccMachines", "Machine", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.Machine), "MachineDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.MachineDetail), true)]

namespace BrineRia.Model
{
    /// <summary>
    /// The LottoEntities object context; the default constructor reads the connection string named "LottoEntities".
    /// </summary>
    public partial class LottoEntities : ObjectContext
    {
        public LottoEntities() : base("name=LottoEntities", "LottoEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public LottoEntities(string connectionString) : base(connectionString, "LottoEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public LottoEntities(EntityConnection connection) : base(connection, "LottoEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<Users> UsersSet
        {
            get { return _UsersSet ?? (_UsersSet = base.CreateObjectSet<Users>("UsersSet")); }
        }
        private ObjectSet<Users> _UsersSet;

        public ObjectSet<BanSportBook> BanSportBooks
        {
            get { return _BanSportBooks ?? (_BanSportBooks = base.CreateObjectSet<BanSportBook>("BanSportBooks")); }
        }
        private ObjectSet<BanSportBook> _BanSportBooks;

        public ObjectSet<BanTerminal> BanTerminals
        {
            get { return _BanTerminals ?? (_BanTerminals = base.CreateObjectSet<BanTerminal>("BanTerminals")); }
        }
        private ObjectSet<BanTerminal> _BanTerminals;

        public ObjectSet<BanStoringCenter> BanStoringCenters
        {
            get { return _BanStoringCenters ?? (_BanStoringCenters = base.CreateObjectSet<BanStoringCenter>("BanStoringCenters")); }
        }
        private ObjectSet<BanStoringCenter> _BanStoringCenters;

        public ObjectSet<CommissionProfile> CommissionProfiles
        {
            get { return _CommissionProfiles ?? (_CommissionProfiles = base.CreateObjectSet<CommissionProfile>("CommissionProfiles")); }
        }
        private ObjectSet<CommissionProfile> _CommissionProfiles;

        public ObjectSet<CommissionProfileDetail> CommissionProfileDetails
        {
            get { return _CommissionProfileDetails ?? (_CommissionProfileDetails = base.CreateObjectSet<CommissionProfileDetail>("CommissionProfileDetails")); }
        }
        private ObjectSet<CommissionProfileDetail> _CommissionProfileDetails;

        public ObjectSet<ValuePaymentProfile> ValuePaymentProfiles
        {
            get { return _ValuePaymentProfiles ?? (_ValuePaymentProfiles = base.CreateObjectSet<ValuePaymentProfile>("ValuePaymentProfiles")); }
        }
        private ObjectSet<ValuePaymentProfile> _ValuePaymentProfiles;

        public ObjectSet<ValuePaymentProfileDetail> ValuePaymentProfileDetails
        {
            get { return _ValuePaymentProfileDetails ?? (_ValuePaymentProfileDetails = base.CreateObjectSet<ValuePaymentProfileDetail>("ValuePaymentProfileDetails")); }
        }
        private ObjectSet<ValuePaymentProfileDetail> _ValuePaymentProfileDetails;

        public ObjectSet<LimitBetTypeProfile> LimitBetTypeProfiles
        {
            get { return _LimitBetTypeProfiles ?? (_LimitBetTypeProfiles = base.CreateObjectSet<LimitBetTypeProfile>("LimitBetTypeProfiles")); }
        }
        private ObjectSet<LimitBetTypeProfile> _LimitBetTypeProfiles;

        public ObjectSet<LimitBetTypeProfileDetail> LimitBetTypeProfileDetails
        {
            get { return _LimitBetTypeProfileDetails ?? (_LimitBetTypeProfileDetails = base.CreateObjectSet<LimitBetTypeProfileDetail>("LimitBetTypeProfileDetails")); }
        }
        private ObjectSet<LimitBetTypeProfileDetail> _LimitBetTypeProfileDetails;

        public ObjectSet<Lottery> Lotteries
        {
            get { return _Lotteries ?? (_Lotteries = base.CreateObjectSet<Lottery>("Lotteries")); }
        }
        private ObjectSet<Lottery> _Lotteries;

        public ObjectSet<Result> Results
        {
            get { return _Results ?? (_Results = base.CreateObjectSet<Result>("Results")); }
        }
        private ObjectSet<Result> _Results;

        public ObjectSet<BetType> BetTypes
        {
            get { return _BetTypes ?? (_BetTypes = base.CreateObjectSet<BetType>("BetTypes")); }
        }
        private ObjectSet<BetType> _BetTypes;

        public ObjectSet<LotteryCompatibleBetType> LotteryCompatibleBetTypes
        {
            get { return _LotteryCompatibleBetTypes ?? (_LotteryCompatibleBetTypes = base.CreateObjectSet<LotteryCompatibleBetType>("LotteryCompatibleBetTypes")); }
        }
        private ObjectSet<LotteryCompatibleBetType> _LotteryCompatibleBetTypes;

        public ObjectSet<IncompatibleBetType> IncompatibleBetTypes
        {
            get { return _IncompatibleBetTypes ?? (_IncompatibleBetTypes = base.CreateObjectSet<IncompatibleBetType>("IncompatibleBetTypes")); }
        }
        private ObjectSet<IncompatibleBetType> _IncompatibleBetTypes;

        public ObjectSet<RestrictedNumber> RestrictedNumbers
        {
            get { return _RestrictedNumbers ?? (_RestrictedNumbers = base.CreateObjectSet<RestrictedNumber>("RestrictedNumbers")); }
        }
        private ObjectSet<RestrictedNumber> _RestrictedNumbers;

        public ObjectSet<RestrictedNumberEntity> RestrictedNumberEntities
        {
            get { return _RestrictedNumberEntities ?? (_RestrictedNumberEntities = base.CreateObjectSet<RestrictedNumberEntity>("RestrictedNumberEntities")); }
        }
        private ObjectSet<RestrictedNumberEntity> _RestrictedNumberEntities;

        public ObjectSet<Surplus> Surpluses
        {
            get { return _Surpluses ?? (_Surpluses = base.CreateObjectSet<Surplus>("Surpluses")); }
        }
        private ObjectSet<Surplus> _Surpluses;

        public ObjectSet<UserBetTypeRetention> UserBetTypeRetentions
        {
            get { return _UserBetTypeRetentions ?? (_UserBetTypeRetentions = base.CreateObjectSet<UserBetTypeRetention>("UserBetTypeRetentions")); }
        }
        private ObjectSet<UserBetTypeRetention> _UserBetTypeRetentions;

        public ObjectSet<Bet> Bets
        {
            get { return _Bets ?? (_Bets = base.CreateObjectSet<Bet>("Bets")); }
        }
        private ObjectSet<Bet> _Bets;

        public ObjectSet<BetDetail> BetDetails
        {
            get { return _BetDetails ?? (_BetDetails = base.CreateObjectSet<BetDetail>("BetDetails")); }
        }
        private ObjectSet<BetDetail> _BetDetails;

        public ObjectSet<AggregatePayment> AggregatePayments
        {
            get { return _AggregatePayments ?? (_AggregatePayments = base.CreateObjectSet<AggregatePayment>("AggregatePayments")); }
        }
        private ObjectSet<AggregatePayment> _AggregatePayments;

        public ObjectSet<PaymentDetail> PaymentDetails
        {
            get { return _PaymentDetails ?? (_PaymentDetails = base.CreateObjectSet<PaymentDetail>("PaymentDetails")); }
        }
        private ObjectSet<PaymentDetail> _PaymentDetails;

        public ObjectSet<ExpenseCode> ExpenseCodes
        {
            get { return _ExpenseCodes ?? (_ExpenseCodes = base.CreateObjectSet<ExpenseCode>("ExpenseCodes")); }
        }
        private ObjectSet<ExpenseCode> _ExpenseCodes;

        public ObjectSet<AggregateExpense> AggregateExpenses
        {
            get { return _AggregateExpenses ?? (_AggregateExpenses = base.CreateObjectSet<AggregateExpense>("AggregateExpenses")); }
        }
        private ObjectSet<AggregateExpense> _AggregateExpenses;

        public ObjectSet<ExpenseDetail> ExpenseDetails
        {
            get { return _ExpenseDetails ?? (_ExpenseDetails = base.CreateObjectSet<ExpenseDetail>("ExpenseDetails")); }
        }
        private ObjectSet<ExpenseDetail> _ExpenseDetails;

        public ObjectSet<IncomeCode> IncomeCodes
        {
            get { return _IncomeCodes ?? (_IncomeCodes = base.CreateObjectSet<IncomeCode>("IncomeCodes")); }
        }
        private ObjectSet<IncomeCode> _IncomeCodes;

        public ObjectSet<AggregateIncome> AggregateIncomes
        {
            get { return _AggregateIncomes ?? (_AggregateIncomes = base.CreateObjectSet<AggregateIncome>("AggregateIncomes")); }
        }
        private ObjectSet<AggregateIncome> _AggregateIncomes;

        public ObjectSet<IncomeDetail> IncomeDetails
        {
            get { return _IncomeDetails ?? (_IncomeDetails = base.CreateObjectSet<IncomeDetail>("IncomeDetails")); }
        }
        private ObjectSet<IncomeDetail> _IncomeDetails;

        public ObjectSet<MachineType> MachineTypes
        {
            get { return _MachineTypes ?? (_MachineTypes = base.CreateObjectSet<MachineType>("MachineTypes")); }
        }
        private ObjectSet<MachineType> _MachineTypes;

        public ObjectSet<Machine> Machines
        {
            get { return _Machines ?? (_Machines = base.CreateObjectSet<Machine>("Machines")); }
        }
        private ObjectSet<Machine> _Machines;

        public ObjectSet<MachineDetail> MachineDetails
        {
            get { return _MachineDetails ?? (_MachineDetails = base.CreateObjectSet<MachineDetail>("MachineDetails")); }
        }
        private ObjectSet<MachineDetail> _MachineDetails;

        public ObjectSet<Settings> SettingsSet
        {
            get { return _SettingsSet ?? (_SettingsSet = base.CreateObjectSet<Settings>("SettingsSet")); }
        }
        private ObjectSet<Settings> _SettingsSet;

        public ObjectSet<LogLoggingRecord> LogLoggingRecords
        {
            get { return _LogLoggingRecords ?? (_LogLoggingRecords = base.CreateObjectSet<LogLoggingRecord>("LogLoggingRecords")); }
        }
        private ObjectSet<LogLoggingRecord> _LogLoggingRecords;

        public void AddToUsersSet(Users users)
        {
            base.AddObject("UsersSet", users);
        }

        public void AddToBanSportBooks(BanSportBook banSportBook)
        {
            base.AddObject("BanSportBooks", banSportBook);
        }

        public void AddToBanTerminals(BanTerminal banTerminal)
        {
            base.AddObject("BanTerminals", banTerminal);
        }

        public void AddToBanStoringCenters(BanStoringCenter banStoringCenter)
        {
            base.AddObject("BanStoringCenters", banStoringCenter);
        }

        public void AddToCommissionProfiles(CommissionProfile commissionProfile)
        {
            base.AddObject("CommissionProfiles", commissionProfile);
        }

        public void AddToCommissionProfileDetails(CommissionProfileDetail commissionProfileDetail)
        {
            base.AddObject("CommissionProfileDetails", commissionProfileDetail);
        }

        public void AddToValuePaymentProfiles(ValuePaymentProfile valuePaymentProfile)
        {
            base.AddObject("ValuePaymentProfiles", valuePaymentProfile);
        }

        public void AddToValuePaymentProfileDetails(ValuePaymentProfileDetail valuePaymentProfileDetail)
        {
            base.AddObject("ValuePaymentProfileDetails", valuePaymentProfileDetail);
        }

        public void AddToLimitBetTypeProfiles(LimitBetTypeProfile limitBetTypeProfile)
        {
            base.AddObject("LimitBetTypeProfiles", limitBetTypeProfile);
        }

        public void AddToLimitBetTypeProfileDetails(LimitBetTypeProfileDetail limitBetTypeProfileDetail)
        {
            base.AddObject("LimitBetTypeProfileDetails", limitBetTypeProfileDetail);
        }

        public void AddToLotteries(Lottery lottery)
        {
            base.AddObject("Lotteries", lottery);
        }

        public void AddToResults(Result result)
        {
            base.AddObject("Results", result);
        }

        public void AddToBetTypes(BetType betType)
        {
            base.AddObject("BetTypes", betType);
        }

        public void AddToLotteryCompatibleBetTypes(LotteryCompatibleBetType lotteryCompatibleBetType)
        {
            base.AddObject("LotteryCompatibleBetTypes", lotteryCompatibleBetType);
        }

        public void AddToIncompatibleBetTypes(IncompatibleBetType incompatibleBetType)
        {
            base.AddObject("IncompatibleBetTypes", incompatibleBetType);
        }

        public void AddToRestrictedNumbers(RestrictedNumber restrictedNumber)
        {
            base.AddObject("RestrictedNumbers", restrictedNumber);
        }

        public void AddToRestrictedNumberEntities(RestrictedNumberEntity restrictedNumberEntity)
        {
            base.AddObject("RestrictedNumberEntities", restrictedNumberEntity);
        }

        public void AddToSurpluses(Surplus surplus)
        {
            base.AddObject("Surpluses", surplus);
        }

        public void AddToUserBetTypeRetentions(UserBetTypeRetention userBetTypeRetention)
        {
            base.AddObject("UserBetTypeRetentions", userBetTypeRetention);
        }

        public void AddToBets(Bet bet)
        {
            base.AddObject("Bets", bet);
        }

        public void AddToBetDetails(BetDetail betDetail)
        {
            base.AddObject("BetDetails", betDetail);
        }

        public void AddToAggregatePayments(AggregatePayment aggregatePayment)
        {
            base.AddObject("AggregatePayments", aggregatePayment);
        }

        public void AddToPaymentDetails(PaymentDetail paymentDetail)
        {
            base.AddObject("PaymentDetails", paymentDetail);
        }

        public void AddToExpenseCodes(ExpenseCode expenseCode)
        {
            base.AddObject("ExpenseCodes", expenseCode);
        }

        public void AddToAggregateExpenses(AggregateExpense aggregateExpense)
        {
            base.AddObject("AggregateExpenses", aggregateExpense);
        }

        public void AddToExpenseDetails(ExpenseDetail expenseDetail)
        {
            base.AddObject("ExpenseDetails", expenseDetail);
        }

        public void AddToIncomeCodes(IncomeCode incomeCode)
        {
            base.AddObject("IncomeCodes", incomeCode);
        }

        public void AddToAggregateIncomes(AggregateIncome aggregateIncome)
        {
            base.AddObject("AggregateIncomes", aggregateIncome);
        }

        public void AddToIncomeDetails(IncomeDetail incomeDetail)
        {
            base.AddObject("IncomeDetails", incomeDetail);
        }

        public void AddToMachineTypes(MachineType machineType)
        {
            base.AddObject("MachineTypes", machineType);
        }

        public void AddToMachines(Machine machine)
        {
            base.AddObject("Machines", machine);
        }

        public void AddToMachineDetails(MachineDetail machineDetail)
        {
            base.AddObject("MachineDetails", machineDetail);
        }

        public void AddToSettingsSet(Settings settings)
        {
            base.AddObject("SettingsSet", settings);
        }

        public void AddToLogLoggingRecords(LogLoggingRecord logLoggingRecord)
        {
            base.AddObject("LogLoggingRecords", logLoggingRecord);
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Users")]
    public partial class Users : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public Guid? UserId { get { return _UserId; } set { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); } }
        private Guid? _UserId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? PartnershipId { get { return _PartnershipId; } set { ReportPropertyChanging("PartnershipId"); _PartnershipId = StructuralObject.SetValidValue(value); ReportPropertyChanged("PartnershipId"); } }
        private int? _PartnershipId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int? _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? TerminalId { get { return _TerminalId; } set { ReportPropertyChanging("TerminalId"); _TerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalId"); } }
        private int? _TerminalId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? StoringCenterId { get { return _StoringCenterId; } set { ReportPropertyChanging("StoringCenterId"); _StoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterId"); } }
        private int? _StoringCenterId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? CommisProfile { get { return _CommisProfile; } set { ReportPropertyChanging("CommisProfile"); _CommisProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisProfile"); } }
        private int? _CommisProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? PricesProfile { get { return _PricesProfile; } set { ReportPropertyChanging("PricesProfile"); _PricesProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("PricesProfile"); } }
        private int? _PricesProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LimitsProfile { get { return _LimitsProfile; } set { ReportPropertyChanging("LimitsProfile"); _LimitsProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("LimitsProfile"); } }
        private int? _LimitsProfile;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanUsers_ConfCommissionProfiles", "CommissionProfile")]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanUsers_ConfCommissionProfiles", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanUsers_ConfCommissionProfiles", "CommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanUsers_ConfCommissionProfiles", "CommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("LottoModel.FK_BanUsers_ConfCommissionProfiles", "CommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanUsers_LotValuePaymentProfiles", "ValuePaymentProfile")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanUsers_LotValuePaymentProfiles", "ValuePaymentProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanUsers_LotValuePaymentProfiles", "ValuePaymentProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanUsers_LotValuePaymentProfiles", "ValuePaymentProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanUsers_LotValuePaymentProfiles", "ValuePaymentProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanUsers_LotLimitBetTypeProfiles", "LimitBetTypeProfile")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanUsers_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanUsers_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanUsers_LotLimitBetTypeProfiles", "LimitBetTypeProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanUsers_LotLimitBetTypeProfiles", "LimitBetTypeProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotUserBetTypeRetentions_BanUsers", "UserBetTypeRetention")]
        public EntityCollection<UserBetTypeRetention> UserBetTypeRetentions
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserBetTypeRetention>("LottoModel.FK_LotUserBetTypeRetentions_BanUsers", "UserBetTypeRetention"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserBetTypeRetention>("LottoModel.FK_LotUserBetTypeRetentions_BanUsers", "UserBetTypeRetention", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="BanSportBook")]
    public partial class BanSportBook : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? StoringCenterId { get { return _StoringCenterId; } set { ReportPropertyChanging("StoringCenterId"); _StoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterId"); } }
        private int? _StoringCenterId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? CommisProfile { get { return _CommisProfile; } set { ReportPropertyChanging("CommisProfile"); _CommisProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisProfile"); } }
        private int? _CommisProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? PricesProfile { get { return _PricesProfile; } set { ReportPropertyChanging("PricesProfile"); _PricesProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("PricesProfile"); } }
        private int? _PricesProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LimitsProfile { get { return _LimitsProfile; } set { ReportPropertyChanging("LimitsProfile"); _LimitsProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("LimitsProfile"); } }
        private int? _LimitsProfile;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanSportBooks_ConfCommissionProfiles", "CommissionProfile")]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanSportBooks_ConfCommissionProfiles", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanSportBooks_ConfCommissionProfiles", "CommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanSportBooks_ConfCommissionProfiles", "CommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("LottoModel.FK_BanSportBooks_ConfCommissionProfiles", "CommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanSportBooks_LotValuePaymentProfiles", "ValuePaymentProfile")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanSportBooks_LotValuePaymentProfiles", "ValuePaymentProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanSportBooks_LotValuePaymentProfiles", "ValuePaymentProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanSportBooks_LotValuePaymentProfiles", "ValuePaymentProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanSportBooks_LotValuePaymentProfiles", "ValuePaymentProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanSportBooks_LotLimitBetTypeProfiles", "LimitBetTypeProfile")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanSportBooks_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanSportBooks_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanSportBooks_LotLimitBetTypeProfiles", "LimitBetTypeProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanSportBooks_LotLimitBetTypeProfiles", "LimitBetTypeProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="BanTerminal")]
    public partial class BanTerminal : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int TerminalId { get { return _TerminalId; } set { ReportPropertyChanging("TerminalId"); _TerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalId"); } }
        private int _TerminalId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int? _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? StoringCenterId { get { return _StoringCenterId; } set { ReportPropertyChanging("StoringCenterId"); _StoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterId"); } }
        private int? _StoringCenterId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? CommisProfile { get { return _CommisProfile; } set { ReportPropertyChanging("CommisProfile"); _CommisProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisProfile"); } }
        private int? _CommisProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? PricesProfile { get { return _PricesProfile; } set { ReportPropertyChanging("PricesProfile"); _PricesProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("PricesProfile"); } }
        private int? _PricesProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LimitsProfile { get { return _LimitsProfile; } set { ReportPropertyChanging("LimitsProfile"); _LimitsProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("LimitsProfile"); } }
        private int? _LimitsProfile;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanTerminals_ConfCommissionProfiles", "CommissionProfile")]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanTerminals_ConfCommissionProfiles", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanTerminals_ConfCommissionProfiles", "CommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanTerminals_ConfCommissionProfiles", "CommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("LottoModel.FK_BanTerminals_ConfCommissionProfiles", "CommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanTerminals_LotValuePaymentProfiles", "ValuePaymentProfile")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanTerminals_LotValuePaymentProfiles", "ValuePaymentProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanTerminals_LotValuePaymentProfiles", "ValuePaymentProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanTerminals_LotValuePaymentProfiles", "ValuePaymentProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanTerminals_LotValuePaymentProfiles", "ValuePaymentProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanTerminals_LotLimitBetTypeProfiles", "LimitBetTypeProfile")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanTerminals_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanTerminals_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanTerminals_LotLimitBetTypeProfiles", "LimitBetTypeProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanTerminals_LotLimitBetTypeProfiles", "LimitBetTypeProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="BanStoringCenter")]
    public partial class BanStoringCenter : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? CommisProfile { get { return _CommisProfile; } set { ReportPropertyChanging("CommisProfile"); _CommisProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisProfile"); } }
        private int? _CommisProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? PricesProfile { get { return _PricesProfile; } set { ReportPropertyChanging("PricesProfile"); _PricesProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("PricesProfile"); } }
        private int? _PricesProfile;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LimitsProfile { get { return _LimitsProfile; } set { ReportPropertyChanging("LimitsProfile"); _LimitsProfile = StructuralObject.SetValidValue(value); ReportPropertyChanged("LimitsProfile"); } }
        private int? _LimitsProfile;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanStoringCenters_ConfCommissionProfiles", "CommissionProfile")]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanStoringCenters_ConfCommissionProfiles", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanStoringCenters_ConfCommissionProfiles", "CommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_BanStoringCenters_ConfCommissionProfiles", "CommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("LottoModel.FK_BanStoringCenters_ConfCommissionProfiles", "CommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanStoringCenters_LotValuePaymentProfiles", "ValuePaymentProfile")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanStoringCenters_LotValuePaymentProfiles", "ValuePaymentProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanStoringCenters_LotValuePaymentProfiles", "ValuePaymentProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanStoringCenters_LotValuePaymentProfiles", "ValuePaymentProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("LottoModel.FK_BanStoringCenters_LotValuePaymentProfiles", "ValuePaymentProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanStoringCenters_LotLimitBetTypeProfiles", "LimitBetTypeProfile")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanStoringCenters_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanStoringCenters_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanStoringCenters_LotLimitBetTypeProfiles", "LimitBetTypeProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("LottoModel.FK_BanStoringCenters_LotLimitBetTypeProfiles", "LimitBetTypeProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="CommissionProfile")]
    public partial class CommissionProfile : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Profile { get { return _Profile; } set { ReportPropertyChanging("Profile"); _Profile = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Profile"); } }
        private string _Profile;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanUsers_ConfCommissionProfiles", "Users")]
        public EntityCollection<Users> Users
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("LottoModel.FK_BanUsers_ConfCommissionProfiles", "Users"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("LottoModel.FK_BanUsers_ConfCommissionProfiles", "Users", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanSportBooks_ConfCommissionProfiles", "BanSportBook")]
        public EntityCollection<BanSportBook> SportBooks
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanSportBook>("LottoModel.FK_BanSportBooks_ConfCommissionProfiles", "BanSportBook"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanSportBook>("LottoModel.FK_BanSportBooks_ConfCommissionProfiles", "BanSportBook", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanTerminals_ConfCommissionProfiles", "BanTerminal")]
        public EntityCollection<BanTerminal> Terminals
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanTerminal>("LottoModel.FK_BanTerminals_ConfCommissionProfiles", "BanTerminal"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanTerminal>("LottoModel.FK_BanTerminals_ConfCommissionProfiles", "BanTerminal", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanStoringCenters_ConfCommissionProfiles", "BanStoringCenter")]
        public EntityCollection<BanStoringCenter> StoringCenters
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanStoringCenter>("LottoModel.FK_BanStoringCenters_ConfCommissionProfiles", "BanStoringCenter"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanStoringCenter>("LottoModel.FK_BanStoringCenters_ConfCommissionProfiles", "BanStoringCenter", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfileDetail")]
        public EntityCollection<CommissionProfileDetail> Details
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommissionProfileDetail>("LottoModel.FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfileDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommissionProfileDetail>("LottoModel.FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfileDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="CommissionProfileDetail")]
    public partial class CommissionProfileDetail : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int CommissionProfileId { get { return _CommissionProfileId; } set { ReportPropertyChanging("CommissionProfileId"); _CommissionProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommissionProfileId"); } }
        private int _CommissionProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LottoId { get { return _LottoId; } set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoId"); } }
        private int? _LottoId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double UserCommission { get { return _UserCommission; } set { ReportPropertyChanging("UserCommission"); _UserCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserCommission"); } }
        private double _UserCommission;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double TerminalCommission { get { return _TerminalCommission; } set { ReportPropertyChanging("TerminalCommission"); _TerminalCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalCommission"); } }
        private double _TerminalCommission;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double SportBookCommission { get { return _SportBookCommission; } set { ReportPropertyChanging("SportBookCommission"); _SportBookCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookCommission"); } }
        private double _SportBookCommission;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double StoringCenterCommission { get { return _StoringCenterCommission; } set { ReportPropertyChanging("StoringCenterCommission"); _StoringCenterCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterCommission"); } }
        private double _StoringCenterCommission;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double OverUtilityCommission { get { return _OverUtilityCommission; } set { ReportPropertyChanging("OverUtilityCommission"); _OverUtilityCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("OverUtilityCommission"); } }
        private double _OverUtilityCommission;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfile")]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("LottoModel.FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("LottoModel.FK_ConfCommissionProfileDetails_ConfCommissionProfiles", "CommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_ConfCommissionProfileDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_ConfCommissionProfileDetails_LotLottos", "Lottery")]
        public Lottery Lottery
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_ConfCommissionProfileDetails_LotLottos", "Lottery").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_ConfCommissionProfileDetails_LotLottos", "Lottery").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Lottery> LotteryReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_ConfCommissionProfileDetails_LotLottos", "Lottery"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Lottery>("LottoModel.FK_ConfCommissionProfileDetails_LotLottos", "Lottery", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="ValuePaymentProfile")]
    public partial class ValuePaymentProfile : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Profile { get { return _Profile; } set { ReportPropertyChanging("Profile"); _Profile = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Profile"); } }
        private string _Profile;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanUsers_LotValuePaymentProfiles", "Users")]
        public EntityCollection<Users> Users
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("LottoModel.FK_BanUsers_LotValuePaymentProfiles", "Users"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("LottoModel.FK_BanUsers_LotValuePaymentProfiles", "Users", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanSportBooks_LotValuePaymentProfiles", "BanSportBook")]
        public EntityCollection<BanSportBook> SportBooks
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanSportBook>("LottoModel.FK_BanSportBooks_LotValuePaymentProfiles", "BanSportBook"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanSportBook>("LottoModel.FK_BanSportBooks_LotValuePaymentProfiles", "BanSportBook", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanTerminals_LotValuePaymentProfiles", "BanTerminal")]
        public EntityCollection<BanTerminal> Terminals
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanTerminal>("LottoModel.FK_BanTerminals_LotValuePaymentProfiles", "BanTerminal"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanTerminal>("LottoModel.FK_BanTerminals_LotValuePaymentProfiles", "BanTerminal", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanStoringCenters_LotValuePaymentProfiles", "BanStoringCenter")]
        public EntityCollection<BanStoringCenter> StoringCenters
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanStoringCenter>("LottoModel.FK_BanStoringCenters_LotValuePaymentProfiles", "BanStoringCenter"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanStoringCenter>("LottoModel.FK_BanStoringCenters_LotValuePaymentProfiles", "BanStoringCenter", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfileDetail")]
        public EntityCollection<ValuePaymentProfileDetail> Details
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ValuePaymentProfileDetail>("LottoModel.FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfileDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ValuePaymentProfileDetail>("LottoModel.FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfileDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="ValuePaymentProfileDetail")]
    public partial class ValuePaymentProfileDetail : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int ValuePaymentProfileId { get { return _ValuePaymentProfileId; } set { ReportPropertyChanging("ValuePaymentProfileId"); _ValuePaymentProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ValuePaymentProfileId"); } }
        private int _ValuePaymentProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LottoId { get { return _LottoId; } set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoId"); } }
        private int? _LottoId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinAmount { get { return _TWinAmount; } set { ReportPropertyChanging("TWinAmount"); _TWinAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmount"); } }
        private decimal _TWinAmount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinAmountFirst { get { return _TWinAmountFirst; } set { ReportPropertyChanging("TWinAmountFirst"); _TWinAmountFirst = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmountFirst"); } }
        private decimal _TWinAmountFirst;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinAmountSecond { get { return _TWinAmountSecond; } set { ReportPropertyChanging("TWinAmountSecond"); _TWinAmountSecond = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmountSecond"); } }
        private decimal _TWinAmountSecond;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinAmountThird { get { return _TWinAmountThird; } set { ReportPropertyChanging("TWinAmountThird"); _TWinAmountThird = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmountThird"); } }
        private decimal _TWinAmountThird;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinAlterAmount { get { return _TWinAlterAmount; } set { ReportPropertyChanging("TWinAlterAmount"); _TWinAlterAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAlterAmount"); } }
        private decimal _TWinAlterAmount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinDirectBets { get { return _TWinDirectBets; } set { ReportPropertyChanging("TWinDirectBets"); _TWinDirectBets = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinDirectBets"); } }
        private decimal _TWinDirectBets;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TWinCombinedBets { get { return _TWinCombinedBets; } set { ReportPropertyChanging("TWinCombinedBets"); _TWinCombinedBets = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinCombinedBets"); } }
        private decimal _TWinCombinedBets;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfile")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("LottoModel.FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("LottoModel.FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles", "ValuePaymentProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotValuePaymentProfileDetails_LotLottos", "Lottery")]
        public Lottery Lottery
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotValuePaymentProfileDetails_LotLottos", "Lottery").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotValuePaymentProfileDetails_LotLottos", "Lottery").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Lottery> LotteryReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotValuePaymentProfileDetails_LotLottos", "Lottery"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Lottery>("LottoModel.FK_LotValuePaymentProfileDetails_LotLottos", "Lottery", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="LimitBetTypeProfile")]
    public partial class LimitBetTypeProfile : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Profile { get { return _Profile; } set { ReportPropertyChanging("Profile"); _Profile = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Profile"); } }
        private string _Profile;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanUsers_LotLimitBetTypeProfiles", "Users")]
        public EntityCollection<Users> Users
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("LottoModel.FK_BanUsers_LotLimitBetTypeProfiles", "Users"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("LottoModel.FK_BanUsers_LotLimitBetTypeProfiles", "Users", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanSportBooks_LotLimitBetTypeProfiles", "BanSportBook")]
        public EntityCollection<BanSportBook> SportBooks
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanSportBook>("LottoModel.FK_BanSportBooks_LotLimitBetTypeProfiles", "BanSportBook"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanSportBook>("LottoModel.FK_BanSportBooks_LotLimitBetTypeProfiles", "BanSportBook", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanTerminals_LotLimitBetTypeProfiles", "BanTerminal")]
        public EntityCollection<BanTerminal> Terminals
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanTerminal>("LottoModel.FK_BanTerminals_LotLimitBetTypeProfiles", "BanTerminal"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanTerminal>("LottoModel.FK_BanTerminals_LotLimitBetTypeProfiles", "BanTerminal", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_BanStoringCenters_LotLimitBetTypeProfiles", "BanStoringCenter")]
        public EntityCollection<BanStoringCenter> StoringCenters
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BanStoringCenter>("LottoModel.FK_BanStoringCenters_LotLimitBetTypeProfiles", "BanStoringCenter"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BanStoringCenter>("LottoModel.FK_BanStoringCenters_LotLimitBetTypeProfiles", "BanStoringCenter", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfileDetail")]
        public EntityCollection<LimitBetTypeProfileDetail> Details
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LimitBetTypeProfileDetail>("LottoModel.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfileDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LimitBetTypeProfileDetail>("LottoModel.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfileDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="LimitBetTypeProfileDetail")]
    public partial class LimitBetTypeProfileDetail : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int LimitBetTypeProfileId { get { return _LimitBetTypeProfileId; } set { ReportPropertyChanging("LimitBetTypeProfileId"); _LimitBetTypeProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LimitBetTypeProfileId"); } }
        private int _LimitBetTypeProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Lottos { get { return _Lottos; } set { ReportPropertyChanging("Lottos"); _Lottos = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Lottos"); } }
        private string _Lottos;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal MaxValueOnLine { get { return _MaxValueOnLine; } set { ReportPropertyChanging("MaxValueOnLine"); _MaxValueOnLine = StructuralObject.SetValidValue(value); ReportPropertyChanged("MaxValueOnLine"); } }
        private decimal _MaxValueOnLine;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal MaxValueOffLine { get { return _MaxValueOffLine; } set { ReportPropertyChanging("MaxValueOffLine"); _MaxValueOffLine = StructuralObject.SetValidValue(value); ReportPropertyChanged("MaxValueOffLine"); } }
        private decimal _MaxValueOffLine;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfile")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("LottoModel.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("LottoModel.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LimitBetTypeProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Lottery")]
    public partial class Lottery : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string PrintName { get { return _PrintName; } set { ReportPropertyChanging("PrintName"); _PrintName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PrintName"); } }
        private string _PrintName;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string DisplayName { get { return _DisplayName; } set { ReportPropertyChanging("DisplayName"); _DisplayName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("DisplayName"); } }
        private string _DisplayName;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int DigitsPerPrize { get { return _DigitsPerPrize; } set { ReportPropertyChanging("DigitsPerPrize"); _DigitsPerPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("DigitsPerPrize"); } }
        private int _DigitsPerPrize;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int PrizesNumber { get { return _PrizesNumber; } set { ReportPropertyChanging("PrizesNumber"); _PrizesNumber = StructuralObject.SetValidValue(value); ReportPropertyChanged("PrizesNumber"); } }
        private int _PrizesNumber;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeMon { get { return _CloseTimeMon; } set { ReportPropertyChanging("CloseTimeMon"); _CloseTimeMon = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeMon"); } }
        private TimeSpan? _CloseTimeMon;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeTue { get { return _CloseTimeTue; } set { ReportPropertyChanging("CloseTimeTue"); _CloseTimeTue = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeTue"); } }
        private TimeSpan? _CloseTimeTue;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeWed { get { return _CloseTimeWed; } set { ReportPropertyChanging("CloseTimeWed"); _CloseTimeWed = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeWed"); } }
        private TimeSpan? _CloseTimeWed;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeThu { get { return _CloseTimeThu; } set { ReportPropertyChanging("CloseTimeThu"); _CloseTimeThu = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeThu"); } }
        private TimeSpan? _CloseTimeThu;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeFri { get { return _CloseTimeFri; } set { ReportPropertyChanging("CloseTimeFri"); _CloseTimeFri = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeFri"); } }
        private TimeSpan? _CloseTimeFri;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeSat { get { return _CloseTimeSat; } set { ReportPropertyChanging("CloseTimeSat"); _CloseTimeSat = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeSat"); } }
        private TimeSpan? _CloseTimeSat;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public TimeSpan? CloseTimeSun { get { return _CloseTimeSun; } set { ReportPropertyChanging("CloseTimeSun"); _CloseTimeSun = StructuralObject.SetValidValue(value); ReportPropertyChanged("CloseTimeSun"); } }
        private TimeSpan? _CloseTimeSun;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string LogoURL { get { return _LogoURL; } set { ReportPropertyChanging("LogoURL"); _LogoURL = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("LogoURL"); } }
        private string _LogoURL;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotResults_LotLottos", "Result")]
        public EntityCollection<Result> Results
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Result>("LottoModel.FK_LotResults_LotLottos", "Result"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Result>("LottoModel.FK_LotResults_LotLottos", "Result", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLotteryCompatibleBetTypes_LotLottos", "LotteryCompatibleBetType")]
        public EntityCollection<LotteryCompatibleBetType> LotteryCompatibleBetTypes
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LotteryCompatibleBetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_LotLottos", "LotteryCompatibleBetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LotteryCompatibleBetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_LotLottos", "LotteryCompatibleBetType", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Result")]
    public partial class Result : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int LottoId { get { return _LottoId; } set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoId"); } }
        private int _LottoId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Prizes { get { return _Prizes; } set { ReportPropertyChanging("Prizes"); _Prizes = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Prizes"); } }
        private string _Prizes;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotResults_LotLottos", "Lottery")]
        public Lottery Lottery
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotResults_LotLottos", "Lottery").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotResults_LotLottos", "Lottery").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Lottery> LotteryReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotResults_LotLottos", "Lottery"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Lottery>("LottoModel.FK_LotResults_LotLottos", "Lottery", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="BetType")]
    public partial class BetType : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Winner { get { return _Winner; } set { ReportPropertyChanging("Winner"); _Winner = StructuralObject.SetValidValue(value); ReportPropertyChanged("Winner"); } }
        private decimal _Winner;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Second { get { return _Second; } set { ReportPropertyChanging("Second"); _Second = StructuralObject.SetValidValue(value); ReportPropertyChanged("Second"); } }
        private decimal _Second;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Thrird { get { return _Thrird; } set { ReportPropertyChanging("Thrird"); _Thrird = StructuralObject.SetValidValue(value); ReportPropertyChanged("Thrird"); } }
        private decimal _Thrird;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool ApplyPrize { get { return _ApplyPrize; } set { ReportPropertyChanging("ApplyPrize"); _ApplyPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("ApplyPrize"); } }
        private bool _ApplyPrize;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool AlterPrize { get { return _AlterPrize; } set { ReportPropertyChanging("AlterPrize"); _AlterPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("AlterPrize"); } }
        private bool _AlterPrize;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public byte? BetNumbers { get { return _BetNumbers; } set { ReportPropertyChanging("BetNumbers"); _BetNumbers = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetNumbers"); } }
        private byte? _BetNumbers;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool UseExchangeUnit { get { return _UseExchangeUnit; } set { ReportPropertyChanging("UseExchangeUnit"); _UseExchangeUnit = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseExchangeUnit"); } }
        private bool _UseExchangeUnit;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLotteryCompatibleBetTypes_BanBetTypes", "LotteryCompatibleBetType")]
        public EntityCollection<LotteryCompatibleBetType> LotteryCompatibleBetTypes
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LotteryCompatibleBetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_BanBetTypes", "LotteryCompatibleBetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LotteryCompatibleBetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_BanBetTypes", "LotteryCompatibleBetType", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="LotteryCompatibleBetType")]
    public partial class LotteryCompatibleBetType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int LottoId { get { return _LottoId; } set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoId"); } }
        private int _LottoId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool IsMandatory { get { return _IsMandatory; } set { ReportPropertyChanging("IsMandatory"); _IsMandatory = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsMandatory"); } }
        private bool _IsMandatory;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLotteryCompatibleBetTypes_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotLotteryCompatibleBetTypes_BanBetTypes", "BetType", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotLotteryCompatibleBetTypes_LotLottos", "Lottery")]
        public Lottery Lottery
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotLotteryCompatibleBetTypes_LotLottos", "Lottery").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotLotteryCompatibleBetTypes_LotLottos", "Lottery").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Lottery> LotteryReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Lottery>("LottoModel.FK_LotLotteryCompatibleBetTypes_LotLottos", "Lottery"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Lottery>("LottoModel.FK_LotLotteryCompatibleBetTypes_LotLottos", "Lottery", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="IncompatibleBetType")]
    public partial class IncompatibleBetType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BaseBetTypeId { get { return _BaseBetTypeId; } set { ReportPropertyChanging("BaseBetTypeId"); _BaseBetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BaseBetTypeId"); } }
        private int _BaseBetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AssociatedBetTypeId { get { return _AssociatedBetTypeId; } set { ReportPropertyChanging("AssociatedBetTypeId"); _AssociatedBetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("AssociatedBetTypeId"); } }
        private int _AssociatedBetTypeId;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotIncompatibleBetTypes_BanBetTypes_Base", "BetType")]
        public BetType BaseBetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Base", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Base", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BaseBetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Base", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Base", "BetType", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotIncompatibleBetTypes_BanBetTypes_Associated", "BetType")]
        public BetType AssociatedBetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Associated", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Associated", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> AssociatedBetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Associated", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotIncompatibleBetTypes_BanBetTypes_Associated", "BetType", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="RestrictedNumber")]
    public partial class RestrictedNumber : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string LottoId { get { return _LottoId; } set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("LottoId"); } }
        private string _LottoId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Numbers { get { return _Numbers; } set { ReportPropertyChanging("Numbers"); _Numbers = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Numbers"); } }
        private string _Numbers;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime FinalDate { get { return _FinalDate; } set { ReportPropertyChanging("FinalDate"); _FinalDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("FinalDate"); } }
        private DateTime _FinalDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool ActionToTake { get { return _ActionToTake; } set { ReportPropertyChanging("ActionToTake"); _ActionToTake = StructuralObject.SetValidValue(value); ReportPropertyChanged("ActionToTake"); } }
        private bool _ActionToTake;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal MaxAmount { get { return _MaxAmount; } set { ReportPropertyChanging("MaxAmount"); _MaxAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("MaxAmount"); } }
        private decimal _MaxAmount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotRestrictedNumbers_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotRestrictedNumbers_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotRestrictedNumbers_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotRestrictedNumbers_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotRestrictedNumbers_BanBetTypes", "BetType", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumberEntity")]
        public EntityCollection<RestrictedNumberEntity> Entities
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RestrictedNumberEntity>("LottoModel.FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumberEntity"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RestrictedNumberEntity>("LottoModel.FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumberEntity", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="RestrictedNumberEntity")]
    public partial class RestrictedNumberEntity : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RestrictedNumberId { get { return _RestrictedNumberId; } set { ReportPropertyChanging("RestrictedNumberId"); _RestrictedNumberId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RestrictedNumberId"); } }
        private int _RestrictedNumberId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? StoringCenterId { get { return _StoringCenterId; } set { ReportPropertyChanging("StoringCenterId"); _StoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterId"); } }
        private int? _StoringCenterId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int? _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? TerminalId { get { return _TerminalId; } set { ReportPropertyChanging("TerminalId"); _TerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalId"); } }
        private int? _TerminalId;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumber")]
        public RestrictedNumber RestrictedNumber
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RestrictedNumber>("LottoModel.FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumber").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RestrictedNumber>("LottoModel.FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumber").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RestrictedNumber> RestrictedNumberReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RestrictedNumber>("LottoModel.FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumber"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RestrictedNumber>("LottoModel.FK_LotRestrictedNumberEntities_LotRestrictedNumbers", "RestrictedNumber", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotRestrictedNumberEntities_BanStoringCenters", "BanStoringCenter")]
        public BanStoringCenter StoringCenter
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanStoringCenter>("LottoModel.FK_LotRestrictedNumberEntities_BanStoringCenters", "BanStoringCenter").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanStoringCenter>("LottoModel.FK_LotRestrictedNumberEntities_BanStoringCenters", "BanStoringCenter").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BanStoringCenter> StoringCenterReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanStoringCenter>("LottoModel.FK_LotRestrictedNumberEntities_BanStoringCenters", "BanStoringCenter"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BanStoringCenter>("LottoModel.FK_LotRestrictedNumberEntities_BanStoringCenters", "BanStoringCenter", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotRestrictedNumberEntities_BanSportBooks", "BanSportBook")]
        public BanSportBook SportBook
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanSportBook>("LottoModel.FK_LotRestrictedNumberEntities_BanSportBooks", "BanSportBook").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanSportBook>("LottoModel.FK_LotRestrictedNumberEntities_BanSportBooks", "BanSportBook").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BanSportBook> SportBookReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanSportBook>("LottoModel.FK_LotRestrictedNumberEntities_BanSportBooks", "BanSportBook"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BanSportBook>("LottoModel.FK_LotRestrictedNumberEntities_BanSportBooks", "BanSportBook", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotRestrictedNumberEntities_BanTerminals", "BanTerminal")]
        public BanTerminal Terminal
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanTerminal>("LottoModel.FK_LotRestrictedNumberEntities_BanTerminals", "BanTerminal").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanTerminal>("LottoModel.FK_LotRestrictedNumberEntities_BanTerminals", "BanTerminal").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BanTerminal> TerminalReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanTerminal>("LottoModel.FK_LotRestrictedNumberEntities_BanTerminals", "BanTerminal"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BanTerminal>("LottoModel.FK_LotRestrictedNumberEntities_BanTerminals", "BanTerminal", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Surplus")]
    public partial class Surplus : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int PartnershipId { get { return _PartnershipId; } set { ReportPropertyChanging("PartnershipId"); _PartnershipId = StructuralObject.SetValidValue(value); ReportPropertyChanged("PartnershipId"); } }
        private int _PartnershipId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime LottoDate { get { return _LottoDate; } set { ReportPropertyChanging("LottoDate"); _LottoDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoDate"); } }
        private DateTime _LottoDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int Order { get { return _Order; } set { ReportPropertyChanging("Order"); _Order = StructuralObject.SetValidValue(value); ReportPropertyChanged("Order"); } }
        private int _Order;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Maximum { get { return _Maximum; } set { ReportPropertyChanging("Maximum"); _Maximum = StructuralObject.SetValidValue(value); ReportPropertyChanged("Maximum"); } }
        private decimal _Maximum;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="UserBetTypeRetention")]
    public partial class UserBetTypeRetention : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int UserId { get { return _UserId; } set { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); } }
        private int _UserId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double Percentage { get { return _Percentage; } set { ReportPropertyChanging("Percentage"); _Percentage = StructuralObject.SetValidValue(value); ReportPropertyChanged("Percentage"); } }
        private double _Percentage;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotUserBetTypeRetentions_BanUsers", "Users")]
        public Users User
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("LottoModel.FK_LotUserBetTypeRetentions_BanUsers", "Users").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("LottoModel.FK_LotUserBetTypeRetentions_BanUsers", "Users").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Users> UserReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("LottoModel.FK_LotUserBetTypeRetentions_BanUsers", "Users"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("LottoModel.FK_LotUserBetTypeRetentions_BanUsers", "Users", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotUserBetTypeRetentions_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotUserBetTypeRetentions_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotUserBetTypeRetentions_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotUserBetTypeRetentions_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotUserBetTypeRetentions_BanBetTypes", "BetType", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Bet")]
    public partial class Bet : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string SecretCode { get { return _SecretCode; } set { ReportPropertyChanging("SecretCode"); _SecretCode = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SecretCode"); } }
        private string _SecretCode;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TotalAmount { get { return _TotalAmount; } set { ReportPropertyChanging("TotalAmount"); _TotalAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("TotalAmount"); } }
        private decimal _TotalAmount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public TimeSpan Time { get { return _Time; } set { ReportPropertyChanging("Time"); _Time = StructuralObject.SetValidValue(value); ReportPropertyChanged("Time"); } }
        private TimeSpan _Time;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime DateDrawing { get { return _DateDrawing; } set { ReportPropertyChanging("DateDrawing"); _DateDrawing = StructuralObject.SetValidValue(value); ReportPropertyChanged("DateDrawing"); } }
        private DateTime _DateDrawing;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public decimal? WinnerAmount { get { return _WinnerAmount; } set { ReportPropertyChanging("WinnerAmount"); _WinnerAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("WinnerAmount"); } }
        private decimal? _WinnerAmount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int GamblerId { get { return _GamblerId; } set { ReportPropertyChanging("GamblerId"); _GamblerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("GamblerId"); } }
        private int _GamblerId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int TerminalId { get { return _TerminalId; } set { ReportPropertyChanging("TerminalId"); _TerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalId"); } }
        private int _TerminalId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int UserId { get { return _UserId; } set { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); } }
        private int _UserId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public DateTime? CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime? _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public DateTime? ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime? _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int StoringCenterId { get { return _StoringCenterId; } set { ReportPropertyChanging("StoringCenterId"); _StoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterId"); } }
        private int _StoringCenterId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AuditNumber { get { return _AuditNumber; } set { ReportPropertyChanging("AuditNumber"); _AuditNumber = StructuralObject.SetValidValue(value); ReportPropertyChanged("AuditNumber"); } }
        private int _AuditNumber;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public bool? AutoVoid { get { return _AutoVoid; } set { ReportPropertyChanging("AutoVoid"); _AutoVoid = StructuralObject.SetValidValue(value); ReportPropertyChanged("AutoVoid"); } }
        private bool? _AutoVoid;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool IsOffLine { get { return _IsOffLine; } set { ReportPropertyChanging("IsOffLine"); _IsOffLine = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsOffLine"); } }
        private bool _IsOffLine;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public byte? TransactionSource { get { return _TransactionSource; } set { ReportPropertyChanging("TransactionSource"); _TransactionSource = StructuralObject.SetValidValue(value); ReportPropertyChanged("TransactionSource"); } }
        private byte? _TransactionSource;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TotalCommision { get { return _TotalCommision; } set { ReportPropertyChanging("TotalCommision"); _TotalCommision = StructuralObject.SetValidValue(value); ReportPropertyChanged("TotalCommision"); } }
        private decimal _TotalCommision;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AdditionalInfoId { get { return _AdditionalInfoId; } set { ReportPropertyChanging("AdditionalInfoId"); _AdditionalInfoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("AdditionalInfoId"); } }
        private int _AdditionalInfoId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public decimal? LottoHoldBackValue { get { return _LottoHoldBackValue; } set { ReportPropertyChanging("LottoHoldBackValue"); _LottoHoldBackValue = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoHoldBackValue"); } }
        private decimal? _LottoHoldBackValue;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBetDetails_LotBets", "BetDetail")]
        public EntityCollection<BetDetail> BetDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetDetail>("LottoModel.FK_LotBetDetails_LotBets", "BetDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetDetail>("LottoModel.FK_LotBetDetails_LotBets", "BetDetail", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBets_BanUsers", "Users")]
        public Users User
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("LottoModel.FK_LotBets_BanUsers", "Users").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("LottoModel.FK_LotBets_BanUsers", "Users").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Users> UserReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("LottoModel.FK_LotBets_BanUsers", "Users"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("LottoModel.FK_LotBets_BanUsers", "Users", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBets_BanSportBooks", "BanSportBook")]
        public BanSportBook SportBook
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanSportBook>("LottoModel.FK_LotBets_BanSportBooks", "BanSportBook").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanSportBook>("LottoModel.FK_LotBets_BanSportBooks", "BanSportBook").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BanSportBook> SportBookReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanSportBook>("LottoModel.FK_LotBets_BanSportBooks", "BanSportBook"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BanSportBook>("LottoModel.FK_LotBets_BanSportBooks", "BanSportBook", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBets_BanTerminals", "BanTerminal")]
        public BanTerminal Terminal
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanTerminal>("LottoModel.FK_LotBets_BanTerminals", "BanTerminal").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanTerminal>("LottoModel.FK_LotBets_BanTerminals", "BanTerminal").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BanTerminal> TerminalReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanTerminal>("LottoModel.FK_LotBets_BanTerminals", "BanTerminal"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BanTerminal>("LottoModel.FK_LotBets_BanTerminals", "BanTerminal", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBets_BanStoringCenters", "BanStoringCenter")]
        public BanStoringCenter StoringCenter
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanStoringCenter>("LottoModel.FK_LotBets_BanStoringCenters", "BanStoringCenter").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanStoringCenter>("LottoModel.FK_LotBets_BanStoringCenters", "BanStoringCenter").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BanStoringCenter> StoringCenterReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BanStoringCenter>("LottoModel.FK_LotBets_BanStoringCenters", "BanStoringCenter"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BanStoringCenter>("LottoModel.FK_LotBets_BanStoringCenters", "BanStoringCenter", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="BetDetail")]
    public partial class BetDetail : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetId { get { return _BetId; } set { ReportPropertyChanging("BetId"); _BetId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetId"); } }
        private int _BetId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetTypeId { get { return _BetTypeId; } set { ReportPropertyChanging("BetTypeId"); _BetTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTypeId"); } }
        private int _BetTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Prize { get { return _Prize; } set { ReportPropertyChanging("Prize"); _Prize = StructuralObject.SetValidValue(value); ReportPropertyChanged("Prize"); } }
        private decimal _Prize;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Amount { get { return _Amount; } set { ReportPropertyChanging("Amount"); _Amount = StructuralObject.SetValidValue(value); ReportPropertyChanged("Amount"); } }
        private decimal _Amount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal WinnerAmount { get { return _WinnerAmount; } set { ReportPropertyChanging("WinnerAmount"); _WinnerAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("WinnerAmount"); } }
        private decimal _WinnerAmount;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public short? TicketOrder { get { return _TicketOrder; } set { ReportPropertyChanging("TicketOrder"); _TicketOrder = StructuralObject.SetValidValue(value); ReportPropertyChanged("TicketOrder"); } }
        private short? _TicketOrder;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string LottoId { get { return _LottoId; } set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("LottoId"); } }
        private string _LottoId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public byte? Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte? _Status;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public DateTime? CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime? _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public DateTime? ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime? _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal UserCommis { get { return _UserCommis; } set { ReportPropertyChanging("UserCommis"); _UserCommis = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserCommis"); } }
        private decimal _UserCommis;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal TerminalCommis { get { return _TerminalCommis; } set { ReportPropertyChanging("TerminalCommis"); _TerminalCommis = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalCommis"); } }
        private decimal _TerminalCommis;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal SportBookCommis { get { return _SportBookCommis; } set { ReportPropertyChanging("SportBookCommis"); _SportBookCommis = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookCommis"); } }
        private decimal _SportBookCommis;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal StoringCtrCommis { get { return _StoringCtrCommis; } set { ReportPropertyChanging("StoringCtrCommis"); _StoringCtrCommis = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCtrCommis"); } }
        private decimal _StoringCtrCommis;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal AmountFirst { get { return _AmountFirst; } set { ReportPropertyChanging("AmountFirst"); _AmountFirst = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountFirst"); } }
        private decimal _AmountFirst;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal AmountSecond { get { return _AmountSecond; } set { ReportPropertyChanging("AmountSecond"); _AmountSecond = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountSecond"); } }
        private decimal _AmountSecond;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal AmountThird { get { return _AmountThird; } set { ReportPropertyChanging("AmountThird"); _AmountThird = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountThird"); } }
        private decimal _AmountThird;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal AmountPrize { get { return _AmountPrize; } set { ReportPropertyChanging("AmountPrize"); _AmountPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountPrize"); } }
        private decimal _AmountPrize;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal AmountAlterPrize { get { return _AmountAlterPrize; } set { ReportPropertyChanging("AmountAlterPrize"); _AmountAlterPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountAlterPrize"); } }
        private decimal _AmountAlterPrize;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public short AmountDirects { get { return _AmountDirects; } set { ReportPropertyChanging("AmountDirects"); _AmountDirects = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountDirects"); } }
        private short _AmountDirects;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public short AmountCombineds { get { return _AmountCombineds; } set { ReportPropertyChanging("AmountCombineds"); _AmountCombineds = StructuralObject.SetValidValue(value); ReportPropertyChanged("AmountCombineds"); } }
        private short _AmountCombineds;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Numbers { get { return _Numbers; } set { ReportPropertyChanging("Numbers"); _Numbers = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Numbers"); } }
        private string _Numbers;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? LimitProfileId { get { return _LimitProfileId; } set { ReportPropertyChanging("LimitProfileId"); _LimitProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LimitProfileId"); } }
        private int? _LimitProfileId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? EntityCode { get { return _EntityCode; } set { ReportPropertyChanging("EntityCode"); _EntityCode = StructuralObject.SetValidValue(value); ReportPropertyChanged("EntityCode"); } }
        private int? _EntityCode;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal LottoHoldbackValue { get { return _LottoHoldbackValue; } set { ReportPropertyChanging("LottoHoldbackValue"); _LottoHoldbackValue = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoHoldbackValue"); } }
        private decimal _LottoHoldbackValue;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public double? ExchangeUnit { get { return _ExchangeUnit; } set { ReportPropertyChanging("ExchangeUnit"); _ExchangeUnit = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExchangeUnit"); } }
        private double? _ExchangeUnit;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBetDetails_LotBets", "Bet")]
        public Bet Bet
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bet>("LottoModel.FK_LotBetDetails_LotBets", "Bet").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bet>("LottoModel.FK_LotBetDetails_LotBets", "Bet").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Bet> BetReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bet>("LottoModel.FK_LotBetDetails_LotBets", "Bet"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bet>("LottoModel.FK_LotBetDetails_LotBets", "Bet", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_LotBetDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotBetDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotBetDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("LottoModel.FK_LotBetDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("LottoModel.FK_LotBetDetails_BanBetTypes", "BetType", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="AggregatePayment")]
    public partial class AggregatePayment : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccPaymentDetails_AccAggregatePayments", "PaymentDetail")]
        public EntityCollection<PaymentDetail> PaymentDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentDetail>("LottoModel.FK_AccPaymentDetails_AccAggregatePayments", "PaymentDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentDetail>("LottoModel.FK_AccPaymentDetails_AccAggregatePayments", "PaymentDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="PaymentDetail")]
    public partial class PaymentDetail : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AggregatePaymentId { get { return _AggregatePaymentId; } set { ReportPropertyChanging("AggregatePaymentId"); _AggregatePaymentId = StructuralObject.SetValidValue(value); ReportPropertyChanged("AggregatePaymentId"); } }
        private int _AggregatePaymentId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BetId { get { return _BetId; } set { ReportPropertyChanging("BetId"); _BetId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetId"); } }
        private int _BetId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Amount { get { return _Amount; } set { ReportPropertyChanging("Amount"); _Amount = StructuralObject.SetValidValue(value); ReportPropertyChanged("Amount"); } }
        private decimal _Amount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public TimeSpan Time { get { return _Time; } set { ReportPropertyChanging("Time"); _Time = StructuralObject.SetValidValue(value); ReportPropertyChanged("Time"); } }
        private TimeSpan _Time;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccPaymentDetails_AccAggregatePayments", "AggregatePayment")]
        public AggregatePayment AggregatePayment
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregatePayment>("LottoModel.FK_AccPaymentDetails_AccAggregatePayments", "AggregatePayment").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregatePayment>("LottoModel.FK_AccPaymentDetails_AccAggregatePayments", "AggregatePayment").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<AggregatePayment> AggregatePaymentReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregatePayment>("LottoModel.FK_AccPaymentDetails_AccAggregatePayments", "AggregatePayment"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AggregatePayment>("LottoModel.FK_AccPaymentDetails_AccAggregatePayments", "AggregatePayment", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="ExpenseCode")]
    public partial class ExpenseCode : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Detail { get { return _Detail; } set { ReportPropertyChanging("Detail"); _Detail = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Detail"); } }
        private string _Detail;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="AggregateExpense")]
    public partial class AggregateExpense : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccExpenseDetails_AccAggregateExpenses", "ExpenseDetail")]
        public EntityCollection<ExpenseDetail> ExpenseDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExpenseDetail>("LottoModel.FK_AccExpenseDetails_AccAggregateExpenses", "ExpenseDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExpenseDetail>("LottoModel.FK_AccExpenseDetails_AccAggregateExpenses", "ExpenseDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="ExpenseDetail")]
    public partial class ExpenseDetail : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AggregateExpenseId { get { return _AggregateExpenseId; } set { ReportPropertyChanging("AggregateExpenseId"); _AggregateExpenseId = StructuralObject.SetValidValue(value); ReportPropertyChanged("AggregateExpenseId"); } }
        private int _AggregateExpenseId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int ExpenseCodeId { get { return _ExpenseCodeId; } set { ReportPropertyChanging("ExpenseCodeId"); _ExpenseCodeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExpenseCodeId"); } }
        private int _ExpenseCodeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Amount { get { return _Amount; } set { ReportPropertyChanging("Amount"); _Amount = StructuralObject.SetValidValue(value); ReportPropertyChanged("Amount"); } }
        private decimal _Amount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccExpenseDetails_AccAggregateExpenses", "AggregateExpense")]
        public AggregateExpense AggregateExpense
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregateExpense>("LottoModel.FK_AccExpenseDetails_AccAggregateExpenses", "AggregateExpense").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregateExpense>("LottoModel.FK_AccExpenseDetails_AccAggregateExpenses", "AggregateExpense").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<AggregateExpense> AggregateExpenseReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregateExpense>("LottoModel.FK_AccExpenseDetails_AccAggregateExpenses", "AggregateExpense"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AggregateExpense>("LottoModel.FK_AccExpenseDetails_AccAggregateExpenses", "AggregateExpense", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccExpenseDetails_AccExpenseCodes", "ExpenseCode")]
        public ExpenseCode ExpenseCode
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExpenseCode>("LottoModel.FK_AccExpenseDetails_AccExpenseCodes", "ExpenseCode").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExpenseCode>("LottoModel.FK_AccExpenseDetails_AccExpenseCodes", "ExpenseCode").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<ExpenseCode> ExpenseCodeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExpenseCode>("LottoModel.FK_AccExpenseDetails_AccExpenseCodes", "ExpenseCode"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExpenseCode>("LottoModel.FK_AccExpenseDetails_AccExpenseCodes", "ExpenseCode", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="IncomeCode")]
    public partial class IncomeCode : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Detail { get { return _Detail; } set { ReportPropertyChanging("Detail"); _Detail = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Detail"); } }
        private string _Detail;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="AggregateIncome")]
    public partial class AggregateIncome : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccIncomeDetails_AccAggregateIncomes", "IncomeDetail")]
        public EntityCollection<IncomeDetail> IncomeDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IncomeDetail>("LottoModel.FK_AccIncomeDetails_AccAggregateIncomes", "IncomeDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IncomeDetail>("LottoModel.FK_AccIncomeDetails_AccAggregateIncomes", "IncomeDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="IncomeDetail")]
    public partial class IncomeDetail : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AggregateIncomeId { get { return _AggregateIncomeId; } set { ReportPropertyChanging("AggregateIncomeId"); _AggregateIncomeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("AggregateIncomeId"); } }
        private int _AggregateIncomeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int IncomeCodeId { get { return _IncomeCodeId; } set { ReportPropertyChanging("IncomeCodeId"); _IncomeCodeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("IncomeCodeId"); } }
        private int _IncomeCodeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Amount { get { return _Amount; } set { ReportPropertyChanging("Amount"); _Amount = StructuralObject.SetValidValue(value); ReportPropertyChanged("Amount"); } }
        private decimal _Amount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccIncomeDetails_AccAggregateIncomes", "AggregateIncome")]
        public AggregateIncome AggregateIncome
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregateIncome>("LottoModel.FK_AccIncomeDetails_AccAggregateIncomes", "AggregateIncome").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregateIncome>("LottoModel.FK_AccIncomeDetails_AccAggregateIncomes", "AggregateIncome").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<AggregateIncome> AggregateIncomeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AggregateIncome>("LottoModel.FK_AccIncomeDetails_AccAggregateIncomes", "AggregateIncome"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AggregateIncome>("LottoModel.FK_AccIncomeDetails_AccAggregateIncomes", "AggregateIncome", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccIncomeDetails_AccIncomeCodes", "IncomeCode")]
        public IncomeCode IncomeCode
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncomeCode>("LottoModel.FK_AccIncomeDetails_AccIncomeCodes", "IncomeCode").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncomeCode>("LottoModel.FK_AccIncomeDetails_AccIncomeCodes", "IncomeCode").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<IncomeCode> IncomeCodeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncomeCode>("LottoModel.FK_AccIncomeDetails_AccIncomeCodes", "IncomeCode"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IncomeCode>("LottoModel.FK_AccIncomeDetails_AccIncomeCodes", "IncomeCode", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="MachineType")]
    public partial class MachineType : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public bool JackPot { get { return _JackPot; } set { ReportPropertyChanging("JackPot"); _JackPot = StructuralObject.SetValidValue(value); ReportPropertyChanged("JackPot"); } }
        private bool _JackPot;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccMachines_AccMachineTypes", "Machine")]
        public EntityCollection<Machine> Machines
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Machine>("LottoModel.FK_AccMachines_AccMachineTypes", "Machine"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Machine>("LottoModel.FK_AccMachines_AccMachineTypes", "Machine", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Machine")]
    public partial class Machine : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string MachineCode { get { return _MachineCode; } set { ReportPropertyChanging("MachineCode"); _MachineCode = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("MachineCode"); } }
        private string _MachineCode;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int SportBookId { get { return _SportBookId; } set { ReportPropertyChanging("SportBookId"); _SportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookId"); } }
        private int _SportBookId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int MachineTypeId { get { return _MachineTypeId; } set { ReportPropertyChanging("MachineTypeId"); _MachineTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("MachineTypeId"); } }
        private int _MachineTypeId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal ValueCoins { get { return _ValueCoins; } set { ReportPropertyChanging("ValueCoins"); _ValueCoins = StructuralObject.SetValidValue(value); ReportPropertyChanged("ValueCoins"); } }
        private decimal _ValueCoins;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int StartControlNumber { get { return _StartControlNumber; } set { ReportPropertyChanging("StartControlNumber"); _StartControlNumber = StructuralObject.SetValidValue(value); ReportPropertyChanged("StartControlNumber"); } }
        private int _StartControlNumber;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccMachines_AccMachineTypes", "MachineType")]
        public MachineType MachineType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MachineType>("LottoModel.FK_AccMachines_AccMachineTypes", "MachineType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MachineType>("LottoModel.FK_AccMachines_AccMachineTypes", "MachineType").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<MachineType> MachineTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MachineType>("LottoModel.FK_AccMachines_AccMachineTypes", "MachineType"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MachineType>("LottoModel.FK_AccMachines_AccMachineTypes", "MachineType", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccMachineDetails_AccMachines", "MachineDetail")]
        public EntityCollection<MachineDetail> MachineDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MachineDetail>("LottoModel.FK_AccMachineDetails_AccMachines", "MachineDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MachineDetail>("LottoModel.FK_AccMachineDetails_AccMachines", "MachineDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="MachineDetail")]
    public partial class MachineDetail : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int MachineId { get { return _MachineId; } set { ReportPropertyChanging("MachineId"); _MachineId = StructuralObject.SetValidValue(value); ReportPropertyChanged("MachineId"); } }
        private int _MachineId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int CoinsIn { get { return _CoinsIn; } set { ReportPropertyChanging("CoinsIn"); _CoinsIn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CoinsIn"); } }
        private int _CoinsIn;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int CoinsOut { get { return _CoinsOut; } set { ReportPropertyChanging("CoinsOut"); _CoinsOut = StructuralObject.SetValidValue(value); ReportPropertyChanged("CoinsOut"); } }
        private int _CoinsOut;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("LottoModel", "FK_AccMachineDetails_AccMachines", "Machine")]
        public Machine Machine
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Machine>("LottoModel.FK_AccMachineDetails_AccMachines", "Machine").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Machine>("LottoModel.FK_AccMachineDetails_AccMachines", "Machine").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<Machine> MachineReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Machine>("LottoModel.FK_AccMachineDetails_AccMachines", "Machine"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Machine>("LottoModel.FK_AccMachineDetails_AccMachines", "Machine", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="Settings")]
    public partial class Settings : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string CompanyName { get { return _CompanyName; } set { ReportPropertyChanging("CompanyName"); _CompanyName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("CompanyName"); } }
        private string _CompanyName;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int TicketExpirationDays { get { return _TicketExpirationDays; } set { ReportPropertyChanging("TicketExpirationDays"); _TicketExpirationDays = StructuralObject.SetValidValue(value); ReportPropertyChanged("TicketExpirationDays"); } }
        private int _TicketExpirationDays;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LottoModel", Name="LogLoggingRecord")]
    public partial class LogLoggingRecord : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int UserId { get { return _UserId; } set { ReportPropertyChanging("UserId"); _UserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserId"); } }
        private int _UserId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime LoginDate { get { return _LoginDate; } set { ReportPropertyChanging("LoginDate"); _LoginDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("LoginDate"); } }
        private DateTime _LoginDate;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public DateTime? LogoutDate { get { return _LogoutDate; } set { ReportPropertyChanging("LogoutDate"); _LogoutDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("LogoutDate"); } }
        private DateTime? _LogoutDate;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string SecretCode { get { return _SecretCode; } set { ReportPropertyChanging("SecretCode"); _SecretCode = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SecretCode"); } }
        private string _SecretCode;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string TerminalSerial { get { return _TerminalSerial; } set { ReportPropertyChanging("TerminalSerial"); _TerminalSerial = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("TerminalSerial"); } }
        private string _TerminalSerial;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? TerminalId { get { return _TerminalId; } set { ReportPropertyChanging("TerminalId"); _TerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalId"); } }
        private int? _TerminalId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;
    }
}
