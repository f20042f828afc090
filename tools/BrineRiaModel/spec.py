# The BrineRia models (LottoEntities, RechargeEntities): entities, keys, tables and foreign-key associations.
# E(entity, table, entity set, ["Column:type"], ...): types i int, b byte (tinyint), s short, m money, f float,
# bit, dt datetime, d date, t time, g guid, vN varchar(N), nN nvarchar(N); "?" = nullable.
# A(association, principal, dependent, FK column, principal navigation, dependent navigation).

PROFILE_FKS = ['CommisProfile:i?', 'PricesProfile:i?', 'LimitsProfile:i?']

lotto_ents = [
    # tables shared with the Gambling model
    E('Users', 'BanUsers', 'UsersSet', ['Id:i', 'UserId:g?', 'Name:v30', 'PartnershipId:i?', 'SportBookId:i?', 'TerminalId:i?',
        'StoringCenterId:i?', 'Status:b'] + PROFILE_FKS, shared=True, track=True),
    E('BanSportBook', 'BanSportBooks', 'BanSportBooks', ['Id:i', 'Name:v50', 'Status:b', 'StoringCenterId:i?'] + PROFILE_FKS, shared=True),
    E('BanTerminal', 'BanTerminals', 'BanTerminals', ['Id:i', 'TerminalId:i', 'Status:b', 'SportBookId:i?', 'StoringCenterId:i?'] + PROFILE_FKS, shared=True),
    E('BanStoringCenter', 'BanStoringCenters', 'BanStoringCenters', ['Id:i', 'Name:v50', 'Status:b'] + PROFILE_FKS, shared=True),
    E('CommissionProfile', 'ConfCommissionProfiles', 'CommissionProfiles', ['Id:i', 'Profile:v50', 'Status:b'], shared=True, track=True),
    E('CommissionProfileDetail', 'ConfCommissionProfileDetails', 'CommissionProfileDetails', ['Id:i', 'CommissionProfileId:i', 'BetTypeId:i', 'LottoId:i?',
        'UserCommission:f', 'TerminalCommission:f', 'SportBookCommission:f', 'StoringCenterCommission:f', 'OverUtilityCommission:f'], shared=True),
    E('ValuePaymentProfile', 'LotValuePaymentProfiles', 'ValuePaymentProfiles', ['Id:i', 'Profile:v50', 'Status:b'], shared=True, track=True),
    E('ValuePaymentProfileDetail', 'LotValuePaymentProfileDetails', 'ValuePaymentProfileDetails', ['Id:i', 'ValuePaymentProfileId:i', 'BetTypeId:i', 'LottoId:i?',
        'TWinAmount:m', 'TWinAmountFirst:m', 'TWinAmountSecond:m', 'TWinAmountThird:m', 'TWinAlterAmount:m', 'TWinDirectBets:m', 'TWinCombinedBets:m'], shared=True),
    E('LimitBetTypeProfile', 'LotLimitBetTypeProfiles', 'LimitBetTypeProfiles', ['Id:i', 'Profile:v50', 'Status:b'], shared=True, track=True),
    E('LimitBetTypeProfileDetail', 'LotLimitBetTypeProfileDetails', 'LimitBetTypeProfileDetails', ['Id:i', 'LimitBetTypeProfileId:i', 'BetTypeId:i',
        'Lottos:v100', 'MaxValueOnLine:m', 'MaxValueOffLine:m'], shared=True),
    # lottery
    E('Lottery', 'LotLottos', 'Lotteries', ['Id:i', 'Name:v50', 'PrintName:v50?', 'DisplayName:v50?', 'DigitsPerPrize:i', 'PrizesNumber:i',
        'CloseTimeMon:t?', 'CloseTimeTue:t?', 'CloseTimeWed:t?', 'CloseTimeThu:t?', 'CloseTimeFri:t?', 'CloseTimeSat:t?', 'CloseTimeSun:t?',
        'LogoURL:v255?', 'Status:b'], track=True),
    E('Result', 'LotResults', 'Results', ['Id:i', 'LottoId:i', 'Date:d', 'Prizes:v50', 'Status:b'], track=True),
    E('BetType', 'BanBetTypes', 'BetTypes', ['Id:i', 'Name:n50', 'Winner:m', 'Second:m', 'Thrird:m', 'ApplyPrize:bit', 'AlterPrize:bit',
        'BetNumbers:b?', 'UseExchangeUnit:bit', 'Status:b'], shared=True, track=True),
    E('LotteryCompatibleBetType', 'LotLotteryCompatibleBetTypes', 'LotteryCompatibleBetTypes', ['Id:i', 'BetTypeId:i', 'LottoId:i', 'IsMandatory:bit']),
    E('IncompatibleBetType', 'LotIncompatibleBetTypes', 'IncompatibleBetTypes', ['Id:i', 'BaseBetTypeId:i', 'AssociatedBetTypeId:i']),
    E('RestrictedNumber', 'LotRestrictedNumbers', 'RestrictedNumbers', ['Id:i', 'BetTypeId:i', 'LottoId:v100', 'Numbers:v100', 'Date:d', 'FinalDate:d',
        'ActionToTake:bit', 'MaxAmount:m', 'Status:b'], track=True),
    E('RestrictedNumberEntity', 'LotRestrictedNumberEntities', 'RestrictedNumberEntities', ['Id:i', 'RestrictedNumberId:i', 'StoringCenterId:i?',
        'SportBookId:i?', 'TerminalId:i?']),
    E('Surplus', 'LotSurpluses', 'Surpluses', ['Id:i', 'PartnershipId:i', 'LottoDate:d', 'Order:i', 'Maximum:m', 'Status:b'], track=True),
    E('UserBetTypeRetention', 'LotUserBetTypeRetentions', 'UserBetTypeRetentions', ['Id:i', 'UserId:i', 'BetTypeId:i', 'Percentage:f'], track=True),
    # lottery tickets (src/Models/ModelClasses.cs maps the same tables with LINQ to SQL)
    E('Bet', 'LotBets', 'Bets', ['Id:i', 'SecretCode:v20?', 'TotalAmount:m', 'Date:d', 'Time:t', 'DateDrawing:d', 'WinnerAmount:m?', 'Status:b',
        'GamblerId:i', 'TerminalId:i', 'SportBookId:i', 'UserId:i', 'CreationDate:dt?', 'CreatedBy:n256?', 'ModifiedDate:dt?', 'ModifiedBy:n256?',
        'StoringCenterId:i', 'AuditNumber:i', 'AutoVoid:bit?', 'IsOffLine:bit', 'TransactionSource:b?', 'TotalCommision:m', 'AdditionalInfoId:i',
        'LottoHoldBackValue:m?']),
    E('BetDetail', 'LotBetDetails', 'BetDetails', ['Id:i', 'BetId:i', 'BetTypeId:i', 'Prize:m', 'Amount:m', 'WinnerAmount:m', 'TicketOrder:s?',
        'LottoId:v30', 'Status:b?', 'CreationDate:dt?', 'CreatedBy:n256?', 'ModifiedDate:dt?', 'ModifiedBy:n256?', 'UserCommis:m', 'TerminalCommis:m',
        'SportBookCommis:m', 'StoringCtrCommis:m', 'AmountFirst:m', 'AmountSecond:m', 'AmountThird:m', 'AmountPrize:m', 'AmountAlterPrize:m',
        'AmountDirects:s', 'AmountCombineds:s', 'Numbers:v16', 'LimitProfileId:i?', 'EntityCode:i?', 'LottoHoldbackValue:m', 'ExchangeUnit:f?']),
    # accounting
    E('AggregatePayment', 'AccAggregatePayments', 'AggregatePayments', ['Id:i', 'SportBookId:i', 'Date:d', 'Status:b'], track=True),
    E('PaymentDetail', 'AccPaymentDetails', 'PaymentDetails', ['Id:i', 'AggregatePaymentId:i', 'BetId:i', 'Amount:m', 'Time:t', 'Status:b'], track=True),
    E('ExpenseCode', 'AccExpenseCodes', 'ExpenseCodes', ['Id:i', 'Detail:v100', 'Status:b'], track=True),
    E('AggregateExpense', 'AccAggregateExpenses', 'AggregateExpenses', ['Id:i', 'SportBookId:i', 'Date:d', 'Status:b'], track=True),
    E('ExpenseDetail', 'AccExpenseDetails', 'ExpenseDetails', ['Id:i', 'AggregateExpenseId:i', 'ExpenseCodeId:i', 'Amount:m', 'Status:b'], track=True),
    E('IncomeCode', 'AccIncomeCodes', 'IncomeCodes', ['Id:i', 'Detail:v100', 'Status:b'], track=True),
    E('AggregateIncome', 'AccAggregateIncomes', 'AggregateIncomes', ['Id:i', 'SportBookId:i', 'Date:d', 'Status:b'], track=True),
    E('IncomeDetail', 'AccIncomeDetails', 'IncomeDetails', ['Id:i', 'AggregateIncomeId:i', 'IncomeCodeId:i', 'Amount:m', 'Status:b'], track=True),
    E('MachineType', 'AccMachineTypes', 'MachineTypes', ['Id:i', 'Name:v50', 'JackPot:bit', 'Status:b'], track=True),
    E('Machine', 'AccMachines', 'Machines', ['Id:i', 'MachineCode:v50', 'SportBookId:i', 'MachineTypeId:i', 'ValueCoins:m', 'Status:b'], track=True),
    E('MachineDetail', 'AccMachineDetails', 'MachineDetails', ['Id:i', 'MachineId:i', 'Date:d', 'CoinsIn:i', 'CoinsOut:i', 'Status:b'], track=True),
    # general
    E('Settings', 'ConfSettings', 'SettingsSet', ['Id:i', 'CompanyName:v100?', 'TicketExpirationDays:i'], track=True),
    E('LogLoggingRecord', 'LogLoggingRecords', 'LogLoggingRecords', ['Id:i', 'UserId:i', 'LoginDate:dt', 'LogoutDate:dt?'], track=True),
]

