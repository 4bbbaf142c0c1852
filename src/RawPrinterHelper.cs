/*
 * Sends raw bytes to a named Windows printer through the spooler. SendFileToPrinter and
 * SendStringToPrinter copy their data into unmanaged memory and pass it to SendBytesToPrinter.
 * That method opens the printer, starts a one-page RAW job, writes the bytes and closes each stage
 * it opened. The DllImport declarations bind the winspool.drv calls it uses, with the ANSI exports
 * where strings are passed.
 */
namespace CPPUTIL
{
    using System;
    using System.Runtime.InteropServices;

    public class RawPrinterHelper
    {
        /// <summary>
        /// Matches the spooler's DOC_INFO_1 layout of three ANSI string pointers in order; an unset
        /// pOutputFile marshals as a null pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the error code each of these calls
        /// sets.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint="ClosePrinter", SetLastError=true, ExactSpelling=true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint="EndDocPrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint="EndPagePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);
        /// <summary>
        /// Returns true only when WritePrinter succeeds; it does not compare the written count with
        /// dwCount. Each stage is closed only if it was opened, in reverse order. A null printer
        /// name throws at Normalize.
        /// </summary>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, int dwCount)
        {
            int pdwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA pDI = new DOCINFOA();
            bool bSuccess = false;
            pDI.pDocName = "My C#.NET RAW Document";
            pDI.pDataType = "RAW";
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                // Level 1 tells StartDocPrinter that pDI is a DOC_INFO_1, and the RAW data type
                // sends the bytes without driver processing.
                if (StartDocPrinter(hPrinter, 1, pDI))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out pdwWritten);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            if (!bSuccess)
            {
                Marshal.GetLastWin32Error();
            }
            return bSuccess;
        }

        /// <summary>
        /// Reads the whole file and sends it to the printer as one job. The file is opened for
        /// reading only and closed however the method ends. Convert.ToInt32 throws
        /// OverflowException for files longer than int.MaxValue bytes.
        /// </summary>
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            using (System.IO.FileStream input = new System.IO.FileStream(szFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(input);
                byte[] buffer = new byte[input.Length];
                bool bSuccess = false;
                IntPtr pBytes = new IntPtr(0);
                int length = Convert.ToInt32(input.Length);
                buffer = reader.ReadBytes(length);
                // The copy goes to unmanaged memory because SendBytesToPrinter takes an IntPtr,
                // and it is freed once the send returns.
                pBytes = Marshal.AllocCoTaskMem(length);
                Marshal.Copy(buffer, 0, pBytes, length);
                bSuccess = SendBytesToPrinter(szPrinterName, pBytes, length);
                Marshal.FreeCoTaskMem(pBytes);
                return bSuccess;
            }
        }

        /// <summary>
        /// Sends an ANSI copy of the string, all its bytes. Returns the send result.
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            IntPtr ptr;
            // The count leaves out the terminating null that StringToCoTaskMemAnsi appends, so the
            // terminator is not printed.
            int length = System.Text.Encoding.Default.GetByteCount(szString);
            ptr = Marshal.StringToCoTaskMemAnsi(szString);
            bool bSuccess = SendBytesToPrinter(szPrinterName, ptr, length);
            Marshal.FreeCoTaskMem(ptr);
            return bSuccess;
        }

        /// <summary>
        /// EntryPoint with ExactSpelling binds the ANSI exports directly, matching the LPStr
        /// marshaling of the string arguments.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint="OpenPrinterA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint="StartDocPrinterA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint="StartPagePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint="WritePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);
    }
}
