/*
 * Reads and writes a printer's configuration over a PrinterControl link. ReadPrinterData checks a
 * one-byte model reply and sends fourteen status queries. It collects their replies into one
 * buffer and hands it to AnalizeData, which fills the public fields. WritePrinterData sends a
 * start command and waits for a three-byte reply, then sends the block that MakeDataSettingCmd
 * builds from those same fields, followed by an end command. The fields are the state both
 * directions share; the constructor starts them from SetDefault, so a write before any read sends
 * the defaults. Switch bits travel as the characters '0' and '1', and other settings as small
 * indexes mapped to and from device values.
 */
namespace CPPUTIL
{
    using System;

    internal class CT_S300
    {
        /// <summary>
        /// Sent last by WritePrinterData, after the settings block; no reply to it is read.
        /// </summary>
        private byte[] EndSettingCmd300 = new byte[] { 
            0x1d, 0x28, 0x45, 4, 0, 2, 0x4f, 0x55, 0x54
         };
        /// <summary>
        /// 0 or 1, from serial id 3 (1 only when the device value is 1), written back as the
        /// character '0' plus this value.
        /// </summary>
        public int FlowControl;
        /// <summary>
        /// Sent first by ReadPrinterData; its single reply byte must equal ModelID before any
        /// status query goes out.
        /// </summary>
        private byte[] GetPrinterIDCmd300 = new byte[] { 0x1d, 0x49, 0x31 };
        /// <summary>
        /// ReadPrinterData sends these fourteen queries in order and joins their replies, so
        /// AnalizeData expects the four switch records first. The queries whose sixth byte is 6 end
        /// in the same ids (5, 6, 0x61, 0x74, 0xc9, 0xca) that AnalizeData's device switch handles,
        /// and those whose sixth byte is 12 end in the serial ids 1 to 4.
        /// </summary>
        private byte[][] GetStatusCmd300 = new byte[][] { 
            new byte[] { 0x1d, 0x28, 0x45, 2, 0, 4, 1 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 4, 2 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 4, 3 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 4, 4 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 6, 5 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 6, 6 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 6, 0x61 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 6, 0x74 }, 
            new byte[] { 0x1d, 0x28, 0x45, 2, 0, 6, 0xc9 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 6, 0xca }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 12, 1 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 12, 2 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 12, 3 }, new byte[] { 0x1d, 0x28, 0x45, 2, 0, 12, 4 }
         };
        /// <summary>
        /// 1 when device id 0x61 reports 4, otherwise 0; written back as 4 or 2.
        /// </summary>
        public int HeadConducting;
        /// <summary>
        /// Index 0..3 from device id 0xca values 1..4 (anything else reads as 0); written back as
        /// the index plus one.
        /// </summary>
        public int InputBufferFull;
        /// <summary>
        /// 1 when device id 0x74 reports 0x101, otherwise 0; written back as 0x101 or 1.
        /// </summary>
        public int KindOfPaper;
        /// <summary>
        /// Each switch struct holds one int per bit, 0 or 1; AnalizeData turns every character
        /// other than '0' into 1.
        /// </summary>
        public MemorySwitch1 msw1;
        public MemorySwitch2 msw2;
        public MemorySwitch3 msw3;
        public MemorySwitch4 msw4;
        /// <summary>
        /// 0..2 from serial id 2, with out-of-range values read as 0; MakeDataSettingCmd writes it
        /// as '0' plus the value, so it must stay a single digit.
        /// </summary>
        public int Patiry;
        /// <summary>
        /// Range 0..14: device values 0xfffa..0xffff map to 0..5, values 0..8 map to 6..14, and
        /// anything else maps to 6. MakeDataSettingCmd reverses this, e.g. 3 becomes 0xfffd and 9
        /// becomes 3.
        /// </summary>
        public int PrintDensity;
        /// <summary>
        /// 0..8 from device values 1..9 (anything else reads as 8); written back as PrintSpeed + 1.
        /// </summary>
        public int PrintSpeed;
        /// <summary>
        /// MakeDataSettingCmd copies this 97-byte template and overwrites fixed offsets. The four
        /// eight-character switch fields sit at 7, 16, 25 and 34, and the two-byte little-endian
        /// values at 49, 52, 55, 58, 61 and 64. The length field is at 69 and the baud digits are
        /// inserted at 73. Parity, flow control and data length sit at 80, 88 and 96, each shifted
        /// by the number of inserted digits.
        /// </summary>
        private byte[] SetStatusCmd300 = new byte[] { 
            0x1d, 40, 0x45, 0x25, 0, 3, 1, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 2, 
            0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 3, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 
            0x30, 4, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x1d, 40, 0x45, 0x13, 0, 5, 
            5, 0, 0, 6, 9, 0, 0x61, 2, 0, 0x74, 1, 0, 0xc9, 1, 0, 0xca, 1, 
            0, 0x1d, 0x28, 0x45, 2, 0, 11, 1, 0x1d, 40, 0x45, 3, 0, 11, 2, 0x30, 0x1d, 40, 
            0x45, 3, 0, 11, 3, 0x30, 0x1d, 40, 0x45, 3, 0, 11, 4, 0x38
         };
        /// <summary>
        /// ReadPrinterData requires this value as the one-byte reply to GetPrinterIDCmd300.
        /// </summary>
        private const byte ModelID = 0x35;
        /// <summary>
        /// 114 bytes; AnalizeData rejects anything shorter before reading, which covers the 44
        /// bytes of the four fixed switch records.
        /// </summary>
        private const int MinStatusDataSize = 0x72;

