/*
 * Wraps a CommunicationException for a read event and passes through its command number and
 * communication error flag. It adds a Retry flag, the only value a handler can change.
 * CommandNumber and IsConnectError read the exception on each call, so a null exception makes them
 * throw.
 */
namespace Velledex.EA.Communication
{
    using System;

    using Velledex.EA.Entities;

    public class ReadEventArgs : EventArgs
    {
        private readonly CommunicationException exception;
        private bool retry;

        public ReadEventArgs(CommunicationException ex)
        {
            this.exception = ex;
        }

        public int CommandNumber
        {
            get
            {
                return this.exception.CommandNumber;
            }
        }

        public bool Retry
        {
            get
            {
                return this.retry;
            }

            set
            {
                this.retry = value;
            }
        }

        public bool IsConnectError
        {
            get
            {
                return this.exception.IsCommunicationError;
            }
        }

        public CommunicationException Exception
        {
            get
            {
                return this.exception;
            }
        }
    }
}
