/*
 * Sets Annubar probe geometry on a primary element from a sensor size. Init fixes the
 * pipe-material flag and constant-Cd limits of 0.6 and 1.1, which the view reads through the
 * properties. SensorSizeChanged and SetAnnubarValuesBySensorSize both write ProbeWidth, C1, C2 and
 * BetaCorrected for sizes 1 to 3. Only SensorSizeChanged also stores the size on the element.
 */
using System;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    class Annubar585Presenter : IBlockPresenter
    {
        readonly PrimaryElement annubarPe;
        private readonly IViewBlock view;

        private bool pipeMaterialVisible;
        private double lowConstantCdLimit;
        private double highConstantCdLimit;

        /// <summary>
        /// Keeps the PrimaryElement the caller passed in, so the setters below modify that same
        /// element.
        /// </summary>
        public Annubar585Presenter(IViewBlock view, PrimaryElement pe)
        {
            annubarPe = pe;
            this.view = view;
        }

        public bool PipeMaterialVisible { get { return pipeMaterialVisible; } }
        public double LowConstantCdLimit { get { return lowConstantCdLimit; } }
        public double HighConstantCdLimit { get { return highConstantCdLimit; } }
        
        #region IBlockPresenter Members

        /// <summary>
        /// These are fixed values, independent of the element, and Update leaves them as set here.
        /// </summary>
        public void Init()
        {
            pipeMaterialVisible = true;
            lowConstantCdLimit = 0.6;
            highConstantCdLimit = 1.1;
        }

        public void Update()
        {
            
        }

        #endregion

        /// <summary>
        /// Sizes other than 1, 2 and 3 leave ProbeWidth, C1, C2 and BetaCorrected unchanged, but
        /// are still written to SensorSize.
        /// </summary>
        internal void SensorSizeChanged(int sensorSize)
        {
            switch (sensorSize)
            {
                case 1:
                    annubarPe.ProbeWidth = 0.8;
                    annubarPe.C1 = -1.206;
                    annubarPe.C2 = 1.127;
                    // BetaCorrected is 4·ProbeWidth/(π·SystemTubeDiameter), using the diameter at
                    // this moment, so the tube diameter must be set first. For example, diameter
                    // 10 gives 3.2/31.416 ≈ 0.102, and a zero diameter yields infinity.
                    annubarPe.BetaCorrected = (4 * annubarPe.ProbeWidth) / (Math.PI * annubarPe.SystemTubeDiameter);
                    break;
                case 2:
                    annubarPe.ProbeWidth = 1.2;
                    annubarPe.C1 = -1.219;
                    annubarPe.C2 = 1.168;
                    annubarPe.BetaCorrected = (4 * annubarPe.ProbeWidth) / (Math.PI * annubarPe.SystemTubeDiameter);
                    break;
                case 3:
                    annubarPe.ProbeWidth = 2.28;
                    annubarPe.C1 = -1.211;
                    annubarPe.C2 = 1.248;
                    annubarPe.BetaCorrected = (4 * annubarPe.ProbeWidth) / (Math.PI * annubarPe.SystemTubeDiameter);
                    break;
            }
            annubarPe.SensorSize = sensorSize;
        }

        /// <summary>
        /// Applies the same per-size values as SensorSizeChanged without writing SensorSize.
        /// Calling it again after SystemTubeDiameter changes refreshes BetaCorrected.
        /// </summary>
        internal void SetAnnubarValuesBySensorSize(int sensorSize)
        {
            switch (sensorSize)
            {
                case 1:
                    annubarPe.ProbeWidth = 0.8;
                    annubarPe.C1 = -1.206;
                    annubarPe.C2 = 1.127;
                    annubarPe.BetaCorrected = (4 * annubarPe.ProbeWidth) / (Math.PI * annubarPe.SystemTubeDiameter);
                    break;
                case 2:
                    annubarPe.ProbeWidth = 1.2;
                    annubarPe.C1 = -1.219;
                    annubarPe.C2 = 1.168;
                    annubarPe.BetaCorrected = (4 * annubarPe.ProbeWidth) / (Math.PI * annubarPe.SystemTubeDiameter);
                    break;
                case 3:
                    annubarPe.ProbeWidth = 2.28;
                    annubarPe.C1 = -1.211;
                    annubarPe.C2 = 1.248;
                    annubarPe.BetaCorrected = (4 * annubarPe.ProbeWidth) / (Math.PI * annubarPe.SystemTubeDiameter);
                    break;
            }
        }
    }
}