        public CT_S300()
        {
            // Loading defaults here gives MakeDataSettingCmd a valid BaudRate index even if no
            // read ever succeeds.
            this.SetDefault();
        }

        /// <summary>
        /// Parses ASCII decimal digits from pos up to Separator into cmd, then moves pos past the
        /// separator. It fails and leaves pos unchanged on a non-digit, on no digits, on more than
        /// MaxOfs digits, or on reaching MaxBuffSize before the separator. Example:
        /// '1','2','3',0x1f at pos gives cmd 123 and advances pos by 4.
        /// </summary>
        private static bool AnalizeParam(byte[] DataBuff, int MaxBuffSize, int MaxOfs, byte Separator, ref int pos, out int cmd)
        {
            cmd = 0;
            if (MaxBuffSize <= pos)
            {
                return false;
            }
            int i = 0;
            // i counts the digits consumed; the entry check and the check after each increment
            // keep every read below MaxBuffSize.
            while (DataBuff[pos + i] != Separator)
            {
                int digit = DataBuff[pos + i] - 0x30;
                if ((digit < 0) || (digit > 9))
                {
                    return false;
                }
                cmd = (cmd * 10) + digit;
                i++;
                if (MaxBuffSize <= (pos + i))
                {
                    return false;
                }
                // With MaxOfs 3, a fourth digit makes i 4 and fails, so at most MaxOfs digits are
                // accepted.
                if (i > MaxOfs)
                {
                    return false;
                }
            }
            // A separator right at pos means an empty number, which is rejected.
            if (i == 0)
            {
                return false;
            }
            pos += i + 1;
            return true;
        }

