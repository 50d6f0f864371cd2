/*
 * Provides the shared progress and error reporting for device transfers, while subclasses supply
 * the actual transfer through UploadData and LoadData. The union methods default to moving
 * progress to 50 or 0 and reporting success. Read and write failures are raised as events, and the
 * handlers decide through the event arguments whether to retry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Velledex.EA.Entities;

namespace Velledex.EA.Communication.Downloaders
{
    internal abstract class BaseDeviceDownloader
    {
        private int progressPercent;

        internal abstract DeviceReturnCodes UploadData();
        internal abstract DeviceReturnCodes LoadData();

        /// <summary>
        /// Derived classes that override this replace the move to 50 percent entirely.
        /// </summary>
        internal virtual DeviceReturnCodes UploadDataUnion()
        {
            this.ProgressPercent = 50;

            return DeviceReturnCodes.NoErrors;
        }

        internal virtual DeviceReturnCodes LoadDataUnion()
        {
            this.ProgressPercent = 0;

            return DeviceReturnCodes.NoErrors;
        }

        public event EventHandler<ReadEventArgs> ReadError;
        public event EventHandler<ReadEventArgs> WriteError;
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Every handler shares one args object, so the result is whatever Retry holds after the
        /// last handler runs. With no subscribers, it is Retry's initial value.
        /// </summary>
        protected virtual bool OnReadError(CommunicationException ex)
        {
            ReadEventArgs eventArgs = new ReadEventArgs(ex);

            if(this.ReadError != null)
            {
                ReadError(this, eventArgs);
            }

            return eventArgs.Retry;
        }

        /// <summary>
        /// Follows the same retry contract as OnReadError, but derived classes cannot override it.
        /// </summary>
        protected bool OnWriteError(CommunicationException ex)
        {
            ReadEventArgs eventArgs = new ReadEventArgs(ex);

            if (this.WriteError != null)
            {
                WriteError(this, eventArgs);
            }

            return eventArgs.Retry;
        }

        internal int ProgressPercent
        {
            get { return this.progressPercent; }
            set
            {
                // A value equal to the current one raises nothing; for example, calling
                // LoadDataUnion twice in a row fires ProgressChanged at most once.
                if (value != this.ProgressPercent)
                {
                    this.progressPercent = value;

                    if (this.ProgressChanged != null)
                    {
                        this.ProgressChanged(this, new ProgressChangedEventArgs(value, null));
                    }
                }
            }
        }

        /// <summary>
        /// Only derived classes can assign this, and it stays null until one does.
        /// </summary>
        public ICollection<CommunicationException> Errors { get; protected set; }
    }
}
