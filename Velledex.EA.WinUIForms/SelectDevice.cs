/*
 * Connects to a HART device picked in the search tree and reads its flow configuration and device
 * configuration into the shared SystemState and the Device3051SMV instance. OnDownload checks the
 * selected node, StartReceiveConfig connects and reads the DP sensor range, then starts ThreadProc
 * on a worker thread. Timer1_Tick polls the static volatile flags that the worker sets, drives the
 * progress bar and, once loading ends, runs OnFinishDownload to convert, validate and report the
 * received data. Device traffic on both threads is serialized through DeviceCommLock. The dialog
 * closes with OK, or with Ignore when the user goes offline or a new empty configuration replaced
 * an unreadable one.
 */
using System;
using Velledex.EA.Communication;
using Velledex.EA.DataAccess;
using Velledex.EA.DeviceConfLogic;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.Common.Convert;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common.SvcLogic;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
	public partial class SelectDevice : SearchDevice
	{
		/// <summary>
		/// Creates the shared device service on first use so that the COM port list and later
		/// connections have a service to work with.
		/// </summary>
		public SelectDevice( MainFrame owner )
		{
			InitializeComponent();

			Owner	= owner;

			flowReceived	= false;
			deviceReceived	= false;

			if (SystemState.Instance.DeviceSvc == null)
			{
				SystemState.Instance.DeviceSvc = Common.SvcLogic.DeviceServiceFactory.CreateInstance();
			}

			string[] COMs = SystemState.Instance.DeviceSvc.EnumComPorts();

			COMPortComboBox.Items.AddRange(COMs);

			// If the saved default port is not among the enumerated ports, SelectedItem stays null
			// and the fallback below selects a port instead.
			COMPortComboBox.SelectedItem = Settings.Default.DefaultComPort;

			if ((string)COMPortComboBox.SelectedItem == null)
			{
				// With no ports at all, "All" is added so that SelectedIndex 0 is always valid.
				if (COMPortComboBox.Items.Count == 0)
				{
					COMPortComboBox.Items.Add("All");
				}
				COMPortComboBox.SelectedIndex = 0;
			}

			// The saved HART master level is used directly as a combo box index, so it must lie
			// within the combo's item range.
			comboBoxHartLevel.SelectedIndex = Settings.Default.HartMasterLevel;
		}

		/// <summary>
		/// Set by OnFinishDownload when the received fluid or primary element does not convert,
		/// validate or calculate cleanly.
		/// </summary>
		internal bool Inconsistency
		{
			get { return inconsistency; }
		}

		/// <summary>
		/// Set by OnFinishDownload when primary element or fluid parameter checks fail, or when the
		/// fluid ID is not in the flow repository.
		/// </summary>
		internal bool BadParameter
		{
			get { return badParameter; }
		}

		/// <summary>
		/// Receiving continues only after the base class has set search and only for device type 73
		/// from the matching manufacturer; every other selection gets the unsupported-device
		/// message.
		/// </summary>
		protected override void OnDownload()
		{
			base.OnDownload();

			if (!search)
			{
				return;
			}

			TreeNode node = treeView1.SelectedNode;

			// A node's Tag is an object array holding the address at index 0, the tag name at
			// index 1 and the manufacturer code at index 3.
			if (deviceType == 73 && node != null)
			{
				object[] data	= node.Tag as object[];

				if (data != null && data.Length > 3 && (int)data[ 3 ] == pelvatoManufacturer)
				{
					StartReceiveConfig();
					return;
				}
			}

			MessageBox.Show(Properties.Resources.UnSupportedDevice,
					Properties.Resources.ProgramName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
		}

		/// <summary>
		/// Runs on the UI thread. It connects, reads the sensor range while holding DeviceCommLock,
		/// and releases the lock before starting the worker, which takes the same lock.
		/// </summary>
		private void StartReceiveConfig()
		{
			TreeNode node = treeView1.SelectedNode;

			if (node != null)
			{
				UpdateData();

				StatusLine.Text	= Properties.Resources.ReceiveConfigStatus + node.Text;

				// An existing online session is dropped before the device instance is pointed at
				// the new address and tag.
				if (Device3051SMV.Instance.IsOnline)
				{
					Owner.controller.Disconnect(true);
				}

				object[] data	= (object[])node.Tag;

				Device3051SMV.Instance.DeviceAddress	= (int)data[ 0 ];
				Device3051SMV.Instance.TagName			= (string)data[ 1 ];
				Device3051SMV.Instance.IsOnline			= true;

				// Connect is retried for as long as the user answers Retry. Any other answer
				// leaves the dialog with the device instance already marked online.
				while(true)
				{
					// clear last errors

					((Collection<CommunicationException>)((SystemState)Owner.State).DeviceSvc.Errors).Clear();

					// Errors from the previous attempt are cleared first, so only this attempt's
					// errors remain in the list.
					if (Connect(hartLevel, port, Device3051SMV.Instance.DeviceAddress) != -1)
					{
						break;
					}
					if (ErrorDialog.DeviceNotRespond(this, new CommunicationException(CommunicationError.InvalidMessage, 0 ) )
							== DialogResult.Retry)
					{
						continue;
					}
					else
					{
						return;
					}
				}

				lock (Device3051SMV.Instance.DeviceCommLock)
				{
					// Cancel sets the application offline and aborts. Retry reads again. Any other
					// answer continues without a new sensor range.
					while (true)
					{
						try
						{
							// also get the dp sensor range from the device
							Device3051SMV.Instance.DPSensorRange = Owner.State.DeviceSvc.GetDpSensorRange();

							break;
						}
						catch (CommunicationException communicationExcption)
						{
							DialogResult result = ErrorDialog.MessageBox( this, communicationExcption );

							if (result == DialogResult.Cancel)
							{
								Owner.controller.SetOffline();

								return;
							}
							if (result != DialogResult.Retry)
							{
								break;
							}
						}
					}
				} // lock (Device3051SMV.Instance.DeviceCommLock)

				// The worker is static and reads the state from this static field, so the field
				// must be set before the thread starts.
				state			= (SystemState)Owner.State;

				deviceReceived	= false;
				flowReceived	= false;

				loadThread		= new Thread(ThreadProc);
				loadThread.Start();

				// The bar spans two phases of 0 to 100 percent each, flow configuration first and
				// device configuration second.
				progressBar1.Properties.Maximum = 200;
				timer1.Enabled	= true;

				SearchButtn.Enabled		= false;
				downloadButton.Text		= Properties.Resources.Cancel;

				// The download button now serves as Cancel while the worker runs.
				EnableControls(false);
			}
		}

		private void OfflineButtn_Click(object sender, EventArgs e)
		{
			GoOffline();
		}

		/// <summary>
		/// Clears the device identity, marks the main frame offline and drops the application state
		/// back to HasFluidParams. Setting DialogResult closes a modally shown dialog.
		/// </summary>
		private void GoOffline()
		{
			Owner.UIPManager.HideHelp();
			try
			{
				Device3051SMV.Instance.IsOnline = false;
				Device3051SMV.Instance.DeviceAddress = -1;
				Device3051SMV.Instance.TagName = "";

				Owner.DeviceName = "";
				Owner.DeviceStatusIndicator = "OFFLINE";

				Owner.State.AppState.SetState(ApplicationState.HasFluidParams);

				DialogResult = DialogResult.Ignore;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets the flow configuration to empty, reloads the materials and re-enables the change
		/// notifications that ThreadProc switched off.
		/// </summary>
		protected override void OnCancel()
		{
			base.OnCancel();

			Owner.controller.SetToEmptyFlowConfiguration();		
			Owner.State.Svc.GetAllMaterials(Owner.State.PrimaryElement, Owner.State.FlowRepository, SystemState.FlowRepCulture);
			Owner.State.PrimaryElement.AvoidPropertyChanged = false;
			Owner.State.Fluid.AvoidPropertyChanged		= false;

			// Disconnects only when a service exists and it is not already offline.
			if (SystemState.Instance.DeviceSvc != null)
			{
				if (SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Offline)
				{
					SystemState.Instance.DeviceSvc.Disconnect();
				}
			}

			Device3051SMV.Instance.IsOnline						= false;
			Device3051SMV.Instance.ResetToDefault();
			Device3051SMV.Instance.AvoidPropertyChanged			= false;
		}

		/// <summary>
		/// Runs on the worker thread and talks to the UI thread only through the static volatile
		/// flags. It sets flowReceived after the flow configuration and deviceReceived after the
		/// device configuration.
		/// </summary>
		private static void ThreadProc()
		{
			flowSuccess	= false;
			success		= false;

			if (state.DeviceSvc != null)
			{
				// Change notifications stay suppressed while the device data is written.
				// OnFinishDownload or OnCancel switches them back on.
				state.PrimaryElement.AvoidPropertyChanged	= true;
				state.Fluid.AvoidPropertyChanged			= true;

				DeviceReturnCodes retValue;

				lock (Device3051SMV.Instance.DeviceCommLock)
				{
					((Collection<CommunicationException>)state.DeviceSvc.Errors).Clear();

					retValue	= state.DeviceSvc.LoadFlowConfigFromDevice(state.Fluid, state.PrimaryElement);

					flowSuccess		= (retValue == DeviceReturnCodes.Success);
					flowReceived	= true;

					// The device configuration is read only while the device is still marked
					// online. ProgressPercent is reset so that the second phase counts up from 0
					// again.
					if (Device3051SMV.Instance.IsOnline)
					{
						state.DeviceSvc.ProgressPercent	= 0;

						Device3051SMV.Instance.AvoidPropertyChanged	= true;
						// The device result is OR-combined into retValue, so success compares the
						// combined code with Success.
						retValue						|= state.DeviceSvc.LoadDeviceConfiguration(Device3051SMV.Instance, state.Fluid);
						deviceReceived					= true;                       
					}
				}
				success = (retValue == DeviceReturnCodes.Success);
			}
		}

		/// <summary>
		/// Polls the worker every tick. While it runs, the tick updates the progress bar. After the
		/// thread ends, or as soon as deviceReceived is set, it finishes the download and closes
		/// the dialog.
		/// </summary>
		private void Timer1_Tick( object sender, EventArgs e )
		{
			if (loadThread != null)
			{
				if (loadThread.IsAlive && !deviceReceived)
				{
					int prog = Owner.State.DeviceSvc.ProgressPercent;

					// After the flow phase, 100 is added. For example, 40 percent of the device
					// phase shows as 140 of 200.
					if (prog >= 0)
					{
						if (flowReceived)
						{
							prog += 100;
						}

						progressBar1.Position = prog;
					}
				}
				else
				{
					// deviceReceived can be set while the worker still holds DeviceCommLock.
					// CheckDeviceStatus takes that lock, so finishing waits until the worker has
					// released it.
					OnStopDownload();
					OnFinishDownload();

					DialogResult = setToNewConfiguration ? DialogResult.Ignore : DialogResult.OK;
				}
			}

			// Runs on every tick, including ticks before any load has started, and shows any
			// errors the service has collected.
			SystemState.Instance.DeviceSvc.ClearWarnings();

			ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
		}

		protected override void OnStopDownload()
		{
			base.OnStopDownload();
			downloadButton.Text	= Properties.Resources.ReceiveConfiguration;
		}

		/// <summary>
		/// Post-processes the received configuration on the UI thread. It checks device status,
		/// converts the fluid, recomputes gas data, reloads the primary element from the
		/// repository, validates and calculates the fluid, and restores the values that
		/// notification may overwrite. It then sets success and shows the matching message.
		/// </summary>
		private void OnFinishDownload()
		{
			StatusLine.Text	= "";
			CheckDeviceStatus();

			badParameter = false;
			inconsistency = false;

			/* CQ0000128179 Start: bug-fixing: Analog Output is 1V if a specific reference temperature is used with liquid gravity fluid type */
			double? savedRefTemp = Owner.State.Fluid.NullableUserReferenceTemperature;
			/* CQ0000128179 End: bug-fixing */

			inconsistency |= ! FluidConverter.ConvertFluid(Owner.State.Fluid, Owner.State.FlowRepository, SystemState.FlowRepCulture);
			SystemState.Instance.DeviceSvc.CorrectFluidTemperatureRange(Owner.State.Fluid, SystemState.Instance.Svc);

			// Fluid ID 0x91 is recalculated by the UI manager. Fluid ID 0x10 is recalculated from
			// its custom gas table below.
			if (SystemState.Instance.Fluid.ID == 0x91)
			{
				Owner.UIPManager.CalculateIdealGasParameter( CalcIdealGasParamters.DensityAndCompressibility );
			}
			else if (SystemState.Instance.Fluid.ID == 0x10)
			{
				// update compressibility or density
				double tmpDensity				= SystemState.Instance.Fluid.Density.SystemValue;
				double tmpCompressibility		= SystemState.Instance.Fluid.Compressibility.Value;
								
				CustomGasPoint point;

				// Each point's own density or compressibility is put on the fluid before the
				// matching helper derives the other value. The fluid's original values are
				// restored after the reference point.
				for (int row = 0; row < SystemState.Instance.Fluid.CustomGasData.Data.Count; row++)
				{
					point = SystemState.Instance.Fluid.CustomGasData.Data[row] as CustomGasPoint;

					if (SystemState.Instance.Fluid.CustomGasData.UseDensity)
					{
						SystemState.Instance.Fluid.Density.SystemValue			= point.Density;
						point.Compressibility									= SystemState.Instance.CompressibilityFromDensity(point.SystemPressure, point.SystemTemperature);
					}
					else
					{
						SystemState.Instance.Fluid.Compressibility.Value		= point.Compressibility;
						point.Density											= SystemState.Instance.DensityFromCompressibility(point.SystemPressure, point.SystemTemperature);
					}
				}

				// update reference point
				if (SystemState.Instance.Fluid.CustomGasData.ReferenceData.Count > 0)
				{
                    // The reference point takes its pressure and temperature from the fluid's
                    // reference conditions before its other value is derived.
                    point = (CustomGasPoint)(SystemState.Instance.Fluid.CustomGasData.ReferenceData[0]);
					point.SystemPressure									= SystemState.Instance.Fluid.SystemReferencePressure;
					point.SystemTemperature									= SystemState.Instance.Fluid.SystemReferenceTemperature;

					if (SystemState.Instance.Fluid.CustomGasData.UseDensity)
					{
						SystemState.Instance.Fluid.Density.SystemValue		= point.Density;
						point.Compressibility								= SystemState.Instance.CompressibilityFromDensity(SystemState.Instance.Fluid.SystemReferencePressure, SystemState.Instance.Fluid.SystemReferenceTemperature);
					}
					else
					{
						SystemState.Instance.Fluid.Compressibility.Value	= point.Compressibility;
						point.Density										= SystemState.Instance.DensityFromCompressibility(point.SystemPressure, SystemState.Instance.Fluid.SystemReferenceTemperature);
					}
				}

				SystemState.Instance.Fluid.Density.SystemValue			= tmpDensity;
				SystemState.Instance.Fluid.Compressibility.Value		= tmpCompressibility;
			}

			PrimaryElement pe = Owner.State.PrimaryElement;

			PrimaryElementValidator peValidator = new PrimaryElementValidator(new ParamsConvert(null, null, null));
			inconsistency |= (! peValidator.ValidateAfterDevice(pe));

			PeDac peDac			= new PeDac();
			PrimaryElement orgPe= new PrimaryElement();

			// The primary element is reloaded from the flow repository by category, type and ID
			// and then copied over the current element.
			peDac.GetPe(orgPe, Owner.State.PrimaryElement.Category, Owner.State.PrimaryElement.Type, Owner.State.PrimaryElement.Id, Owner.State.FlowRepository, SystemState.FlowRepCulture);

			// For category 1, the corrected beta is 4·width/(π·diameter). For example, a width of
			// 0.01 and a diameter of 0.1 give 0.04/0.3142 ≈ 0.127.
			if (orgPe.Category == 1)
			{
				orgPe.BetaCorrected = 4.0	*	orgPe.ProbeWidth
					/	(Math.PI
					*	orgPe.SystemTubeDiameter);
			}

			Owner.State.PrimaryElement.Copy(orgPe);

			badParameter |= ! UIPManager.CheckPe(true);

			// check fluid
			IFlowAppSvc svc = ServiceFactory.CreateInstance();

			if (Owner.State.Fluid != null)
			{
				// tempary fix bug: - comparison of density and compressibility
				Units.ReferenceDensity = Owner.State.Fluid.Density.SystemValue;

				if ((Owner.State.Fluid.ID == 2) || ( Owner.State.Fluid.ID == 5)) // Natural Gas, CustomGas
				{
					Units.SetCurrentUnit("BTUs per Cubic Foot (BTU/ft³)");
				}
			}

			CompositionData.CompositionPoint[] points = null;

			FluidDac dac = new FluidDac();

			// Fluid properties are calculated only for a fluid ID known to the repository with
			// valid common parameters. Otherwise the configuration counts as a bad parameter.
			if (dac.CheckFluidId(Owner.State.Fluid.ID, SystemState.Instance.FlowRepository) && UIPManager.CheckCommonFluidParams(true))
			{
				try
				{
					CalculatedFluidProperties temp = svc.GetCalculatedFluidProps(Owner.State.Fluid);
					temp = svc.CalculateFluidProps(Owner.State.Fluid, Owner.State.PrimaryElement, temp);
					if (Owner.State.Fluid != null)
                    {
                        // Only for the listed categories and IDs are the calculated properties
                        // stored in the state. Reference properties are requested for every fluid.
                        if  (Owner.State.Fluid.Category == 8 ||   // Fluidtype 8: unknown is not allowed 
                            (Owner.State.Fluid.ID >= 6 && Owner.State.Fluid.ID <= 11) ||  // Refinery products
                            Owner.State.Fluid.ID == 13 || Owner.State.Fluid.ID == 14 || Owner.State.Fluid.ID == 89  || // Pentane, Camphor OIL, LNG-Depend Composition
                            (Owner.State.Fluid.ID >= 137 && Owner.State.Fluid.ID <= 139))  // Solar Salt, Hydraulic Oil, Solar/Hitec Salt
                        {
                            Owner.State.CalculatedFluidProperties = temp;
                        }
						

						svc.GetRefFluidProps(Owner.State.Fluid, Owner.State.PrimaryElement);
					}
				}
				catch (System.Reflection.TargetInvocationException)
				{
					// Any calculation exception only marks the configuration as inconsistent and
					// processing continues.
					if (!inconsistency)
					{
						inconsistency = true;
					}
				}
				catch (System.Exception)
				{
					if (!inconsistency)
					{
						inconsistency = true;
					}
				}

				// An empty device EA version (none read) or one that is not dotted counts as 0.0.
				CheckFluid(Version.TryParse(Owner.State.DeviceSvc.DeviceEaVersion, out Version deviceVersion) ? deviceVersion : new Version());
			}
			else
			{
				badParameter = true;
			}

			Owner.State.PrimaryElement.AvoidPropertyChanged	= false;
			Owner.State.Fluid.AvoidPropertyChanged			= false;

			// The composition points are copied before NotifyAllProperties. If notification
			// changes the point count, the copied set is put back.
			if (Owner.State.Fluid.CompositionData.Data.Count > 0)
			{
				points = new CompositionData.CompositionPoint[Owner.State.Fluid.CompositionData.Data.Count];
				Owner.State.Fluid.CompositionData.Data.CopyTo(points);

			}

			Owner.State.Fluid.NotifyAllProperties();

			if ((points != null) && (Owner.State.Fluid.CompositionData.Data.Count != points.Length ))
			{
					Owner.State.Fluid.CompositionData.Clear();
					Owner.State.Fluid.CompositionData.Data.AddRange(points);
			}

			// The reference temperature saved before ConvertFluid is restored after notification.
			Owner.State.Fluid.NullableUserReferenceTemperature = savedRefTemp;

			Owner.State.PrimaryElement.NotifyAllProperties();

			Device3051SMV.Instance.AvoidPropertyChanged	= false;
			Device3051SMV.Instance.NotifyAllProperties();

			// The received data counts as unchanged and complete, so it is treated as freshly
			// loaded.
			Owner.State.Fluid.Changed = false;
			Owner.State.PrimaryElement.Changed = false;

			// after receive configuration
			Owner.State.Fluid.Complete = true;
			Owner.State.PrimaryElement.Complete = true;

			// Evaluate results

			if (!flowSuccess || badParameter)
			{
				// For a device whose versions are newer than this program's, or for an unreadable
				// fluid or primary element, the configuration is replaced by an empty one and the
				// dialog later closes with Ignore.
				success = false;

				if (CheckDeviceVersion())
				{
					MessageBox.Show(this, Properties.Resources.ErrorBigDeviceVersion,
							Properties.Resources.ProgramName,
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					Owner.controller.OnNew(false);
					setToNewConfiguration = true;
				}
				else if (Owner.State.Fluid.ID == 0 || Owner.State.Fluid.ID > 0x91 || string.IsNullOrEmpty(Owner.State.Fluid.Phase)
						|| (Owner.State.PrimaryElement.Category == -1 && Owner.State.PrimaryElement.Type == -1 && Owner.State.PrimaryElement.Id == -1))
				{
					MessageBox.Show(this, Properties.Resources.ErrorUnreadableConfigurationInDevice,
							Properties.Resources.ProgramName,
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					Owner.controller.OnNew(false);
					setToNewConfiguration = true;
				}
				else
				{
					MessageBox.Show(this, Properties.Resources.FlowConfigCouldNotBeRead,
							Properties.Resources.ProgramName,
							MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// An inconsistency alone still lets the data be kept, but it is reported with a
				// warning instead of the success message.
				if (!badParameter && inconsistency)
				{
					success = false;
					MessageBox.Show(this, Properties.Resources.InconsistencyFlowConfig,
							Properties.Resources.ProgramName,
							MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}

				// no errors
				if (success)
				{
					SetStatusLine("The Configuration has been uploaded from the device successfully");
					MessageBox.Show("The configuration of the device with the address " + Device3051SMV.Instance.DeviceAddress +
						" and tag name " + Device3051SMV.Instance.TagName + " has been received.",
						Properties.Resources.ProgramName,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			// Updates the main frame's status and shows the device type, address and tag.
			if (Device3051SMV.Instance.IsOnline)
			{
				Owner.DeviceStatusIndicator = "ONLINE";
				Owner.DeviceName = Properties.Resources.DeviceTypeCodeSmv3051FlowDevice + " @" + Device3051SMV.Instance.DeviceAddress
					+ " " + Device3051SMV.Instance.TagName;
			}
		}

		/// <summary>
		/// Devices older than 6.5 get the fluid check's older-device mode. For example, 6.4.2
		/// passes true, and an empty version, read as 0.0, also passes true.
		/// </summary>
		private void CheckFluid(Version devVer)
		{ 
			try
			{
				badParameter |= ! UIPManager.CheckFluid( (devVer < new Version(6, 5)) );
			}
			catch (System.Reflection.TargetInvocationException)
			{
				badParameter = true;
			}
		}

		/// <summary>
		/// Returns true when the device's flow repository version or EA version is newer than this
		/// program's. The comparison stops at the first part that differs, or at a part that is not
		/// a number.
		/// </summary>
		private static bool CheckDeviceVersion()
		{
			bool isBigger = false;

			string devFRepVer = SystemState.Instance.DeviceSvc.FlowRepositoryVersion;

			if (!string.IsNullOrEmpty(devFRepVer))
			{
				// The first 11 characters are read as three 3-digit parts at offsets 0, 4 and 8.
				// For example, own 001.002.003 against device 001.003.000 is equal in the first
				// part, and 3 > 2 in the second part gives true.
				string strOwnVer = SystemState.Instance.FlowRepVersion.BigString.Remove(11);

				int startIx = 0;

				for (int i = 0; i < 3; i++)
				{
					string strFRepPart = strOwnVer.Substring(startIx, 3);
					string strDevPart = devFRepVer.Substring(startIx, 3);

					int devValue;
					int FRepValue;
					try
					{
						FRepValue = Convert.ToInt32( strFRepPart, CultureInfo.InvariantCulture );
						devValue = Convert.ToInt32(strDevPart, CultureInfo.InvariantCulture);
					}
					catch (FormatException)
					{
						break;
					}

					if (devValue != FRepValue)
					{
                        if (devValue > FRepValue) isBigger = true;
                        break;
					}

					startIx += 4;
				}
			}

			// If the repository check gave no result, the assembly version is compared with the
			// device EA version.
			if( ! isBigger )
			{
				string strOwnVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

				devFRepVer = SystemState.Instance.DeviceSvc.DeviceEaVersion;

                if (!string.IsNullOrEmpty(devFRepVer))
                {
                    string[] ownVer = strOwnVer.Split('.');
                    string[] devVer = devFRepVer.Split('.');

                    for (int i = 0; i < Math.Min(ownVer.Length, devVer.Length); i++)
                    {
                        int devValue;
                        int FRepValue;
                        try
                        {
                            FRepValue = Convert.ToInt32(ownVer[i], CultureInfo.InvariantCulture);
                            devValue = Convert.ToInt32(devVer[i], CultureInfo.InvariantCulture);
                        }
                        catch (FormatException)
                        {
                            break;
                        }

                        if (devValue != FRepValue)
                        {
                            if (devValue > FRepValue) isBigger = true;
                            break;
                        }
                    }
                }
			}

			return isBigger;
		}

		/// <summary>
		/// The additional status is read only when the supplementary status bit is set, and
		/// communication errors there are ignored. The two flag warnings are checked on every call.
		/// </summary>
		private void CheckDeviceStatus()
		{
			lock (Device3051SMV.Instance.DeviceCommLock)
			{
				if ((SystemState.Instance.DeviceSvc.DeviceStatus & DeviceStatuses.Supplementary) != 0)
				{
					try
					{
						AdditionalStatus adstat = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus();
						Owner.OnDevStatusChanged(Owner.State.DeviceSvc.DeviceStatus, adstat);

						// Each status flag reflects one bit of the detailed device status.
						Device3051SMV.Instance.StatusFlowConfigDownloadError.Value		= ((long)adstat.DeviceDetailedStatus & (long)ExceptionStatus.FlowcfgDownloadError) != 0;
						Device3051SMV.Instance.StatusNonVolativeMemoryError.Value		= ((long)adstat.DeviceDetailedStatus & (long)ExceptionStatus.SpireError) != 0;
					}
					catch (CommunicationException)
					{
					}
				}
			}

			// Either flag clears success and shows its own warning, so both warnings can appear.
			if (Device3051SMV.Instance.StatusFlowConfigDownloadError.Value)
			{
				success = false;

				MessageBox.Show(this, Properties.Resources.FlowConfigLoadError,
						Properties.Resources.ProgramName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
			
			if (Device3051SMV.Instance.StatusNonVolativeMemoryError.Value)
			{
				success = false;

				MessageBox.Show(this, Properties.Resources.NVFailure,
						Properties.Resources.ProgramName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// In SnapOnOnline mode any error aborts the dialog. Otherwise Cancel sets the device
		/// offline before the base handling runs.
		/// </summary>
		protected override void AfterError(DialogResult errorResult)
		{
			if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
			{
				DialogResult = DialogResult.Abort;
				return;
			}

			if (errorResult == DialogResult.Cancel)
			{
				GoOffline();
			}

			base.AfterError(errorResult);
		}

		/// <summary>
		/// Read errors from the shared service are routed to OnReadError while this form is loaded.
		/// </summary>
		private void SelectDevice_Load( object sender, EventArgs e )
		{
			SystemState.Instance.DeviceSvc.ReadError += OnReadError;
		}

		private void HelpButtn_Click(object sender, EventArgs e)
		{
			Owner.UIPManager.Help("DeviceConnStartupConnect");
		}

        /// <summary>
        /// Controls, including the offline button, are disabled before the base search starts.
        /// </summary>
        protected override void OnSearch()
        {
            EnableControls(false);
            base.OnSearch();
        }

		protected override void EnableControls(bool enable)
		{
			base.EnableControls(enable);

			OfflineButtn.Enabled = enable;
		}

        #region Vom Designer generierter Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Instance results of OnFinishDownload. setToNewConfiguration decides whether the dialog
        /// closes with Ignore instead of OK.
        /// </summary>
        private bool inconsistency;
        private bool badParameter;
        private bool setToNewConfiguration;

        /// <summary>
        /// Static, because ThreadProc is static and reads the state set by StartReceiveConfig.
        /// </summary>
        private static SystemState state;
        /// <summary>
        /// Written by the worker and read by the timer on the UI thread, hence volatile. success is
        /// also lowered later by the UI thread.
        /// </summary>
        private static volatile bool    flowReceived;
		private static volatile bool	deviceReceived;
		private static volatile bool	success;
		private static volatile bool	flowSuccess;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SelectDevice ) );
			this.OfflineButtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxAddress
			// 
			resources.ApplyResources( this.comboBoxAddress, "comboBoxAddress" );
			// 
			// treeView1
			// 
			this.treeView1.LineColor = System.Drawing.Color.Black;
			// 
			// HelpButtn
			// 
			this.HelpButtn.Click += new System.EventHandler( this.HelpButtn_Click );
			// 
			// SearchButtn
			// 
			resources.ApplyResources( this.SearchButtn, "SearchButtn" );
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler( this.Timer1_Tick );
			// 
			// downloadButton
			// 
			resources.ApplyResources( this.downloadButton, "downloadButton" );
			// 
			// OfflineButtn
			// 
			resources.ApplyResources( this.OfflineButtn, "OfflineButtn" );
			this.OfflineButtn.Name = "OfflineButtn";
			this.OfflineButtn.UseVisualStyleBackColor = true;
			this.OfflineButtn.Click += new System.EventHandler( this.OfflineButtn_Click );
			// 
			// $this
			// 
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.OfflineButtn );
			this.Name = "SelectDevice";
			this.ShowInTaskbar = true;
			this.Load += new System.EventHandler( this.SelectDevice_Load );
			this.Controls.SetChildIndex( this.downloadButton, 0 );
			this.Controls.SetChildIndex( this.SearchButtn, 0 );
			this.Controls.SetChildIndex( this.OfflineButtn, 0 );
			this.Controls.SetChildIndex( this.comboBoxProtocol, 0 );
			this.Controls.SetChildIndex( this.comboBoxAddress, 0 );
			this.Controls.SetChildIndex( this.treeView1, 0 );
			this.Controls.SetChildIndex( this.progressBar1, 0 );
			this.Controls.SetChildIndex( this.StatusLine, 0 );
			this.Controls.SetChildIndex( this.HelpButtn, 0 );
			this.Controls.SetChildIndex( this.COMPortComboBox, 0 );
			this.Controls.SetChildIndex( this.comboBoxHartLevel, 0 );
			((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		/// <summary>
		/// The remaining controls used in InitializeComponent are inherited from SearchDevice. This
		/// button is the only one this form adds.
		/// </summary>
		private System.Windows.Forms.Button OfflineButtn;
		#endregion
		#endregion
	}
}
