/*
 * Opens a serial port and configures it in a fixed sequence. It opens the handle, reads the
 * current device control block, overwrites speed, framing and flow-control flags, and writes the
 * block back. It then sets read and write timeouts, purges both directions and, in the first
 * overload, raises DTR. Each step runs only if all earlier ones succeeded, tracked in one bResult
 * flag, and any failure after the handle opens closes it again, so a false result never leaves an
 * open port behind. The two Open overloads differ in taking one shared or separate read and write
 * timeouts, and in the flow-control bits set when XON/XOFF is not chosen.
 */
using System;


namespace CPPUTIL  {
    /// <summary>
    /// Builds on the raw wrappers inherited from Win32Com and shares its single port handle.
    /// </summary>
    class ComLib : Win32Com
    {
        public bool Open(string ComName, UInt32 BaudRate, byte ByteSize, byte StopBits, byte Parity,
                    byte HandShake, UInt32 TimeOut,bool bInit)
        {
            bool bResult = false;
            if (OpenPort(ComName))
            {
                DCB dcb;
                // Starting from the driver's current DCB keeps every field not assigned below,
                // such as the XON/XOFF characters and limits, at the device's existing values.
                if (GetCommState(out dcb))
                {
                    dcb.BaudRate = BaudRate;
                    dcb.ByteSize = ByteSize;
                    dcb.StopBits = StopBits;
                    dcb.Parity = Parity;
                    // Sets bit 2 (0x4) of the packed flag word while keeping the others.
                    dcb.FlagFields = dcb.FlagFields | 0x00000004;
                    // The mask clears bits 12-13, the two-bit field the RTS_CONTROL_* values
                    // occupy (0x1000 to 0x3000), before inserting 0x2000; it also clears bits
                    // 28-31.
                    dcb.FlagFields = (dcb.FlagFields & 0x0FFFCFFF) | RTS_CONTROL_HANDSHAKE;
                    // Same pattern for bits 4-5, where the DTR_CONTROL_* values (0x10, 0x20) live:
                    // cleared, then set to 0x10.
                    dcb.FlagFields = (dcb.FlagFields & 0x0FFFFFCF) | DTR_CONTROL_ENABLE;
                    // Any HandShake value other than HANDSHAKEXONXOFF, including HANDSHAKENONE,
                    // takes the else branch.
                    if (HandShake == HANDSHAKEXONXOFF)
                    {
                        dcb.FlagFields = dcb.FlagFields | CE_TXFULL; 
                        dcb.FlagFields = dcb.FlagFields | CE_PTO;
                    }
                    else
                    { // remove handshaking
                        // Each mask clears one bit (0x100, then 0x200) and also zeroes every bit
                        // above bit 15; the RTS and DTR fields set above sit below that and
                        // survive.
                        dcb.FlagFields = dcb.FlagFields & 0x0000FEFF; // TxFull
                        dcb.FlagFields = dcb.FlagFields & 0x0000FDFF; // PTO
                    }
                    if (SetCommState(ref dcb))
                    {
                        bResult = true;
                    }
                }
                // Timeouts are applied only after the new line settings were accepted.
                if (bResult)
                {
                    Win32Com.COMMTIMEOUTS timeouts;
                    timeouts.ReadIntervalTimeout = 0xFFFFFFFF;
                    // With a 10-byte read and TimeOut 500, the total read limit is 1 × 10 + 500 =
                    // 510 ms, and writes get the same formula.
                    timeouts.ReadTotalTimeoutConstant = TimeOut;
                    timeouts.ReadTotalTimeoutMultiplier = 1;
                    timeouts.WriteTotalTimeoutConstant = TimeOut;
                    timeouts.WriteTotalTimeoutMultiplier = 1;
                    if (!SetCommTimeouts(ref timeouts))
                    {
                        bResult = false;
                    }
                }
                if (bResult)
                { // PURGE
                    // Purging after configuration discards anything queued under the old settings
                    // and cancels pending reads and writes.
                    if (!PurgeComm(PURGE_TXABORT | PURGE_RXABORT | PURGE_TXCLEAR
                                            | PURGE_RXCLEAR))
                    { 
                        bResult = false;
                    }
                }
                if (bResult)
                {
                    // Raises DTR as the last step; a failure here still counts as a failed open.
                    if (!EscapeCommFunction(SETDTR))
                    { // DTR
                        bResult = false;
                    }
                }
                // Releases the handle on any failure after OpenPort succeeded; when OpenPort
                // itself failed there is nothing to close.
                if (!bResult)
                {
                    Close();
                }
            }
            return bResult;
        }
        // ReadTime for ack of busy status of Target board.
        // WriteTimeOut for ensuring communication channel.
        public bool Open(string ComName, UInt32 BaudRate, byte ByteSize, byte StopBits, byte Parity,
                    byte HandShake, UInt32 ReadTimeOut, UInt32 WriteTimeOut, bool bInit)
        {
            // Follows the same step sequence as the first overload; the differences are noted
            // where they occur.
            bool bResult = false;
            if (OpenPort(ComName))
            {
                DCB dcb;
                if (GetCommState(out dcb))
                {
                    dcb.BaudRate = BaudRate;
                    dcb.ByteSize = ByteSize;
                    dcb.StopBits = StopBits;
                    dcb.Parity = Parity;
                    dcb.FlagFields = dcb.FlagFields | 0x00000004;
                    dcb.FlagFields = (dcb.FlagFields & 0x0FFFCFFF) | RTS_CONTROL_HANDSHAKE;
                    dcb.FlagFields = (dcb.FlagFields & 0x0FFFFFCF) | DTR_CONTROL_ENABLE;
                    if (HandShake == HANDSHAKEXONXOFF)
                    {
                        dcb.FlagFields = dcb.FlagFields | CE_TXFULL;
                        dcb.FlagFields = dcb.FlagFields | CE_PTO;
                    }
                    else
                    {// remove handshaking
                        dcb.FlagFields = dcb.FlagFields & 0x0000FEFF; // TxFull
                        dcb.FlagFields = dcb.FlagFields & 0x0000FDFF; // PTO
                        // Unlike the first overload, the non-XON/XOFF path replaces DTR enable
                        // with DTR_CONTROL_HANDSHAKE (0x20) and sets bit 3 (0x8).
                        dcb.FlagFields = (dcb.FlagFields & 0x0FFFFFCF) | DTR_CONTROL_HANDSHAKE;
                        dcb.FlagFields = dcb.FlagFields | 0x00000008;
                    }
                    if (SetCommState(ref dcb))
                    {
                        bResult = true;
                    }
                }
                if (bResult)
                {
                    Win32Com.COMMTIMEOUTS timeouts;
                    timeouts.ReadIntervalTimeout = 0xFFFFFFFF;
                    // Read and write totals are computed separately, e.g. ReadTimeOut 200 with a
                    // 4-byte read gives 204 ms, while WriteTimeOut governs writes.
                    timeouts.ReadTotalTimeoutConstant = ReadTimeOut;
                    timeouts.ReadTotalTimeoutMultiplier = 1;
                    timeouts.WriteTotalTimeoutConstant = WriteTimeOut;
                    timeouts.WriteTotalTimeoutMultiplier = 1;
                    if (!SetCommTimeouts(ref timeouts))
                    {
                        bResult = false;
                    }
                }
                if (bResult)
                { // PURGE
                    if (!PurgeComm(PURGE_TXABORT | PURGE_RXABORT | PURGE_TXCLEAR
                                            | PURGE_RXCLEAR))
                    {
                        bResult = false;
                    }
                }
                // No SETDTR step follows the purge in this overload, so success is decided by the
                // purge.
                if (!bResult)
                {
                    Close();
                }
            }
            return bResult;
        }

        /// <summary>
        /// IsOpen guards the call, so Close on a closed or never-opened port does nothing.
        /// </summary>
        public void Close()
        {
            if (IsOpen())
            {
                ClosePort();
            }
        }
    }
}
