/*
 * Registers every AutoMapper map the application uses, inside one static Mapper.Initialize call
 * made from Execute. Most maps pair a view model or DTO with an entity type in both directions and
 * copy members by matching names. Two global rules apply to all maps: null destination values are
 * allowed, and null strings headed for non-nullable EDM scalar properties become empty strings.
 * Custom member rules cover cases where the names or shapes differ, such as
 * BetLineViewModel.IsActive becoming GameAvailableBet.Status 1 (active) or 2. BetTemplatesField is
 * also mapped onto itself without its navigation properties, EntityKey or EntityState, so a copy
 * keeps its own entity identity.
 */
namespace Gambling.Infrastructure
{
    using AutoMapper;
    using Gambling.Models;
    using Gambling.ViewModels;
    using System;
    using System.Linq;
    using System.Web.Security;
    using BrineRia.Model;
    using BrineRia.Model.Security;
    using Gambling.Models.ViewModels;
    using BrineRia.Model.Lotto;
    using Gambling.Models.ViewModels.Lottery;
    using BrineRia.Model.Enumerations;
    using Gambling.Models.ViewModels.General;
    using Gambling.Models.ViewData;
    using Gambling.Models.ViewModels.Sports;
    using BetType = Gambling.Models.BetType;
    using EntityType = Gambling.Models.Enumerations.EntityType;
    using CommissionProfile = BrineRia.Model.CommissionProfile;
    using CommissionProfileDetail = BrineRia.Model.CommissionProfileDetail;
    using ValuePaymentProfile = BrineRia.Model.ValuePaymentProfile;
    using ValuePaymentProfileDetail = BrineRia.Model.ValuePaymentProfileDetail;
    using LimitBetTypeProfile = BrineRia.Model.LimitBetTypeProfile;
    using LimitBetTypeProfileDetail = BrineRia.Model.LimitBetTypeProfileDetail;


