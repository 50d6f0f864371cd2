/*
 * Holds the inputs and working state for one conversion. A fluid, primary element and device are
 * fixed at construction, and a flow service and XML repository can be added. XML wrappers, a file
 * name and status flags are set and read by callers through properties. The class performs no
 * conversion itself; it only carries these values between the code that uses it.
 */
using System;
using Velledex.Common.SvcLogic;
using Velledex.EA.Entities;
using System.Xml;

namespace Velledex.Common.Convert
{
    public class ParamsConvert
    {
        /// <summary>
        /// Set only by the constructors, so these five references never change after construction.
        /// </summary>
        readonly Fluid fluid;
        readonly PrimaryElement primaryElement;
        readonly Device3051SMV device;
        readonly IFlowAppSvc iFlowAppSvc;
        readonly XmlDocument flowRepository;

        FluidXML fluidXML;
        PrimaryElementXML primaryElementXML;
        DeviceXML deviceXml;

        /// <summary>
        /// The flags start false and have unguarded setters; nothing in this class sets or checks
        /// them.
        /// </summary>
        bool isNewerVersionRequired;
        bool isCRCMatched;
        bool isFileVersionOlderThan630;
        bool isFileVersionOlderThan650;

        string fileName;

        public Fluid Fluid { get { return fluid; } }
        public PrimaryElement PrimaryElement { get { return primaryElement; } }
        public Device3051SMV Device { get { return device; } }
        public IFlowAppSvc IFlowAppSvc { get { return iFlowAppSvc; } }
        public XmlDocument FlowRepository { get { return flowRepository; } }

        /// <summary>
        /// These setters, and FileName's, ignore null, so a value once assigned can be replaced but
        /// never cleared back to null.
        /// </summary>
        public FluidXML FluidXML { get { return fluidXML; } set { if (null != value) { fluidXML = value; } } }
        public PrimaryElementXML PrimaryElementXML { get { return primaryElementXML; } set { if (null != value) { primaryElementXML = value; } } }
        public DeviceXML DeviceXML { get { return deviceXml; } set { if (null != value) { deviceXml = value; } } }
        public bool IsNewerVersionRequired { get { return isNewerVersionRequired; } set { isNewerVersionRequired = value; } }
        public bool IsCRCMatched { get { return isCRCMatched; } set { isCRCMatched = value; } }
        public bool IsFileVersionOlderThan630 { get { return isFileVersionOlderThan630; } set { isFileVersionOlderThan630 = value; } }
        public bool IsFileVersionOlderThan650 { get { return isFileVersionOlderThan650; } set { isFileVersionOlderThan650 = value; } }
        public string FileName { get { return fileName; } set { if (null != value) { fileName = value; } } }

        /// <summary>
        /// Leaves the flow service and repository null; callers that need them must use the
        /// five-argument overload.
        /// </summary>
        public ParamsConvert (Fluid fluid, PrimaryElement primaryElement, Device3051SMV device)
        {
            this.fluid = fluid;
            this.primaryElement = primaryElement;
            this.device = device;
        }

        /// <summary>
        /// Chains to the three-argument constructor first, so the shared fields are assigned in one
        /// place.
        /// </summary>
        public ParamsConvert (Fluid fluid, PrimaryElement primaryElement, Device3051SMV device, IFlowAppSvc iFlowAppSvc, XmlDocument flowRepository) : this (fluid, primaryElement, device)
        {
            this.iFlowAppSvc = iFlowAppSvc;
            this.flowRepository = flowRepository;
        }
    }
}
