using System;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.Threading;
using System.Xml;
using Velledex.Common.ReferenceEquations;
using Velledex.Common.SvcLogic;
using Velledex.EA.DeviceConfLogic;
using Velledex.EA.Entities;
using Velledex.EA.Utils;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// The system state the SystemState class maintains.
    /// </summary>
    public class SystemState
    {
        /// <summary>
        /// The culture used for localized strings from FlowRepository.
        /// </summary>
        public static readonly CultureInfo FlowRepCulture = new CultureInfo("en-US");

        public CalculatedFluidProperties CalculatedFluidProperties;   // Calculated properties

        public IFlowAppSvc Svc;                                       // EAApp Service
        public IDeviceService DeviceSvc;         // Device connection

        /// <summary>
        /// Current application state
        /// </summary>
        public ApplicationState AppState;

        public XmlDocument FlowRepository;
        public string FlowRepLocation;
        internal VersionInfo FlowRepVersion;

        /// <summary>
        /// This public field is the same flag the internal TestMode property reads and writes.
        /// </summary>
        public static bool testMode;
        private static bool manufacturingMode;

        private static SystemState instance;

        /// <summary>
        /// The mode the application was started in.
        /// </summary>
        internal static ApplicationMode AppMode;

        internal static bool FileOpenedForSnapOn;

        /// <summary>
        /// Online and the configuration read from the device fails its checks: the flow has to be
        /// configured again.
        /// </summary>
        public const int STATE_CONFIGURE_UI = EAStateConst.EAOnlineFlowConfigInComplete;

        /// <summary>
        /// No fluid chosen yet: the flow configuration starts at the fluid selection.
        /// </summary>
        public const int STATE_TO_PE_SELECTION = EAStateConst.EANew;

        /// <summary>
        /// The state a start in a given mode begins in.
        /// </summary>
        public static class State
        {
            public const int SnapOnOffline = EAStateConst.EANew;
        }

        /// <summary>
        /// The states of a send from the Save/Send page: a complete offline configuration goes
        /// through Send To; after a send to the connected device the flow part failed (Error), only
        /// the flow part arrived (SentFlowwOnly), or both did (Finish).
        /// </summary>
        public static class Operation
        {
            public const int SnapOnFinish = EAStateConst.EAOfflineComplete;
            public const int Error = EAStateConst.EAOnlineFlowConfigComplete;
            public const int SentFlowwOnly = EAStateConst.EAOnlineUnsentDeviceChanges;
            public const int Finish = EAStateConst.EAOnlineSynchronized;
        }

        /// <summary>
        /// The stand-alone mode under the name the Save/Send page's help uses.
        /// </summary>
        public static class Mode
        {
            public const ApplicationMode ExpertMode = ApplicationMode.StandAlone;
        }

        /// <summary>
        /// Gets the instance of singleton class.
        /// </summary>
        public static SystemState Instance
        {
            get
            {
                // The first access runs the constructor, which loads the repository and calls the
                // service. If that throws, instance stays null and the next access tries again.
                if(instance == null)
                {
                    instance = new SystemState();
                }

                return instance;
            }
        }

        /// <summary>
        /// True, if test mode is on.
        /// </summary>
        internal static bool TestMode
        {
            get { return testMode; }
            set { testMode = value; }
        }

        /// <summary>
        /// True, if manufacturing mode is on.
        /// </summary>
        internal static bool ManufacturingMode
        {
            get { return manufacturingMode; }
            set { manufacturingMode = value; }
        }

        // Refreshers, so values of the current fluid and pe may be updated on unit change
        private readonly OfflineUnitRefresher refresher;
        private readonly OfflineCustomUnitRefresher customRefresher;

        /// <summary>
        /// Created with the instance and never replaced, so every reference taken from Fluid or
        /// PrimaryElement stays current.
        /// </summary>
        private readonly Fluid fluid = new Fluid();
        
        private readonly PrimaryElement primaryElement = new PrimaryElement();

        /// <summary>
        /// Starts unsignaled, so waiters block until Set is called. Being manual-reset, it stays
        /// signaled until someone calls Reset.
        /// </summary>
        private readonly ManualResetEvent readDynVariables = new ManualResetEvent(false);

        /// <summary>
        /// Gets the fluid.
        /// </summary>
        public Fluid Fluid => fluid;

        /// <summary>
        /// Gets the primary element.
        /// </summary>
        public PrimaryElement PrimaryElement => primaryElement;

        /// <summary>
        /// Initializes a new instance of the SystemState class.
        /// </summary>
        [FileIOPermission(SecurityAction.Demand)]
        public SystemState()
        {
            // The order matters: GetAllMaterials below needs both Svc and the loaded
            // FlowRepository.
            Svc = ServiceFactory.CreateInstance();
            CalculatedFluidProperties = new CalculatedFluidProperties();

            FlowRepository = FlowRepositoryXml.Instance.XmlDocument;

            // Loads the primary element materials from the repository, using the fixed en-US
            // culture the repository strings are read in.
            Svc.GetAllMaterials(PrimaryElement, FlowRepository, FlowRepCulture);

            // The repository must hold a FlowRepository/Version node with all four attributes. A
            // missing node or attribute throws a NullReferenceException here and stops the
            // constructor.
            var headerNode = FlowRepository.SelectSingleNode("FlowRepository/Version");
            FlowRepVersion = new VersionInfo { Fluids = headerNode.Attributes["Fluids"].Value,
                                               GeneralReference = headerNode.Attributes["GeneralReference"].Value,
                                               PrimaryElements = headerNode.Attributes["PrimaryElements"].Value,
                                               REAssembly = headerNode.Attributes["REAssembly"].Value
                                        };

            // Both refreshers hold this Fluid object. Because the field is readonly, unit changes
            // must update its contents, never replace it.
            refresher = new OfflineUnitRefresher(Fluid);
            customRefresher = new OfflineCustomUnitRefresher(Fluid);
        }

        /// <summary>
        /// Exists function.
        /// </summary>
        /// <returns>If instance is not null return true, else return false.</returns>
        public static bool Exists()
        {
            // Unlike Instance, this never creates the singleton, so it can be checked without
            // loading the repository.
            return instance != null;
        }

        /// <summary>
        /// Calculates the Jouler Thomson coefficient.
        /// </summary>
        public void CalculateJouleThomsonCoefficient()
        {
            Svc.CalculateJouleThomsonCoefficient(Fluid, PrimaryElement);
        }

        /// <summary>
        /// Gets the density from a compressibility value.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="t"></param>
        /// <returns>The density value.</returns>
        public double DensityFromCompressibility(double p, double t)
        {
            // The parameters are fetched on every call, so the result follows the current Fluid
            // and PrimaryElement state. The same holds for CompressibilityFromDensity.
            var fluidParams = Svc.GetFluidParamsByFluidEntity(Fluid);
            var peParams = Svc.GetPrimaryElementParamsByPrimaryElementEntity(PrimaryElement);

            var eq = new DensityFromCompressibility(fluidParams, peParams);
            return eq.Calculate(p, t);
        }

        /// <summary>
        /// Gets the compressibility from a density value.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="t"></param>
        /// <returns>The compressiblity value.</returns>
        public double CompressibilityFromDensity(double p, double t)
        {
            var fluidParams = Svc.GetFluidParamsByFluidEntity(Fluid);
            var peParams = Svc.GetPrimaryElementParamsByPrimaryElementEntity(PrimaryElement);

            var eq = new CompressibilityFromDensity(fluidParams, peParams);
            return eq.Calculate(p, t);
        }

        /// <summary>
        /// Validates component content of AGA or DCM.
        /// </summary>
        /// <returns>Composition validate results.</returns>
        public ComponentContentValidationResults ValidateComponentContentAGADCM()
        {
           // The composition is checked against the repository with no characterization method.
           return Svc.ValidateComponentContent(Fluid, CharacterizationMethod.None, FlowRepository, FlowRepCulture);
        }

        /// <summary>
        /// Set initial application state 
        /// </summary>
        public void SetInitalApplicationState(MainFrame owner)
        {
            var factory = new AppStateFactory<ApplicationState>();
            // Reads the static AppMode, so AppMode must be set before this is called.
            AppState = factory.Create(SystemState.AppMode, owner);
        }

        /// <summary>
        /// Reads a dyn variable
        /// </summary>
        public ManualResetEvent ReadDynVariables => readDynVariables;
    }
}
