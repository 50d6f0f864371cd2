/*
 * Probes HART polling addresses on a chosen serial port and lists each responding device under a
 * root "HART" node in a tree, from which a download can be started by subclasses. The Search
 * button snapshots the selections with UpdateData and runs DiscoverDevices on a thread-pool
 * thread. DiscoverDevices probes one address or 0 to 63 through SearchForDevice, which holds the
 * device communication lock while it parks any live session, connects, records a node, disconnects
 * and reconnects the parked session. Worker-side UI updates go through helpers that re-invoke
 * themselves on the UI thread. The search flag stays false from OnSearch until SearchComplete;
 * cancelFlag is polled between addresses.
 */
namespace Velledex.EA.WinUIForms
{
    using Velledex.EA.Communication;
    using Velledex.EA.Entities;
    using Velledex.EA.WinUIForms.Properties;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Threading;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Globalization;

    public class SearchDevice : Form
    {
        /// <summary>
        /// Target address for the next search: -1 means every address from 0 to MaxHartAddress,
        /// otherwise the single address parsed by UpdateData.
        /// </summary>
        private int address;
        /// <summary>
        /// hartLevel and port are copied from the combo boxes by UpdateData on the UI thread, so
        /// the worker thread never reads the controls.
        /// </summary>
        protected int hartLevel;
        protected string port;
        /// <summary>
        /// OnCancel blocks until this thread ends, and treeView1_DoubleClick ignores clicks while
        /// it is alive.
        /// </summary>
        protected Thread loadThread;
        /// <summary>
        /// Set by the Search button in cancel mode or by FormClosed, read by DiscoverDevices before
        /// each address, and cleared in SearchComplete.
        /// </summary>
        protected bool cancelFlag;
        /// <summary>
        /// Set when any address answers, whatever its type, and also when the port is busy, so
        /// SearchComplete doesn't add the not-found warning on top of the port-busy message.
        /// </summary>
        protected bool deviceFoundFlag;
        protected readonly int pelvatoManufacturer = (int)ManufacturerCode.Pelvato;
        /// <summary>
        /// Addresses run from 0 to 63 inclusive, so an "All" search makes 64 probes; this value is
        /// also the progress bar maximum.
        /// </summary>
        protected readonly int MaxHartAddress = 63;
        /// <summary>
        /// Type read from the last device that answered, or taken from Tag[2] of the selected node
        /// just before OnDownload runs.
        /// </summary>
        protected int deviceType;

        public delegate void AsyncDiscoverDevicesDelegate();
        private delegate void AddDeviceCallback(TreeNode tn);
        private delegate void ClearTheTree();
        private delegate void PerformProgressBarCallback();
        private delegate void SetStatusLineCallback(string text);
        protected delegate void ShowError(ReadEventArgs e);
        private delegate void SearchCompleteCallback();

        protected ShowError swd = null;
        internal MainFrame Owner = null;
        public ErrorDialog.OnConnectError ConnectError;

        private IContainer components = null;
        private Label label1;
        private Label ComPort;
        private Label DeviceAddress;
        private Label ComminicationsProtocol;
        protected ComboBox comboBoxProtocol;
        protected ComboBox comboBoxAddress;
        protected TreeView treeView1;
        protected ComboBox comboBoxHartLevel;
        protected ComboBox COMPortComboBox;
        protected Button HelpButtn;
        protected Button SearchButtn;
        protected Label StatusLine;
        protected System.Windows.Forms.Timer timer1;
        protected DevExpress.XtraEditors.ProgressBarControl progressBar1;
        protected Button downloadButton;
        /// <summary>
        /// True while idle. OnSearch sets it false and only SearchComplete sets it back, which is
        /// what the wait in FormClosed depends on.
        /// </summary>
        protected bool search = true;

        public SearchDevice()
        {
            InitializeComponent();

            comboBoxProtocol.SelectedIndex = 0;
            // Device nodes are added as children of this root, so they sit at Level 1 and the root
            // is Level 0.
            treeView1.Nodes.Add("HART");
            // Item order is "0", "All", then "1" to "63", so index 0 selects address 0 rather than
            // a full scan.
            comboBoxAddress.Items.Add("0");
            comboBoxAddress.Items.Add("All");
            for (int i = 1; i <= MaxHartAddress; i++)
            {
                comboBoxAddress.Items.Add(i.ToString());
            }

            comboBoxAddress.SelectedIndex = 0;

            swd = new ShowError(DeviceNotRespond);
        }

