namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    partial class ViewCoefficients
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShowValues;
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelDeltaValue;
        private DevExpress.XtraEditors.LabelControl labelDelta;
        private DevExpress.XtraEditors.LabelControl labelBetaValue;
        private DevExpress.XtraEditors.LabelControl labelBeta;
        private DevExpress.XtraEditors.LabelControl labelAlphaValue;
        private DevExpress.XtraEditors.LabelControl labelAlpha;
        private DevExpress.XtraEditors.LabelControl labelR0Value;
        private DevExpress.XtraEditors.LabelControl labelR0;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageReading;
        private DevExpress.XtraEditors.LabelControl labelNote;
    }
}
