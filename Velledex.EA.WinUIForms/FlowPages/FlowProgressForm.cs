/*
 * Shows the progress of the thread passed to the constructor by polling the shared device
 * service's ProgressPercent on a timer and mapping it onto one progress bar. The SendFlow and
 * SendDevice flags set the bar's maximum and, at Load, the starting SendState; the timer moves
 * from the flow phase to the device phase once SaveSendPageCtrl.FlowSended is set. Write errors
 * raised by the device service are handled on the UI thread and answered with retry or cancel
 * dialogs. When the thread has ended, the form sets DialogResult to OK, first re-notifying device
 * properties if the device has AvoidPropertyChanged set.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Velledex.EA.Communication;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages
{
    public partial class FlowProgressForm : Form
    {
        #region Fields
        /// <summary>
        /// Property for job progress sending flow(true-sending flow)
        /// </summary>
        private bool sendFlow = true;
        /// <summary>
        /// Property for job progress sending device(true-sending device)
        /// </summary>
        private bool sendDevice;
        /// <summary>
        /// May be null; DeviceNotRespond then skips the disconnect and application close on Cancel.
        /// </summary>
        private readonly MainFrameController controller;
        /// <summary>
        /// Polled by TimerTick; IsAlive decides between updating progress and finishing.
        /// </summary>
        private readonly Thread processThread;
        private SendState state = SendState.None;
        /// <summary>
        /// Fraction from 0 to 1 of subscribed device properties marked Changed, used to scale the
        /// device phase of the bar; it stays 1 unless UpdateProgressMax runs with both send flags
        /// set.
        /// </summary>
        private double devicePercent = 1;

        /// <summary>
        /// Initialised to OnError in the constructor; as a public field it can be read or
        /// reassigned from outside.
        /// </summary>
        public ErrorDialog.OnConnectError ConnectError;
        #endregion

        /// <summary>
        /// Phase shown by the bar: SendFlow shows the raw percent, SendDevice adds 100 to the
        /// scaled percent, and Updating advances one step per tick after the thread has ended.
        /// </summary>
        private enum SendState
        {
            None,
            SendFlow,
            SendDevice,
            Updating
        };

        public FlowProgressForm( MainFrameController mfController, Thread thread )
        {
            controller = mfController;
            InitializeComponent();
            processThread = thread;
            ConnectError = OnError;
            // The device service is a shared instance, so the handler is removed in FormClosed to
            // stop it calling into a closed form.
            SystemState.Instance.DeviceSvc.WriteError += OnWriteError;
            FormClosed += FlowProgressFormFormClosed;
        }

        /// <summary>
        /// Обработчик закрытия формы прогресса
        /// </summary>
        /// <param name="sender">объект, инициировавший событие закрытия формы прогресса</param>
        /// <param name="e">параметры закрытия формы прогресса</param>
        private void FlowProgressFormFormClosed(object sender, FormClosedEventArgs e)
        {
            SystemState.Instance.DeviceSvc.WriteError -= OnWriteError;
        }

        private void OnWriteError( object sender, ReadEventArgs e )
        {
            if ( this.InvokeRequired )
            {
                // Invoke blocks until the handler has run on the UI thread, so e.Retry is already
                // set when the raising thread resumes.
                this.Invoke(new EventHandler<ReadEventArgs>(OnWriteError), sender, e);
                return;
            }
            e.Retry = DeviceNotRespond( e.Exception );
        }

        private bool DeviceNotRespond( CommunicationException ex )
        {
            DialogResult result;
            // Write protection only gets an OK box and is never retried.
            if ( ex.ErrorCode == CommunicationError.WriteProtect )
            {
                MessageBox.Show( Properties.Resources.DeviceInWriteProtectMode, Properties.Resources.ProgramName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                result = DialogResult.Cancel;
            }
            else
            {
                result = ErrorDialog.DeviceNotRespond(this, ex);
                // Cancel disconnects and, in SnapOnOnline mode, also cancels this dialog and
                // closes the application.
                if ( result == DialogResult.Cancel && controller != null )
                {
                    controller.Disconnect( false );
                    if ( SystemState.AppMode == ApplicationMode.SnapOnOnline )
                    {
                        DialogResult = DialogResult.Cancel;
                        controller.CloseApplication();
                    }
                }
            }

            // True only for Retry; any other result stops retrying.
            return result == DialogResult.Retry;
        }

        /// <summary>
        /// Обработчик события таймера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">параметры события</param>
        private void TimerTick( object sender, EventArgs e )
        {
            // процесс запущен
            if ( processThread.IsAlive )
            {
                // получим процент выполнения
                int result = SystemState.Instance.DeviceSvc.ProgressPercent;

                // Example: devicePercent 0.25 and a raw percent of 60 give 100 + 15 = 115 in the
                // device phase, on a maximum of 135.
                switch ( state )
                {
                    case SendState.SendFlow:
                    {
                        if ( !SendFlow )
                            break;
                        // Until FlowSended is reported, the raw percent is shown; if only the flow
                        // is sent, the state never leaves SendFlow.
                        if ( !SendDevice || !SaveSendPageCtrl.FlowSended )
                            break;
                        state = SendState.SendDevice;
                        result = 100 + (int) (devicePercent*result);
                    }
                        break;
                    case SendState.SendDevice:
                    {
                        // The device phase always adds 100, so a device-only send also starts the
                        // bar at 100.
                        result = 100 + (int) (devicePercent*result);
                    }
                        break;
                }

                // Negative percents are not applied to the bar.
                if ( result >= 0 )
                {
                    progressBar.Position = result;
                }
            }
            else
            {
                if ( state == SendState.Updating )
                {
                    // The Updating state does not close the form here; it only moves the bar one
                    // step per tick, capped at Maximum.
                    progressBar.Position = Math.Min( progressBar.Properties.Maximum, progressBar.Position + 1 );
                    return;
                }

                // The flag is cleared before NotifyAllProperties, and Update repaints the form
                // first because the notification runs on this UI thread.
                if ( Device3051SMV.Instance.AvoidPropertyChanged )
                {
                    Device3051SMV.Instance.AvoidPropertyChanged = false;
                    state = SendState.Updating;
                    timer1.Interval = 1000;
                    Update();
                    Device3051SMV.Instance.NotifyAllProperties();
                }

                // For a modal dialog, setting DialogResult closes it; the timer is stopped so no
                // further ticks run.
                DialogResult = DialogResult.OK;
                timer1.Enabled = false;
            }
        }

        private void UpdateProgressMax()
        {
            if ( SendFlow && SendDevice )
            {
                int total = 0;
                int changed = 0;
                object[] indexes = new object[0];
                foreach ( var propertyInfo in Device3051SMV.Instance.GetType().GetProperties() )
                {
                    // The Changed property itself is skipped so it is not counted among the device
                    // properties.
                    if ( propertyInfo.Name.Equals( "Changed" ) ) continue;
                    var property = propertyInfo.GetValue( Device3051SMV.Instance, indexes ) as IDeviceProperty;
                    if ( property != null && Device3051SMV.IsSubcribeToDeviceChanged(property, propertyInfo.PropertyType ))
                    {
                        ++total;
                        if ( property.Changed )
                            ++changed;
                    }
                }

                // Max(1.0, total) avoids division by zero, so no subscribed properties gives 0.
                // Example: 5 changed of 20 gives 0.25 and a Maximum of 110 + 25 = 135.
                devicePercent = changed/Math.Max( 1.0, total );
                progressBar.Properties.Maximum = 110 + (int) Math.Ceiling( 100 * devicePercent );
            }
            else
            {
                // Without the device count, the maximum is a flat 110.
                progressBar.Properties.Maximum = 110;
            }
        }

        internal bool SendFlow
        {
            get { return sendFlow; }
            set
            {
                // The maximum is recomputed only on a real change, so the designer value of 200
                // remains until one of the flags changes.
                if ( value != SendFlow )
                {
                    sendFlow = value;
                    UpdateProgressMax();
                }
            }
        }

        internal bool SendDevice
        {
            get { return sendDevice; }
            set
            {
                if ( value != SendDevice )
                {
                    sendDevice = value;
                    UpdateProgressMax();
                }
            }
        }

        /// <summary>
        /// A busy device gets the DeviceBusy dialog and is treated as Cancel. A Cancel or Retry
        /// result is also copied to this form's DialogResult, which ends a modal display; other
        /// results leave the form open.
        /// </summary>
        public DialogResult OnError(CommunicationException exception)
        {
            DialogResult retVal;
            if (exception.ErrorCode == CommunicationError.DeviceBusy)
            {
                ErrorDialog.DeviceBusy(this, exception);
                retVal = DialogResult.Cancel;
            }
            else
            {
                retVal = ErrorDialog.DeviceNotRespond(this, exception);
            }
            
            if ( retVal == DialogResult.Cancel )
                DialogResult = DialogResult.Cancel;
            else
                if ( retVal == DialogResult.Retry )
                    DialogResult = DialogResult.Retry;
            return retVal;
        }

        private void FlowProgressForm_Load( object sender, EventArgs e )
        {
            // The state follows the flags set before showing: the flow phase first, else the
            // device phase, else straight to Updating.
            if ( SendFlow )
                state = SendState.SendFlow;
            else
                if ( SendDevice )
                    state = SendState.SendDevice;
                else
                    state = SendState.Updating;
        }
    }
}