        /// <summary>
        /// Parses the joined status replies into the fields and returns false on any malformed
        /// record. Fields set before a failure keep their new values, so a false result can leave a
        /// mix of old and parsed settings. Ids that no switch handles are parsed and skipped.
        /// </summary>
        public bool AnalizeData(byte[] DataBuff, int DataSize)
        {
            if (DataSize < MinStatusDataSize)
            {
                return false;
            }
            int pos = 0;
            // Each switch record is 11 bytes: a two-byte header, characters at offsets 2 to 9, and
            // a last byte that is skipped unread. Offset 9 holds the struct's first field and
            // offset 2 its last.
            if ((DataBuff[pos] != 0x37) || (DataBuff[pos + 1] != 0x21))
            {
                return false;
            }
            this.msw1.PowerONInfo = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            this.msw1.BufferSize = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            this.msw1.BusyCondition = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            this.msw1.ReceiveError = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            this.msw1.CRmode = (DataBuff[pos + 5] == 0x30) ? 0 : 1;
            // Offset 4 is not read; the reserved bit is kept at 0, the same '0' that
            // MakeDataSettingCmd writes there.
            this.msw1.Reserved = 0;
            this.msw1.DSRSignal = (DataBuff[pos + 3] == 0x30) ? 0 : 1;
            this.msw1.InitSignal = (DataBuff[pos + 2] == 0x30) ? 0 : 1;
            pos += 9 + 2;
            if ((DataBuff[pos] != 0x37) || (DataBuff[pos + 1] != 0x21))
            {
                return false;
            }
            // Offsets 9 and 3 are not read; Reserved1 is forced to 1 and Reserved2 to 0, matching
            // the fixed '1' and '0' that MakeDataSettingCmd writes.
            this.msw2.Reserved1 = 1;
            this.msw2.AutoCutter = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            this.msw2.SpoolPrint = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            this.msw2.FullColPrint = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            this.msw2.ResumeaftPE = (DataBuff[pos + 5] == 0x30) ? 0 : 1;
            this.msw2.Paperwidth = (DataBuff[pos + 4] == 0x30) ? 0 : 1;
            this.msw2.Reserved2 = 0;
            this.msw2.PNESensor = (DataBuff[pos + 2] == 0x30) ? 0 : 1;
            pos += 9 + 2;
            if ((DataBuff[pos] != 0x37) || (DataBuff[pos + 1] != 0x21))
            {
                return false;
            }
            this.msw3.ResumCttrErr = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            this.msw3.ResumOpenErr = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            this.msw3.Parallel31Pin = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            this.msw3.PaperSelect = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            this.msw3.ColumnNumber = (DataBuff[pos + 5] == 0x30) ? 0 : 1;
            // Offset 4 is not read, and Nouse stays 0.
            this.msw3.Nouse = 0;
            this.msw3.CBM1000Mode = (DataBuff[pos + 3] == 0x30) ? 0 : 1;
            this.msw3.OpenWPrinting = (DataBuff[pos + 2] == 0x30) ? 0 : 1;
            pos += 9 + 2;
            if ((DataBuff[pos] != 0x37) || (DataBuff[pos + 1] != 0x21))
            {
                return false;
            }
            this.msw4.AutoLength = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            this.msw4.BMSensor = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            // Offsets 3 to 7 are not read; the five unused bits stay 0 and are written back as
            // '0'.
            this.msw4.Nouse1 = 0;
            this.msw4.Nouse2 = 0;
            this.msw4.Nouse3 = 0;
            this.msw4.Nouse4 = 0;
            this.msw4.Nouse5 = 0;
            this.msw4.FullCutCmd = (DataBuff[pos + 2] == 0x30) ? 0 : 1;
            // After the 44 fixed bytes come variable records. Each is 0x37, a kind byte (0x27 for
            // a device setting, 0x33 for a serial setting), an id ending in 0x1f and a value
            // ending in a zero byte. Example: 0x37 0x27 '6' 0x1f '9' 0 sets PrintSpeed to 8.
            for (pos += 9 + 2; pos < DataSize; )
            {
                // At least six bytes must remain, the size of the smallest record: two header
                // bytes plus one digit and one separator for each number.
                if ((pos + 6) > DataSize)
                {
                    return false;
                }
                if (DataBuff[pos] != 0x37)
                {
                    return false;
                }
                if (DataBuff[pos + 1] == 0x27)
                {
                    pos += 2;
                    int deviceId;
                    // Device ids take up to three digits, and values up to five.
                    if (!AnalizeParam(DataBuff, DataSize, 3, 0x1f, ref pos, out deviceId))
                    {
                        return false;
                    }
                    int deviceValue = 0;
                    if (!AnalizeParam(DataBuff, DataSize, 5, 0, ref pos, out deviceValue))
                    {
                        return false;
                    }
                    switch (deviceId)
                    {
                        case 5:
                            // This range is read as the 16-bit forms of -6..-1, giving densities
                            // 0..5.
                            if ((0xfffa <= deviceValue) && (deviceValue <= 0xffff))
                            {
                                this.PrintDensity = deviceValue - 0xfffa;
                            }
                            else if ((0 <= deviceValue) && (deviceValue <= 8))
                            {
                                this.PrintDensity = deviceValue + 6;
                            }
                            else
                            {
                                this.PrintDensity = 6;
                            }
                            break;

                        case 6:
                            if ((1 <= deviceValue) && (deviceValue <= 9))
                            {
                                this.PrintSpeed = deviceValue - 1;
                            }
                            else
                            {
                                this.PrintSpeed = 8;
                            }
                            break;

                        case 0x61:
                            if (deviceValue == 4)
                            {
                                this.HeadConducting = 1;
                            }
                            else
                            {
                                this.HeadConducting = 0;
                            }
                            break;

                        case 0x74:
                            if (deviceValue == 0x101)
                            {
                                this.KindOfPaper = 1;
                            }
                            else
                            {
                                this.KindOfPaper = 0;
                            }
                            break;

                        case 0xc9:
                            if ((1 <= deviceValue) && (deviceValue <= 3))
                            {
                                this.AckPosition = deviceValue - 1;
                            }
                            else
                            {
                                this.AckPosition = 0;
                            }
                            break;

                        case 0xca:
                            if ((1 <= deviceValue) && (deviceValue <= 4))
                            {
                                this.InputBufferFull = deviceValue - 1;
                            }
                            else
                            {
                                this.InputBufferFull = 0;
                            }
                            break;
                    }
                    // Skips the serial-record branch below.
                    continue;
                }
                if (DataBuff[pos + 1] != 0x33)
                {
                    return false;
                }
                pos += 2;
                int serialId;
                // Serial ids are a single digit.
                if (!AnalizeParam(DataBuff, DataSize, 1, 0x1f, ref pos, out serialId))
                {
                    return false;
                }
                int serialValue = 0;
                if (!AnalizeParam(DataBuff, DataSize, 5, 0, ref pos, out serialValue))
                {
                    return false;
                }
                switch (serialId)
                {
                    // Four known values map to indexes 0, 1, 2 and 4; every other value becomes 3,
                    // the same index SetDefault uses.
                    case 1:
                        switch (serialValue)
                        {
                            case 0x960:
                                this.BaudRate = 0;
                                break;

                            case 0x12c0:
                                this.BaudRate = 1;
                                break;

                            case 0x2580:
                                this.BaudRate = 2;
                                break;

                            case 0x9600:
                                this.BaudRate = 4;
                                break;

                            default:
                                this.BaudRate = 3;
                                break;
                        }
                        break;

                    case 2:
                        if ((0 <= serialValue) && (serialValue <= 2))
                        {
                            this.Patiry = serialValue;
                        }
                        else
                        {
                            this.Patiry = 0;
                        }
                        break;

                    case 3:
                        if (serialValue == 1)
                        {
                            this.FlowControl = 1;
                        }
                        else
                        {
                            this.FlowControl = 0;
                        }
                        break;

                    case 4:
                        // Value 7 gives DataLength 0 and anything else gives 1; MakeDataSettingCmd
                        // writes '7' plus DataLength.
                        if (serialValue == 7)
                        {
                            this.DataLength = 0;
                        }
                        else
                        {
                            this.DataLength = 1;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the settings block from the current fields. It copies SetStatusCmd300, fills its
        /// fixed slots and inserts the baud-rate digits, so the result is longer than the template
        /// by the digit count (101 or 102 bytes). BaudRate must be 0..4, or indexing baudDigits
        /// throws IndexOutOfRangeException.
        /// </summary>
        public byte[] MakeDataSettingCmd()
        {
            // Five ASCII digit strings indexed by BaudRate; the last two are five digits long and
            // the others four.
            byte[][] baudDigits = new byte[][] { new byte[] { 0x32, 0x34, 0x30, 0x30 }, new byte[] { 0x34, 0x38, 0x30, 0x30 }, new byte[] { 0x39, 0x36, 0x30, 0x30 }, new byte[] { 0x31, 0x39, 0x32, 0x30, 0x30 }, new byte[] { 0x33, 0x38, 0x34, 0x30, 0x30 } };
            int digitCount = baudDigits[this.BaudRate].GetLength(0);
            int templateSize = this.SetStatusCmd300.GetLength(0);
            byte[] cmd = new byte[templateSize + digitCount];
            this.SetStatusCmd300.CopyTo(cmd, 0);
            int pos = 0;
            // pos moves to 7, the first switch character. Within each block, offset 7 holds the
            // struct's first field and offset 0 its last, mirroring the reverse order AnalizeData
            // reads.
            pos += 7;
            cmd[pos + 7] = (this.msw1.PowerONInfo == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 6] = (this.msw1.BufferSize == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 5] = (this.msw1.BusyCondition == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 4] = (this.msw1.ReceiveError == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 3] = (this.msw1.CRmode == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 2] = 0x30;
            cmd[pos + 1] = (this.msw1.DSRSignal == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos] = (this.msw1.InitSignal == 0) ? ((byte) 0x30) : ((byte) 0x31);
            pos += 9;
            cmd[pos + 7] = 0x31;
            cmd[pos + 6] = (this.msw2.AutoCutter == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 5] = (this.msw2.SpoolPrint == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 4] = (this.msw2.FullColPrint == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 3] = (this.msw2.ResumeaftPE == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 2] = (this.msw2.Paperwidth == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 1] = 0x30;
            cmd[pos] = (this.msw2.PNESensor == 0) ? ((byte) 0x30) : ((byte) 0x31);
            pos += 9;
            cmd[pos + 7] = (this.msw3.ResumCttrErr == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 6] = (this.msw3.ResumOpenErr == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 5] = (this.msw3.Parallel31Pin == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 4] = (this.msw3.PaperSelect == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 3] = (this.msw3.ColumnNumber == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 2] = 0x30;
            cmd[pos + 1] = (this.msw3.CBM1000Mode == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos] = (this.msw3.OpenWPrinting == 0) ? ((byte) 0x30) : ((byte) 0x31);
            pos += 9;
            cmd[pos + 7] = (this.msw4.AutoLength == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 6] = (this.msw4.BMSensor == 0) ? ((byte) 0x30) : ((byte) 0x31);
            cmd[pos + 5] = 0x30;
            cmd[pos + 4] = 0x30;
            cmd[pos + 3] = 0x30;
            cmd[pos + 2] = 0x30;
            cmd[pos + 1] = 0x30;
            cmd[pos] = (this.msw4.FullCutCmd == 0) ? ((byte) 0x30) : ((byte) 0x31);
            // Steps over the rest of the first sub-command and the next sub-command's header,
            // landing pos on 49, the two-byte value after id 5.
            pos += 8;
            pos += 7;
            // Density 6..14 becomes 0..8 and density 0..5 becomes 0xfffa..0xffff, e.g. 2 becomes
            // 0xfffc, which SetLH writes low byte first.
            SetLH(cmd, pos, (this.PrintDensity >= 6) ? (this.PrintDensity - 6) : (0xfffa + this.PrintDensity));
            pos += 3;
            SetLH(cmd, pos, this.PrintSpeed + 1);
            pos += 3;
            SetLH(cmd, pos, (this.HeadConducting == 0) ? 2 : 4);
            pos += 3;
            SetLH(cmd, pos, (this.KindOfPaper == 0) ? 1 : 0x101);
            pos += 3;
            SetLH(cmd, pos, this.AckPosition + 1);
            pos += 3;
            SetLH(cmd, pos, this.InputBufferFull + 1);
            // pos reaches 69, the length field of the first trailing sub-command. Its template
            // value 2 covers the two bytes after it, and the inserted digits raise it to 2 +
            // digitCount, e.g. 7 for five digits.
            pos += 2;
            pos += 3;
            SetLH(cmd, pos, 2 + digitCount);
            pos += 4;
            // Copies the template tail from index 73 to digitCount places later, opening a gap
            // right after id 1 for the digits.
            for (int i = pos; i < templateSize; i++)
            {
                cmd[i + digitCount] = this.SetStatusCmd300[i];
            }
            for (int j = 0; j < digitCount; j++)
            {
                cmd[pos++] = baudDigits[this.BaudRate][j];
            }
            // pos is now 73 + digitCount, and +7 reaches the '0' that the parity character
            // replaces. Each later +8 moves to the same slot in the next eight-byte sub-command.
            pos += 7;
            cmd[pos] = (byte) (0x30 + this.Patiry);
            pos += 8;
            cmd[pos] = (byte) (0x30 + this.FlowControl);
            pos += 8;
            // Data length is written as '7' for 0 and '8' for 1. The parser reads '7' as 0 and
            // anything else as 1.
            cmd[pos] = (byte) (0x37 + this.DataLength);
            pos += 8;
            return cmd;
        }

        /// <summary>
        /// Returns false unless the ID reply is exactly ModelID; otherwise it returns AnalizeData's
        /// result for the collected status replies, which is the only place the fields change.
        /// </summary>
        public bool ReadPrinterData(PrinterControl Comm)
        {
            Comm.Write(this.GetPrinterIDCmd300, this.GetPrinterIDCmd300.GetLength(0));
            Comm.RecvWait(PortType.LPT, 300);
            byte[] recvData;
            int recvSize;
            Comm.Read(1, out recvData, out recvSize);
            if (recvSize != 1)
            {
                return false;
            }
            if (recvData[0] != ModelID)
            {
                return false;
            }
            byte[] dataBuff = new byte[0xe4];
            int dataSize = 0;
            // Replies are appended in query order into a 228-byte buffer, and empty replies add
            // nothing. A combined size above 228 makes Array.Copy throw ArgumentException.
            for (int i = 0; i < this.GetStatusCmd300.Length; i++)
            {
                Comm.Write(this.GetStatusCmd300[i], this.GetStatusCmd300[i].Length);
                Comm.RecvWait(1);
                Comm.Read(out recvData, out recvSize);
                if (recvSize != 0)
                {
                    Array.Copy(recvData, 0, dataBuff, dataSize, recvSize);
                    dataSize += recvSize;
                }
            }
            // Passing dataSize rather than the buffer length keeps the parser out of the unused
            // zero tail.
            return this.AnalizeData(dataBuff, dataSize);
        }

        /// <summary>
        /// Only the length of the start reply is checked, not its content. After that the method
        /// returns true without reading any reply to the settings or end commands. It sends
        /// whatever the fields hold, so load or set them first.
        /// </summary>
        public bool WritePrinterData(PrinterControl Comm)
        {
            Comm.Write(this.StartSettingCmd300, this.StartSettingCmd300.GetLength(0));
            Comm.RecvWait(PortType.LPT, 600);
            byte[] recvData;
            int recvSize;
            Comm.Read(3, out recvData, out recvSize);
            if (recvSize != 3)
            {
                return false;
            }
            byte[] settingCmd = this.MakeDataSettingCmd();
            Comm.Write(settingCmd, settingCmd.GetLength(0));
            Comm.Write(this.EndSettingCmd300, this.EndSettingCmd300.GetLength(0));
            return true;
        }

        /// <summary>
        /// Writes the low 16 bits of Para little-endian, e.g. 0xfffd puts 0xfd at pos and 0xff at
        /// pos + 1; higher bits are dropped.
        /// </summary>
        private static void SetLH(byte[] SetCmd, int pos, int Para)
        {
            SetCmd[pos] = (byte) (Para & 0xff);
            SetCmd[pos + 1] = (byte) ((Para >> 8) & 0xff);
        }

        /// <summary>
        /// Restores the values used when nothing has been read. Each default lies in the range
        /// AnalizeData produces, and the reserved bits match what it forces (Reserved1 is 1, the
        /// rest 0).
        /// </summary>
        public void SetDefault()
        {
            this.msw1.PowerONInfo = 0;
            this.msw1.BufferSize = 0;
            this.msw1.BusyCondition = 0;
            this.msw1.ReceiveError = 0;
            this.msw1.CRmode = 0;
            this.msw1.Reserved = 0;
            this.msw1.DSRSignal = 0;
            this.msw1.InitSignal = 0;
            this.msw2.Reserved1 = 1;
            this.msw2.AutoCutter = 1;
            this.msw2.SpoolPrint = 0;
            this.msw2.FullColPrint = 1;
            this.msw2.ResumeaftPE = 0;
            this.msw2.Paperwidth = 0;
            this.msw2.Reserved2 = 0;
            this.msw2.PNESensor = 0;
            this.msw3.ResumCttrErr = 0;
            this.msw3.ResumOpenErr = 0;
            this.msw3.Parallel31Pin = 0;
            this.msw3.PaperSelect = 0;
            this.msw3.ColumnNumber = 0;
            this.msw3.Nouse = 0;
            this.msw3.CBM1000Mode = 0;
            this.msw3.OpenWPrinting = 0;
            this.msw4.AutoLength = 0;
            this.msw4.BMSensor = 0;
            this.msw4.Nouse1 = 0;
            this.msw4.Nouse2 = 0;
            this.msw4.Nouse3 = 0;
            this.msw4.Nouse4 = 0;
            this.msw4.Nouse5 = 0;
            this.msw4.FullCutCmd = 0;
            this.PrintDensity = 6;
            this.PrintSpeed = 8;
            this.HeadConducting = 0;
            this.KindOfPaper = 0;
            this.AckPosition = 0;
            this.InputBufferFull = 0;
            this.BaudRate = 3;
            this.Patiry = 0;
            this.FlowControl = 0;
            this.DataLength = 1;
        }

        /// <summary>
        /// Sent first by WritePrinterData; the printer must answer with three bytes before the
        /// settings go out.
        /// </summary>
        private byte[] StartSettingCmd300 = new byte[] { 0x1d, 0x28, 0x45, 3, 0, 1, 0x49, 0x4e };
        /// <summary>
        /// 0..2 from device id 0xc9 values 1..3 (anything else reads as 0); written back as the
        /// index plus one.
        /// </summary>
        public int AckPosition;
        /// <summary>
        /// Index 0..4 into MakeDataSettingCmd's digit table; AnalizeData maps unknown rates to 3.
        /// </summary>
        public int BaudRate;
        public int DataLength;
        /// <summary>
        /// Field order is the order AnalizeData fills from offset 9 down to offset 2 of each
        /// record.
        /// </summary>
        public struct MemorySwitch1
        {
            public int PowerONInfo;
            public int BufferSize;
            public int BusyCondition;
            public int ReceiveError;
            public int CRmode;
            public int Reserved;
            public int DSRSignal;
            public int InitSignal;
        }

        public struct MemorySwitch2
        {
            public int Reserved1;
            public int AutoCutter;
            public int SpoolPrint;
            public int FullColPrint;
            public int ResumeaftPE;
            public int Paperwidth;
            public int Reserved2;
            public int PNESensor;
        }

        public struct MemorySwitch3
        {
            public int ResumCttrErr;
            public int ResumOpenErr;
            public int Parallel31Pin;
            public int PaperSelect;
            public int ColumnNumber;
            public int Nouse;
            public int CBM1000Mode;
            public int OpenWPrinting;
        }

        public struct MemorySwitch4
        {
            public int AutoLength;
            public int BMSensor;
            public int Nouse1;
            public int Nouse2;
            public int Nouse3;
            public int Nouse4;
            public int Nouse5;
            public int FullCutCmd;
        }
    }
}