        private void SearchDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An enabled timer1 is treated as an operation in progress, which OnCancel stops and
            // waits for.
            if (timer1.Enabled)
            {
                OnCancel();
            }

            // A running search is asked to stop, and its calls back into the form are still
            // processed until it has finished.
            if (!search)
            {
                cancelFlag = true;
                // search turns true only inside SearchComplete, which the worker marshals onto
                // this thread, so the loop must pump messages to let that call run.
                while (!search)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            // Save user selections
            Properties.Settings.Default.HartMasterLevel = comboBoxHartLevel.SelectedIndex;
            // The port is saved as the selected item's string; a non-string item saves null.
            Properties.Settings.Default.DefaultComPort = COMPortComboBox.Items[COMPortComboBox.SelectedIndex] as string ;
            // Detaches OnReadError from the shared device service so service errors no longer
            // raise dialogs on this closed form.
            SystemState.Instance.DeviceSvc.ReadError -= new EventHandler<ReadEventArgs>(OnReadError);
        }

        /// <summary>
        /// Runs on the worker thread. The lock covers the disconnect, probe and reconnect together,
        /// so no other holder of the lock can use the link while it points at the probed address.
        /// </summary>
        private void SearchForDevice(int deviceAddress)
        {
            SetStatusLine("Searching for Device " + Resources.DeviceTypeCodeSmv3051FlowDevice + "@" + deviceAddress.ToString(CultureInfo.CurrentCulture));

            bool reconnectFlag = false;
            int pollCount = -1;
            int hartMasterLevel = -1;
            int portNumber = -1;

            lock (Device3051SMV.Instance.DeviceCommLock)
            {

                // A live session is parked: its master level, port number and polling address are
                // saved so the finally block can reconnect to it.
                if (Device3051SMV.Instance.IsOnline)
                {
                    reconnectFlag = true;
                    hartMasterLevel = Owner.State.DeviceSvc.GetHartMasterLevel();
                    portNumber = Owner.State.DeviceSvc.PortNumber;
                    // The polling address is taken from the device's cached value first, then from
                    // the service settings, and last from this form's address field.
                    if (Device3051SMV.Instance.CommPollingAddress.Value != null)
                    {
                        pollCount = Device3051SMV.Instance.CommPollingAddress.Value.Value;
                    }
                    else
                    {
                        try
                        {
                            pollCount = Owner.State.DeviceSvc.CommunicationSettings.PollingAddress;
                        }
                        catch (CommunicationException)
                        {
                            pollCount = address;
                        }
                    }
                    Owner.State.DeviceSvc.Disconnect();
                }

                try
                {
                    int connectResult = Connect(hartLevel, port, deviceAddress);

                    // -1 means no device answered, and Connect also returns it after a port-busy
                    // or configuration error.
                    if (connectResult == -1)
                    {
                        SetStatusLine(Resources.NoDeviceFound);
                    }
                    else
                    {
                        deviceType = Owner.State.DeviceSvc.GetDeviceType();

                        string deviceTypeString;

                        // Only a 3051 flow device with the Pelvato manufacturer code gets its type
                        // name. Any other responder is still listed, as an unknown type.
                        if (deviceType == (int)DeviceTypeCode.SMV3051FlowDevice &&
                            Owner.State.DeviceSvc.ManufacturersCode == pelvatoManufacturer)
                        {
                            deviceTypeString = Resources.DeviceTypeCodeSmv3051FlowDevice;
                            SetStatusLine(String.Format(Resources.DeviceFoundFormat, deviceTypeString, deviceAddress));
                        }
                        else
                        {
                            deviceTypeString = Resources.UnknownDeviceType;
                            SetStatusLine(String.Format(Resources.DeviceNotFoundFormat, deviceTypeString, deviceAddress));
                        }

                        string tag = Owner.State.DeviceSvc.CommonHartInformation.Tag;
                        TreeNode tn = new TreeNode(String.Format(Resources.DeviceDescriptionFormat, deviceTypeString, deviceAddress, tag));

                        // Tag layout read later: [0] address, [1] tag, [2] device type, [3]
                        // manufacturer code.
                        tn.Tag = new object[] { deviceAddress, tag, deviceType, Owner.State.DeviceSvc.ManufacturersCode };

                        addDeviceToTheTree(tn);

                        deviceFoundFlag = true;
                        // Disconnecting after each find leaves the link free for the next address
                        // and for the reconnect in finally.
                        Owner.State.DeviceSvc.Disconnect();
                    }
                }
                finally
                {
                    if (reconnectFlag)
                    {
                        // This reconnects to the session saved above, also after a probe that threw.
                        // The port name is rebuilt from the number with the invariant culture, so
                        // port 3 becomes "COM3".
                        Connect(hartMasterLevel, "COM" + portNumber.ToString(CultureInfo.InvariantCulture), pollCount);
                    }
                }
            }
        }