    /// <summary>
    /// Holds no state of its own; its only effect is the global Mapper configuration that Execute
    /// builds.
    /// </summary>
    public class ConfigureAutomapper : IBootstrapperTask
    {
        /// <summary>
        /// Any pair of types not registered in the lambda below has no map once this runs, so a new
        /// view model needs its CreateMap added here.
        /// </summary>
        public void Execute()
        {
            // Every map is registered inside Initialize, which replaces any earlier configuration.
            // With AllowNullDestinationValues set, null members of GameDetailViewModel are written
            // to the destination as null rather than replaced with default objects.
            Mapper.Initialize(conf =>
            {
                conf.AllowNullDestinationValues = true;
                // An empty form field binds as null, which a non-nullable entity string refuses in its
                // setter; mapped as "" it reaches the entity's Required rule and comes back as a message.
                conf.ForAllPropertyMaps(Map => Map.DestinationMember != null && Map.DestinationMember.GetCustomAttributes(typeof(System.Data.Objects.DataClasses.EdmScalarPropertyAttribute), false)
                    .Cast<System.Data.Objects.DataClasses.EdmScalarPropertyAttribute>().Any(Attribute => !Attribute.IsNullable) && Map.DestinationType == typeof(string),
                    (Map, Options) => Options.NullSubstitute(string.Empty));
            // Plain name-to-name copies in both directions; renaming a member on only one side
            // silently stops it being copied unless a ForMember is added.
            conf.CreateMap<GameDetailViewModel, GameDetail>();
            conf.CreateMap<GameDetail, GameDetailViewModel>();

            //-- DefinedGamePoint Automapper Profiles
            conf.CreateMap<DefinedGamePointViewModel, DefinedGamePoint>();
            // Same-name copy back to the view model, the reverse of the map above.
            conf.CreateMap<DefinedGamePoint, DefinedGamePointViewModel>();
            //-- BetTemplate Automapper Profiles
            conf.CreateMap<BetTemplateViewModel, BetTemplate>();

            // Reverse of the BetTemplate map above; both directions rely on matching member names.
            conf.CreateMap<BetTemplate, BetTemplateViewModel>();

            //-- BetType Automapper Profiles
            conf.CreateMap<BetType, BetTypeViewModel>()
                .ForMember(Destination => Destination.EntityType, Map => Map.MapFrom(Source => Source.Player ? EntityType.Player : EntityType.Team));
            // Player and Team both come from the single EntityType, so EntityType.Player gives
            // Player true and Team false, and EntityType.Team gives the opposite. Any other
            // EntityType value sets both flags false. The forward map reads only Player, so a
            // BetType with Player false always shows as Team.
            conf.CreateMap<BetTypeViewModel, BetType>()
                .ForMember(Destination => Destination.Player, Map => Map.MapFrom(Source => Source.EntityType == EntityType.Player))
                .ForMember(Destination => Destination.Team, Map => Map.MapFrom(Source => Source.EntityType == EntityType.Team));
            //-- Terminal Automapper Profiles

            //-- Terminal ViewModel -> Terminal Model
            conf.CreateMap<TerminalViewModel, Terminal>();
            // Terminal maps both ways by name with no custom members.
            conf.CreateMap<Terminal, TerminalViewModel>();
            //-- Customer Automapper Profiles
            conf.CreateMap<AccountViewModel, User>();

            // Only AccountViewModel members whose names match User properties are filled; the rest
            // keep their defaults.
            conf.CreateMap<User, AccountViewModel>();

            // Fills AccountViewModel from the membership record by matching names only; the
            // UserData map below supplies the fields held in the application's own data.
            conf.CreateMap<MembershipUser, AccountViewModel>();

            // Email and UserName come from Source.User, and every other member comes from
            // Source.Data, including Id. A missing Company, StoringCenter, SportBook or Terminal
            // yields 0, while a missing commission, value payment or limit bet type profile yields
            // a null int?. Example: Data.Company null and Data.CommissionProfile with Id 7 give
            // CompanyId 0 and CommissionProfileId 7.
            conf.CreateMap<UserData, AccountViewModel>()
                .ForMember(Destination => Destination.CompanyId, Map => Map.MapFrom(Source => Source.Data.Company != null ? Source.Data.Company.Id : 0))
                .ForMember(Destination => Destination.StoringCenterId, Map => Map.MapFrom(Source => Source.Data.StoringCenter != null ? Source.Data.StoringCenter.Id : 0))
                .ForMember(Destination => Destination.SportBookId, Map => Map.MapFrom(Source => Source.Data.SportBook != null ? Source.Data.SportBook.Id : 0))
                .ForMember(Destination => Destination.TerminalId, Map => Map.MapFrom(Source => Source.Data.Terminal != null ? Source.Data.Terminal.Id : 0))
                .ForMember(Destination => Destination.CommissionProfileId, Map => Map.MapFrom(Source => Source.Data.CommissionProfile == null ? new int?(): Source.Data.CommissionProfile.Id))
                .ForMember(Destination => Destination.Email, Map => Map.MapFrom(Source => Source.User.Email))
                .ForMember(Destination => Destination.ValuePaymentProfileId, Map => Map.MapFrom(Source => Source.Data.ValuePaymentProfile == null ? new int?() : Source.Data.ValuePaymentProfile.Id))
                .ForMember(Destination => Destination.LimitBetTypeProfileId, Map => Map.MapFrom(Source => Source.Data.LimitBetTypeProfile == null ? new int?() : Source.Data.LimitBetTypeProfile.Id))
                .ForMember(Destination => Destination.ForeignSaler, Map => Map.MapFrom(Source => Source.Data.ForeignSaler))
                .ForMember(Destination => Destination.LottoMaximum, Map => Map.MapFrom(Source => Source.Data.LottoMaximum))
                .ForMember(Destination => Destination.MaximumSales, Map => Map.MapFrom(Source => Source.Data.MaximumSales))
                .ForMember(Destination => Destination.UserName, Map => Map.MapFrom(Source => Source.User.UserName))
                .ForMember(Destination => Destination.Name, Map => Map.MapFrom(Source => Source.Data.Name))
                .ForMember(Destination => Destination.TokenPin, Map => Map.MapFrom(Source => Source.Data.TokenPin))
                .ForMember(Destination => Destination.Status, Map => Map.MapFrom(Source => Source.Data.Status))
                .ForMember(Destination => Destination.ForceOTP, Map => Map.MapFrom(Source => Source.Data.ForceOTP))
                .ForMember(Destination => Destination.Id, Map => Map.MapFrom(Source => Source.Data.Id));

            //Bet
            conf.CreateMap<BetLineViewModel, GameAvailableBet>()
                .ForMember(Field => Field.Status, Map => Map.MapFrom(Model => Model.IsActive ? (byte) 1 : (byte)2))
                .ForMember(Model => Model.PriceLocalOver, Map => Map.MapFrom(Model => Model.OverLocal))
                .ForMember(Model => Model.PriceLocal, Map => Map.MapFrom(Model => Model.Local))
                .ForMember(Model => Model.PriceVisitor, Map => Map.MapFrom(Model => Model.Visitor))
                .ForMember(Model => Model.PriceVisitorOver, Map => Map.MapFrom(Model => Model.OverVisitor))
                .ForMember(Model => Model.PriceLocalUnder, Map => Map.MapFrom(Model => Model.UnderLocal))
                .ForMember(Model => Model.PriceVisitorUnder, Map => Map.MapFrom(Model => Model.UnderVisitor))
                .ForMember(Model => Model.BetType, Map => Map.Ignore());

            //Company

            conf.CreateMap<CompanyViewModel, Company>();
            // Company maps back to its view model by name, mirroring the map above.
            conf.CreateMap<Company, CompanyViewModel>();

            //Commission Profiles

            conf.CreateMap<CommissionProfileCreateViewModel, CommissionProfile>();
            // Commission profile header maps both ways; its detail rows are mapped separately
            // below.
            conf.CreateMap<CommissionProfile, CommissionProfileCreateViewModel>();

            // Detail rows arrive as LotteryCommissionDetailDTO and become CommissionProfileDetail
            // entities by matching names.
            conf.CreateMap<LotteryCommissionDetailDTO, CommissionProfileDetail>();
            // Reverse of the detail map, used to turn stored commission details back into DTOs.
            conf.CreateMap<CommissionProfileDetail, LotteryCommissionDetailDTO>();

            //VALUE PAYMENT PROFILE

            conf.CreateMap<ValuePaymentProfileCreateViewModel, ValuePaymentProfile>();
            // Value payment profile header maps both ways by name.
            conf.CreateMap<ValuePaymentProfile, ValuePaymentProfileCreateViewModel>();

            // Detail DTOs become ValuePaymentProfileDetail entities by matching names.
            conf.CreateMap<ValuePaymentProfileDetailDTO, ValuePaymentProfileDetail>();
            // Reverse of the value payment detail map.
            conf.CreateMap<ValuePaymentProfileDetail, ValuePaymentProfileDetailDTO>();

            //Limit Bet Type

            conf.CreateMap<LimitBetTypeProfileCreateViewModel, LimitBetTypeProfile>();

             // Unlike the commission and value payment details, only the DTO-to-entity direction
             // is registered for limit bet type details; no map here turns a
             // LimitBetTypeProfileDetail back into its DTO.
             conf.CreateMap<LimitBetTypeProfileDetailDTO, LimitBetTypeProfileDetail>();

            // Reverse of the limit bet type profile header map registered above.
            conf.CreateMap<LimitBetTypeProfile, LimitBetTypeProfileCreateViewModel>();

            //SportBook

            conf.CreateMap<SportBookViewModel, SportBook>();

            // One registration form is spread over three view models: this map and the next two
            // each take the same-named members of RegisterSportbookViewModel, and those view
            // models have their own maps to SportBook, Terminal and User.
            conf.CreateMap<RegisterSportbookViewModel, SportBookViewModel>();
            // Fills the terminal part of the registration by matching names.
            conf.CreateMap<RegisterSportbookViewModel, TerminalViewModel>();
            // Fills the account part of the registration by matching names.
            conf.CreateMap<RegisterSportbookViewModel, AccountViewModel>();


            // Settings maps both ways by name.
            conf.CreateMap<SettingsViewModel, Settings>();

            // Reverse of the Settings map above.
            conf.CreateMap<Settings, SettingsViewModel>();
            //BetTemplateField

            conf.CreateMap<BetTemplatesField, BetTemplatesField>()
                .ForMember(Model => Model.BetTemplate, Map => Map.Ignore())
                .ForMember(Model => Model.BetTemplateReference, Map => Map.Ignore())
                .ForMember(Model => Model.BetType, Map => Map.Ignore())
                .ForMember(Model => Model.BetTypeReference, Map => Map.Ignore())
                .ForMember(Model => Model.EntityKey, Map => Map.Ignore())
                .ForMember(Model => Model.EntityState, Map => Map.Ignore());

            // Template field and period types map to and from their view models by name, with no
            // ignored members in these four maps.
            conf.CreateMap<BetTemplatesField, BetTemplatesFieldViewModel>();
            conf.CreateMap<TemplatePeriod, TemplatePeriodViewModel>();
            conf.CreateMap<BetTemplatesFieldViewModel, BetTemplatesField>();
            conf.CreateMap<TemplatePeriodViewModel, TemplatePeriod>();

            // Id is ignored so that mapping an inline edit onto a loaded GameAvailableBet changes
            // its values but keeps its key; mapped into a new instance, Id keeps its default.
            conf.CreateMap<GameAvailableBetInlineEditViewModel , GameAvailableBet >()
                .ForMember(Model => Model.Id, Map => Map.Ignore());

            // Retention entity to view model copies all same-named members, Id included.
            conf.CreateMap<UserBetTypeRetention, UserBetTypeRetentionViewModel>();

            // Id is ignored on the way back, so an edit mapped onto a loaded retention keeps that
            // entity's key.
            conf.CreateMap<UserBetTypeRetentionViewModel, UserBetTypeRetention>()
                .ForMember(Model => Model.Id, Map => Map.Ignore());

            // Copies a bet line into an AuthorizedGameAvailableBet while skipping its Id, EF
            // entity key and state, its reference properties and the four audit fields; those
            // members keep whatever the destination already holds.
            conf.CreateMap<GameAvailableBet, AuthorizedGameAvailableBet>()
                .ForMember(Model => Model.Id, Map => Map.Ignore())
                .ForMember(Model => Model.EntityKey, Map => Map.Ignore())
                .ForMember(Model => Model.EntityState, Map => Map.Ignore())
                .ForMember(Model => Model.BetTypeReference, Map => Map.Ignore())
                .ForMember(Model => Model.GamePlayerReference, Map => Map.Ignore())
                .ForMember(Model => Model.GameReference, Map => Map.Ignore())
                .ForMember(Model => Model.CreatedBy, Map => Map.Ignore())
                .ForMember(Model => Model.CreationDate, Map => Map.Ignore())
                .ForMember(Model => Model.ModifiedBy, Map => Map.Ignore())
                .ForMember(Model => Model.ModifiedDate, Map => Map.Ignore());

            // LocalIsMale decides which side feeds the Male fields and which feeds the Female
            // fields, and each Local/Foreign or Local/Visitor destination pair gets the same
            // value. Example: LocalIsMale true, Local 110, Visitor -130 gives LocalMale and
            // ForeignMale 110 and LocalFemale and ForeignFemale -130; false swaps them. The same
            // switch applies to Over, Under, Score and Spread, while GlobalScore takes Score on
            // either side.
            conf.CreateMap<BetLineViewModel, BetTemplatesField>()
                .ForMember(Field => Field.BetType, Map => Map.Ignore())
                .ForMember(Field => Field.BetTypeReference, Map => Map.Ignore())
                .ForMember(Field => Field.LocalMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.Local : Model.Visitor))
                .ForMember(Field => Field.ForeignMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.Local : Model.Visitor))
                .ForMember(Field => Field.LocalFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.Visitor : Model.Local))
                .ForMember(Field => Field.ForeignFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.Visitor : Model.Local))
                .ForMember(Field => Field.GlobalScore, Map => Map.MapFrom(Model => Model.Score))
                .ForMember(Field => Field.LocalOverMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.OverLocal : Model.OverVisitor))
                .ForMember(Field => Field.VisitorOverMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.OverLocal : Model.OverVisitor))
                .ForMember(Field => Field.LocalOverFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.OverVisitor : Model.OverLocal))
                .ForMember(Field => Field.VisitorOverFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.OverVisitor : Model.OverLocal))
                .ForMember(Field => Field.LocalUnderMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.UnderLocal : Model.UnderVisitor))
                .ForMember(Field => Field.VisitorUnderMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.UnderLocal : Model.UnderVisitor))
                .ForMember(Field => Field.LocalUnderFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.UnderVisitor : Model.UnderLocal))
                .ForMember(Field => Field.VisitorUnderFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.UnderVisitor : Model.UnderLocal))
                .ForMember(Field => Field.LocalMaleScore, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.ScoreLocal : Model.ScoreVisitor))
                .ForMember(Field => Field.VisitorMaleScore, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.ScoreLocal : Model.ScoreVisitor))
                .ForMember(Field => Field.LocalFemaleScore, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.ScoreVisitor : Model.ScoreLocal))
                .ForMember(Field => Field.VisitorFemaleScore, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.ScoreVisitor : Model.ScoreLocal))
                .ForMember(Field => Field.LocalValueMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.SpreadLocal : Model.SpreadVisitor))
                .ForMember(Field => Field.ForeignValueMale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.SpreadLocal : Model.SpreadVisitor))
                .ForMember(Field => Field.LocalValueFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.SpreadVisitor : Model.SpreadLocal))
                .ForMember(Field => Field.ForeignValueFemale, Map => Map.MapFrom(Model => Model.LocalIsMale ? Model.SpreadVisitor : Model.SpreadLocal));
            });
        }
    }
}
