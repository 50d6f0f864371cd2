using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// Loads the HART driver library and holds the structures its functions exchange. On Windows
    /// this is kernel32's LoadLibrary, GetProcAddress and FreeLibrary. Elsewhere (Mono on Linux)
    /// the library named by the file name after the last backslash is loaded as lib&lt;name&gt;.so
    /// from the program's folder through libdl, so "\SysWOW64\AmsHartDriverInterface.dll" loads
    /// libAmsHartDriverInterface.so.
    /// </summary>
    internal static class NativeMethods
    {
        private static readonly bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// dlopen flag: resolve every symbol when the library is loaded.
        /// </summary>
        private const int RtldNow = 2;

        /// <summary>
        /// Argument of hart_configure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct ConfigData
        {
            public ushort baud_rate;
            public ushort master_type;
            public ushort num_preambles;
            public ushort num_retries;
        }

        /// <summary>
        /// One frame passed to hart_write or filled by hart_read. size counts the bytes of packet
        /// in use; status holds a MessageReturnCodes value in a message that was read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct HartMessage
        {
            public byte id;
            public byte type;
            public byte status;
            public short size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 284)]
            public byte[] packet;
        }

        /// <summary>
        /// Returns the module handle, or IntPtr.Zero when the library cannot be loaded.
        /// </summary>
        internal static IntPtr LoadLibrary(string fileName)
        {
            if (isWindows)
            {
                return WinLoadLibrary(fileName);
            }

            string name = Path.GetFileNameWithoutExtension(fileName.Substring(fileName.LastIndexOf('\\') + 1));
            return DlOpen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib" + name + ".so"), RtldNow);
        }

        /// <summary>
        /// Returns the address of an export, or IntPtr.Zero when it or the module is missing.
        /// </summary>
        internal static IntPtr GetProcAddress(IntPtr module, string procName)
        {
            if (isWindows)
            {
                return WinGetProcAddress(module, procName);
            }

            // dlsym with a null handle would search every loaded library.
            return module == IntPtr.Zero ? IntPtr.Zero : DlSym(module, procName);
        }

        internal static bool FreeLibrary(IntPtr module)
        {
            if (isWindows)
            {
                return WinFreeLibrary(module);
            }

            return module != IntPtr.Zero && DlClose(module) == 0;
        }

        [DllImport("kernel32", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr WinLoadLibrary(string fileName);

        [DllImport("kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern IntPtr WinGetProcAddress(IntPtr module, string procName);

        [DllImport("kernel32", EntryPoint = "FreeLibrary", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool WinFreeLibrary(IntPtr module);

        [DllImport("libdl.so.2", EntryPoint = "dlopen")]
        private static extern IntPtr DlOpen(string fileName, int flags);

        [DllImport("libdl.so.2", EntryPoint = "dlsym")]
        private static extern IntPtr DlSym(IntPtr handle, string symbol);

        [DllImport("libdl.so.2", EntryPoint = "dlclose")]
        private static extern int DlClose(IntPtr handle);
    }
}
