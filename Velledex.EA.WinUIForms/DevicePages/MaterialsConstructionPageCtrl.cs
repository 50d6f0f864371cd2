/*
 * Builds the materials page, binds its editors to device entity properties and helper lists, and
 * on apply writes grouped static-data changes to a connected device. ApplyProperties clears the
 * device service error list and splits the modified properties into a connector group and a seal
 * group. When either group has two or more changes and the device is not offline, each non-empty
 * group goes out as one command with a retry or cancel dialog, and then the static data is read
 * back into the entity. Everything left goes through ApplyPropertyList, and the result is false if
 * any write failed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Velledex.EA.Entities;
namespace Velledex.EA.WinUIForms.DevicePages {
   internal partial class MaterialsConstructionPageCtrl: BasePageCtrl {

      
      /// <summary>
      /// Initialization without Context Menu
      /// </summary>
      public MaterialsConstructionPageCtrl(MainFrame owner): base( owner) {         
         // The order matters: InitializeBinding adds bindings to the controls that
         // InitializeComponent creates, and ManualCtor restyles those controls once they exist.
         this.InitializeComponent();
         this.InitializeBinding();
         this.ManualCtor();
      }


      private void ManualCtor() {       
         // These four read-only edits bind only EditValue and have no BackColor binding, so this
         // system control color is not overwritten later.
         this.sensorModuleTypeEdit.BackColor = System.Drawing.SystemColors.Control;
         this.moduleConfigEdit.BackColor = System.Drawing.SystemColors.Control;
         this.isolatorMaterialEdit.BackColor = System.Drawing.SystemColors.Control;
         this.fillFluidEdit.BackColor = System.Drawing.SystemColors.Control;
      }


      protected override bool ApplyProperties() {         
			SystemState.Instance.DeviceSvc.Errors.Clear();

         // Initialize property list
         var modProperties = this.ModifiedProperties;

         // Find special modified properties
         string[] connProps = new[] { "MatlConnector", "MatlConnectorMaterial", "MatlORingMaterial"};
         var connSetProps = GetDependentModifiedProperties(connProps);
         string[] sealProps = new[] { "MatlDrainVentMaterial", "MatlRemSealType", "MatlRemSealFillFluid", "MatlRemSealIsoMaterial", "MatlRemSealNumber"};
         var sealSetProps = GetDependentModifiedProperties(sealProps);

         // Setting special properties calls CSetStaticDataSet#
         bool isPassed = true;
         // Grouped commands run only when one group has at least two modified members. For
         // example, one connector change and one seal change give counts of 1 and 1, so both are
         // written one by one through ApplyPropertyList. With counts of 2 and 1, both groups are
         // sent as commands.
         if (connSetProps.Count > 1 || sealSetProps.Count > 1)
         {
             // Remove HART properties from list (set separately)
             foreach (var p in connSetProps) { modProperties.Remove(p); }
             // Grouped properties are removed here so ApplyPropertyList does not write them a
             // second time; when the device is offline they are put back below.
             foreach (var p in sealSetProps) { modProperties.Remove(p); }

             // Submit any device changes
             if (SystemState.Instance.DeviceSvc != null &&
                 SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Offline)
             {
                 // Send HART commands if additional properties dependent on another one have been modified.
                 if (connSetProps.Count > 0)
                 {
                     // The do/while(true) exists so that Retry can re-run the command through
                     // continue. Every other path reaches break or returns.
                     do
                     {
                         try
                         {
                             // All three connector values are read from the entity and sent
                             // together, so members of the group that were not changed are written
                             // with their current entity values.
                             SystemState.Instance.DeviceSvc.SetStaticDataSet1(
                                 Device3051SMV.Instance.MatlConnector.Value.Value,
                                 Device3051SMV.Instance.MatlConnectorMaterial.Value.Value,
                                 Device3051SMV.Instance.MatlORingMaterial.Value.Value);
                         }
                         catch (CommunicationException e)
                         {
                             // Only communication errors open the dialog. Cancel takes the
                             // controller offline and ends the apply with false, Retry repeats the
                             // command, and any other answer falls through to record the error.
                             if (e.IsCommunicationError)
                             {
                                 DialogResult result = ErrorDialog.DeviceNotRespond(this, e);
                                 if (result == DialogResult.Cancel)
                                 {
                                     owner.controller.SetOffline();
                                     return false;
                                 }
                                 else if (result == DialogResult.Retry)
                                     continue;
                             }
                             SystemState.Instance.DeviceSvc.Errors.Add(e);
                             isPassed = false;
                         }
                         // Submit runs only when the command did not throw, so the connector
                         // properties are not submitted after a failed write.
                         if (isPassed)
                         {
                             // Update RW properties from device entity
                             foreach (var p in connSetProps) { p.Submit(); }
                         }

                         break;
                     }
                     while (true);
                 }

                 // Send HART commands if additional properties dependent on another one have been modified.
                 if (sealSetProps.Count > 0)
                 {
                     // This flag is kept apart from isPassed, so submitting the seal properties
                     // depends only on the seal command's outcome.
                     bool sealPassed = true;
                     do
                     {
                         try
                         {
                             // The remote seal number is cast to short for the command and read
                             // back as int below.
                             SystemState.Instance.DeviceSvc.SetStaticDataSet2(
                                 Device3051SMV.Instance.MatlDrainVentMaterial.Value.Value,
                                 Device3051SMV.Instance.MatlRemSealType.Value.Value,
                                 Device3051SMV.Instance.MatlRemSealFillFluid.Value.Value,
                                 Device3051SMV.Instance.MatlRemSealIsoMaterial.Value.Value,
                                 (short)Device3051SMV.Instance.MatlRemSealNumber.Value.Value);
                             // This marks only the seal command as accepted; a failure from the
                             // connector command stays recorded in isPassed.
                             sealPassed = true;
                         }
                         catch (CommunicationException e)
                         {
                             if (e.IsCommunicationError)
                             {
                                 DialogResult result = ErrorDialog.DeviceNotRespond(this, e);
                                 if (result == DialogResult.Cancel)
                                 {
                                     owner.controller.SetOffline();
                                     return false;
                                 }
                                 else if (result == DialogResult.Retry)
                                     continue;
                             }
                             SystemState.Instance.DeviceSvc.Errors.Add(e);
                             isPassed = false;
                             sealPassed = false;
                         }
                         if (sealPassed)
                         {
                             // Update RW properties from device entity
                             foreach (var p in sealSetProps) { p.Submit(); }
                         }

                         break;
                     }
                     while (true);
                 }

                 // get data from the device
                 try
                 {
                     // Reading StaticData after the writes refreshes all eight grouped entity
                     // properties and both calibration types, so the page shows what the device
                     // reports. A CommunicationException here is swallowed and does not change
                     // isPassed.
                     var data = SystemState.Instance.DeviceSvc.StaticData;
                     Device3051SMV.Instance.MatlConnector.Set(data.ProcessConnector);
                     Device3051SMV.Instance.MatlConnectorMaterial.Set(data.ProcessConnectorMaterial);
                     Device3051SMV.Instance.MatlORingMaterial.Set(data.ORingMaterial);
                     Device3051SMV.Instance.MatlDrainVentMaterial.Set(data.DrainVentMaterial);
                     Device3051SMV.Instance.MatlRemSealType.Set(data.RemoteSealType);
                     Device3051SMV.Instance.MatlRemSealFillFluid.Set(data.RemoteSealFillFluid);
                     Device3051SMV.Instance.MatlRemSealIsoMaterial.Set(data.DiaphragmMaterial);
                     Device3051SMV.Instance.MatlRemSealNumber.Set((int)data.RemoteSealNumber);

                     // Set the pressure calibration parameters
                     Device3051SMV.Instance.DiffPressCalibrationType.Set(data.DpCalibrationTypeCode);
                     Device3051SMV.Instance.StaticPressCalibrationType.Set(data.SpCalTypeCode);

                 }
                 catch (CommunicationException)
                 { }
             } // if connected
             else
             {
                 // When the device is offline, the grouped properties go back into the list, so
                 // ApplyPropertyList handles them like any other change.
                 modProperties.AddRange(connSetProps);
                 modProperties.AddRange(sealSetProps);
             }
         } // if connector/sealprops.Count > 1

         // Set remaining properties
         if (!ApplyPropertyList(modProperties))
             isPassed = false;

          // False if a grouped command or ApplyPropertyList failed. A Cancel in the dialog has
          // already returned false earlier.
          return isPassed;
      }
   }
}
