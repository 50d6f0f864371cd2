/*
 * Hosts an Operating Conditions group whose nominal and low/high pressure and temperature editors
 * are laid out in the designer part, and implements the reset and validation interfaces. Each
 * member here does nothing or passes data through: the checks return true and the message text is
 * only stored. Most members are virtual, so a derived block can supply real behavior.
 */
using Velledex.Common.ConfigLogic;
using System;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    public partial class OpCondDefaultBlock : DevExpress.XtraEditors.XtraUserControl, IResetable, IFieldValidate, IValidate
    {
        private string fluidType;
        private string msgText;
        private bool bUncertantiyError = false;

        /// <summary>
        /// Skips InitializeComponent, so every control field stays null with this constructor.
        /// </summary>
        public OpCondDefaultBlock(string fluidType)
        {
            this.fluidType = fluidType;
        }

        /// <summary>
        /// Creates the controls first, then records the fluid type.
        /// </summary>
        public OpCondDefaultBlock(IPage page, string fluidType)
        {
            InitializeComponent();

            this.fluidType = fluidType;
        }

        public string FluidType
        {
            get { return fluidType; }
        }

        #region IResetable Members
        public virtual void ResetBlock()
        {
        }

        public virtual void CleanBlockErrors()
        {
        }

        public virtual bool ValidateBlock()
        {
            return true;
        }
        public virtual void UpdatePresentation()
        {
        }
        public virtual void ValidateFields()
        {
        }
        #endregion


        #region IValidate Members

        public string ErrorMessage
        {
            get { return msgText; }
            set { msgText = value; }
        }
        public bool IsShowMessage
        {
            get { return true; }
        }
        /// <summary>
        /// Backed by the bUncertantiyError field, which starts false.
        /// </summary>
        public bool UncertaintyFlag
        {
            get { return bUncertantiyError; }
            set { bUncertantiyError = value; }
        }
        #endregion

        public virtual void AvoidValidation()
        {
        }
        public virtual bool ValidateErrorText(bool ignoreVisibilityCheck)
        {
            return true;
        }

        public virtual bool CheckAccuracy()
        {
            return true;
        }

        public virtual void ManageState(bool isFocused)
        {
        }

        /// <summary>
        /// Returns the message text unchanged.
        /// </summary>
        public string ConvertToDisplayFormat(String errMessage, int nParam, Velledex.EA.WinUIControls.EATextEdit textEdit)
        {
            return errMessage;
        }

        public virtual bool Validate()
        {
            return true;
        }

    }
}