        /// <summary>
        /// From the worker this re-invokes itself through Invoke, which blocks the worker until the
        /// UI thread has added the node.
        /// </summary>
        private void addDeviceToTheTree(TreeNode tn)
        {
            if (treeView1.InvokeRequired)
            {
                AddDeviceCallback d = new AddDeviceCallback(addDeviceToTheTree);
                Invoke(d, new object[] { tn });
            }
            else
            {
                // Relies on the root node at index 0, which ClearTree re-creates after every
                // clear.
                treeView1.Nodes[0].Nodes.Add(tn);
                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Clears the tree and re-adds the "HART" root so that Nodes[0] stays valid for
        /// addDeviceToTheTree.
        /// </summary>
        private void ClearTree()
        {
            if (treeView1.InvokeRequired)
            {
                ClearTheTree d = new ClearTheTree(ClearTree);
                Invoke(d);
            }
            else
            {
                treeView1.Nodes.Clear();
                treeView1.Nodes.Add("HART");
            }
        }

        /// <summary>
        /// Each call advances the bar by its Step of 1, set in InitializeComponent; DiscoverDevices
        /// calls it once per address only in "All" mode.
        /// </summary>
        private void PerformProgressBarStep()
        {
            if (progressBar1.InvokeRequired)
            {
                PerformProgressBarCallback d = new PerformProgressBarCallback(PerformProgressBarStep);
                Invoke(d);
            }
            else
            {
                progressBar1.PerformStep();
            }
        }


        /// <summary>
        /// Turns a read error into a dialog and sets e.Retry. A write-protect error shows only an
        /// OK box and is treated as Cancel. Cancel from any branch disconnects through the owner's
        /// controller.
        /// </summary>
        private void DeviceNotRespond(ReadEventArgs e)
        {
            DialogResult result;
            if (e.Exception.ErrorCode == CommunicationError.DeviceInWritePrtectMode)
            {
                MessageBox.Show(Resources.DeviceInWriteProtectMode, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = DialogResult.Cancel;
            }
            else if (e.Exception.ErrorCode == CommunicationError.DeviceBusy)
            {
                result = ErrorDialog.MessageBox(this, e.Exception);
            }
            else
            {
                result = ErrorDialog.DeviceNotRespond(this, e.Exception);
            }

            if (result == DialogResult.Cancel)
            {
                Owner.controller.Disconnect(false);
            }

            e.Retry = (result == DialogResult.Retry);
        }

        /// <summary>
        /// A different port invalidates the devices already listed, so the tree is reset and
        /// download is turned off.
        /// </summary>
        private void COMPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearTree();
            downloadButton.Enabled = false;
        }

        private void SearchDevice_Load(object sender, EventArgs e)
        {
            // OnReadError invokes ConnectError, so connect errors can be shown only after Load has
            // run.
            ConnectError = new ErrorDialog.OnConnectError(OnError);
        }

        /// <summary>
        /// The wait below sleeps on the UI thread without pumping messages, so the status line
        /// change only takes place once loadThread has ended.
        /// </summary>
        protected virtual void OnCancel()
        {
            timer1.Enabled = false;
            SystemState.Instance.DeviceSvc.CancelAsync();
            this.Cursor=Cursors.WaitCursor;
            while (loadThread.IsAlive)
            {
                Thread.Sleep(10);
            }

            SetStatusLine(Resources.Cancelled);
            downloadButton.Enabled = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread. cancelFlag is checked before each address, so a cancel
        /// takes effect only after the probe in progress finishes; a single-address search can't be
        /// cut short.
        /// </summary>
        private void DiscoverDevices()
        {
            ClearTree();
            
            deviceFoundFlag = false;
            if (address == -1)
            {
                for (int i = 0; i <= MaxHartAddress; i++)
                {
                    if (cancelFlag)
                    {
                        break;
                    }
                    SearchForDevice(i);
                    PerformProgressBarStep();
                }
            }
            else
            {
                SearchForDevice(address);
            }
        }

        protected virtual void UpdateData()
        {
            if (comboBoxAddress.SelectedItem.ToString() == "All")
            {
                address = -1;
            }
            else
            {
                // The item text is parsed directly, so "17" gives address 17.
                address = short.Parse(comboBoxAddress.SelectedItem.ToString());
            }

            hartLevel = comboBoxHartLevel.SelectedIndex;
            port = COMPortComboBox.SelectedItem.ToString();
        }

        /// <summary>
        /// The master level and port are written into the shared device service before connecting
        /// and stay set after this returns, which is why SearchForDevice passes the parked values
        /// back through here.
        /// </summary>
        protected int Connect(int masterLevel, string port, int deviceAddress)
        {
            Owner.State.DeviceSvc.SetHartMasterLevel(masterLevel);
            Owner.State.DeviceSvc.SetPortNumber(port);

            try
            {
                return Owner.State.DeviceSvc.Connect(deviceAddress);
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(Resources.PortBusy, Resources.ProgramName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // A busy port counts as found only to suppress the not-found warning. The caller
                // still sees -1 and adds no node.
                deviceFoundFlag = true;
                return -1;
            }
            catch (ConfigurationErrorsException ex)
            {
                MessageBox.Show(ex.Message, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// Refresh paints the new text at once, instead of waiting for the next time the UI thread
        /// handles messages.
        /// </summary>
        protected void SetStatusLine(string Text)
        {
            if (StatusLine.InvokeRequired)
            {
                SetStatusLineCallback d = new SetStatusLineCallback(SetStatusLine);
                StatusLine.Invoke(d, new object[] { Text });
            }
            else
            {
                StatusLine.Text = Text;
                StatusLine.Refresh();
            }
        }

        /// <summary>
        /// Can be raised off the UI thread. Invoke shows the dialog on the UI thread and blocks
        /// until the user answers; Retry asks the service to repeat the failed operation.
        /// </summary>
        protected void OnReadError(object sender, ReadEventArgs e)
        {            
            if (e.IsConnectError)
            {
                DialogResult result = (DialogResult) Invoke(ConnectError, new object[] {e.Exception});
                e.Retry = (result == DialogResult.Retry);
            }
            else
            {
                ReadErrorDialog ered = new ReadErrorDialog();
                ered.CommandNumber = e.CommandNumber;               
                e.Retry = ((DialogResult) Invoke(new Func<DialogResult>(ered.ShowDialog)) == DialogResult.Retry);
            }
        }    

        /// <summary>
        /// Hook for subclasses, called by OnError with the user's choice; it does nothing here.
        /// </summary>
        protected virtual void AfterError(DialogResult errorResult)
        {
        }


        /// <summary>
        /// Runs on a thread-pool thread when DiscoverDevices ends. AsyncState is the delegate
        /// passed in OnSearch, and EndInvoke rethrows any exception from the worker. SearchComplete
        /// runs on both paths, so the form always returns to idle.
        /// </summary>
        protected void CallbackDevice(IAsyncResult result)
        {
            try
            {
                ((AsyncDiscoverDevicesDelegate)result.AsyncState).EndInvoke(result);
            }
            catch (Exception ex)
            {
                SetStatusLine(ex.Message);
                SearchComplete();
                return;
            }

            if (cancelFlag)
            {
                SetStatusLine(Resources.Cancelled);
            }
            else
            {
                SetStatusLine("Search is complete");
            }
            SearchComplete();            

        }

        /// <summary>
        /// Marshals itself onto the UI thread, then restores the idle state. Setting search back to
        /// true here is what ends the wait in FormClosed.
        /// </summary>
        protected void SearchComplete()
        {
            if (SearchButtn.InvokeRequired)
            {
                SearchCompleteCallback d = new SearchCompleteCallback(SearchComplete);
                Invoke(d);
            }
            else
            {
                if (!deviceFoundFlag)
                {
                    MessageBox.Show(this, Resources.NotFoundDeviceWarning, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }

                SearchButtn.Text = "Search";
                EnableControls(true);
                progressBar1.Position = 0;
                search = true;
                cancelFlag = false;
            }
        }

        /// <summary>
        /// Virtual so subclasses can enable or disable their own controls along with these.
        /// </summary>
        protected virtual void EnableControls(bool enable)
        {
            comboBoxHartLevel.Enabled = enable;
            COMPortComboBox.Enabled = enable;
            comboBoxAddress.Enabled = enable;
        }

        /// <summary>
        /// One button both starts and cancels. In cancel mode it only raises the flag, and the
        /// worker notices it at the next address.
        /// </summary>
        private void SearchButtn_Click(object sender, EventArgs e)
        {
            if (search)
            {
                OnSearch();
            }
            else
            {
                cancelFlag = true;
            }
        }

        /// <summary>
        /// The delegate is passed as its own async state so that CallbackDevice can call EndInvoke
        /// on it. Delegate BeginInvoke is supported only on .NET Framework.
        /// </summary>
        protected virtual void OnSearch()
        {
            SearchButtn.Text = Resources.Cancel;
            search = false;
            progressBar1.Properties.Maximum = MaxHartAddress;
            downloadButton.Enabled = false;

            if (!cancelFlag)
            {
                UpdateData();
                AsyncDiscoverDevicesDelegate asyncDevices = new AsyncDiscoverDevicesDelegate(DiscoverDevices);
                asyncDevices.BeginInvoke(new AsyncCallback(CallbackDevice), asyncDevices);
            }
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            // While a download is running, this button acts as stop instead of start.
            if (timer1.Enabled)
            {
                OnCancel();
                OnStopDownload();
                return;
            }

            // The button is enabled only for device nodes (see TreeView1_AfterSelect), so a
            // selected node carries the Tag array.
            TreeNode selectedNode = treeView1.SelectedNode;
            if (selectedNode != null)
            {
                object[] tn = (object[])selectedNode.Tag;
                deviceType = (int)tn[2];
            }
            OnDownload();
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicks are ignored while a search or load is running, and on the root node.
            if (!search)
            {
                return;
            }
            
            if ((loadThread != null) && (loadThread.IsAlive))
            {
                return;
            }

            TreeNode selectedNode = treeView1.SelectedNode;
            if (selectedNode != null)
            {
                if (selectedNode.Level != 0)
                {
                    object[] tn = (object[])selectedNode.Tag;
                    deviceType = (int)tn[2];
                    OnDownload();
                }
            }
        }

        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectedNode = treeView1.SelectedNode;
            // Any device node enables download here. OnStopDownload additionally requires the
            // Pelvato manufacturer code.
            downloadButton.Enabled = ((selectedNode != null) && (selectedNode.Level != 0));
        }

        /// <summary>
        /// Hook for subclasses; deviceType already holds the chosen node's type when it is called.
        /// </summary>
        protected virtual void OnDownload()
        {
        }

        /// <summary>
        /// Restores controls after a download is stopped.
        /// </summary>
        protected virtual void OnStopDownload()
        {
            timer1.Enabled = false;
            SearchButtn.Enabled = true;
            progressBar1.Position = 0;

            TreeNode selectedNode = treeView1.SelectedNode;
            if (selectedNode == null || selectedNode.Level <= 0 || selectedNode.Tag == null)
            {
                downloadButton.Enabled = false;
            }
            else
            {
                object[] tn = selectedNode.Tag as object[];
                // Download is re-enabled only when the node's manufacturer code (Tag[3]) is
                // Pelvato.
                downloadButton.Enabled = ((tn != null) && (tn.Length > 3) && ((int)tn[3] == pelvatoManufacturer));
            }

            EnableControls(true);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Returned to OnReadError. DeviceAlreadyConnected shows the busy dialog and forces Cancel,
        /// so that error is never retried; other errors return the user's choice from the
        /// not-responding dialog.
        /// </summary>
        public DialogResult OnError(CommunicationException exception)
        {
            DialogResult errorResult;
            if (exception.ErrorCode == CommunicationError.DeviceAlreadyConnected)
            {
                ErrorDialog.DeviceBusy(this, exception);
                errorResult = DialogResult.Cancel;
            }
            else
            {
                errorResult = ErrorDialog.DeviceNotRespond(this, exception);                
            }
            AfterError(errorResult);
            return errorResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers; text and layout come from the form's
        /// resources. The HART master level list has two entries, and its selected index is used
        /// directly as the master level.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDevice));
            this.comboBoxHartLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComPort = new System.Windows.Forms.Label();
            this.COMPortComboBox = new System.Windows.Forms.ComboBox();
            this.HelpButtn = new System.Windows.Forms.Button();
            this.SearchButtn = new System.Windows.Forms.Button();
            this.StatusLine = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.comboBoxAddress = new System.Windows.Forms.ComboBox();
            this.DeviceAddress = new System.Windows.Forms.Label();
            this.ComminicationsProtocol = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.downloadButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxHartLevel
            // 
            resources.ApplyResources(this.comboBoxHartLevel, "comboBoxHartLevel");
            this.comboBoxHartLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHartLevel.Items.AddRange(new object[] {
            resources.GetString("comboBoxHartLevel.Items"),
            resources.GetString("comboBoxHartLevel.Items1")});
            this.comboBoxHartLevel.Name = "comboBoxHartLevel";
            this.comboBoxHartLevel.Tag = 1;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ComPort
            // 
            resources.ApplyResources(this.ComPort, "ComPort");
            this.ComPort.Name = "ComPort";
            // 
            // COMPortComboBox
            // 
            resources.ApplyResources(this.COMPortComboBox, "COMPortComboBox");
            this.COMPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.COMPortComboBox.Name = "COMPortComboBox";
            this.COMPortComboBox.Sorted = true;
            this.COMPortComboBox.SelectedIndexChanged += new System.EventHandler(this.COMPortComboBox_SelectedIndexChanged);
            // 
            // HelpButtn
            // 
            resources.ApplyResources(this.HelpButtn, "HelpButtn");
            this.HelpButtn.Name = "HelpButtn";
            this.HelpButtn.UseVisualStyleBackColor = true;
            // 
            // SearchButtn
            // 
            resources.ApplyResources(this.SearchButtn, "SearchButtn");
            this.SearchButtn.Name = "SearchButtn";
            this.SearchButtn.UseVisualStyleBackColor = true;
            this.SearchButtn.Click += new System.EventHandler(this.SearchButtn_Click);
            // 
            // StatusLine
            // 
            this.StatusLine.AutoEllipsis = true;
            resources.ApplyResources(this.StatusLine, "StatusLine");
            this.StatusLine.Name = "StatusLine";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.treeView1.HideSelection = false;
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1_AfterSelect);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // comboBoxAddress
            // 
            resources.ApplyResources(this.comboBoxAddress, "comboBoxAddress");
            this.comboBoxAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddress.Name = "comboBoxAddress";
            // 
            // DeviceAddress
            // 
            resources.ApplyResources(this.DeviceAddress, "DeviceAddress");
            this.DeviceAddress.Name = "DeviceAddress";
            // 
            // ComminicationsProtocol
            // 
            resources.ApplyResources(this.ComminicationsProtocol, "ComminicationsProtocol");
            this.ComminicationsProtocol.Name = "ComminicationsProtocol";
            // 
            // comboBoxProtocol
            // 
            resources.ApplyResources(this.comboBoxProtocol, "comboBoxProtocol");
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.Items.AddRange(new object[] {
            resources.GetString("comboBoxProtocol.Items")});
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Properties.LookAndFeel.SkinName = "Caramel";
            this.progressBar1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBar1.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.progressBar1.Properties.Step = 1;
            this.progressBar1.ShowProgressInTaskBar = true;
            // 
            // downloadButton
            // 
            resources.ApplyResources(this.downloadButton, "downloadButton");
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // SearchDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.comboBoxHartLevel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ComPort);
            this.Controls.Add(this.COMPortComboBox);
            this.Controls.Add(this.HelpButtn);
            this.Controls.Add(this.SearchButtn);
            this.Controls.Add(this.StatusLine);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.comboBoxAddress);
            this.Controls.Add(this.DeviceAddress);
            this.Controls.Add(this.ComminicationsProtocol);
            this.Controls.Add(this.comboBoxProtocol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SearchDevice";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SearchDevice_FormClosed);
            this.Load += new System.EventHandler(this.SearchDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
