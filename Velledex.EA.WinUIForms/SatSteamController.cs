/*
 * Wraps the shared flow-property validation and help for the steam tracking page. Pressure and
 * temperature validation run only while the page exists and is visible. Help keys and the two
 * field labels are chosen from the current fluid ID in SystemState. The page passed to the
 * constructor is kept for the controller's lifetime and read on every call.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

using DevExpress.XtraEditors;


using Velledex.EA.FlowAppLogic;


namespace Velledex.EA.WinUIForms
{
	internal class SatSteamController:FPController
    {
        #region Private Fields

        private readonly SatSteamTrackPageCtrl page;

        #endregion

        #region Constructor
        public SatSteamController(SatSteamTrackPageCtrl ssPage)
        {
            page = ssPage;
        }
        #endregion

        #region Internal Functions
                
        /// <summary>
        /// If base validation throws a NullReferenceException, the Calculate button is disabled
        /// only when the temperature field already shows an error; otherwise the button is left as
        /// it was.
        /// </summary>
        internal override void ValidatePressure(TextEdit te, MainFrameController controller, SimpleButton calculateButton, UIPManager manager, TextEdit teTemperature, CancelEventArgs e)
        {
            if ( (null != page) && page.Visible )
            {
                try
                { 
                    base.ValidatePressure(te, controller, calculateButton, manager, teTemperature, e);
                }
                catch (NullReferenceException)
                {
                    if (!string.IsNullOrEmpty(page.temperatureEdit.ErrorText))
                    {
                        calculateButton.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors ValidatePressure with the fields swapped: after a NullReferenceException, the
        /// pressure field's error text decides whether Calculate is disabled.
        /// </summary>
        internal override void ValidateTemparature(TextEdit te, MainFrameController controller, SimpleButton calculateButton, UIPManager manager, TextEdit tePressure, CancelEventArgs e)
        {
            if ((null != page) && page.Visible)
            {
                try
                { 
                    base.ValidateTemparature(te, controller, calculateButton, manager, tePressure, e);
                }
                catch (NullReferenceException)
                {
                    if (!string.IsNullOrEmpty(page.pressureEdit.ErrorText))
                    {
                        calculateButton.Enabled = false;
                    }
                }
            }
        }
        #endregion




        #region Overriding Help from FPController
        public override void Help(object sender, EventArgs e)
        {
            string HelpKey = "";

            // The help key depends on the fluid ID; fluids 36 and 94 also depend on whether the
            // pressure field is enabled, giving FP6 when it is and FP7 when it is not.
            if (SystemState.Instance.Fluid.ID == 35)
                HelpKey = Convert.ToString("FP5");
            else if ((SystemState.Instance.Fluid.ID == 36)||( SystemState.Instance.Fluid.ID == 94))
            {
                if (page.pressureEdit.Enabled)
                    HelpKey = Convert.ToString("FP6");
                else
                    HelpKey = Convert.ToString("FP7");
            }
           
            page.Owner.UIPManager.Help(HelpKey);
        }
        #endregion

        /// <summary>
        /// Fluid 94 is the only case where temperature is the plain input and pressure is the
        /// saturation value; PressureText below uses the same swap.
        /// </summary>
        internal string TemperatureText
        {
            get
            {
                if (SystemState.Instance.Fluid.ID == 94)
                {
                    return "Temperature";
                }
                else
                {
                    return "Saturation Temperature";
                }
            }
        }

        internal string PressureText
        {
            get
            {
                if (SystemState.Instance.Fluid.ID == 94)
                {
                    return "Saturation Pressure";
                }
                else
                {
                    return "Pressure";
                }
            }
        }
    }
}
