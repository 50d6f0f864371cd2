/*
 * Decides whether a serial port number can be used, and throws CommunicationException with a
 * PortError code when it cannot. CheckPort reads three named values under the SERIALCOMM device
 * map and rejects the number if any of them maps to it. It then opens and closes the port at 1200
 * baud to see whether the port is held elsewhere. GetPortNames and SystemPortName apply the same
 * ordinal sort, so that off Windows the number n maps back to the n-th system port.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using Microsoft.Win32;
using Velledex.EA.Entities;
using System.Security;
using System.IO;
using System.Linq;

namespace Velledex.EA.HartProtocol
{
    internal class ComPortChecker
    {
        private const string SerialCommRegistryKey = "HKEY_LOCAL_MACHINE\\HARDWARE\\DEVICEMAP\\SERIALCOMM";

        internal static void CheckPort(int portNumber)
        {
            // The registry checks run before the open attempt, so a port taken by one of these
            // devices is reported by device name rather than as "Port In Use".
            if (!CheckPort(portNumber, SerialCommRegistryKey, "Winachsf0"))
                throw new CommunicationException("Voice modem port", CommunicationError.PortError, 0);
            if (!CheckPort(portNumber, SerialCommRegistryKey, "\\Device\\BtModem0"))
                throw new CommunicationException("Bluetooth port", CommunicationError.PortError, 0);
            if (!CheckPort(portNumber, SerialCommRegistryKey, "\\Device\\ltmodem0"))
                throw new CommunicationException("Lucent modem port", CommunicationError.PortError, 0);
            if (!CheckPortInUse(portNumber))
                throw new CommunicationException("Port In Use", CommunicationError.PortError, 0);
        }

        internal static bool CheckPort(int portNumber, string registryKey, string regParameter)
        {
            var serialPort = OpenKey(registryKey, regParameter);
            if (serialPort != null)
            {
                string value = serialPort.ToString();
                // Substring(3) drops a three-character prefix; for example, value "COM4" with
                // portNumber 4 compares "4" to "4" and returns false. A value shorter than three
                // characters throws.
                return !portNumber.ToString(CultureInfo.InvariantCulture).Equals(value.Substring(3));
            }

            // A missing value, or a registry read that failed, counts as no conflict.
            return true;
        }

        private static object OpenKey(string registryKey, string regParameter)
        {
            try
            {
                // The catches below turn access, I/O and argument errors into null, the same
                // result as a missing value.
                return Registry.GetValue(registryKey, regParameter, null);
            }
            catch (SecurityException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static bool CheckPortInUse(int portNumber)
        {
            return TryOperPort(new SerialPort(SystemPortName(portNumber), 1200));
        }

        /// <summary>
        /// The serial ports as "COMn" names, as Windows names them. Under Mono on Linux, where the
        /// ports are /dev/ttyS0, /dev/ttyUSB0 and so on, COMn stands for the n-th of them in
        /// ordinal order.
        /// </summary>
        internal static string[] GetPortNames()
        {
            string[] ports = SerialPort.GetPortNames();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return ports;

            Array.Sort(ports, StringComparer.Ordinal);
            // For example, /dev/ttyS0 sorts before /dev/ttyUSB0 ('S' < 'U'), so they become COM1
            // and COM2.
            return ports.Select((port, index) => "COM" + (index + 1).ToString(CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// The name SerialPort opens for port n: "COMn" on Windows, under Mono on Linux the system
        /// port that GetPortNames lists as "COMn".
        /// </summary>
        private static string SystemPortName(int portNumber)
        {
            string[] ports = SerialPort.GetPortNames();
            Array.Sort(ports, StringComparer.Ordinal);
            // Numbers outside 1..count fall back to "COMn".
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || portNumber < 1 || portNumber > ports.Length)
                return string.Format("COM{0}", portNumber);

            return ports[portNumber - 1];
        }

        private static bool TryOperPort(SerialPort port)
        {
            try
            {
                OpenAndClosePort(port);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                // This exception counts as the port being free.
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Access denied is reported as the port being in use.
                return false;
            }
            catch (IOException)
            {
                // The original I/O exception is not passed on.
                throw new CommunicationException();
            }
        }

        private static void OpenAndClosePort(SerialPort port)
        {
            port.Open();
            port.Close();
        }
    }
}
