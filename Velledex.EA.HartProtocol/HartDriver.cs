using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Velledex.EA.Utils;

namespace Velledex.EA.HartProtocol
{
   /// <summary>
   ///     This is a class library that accesses hart protocol via AMSHartDriverInterface.dll.
   /// </summary>
   sealed internal class HartDriver : IHartDriver
   {
      /// <summary>
      /// Handle of the loaded driver module. Zero means it is not loaded or is already closed, and
      /// Dispose relies on that to decide whether HartClose is still owed.
      /// </summary>
      private IntPtr libHandle;
      /// <summary>
      /// Filled in by hart_open and passed unchanged to every later driver call.
      /// </summary>
      private Int16 portHandle;
      private bool disposed = false;
      #region Hart Driver Delegates

      /// <summary>
      ///     hart_open Delegate.
      /// </summary>
      /// <param name="portName">The port name provided is cast to text.</param>
      /// <param name="portHandle">Returned port handle for use by subsequent calls.</param>
      /// <returns>Port handle is zero if open fails.</returns>
      [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet=CharSet.Unicode)]
      delegate int HartOpenDelegate(string portName, ref Int16 portHandle);

      /// <summary>
      ///     hart_configure Delegate.
      /// </summary>
      /// <param name="portHandle">The integer value return by hart_open.</param>
      /// <param name="configData">
      ///     Configuration information is:
      ///     baud_rate: 1200, master_type: MASTER_PRIMARY or MASTER_SECONDARY, num_preambles: requested size, num_retries: 8
      /// </param>
      /// <returns>An int value that represents an enum value.</returns>
      [UnmanagedFunctionPointer(CallingConvention.StdCall)]
      delegate int HartConfigureDelegate(Int16 portHandle, ref NativeMethods.ConfigData configData);

      /// <summary>
      ///     hart_subscribe Delegate.
      /// </summary>
      /// <param name="portHandle">The integer value return by hart_open.</param>
      /// <param name="subscriptionMask">
      ///     The subscription mask:
      ///     HMT_RESPONSE_TO_US_MASK 0x01
      ///     HMT_OTHER_REQUEST_MASK 0x02
      ///     HMT_RESPONSE_TO_OTHER_MASK 0x04
      ///     HMT_BURST_TO_US_MASK 0x08
      ///     HMT_BURST_TO_OTHER_MASK 0x10
      /// </param>
      /// <returns>An int value that represents an enum value.</returns>
      [UnmanagedFunctionPointer(CallingConvention.StdCall)]
      delegate int HartSubscribeDelegate(Int16 portHandle, Byte subscriptionMask);

      /// <summary>
      ///     hart_write Delegate.
      ///     hart_read Delegate.
      /// </summary>
      /// <param name="portHandle">The integer value return by hart_open.</param>
      /// <param name="hartMessage">Hart message structure with a packet.</param>
      /// <returns>An int value that represents an enum value.</returns>
      [UnmanagedFunctionPointer(CallingConvention.StdCall)]
      delegate int HartMessageDelegate(Int16 portHandle, ref NativeMethods.HartMessage hartMessage);

      ///  <summary>
      /// hart_close Delegate.
      ///  </summary>
      /// <param name="portHandle">The integer value return by hart_open.</param>
      /// <returns>An int value that represents an enum value.</returns>
      [UnmanagedFunctionPointer(CallingConvention.StdCall)]
      delegate int HartCloseDelegate(Int16 portHandle);

      #endregion

      /// <summary>
      /// Binds an export of the loaded module by its exact name. The delegate type must match that
      /// export's signature and StdCall convention. libHandle must be set first.
      /// </summary>
      private Delegate LoadDelegate(String functionName, Type t)
      {
         IntPtr pFunction = NativeMethods.GetProcAddress(libHandle, functionName);
         return Marshal.GetDelegateForFunctionPointer(pFunction, t);
      }

      /// <summary>
      /// Destructor.
      /// </summary>
      ~HartDriver()
      {
         this.Dispose(false);
      }

