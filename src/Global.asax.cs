/*
 * Builds the application's Unity dependency-injection container at start-up and disposes it when
 * the application ends. Application_Start first fills the static container through InitContainer.
 * InitContainer maps service interfaces for the sports-betting models and for the lotto,
 * accounting, charting, recharge and general service areas to their implementations, and also
 * registers three entity classes against themselves. Application_Start then hides the MVC version
 * header, makes CommonServiceLocator hand out a locator over that same container, and calls
 * Bootstrapper.Run last. The container lives in one static field shared by every HttpApplication
 * instance, and Application_End disposes it through CleanUp.
 */
using System;
using System.Data.Entity;
using System.Data.EntityClient;

using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using Gambling.Models;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

using Gambling.Unity;
using Gambling.Infrastructure;

using BrineRia.Model;
using BrineRia.Core.Services.Accounting;
using BrineRia.Core.Services.Charting;
using BrineRia.Core.Services.General;
using BrineRia.Core.Services.Lotto;
using BrineRia.Core.Services.Recharge;

using BrineRia.Services.Accounting;
using BrineRia.Services.Lotto;

using BrineRia.Services.Recharge;

namespace Gambling {
    /// <summary>
    /// Exposes one container in two ways. Code that reaches the application class by type uses the
    /// static Container property, and code that only holds the interface uses the explicit
    /// IUnityContainerAccessor member.
    /// </summary>
    public class MvcApplication : System.Web.HttpApplication, IUnityContainerAccessor {

        /// <summary>
        /// Static, so the container belongs to the app domain and is shared by every
        /// HttpApplication instance ASP.NET creates, not owned by any one of them. It stays null
        /// until InitContainer runs and is not reset after CleanUp disposes it.
        /// </summary>
        private static IUnityContainer _container;

        /// <summary>
        /// Read-only, because only InitContainer assigns the backing field. Any caller that reads
        /// this before Application_Start has run gets null.
        /// </summary>
        public static IUnityContainer Container
        {
            get { return _container; }
        }

        /// <summary>
        /// Explicit implementation that forwards to the static property, so both access paths
        /// return the same instance.
        /// </summary>
        IUnityContainer IUnityContainerAccessor.Container
        {
            get { return Container; }
        }

        /// <summary>
        /// The steps run in a fixed order. The container must be filled before the locator is
        /// pointed at it, and Bootstrapper.Run comes last so that anything resolved from then on
        /// finds the full set of mappings.
        /// </summary>
        protected void Application_Start() {

            InitContainer();

            // Stops ASP.NET MVC from adding its X-AspNetMvc-Version header to each response.
            MvcHandler.DisableMvcResponseHeader = true;

             // CommonServiceLocator invokes this delegate each time ServiceLocator.Current is
             // read. As a result, every read wraps the current value of Container in a new
             // UnityServiceLocator instead of reusing one captured at start-up.
             CommonServiceLocator.ServiceLocator.SetLocatorProvider(
                    () => new UnityServiceLocator(Container)
                );

            // Runs only after all registrations and the locator are in place.
            Bootstrapper.Run();
           	
        }

        /// <summary>
        /// Runs when the application shuts down. Disposing the container here lets Unity dispose
        /// the instances it keeps under lifetime managers that own them, such as the
        /// ContainerControlledLifetimeManager used for IFormsAuthentication.
        /// </summary>
        protected void Application_End(Object Sender, EventArgs E) {
            CleanUp();
        }

