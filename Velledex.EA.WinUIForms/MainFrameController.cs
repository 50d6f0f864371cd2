/*
 * Drives the main window's file, import, save, send, connect and close commands, working on the
 * shared SystemState fluid, primary-element and device objects that the owner's pages display.
 * Most commands follow the same shape. They check permission and reset to a blank configuration
 * through OnNew or SetToEmptyFlowConfiguration. They set FlowPagesManager.AvoidValidatePages so
 * pages skip validation while values change, then load or send and move the application state
 * machine. They finish by marking the fluid and primary element complete and freezing them. Device
 * access goes through DeviceCommLock, and helpers for TextEdit validation, grid keyboard
 * navigation and XSD checking support the page controls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.XtraEditors;

using Velledex.Common;
using Velledex.Common.ConfigLogic;
using Velledex.Common.Convert;
using Velledex.Common.SvcLogic;

using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.DevicePages;
using Velledex.EA.WinUIForms.TestCalc;
using Velledex.EA.Utils;

using Velledex.Report.Pdf;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Keeps only the window it drives, the converter of the last open, the file filter and the
  /// force-close flag; every other value lives in owner.State, SystemState or Device3051SMV.
  /// </summary>
  public class MainFrameController
  {
    private readonly MainFrame owner;
    /// <summary>
    /// Set only by CloseApplication; when true, CanCloseForm returns true without asking, so a
    /// programmatic close skips the unsaved-work prompts.
    /// </summary>
    private bool forceClose;

    /// <summary>
    /// Kept as a field so the EAException handler in OnOpen can read the file name, CRC and version
    /// results the converter holds after a failed open; SaveConfiguration builds its own local
    /// instance instead.
    /// </summary>
    private ParamsConvert paramsConvert;
    /// <summary>
    /// Shared by the open dialog and both save dialogs, so all three list only .smv files.
    /// </summary>
    private readonly string eaFilter = "EA Configuration Files (*.smv)|*.smv";

    /// <summary>
    /// Initializes a new instance of the <see cref="MainFrameController"/> class
    /// </summary>
    /// <param name="owner">Instance of the <see cref="MainFrame"/></param>
    public MainFrameController(MainFrame owner)
    {
      this.owner = owner;
    }

    /// <summary>
    /// Opens configuration file
    /// </summary>
    [FileIOPermission(System.Security.Permissions.SecurityAction.Demand)]
    internal void OnOpen()
    {
      // A refusal returns before the reset below, leaving the current configuration untouched.
      if (owner.State.AppState.CheckForPermission(AppPermission.ConPerm2) != DialogResult.OK)
        return;

      OpenFileDialog OpenFileDialog = new OpenFileDialog();

      OpenFileDialog.Filter = this.eaFilter;
      // Existence checks are off, so a typed name of a missing file reaches AppConfiguration.Open
      // and can surface as the FileNotFoundException handled below.
      OpenFileDialog.CheckFileExists = false;
      OpenFileDialog.CheckPathExists = false;

      // The blank reset runs before the dialog is shown, so even a cancelled dialog leaves a new
      // empty configuration rather than the previous one.
      OnNew(false);

      if (OpenFileDialog.ShowDialog(owner) == DialogResult.OK)
      {
        try
        {
          // restoring  the original directory
          Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
          // IsOpeningOrImporting and AvoidValidatePages are both cleared in the finally block, so
          // every exit, including the error returns, restores normal validation.
          owner.State.Fluid.IsOpeningOrImporting = true;
          paramsConvert = new ParamsConvert(owner.State.Fluid, owner.State.PrimaryElement,
            Device3051SMV.Instance, owner.State.Svc, owner.State.FlowRepository);

          FlowPagesManager.Instance.AvoidValidatePages = true;
          owner.primaryElementPageCtrl.Controller.ResetBlock();

          // When Open returns false, title, navigation and state stay at the blank configuration
          // from OnNew, but the completion and freeze steps after the try block still run.
          if (AppConfiguration.Instance.Open(OpenFileDialog.FileName, paramsConvert, (Int32)SystemState.AppMode))
          {
            owner.State.Fluid.ImportOrDevice = true;
            ClearErrorText();

            owner.ActivateScreen("Configure / Setup - Save/Send - Save / Send Configuration");
            owner.UpdateWindowTitle(OpenFileDialog.FileName);

            // Give full nav access.
            owner.UIPManager.NavEnabledChangeForFluid(SystemState.Instance.Fluid,
                SystemState.Instance.PrimaryElement, true);
            owner.saveSendPageCtrl.Controller.UpdatePresentation();

            owner.saveSendPageCtrl.checkBoxSendDev.Checked = false;

            // In SnapOnOnline mode the opened file gets its own state and FileOpenedForSnapOn is
            // raised; every other mode lands in AppStateCurrentFile.
            if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
            {
              owner.State.AppState.SetState(ApplicationState.AppStateCurrentFileSnapOnOnline);
              SystemState.FileOpenedForSnapOn = true;
            }
            else
              owner.State.AppState.SetState(ApplicationState.AppStateCurrentFile);
          }
        }
        catch (FileNotFoundException fnfe)
        {
          Logger.WriteError("Configuration file", "Reason:\n\nFile or Path not Found  ", fnfe);

          MessageBox.Show(owner, string.Format(OpenFileDialog.FileName + "\n\nFile or Path not Found  ",
              OpenFileDialog.FileName),
              Properties.Resources.ProgramName,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
          // Returns before the completion marking below, leaving the blank configuration from
          // OnNew.
          return;
        }
        catch (EAException exc)
        {
          string message = Properties.Resources.FormatConfigFileCorrupt;

          // Resets again so whatever the converter put into the fluid and primary element before
          // the exception is discarded.
          OnNew(false);

          // The newer-version text replaces the generic corrupt-file format only when the
          // converter knows the file name, its CRC matched and it reports a newer version is
          // needed.
          if ((paramsConvert.FileName != null) && paramsConvert.IsCRCMatched)
          {
            // Names shorter than 30 characters put a line break before "newer version of EA": a
            // 12-character name gives "requires\nnewer", a 40-character one gives "requires
            // newer".
            bool isCompacFileFormat = paramsConvert.FileName.Length < 30;
            if (paramsConvert.IsNewerVersionRequired)
            {
              message = paramsConvert.FileName + "\nConfiguration File requires" +
                string.Format("{0}", isCompacFileFormat ? "\n" : " ") + "newer version of EA  ";
            }
          }
          Logger.WriteError("Configuration file", "Reason:" + exc.Message, exc);

          MessageBox.Show(owner, string.Format(message, OpenFileDialog.FileName),
             Properties.Resources.ProgramName,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        finally
        {
          SystemState.Instance.Fluid.IsOpeningOrImporting = false;
          FlowPagesManager.Instance.AvoidValidatePages = false;
        }
        // Reached after Open either succeeded or returned false; both error handlers return before
        // this point.
        owner.AvoidOperationBlockValidation();

        owner.State.Fluid.Complete = true;
        owner.State.PrimaryElement.Complete = true;
        owner.State.Fluid.ResetFlag = true;
        owner.State.PrimaryElement.ResetFlag = true;

        owner.State.PrimaryElement.Freeze();
        owner.State.Fluid.Freeze();
      }
    }

    /// <summary>
    /// Blanks the error text of every TextEdit nested anywhere under the main window, then closes
    /// the active cell editor of the fluid composition grid.
    /// </summary>
    public void ClearErrorText()
    {
      foreach (TextEdit txt in FindTextEditControls(owner.Controls))
      {
        txt.ErrorText = string.Empty;
      }
      owner.fluidCompositionPageCtrl.componentGrid.MainView.CloseEditor();
    }

    /// <summary>
    /// Import from XML
    /// </summary>
    [FileIOPermission(System.Security.Permissions.SecurityAction.Demand)]
    internal void XMLImport()
    {
      if (owner.State.AppState.CheckForPermission(AppPermission.ConPerm2) != DialogResult.OK)
        return;

      OpenFileDialog oFile = new OpenFileDialog();
      oFile.Filter = "XML Export Files (*.xml)|*.xml|All files (*.*)|*.*";

      OnNew(false);

      if (oFile.ShowDialog(owner) == DialogResult.OK)
      {
        // Cleared again in the finally block on every path, including the early return when the
        // file check fails.
        FlowPagesManager.Instance.AvoidValidatePages = true;
        FileStream st = null;

        try
        {
          st = new FileStream(oFile.FileName, FileMode.Open, FileAccess.Read);
          Entities.XML.ConfigInfo ci = null;

          // The check either fills ci and returns true, returns false after already showing its
          // own message for malformed XML, or throws EAException. The return still runs the
          // finally block but skips the state and completion steps after it.
          if (!CheckCorrectFileForImporting(st, ref ci, oFile.FileName))
          {
            return; // Do nothing if the file is corrupted or does not have 
                    // a valid XML structure
          }
          owner.State.Fluid.IsOpeningOrImporting = true;
          IXMLService XMLSvc = XMLServiceFactory.CreateInstance();
          owner.primaryElementPageCtrl.Controller.ResetBlock();
          // Once Map has run, the handlers below that call OnNew discard the imported state; the
          // FlowConfigurationNotValidException handler does not reset it.
          XMLSvc.Map(ci, owner.State.Fluid, ref owner.State.CalculatedFluidProperties, owner.State.PrimaryElement);
          owner.State.Fluid.ImportOrDevice = true;
          
          ClearErrorText();

          /*===Validate configuration after opening========================*/
          FactoryRules factoryRules = new FactoryRules(
            owner.State.Fluid, owner.State.PrimaryElement, true, true);

          // Stops at the first failing rule: its own message is logged, and a ConfigFileException
          // naming the file is thrown to the handler that resets and shows the corrupt-file
          // message.
          foreach (IValidate rule in factoryRules.GetRules())
          {
            if (!rule.Validate())
            {
              Logger.WriteError("XMLImport",
                                "Reason:" + rule.ErrorMessage,
                                new ConfigFileException(rule.ErrorMessage));
              throw new ConfigFileException(oFile.FileName + "\nThe file is corrupt and cannot be opened");
            }
          }

          owner.ActivateScreen("Configure / Setup - Save/Send - Save / Send Configuration");
          // Give full nav access.
          owner.UIPManager.NavEnabledChangeForFluid(SystemState.Instance.Fluid,
                  SystemState.Instance.PrimaryElement, true);
          owner.saveSendPageCtrl.Controller.UpdatePresentation();

          owner.saveSendPageCtrl.checkBoxSendDev.Checked = false;

          // Only for fluid ID 16 is the density/compressibility radio synced with the imported
          // custom-gas setting: a stored 1 selects index 1, any other value index 0.
          if (SystemState.Instance.Fluid.ID == 16)
          {
            owner.customGasPageCtrl.denComRadio.SelectedIndex = ci.Dev3051SMV.FluidSpec.CustomGas.DensityOrCompressibility == 1 ? 1 : 0;
          }

          // Clears AppConfiguration, whose IsOpen flag decides in OnSave whether the save dialog
          // is pre-filled with a previously saved file.
          AppConfiguration.Instance.Clear();
          owner.UpdateWindowTitle(oFile.FileName);
          
        }
        catch (ConfigFileException exc)
        {
          OnNew(false);
          Logger.WriteError("Configuration file", "Reason:" + exc.Message, exc);
          MessageBox.Show(owner, string.Format(Properties.Resources.FormatConfigFileCorrupt, oFile.FileName),
                          Properties.Resources.ProgramName,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        catch (EAException exc)
        {
          OnNew(false);
          Logger.WriteError("Configuration file", "Reason:" + exc.Message, exc);
          MessageBox.Show(owner, string.Format(Properties.Resources.FormatConfigFileCorrupt, oFile.FileName),
                          Properties.Resources.ProgramName,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        catch (FlowConfigurationNotValidException)
        {
          // Unlike the other handlers, this one neither resets through OnNew nor logs; it only
          // shows the flow-configuration message.
          MessageBox.Show(owner, Properties.Resources.FlowConfigurationNotValid,
                          Properties.Resources.ProgramName,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        catch (Exception exc)
        {
          // Any other exception, including an IO error opening the stream, is reported as a
          // corrupt file after the same reset.
          OnNew(false);
          Logger.WriteError("Configuration file", "Reason:" + exc.Message, exc);
          MessageBox.Show(owner, string.Format(Properties.Resources.FormatConfigFileCorrupt, oFile.FileName),
                          Properties.Resources.ProgramName,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        finally
        {
          if (st != null)
          {
            st.Close();
          }
          FlowPagesManager.Instance.AvoidValidatePages = false;
          SystemState.Instance.Fluid.IsOpeningOrImporting = false;
        }
        // Reached only after a full import; unlike OnOpen, XML import ends in AppStateCurrentFile
        // whatever the application mode.
        owner.AvoidOperationBlockValidation();
        
        owner.State.AppState.SetState(ApplicationState.AppStateCurrentFile);

        owner.State.Fluid.Complete = true;
        owner.State.PrimaryElement.Complete = true;
        owner.State.Fluid.ResetFlag = true;
        owner.State.PrimaryElement.ResetFlag = true;

        owner.State.PrimaryElement.Freeze();
        owner.State.Fluid.Freeze();
      }
    }

    /// <summary>
    /// Checks the root element against ConfigInfo, then deserializes from the already open stream.
    /// An unknown attribute or element makes a handler throw; XmlSerializer wraps exceptions raised
    /// during Deserialize in InvalidOperationException, which is caught and rethrown as EAException
    /// with the corrupt-file text. An XmlException, such as malformed XML met by CanDeserialize, is
    /// shown here and gives false.
    /// </summary>
    private bool CheckCorrectFileForImporting(FileStream fs, ref Entities.XML.ConfigInfo ci, string fileName)
    {
      bool retVal = false;
      XmlSerializer xmlDeserializer = new XmlSerializer(typeof(Entities.XML.ConfigInfo));
      try
      {
        xmlDeserializer.UnknownAttribute += (sender, e) =>
          {
            Logger.WriteError("XMLImport", "Attribute:" + e.Attr.Name, new XmlException("Incorrect attribute"));
            throw new EAException(fileName + "\nThe file is corrupt and cannot be opened");
          };

        xmlDeserializer.UnknownElement += (sender, e) =>
        {
          Logger.WriteError("XMLImport", "Element:" + e.Element.Name, new XmlException("Incorrect element"));
          throw new EAException(fileName + "\nThe file is corrupt and cannot be opened");
        };

        // CanDeserialize uses a second reader opened by name, separate from fs, and only tests
        // whether the root element is one the serializer can start from.
        Boolean canDeserialize = xmlDeserializer.CanDeserialize(XmlReader.Create(fileName));
        if (canDeserialize)
        {
          ci = xmlDeserializer.Deserialize(fs) as Entities.XML.ConfigInfo;
        }
        else
        {
          throw new EAException(fileName + "\nThe file is corrupt and cannot be opened");
        }
        retVal = true;
      }
      catch (InvalidOperationException exc)
      {
        // An inner message containing "duplicate" only adds a log entry; both cases throw the same
        // EAException, so the caller cannot tell them apart.
        if (exc.InnerException != null && exc.InnerException.Message.Contains("duplicate"))
        {
          Logger.WriteError("XML Open", "Duplicate parameter", exc);
        }

        throw new EAException(fileName + "\nThe file is corrupt and cannot be opened");
      }
      catch (XmlException)
      {
        MessageBox.Show(owner, string.Format(Properties.Resources.FormatConfigFileCorrupt, fileName),
                          Properties.Resources.ProgramName,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // Resets the working directory to the executable's folder on every exit, since a file
        // dialog can change it.
        Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
      }
      // True only after Deserialize completed; the XmlException path falls through with false.
      return retVal;
    }

    /// <summary>
    /// Saves to a new name
    /// </summary>
    internal void OnSaveAs()
    {
      SaveFileDialog sfile = new SaveFileDialog();
      sfile.DefaultExt = "smv";
      sfile.Filter = this.eaFilter;
      sfile.CheckPathExists = false;
      // Writes only when the user confirms; Cancel leaves the file, title and state unchanged.
      if (sfile.ShowDialog() == DialogResult.OK)
      {
        SaveConfiguration(sfile.FileName);
        owner.UpdateWindowTitle(sfile.FileName);
      }
    }

    /// <summary>
    /// Saves the configuration for last opened filename
    /// </summary>
    /// <param name="filename"></param>
    internal void OnSaveOpenedFile(string filename)
    {
      SaveFileDialog sfile = new SaveFileDialog();
      sfile.DefaultExt = "smv";
      sfile.Filter = this.eaFilter;
      sfile.CheckPathExists = false;
      // Pre-fills the previous name, but the user can pick another path, and whatever is confirmed
      // becomes the saved file and window title.
      sfile.FileName = filename;
      if (sfile.ShowDialog() == DialogResult.OK)
      {
        SaveConfiguration(sfile.FileName);
        owner.UpdateWindowTitle(sfile.FileName);
      }
    }

    /// <summary>
    /// Saves the configuration
    /// </summary>
    internal void OnSave()
    {
      // Even with a file open, the save goes through a confirming dialog rather than writing
      // silently.
      if (AppConfiguration.Instance.IsOpen)
      {
        OnSaveOpenedFile(AppConfiguration.Instance.PreviousSavedFile);
      }
      else
      {
        OnSaveAs();
      }
    }

    /// <summary>
    /// Saves the configuration
    /// </summary>
    /// <param name="filename"></param>
    private void SaveConfiguration(string filename)
    {
      ParamsConvert paramsConvert = new ParamsConvert(
          owner.State.Fluid, owner.State.PrimaryElement, Device3051SMV.Instance, owner.State.Svc,
        owner.State.FlowRepository);

      // Save configuration file
      try
      {
        AppConfiguration.Instance.Save(filename, paramsConvert);
      }
      catch (EAException exc)
      {
        // On a failed save the error is shown and Save As is offered, which calls back into
        // SaveConfiguration for the new name; when it returns, the rest of this method still runs.
        MessageBox.Show(exc.Message, "Engineering Assistant", MessageBoxButtons.OK,
            MessageBoxIcon.Error);
        OnSaveAs();
      }

      // restoring  the original directory
      Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

      // These flags are set whether or not the save succeeded.
      owner.State.Fluid.Complete = true;
      owner.State.PrimaryElement.Complete = true;
      owner.State.Fluid.ResetFlag = true;
      owner.State.PrimaryElement.ResetFlag = true;

      // Freezes when in Configuration mode with state New, CurrentFile or
      // CurrentFileSnapOnOffline, or whenever the mode is SnapOnOffline. Example: Configuration
      // mode in AppStateModified leaves both unfrozen, while SnapOnOffline freezes them in any
      // state.
      if ((((owner.State.AppState.GetCurrentState() == ApplicationState.AppStateNewState)
          ||    (owner.State.AppState.GetCurrentState() == ApplicationState.AppStateCurrentFile)
          || (owner.State.AppState.GetCurrentState() == ApplicationState.AppStateCurrentFileSnapOnOffline)) &&
          SystemState.AppMode == ApplicationMode.Configuration)
          || SystemState.AppMode == ApplicationMode.SnapOnOffline)
      {
        owner.State.PrimaryElement.Freeze();
        owner.State.Fluid.Freeze();
      }
    }

    /// <summary>
    /// Switches to the Save/Send page if needed, then asks a question matching the send checkboxes;
    /// with neither ticked no question is asked and the send dialog opens directly.
    /// </summary>
    internal void OnSendTo()
    {
      if (owner.deviceConfigTabs.SelectedTabPage.Name != owner.saveSendPageCtrl.Name)
      {
        owner.ActivateScreen("Configure / Setup - Save/Send - Save / Send Configuration");
      }

      if (!owner.saveSendPageCtrl.checkBoxSendDev.Checked && owner.saveSendPageCtrl.checkBoxSendFlow.Checked)
      {
        if (CustomMessageBox.MessageBox(owner,
                  "You have chosen to send only Flow Configuration. Are you sure this is what you want to do?") !=
            DialogResult.OK)
        {
          return;
        }
      }
      else if (owner.saveSendPageCtrl.checkBoxSendDev.Checked && !owner.saveSendPageCtrl.checkBoxSendFlow.Checked)
      {
        if (CustomMessageBox.MessageBox(owner,
                  "You have chosen to send only Device Configuration. Are you sure this is what you want to do?") !=
            DialogResult.OK)
        {
          return;
        }
      }
      else if (owner.saveSendPageCtrl.checkBoxSendDev.Checked && owner.saveSendPageCtrl.checkBoxSendFlow.Checked)
      {
        if (CustomMessageBox.MessageBox(owner,
                  "You have chosen to send both Flow and Device Configuration. Are you sure this is what you want to do?") !=
            DialogResult.OK)
        {
          return;
        }
      }


      SaveSendSendTo();
    }

    internal void SaveSendSendTo()
    {
      // AvoidValidatePages is cleared again on every path below, including when either dialog is
      // cancelled.
      FlowPagesManager.Instance.AvoidValidatePages = true;

      // Declining the loop warning returns before the state snapshot, so nothing else has changed.
      Velledex.EA.WinUIForms.DevicePages.LoopWarningDialog wd = new Velledex.EA.WinUIForms.DevicePages.LoopWarningDialog();
      if (wd.ShowDialog() != DialogResult.Yes)
      {
        FlowPagesManager.Instance.AvoidValidatePages = false;
        return;
      }

      SendToDevice sendDlg = new SendToDevice(this.owner);

      // Store the current application state
      int tmp = SystemState.Instance.AppState.GetCurrentState();

      // tmp is restored on every non-OK result, so a cancelled or failed send leaves the state it
      // started in.
      DialogResult dr = sendDlg.ShowDialog();

      if (dr == DialogResult.OK)
      {
        // State moves only when the send succeeded and the device is still online. Sending device
        // settings clears Device3051SMV.Changed; a flow-only send keeps a pending device change
        // visible as AppStateModified.
        if (sendDlg.SendSuccess && Device3051SMV.Instance.IsOnline)
        {
          if (owner.saveSendPageCtrl.checkBoxSendDev.Checked)
          {
            owner.State.AppState.SetState(ApplicationState.AppStateDeviceOnlineAfterSend);

            Device3051SMV.Instance.Changed = false;
          }
          else if (Device3051SMV.Instance.Changed)
          {
            owner.State.AppState.SetState(ApplicationState.AppStateModified);
          }
          else
          {
            owner.State.AppState.SetState(ApplicationState.AppStateDeviceOnlineAfterSend);
          }
        }

        SystemState.Instance.Fluid.ResetFlag = true;
        SystemState.Instance.PrimaryElement.ResetFlag = true;
        SystemState.Instance.PrimaryElement.Freeze();
        SystemState.Instance.Fluid.Freeze();

        Velledex.Report.Pdf.TestCalcReportParams.Instanse.AssignToGenerateReport = false;

        FlowPagesManager.Instance.AvoidValidatePages = false;

        owner.saveSendPageCtrl.Controller.UpdatePresentation();
        owner.UpdateWindowTitle(null);
      }
      else
      {
        SystemState.Instance.AppState.SetState(tmp);
        FlowPagesManager.Instance.AvoidValidatePages = false;
        // Abort in SnapOnOnline mode closes the application; in other modes it is handled like
        // Cancel.
        if (dr == DialogResult.Abort && SystemState.AppMode == ApplicationMode.SnapOnOnline)
        {
          owner.Exit();
        }
      }
    }

    /// <summary>
    /// Handles the send button
    /// </summary>
    internal void OnSend()
    {
      // Only AppStateModified gets the pending-change prompt; other states go straight to the
      // Save/Send page's send handler.
      if (SystemState.Instance.AppState.GetCurrentState() == ApplicationState.AppStateModified)
      {
        if (!this.CanContinueSend())
        {
          return; // The user has cancelled the send operation
        }
      }

      owner.ActivateScreen("Configure / Setup - Save/Send - Save / Send Configuration");
      owner.saveSendPageCtrl.FlowSendBtnClick(this, EventArgs.Empty);
    }

    private bool CanContinueSend()
    {
      bool result = false;
      DialogResult dialogResult = MessageBox.Show(Properties.Resources.ModifiedParameters,
                          Properties.Resources.ProgramName,
                          MessageBoxButtons.YesNoCancel,
                          MessageBoxIcon.Question,
                          MessageBoxDefaultButton.Button1);

      // Yes continues as is; No resets the first control of the selected tab page when it is a
      // BasePageCtrl and still continues; Cancel, also returned when the box is closed, stops the
      // send.
      switch (dialogResult)
      {
        case DialogResult.Yes:
          result = true;
          break;

        case DialogResult.No:
          Control.ControlCollection ccol = owner.deviceConfigTabs.SelectedTabPage.Controls;
          if (ccol.Count > 0)
          {
            BasePageCtrl bpc = ccol[0] as BasePageCtrl;
            if (bpc != null)
            {
              bpc.OnReset();
            }
          }
          result = true;
          break;

        case DialogResult.Cancel:
          result = false;
          break;
      }

      return result;
    }

    /// <summary>
    /// Handles connect
    /// </summary>
    internal void OnConnect()
    {
      // A refusal returns before anything is disconnected or cleared.
      if (owner.State.AppState.CheckForPermission(AppPermission.ConPerm4) != DialogResult.OK)
        return;

      // Drops any current connection, then resets flow configuration, device defaults, state and
      // material list, so connecting starts from a blank configuration whatever was loaded.
      SetOffline();

      owner.UpdateWindowTitle(null);

      FlowPagesManager.Instance.AvoidValidatePages = true;
      owner.AvoidOperationBlockValidation();

      SetToEmptyFlowConfiguration();
      Device3051SMV.Instance.ResetToDefault();

      SystemState.Instance.AppState.SetState(ApplicationState.AppStateNewState);
      owner.State.PrimaryElement.Changed = false;

      AppConfiguration.Instance.Clear();
      owner.State.Svc.GetAllMaterials(owner.State.PrimaryElement, owner.State.FlowRepository,
          SystemState.FlowRepCulture);

      // The same two limit values are set in OnNew; changing one place without the other makes the
      // two blank paths differ.
      owner.State.Fluid.UpperSensorLimit = 36.062337962962964;
      owner.State.Fluid.LowerSensorLimit = 0.0007212467592592592;

      // Disables every flow page except FluidSelection until the device has been read.
      owner.UIPManager.NavEnabledChange(false, new string[] {
        Pages.FluidProperties,
        Pages.PrimaryElementSelection,
        Pages.SaveSend,
        Pages.AgaGcm1PageCtrl,
        Pages.AgaGcm2PageCtrl,
        Pages.CalibrationPageCtrl,
        Pages.CustomGasPageCtrl,
        Pages.CustomLiquidTPageCtrl,
        Pages.FluidComposition,
        Pages.IsoPhysPropPageCtrl,
        Pages.PrimaryElementCalibration,
        Pages.PrimaryElementSelection,
        Pages.SaturatedSteamProperties
        }
      );

      owner.UIPManager.NavEnabledChange(true, new string[] {
          Pages.FluidSelection
        }
      );

      // Show the preferences page
      if (Properties.Settings.Default.SkipUnitsScreen)
      {
        owner.ActivateScreen("Configure / Setup - Configure Flow - Fluid Selection");
      }
      else
      {
        owner.ActivateScreen("Configure / Setup - Configure Flow - Preferences");
      }

      ClearErrorText();

      // Connect to the device
      DialogResult res;

      using (SelectDevice slDev = new SelectDevice(owner))
      {
        slDev.ShowInTaskbar = false;
        res = slDev.ShowDialog();
        // Cancel or Ignore return before the state and completion steps below.
        if (res == DialogResult.Cancel || res == DialogResult.Ignore)
        {
          return;
        }

        // Without a bad parameter, navigation opens for the read fluid and Save/Send is shown,
        // ending in AppStateDeviceOnlineAfterSend; with one, the flag passes to the window and the
        // state becomes AppStateNewOnline2, which IsContinueNavBarLinkChanging and CanCloseForm
        // handle specially.
        bool bpFlag = slDev.BadParameter;
        if (!bpFlag)
        {
          owner.UIPManager.NavEnabledChangeForFluid(owner.State.Fluid, owner.State.PrimaryElement, true);

          owner.UIPManager.NavVisibleChange(true, new string[] {
            Pages.FluidSelection,
            Pages.FluidProperties,
            Pages.PrimaryElementSelection,
            Pages.SaveSend
            }
          );

          SystemState.Instance.Fluid.Changed = false;
          SystemState.Instance.PrimaryElement.Changed = false;

          owner.ActivateScreen("Configure / Setup - Save/Send - Save / Send Configuration");
        }
        else
        {
          owner.BadParameter = bpFlag;
        }
        AppConfiguration.Instance.Clear();

        Velledex.Report.Pdf.TestCalcReportParams.Instanse.AssignToGenerateReport = false;

        // Update the state machine
        if (!bpFlag)
        {
          SystemState.Instance.AppState.SetState(ApplicationState.AppStateDeviceOnlineAfterSend);
        }
        else
        {
          SystemState.Instance.AppState.SetState(ApplicationState.AppStateNewOnline2);
        }

        owner.State.Fluid.Complete = true;
        owner.State.PrimaryElement.Complete = true;
        owner.State.Fluid.ResetFlag = true;
        owner.State.PrimaryElement.ResetFlag = true;

        owner.State.PrimaryElement.Freeze();
        owner.State.Fluid.Freeze();

        FlowPagesManager.Instance.AvoidValidatePages = false;
        owner.State.Fluid.ImportOrDevice = true;
      }
    }


    public void SetOffline()
    {
      // Does nothing when the device is already offline.
      if (Device3051SMV.Instance.IsOnline)
      {
        Cursor.Current = Cursors.WaitCursor;
        // When DynVarAllow is signalled it is reset and then polled in 10 ms waits until one wait
        // times out unsignalled; a 250 ms pause follows before Disconnect takes DeviceCommLock.
        if (Program.DynVarAllow.WaitOne(10, true))
        {
          Program.DynVarAllow.Reset();
          while (Program.DynVarAllow.WaitOne(10, true)); // Wait Until complete
          System.Threading.Thread.Sleep(250);
        }
        Disconnect(true);
        // Processes pending window messages so the OFFLINE status set in Disconnect is painted
        // before the cursor is restored.
        System.Windows.Forms.Application.DoEvents();
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Handles disconnect
    /// </summary>
    internal void Disconnect(bool needLock)
    {
      // With needLock true, DeviceCommLock is held for the whole disconnect and released in
      // finally even if the service throws; with false, no locking happens here.
      try
      {
        if (needLock)
          System.Threading.Monitor.Enter(Device3051SMV.Instance.DeviceCommLock);

        SystemState.Instance.DeviceSvc.Disconnect();
        Device3051SMV.Instance.IsOnline = false;
        owner.DeviceStatusIndicator = "OFFLINE";
        owner.DeviceName = string.Empty;
        // Every disconnect sets AppStateCurrentFile; OnNew and OnConnect set their own state
        // afterwards.
        owner.State.AppState.SetState(ApplicationState.AppStateCurrentFile);
      }
      finally
      {
        if (needLock)
          System.Threading.Monitor.Exit(Device3051SMV.Instance.DeviceCommLock);
      }
    }

    /// <summary>
    /// Opens a blank configuration
    /// </summary>
    internal void OnNew(bool showWarningDialog)
    {
      // The prompt appears only when showWarningDialog is true; the calls from OnOpen and
      // XMLImport pass false and always reset.
      if (showWarningDialog && owner.State.AppState.CheckForPermission(AppPermission.ConPerm1) != DialogResult.OK)
        return;

      FlowPagesManager.Instance.AvoidValidatePages = true;

      // In SnapOnOnline mode the device stays connected.
      if(SystemState.AppMode != ApplicationMode.SnapOnOnline)
      SetOffline();

      owner.AvoidOperationBlockValidation();

      ClearErrorText();

      // For Manual offline new configuration only
      SetToEmptyFlowConfiguration();

      owner.UpdateWindowTitle(null);

      owner.State.Fluid.UpperSensorLimit = 36.062337962962964;
      owner.State.Fluid.LowerSensorLimit = 0.0007212467592592592;

      owner.UIPManager.NavEnabledChange(false, new string[] {
        Pages.FluidProperties,
        Pages.PrimaryElementSelection,
        Pages.SaveSend,
        Pages.AgaGcm1PageCtrl,
        Pages.AgaGcm2PageCtrl,
        Pages.CalibrationPageCtrl,
        Pages.CustomGasPageCtrl,
        Pages.CustomLiquidTPageCtrl,
        Pages.FluidComposition,
        Pages.IsoPhysPropPageCtrl,
        Pages.PrimaryElementCalibration,
        Pages.PrimaryElementSelection,
        Pages.SaturatedSteamProperties
        }
      );

      owner.UIPManager.NavEnabledChange(true, new string[] {
          Pages.FluidSelection
        }
      );

      owner.ActivateScreen("Configure / Setup - Configure Flow - Fluid Selection");
      AppConfiguration.Instance.Clear();

      // SnapOnOnline keeps the device but clears the fluid tree, the operating-condition and
      // visible ideal-gas blocks and the primary element tree and blocks, ending in NewOnline2;
      // other modes end in NewState and reset the device to defaults.
      if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
      {
        owner.State.AppState.SetState(ApplicationState.AppStateNewState);
        owner.State.AppState.SetState(ApplicationState.AppStateNewOnline2);
        owner.fluidSelectionPageCtrl.fluidTree.CollapseAll();
        if (owner.fluidSelectionPageCtrl.OpCondCurrentBlock != null)
          owner.fluidSelectionPageCtrl.OpCondCurrentBlock.ResetBlock();

        if (owner.fluidSelectionPageCtrl.idealGasBlock != null &&
            owner.fluidSelectionPageCtrl.idealGasBlock.Visible)
          owner.fluidSelectionPageCtrl.idealGasBlock.ResetBlock();
      
        owner.fluidSelectionPageCtrl.nextBtn.Enabled = false;

        owner.primaryElementPageCtrl.primaryElementTree.SelectedNode = null;
        owner.primaryElementPageCtrl.primaryElementTree.CollapseAll();
        owner.primaryElementPageCtrl.peVerPath.Text = string.Empty;
        owner.primaryElementPageCtrl.Controller.HideAllBlocks();

        
      }
      else
      {
        owner.State.AppState.SetState(ApplicationState.AppStateNewState);
        Device3051SMV.Instance.ResetToDefault();
      }

      FlowPagesManager.Instance.AvoidValidatePages = false;
    }

    internal bool OnSendError(IWin32Window ownerWindow, CommunicationException ex)
    {
      // Returns true only for Retry, so the caller repeats the send; Cancel also takes the device
      // offline, and any other answer just stops.
      DialogResult dres = ErrorDialog.DeviceNotRespond(ownerWindow, ex);
      if (dres == DialogResult.Cancel)
      {
      SetOffline();
      }

      return dres == DialogResult.Retry;
    }

    internal void SetToEmptyFlowConfiguration()
    {
      // Marks both entities unchanged and incomplete; the load paths set Complete to true only
      // after filling values.
      owner.State.Fluid.ClearAll();
      owner.State.PrimaryElement.ClearAll();

      owner.State.Fluid.Changed = false;
      owner.State.PrimaryElement.Changed = false;

      owner.State.Fluid.Complete = false;
      owner.State.PrimaryElement.Complete = false;

      owner.State.Fluid.ResetFlag = true;
      owner.State.PrimaryElement.ResetFlag = true;

      owner.State.PrimaryElement.Freeze();
      owner.State.Fluid.Freeze();
    }

    internal void Report()
    {
      DeviceState  devSt = (owner.State.AppState.GetCurrentState() == EAStateConst.EAOfflineComplete) ? DeviceState.Online : DeviceState.Offline;
      string reprVer = AppConfiguration.Instance.GetRepositoryVersion(owner.State.FlowRepository);
      // The Joule-Thomson coefficient is computed before the report parameters are built; the
      // using declaration disposes the dialog when the method returns.
      if (owner.State.PrimaryElement.JouleThomsonSpecified)
      {
        owner.State.CalculateJouleThomsonCoefficient();
      }
      using frmReport reportDialog = new frmReport(new Velledex.Report.Pdf.ReportParams(owner.State.Fluid,
                                                   owner.State.PrimaryElement,
                                                   Device3051SMV.Instance,
                                                   reprVer,
                                                   devSt,
                                                   (SystemState.AppMode == ApplicationMode.SnapOnOnline || SystemState.AppMode == ApplicationMode.SnapOnOffline)));
      reportDialog.ShowDialog();
    }

    internal void TestCalculation()
    {
      // A communication failure during the test takes the device offline; any other exception
      // propagates to the caller.
      TestCalcFacade test = new TestCalcFacade(owner);
      try
      {
        test.Start();
      }
      catch (Velledex.EA.Entities.CommunicationException)
      {
        SetOffline();
      }
    }

    internal bool CanCloseForm()
    {


      // The first group of states gets the new-configuration warning and the second the
      // current-file warning; any state not listed returns false, so the form stays open.
      if (forceClose) return true;

      bool result = false;

      switch (SystemState.Instance.AppState.GetCurrentState())
      {
        case ApplicationState.AppStateNewState:
        case ApplicationState.AppStateCurrentFileSnapOnOffline:
        case ApplicationState.AppStateNewOnline2:
          {
            if (CustomMessageBox.MessageBox(owner, Properties.Resources.AppStateWarning2) == DialogResult.OK)
            {
              result = true;
            }
            break;
          }
        case ApplicationState.AppStateCurrentFile:
        case ApplicationState.AppStateDeviceOnlineAfterSend:
        case ApplicationState.AppStateCurrentFileSnapOnOnline:
        case ApplicationState.AppStateModified:
          {
            if (CustomMessageBox.MessageBox(owner, Properties.Resources.AppStateWarning1) == DialogResult.OK)
            {
              result = true;
            }
            break;
          }
      }

      return result;
    }

    internal bool IsContinueNavBarLinkChanging()
    {
      // Only AppStateNewOnline2 can block a navigation click. Confirming discards the partly
      // entered flow configuration and sets AppStateModified when the device has pending changes,
      // otherwise AppStateDeviceOnlineAfterSend; declining returns false.
      bool retVal = true;

      // In the New Online state handle the nav link clicking
      if (SystemState.Instance.AppState.GetCurrentState() == ApplicationState.AppStateNewOnline2)
      {
        if (CustomMessageBox.MessageBox(owner, Properties.Resources.AppStateWarning2) == DialogResult.OK)
        {
          owner.UIPManager.ResetFlowConfiguration(false);

          owner.primaryElementPageCtrl.Controller.CleanBlockErrors();

          SystemState.Instance.Fluid.Changed = false;
          SystemState.Instance.PrimaryElement.Changed = false;

          SystemState.Instance.AppState.SetState(Device3051SMV.Instance.Changed ?
            ApplicationState.AppStateModified : ApplicationState.AppStateDeviceOnlineAfterSend);

          owner.UIPManager.NavEnabledChangeForFluid(SystemState.Instance.Fluid,
                  SystemState.Instance.PrimaryElement, true);
        }
        else
        {
          retVal = false;
        }
      }
      return retVal;
    }

    internal bool CheckSpSensorDependencies(IWin32Window parentWindow)
    {
      bool hasSpAvailable;
      StatusOptions? statusCode = null;
      // Reads the status under DeviceCommLock, retrying while the user picks Retry; any other
      // answer leaves statusCode null.
      lock (Device3051SMV.Instance.DeviceCommLock)
      {
        while (true)
        {
          try
          {
            statusCode = SystemState.Instance.DeviceSvc.StaticData.Status;
            Device3051SMV.Instance.AuxStatusDataStatus.Set(statusCode);
            break;
          }
          catch (CommunicationException ex)
          {
            if (ErrorDialog.MessageBox(parentWindow, ex) == DialogResult.Retry)
            {
              continue;
            }
            break;
          }
        }
      }

      //PR Fix - 2246
      StatusOptions? sensorTypeSP = statusCode & StatusOptions.SensorSelect;
      // The lifted & keeps null when no status was read. "?? 0" lets the comparison run on null,
      // and the null test stops a missing status from matching should LowSpSensor be 0.
      bool isLowSPSensor = (int)StatusOptions.LowSpSensor == (int)(sensorTypeSP ?? 0) ? sensorTypeSP != null : false; 
      
      StatusOptions? sensorTypeAP = statusCode & StatusOptions.Sp_and_Ep_CapCfg;
      bool isAP = (int)StatusOptions.AP_Supported_and_AP_Installed == (int)(sensorTypeAP ?? 0) ? sensorTypeAP != null : false;

      if (isLowSPSensor || isAP)
      {
        hasSpAvailable = true;
      }
      else
      {
        hasSpAvailable = false;
      }
     
      // Only fluids whose category needs static pressure are refused; after a failed read
      // hasSpAvailable is false, so such a fluid is refused.
      if (FluidCategory.IsSpRequired(SystemState.Instance.Fluid.Category) && !hasSpAvailable)
      {
        MessageBox.Show(parentWindow, Properties.Resources.MinimumSensorRequirementWarning,
                        Properties.Resources.ProgramName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
        return false;
      }
      return true;
    }

    internal bool CheckApSensorLimits(IWin32Window parentWindow)
    {
      Fluid fluid = SystemState.Instance.Fluid;
      // Masks the status stored by the last read; a read status with neither bit group set returns
      // true, while a missing status continues to the device query.
      StatusOptions? sensorType = Device3051SMV.Instance.AuxStatusDataStatus.Value &
        (StatusOptions.SensorSelect | StatusOptions.Sp_and_Ep_CapCfg);
      if (sensorType.HasValue && sensorType.Value == 0)
        return true;

      // Category 17 and fluid IDs 33 and 94 skip the limit check.
      if ((fluid.Category == 17) || (fluid.ID == 33) || (fluid.ID == 94))
        return true;

      lock (Device3051SMV.Instance.DeviceCommLock)
      {
        while (true)
        {
          try
          {
            VariableInformation varInfo = 
              SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.StaticPressure);
            Device3051SMV.Instance.StaticPressAbsoluteLSL.Set(varInfo.LowerSensorLimit);
            Device3051SMV.Instance.StaticPressAbsoluteUSL.Set(varInfo.UpperSensorLimit);

            // The upper limit is converted from device units to psi before comparing with the
            // nominal pressure; if the units cannot be mapped, limits are stored but not compared.
            // Example: nominal 1500 psi against a 1450 psi limit asks the user, and declining
            // returns false.
            Velledex.Common.Calc.Units.Unit doUnitFromDev =
              Device3051SMV.ConvertUnits(varInfo.VariableUnits,
                                         SystemState.Instance.Fluid.GetSystemReferenceDensity());
            if (doUnitFromDev != null)
            {
              if (fluid.PressureRange.SystemNominal >
                Velledex.Common.Calc.Units.Convert(doUnitFromDev, Velledex.Common.Calc.Units.PressurePsi, varInfo.UpperSensorLimit)
                && CustomMessageBox.MessageBox(parentWindow, "The Nominal Operating Pressure from the flow configuration is greater than the device Upper Sensor Limit. Do you want to send this configuration?") != DialogResult.OK)
              {
                return false;
              }
            }
            break;
          }
          catch (CommunicationException ex)
          {
            if (ErrorDialog.MessageBox(parentWindow, ex) == DialogResult.Retry)
            {
              continue;
            }
            // Declining a retry after a communication error returns true, letting the caller
            // continue without the check.
            break;
          }
        }
      }

      return true;
    }

    internal bool CheckEmpty(TextEdit te)
    {
      // A null editor or non-empty text returns false. A blank one gets the blank-field error, a
      // null value and validation turned off; UpdateValidation turns it back on once text is
      // entered.
      if ((te != null) && (string.IsNullOrEmpty(te.Text)))
      {
        te.ErrorText = Properties.Resources.NumericFieldBlank;
        te.EditValue = null; //Make this null, like it may be during device OPEN
        te.CausesValidation = false;
        return true;
      }
      return false;
    }

    internal void UpdateValidation(TextEdit te)
    {
      // Handle editor around with non digit numbers
      if (!te.CausesValidation)
      {
        te.CausesValidation = !(te.EditValue == null || string.IsNullOrEmpty(te.Text));
      }
      // Switches the wizard style only for a numeric change while editing: old 1.5 and new 2 do
      // it, 2 and 2.0 parse equal and do not, and non-numeric text on either side is ignored.
      if ((te.IsEditorActive) && (te.EditValue != null) && (te.OldEditValue != null))
      {
        double value, oldvalue;
        bool newParseStatus = double.TryParse(te.EditValue.ToString(), out value);
        bool oldParseStatus = double.TryParse(te.OldEditValue.ToString(), out oldvalue);
        if (newParseStatus && oldParseStatus && (value != oldvalue))
        {
          FlowPagesManager.Instance.SetWizardStyle();
        }
      }
    }

    internal bool GetEditFloatValue(TextEdit te, out double value)
    {
      // A boxed double is used as is; otherwise Text is parsed with the current culture. Any
      // failure returns false with value 0 and turns validation off, as CheckEmpty does.
      value = 0;
      try
      {
        if (te.EditValue is double)
          value = (double)te.EditValue;
        else
          value = double.Parse(te.Text);
      }
      catch
      {
        te.CausesValidation = false;
        return false;
      }
      return true;

    }
    /// <summary>
    /// Depth first: each control's descendants are added before the control itself, and a TextEdit
    /// with children contributes both. An empty collection gives an empty list.
    /// </summary>
    internal List<TextEdit> FindTextEditControls(Control.ControlCollection collectionControls)
    {
      List<TextEdit> listTextEdits = new List<TextEdit>();

      foreach (Control control in collectionControls)
      {
        if (control.Controls.Count > 0)
        {
          List<TextEdit> nestedControls = FindTextEditControls(control.Controls);
          listTextEdits.AddRange(nestedControls);
        }
        TextEdit currentTextEdit = control as TextEdit;
        if (currentTextEdit != null)
        {
          listTextEdits.Add(currentTextEdit);
        }  
      }
      return listTextEdits;
    }

    internal void ProcessGridNavigation(Control pageCtrl, DevExpress.XtraGrid.GridControl grid, KeyEventArgs e)
    {
      // Return on any row but the last validates, moves down and consumes the key; on the last row
      // it is left unhandled. Tab in the last visible column of the last row moves focus past the
      // grid; elsewhere it advances a column or wraps to the next row's first column once the row
      // is unmodified or its editor validates. With three columns, Tab at visible index 2 on row 0
      // goes to row 1, column 0.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
      {
        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
        if (e.KeyCode == Keys.Return)
        {
          if (view.FocusedRowHandle < view.RowCount - 1)
          {
            if (view.ValidateEditor())
            {
              view.FocusedRowHandle++;
            }
            e.Handled = true;
            return;
          }
        }
        else if (e.KeyCode == Keys.Tab && view.FocusedColumn != null)
        {
          // Check to see if tab on last column
          if (view.FocusedColumn.VisibleIndex == view.Columns.Count - 1)
          {
            if (view.FocusedRowHandle == view.RowCount - 1)
            {
              // Skip to next control
              pageCtrl.SelectNextControl(grid, true, true, true, true);
              return;
            }
            else if (!view.FocusedRowModified || view.ValidateEditor())
            {
              // Goto next row
              e.Handled = true;
              view.FocusedRowHandle++;
              view.FocusedColumn = view.Columns[0];
              return;
            }
          }
          else if (!view.FocusedRowModified || view.ValidateEditor())
          {
              view.FocusedColumn = view.Columns[view.FocusedColumn.VisibleIndex + 1];
              e.Handled = true;
          }
        }
      }
    }

    /// <summary>
    /// Reads the whole document against the XSD and records each schema error. XmlException parse
    /// errors also clear valid and are recorded, so valid covers both kinds of error.
    /// </summary>
    internal class XmlValidator
    {

      /// <summary>
      /// One line per schema error or parse exception message.
      /// </summary>
      internal StringBuilder errMsg;
      internal bool valid;

      /// <summary>
      /// All validation runs in the constructor, so valid and errMsg are final once it returns.
      /// XmlReader.Create treats xmlFragment as a file path or URI, not as XML text.
      /// </summary>
      public XmlValidator(string xmlFragment, string pathToXsd)
      {
        valid = true;
        errMsg = new StringBuilder();

        XmlReaderSettings settings = new XmlReaderSettings();
        settings.Schemas.Add(null, pathToXsd);
        // Assigning the flags replaces the default set; warnings are not reported because
        // ReportValidationWarnings is not included.
        settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ProcessIdentityConstraints;
        settings.ValidationType = ValidationType.Schema;
        settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(MyValidationHandler);

        XmlReader reader = XmlReader.Create(xmlFragment, settings);

        // Reading to the end raises MyValidationHandler for each schema error; a parse error stops
        // the read with the XmlException caught below.
        try
        {
          while (reader.Read()) { };
          reader.Close();
        }
        catch (XmlException ex)
        {
          valid = false;
          errMsg.AppendLine(ex.Message);
        }
      }

      public void MyValidationHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
      {
        // Warnings are ignored; only errors clear valid.
        if (args.Severity == System.Xml.Schema.XmlSeverityType.Error)
        {
          valid = false;
          errMsg.AppendLine(args.Message);
        }
      }
    }

    internal void CloseApplication()
    {
      // Set before Close so CanCloseForm lets the close through without a prompt.
      forceClose = true;
      owner.Close();
    }
  }
}
