// Stand-in for AMS's OPC DA server (AMS.OPCServer.1), a host program these machines lack, with only the
// Opc.Da members that EA calls. It serves one device, the transmitter stand-in of stubs/HartDriver,
// reached through hart_frame of libAmsHartDriverInterface.so, so the HART modem path and this path talk to
// one transmitter. Items: "/DeviceID/<id>/Param/HART_Frame" (write [cmd, bc, data...], read
// [cmd, bc, RC, status, data...]) and "/DeviceID/<id>/Param/<name>/Value", read from the transmitter's
// replies to the HART commands in the table below and boxed as the types EA unboxes. <id> is the transmitter's
// HART device id (command 0) in decimal: items of any other device are unknown to the server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Opc.Da
{
    /// <summary>
    /// Name and activity of a group of items.
    /// </summary>
    public class SubscriptionState
    {
        public string Name { get; set; }

        public bool Active { get; set; }
    }

    public class Item
    {
        public string ItemName { get; set; }

        public object ServerHandle { get; set; }
    }

    public class ItemValue
    {
        public object ServerHandle { get; set; }

        public object Value { get; set; }
    }

    public class ItemValueResult
    {
        public string ItemName { get; set; }

        public object Value { get; set; }

        public ResultID ResultID { get; set; }
    }

    /// <summary>
    /// The OPC server on this machine. Connect accepts only the AMS server's ProgID on localhost or this
    /// machine's name; any other host has no server.
    /// </summary>
    public class Server
    {
        private const string ProgId = "AMS.OPCServer.1";
        private readonly URL url;
        private bool connected;

        public Server(OpcCom.Factory factory, URL url)
        {
            this.url = url;
        }

        public void Connect(ConnectData connectData)
        {
            string[] parts = url.Text.Split('/');
            string host = parts[0];
            if (url.Scheme != "opcda" || parts.Length != 2 || parts[1] != ProgId
                || !(host.Equals("localhost", StringComparison.OrdinalIgnoreCase) || host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("No OPC server " + url.Scheme + "://" + url.Text);
            }

            connected = true;
        }

        public void Disconnect()
        {
            connected = false;
        }

        public Subscription CreateSubscription(SubscriptionState state)
        {
            CheckConnected();
            return new Subscription(this);
        }

        public void CancelSubscription(Subscription subscription)
        {
            CheckConnected();
        }

        internal void CheckConnected()
        {
            if (!connected)
            {
                throw new InvalidOperationException("The OPC server is not connected.");
            }
        }
    }

    /// <summary>
    /// A group of items read and written together. Only names that the server knows are added.
    /// </summary>
    public class Subscription
    {
        private readonly Server server;
        private readonly List<Item> items = new List<Item>();
        private byte[] frameReply;

        internal Subscription(Server server)
        {
            this.server = server;
        }

        public Item[] Items
        {
            get { return items.ToArray(); }
        }

        public Item[] AddItems(Item[] newItems)
        {
            server.CheckConnected();
            foreach (Item item in newItems.Where(i => AmsDevice.IsKnown(i.ItemName)))
            {
                items.Add(new Item { ItemName = item.ItemName, ServerHandle = items.Count });
            }

            return Items;
        }

        public ItemValueResult[] Read(Item[] toRead)
        {
            server.CheckConnected();
            return toRead.Select(item =>
            {
                object value = AmsDevice.IsFrame(item.ItemName) ? frameReply : AmsDevice.Read(item.ItemName);
                return new ItemValueResult { ItemName = item.ItemName, Value = value, ResultID = value == null ? ResultID.E_FAIL : ResultID.S_OK };
            }).ToArray();
        }

        public IdentifiedResult[] Write(ItemValue[] values)
        {
            server.CheckConnected();
            return values.Select(value =>
            {
                string name = items[(int)value.ServerHandle].ItemName;
                bool written;
                if (AmsDevice.IsFrame(name))
                {
                    frameReply = AmsDevice.Send(value.Value as byte[]);
                    written = frameReply != null;
                }
                else
                {
                    written = AmsDevice.Write(name, value.Value);
                }

                return new IdentifiedResult { ResultID = written ? ResultID.S_OK : ResultID.E_FAIL };
            }).ToArray();
        }
    }

    /// <summary>
    /// The device's parameters: each is read from the data of one HART command's reply (after response
    /// code and status), at an offset, as a byte, 24-bit number, float, packed ASCII string, date or the
    /// reply's device status.
    /// </summary>
    internal static class AmsDevice
    {
        private static readonly Regex itemName = new Regex("^/DeviceID/(?<id>[^/]+)/Param/(HART_Frame|(?<name>[^/]+)/Value)$");

        /// <summary>
        /// Device variable code (the index, as DeviceVariableCode) of each variable-information prefix, read
        /// with command 54.
        /// "dpUnits" is also the low flow cutoff's units in the flow output group.
        /// </summary>
        private static readonly string[] variablePrefixes = { "dp", "ap", "gp", "pt", "st", "flow", "energyFlow", "totalFlow" };

        private static readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>();

        static AmsDevice()
        {
            for (int code = 0; code < variablePrefixes.Length; code++)
            {
                string p = variablePrefixes[code];
                Add(p + "SensorSerialNumber", 54, code, 1, 'i');
                Add(p + "Units", 54, code, 4, 'b');
                Add(p + "USL", 54, code, 5, 'f');
                Add(p + "LSL", 54, code, 9, 'f');
                Add(p + "Damping", 54, code, 13, 'f');
                Add(p + "MinimumSpan", 54, code, 17, 'f');
                Add(p + "Classification", 54, code, 21, 'b');
            }

            Add("polling_address", 7, -1, 0, 'b');
            Add("loop_current_mode", 7, -1, 1, 'b');
            Add("tag", 13, -1, 0, 'a', 8);
            Add("descriptor", 13, -1, 6, 'a', 16);
            Add("date", 13, -1, 18, 'd');
            Add("device_status", 48, -1, 0, 's');
            Add("fixedPTMode", 172, -1, 0, 'b');
            Add("fixedPTUnits", 172, -1, 1, 'b');
            Add("fixedPTValue", 172, -1, 2, 'f');
            Add("flowType", 168, -1, 0, 'b');
            Add("lowFlowCutoff", 168, -1, 2, 'f');
            string[] intermediate = { "intGasExpansionFactor", "intReynoldsNumber", "intThermalExpansionEffects", "intDensity", "intDischargeCoefficient", "intViscosity", "intEnthalpy" };
            for (int i = 0; i < intermediate.Length; i++)
            {
                Add(intermediate[i], 179, -1, 4 * i, 'f');
            }

            string[] staticData = { "flangeTypeCode", "flangeMatCode", "oringMatCode", "drainVentMatCode", "remSealTypeCode", "remSealFillFluidCode", "remSealIsoMatCode", "numRemSealCode", "modFillFluidCode", "modIsoMatCode", "modTypeCode", "dpSensorRangeCode", "spSensorRangeCode", "modConfigTypeCode", "dpCalTypeCode", "spCalTypeCode", "statusOptions" };
            for (int i = 0; i < staticData.Length; i++)
            {
                Add(staticData[i], 128, -1, i, 'b');
            }
        }

        private static void Add(string name, byte command, int key, int offset, char kind, int characters = 0)
        {
            parameters.Add(name, new Parameter { Command = command, Key = key, Offset = offset, Kind = kind, Characters = characters });
        }

        internal static bool IsKnown(string name)
        {
            Match m = itemName.Match(name ?? "");
            return m.Success && m.Groups["id"].Value == DeviceId() && (!m.Groups["name"].Success || parameters.ContainsKey(m.Groups["name"].Value));
        }

        /// <summary>
        /// The id of the one device served: the transmitter's HART device id (command 0), in decimal.
        /// </summary>
        private static string DeviceId()
        {
            byte[] reply = Send(new byte[] { 0, 0 });
            return reply == null || reply.Length < 16 ? null : ((reply[13] << 16) | (reply[14] << 8) | reply[15]).ToString();
        }

        internal static bool IsFrame(string name)
        {
            return name.EndsWith("/HART_Frame", StringComparison.Ordinal);
        }

        [DllImport("AmsHartDriverInterface", EntryPoint = "hart_frame")]
        private static extern int HartFrame(byte[] request, int length, [Out] byte[] response, int capacity);

        /// <summary>
        /// Sends [cmd, bc, data...] to the transmitter; returns [cmd, bc, RC, status, data...], or null.
        /// </summary>
        internal static byte[] Send(byte[] request)
        {
            if (request == null)
            {
                return null;
            }

            byte[] response = new byte[261];
            int length = HartFrame(request, request.Length, response, response.Length);
            return length == 0 ? null : response.Take(length).ToArray();
        }

        internal static object Read(string name)
        {
            Parameter p = parameters[itemName.Match(name).Groups["name"].Value];
            byte[] reply = Send(p.Key < 0 ? new byte[] { p.Command, 0 } : new byte[] { p.Command, 1, (byte)p.Key });
            if (reply == null || reply[2] != 0)
            {
                return null;
            }

            int at = 4 + p.Offset;
            switch (p.Kind)
            {
                case 'a':
                    return Unpack(reply, at, p.Characters);
                case 'b':
                    return (int)reply[at];
                case 'i':
                    return (reply[at] << 16) | (reply[at + 1] << 8) | reply[at + 2];
                case 'f':
                    return BitConverter.ToSingle(new[] { reply[at + 3], reply[at + 2], reply[at + 1], reply[at] }, 0);
                case 'd':
                    return new DateTime(1900 + reply[at + 2], reply[at + 1], reply[at]);
                default:
                    return (int)reply[3];
            }
        }

        /// <summary>
        /// Only loop_current_mode is written: command 6 with the polling address kept.
        /// </summary>
        internal static bool Write(string name, object value)
        {
            if (!name.Contains("/loop_current_mode/") || !(value is int))
            {
                return false;
            }

            byte[] reply = Send(new byte[] { 6, 2, (byte)(int)Read(name.Replace("loop_current_mode", "polling_address")), (byte)(int)value });
            return reply != null && reply[2] == 0;
        }

        /// <summary>
        /// Packed ASCII: four 6-bit characters in three bytes.
        /// </summary>
        private static string Unpack(byte[] data, int at, int characters)
        {
            char[] text = new char[characters];
            for (int i = 0; i < characters; i++)
            {
                int bit = 6 * i;
                int word = (data[at + bit / 8] << 8) | data[at + bit / 8 + 1];
                int c = (word >> (10 - bit % 8)) & 0x3F;
                text[i] = (char)(c < 0x20 ? c + 0x40 : c);
            }

            return new string(text);
        }

        private sealed class Parameter
        {
            public byte Command;
            public int Key;
            public int Offset;
            public char Kind;
            public int Characters;
        }
    }
}