def profile_assocs(profile, fk, short):
    return [A(f'FK_{t}_{short}', profile, e, fk, nav, profile)
            for (e, t, nav) in (('Users', 'BanUsers', 'Users'), ('BanSportBook', 'BanSportBooks', 'SportBooks'),
                                ('BanTerminal', 'BanTerminals', 'Terminals'), ('BanStoringCenter', 'BanStoringCenters', 'StoringCenters'))]

lotto_assocs = (
    profile_assocs('CommissionProfile', 'CommisProfile', 'ConfCommissionProfiles') +
    profile_assocs('ValuePaymentProfile', 'PricesProfile', 'LotValuePaymentProfiles') +
    profile_assocs('LimitBetTypeProfile', 'LimitsProfile', 'LotLimitBetTypeProfiles') + [
    A('FK_ConfCommissionProfileDetails_ConfCommissionProfiles', 'CommissionProfile', 'CommissionProfileDetail', 'CommissionProfileId', 'Details', 'CommissionProfile'),
    A('FK_ConfCommissionProfileDetails_BanBetTypes', 'BetType', 'CommissionProfileDetail', 'BetTypeId', None, 'BetType'),
    A('FK_ConfCommissionProfileDetails_LotLottos', 'Lottery', 'CommissionProfileDetail', 'LottoId', None, 'Lottery'),
    A('FK_LotValuePaymentProfileDetails_LotValuePaymentProfiles', 'ValuePaymentProfile', 'ValuePaymentProfileDetail', 'ValuePaymentProfileId', 'Details', 'ValuePaymentProfile'),
    A('FK_LotValuePaymentProfileDetails_BanBetTypes', 'BetType', 'ValuePaymentProfileDetail', 'BetTypeId', None, 'BetType'),
    A('FK_LotValuePaymentProfileDetails_LotLottos', 'Lottery', 'ValuePaymentProfileDetail', 'LottoId', None, 'Lottery'),
    A('FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles', 'LimitBetTypeProfile', 'LimitBetTypeProfileDetail', 'LimitBetTypeProfileId', 'Details', 'LimitBetTypeProfile'),
    A('FK_LotLimitBetTypeProfileDetails_BanBetTypes', 'BetType', 'LimitBetTypeProfileDetail', 'BetTypeId', None, 'BetType'),
    A('FK_LotResults_LotLottos', 'Lottery', 'Result', 'LottoId', 'Results', 'Lottery'),
    A('FK_LotLotteryCompatibleBetTypes_BanBetTypes', 'BetType', 'LotteryCompatibleBetType', 'BetTypeId', 'LotteryCompatibleBetTypes', 'BetType'),
    A('FK_LotLotteryCompatibleBetTypes_LotLottos', 'Lottery', 'LotteryCompatibleBetType', 'LottoId', 'LotteryCompatibleBetTypes', 'Lottery'),
    A('FK_LotIncompatibleBetTypes_BanBetTypes_Base', 'BetType', 'IncompatibleBetType', 'BaseBetTypeId', None, 'BaseBetType'),
    A('FK_LotIncompatibleBetTypes_BanBetTypes_Associated', 'BetType', 'IncompatibleBetType', 'AssociatedBetTypeId', None, 'AssociatedBetType'),
    A('FK_LotRestrictedNumbers_BanBetTypes', 'BetType', 'RestrictedNumber', 'BetTypeId', None, 'BetType'),
    A('FK_LotRestrictedNumberEntities_LotRestrictedNumbers', 'RestrictedNumber', 'RestrictedNumberEntity', 'RestrictedNumberId', 'Entities', 'RestrictedNumber'),
    A('FK_LotRestrictedNumberEntities_BanStoringCenters', 'BanStoringCenter', 'RestrictedNumberEntity', 'StoringCenterId', None, 'StoringCenter'),
    A('FK_LotRestrictedNumberEntities_BanSportBooks', 'BanSportBook', 'RestrictedNumberEntity', 'SportBookId', None, 'SportBook'),
    A('FK_LotRestrictedNumberEntities_BanTerminals', 'BanTerminal', 'RestrictedNumberEntity', 'TerminalId', None, 'Terminal'),
    A('FK_LotUserBetTypeRetentions_BanUsers', 'Users', 'UserBetTypeRetention', 'UserId', 'UserBetTypeRetentions', 'User'),
    A('FK_LotUserBetTypeRetentions_BanBetTypes', 'BetType', 'UserBetTypeRetention', 'BetTypeId', None, 'BetType'),
    A('FK_LotBetDetails_LotBets', 'Bet', 'BetDetail', 'BetId', 'BetDetails', 'Bet'),
    A('FK_LotBetDetails_BanBetTypes', 'BetType', 'BetDetail', 'BetTypeId', None, 'BetType'),
    A('FK_LotBets_BanUsers', 'Users', 'Bet', 'UserId', None, 'User'),
    A('FK_LotBets_BanSportBooks', 'BanSportBook', 'Bet', 'SportBookId', None, 'SportBook'),
    A('FK_LotBets_BanTerminals', 'BanTerminal', 'Bet', 'TerminalId', None, 'Terminal'),
    A('FK_LotBets_BanStoringCenters', 'BanStoringCenter', 'Bet', 'StoringCenterId', None, 'StoringCenter'),
    A('FK_AccPaymentDetails_AccAggregatePayments', 'AggregatePayment', 'PaymentDetail', 'AggregatePaymentId', 'PaymentDetails', 'AggregatePayment'),
    A('FK_AccExpenseDetails_AccAggregateExpenses', 'AggregateExpense', 'ExpenseDetail', 'AggregateExpenseId', 'ExpenseDetails', 'AggregateExpense'),
    A('FK_AccExpenseDetails_AccExpenseCodes', 'ExpenseCode', 'ExpenseDetail', 'ExpenseCodeId', None, 'ExpenseCode'),
    A('FK_AccIncomeDetails_AccAggregateIncomes', 'AggregateIncome', 'IncomeDetail', 'AggregateIncomeId', 'IncomeDetails', 'AggregateIncome'),
    A('FK_AccIncomeDetails_AccIncomeCodes', 'IncomeCode', 'IncomeDetail', 'IncomeCodeId', None, 'IncomeCode'),
    A('FK_AccMachines_AccMachineTypes', 'MachineType', 'Machine', 'MachineTypeId', 'Machines', 'MachineType'),
    A('FK_AccMachineDetails_AccMachines', 'Machine', 'MachineDetail', 'MachineId', 'MachineDetails', 'Machine'),
])