      private HartOpenDelegate hartOpen = null;
      private HartConfigureDelegate hartConfigure = null;
      private HartSubscribeDelegate hartSubscribe = null;
      private HartMessageDelegate hartWrite = null;
      private HartMessageDelegate hartRead = null;
      private HartCloseDelegate hartClose = null;

      public DeviceDriverApiReturnCodes HartOpen(string portName)
      {
         string hartDriverDllName = @"AmsHartDriverInterface.dll";

         // On 64-bit Windows, SysWOW64 holds the 32-bit system DLLs, so this branch loads the
         // driver from there by full path. A 64-bit process cannot load a 32-bit DLL.
         if (Environment.Is64BitOperatingSystem)
         {
            string hartDriverPath = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + @"\SysWOW64\" + hartDriverDllName;
            this.libHandle = NativeMethods.LoadLibrary(hartDriverPath);
         }
         else
         {
            // With a bare file name, the Windows DLL search order decides which copy is loaded.
            this.libHandle = NativeMethods.LoadLibrary(hartDriverDllName);
         }

         // Delegates are rebound on every open because HartClose frees the module they point into.
         hartOpen = (HartOpenDelegate)this.LoadDelegate("hart_open", typeof(HartOpenDelegate));
         hartConfigure = (HartConfigureDelegate)this.LoadDelegate("hart_configure", typeof(HartConfigureDelegate));
         hartSubscribe = (HartSubscribeDelegate)this.LoadDelegate("hart_subscribe", typeof(HartSubscribeDelegate));
         hartWrite = (HartMessageDelegate)this.LoadDelegate("hart_write", typeof(HartMessageDelegate));
         hartRead = (HartMessageDelegate)this.LoadDelegate("hart_read", typeof(HartMessageDelegate));
         hartClose = (HartCloseDelegate)this.LoadDelegate("hart_close", typeof(HartCloseDelegate));

         // Per the delegate contract, portHandle stays zero when the open fails.
         return (DeviceDriverApiReturnCodes)hartOpen(portName, ref this.portHandle);
      }

      public DeviceDriverApiReturnCodes HartConfigure(bool primaryMaster, ushort requestPreambleSize)
      {
         NativeMethods.ConfigData configData;
        
         // Speed and retry count are fixed here. Only the master type and the preamble count come
         // from the caller.
         configData.baud_rate = (ushort)BaudRate.Bps1200;
         configData.master_type = (ushort)(primaryMaster ? MasterType.Primary : MasterType.Secondary);
         configData.num_preambles = requestPreambleSize;
         configData.num_retries = 8;

         DeviceDriverApiReturnCodes configRetVal = (DeviceDriverApiReturnCodes)hartConfigure(this.portHandle, ref configData);

         // When configuration fails, subscribing is skipped and the configure code is returned.
         if (configRetVal == DeviceDriverApiReturnCodes.HdrvSuccess)
         {
            // Only responses addressed to this master are delivered. Burst frames and traffic
            // meant for other masters are not subscribed.
            configRetVal = HartSubscribe((byte)MessageTypeMasks.HmtResponseToUsMask);
         }

         return configRetVal;
      }

      DeviceDriverApiReturnCodes HartSubscribe(byte subscriptionMask)
      {
         Logger.WriteInfo("hart_subscribe", "Select mask");
         return (DeviceDriverApiReturnCodes)hartSubscribe(this.portHandle, subscriptionMask);
      }

      public DeviceDriverApiReturnCodes HartWrite(ref NativeMethods.HartMessage hartMessage)
      {
         // Drains frames still queued from earlier exchanges, so the next read returns the
         // response to this request rather than a stale one.
         ReadBufferUntilEmpty();

         DeviceDriverApiReturnCodes err = (DeviceDriverApiReturnCodes)hartWrite(this.portHandle, ref hartMessage);

         return err;
      }

