using System;
using System.Net; // For network credentials
using Velledex.EA.Utils;
using Opc;
using Opc.Da;
using OpcCom;
using Subscription = Opc.Da.Subscription;
using Server = Opc.Da.Server;
using URL = Opc.URL;

namespace Velledex.EA.HartProtocol
{
   /// <summary>
   /// OPC Hart Driver class.
   /// </summary>
   internal sealed class OpcHartDriver : IHartDriver
   {
      Server server;
      Subscription group;
      Item[] items;
      readonly string deviceId;
      private bool disposed = false;
      /// <summary>
      /// Ams Device Id set in constructor.
      /// </summary>
      /// <param name="amsDeviceId"></param>
      internal OpcHartDriver(string amsDeviceId)
      {
        deviceId = amsDeviceId;
      }

      /// <summary>
      /// Destructor
      /// </summary>
      ~OpcHartDriver()
      {
         this.Dispose(false);
      }

      /// <summary>
      /// Ams device driver info.
      /// </summary>
      internal Opc.Da.Server OpcServer
      {
         get
         {
            return server;
         }
      }
      internal string DeviceId
      {
         get
         {
            return deviceId;
         }
      }

      /// <summary>
      /// Implements the HartOpen function.
      /// </summary>
      /// <param name="portName">Empty string for local host. Otherwise the computer name.</param>
      /// <returns>Returns code for success or failure.</returns>
      public DeviceDriverApiReturnCodes HartOpen(string portName)
      {
         // Connect to AMS OPC Server
         Logger.WriteInfo("HartOpen", "Connecting to AMS server");
         SubscriptionState groupFor3051s;
         try
         {
            OpcCom.Factory fact = new OpcCom.Factory();

            // A null or empty port name selects the OPC server on this machine.
            if (String.IsNullOrEmpty(portName))
            {
               portName = "localhost";
            }

            // The port name is used as a host name, and the server is addressed by its ProgID
            // under the opcda scheme.
            URL url = new URL(portName + "/AMS.OPCServer.1");
            url.Scheme = "opcda";

            server = new Server(fact, url);

            ConnectData connectData = new ConnectData(new NetworkCredential())
            {
               LicenseKey = "LICENSE_KEY_PLACEHOLDER"
            };

            server.Connect(connectData);
         }
         catch (Exception ex)
         {
            Logger.WriteError("HartOpen", "Failed to connect to AMS server", ex);
            // Cleared so that HartClose and Dispose treat the driver as never opened.
            server = null;
            return DeviceDriverApiReturnCodes.HdrvFailure;
         }
            
         Logger.WriteInfo("HartOpen", "Success");

         Logger.WriteInfo("HartOpen", "Creating OPC groups");

         // The group is inactive, so values arrive only through the explicit Read calls in
         // HartRead.
         groupFor3051s = new SubscriptionState
         {
            Name = "HartGroup",
            Active = false
         };
         group = (Subscription)server.CreateSubscription(groupFor3051s);

         items = new Item[1];
         items[0] = new Item();
         // One item per device: the HART frame parameter of the device given to the constructor.
         items[0].ItemName = "/DeviceID/" + deviceId + "/Param/HART_Frame";
         items = group.AddItems(items);

         Logger.WriteInfo("HartOpen", String.Format("Created {0} groups", group.Items.Length));

         // HartWrite and HartRead both address Items[0], so an empty group is reported as failure.
         if (group.Items.Length == 0)
         {
            return DeviceDriverApiReturnCodes.HdrvFailure;
         }


         return DeviceDriverApiReturnCodes.HdrvSuccess;
      }

      /// <summary>
      /// Not used in this implementation.
      /// </summary>
      /// <param name="primaryMaster"></param>
      /// <param name="requestPreambleSize"></param>
      /// <returns></returns>
      public DeviceDriverApiReturnCodes HartConfigure(bool primaryMaster, ushort requestPreambleSize)
      {
         return DeviceDriverApiReturnCodes.HdrvSuccess;
      }

      public DeviceDriverApiReturnCodes HartWrite(ref NativeMethods.HartMessage hartMessage)
      {
         ItemValue[] values = new ItemValue[1];
         values[0] = new ItemValue();
         values[0].ServerHandle = group.Items[0].ServerHandle;
         // Only byte 11, byte 12 and the next byte-12 count of bytes from offset 13 are sent. E.g.
         // packet[12] = 3 gives a 5-byte frame: packet[11], 3, packet[13..15].
         byte[] cmdFrame = new byte[hartMessage.packet[12] + 2];
         cmdFrame[0] = hartMessage.packet[11];
         cmdFrame[1] = hartMessage.packet[12];

         for (int i = 0; i < cmdFrame[1]; i++)
         {
            cmdFrame[i + 2] = hartMessage.packet[i + 13];
         }
         values[0].Value = cmdFrame;
         var writeResults = group.Write(values);

         // Success requires S_OK for the single written item.
         if (writeResults.Length > 0 && writeResults[0].ResultID == ResultID.S_OK)
         {
            return DeviceDriverApiReturnCodes.HdrvSuccess;
         }

         return DeviceDriverApiReturnCodes.HdrvFailure;
      }

      /// <summary>
      /// OPC read Hart Command Data.
      /// A read result with a failure code is treated as a failure.
      /// </summary>
      /// <param name="hartMessage">Provides access to a response message array.</param>
      /// <returns></returns>
      public DeviceDriverApiReturnCodes HartRead(ref NativeMethods.HartMessage hartMessage)
      {
         ItemValueResult[] readResults = group.Read(group.Items);
         if (readResults.Length > 0)
         {
            // Any failed result code is treated as failure. A successful result goes on to the
            // value check.
            if (readResults[0].ResultID.Succeeded())
            {
               byte[] responseFrame = readResults[0].Value as byte[];

               // A value that is not a byte array is a failure and leaves hartMessage unchanged.
               if (responseFrame != null)
               {
                  // Size is the frame's byte 1 plus 16, e.g. 19 when byte 1 is 3.
                  hartMessage.size = (short)(responseFrame[1] + 16);

                  hartMessage.packet[0] = 134; 
                  // The frame lands at offset 6, so packet must already hold at least 6 plus the
                  // frame length in bytes.
                  responseFrame.CopyTo(hartMessage.packet, 6);
                  // we serialize the contentLength instead of using the first entry in the HART response
                  hartMessage.packet[7] = 
                     (byte)(responseFrame.Length - 2);
                  return DeviceDriverApiReturnCodes.HdrvSuccess;
               }
            }
         }
         return DeviceDriverApiReturnCodes.HdrvFailure;
      }

      public DeviceDriverApiReturnCodes HartClose()
      {
         // A null server means never connected or already closed, so repeated calls and calls
         // after a failed open do nothing.
         if (server != null)
         {
            server.CancelSubscription(this.group);
            server.Disconnect();
            server = null;
            group = null;
            items = null;
         }
         return DeviceDriverApiReturnCodes.HdrvSuccess;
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
            // Release unmanaged resources. 
            this.HartClose();
            this.disposed = true;
         }
      }
   }
}