recharge_ents = [
    E('RechargeProduct', 'RechargeProducts', 'RechargeProducts', ['ProductId:b', 'Name:v30'], key='ProductId', ident=False),
    E('Recharge', 'Recharges', 'Recharges', ['Id:i', 'PhoneNumber:v20', 'ProductId:b', 'RechargeAmount:m', 'Date:d', 'Time:t', 'TerminalId:i',
        'RechargeAccountId:i?', 'Status:b'], track=True),
    E('RechargeAccount', 'RechargeAccounts', 'RechargeAccounts', ['RechargeAccountId:i', 'AccountType:v1', 'AccountId:i', 'AccountName:v100?',
        'ProductId:b', 'Balance:m', 'LastUpdate:dt', 'Status:b'], key='RechargeAccountId', track=True),
    E('RechargeCommissionProfile', 'RechargeCommissionProfiles', 'RechargeCommissionProfiles', ['Id:i', 'Profile:v50', 'Status:b'], track=True),
    E('RechargeCommissionProfileDetail', 'RechargeCommissionProfileDetails', 'RechargeCommissionProfileDetails', ['Id:i', 'RechargeCommissionProfileId:i',
        'ProductId:b', 'CommisUser:f', 'CommisTerminal:f', 'CommisSportBook:f', 'CommisStoringCenter:f', 'CommisUserOverUtility:f']),
    E('RechargeBanUserCommissionProfile', 'RechargeBanUserCommissionProfiles', 'RechargeBanUserCommissionProfiles', ['Id:i', 'RechargeCommissionProfileId:i', 'BanUserId:i']),
    E('RechargeBanTerminalCommissionProfile', 'RechargeBanTerminalCommissionProfiles', 'RechargeBanTerminalCommissionProfiles', ['Id:i', 'RechargeCommissionProfileId:i', 'BanTerminalId:i']),
    E('RechargeBanSportBookCommissionProfile', 'RechargeBanSportBookCommissionProfiles', 'RechargeBanSportBookCommissionProfiles', ['Id:i', 'RechargeCommissionProfileId:i', 'BanSportBookId:i']),
    E('RechargeBanStoringCenterCommissionProfile', 'RechargeBanStoringCenterCommissionProfiles', 'RechargeBanStoringCenterCommissionProfiles', ['Id:i', 'RechargeCommissionProfileId:i', 'BanStoringCenterId:i']),
    E('RechargeBanSportBookGroup', 'RechargeBanSportBookGroups', 'RechargeBanSportBookGroups', ['Id:i', 'Name:v50', 'StoringCenterId:i', 'Status:b'], track=True),
    E('RechargeBanSportBookGroupDetail', 'RechargeBanSportBookGroupDetails', 'RechargeBanSportBookGroupDetails', ['Id:i', 'RechargeBanSportBookGroupId:i',
        'BanSportBookId:i'], track=True),
]