      void ReadBufferUntilEmpty()
      {
         NativeMethods.HartMessage writeHartMessage = new NativeMethods.HartMessage();
         // Scratch buffer of 284 bytes for the driver to fill. Whatever it receives is discarded.
         writeHartMessage.packet = new byte[284];
         DeviceDriverApiReturnCodes err;
         // Any code other than HdrvSuccess, such as HdrvEmpty, ends the loop. A frame is logged and dropped only when both the return
         // code and the message status report success.
         do
         {
            err = HartRead(ref writeHartMessage);

            if (writeHartMessage.status == (byte) DeviceDriverApiReturnCodes.HdrvSuccess && err == DeviceDriverApiReturnCodes.HdrvSuccess)
            {
               LogReceivedIgnoredMessage(writeHartMessage);
            }
         }
         while (err == DeviceDriverApiReturnCodes.HdrvSuccess);
      }

      static void LogReceivedIgnoredMessage(NativeMethods.HartMessage message)
      {
         System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("Ignoring response message ");
         // Logs bytes 0 to size-1 as hex pairs, e.g. size 2 gives "{0A} {1F} ".
         for (int i = 0; i < message.size; i++)
         {
            stringBuilder.Append("{" + message.packet[i].ToString("X2") + "} ");
         }
         Logger.WriteInfo(MethodBase.GetCurrentMethod().Name, stringBuilder.ToString());
      }

      public DeviceDriverApiReturnCodes HartRead(ref NativeMethods.HartMessage hartMessage)
      {
         return (DeviceDriverApiReturnCodes)hartRead(this.portHandle, ref hartMessage);
      }

      public DeviceDriverApiReturnCodes HartClose()
      {
         Int32 returnValue = hartClose(this.portHandle);
         // Zeroing the handle makes a later Dispose skip a second close.
         NativeMethods.FreeLibrary(this.libHandle);
         this.libHandle = IntPtr.Zero;
         return (DeviceDriverApiReturnCodes)returnValue;
      }

      /// <summary>
      /// Dispose
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
         // This object will be cleaned up by the Dispose method.
         // Therefore, you should call GC.SupressFinalize to
         // take this object off the finalization queue
         // and prevent finalization code for this object
         // from executing a second time.
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Dispose Resources
      /// </summary>
      /// <param name="disposing">Indicates we called dispose.</param>
      private void Dispose(bool disposing)
      {
         if (!this.disposed)
         {
            // There is nothing to close if HartOpen never ran or HartClose already did.
            if (this.libHandle != IntPtr.Zero)
            {
               this.HartClose();
            }

            this.disposed = true;
         }
      }

      #region Inner Classes

      /// <summary>
      /// This enum specifies speed in Bits per Second used on the HART wires by the master.
      /// </summary>
      enum BaudRate
      {
         /// <summary>
         /// Each value times its speed gives 115200, e.g. 96 × 1200 and 12 × 9600, so a smaller
         /// value means a faster line.
         /// </summary>
         Bps300 = 12 * 32,
         Bps600 = 12 * 16,
         Bps1200 = 12 * 8,
         Bps2400 = 12 * 4,
         Bps4800 = 12 * 2,
         Bps9600 = 12,
         Bps19200 = 12 / 2,
         Bps38400 = 12 / 4
      }

      /// <summary>
      /// This enum specifies the type of master to use when communicating over HART.
      /// The Master can be primary or secondary.
      /// The primary master is the initial device that sets up communication with a HART device.
      /// </summary>
      enum MasterType
      {
         Primary = 128,
         Secondary = 0
      }

      /// <summary>
      /// The message type masks that indicate which type of command to collect.
      /// </summary>
      enum MessageTypeMasks
      {
         /** Received message is a response without Master Address **/
         HmtResponseToUsMask = 0x01,
         /** Other master's request, when in burst **/
         HmtOtherRequestMask = 0x02,
         /** A response sent to another master, without Master Address **/
         HmtResponseToOtherMask = 0x04,
         /**  HMT_RESPONSE_TO_US without Long Frames bit **/
         HmtBurstToUsMask = 0x08,
         /** HMT_OTHER_REQUEST_MASK without Long Frames bits **/
         HmtBurstToOtherMask = 0x10
      }
      #endregion
   }
}
