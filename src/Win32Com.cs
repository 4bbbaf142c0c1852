/*
 * Wraps the kernel32 serial-port API for one port handle held in hPort. OpenPort creates the
 * handle, and every other wrapper passes that handle to the matching native function and returns
 * its bool result unchanged, so OpenPort must succeed first. ClosePort releases the handle and
 * resets hPort to INVALID_HANDLE_VALUE, the value IsOpen tests. Read issues a single synchronous
 * ReadFile, while Write loops until every byte is accepted. The constants and structs mirror
 * native values and layouts that callers such as ComLib place in the DCB, timeout, purge and
 * escape calls.
 */
using System;

using System.Runtime.InteropServices;

namespace CPPUTIL
{
    /// <summary>
    /// Holds one handle per instance; separate instances open separate ports.
    /// </summary>
    class Win32Com
    {
        // Win32 API 함수 선언
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr CreateFile(string lpFileName,
           UInt32 dwDesiredAccess, UInt32 dwShareMode,
           IntPtr lpSecurityAttributes, UInt32 dwCreationDisposition,
           UInt32 dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// Declared without SetLastError, so Marshal.GetLastWin32Error is not meaningful after this
        /// call, unlike the others.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// The wrappers below always pass a zero overlapped pointer, so reads and writes are
        /// synchronous.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool ReadFile(IntPtr hFile, [Out] byte[] lpBuffer,
                   UInt32 nNumberOfBytesToRead, out UInt32 nNumberOfBytesRead,
                   IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool WriteFile(IntPtr fFile, byte[] lpBuffer,
           UInt32 nNumberOfBytesToWrite, out UInt32 lpNumberOfBytesWritten,
           IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetCommState(IntPtr hFile, out DCB lpDCB);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetCommState(IntPtr hFile, ref DCB lpDCB);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetCommTimeouts(IntPtr hFile,
           out COMMTIMEOUTS lpCommTimeouts);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetCommTimeouts(IntPtr hFile,
                           ref COMMTIMEOUTS lpCommTimeouts);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool EscapeCommFunction(IntPtr hFile, UInt32 dwFunc);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool ClearCommError(IntPtr hFile, out UInt32 lpErrors,
                             out COMSTAT cs);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool PurgeComm(IntPtr hFile, UInt32 dwFlags);

        /// <summary>
        /// CreateFile signals failure with this value; cast to IntPtr it also marks the closed
        /// state in hPort.
        /// </summary>
        public const int INVALID_HANDLE_VALUE = -1;

        public const UInt32 GENERIC_READ = (0x80000000);
        public const UInt32 GENERIC_WRITE = (0x40000000);
        public const UInt32 OPEN_EXISTING = 3;

        /// <summary>
        /// These values lie in bits 4-5 of DCB.FlagFields, which ComLib clears with mask 0x0FFFFFCF
        /// before setting one.
        /// </summary>
        public const UInt32 DTR_CONTROL_DISABLE = 0x00000000;
        public const UInt32 DTR_CONTROL_ENABLE = 0x00000010;
        public const UInt32 DTR_CONTROL_HANDSHAKE = 0x00000020;

        /// <summary>
        /// These lie in bits 12-13; 0x3000 sets both bits, hence ComLib's clearing mask 0x0FFFCFFF.
        /// </summary>
        public const UInt32 RTS_CONTROL_DISABLE = 0x00000000;
        public const UInt32 RTS_CONTROL_ENABLE = 0x00001000;
        public const UInt32 RTS_CONTROL_HANDSHAKE = 0x00002000;
        public const UInt32 RTS_CONTROL_TOGGLE = 0x00003000;

        /// <summary>
        /// Function codes passed to EscapeCommFunction; ComLib uses SETDTR.
        /// </summary>
        public const UInt32 SETXOFF = 1;
        public const UInt32 SETXON = 2;
        public const UInt32 SETRTS = 3;
        public const UInt32 CLRRTS = 4;
        public const UInt32 SETDTR = 5;
        public const UInt32 CLRDTR = 6;
        public const UInt32 RESETDEV = 7;
        public const UInt32 SETBREAK = 8;
        public const UInt32 CLRBREAK = 9;

        /// <summary>
        /// Single-bit error flags as reported through ClearCommError's lpErrors; ComLib also ORs
        /// CE_TXFULL and CE_PTO into DCB.FlagFields.
        /// </summary>
        public const UInt32 CE_RXOVER = 0x0001;
        public const UInt32 CE_OVERRUN = 0x0002;
        public const UInt32 CE_RXPARITY = 0x0004;
        public const UInt32 CE_FRAME = 0x0008;
        public const UInt32 CE_BREAK = 0x0010;
        public const UInt32 CE_TXFULL = 0x0100;
        public const UInt32 CE_PTO = 0x0200;
        public const UInt32 CE_IOE = 0x0400;
        public const UInt32 CE_DNS = 0x0800;
        public const UInt32 CE_OOP = 0x1000;
        public const UInt32 CE_MODE = 0x8000;

        /// <summary>
        /// Bit flags that are combined with | in one PurgeComm call.
        /// </summary>
        public const UInt32 PURGE_TXABORT = 0x0001;
        public const UInt32 PURGE_RXABORT = 0x0002;
        public const UInt32 PURGE_TXCLEAR = 0x0004;
        public const UInt32 PURGE_RXCLEAR = 0x0008;

        /// <summary>
        /// Byte values stored directly into DCB.Parity and DCB.StopBits.
        /// </summary>
        public const byte NOPARITY = 0;
        public const byte ODDPARITY = 1;
        public const byte EVENPARITY = 2;
        public const byte MARKPARITY = 3;
        public const byte SPACEPARITY = 4;

        public const byte ONESTOPBIT = 0;
        public const byte ONE5STOPBITS = 1;
        public const byte TWOSTOPBITS = 2;

        /// <summary>
        /// Program-level selectors rather than native values; ComLib.Open compares HandShake
        /// against HANDSHAKEXONXOFF.
        /// </summary>
        public const byte HANDSHAKENONE = 0;
        public const byte HANDSHAKEXONXOFF = 1;

        /// <summary>
        /// Starts in the closed state; only OpenPort stores a live handle and only ClosePort resets
        /// it.
        /// </summary>
        IntPtr hPort = (IntPtr)INVALID_HANDLE_VALUE;
     
        // For Serial Device Control (SER)
        public struct COMMTIMEOUTS
        {
            /// <summary>
            /// These structs are laid out sequentially by default and passed by reference to native
            /// code, so field order and widths must match the native layout or marshalling breaks.
            /// </summary>
            public UInt32 ReadIntervalTimeout;
            public UInt32 ReadTotalTimeoutMultiplier;
            public UInt32 ReadTotalTimeoutConstant;
            public UInt32 WriteTotalTimeoutMultiplier;
            public UInt32 WriteTotalTimeoutConstant;
        }
        // For Serial Device Control (SER)
        public struct DCB
        { // length of the DCB structure
            /// <summary>
            /// FlagFields packs the DCB bit flags into one word that ComLib edits with masks.
            /// </summary>
            public UInt32 DCBlength;
            // current baud rate
            public UInt32 BaudRate;
            // various flags
            public UInt32 FlagFields;
            public UInt16 wReserved;
            // reserved -- must be zero.
            public UInt16 XonLim;
            public UInt16 XoffLim;
            public byte ByteSize;
            // Number of bits/byte, 4-8
            public byte Parity;
            // 0-4=<None,Odd,Even,Mark,Space>
            public byte StopBits;
            // 0,1,2 = 1, 1.5, 2
            public byte XonChar;
            // Tx Xon character
            public byte XoffChar;
            // Tx Xoff character
            public byte ErrorChar;
            // Error substitution character
            public byte EofChar;
            // End of Input character
            public byte EvtChar;
            // Received Event character
            public UInt16 wReserved1;
            // Fill for now.
        }
        // For Serial Device Control (SER)
        public struct COMSTAT
        {
            /// <summary>
            /// Filled by ClearCommError; cbInQue and cbOutQue report bytes waiting in the receive
            /// and transmit queues.
            /// </summary>
            public UInt32 FlagFields;
            public UInt32 cbInQue;
            public UInt32 cbOutQue;
        }

        /// <summary>
        /// Share mode 0 opens the port exclusively, and flags 0 select non-overlapped I/O, matching
        /// the zero overlapped pointer in Read and Write.
        /// </summary>
        public unsafe bool OpenPort(string CommName)
        {
            bool bFunctionResult = false;

            // Create the file handle
            hPort = CreateFile(CommName, GENERIC_READ | GENERIC_WRITE, 0, (IntPtr)0,
               OPEN_EXISTING, 0, (IntPtr)0);

            // On failure hPort already holds INVALID_HANDLE_VALUE, so IsOpen stays false.
            if (hPort != (IntPtr)INVALID_HANDLE_VALUE)
            {
                bFunctionResult = true;
            }
            return bFunctionResult;
        }
        public void ClosePort()
        {
            if (hPort != (IntPtr)INVALID_HANDLE_VALUE)
            {
                CloseHandle(hPort);
                // Resetting the field makes repeated ClosePort calls do nothing and makes IsOpen
                // report false.
                hPort = (IntPtr)INVALID_HANDLE_VALUE;
            }
        }
        /// <summary>
        /// Makes one ReadFile call; under ComLib's timeouts it can return true having read fewer
        /// than need bytes, even zero, so callers must check count. need must not exceed
        /// buffer.Length.
        /// </summary>
        public unsafe bool Read(byte[] buffer, int need, out int count)
        {
            UInt32 nReadCount = 0;
            bool result = ReadFile(hPort,buffer,(UInt32)need,out nReadCount,(IntPtr)0);
            count = (int)nReadCount;
            return result;
        }
        /// <summary>
        /// Keeps calling WriteFile until all count bytes are accepted. A failed call, or one that
        /// takes no byte before the write timeout, returns false at once. With count 0 the loop
        /// never runs and false is returned.
        /// </summary>
        public unsafe bool Write(byte[] buffer, int count)
        {
            int lCount, lOfs = 0;
            int lWriteCount = 0;
            UInt32 uWriteCount = 0;
            bool bRslt = false;
            // Each pass copies the unsent tail to index 0 of this scratch buffer, so WriteFile
            // always starts at the front of the array.
            byte[] pbDest = new byte[count + 100]; // buffer

            lOfs = 0;
            while (lOfs < count)
            {
                lCount = count - lOfs;
                // Example: with count 10 and a first write of 6 bytes, lOfs becomes 6; the next
                // pass copies buffer[6..9] and asks for 4.
                Array.Copy(buffer, lOfs, pbDest, 0, lCount);
                bRslt = WriteFile(hPort, pbDest, (UInt32)lCount,
                              out uWriteCount, (IntPtr)0);
                // A zero-byte write means the write timeout expired with nothing sent; returning
                // here stops the loop from spinning forever.
                if (!bRslt || uWriteCount == 0)
                {
                    return false;
                }
                else
                {
                    if (lCount != uWriteCount)
                    {
                        lWriteCount++;
                    }
                    // lOfs advances only by the bytes actually written, so a short write retries
                    // the remainder.
                    lOfs = lOfs + (int)uWriteCount;
                }
            }
            // Reached only after at least one successful pass, so bRslt is true here whenever
            // count is positive.
            return bRslt;
        }
        /// <summary>
        /// These wrappers add only hPort; on a closed port they pass INVALID_HANDLE_VALUE and the
        /// native call fails.
        /// </summary>
        public bool GetCommState(out DCB lpDCB)
        {
            bool result = GetCommState(hPort, out lpDCB);
            return (result);
        }
        public bool SetCommState(ref DCB lpDCB)
        {
            bool result = SetCommState(hPort, ref lpDCB);
            return (result);
        }
        public bool GetCommTimeouts(out COMMTIMEOUTS lpCommTimeouts)
        {
            bool result = GetCommTimeouts(hPort, out lpCommTimeouts);
            return (result);
        }
        public bool SetCommTimeouts(ref COMMTIMEOUTS lpCommTimeouts)
        {
            bool result = SetCommTimeouts(hPort, ref lpCommTimeouts);
            return (result);
        }
        public bool EscapeCommFunction(UInt32 Func)
        {
            bool result = EscapeCommFunction(hPort, Func);
            return (result);
        }
        /// <summary>
        /// lpErrors receives CE_* bits, and the call also clears the device's error state so I/O
        /// can resume.
        /// </summary>
        public bool ClearCommError(out UInt32 lpErrors,out COMSTAT lpStat)
        {
            bool result = ClearCommError(hPort,out lpErrors,out lpStat);
            return (result);
        }
        public bool PurgeComm(UInt32 dwFlags)
        {
            bool result = PurgeComm(hPort, dwFlags);
            return (result);
        }
        /// <summary>
        /// Reports only whether hPort holds a handle, not whether the device still responds.
        /// </summary>
        public bool IsOpen()
        {
            if (hPort != (IntPtr)INVALID_HANDLE_VALUE)
                return true;
            return false;
        }
    }
}