recharge_assocs = [
    A('FK_Recharges_RechargeProducts', 'RechargeProduct', 'Recharge', 'ProductId', None, 'RechargeProduct'),
    A('FK_RechargeAccounts_RechargeProducts', 'RechargeProduct', 'RechargeAccount', 'ProductId', None, 'RechargeProduct'),
    A('FK_RechargeCommissionProfileDetails_RechargeProducts', 'RechargeProduct', 'RechargeCommissionProfileDetail', 'ProductId', None, 'RechargeProduct'),
    A('FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles', 'RechargeCommissionProfile', 'RechargeCommissionProfileDetail',
      'RechargeCommissionProfileId', 'RechargeCommissionProfileDetails', 'RechargeCommissionProfile'),
] + [A(f'FK_Recharge{k}CommissionProfiles_RechargeCommissionProfiles', 'RechargeCommissionProfile', f'Recharge{k}CommissionProfile',
       'RechargeCommissionProfileId', f'Recharge{k}CommissionProfiles', 'RechargeCommissionProfile')
     for k in ('BanUser', 'BanTerminal', 'BanSportBook', 'BanStoringCenter')] + [
    A('FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups', 'RechargeBanSportBookGroup', 'RechargeBanSportBookGroupDetail',
      'RechargeBanSportBookGroupId', 'RechargeBanSportBookGroupDetails', 'RechargeBanSportBookGroup'),
]

LOTTO = model('LottoModel', 'LottoEntities', lotto_ents, lotto_assocs)
RECHARGE = model('RechargeModel', 'RechargeEntities', recharge_ents, recharge_assocs)

SQL_HEADER = '''-- Tables of the BrineRia models: LottoEntities and RechargeEntities (src/BrineRia/Model/Lotto.ssdl,
-- Recharge.ssdl) and the LINQ to SQL classes of BrineRiaLTSDataContext (LotBets, LotBetDetails, LotLottos,
-- LotResults; BanUsers comes from db/20-gambling.sql, aspnet_Users from db/10-membership.sql).
-- Tables the Gambling model also maps are created there; here they only get the columns these models map.
set search_path = dbo, pg_catalog, public;
set client_min_messages = warning;
'''

SQL_FOOTER = open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'footer.sql')).read().rstrip()
