namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    partial class ResetToDefaults
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRecall;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDone;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