        /// <summary>
        /// Registers every mapping on the shared container. Each RegisterType call for an interface
        /// with no name replaces any earlier unnamed mapping for that same interface, so the last
        /// one for a given interface is what Resolve returns. Almost every registration passes
        /// SingletonPerCallLifeTimeManager and an empty InjectionConstructor. The empty
        /// InjectionConstructor makes Unity build the implementation through its public
        /// parameterless constructor, so none of these services receive dependencies by constructor
        /// injection.
        /// </summary>
        private static void InitContainer() {
            // Creates the container only when none exists. If InitContainer runs again, its
            // registrations are added to the existing container rather than to a fresh one.
            if (_container == null) {
                _container = new UnityContainer();
            }

            // Each sports-betting service from Gambling.Models is mapped to its DB-prefixed
            // implementation. A new service should follow the same pattern of lifetime manager
            // plus empty InjectionConstructor, unless its class needs constructor arguments
            // injected.
            _container.RegisterType<ISportService, DBSportService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IGoalTypeService, DBGoalTypeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            // Two interfaces named IBetService, IBetTypeService, ICommissionService,
            // ILimitBetTypeService and IValuePaymentService exist, one in Gambling.Models and one
            // in BrineRia.Core.Services.Lotto, so each registration names its namespace in full.
            // Dropping the prefix would make the call ambiguous or bind the wrong interface.
            _container.RegisterType<Gambling.Models.IBetTypeService, DBBetTypeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IDivisionService, DBDivisionService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ITeamService, DBTeamService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ICompanyService, DBCompanyService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IRouteService, DBRouteService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ISportBookService, DBSportBookService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IPlayerService, DBPlayerService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IPlayerTypeService, DBPlayerTypeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ISportNomialService, DBSportNomialService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IBetTemplateService, DBBetTemplateService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IGameService, DBGameService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ITerminalService, DBTerminalService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IStoringCenterService, DBStoringCenterService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ITerminalService, DBTerminalService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IGamblerService, DBGamblerService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ITeamAliasService, DBTeamAliasService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IGamePlayerService, DBGamePlayerService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<Gambling.Models.IBetService, DBBetService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IPlayerNomialService, DBPlayerNomialService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IBetTypePeriodService, DBBetTypePeriodService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            // This resolver does not follow the DB-prefixed naming of its neighbours. It is still
            // registered the same way, so it still needs a public parameterless constructor.
            _container.RegisterType<IGameBetResolveService, GameBetResolver>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IBetTemplateDetailService, DBBetTemplateDetailService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ITerminalModelService, DBTerminalModelService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<ITerminalMakerService, DBTerminalMakerService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IBoughtPointGameService, DBBoughtPointGameService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<IBetCompatibilityService, DBBetCompatibilityService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );


            // From here the mappings use the BrineRia service layer, and each interface is written
            // with its full BrineRia.Core.Services namespace. Some implementations live under
            // BrineRia.Services and others under BrineRia.Lotto.Services or
            // BrineRia.Charting.Services. The implementation's namespace must therefore be
            // checked, not inferred from the interface's.
            _container.RegisterType<BrineRia.Core.Services.Lotto.IBetService, BrineRia.Services.Lotto.BetService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IBetDetailService, BrineRia.Services.Lotto.BetDetailService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            // These two ticket-type services sit inside the BrineRia block but map to
            // implementations in Gambling.Models.
            _container.RegisterType<ITicketTypeService, Gambling.Models.TicketTypeService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            _container.RegisterType<ISportBookTicketTypeService, Gambling.Models.SportBookTicketTypeService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            _container.RegisterType<BrineRia.Core.Services.Lotto.ILottoService, BrineRia.Services.Lotto.LottoService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IBetTypeService, BrineRia.Services.Lotto.BetTypeService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IRestrictedNumberService, BrineRia.Lotto.Services.Lotto.RestrictedNumberService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IResultService, BrineRia.Services.Lotto.ResultService>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );
            _container.RegisterType<IDefinedGamePointService, DBDefinedGamePointService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IMachineService, BrineRia.Services.Accounting.MachineService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IMachineTypeService, BrineRia.Services.Accounting.MachineTypeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IAggregateExpenseService, BrineRia.Services.Accounting.AggregateExpenseService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IExpenseCodeService, BrineRia.Services.Accounting.ExpenseCodeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IExpenseDetailService, BrineRia.Services.Accounting.ExpenseDetailService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IAggregateIncomeService, BrineRia.Services.Accounting.AggregateIncomeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IIncomeCodeService, BrineRia.Services.Accounting.IncomeCodeService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IIncomeDetailService, BrineRia.Services.Accounting.IncomeDetailService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IMachineDetailService, BrineRia.Services.Accounting.MachineDetailService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IAggregatePaymentService, BrineRia.Services.Accounting.AggregatePaymentService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Accounting.IPaymentDetailService, BrineRia.Services.Accounting.PaymentDetailService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Lotto.ISurplusService, BrineRia.Services.Lotto.SurplusService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            ); 
            _container.RegisterType<BrineRia.Core.Services.Lotto.IIncompatibleBetService, BrineRia.Services.Lotto.IncompatibleBetService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Charting.IChartService, BrineRia.Charting.Services.Charting.ChartService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<IBoughtPointTotalService, DBBoughtPointTotalService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<ISetupTeaserService, DBSetupTeaserService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IBetService, BrineRia.Services.Lotto.BetService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IBetDetailService, BrineRia.Services.Lotto.BetDetailService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            // ICommissionService, IValuePaymentService and ILimitBetTypeService each get two
            // registrations, one for the Lotto interface and one for the Gambling.Models
            // interface. Because these are different types, neither registration replaces the
            // other, and each consumer receives the implementation matching the interface it asks
            // for.
            _container.RegisterType<BrineRia.Core.Services.Lotto.ICommissionService, BrineRia.Lotto.Services.Lotto.CommissionService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<Gambling.Models.ICommissionService, DBCommissionService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Lotto.IValuePaymentService, BrineRia.Lotto.Services.Lotto.ValuePaymentService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Lotto.ILimitBetTypeService, BrineRia.Lotto.Services.Lotto.LimitBetTypeService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<Gambling.Models.ILimitBetTypeService, DBLimitBetTypeService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            _container.RegisterType<Gambling.Models.IValuePaymentService, DBValuePaymentService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );

            // The bet-scrutiny interface maps to a wrapper class. Unity builds that wrapper
            // through its parameterless constructor, like the other services.
            _container.RegisterType<BrineRia.Core.Services.Lotto.IBetScrutinyService, BrineRia.Lotto.Services.Lotto.BetScrutinyServiceWrapper>(
              new SingletonPerCallLifeTimeManager(),
              new InjectionConstructor()
           );

            _container.RegisterType<IQuickActionsService, QuickActionsService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
            
            _container.RegisterType<IBetTemplateForGameService, DBBetTemplateForGameService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            ); 
            
           _container.RegisterType<IBetTemplateForTotalsService, DBBetTemplateForTotalsService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
           );
           _container.RegisterType<BrineRia.Core.Services.General.ISettingsService, BrineRia.Lotto.Services.General.SettingsService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
           );
            // The membership service uses the same lifetime manager and parameterless construction
            // as the data services.
            _container.RegisterType<IMembershipService, AccountMembershipService>(
               new SingletonPerCallLifeTimeManager(),
               new InjectionConstructor()
            );
           // This is the only registration that uses ContainerControlledLifetimeManager. The
           // container creates one FormsAuthenticationService on first resolve and hands that same
           // instance to every later caller until the container is disposed. The empty
           // InjectionMember array adds no injection settings, so Unity chooses the constructor by
           // its default rules instead of being forced to the parameterless one.
           _container.RegisterType<IFormsAuthentication, FormsAuthenticationService>(
                    new ContainerControlledLifetimeManager(),
                        new InjectionMember[0]
            );
            // Each recharge interface maps to the same-named class in BrineRia.Services.Recharge.
            _container.RegisterType<BrineRia.Core.Services.Recharge.IRechargeService, BrineRia.Services.Recharge.RechargeService>(
                 new SingletonPerCallLifeTimeManager(),
                 new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Recharge.IRechargeAccountService, BrineRia.Services.Recharge.RechargeAccountService>(
                 new SingletonPerCallLifeTimeManager(),
                 new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Recharge.IRechargeCommissionProfileService, BrineRia.Services.Recharge.RechargeCommissionProfileService>(
                 new SingletonPerCallLifeTimeManager(),
                 new InjectionConstructor()
            );
            _container.RegisterType<BrineRia.Core.Services.Recharge.IRechargeBanSportBookGroupService, BrineRia.Services.Recharge.RechargeBanSportBookGroupService>(
                 new SingletonPerCallLifeTimeManager(),
                 new InjectionConstructor()
            );
            // The interface and implementation names differ slightly (LogLoggings against
            // LogLogging), so both must be written exactly as they stand.
            _container.RegisterType<BrineRia.Core.Services.General.ILogLoggingsRecordsService, BrineRia.Lotto.Services.General.LogLoggingRecordsService>(
                new SingletonPerCallLifeTimeManager(),
                new InjectionConstructor()
            );
           


            // The three entity classes are registered against themselves. Resolving
            // GamblingEntities, LottoEntities or RechargeEntities builds the concrete class
            // through its parameterless constructor, under the same lifetime manager as the
            // services.
            _container.RegisterType<GamblingEntities, GamblingEntities>(
             new SingletonPerCallLifeTimeManager(),
             new InjectionConstructor()
            );
             _container.RegisterType<LottoEntities, LottoEntities>(
             new SingletonPerCallLifeTimeManager(),
             new InjectionConstructor()
            );
               _container.RegisterType<RechargeEntities, RechargeEntities>(
             new SingletonPerCallLifeTimeManager(),
             new InjectionConstructor()
            );

            
            // The bootstrapper tasks are registered with names because they share the
            // IBootstrapperTask interface. Without names, the second registration would replace
            // the first, and Unity's ResolveAll returns named registrations only. No lifetime
            // manager is given, so Unity creates a new instance on each resolve.
            _container.RegisterType<IBootstrapperTask, ConfigureAutomapper>("ConfigureAutomapper");
            _container.RegisterType<IBootstrapperTask, RegisterRoutes>("RegisterRoutes");
        }

        /// <summary>
        /// Disposes the shared container only if one was created. The null check covers an
        /// application that ends before InitContainer has run.
        /// </summary>
        private static void CleanUp() {
            if (Container != null) {
                Container.Dispose();
            }
        }
    }
}
