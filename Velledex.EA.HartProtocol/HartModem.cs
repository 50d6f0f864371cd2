/*
 * Builds HART request frames from a command's bytes, sends them through an IHartDriver and polls
 * for the matching reply. SendCommand takes the lock. InitRequest then fills the shared request
 * buffer with 0xFF preamble bytes, the command bytes, the overwritten address, the master bit and
 * a trailing XOR check byte. SendAndRead writes the frame and GetResponse polls HartRead until a
 * reply arrives. The reply bytes after the response preamble are copied into the command's
 * Response list before CheckErrors runs. The request and response buffers are single fields reused
 * by every exchange, and the lock serialises those exchanges.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using Velledex.EA.HartProtocol.Common;
using Velledex.EA.Utils;

namespace Velledex.EA.HartProtocol
{
    public sealed class HartModem
    {
        /// <summary>
        /// Reused for every exchange; its packet is allocated once in the constructor, and its size
        /// is set by InsertParity.
        /// </summary>
        private NativeMethods.HartMessage request;
        /// <summary>
        /// Filled by HartRead on each poll; only bytes from index ResponsePreambleSize onward are
        /// handed to callers.
        /// </summary>
        private NativeMethods.HartMessage response;
        /// <summary>
        /// Volatile because GetResponse reads it on every poll without taking the lock, so a Cancel
        /// set from another thread is seen on the next iteration.
        /// </summary>
        private volatile bool cancel = false;
        public int RequestPreambleSize { get ; } = 5;
        /// <summary>
        /// Together with waitSymbolTime this gives 14000 / 2 = 7000 polls with a 2 ms sleep between
        /// them, which is roughly 14 s plus the time spent in HartRead.
        /// </summary>
        private const int maxWaitResponse = 14000;
        /// <summary>
        /// Offset of the command number after the preamble: delimiter, one address byte, then the
        /// command at index 2.
        /// </summary>
        private const int shortCommandNumberShift = 2;
        /// <summary>
        /// Long frames carry the delimiter and five address bytes, so the command number sits at
        /// index 6.
        /// </summary>
        private const int longCommandNumberShift = 6;
        /// <summary>
        /// SendCommand and SendAndRead both lock this object; Monitor locks are reentrant, so the
        /// nested lock does not deadlock.
        /// </summary>
        private readonly object locker = new object();
        private readonly int waitSymbolTime = 2;

        public HartModem()
        {
            // Nothing checks bounds later, so the preamble plus the command bytes plus one check
            // byte must fit in 284 bytes, or an IndexOutOfRangeException is thrown.
            request.packet = new byte[284];
            response.packet = new byte[284];
        }

        public bool PrimaryMaster { get; set; }

        public short ResponsePreambleSize { get; set; }

        public byte PollingAddress { get; set; }

        public int ManufacturersCode { get; set; }

        public byte DeviceType { get; set; }

        public int DeviceId { get; set; }

        internal IHartDriver HartDriver { get; set; }

        public bool Cancel
        {
            get
            {
                return cancel;
            }

            set
            {
                cancel = value;
            }
        }

        public void Connect(string portName) 
        {
            Logger.WriteInfo("hart_configure", "Opening port " + portName); 
            // HartDriver has to be assigned before Connect, since both steps call through it.
            OpenPort(portName);

            Logger.WriteInfo("hart_configure", "Configuring port");
            HartDriver.HartConfigure(PrimaryMaster, (ushort)RequestPreambleSize);
        }

        public void Disconnect() 
        { 
            HartDriver.HartClose();
        }

        public DeviceDriverApiReturnCodes SendCommand(BaseProtocolCommand command)
        {
            lock (locker)
            {
                InitRequest(command.Request);
                var res = SendAndRead();
                if (res == DeviceDriverApiReturnCodes.HdrvSuccess)
                {
                    // The command's Response list is only replaced on success; on any other code
                    // it keeps its previous contents.
                    CopyResponceTo(command.Response);
                    command.CheckErrors();
                }

                return res;
            }
        }

        private void OpenPort(string portName) 
        {
            try
            {
                var result = HartDriver.HartOpen(portName);
                ProcessOpenResult(result);
            }
            catch (ArgumentNullException)
            {
                Logger.WriteInfo("hart_open", "HART driver is not installed");
                throw new ConfigurationErrorsException("HART driver is not installed");
            }
        }

        private void InitRequest(IList<byte> commandRequest)
        {
            request.id = 1;
            request.type = 0;
            request.status = (int)MessageReturnCodes.HmsgSuccess;

            for (int i = 0; i < this.RequestPreambleSize; i++)
            {
                request.packet[i] = 0xFF;
            }

            // The first command byte is the delimiter, which IsShortFrameRequestFormat reads after
            // this copy.
            for (int i = 0; i < commandRequest.Count; i++)
            {
                request.packet[this.RequestPreambleSize + i] = commandRequest[i];
            }

            // The address bytes overwrite positions the command already holds, so commandRequest
            // must reserve them: index 1 for short frames and indexes 1 to 5 for long frames.
            // Otherwise the check byte written at preamble + Count lands on an address byte.
            if (IsShortFrameRequestFormat())
            {
                request.packet[this.RequestPreambleSize + 1] = this.PollingAddress;
            }
            else 
            {
                request.packet[this.RequestPreambleSize + 1] = (byte)ManufacturersCode;
                request.packet[this.RequestPreambleSize + 2] = DeviceType;
                // DeviceId is written big-endian using only its low 24 bits; 0x123456 becomes
                // 0x12, 0x34, 0x56. ManufacturersCode keeps only its low 8 bits through the byte
                // cast.
                request.packet[this.RequestPreambleSize + 3] = (byte)((DeviceId >> 16) & 0xFF);
                request.packet[this.RequestPreambleSize + 4] = (byte)((DeviceId >> 8) & 0xFF);
                request.packet[this.RequestPreambleSize + 5] = (byte)(DeviceId & 0xFF);
            }

            // Bit 7 of the first address byte marks the master; polling address 3 is sent as 0x83
            // by a primary master and as 0x03 otherwise.
            if (this.PrimaryMaster)
            {
                request.packet[this.RequestPreambleSize + 1] |= 0x80;
            }
            else
            {
                request.packet[this.RequestPreambleSize + 1] &= 0x7F;
            }

            // The check byte goes right after the last command byte, so commandRequest carries no
            // check byte of its own.
            InsertParity(RequestPreambleSize + commandRequest.Count);
        }

        private DeviceDriverApiReturnCodes SendAndRead() 
        {
            // When cancelled, this reports an empty result without sending anything.
            if (cancel)
            {
                return DeviceDriverApiReturnCodes.HdrvEmpty;
            }

            DeviceDriverApiReturnCodes validateResult;
            lock (locker) 
            {
                validateResult = SendRequest();

                if (validateResult == DeviceDriverApiReturnCodes.HdrvSuccess)
                {
                    validateResult = GetResponse();
                }
                else
                {
                    Logger.WriteInfo("SendAndRead", string.Format("Error in SendRequest {0}", validateResult));
                }

                if (validateResult != DeviceDriverApiReturnCodes.HdrvSuccess)
                {
                    Logger.WriteInfo("SendAndRead", "error response " + validateResult);
                }
                else 
                {
                    Logger.WriteInfo("SendAndRead", "Command passed");
                }

                return validateResult;
            }
        }

        /// <summary>
        /// Clears the list first, then copies response.size bytes starting after the preamble; with
        /// ResponsePreambleSize 5 and size 10 it copies indexes 5 to 14.
        /// </summary>
        private void CopyResponceTo(IList<byte> responceList)
        {
            responceList.Clear();

            for (int i = 0; i < response.size; i++)
            {
                responceList.Add(response.packet[ResponsePreambleSize + i]);
            }
        }

        private void ProcessOpenResult(DeviceDriverApiReturnCodes result)
        {
            // The port is closed before throwing, so a failed Connect leaves nothing open.
            if (result == DeviceDriverApiReturnCodes.HdrvAlreadyOpen) 
            {               
                Logger.WriteInfo("hart_close", "Warning: The port has already been opened.");
                this.Disconnect();
                throw new InvalidOperationException("The port has already been opened.");
            }

            if (result != DeviceDriverApiReturnCodes.HdrvSuccess) 
            {
                var message = "open error " + result;
                Logger.WriteInfo("hart_open", message);
                throw new InvalidOperationException(message);
            }

            Logger.WriteInfo("hart_open", "Success");
        }

        private bool IsShortFrameRequestFormat()
        {
            // Only delimiter 0x02 counts as a short request frame; every other value is treated as
            // long.
            return request.packet[this.RequestPreambleSize] == 0x02;
        }

        private bool IsShortFrameResponseFormat() 
        {
            // A clear bit 7 in the response delimiter selects the short-frame command offset.
            return (response.packet[ResponsePreambleSize] & 0x80) == 0;
        }

        /// <summary>
        /// XORs every byte from the delimiter up to packetIndex - 1, skipping the preamble.
        /// Delimiter 0x02, address 0x80 and two zero bytes give 0x82. The size includes the
        /// preamble and the check byte.
        /// </summary>
        private void InsertParity(int packetIndex) 
        {
            byte parity = request.packet[this.RequestPreambleSize];

            for (int index = this.RequestPreambleSize + 1; index < packetIndex; index++) 
            {
                parity ^= request.packet[index];
            }

            request.packet[packetIndex] = parity;
            request.size = (short)(packetIndex + 1);
        }

        private DeviceDriverApiReturnCodes SendRequest() 
        {
            return HartDriver.HartWrite(ref request);
        }

        private DeviceDriverApiReturnCodes GetResponse() 
        {
            DeviceDriverApiReturnCodes result = DeviceDriverApiReturnCodes.HdrvFailure;

            for (int i = 0; i < maxWaitResponse / waitSymbolTime; i++)
            {
                // Cancellation is checked before every poll, so a request already written can be
                // abandoned while waiting.
                if (Cancel)
                {
                    return DeviceDriverApiReturnCodes.HdrvEmpty;
                }

                result = HartDriver.HartRead(ref response);

                switch (result)
                {
                    case DeviceDriverApiReturnCodes.HdrvSuccess:
                        switch (response.status)
                        {
                            case (int)MessageReturnCodes.HmsgSuccess:
                                if (DoesResponseCommandNumberMatchRequest())
                                {
                                    return result;
                                }
                                else
                                {
                                    // A reply for another command is ignored and polling
                                    // continues; if no match arrives, the timeout path returns
                                    // HdrvEmpty.
                                    result = DeviceDriverApiReturnCodes.HdrvEmpty;
                                }
                                break;

                            // No response ends the wait at once instead of polling until the
                            // timeout.
                            case (int)MessageReturnCodes.HmsgNoResponse:
                                Logger.WriteInfo("GetResponse", "Command " + LastCommand + "\terror MessageReturnCodes.HmsgNoResponse");
                                return DeviceDriverApiReturnCodes.HdrvEmpty;

                            case (int)MessageReturnCodes.HmsgCommError:
                                Logger.WriteInfo("GetResponse", "Command " + LastCommand + "\terror MessageReturnCodes.HmsgCommError");
                                return DeviceDriverApiReturnCodes.HdrvFailure;
                        }
                        // Any other status value falls through to the sleep and another poll.
                        break;

                    case DeviceDriverApiReturnCodes.HdrvEmpty:
                        // Nothing read yet, so keep polling.
                        break;

                    case DeviceDriverApiReturnCodes.HdrvInvalidHandle:
                        Logger.WriteInfo("GetResponse", "Command " + LastCommand + "\terror DeviceDriverApiReturnCodes.HdrvInvalidHandle");
                        return result;

                    default:
                        // An unexpected driver code is logged but does not stop polling.
                        Logger.WriteInfo("GetResponse", "Command " + LastCommand + "\terror unknown result from hart_read");
                        break;
                }

                Thread.Sleep(waitSymbolTime);
            }

            Logger.WriteInfo("GetResponse", "EA Time out occurs in command " + LastCommand);
            // Timeout, cancellation and no response all return HdrvEmpty, so callers cannot tell
            // them apart from the code alone.
            return DeviceDriverApiReturnCodes.HdrvEmpty;
        }
                
        private bool DoesResponseCommandNumberMatchRequest()
        {
            // The response's own delimiter picks its command offset, independent of the request's
            // frame format.
            var commandIndex = IsShortFrameResponseFormat()
                ? ResponsePreambleSize + shortCommandNumberShift
                : ResponsePreambleSize + longCommandNumberShift;

            return LastCommand == response.packet[commandIndex];
        }

        /// <summary>
        /// Reads from the request buffer, so it reflects the frame most recently built by
        /// InitRequest.
        /// </summary>
        internal int LastCommand
        {
            get
            {
                return IsShortFrameRequestFormat()
                    ? request.packet[RequestPreambleSize + shortCommandNumberShift]
                    : request.packet[RequestPreambleSize + longCommandNumberShift];
            }
        }
    }
}
