using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("Model", "BanBetTypesPlayerTypes", "PlayerType", RelationshipMultiplicity.Many, typeof(Gambling.Models.PlayerType), "BetType", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetType))]
[assembly: EdmRelationshipAttribute("Model", "BanBoughtPointsGames_DivisionId", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "BanBoughtPointsGames", RelationshipMultiplicity.Many, typeof(Gambling.Models.BoughtPointGame))]
[assembly: EdmRelationshipAttribute("Model", "BanPlayerTeam", "Team", RelationshipMultiplicity.Many, typeof(Gambling.Models.Team), "Player", RelationshipMultiplicity.Many, typeof(Gambling.Models.Player))]
[assembly: EdmRelationshipAttribute("Model", "BanSetupTeasers_DivisionId", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "SetupTeaser", RelationshipMultiplicity.Many, typeof(Gambling.Models.SetupTeaser))]
[assembly: EdmRelationshipAttribute("Model", "BanSportBooks_BanStoringCentersId", "StoringCenter", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.StoringCenter), "SportBook", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBook))]
[assembly: EdmRelationshipAttribute("Model", "BanSportsBets", "Sport", RelationshipMultiplicity.Many, typeof(Gambling.Models.Sport), "BetType", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetType))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBetTemplatesFields_BetTemplatesId", "BetTemplate", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetTemplate), "BetTemplatesField", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetTemplatesField))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBetTemplatesFields_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "BetTemplatesField", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetTemplatesField))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBetTemplates_BanSportsId", "Sport", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Sport), "BetTemplate", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetTemplate))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBetTemplates_DivisionId", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "BetTemplate", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetTemplate))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBetTypes_BetTypePeriodsId", "BetTypePeriod", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetTypePeriod), "BetType", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetType))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBetTypes_BetTypesIdParent", "ParentBetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "BetType", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetType))]
[assembly: EdmRelationshipAttribute("Model", "FKBanBoughtPoints_DivisionId", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "BanBoughtPointsTotals", RelationshipMultiplicity.Many, typeof(Gambling.Models.BoughtPointTotal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanCompatibilityBets_BetTypesIdMaster", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "BetCompatibility", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetCompatibility))]
[assembly: EdmRelationshipAttribute("Model", "FKBanCompatibilityBets_BetTypesIdSlave", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "BetCompatibility", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetCompatibility))]
[assembly: EdmRelationshipAttribute("Model", "FKBanCompatibilityBets_SportsId", "Sport", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Sport), "BetCompatibility", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetCompatibility))]
[assembly: EdmRelationshipAttribute("Model", "FKBanDefineGamePoints_BetTypePeriodsId", "BetTypePeriod", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetTypePeriod), "DefinedGamePoint", RelationshipMultiplicity.Many, typeof(Gambling.Models.DefinedGamePoint))]
[assembly: EdmRelationshipAttribute("Model", "FKBanDefineGamePoints_DivisionId", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "DefinedGamePoint", RelationshipMultiplicity.Many, typeof(Gambling.Models.DefinedGamePoint))]
[assembly: EdmRelationshipAttribute("Model", "FKBanDivision_SportsId", "Sport", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Sport), "Division", RelationshipMultiplicity.Many, typeof(Gambling.Models.Division))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameAvailableBetsWork_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "GameAvailableBet", RelationshipMultiplicity.Many, typeof(Gambling.Models.GameAvailableBet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameAvailableBetsWork_GamePlayersId", "GamePlayer", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.GamePlayer), "BanGameAvailableBetsWork", RelationshipMultiplicity.Many, typeof(Gambling.Models.GameAvailableBet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameAvailableBetsWork_GamesId", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "BanGameAvailableBetsWork", RelationshipMultiplicity.Many, typeof(Gambling.Models.GameAvailableBet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameAvailableBets_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "AuthorizedGameAvailableBet", RelationshipMultiplicity.Many, typeof(Gambling.Models.AuthorizedGameAvailableBet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameAvailableBets_GamePlayersId", "GamePlayer", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.GamePlayer), "GameAvailableBet", RelationshipMultiplicity.Many, typeof(Gambling.Models.AuthorizedGameAvailableBet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameAvailableBets_GamesId", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "GameAvailableBet", RelationshipMultiplicity.Many, typeof(Gambling.Models.AuthorizedGameAvailableBet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameDetails_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "GameDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.GameDetail))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameDetails_GamePlayersId", "GamePlayer", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.GamePlayer), "GameDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.GameDetail))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGameDetails_GamesId", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "GameDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.GameDetail))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamePeriodsPoints_BetTypePeriodsId", "BetTypePeriod", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetTypePeriod), "PeriodPoints", RelationshipMultiplicity.Many, typeof(Gambling.Models.PeriodPoints))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamePeriodsPoints_GamesId", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "BanGamePeriodsPoints", RelationshipMultiplicity.Many, typeof(Gambling.Models.PeriodPoints))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamePlayers_GamesId", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "GamePlayer", RelationshipMultiplicity.Many, typeof(Gambling.Models.GamePlayer))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamePlayers_PlayersIdA", "BanPlayers", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Player), "GamePlayer", RelationshipMultiplicity.Many, typeof(Gambling.Models.GamePlayer))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamePlayers_PlayersIdB", "BanPlayers", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Player), "GamePlayer", RelationshipMultiplicity.Many, typeof(Gambling.Models.GamePlayer))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBetsDetails_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "BetDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetDetail))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBetsDetails_GamesBetsId", "Bet", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Bet), "BetDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetDetail))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_BonusId", "Bonus", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Bonus), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_GamblersId", "Gambler", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Gambler), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_SportBooksId", "SportBook", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.SportBook), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_StoringCentersId", "StoringCenter", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.StoringCenter), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_TerminalsId", "Terminal", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Terminal), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_TicketsTypeItems", "BanTicketsType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TicketType), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGamesBets_UsersId", "User", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.User), "Bet", RelationshipMultiplicity.Many, typeof(Gambling.Models.Bet))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGames_TeamsAliasIdA", "TeamAlias", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TeamAlias), "Game", RelationshipMultiplicity.Many, typeof(Gambling.Models.Game))]
[assembly: EdmRelationshipAttribute("Model", "FKBanGames_TeamsAliasIdB", "TeamAlias", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TeamAlias), "Game", RelationshipMultiplicity.Many, typeof(Gambling.Models.Game))]
[assembly: EdmRelationshipAttribute("Model", "FKBanPlayers_PlayerTypesId", "PlayerType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.PlayerType), "Player", RelationshipMultiplicity.Many, typeof(Gambling.Models.Player))]
[assembly: EdmRelationshipAttribute("Model", "FKBanRoutes_PartnershipsId", "Company", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Company), "Route", RelationshipMultiplicity.Many, typeof(Gambling.Models.Route))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSetupTeasers_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "SetupTeaser", RelationshipMultiplicity.Many, typeof(Gambling.Models.SetupTeaser))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSportBooks_ConfCommissionProfileId", "CommissionProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.CommissionProfile), "SportBook", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBook))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSportBooks_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.LimitBetTypeProfile), "SportBook", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBook))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSportBooks_PartnershipsId", "Company", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Company), "SportBook", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBook))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSportBooks_RoutesId", "Route", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Route), "SportBook", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBook))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSportsNomials_DivisionId", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "SportNomial", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportNomial))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSportsNomials_SportsId", "Sport", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Sport), "SportNomial", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportNomial))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSports_BetTypesId", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "Sport", RelationshipMultiplicity.Many, typeof(Gambling.Models.Sport))]
[assembly: EdmRelationshipAttribute("Model", "FKBanSports_GoalsTypesId", "GoalType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.GoalType), "Sport", RelationshipMultiplicity.Many, typeof(Gambling.Models.Sport))]
[assembly: EdmRelationshipAttribute("Model", "FKBanStoringCenters_ConfCommissionProfileId", "CommissionProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.CommissionProfile), "StoringCenter", RelationshipMultiplicity.Many, typeof(Gambling.Models.StoringCenter))]
[assembly: EdmRelationshipAttribute("Model", "FKBanStoringCenters_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.LimitBetTypeProfile), "StoringCenter", RelationshipMultiplicity.Many, typeof(Gambling.Models.StoringCenter))]
[assembly: EdmRelationshipAttribute("Model", "FKBanStoringCenters_PartnershipsId", "Company", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Company), "StoringCenter", RelationshipMultiplicity.Many, typeof(Gambling.Models.StoringCenter))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTags_GamesId1", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "Tag", RelationshipMultiplicity.Many, typeof(Gambling.Models.Tag))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTags_PlayersId", "Player", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Player), "Tag", RelationshipMultiplicity.Many, typeof(Gambling.Models.Tag))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTags_TeamsAliasId1", "TeamAlias", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TeamAlias), "Tag", RelationshipMultiplicity.Many, typeof(Gambling.Models.Tag))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTeamsAlias_TeamsId", "Team", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Team), "TeamAlias", RelationshipMultiplicity.Many, typeof(Gambling.Models.TeamAlias))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTeams_Divisionid", "Division", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Division), "Team", RelationshipMultiplicity.Many, typeof(Gambling.Models.Team))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTeams_SportsId", "Sport", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Sport), "Team", RelationshipMultiplicity.Many, typeof(Gambling.Models.Team))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTemplatePeriods_BetTemplatesId1", "BetTemplate", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetTemplate), "TemplatePeriod", RelationshipMultiplicity.Many, typeof(Gambling.Models.TemplatePeriod))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTemplatePeriods_BetTypePeriodsId", "BetTypePeriod", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetTypePeriod), "TemplatePeriod", RelationshipMultiplicity.Many, typeof(Gambling.Models.TemplatePeriod))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminalModels_TerminalMakersId", "TerminalMaker", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TerminalMaker), "TerminalModel", RelationshipMultiplicity.Many, typeof(Gambling.Models.TerminalModel))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_ConfCommissionProfileId", "CommissionProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.CommissionProfile), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.LimitBetTypeProfile), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_PartnershipsId", "Company", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Company), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_SportBooksId", "SportBook", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.SportBook), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_StoringCentersId", "StoringCenter", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.StoringCenter), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_TerminalMakersId", "TerminalMaker", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TerminalMaker), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTerminals_TerminalModelsId", "TerminalModel", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TerminalModel), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTicketsbySportBooks_SportBooksId", "SportBook", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.SportBook), "BanTicketsbySportBooks", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBookTicketType))]
[assembly: EdmRelationshipAttribute("Model", "FKBanTicketsbySportBooks_TicketsTypeId", "TicketType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.TicketType), "SportBookTicketType", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBookTicketType))]
[assembly: EdmRelationshipAttribute("Model", "FKBanUsers_ConfCommissionProfileId", "CommissionProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.CommissionProfile), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FKBanUsers_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.LimitBetTypeProfile), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FKBanUsers_PartnershipsId", "Company", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Company), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FKBanUsers_SportBooksId", "SportBook", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.SportBook), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FKBanUsers_TerminalsId", "Terminal", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Terminal), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanGamesBetsDetails_BanGames", "Game", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.Game), "BetDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.BetDetail))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanSportBooks_LotValuePaymentProfiles", "LotValuePaymentProfiles", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.ValuePaymentProfile), "SportBook", RelationshipMultiplicity.Many, typeof(Gambling.Models.SportBook))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanSports_BanBetTypes", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "Sport", RelationshipMultiplicity.Many, typeof(Gambling.Models.Sport))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanStoringCenters_LotValuePaymentProfiles", "LotValuePaymentProfiles", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.ValuePaymentProfile), "StoringCenter", RelationshipMultiplicity.Many, typeof(Gambling.Models.StoringCenter))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanTerminals_LotValuePaymentProfiles", "LotValuePaymentProfiles", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.ValuePaymentProfile), "Terminal", RelationshipMultiplicity.Many, typeof(Gambling.Models.Terminal))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanUsers_LotValuePaymentProfiles", "LotValuePaymentProfiles", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.ValuePaymentProfile), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FK_BanUsers_StoringCenterId", "StoringCenter", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.StoringCenter), "User", RelationshipMultiplicity.Many, typeof(Gambling.Models.User))]
[assembly: EdmRelationshipAttribute("Model", "FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "CommissionProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.CommissionProfile), "ConfCommissionProfileDetails", RelationshipMultiplicity.Many, typeof(Gambling.Models.CommissionProfileDetail))]
[assembly: EdmRelationshipAttribute("Model", "FK_ConfCommissionProfileDetails_BanBetTypes", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "CommissionProfileDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.CommissionProfileDetail))]
[assembly: EdmRelationshipAttribute("Model", "FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "LimitBetTypeProfileDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.LimitBetTypeProfileDetail))]
[assembly: EdmRelationshipAttribute("Model", "FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LotLimitBetTypeProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.LimitBetTypeProfile), "LotLimitBetTypeProfileDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.LimitBetTypeProfileDetail))]
[assembly: EdmRelationshipAttribute("Model", "FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.BetType), "ValuePaymentProfileDetail", RelationshipMultiplicity.Many, typeof(Gambling.Models.ValuePaymentProfileDetail))]
[assembly: EdmRelationshipAttribute("Model", "LotValuePaymentProfileDetails_ValuePaymentProfilesId", "ValuePaymentProfile", RelationshipMultiplicity.ZeroOrOne, typeof(Gambling.Models.ValuePaymentProfile), "LotValuePaymentProfileDetails", RelationshipMultiplicity.Many, typeof(Gambling.Models.ValuePaymentProfileDetail))]

namespace Gambling.Models
{
    public partial class GamblingEntities : ObjectContext
    {
        public GamblingEntities() : base("name=GamblingEntities", "GamblingEntities") { }

        public GamblingEntities(string connectionString) : base(connectionString, "GamblingEntities") { }

        public GamblingEntities(EntityConnection connection) : base(connection, "GamblingEntities") { }

        public ObjectQuery<AuthorizedGameAvailableBet> AuthorizedGameAvailableBetSet
        {
            get { return (_AuthorizedGameAvailableBetSet == null) ? (_AuthorizedGameAvailableBetSet = CreateQuery<AuthorizedGameAvailableBet>("[AuthorizedGameAvailableBetSet]")) : _AuthorizedGameAvailableBetSet; }
        }
        private ObjectQuery<AuthorizedGameAvailableBet> _AuthorizedGameAvailableBetSet;

        public ObjectQuery<Bet> BetSet
        {
            get { return (_BetSet == null) ? (_BetSet = CreateQuery<Bet>("[BetSet]")) : _BetSet; }
        }
        private ObjectQuery<Bet> _BetSet;

        public ObjectQuery<BetCompatibility> BetCompatibilitySet
        {
            get { return (_BetCompatibilitySet == null) ? (_BetCompatibilitySet = CreateQuery<BetCompatibility>("[BetCompatibilitySet]")) : _BetCompatibilitySet; }
        }
        private ObjectQuery<BetCompatibility> _BetCompatibilitySet;

        public ObjectQuery<BetDetail> BetDetailSet
        {
            get { return (_BetDetailSet == null) ? (_BetDetailSet = CreateQuery<BetDetail>("[BetDetailSet]")) : _BetDetailSet; }
        }
        private ObjectQuery<BetDetail> _BetDetailSet;

        public ObjectQuery<BetTemplate> BetTemplateSet
        {
            get { return (_BetTemplateSet == null) ? (_BetTemplateSet = CreateQuery<BetTemplate>("[BetTemplateSet]")) : _BetTemplateSet; }
        }
        private ObjectQuery<BetTemplate> _BetTemplateSet;

        public ObjectQuery<BetTemplatesField> BetTemplatesFieldSet
        {
            get { return (_BetTemplatesFieldSet == null) ? (_BetTemplatesFieldSet = CreateQuery<BetTemplatesField>("[BetTemplatesFieldSet]")) : _BetTemplatesFieldSet; }
        }
        private ObjectQuery<BetTemplatesField> _BetTemplatesFieldSet;

        public ObjectQuery<BetType> BetTypeSet
        {
            get { return (_BetTypeSet == null) ? (_BetTypeSet = CreateQuery<BetType>("[BetTypeSet]")) : _BetTypeSet; }
        }
        private ObjectQuery<BetType> _BetTypeSet;

        public ObjectQuery<BetTypePeriod> BetTypePeriodSet
        {
            get { return (_BetTypePeriodSet == null) ? (_BetTypePeriodSet = CreateQuery<BetTypePeriod>("[BetTypePeriodSet]")) : _BetTypePeriodSet; }
        }
        private ObjectQuery<BetTypePeriod> _BetTypePeriodSet;

        public ObjectQuery<Bonus> BonusSet
        {
            get { return (_BonusSet == null) ? (_BonusSet = CreateQuery<Bonus>("[BonusSet]")) : _BonusSet; }
        }
        private ObjectQuery<Bonus> _BonusSet;

        public ObjectQuery<BoughtPointGame> BoughtPointGameSet
        {
            get { return (_BoughtPointGameSet == null) ? (_BoughtPointGameSet = CreateQuery<BoughtPointGame>("[BoughtPointGameSet]")) : _BoughtPointGameSet; }
        }
        private ObjectQuery<BoughtPointGame> _BoughtPointGameSet;

        public ObjectQuery<BoughtPointTotal> BoughtPointTotalSet
        {
            get { return (_BoughtPointTotalSet == null) ? (_BoughtPointTotalSet = CreateQuery<BoughtPointTotal>("[BoughtPointTotalSet]")) : _BoughtPointTotalSet; }
        }
        private ObjectQuery<BoughtPointTotal> _BoughtPointTotalSet;

        public ObjectQuery<CommissionProfile> CommissionProfiles
        {
            get { return (_CommissionProfiles == null) ? (_CommissionProfiles = CreateQuery<CommissionProfile>("[CommissionProfiles]")) : _CommissionProfiles; }
        }
        private ObjectQuery<CommissionProfile> _CommissionProfiles;

        public ObjectQuery<CommissionProfileDetail> CommissionProfileDetailSet
        {
            get { return (_CommissionProfileDetailSet == null) ? (_CommissionProfileDetailSet = CreateQuery<CommissionProfileDetail>("[CommissionProfileDetailSet]")) : _CommissionProfileDetailSet; }
        }
        private ObjectQuery<CommissionProfileDetail> _CommissionProfileDetailSet;

        public ObjectQuery<Company> CompanySet
        {
            get { return (_CompanySet == null) ? (_CompanySet = CreateQuery<Company>("[CompanySet]")) : _CompanySet; }
        }
        private ObjectQuery<Company> _CompanySet;

        public ObjectQuery<DefinedGamePoint> DefinedGamePointSet
        {
            get { return (_DefinedGamePointSet == null) ? (_DefinedGamePointSet = CreateQuery<DefinedGamePoint>("[DefinedGamePointSet]")) : _DefinedGamePointSet; }
        }
        private ObjectQuery<DefinedGamePoint> _DefinedGamePointSet;

        public ObjectQuery<Division> DivisionSet
        {
            get { return (_DivisionSet == null) ? (_DivisionSet = CreateQuery<Division>("[DivisionSet]")) : _DivisionSet; }
        }
        private ObjectQuery<Division> _DivisionSet;

        public ObjectQuery<Gambler> GamblerSet
        {
            get { return (_GamblerSet == null) ? (_GamblerSet = CreateQuery<Gambler>("[GamblerSet]")) : _GamblerSet; }
        }
        private ObjectQuery<Gambler> _GamblerSet;

        public ObjectQuery<Game> GameSet
        {
            get { return (_GameSet == null) ? (_GameSet = CreateQuery<Game>("[GameSet]")) : _GameSet; }
        }
        private ObjectQuery<Game> _GameSet;

        public ObjectQuery<GameAvailableBet> GameAvailableBetSet
        {
            get { return (_GameAvailableBetSet == null) ? (_GameAvailableBetSet = CreateQuery<GameAvailableBet>("[GameAvailableBetSet]")) : _GameAvailableBetSet; }
        }
        private ObjectQuery<GameAvailableBet> _GameAvailableBetSet;

        public ObjectQuery<GameDetail> GameDetailSet
        {
            get { return (_GameDetailSet == null) ? (_GameDetailSet = CreateQuery<GameDetail>("[GameDetailSet]")) : _GameDetailSet; }
        }
        private ObjectQuery<GameDetail> _GameDetailSet;

        public ObjectQuery<GamePlayer> GamePlayerSet
        {
            get { return (_GamePlayerSet == null) ? (_GamePlayerSet = CreateQuery<GamePlayer>("[GamePlayerSet]")) : _GamePlayerSet; }
        }
        private ObjectQuery<GamePlayer> _GamePlayerSet;

        public ObjectQuery<GoalType> GoalTypeSet
        {
            get { return (_GoalTypeSet == null) ? (_GoalTypeSet = CreateQuery<GoalType>("[GoalTypeSet]")) : _GoalTypeSet; }
        }
        private ObjectQuery<GoalType> _GoalTypeSet;

        public ObjectQuery<LimitBetTypeProfile> LimitBetTypeProfiles
        {
            get { return (_LimitBetTypeProfiles == null) ? (_LimitBetTypeProfiles = CreateQuery<LimitBetTypeProfile>("[LimitBetTypeProfiles]")) : _LimitBetTypeProfiles; }
        }
        private ObjectQuery<LimitBetTypeProfile> _LimitBetTypeProfiles;

        public ObjectQuery<LimitBetTypeProfileDetail> LimitBetTypeProfileDetailSet
        {
            get { return (_LimitBetTypeProfileDetailSet == null) ? (_LimitBetTypeProfileDetailSet = CreateQuery<LimitBetTypeProfileDetail>("[LimitBetTypeProfileDetailSet]")) : _LimitBetTypeProfileDetailSet; }
        }
        private ObjectQuery<LimitBetTypeProfileDetail> _LimitBetTypeProfileDetailSet;

        public ObjectQuery<PeriodPoints> PeriodPointsSet
        {
            get { return (_PeriodPointsSet == null) ? (_PeriodPointsSet = CreateQuery<PeriodPoints>("[PeriodPointsSet]")) : _PeriodPointsSet; }
        }
        private ObjectQuery<PeriodPoints> _PeriodPointsSet;

        public ObjectQuery<Player> PlayerSet
        {
            get { return (_PlayerSet == null) ? (_PlayerSet = CreateQuery<Player>("[PlayerSet]")) : _PlayerSet; }
        }
        private ObjectQuery<Player> _PlayerSet;

        public ObjectQuery<PlayerNomial> PlayerNomialSet
        {
            get { return (_PlayerNomialSet == null) ? (_PlayerNomialSet = CreateQuery<PlayerNomial>("[PlayerNomialSet]")) : _PlayerNomialSet; }
        }
        private ObjectQuery<PlayerNomial> _PlayerNomialSet;

        public ObjectQuery<PlayerType> PlayerTypeSet
        {
            get { return (_PlayerTypeSet == null) ? (_PlayerTypeSet = CreateQuery<PlayerType>("[PlayerTypeSet]")) : _PlayerTypeSet; }
        }
        private ObjectQuery<PlayerType> _PlayerTypeSet;

        public ObjectQuery<Route> RouteSet
        {
            get { return (_RouteSet == null) ? (_RouteSet = CreateQuery<Route>("[RouteSet]")) : _RouteSet; }
        }
        private ObjectQuery<Route> _RouteSet;

        public ObjectQuery<SetupTeaser> SetupTeaserSet
        {
            get { return (_SetupTeaserSet == null) ? (_SetupTeaserSet = CreateQuery<SetupTeaser>("[SetupTeaserSet]")) : _SetupTeaserSet; }
        }
        private ObjectQuery<SetupTeaser> _SetupTeaserSet;

        public ObjectQuery<Sport> SportSet
        {
            get { return (_SportSet == null) ? (_SportSet = CreateQuery<Sport>("[SportSet]")) : _SportSet; }
        }
        private ObjectQuery<Sport> _SportSet;

        public ObjectQuery<SportBook> SportBookSet
        {
            get { return (_SportBookSet == null) ? (_SportBookSet = CreateQuery<SportBook>("[SportBookSet]")) : _SportBookSet; }
        }
        private ObjectQuery<SportBook> _SportBookSet;

        public ObjectQuery<SportBookDailySalesTotal> SportBookDailySalesTotalSet
        {
            get { return (_SportBookDailySalesTotalSet == null) ? (_SportBookDailySalesTotalSet = CreateQuery<SportBookDailySalesTotal>("[SportBookDailySalesTotalSet]")) : _SportBookDailySalesTotalSet; }
        }
        private ObjectQuery<SportBookDailySalesTotal> _SportBookDailySalesTotalSet;

        public ObjectQuery<SportBookTicketType> SportBookTicketTypes
        {
            get { return (_SportBookTicketTypes == null) ? (_SportBookTicketTypes = CreateQuery<SportBookTicketType>("[SportBookTicketTypes]")) : _SportBookTicketTypes; }
        }
        private ObjectQuery<SportBookTicketType> _SportBookTicketTypes;

        public ObjectQuery<SportNomial> SportNomialSet
        {
            get { return (_SportNomialSet == null) ? (_SportNomialSet = CreateQuery<SportNomial>("[SportNomialSet]")) : _SportNomialSet; }
        }
        private ObjectQuery<SportNomial> _SportNomialSet;

        public ObjectQuery<StoringCenter> StoringCenterSet
        {
            get { return (_StoringCenterSet == null) ? (_StoringCenterSet = CreateQuery<StoringCenter>("[StoringCenterSet]")) : _StoringCenterSet; }
        }
        private ObjectQuery<StoringCenter> _StoringCenterSet;

        public ObjectQuery<Tag> TagSet
        {
            get { return (_TagSet == null) ? (_TagSet = CreateQuery<Tag>("[TagSet]")) : _TagSet; }
        }
        private ObjectQuery<Tag> _TagSet;

        public ObjectQuery<Team> TeamSet
        {
            get { return (_TeamSet == null) ? (_TeamSet = CreateQuery<Team>("[TeamSet]")) : _TeamSet; }
        }
        private ObjectQuery<Team> _TeamSet;

        public ObjectQuery<TeamAlias> TeamAliasSet
        {
            get { return (_TeamAliasSet == null) ? (_TeamAliasSet = CreateQuery<TeamAlias>("[TeamAliasSet]")) : _TeamAliasSet; }
        }
        private ObjectQuery<TeamAlias> _TeamAliasSet;

        public ObjectQuery<TemplatePeriod> TemplatePeriodSet
        {
            get { return (_TemplatePeriodSet == null) ? (_TemplatePeriodSet = CreateQuery<TemplatePeriod>("[TemplatePeriodSet]")) : _TemplatePeriodSet; }
        }
        private ObjectQuery<TemplatePeriod> _TemplatePeriodSet;

        public ObjectQuery<Terminal> TerminalSet
        {
            get { return (_TerminalSet == null) ? (_TerminalSet = CreateQuery<Terminal>("[TerminalSet]")) : _TerminalSet; }
        }
        private ObjectQuery<Terminal> _TerminalSet;

        public ObjectQuery<TerminalMaker> TerminalMakerSet
        {
            get { return (_TerminalMakerSet == null) ? (_TerminalMakerSet = CreateQuery<TerminalMaker>("[TerminalMakerSet]")) : _TerminalMakerSet; }
        }
        private ObjectQuery<TerminalMaker> _TerminalMakerSet;

        public ObjectQuery<TerminalModel> TerminalModelSet
        {
            get { return (_TerminalModelSet == null) ? (_TerminalModelSet = CreateQuery<TerminalModel>("[TerminalModelSet]")) : _TerminalModelSet; }
        }
        private ObjectQuery<TerminalModel> _TerminalModelSet;

        public ObjectQuery<TicketType> TicketTypes
        {
            get { return (_TicketTypes == null) ? (_TicketTypes = CreateQuery<TicketType>("[TicketTypes]")) : _TicketTypes; }
        }
        private ObjectQuery<TicketType> _TicketTypes;

        public ObjectQuery<TicketTypeDailySalesTotal> TicketTypeDailySalesTotalSet
        {
            get { return (_TicketTypeDailySalesTotalSet == null) ? (_TicketTypeDailySalesTotalSet = CreateQuery<TicketTypeDailySalesTotal>("[TicketTypeDailySalesTotalSet]")) : _TicketTypeDailySalesTotalSet; }
        }
        private ObjectQuery<TicketTypeDailySalesTotal> _TicketTypeDailySalesTotalSet;

        public ObjectQuery<User> UserSet
        {
            get { return (_UserSet == null) ? (_UserSet = CreateQuery<User>("[UserSet]")) : _UserSet; }
        }
        private ObjectQuery<User> _UserSet;

        public ObjectQuery<ValuePaymentProfile> ValuePaymentProfiles
        {
            get { return (_ValuePaymentProfiles == null) ? (_ValuePaymentProfiles = CreateQuery<ValuePaymentProfile>("[ValuePaymentProfiles]")) : _ValuePaymentProfiles; }
        }
        private ObjectQuery<ValuePaymentProfile> _ValuePaymentProfiles;

        public ObjectQuery<ValuePaymentProfileDetail> ValuePaymentProfileDetailSet
        {
            get { return (_ValuePaymentProfileDetailSet == null) ? (_ValuePaymentProfileDetailSet = CreateQuery<ValuePaymentProfileDetail>("[ValuePaymentProfileDetailSet]")) : _ValuePaymentProfileDetailSet; }
        }
        private ObjectQuery<ValuePaymentProfileDetail> _ValuePaymentProfileDetailSet;

        public void AddToAuthorizedGameAvailableBetSet(AuthorizedGameAvailableBet authorizedGameAvailableBet) { AddObject("AuthorizedGameAvailableBetSet", authorizedGameAvailableBet); }
        public void AddToBetSet(Bet bet) { AddObject("BetSet", bet); }
        public void AddToBetCompatibilitySet(BetCompatibility betCompatibility) { AddObject("BetCompatibilitySet", betCompatibility); }
        public void AddToBetDetailSet(BetDetail betDetail) { AddObject("BetDetailSet", betDetail); }
        public void AddToBetTemplateSet(BetTemplate betTemplate) { AddObject("BetTemplateSet", betTemplate); }
        public void AddToBetTemplatesFieldSet(BetTemplatesField betTemplatesField) { AddObject("BetTemplatesFieldSet", betTemplatesField); }
        public void AddToBetTypeSet(BetType betType) { AddObject("BetTypeSet", betType); }
        public void AddToBetTypePeriodSet(BetTypePeriod betTypePeriod) { AddObject("BetTypePeriodSet", betTypePeriod); }
        public void AddToBonusSet(Bonus bonus) { AddObject("BonusSet", bonus); }
        public void AddToBoughtPointGameSet(BoughtPointGame boughtPointGame) { AddObject("BoughtPointGameSet", boughtPointGame); }
        public void AddToBoughtPointTotalSet(BoughtPointTotal boughtPointTotal) { AddObject("BoughtPointTotalSet", boughtPointTotal); }
        public void AddToCommissionProfiles(CommissionProfile commissionProfile) { AddObject("CommissionProfiles", commissionProfile); }
        public void AddToCommissionProfileDetailSet(CommissionProfileDetail commissionProfileDetail) { AddObject("CommissionProfileDetailSet", commissionProfileDetail); }
        public void AddToCompanySet(Company company) { AddObject("CompanySet", company); }
        public void AddToDefinedGamePointSet(DefinedGamePoint definedGamePoint) { AddObject("DefinedGamePointSet", definedGamePoint); }
        public void AddToDivisionSet(Division division) { AddObject("DivisionSet", division); }
        public void AddToGamblerSet(Gambler gambler) { AddObject("GamblerSet", gambler); }
        public void AddToGameSet(Game game) { AddObject("GameSet", game); }
        public void AddToGameAvailableBetSet(GameAvailableBet gameAvailableBet) { AddObject("GameAvailableBetSet", gameAvailableBet); }
        public void AddToGameDetailSet(GameDetail gameDetail) { AddObject("GameDetailSet", gameDetail); }
        public void AddToGamePlayerSet(GamePlayer gamePlayer) { AddObject("GamePlayerSet", gamePlayer); }
        public void AddToGoalTypeSet(GoalType goalType) { AddObject("GoalTypeSet", goalType); }
        public void AddToLimitBetTypeProfiles(LimitBetTypeProfile limitBetTypeProfile) { AddObject("LimitBetTypeProfiles", limitBetTypeProfile); }
        public void AddToLimitBetTypeProfileDetailSet(LimitBetTypeProfileDetail limitBetTypeProfileDetail) { AddObject("LimitBetTypeProfileDetailSet", limitBetTypeProfileDetail); }
        public void AddToPeriodPointsSet(PeriodPoints periodPoints) { AddObject("PeriodPointsSet", periodPoints); }
        public void AddToPlayerSet(Player player) { AddObject("PlayerSet", player); }
        public void AddToPlayerNomialSet(PlayerNomial playerNomial) { AddObject("PlayerNomialSet", playerNomial); }
        public void AddToPlayerTypeSet(PlayerType playerType) { AddObject("PlayerTypeSet", playerType); }
        public void AddToRouteSet(Route route) { AddObject("RouteSet", route); }
        public void AddToSetupTeaserSet(SetupTeaser setupTeaser) { AddObject("SetupTeaserSet", setupTeaser); }
        public void AddToSportSet(Sport sport) { AddObject("SportSet", sport); }
        public void AddToSportBookSet(SportBook sportBook) { AddObject("SportBookSet", sportBook); }
        public void AddToSportBookDailySalesTotalSet(SportBookDailySalesTotal sportBookDailySalesTotal) { AddObject("SportBookDailySalesTotalSet", sportBookDailySalesTotal); }
        public void AddToSportBookTicketTypes(SportBookTicketType sportBookTicketType) { AddObject("SportBookTicketTypes", sportBookTicketType); }
        public void AddToSportNomialSet(SportNomial sportNomial) { AddObject("SportNomialSet", sportNomial); }
        public void AddToStoringCenterSet(StoringCenter storingCenter) { AddObject("StoringCenterSet", storingCenter); }
        public void AddToTagSet(Tag tag) { AddObject("TagSet", tag); }
        public void AddToTeamSet(Team team) { AddObject("TeamSet", team); }
        public void AddToTeamAliasSet(TeamAlias teamAlias) { AddObject("TeamAliasSet", teamAlias); }
        public void AddToTemplatePeriodSet(TemplatePeriod templatePeriod) { AddObject("TemplatePeriodSet", templatePeriod); }
        public void AddToTerminalSet(Terminal terminal) { AddObject("TerminalSet", terminal); }
        public void AddToTerminalMakerSet(TerminalMaker terminalMaker) { AddObject("TerminalMakerSet", terminalMaker); }
        public void AddToTerminalModelSet(TerminalModel terminalModel) { AddObject("TerminalModelSet", terminalModel); }
        public void AddToTicketTypes(TicketType ticketType) { AddObject("TicketTypes", ticketType); }
        public void AddToTicketTypeDailySalesTotalSet(TicketTypeDailySalesTotal ticketTypeDailySalesTotal) { AddObject("TicketTypeDailySalesTotalSet", ticketTypeDailySalesTotal); }
        public void AddToUserSet(User user) { AddObject("UserSet", user); }
        public void AddToValuePaymentProfiles(ValuePaymentProfile valuePaymentProfile) { AddObject("ValuePaymentProfiles", valuePaymentProfile); }
        public void AddToValuePaymentProfileDetailSet(ValuePaymentProfileDetail valuePaymentProfileDetail) { AddObject("ValuePaymentProfileDetailSet", valuePaymentProfileDetail); }
    }
}
