/*
 * Keeps the memory-switch flags and numeric settings of one printer model and moves them to and
 * from the device through a PrinterControl. The constructor loads defaults. ReadPrinterData checks
 * a one-byte model ID, sends fifteen status requests, appends the replies in order and hands them
 * to AnalizeData. AnalizeData overwrites the fields from five 11-byte switch blocks followed by
 * records of decimal digits. WritePrinterData goes the other way: MakeDataSettingCmd copies a
 * fixed template, writes the fields into it at hard-coded offsets, and the result is sent between
 * a start command and an end command.
 */
namespace CPPUTIL
{
    /// <summary>
    /// All state is public fields, so callers can change values between a read and a write. The
    /// numeric fields hold small indexes, not raw device values; MakeDataSettingCmd converts them
    /// back.
    /// </summary>
    class CT_S310
    {
        /// <summary>
        /// The printer's single-byte answer to GetPrinterIDCmd310 must equal this, or
        /// ReadPrinterData stops before asking for status.
        /// </summary>
        const byte ModelID = 53;
        /// <summary>
        /// AnalizeData rejects shorter input. The five switch blocks take only 55 bytes (5 × 11),
        /// so this also demands part of the parameter records.
        /// </summary>
        const int MinStatusDataSize = 114;

        byte[] GetPrinterIDCmd310 = { 0x1d, 0x49, 0x31 };
        /// <summary>
        /// Replies are appended in this order, which lets AnalizeData read the first five replies
        /// as switch blocks at fixed 11-byte steps. The last bytes of the six 0x06 requests equal
        /// the case labels of the 0x27 switch, and those of the four 0x0c requests equal cases 1 to
        /// 4 of the 0x33 switch.
        /// </summary>
        byte[][] GetStatusCmd310 = {
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x01 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x02 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x03 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x04 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x05 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x05 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x06 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x61 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x74 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xc9 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xca },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x01 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x02 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x03 },
	        new byte[] {0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x04 } };

        /// <summary>
        /// WritePrinterData needs exactly three reply bytes to this before it sends any settings.
        /// </summary>
        byte[] StartSettingCmd310 = { 0x1d, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4e };
        /// <summary>
        /// Template only: MakeDataSettingCmd copies it and overwrites placeholders by hard-coded
        /// offsets, so adding or removing a byte here moves every later offset there. It is 106
        /// bytes: six header bytes, then five groups of a switch number plus eight characters
        /// (6–50). A second command starts at 51, with 3-byte items from 57 (parameter number, then
        /// a low-byte-first value). Four commands follow from 75, the first of which gets baud
        /// digits inserted.
        /// </summary>
        byte[] SetStatusCmd310 = {
	        0x1d, 0x28, 0x45, 0x2e, 0x00, 0x03,
	        0x01, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
	        0x02, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
	        0x03, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
	        0x04, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
	        0x05, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
	        0x1d, 0x28, 0x45, 0x13, 0x00,
	        0x05, 0x05, 0x00, 0x00,
	        0x06, 0x09, 0x00,
	        0x61, 0x02, 0x00,
	        0x74, 0x01, 0x00,
	        0xc9, 0x01, 0x00,
	        0xca, 0x01, 0x00,
	        0x1d, 0x28, 0x45, 0x02, 0x00, 0x0b, 0x01,
	        0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x02, 0x30,
	        0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x03, 0x30,
	        0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x04, 0x38
        };
        /// <summary>
        /// Sent last. Nothing is read back after it.
        /// </summary>
        byte[] EndSettingCmd310 = { 0x1d, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4f, 0x55, 0x54 };

        /// <summary>
        /// Each MemorySwitchN holds eight 0/1 flags for one switch block. Fields are declared from
        /// the highest character position down: the first field maps to reply offset +9 and command
        /// offset +7, the last to +2 and +0.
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
            public int FeedCutAtTOF;
            public int Nouse2;
            public int Nouse3;
            public int Nouse4;
            public int Nouse5;
            public int FullCutCmd;
        }
        public struct MemorySwitch5
        {
            public int Buzzer;
            public int Nouse1;
            public int USBMode;
            public int Reserved;
            public int Nouse2;
            public int Nouse3;
            public int ResumPNELED;
            public int FaultCondition;
        }
        /// <summary>
        /// Any nonzero flag is written as 0x31. Fields named Reserved or Nouse are written as fixed
        /// bytes whatever they hold.
        /// </summary>
        public MemorySwitch1 msw1;
        public MemorySwitch2 msw2;
        public MemorySwitch3 msw3;
        public MemorySwitch4 msw4;
        public MemorySwitch5 msw5;
        /// <summary>
        /// Range 0–14, where 6 stands for a device value of 0. Values below 6 go out as 0xFFFA plus
        /// the value.
        /// </summary>
        public int PrintDensity;
        /// <summary>
        /// Index 0–8 for device values 1–9.
        /// </summary>
        public int PrintSpeed;
        public int HeadConducting;
        public int KindOfPaper;
        public int AckPosition;
        public int InputBufferFull;
        /// <summary>
        /// Index 0–4 for 2400, 4800, 9600, 19200 and 38400, the same numbering that selects the
        /// TblBaudRate row.
        /// </summary>
        public int BaudRate;
        public int Patiry;
        public int FlowControl;
        /// <summary>
        /// 0 when the device reports 7, otherwise 1.
        /// </summary>
        public int DataLength;

        /// <summary>
        /// Starting from defaults keeps BaudRate a valid table index even if no read ever succeeds.
        /// </summary>
        public CT_S310()
        {
            SetDefault();
        }

        /// <summary>
        /// AnalizeData falls back to several of these same numbers (density 6, speed 8, baud index
        /// 3) for out-of-range data.
        /// </summary>
        public void SetDefault()
        {
            msw1.PowerONInfo = 0;
            msw1.BufferSize = 0;
            msw1.BusyCondition = 0;
            msw1.ReceiveError = 0;
            msw1.CRmode = 0;
            msw1.Reserved = 0;
            msw1.DSRSignal = 0;
            msw1.InitSignal = 0;
            msw2.Reserved1 = 1;
            msw2.AutoCutter = 1;
            msw2.SpoolPrint = 0;
            msw2.FullColPrint = 1;
            msw2.ResumeaftPE = 0;
            msw2.Paperwidth = 0;
            msw2.Reserved2 = 0;
            msw2.PNESensor = 0;
            msw3.ResumCttrErr = 0;
            msw3.ResumOpenErr = 0;
            msw3.Parallel31Pin = 0;
            msw3.PaperSelect = 0;
            msw3.ColumnNumber = 0;
            msw3.Nouse = 0;
            msw3.CBM1000Mode = 0;
            msw3.OpenWPrinting = 0;
            msw4.AutoLength = 0;
            msw4.BMSensor = 0;
            msw4.FeedCutAtTOF = 1;
            msw4.Nouse2 = 0;
            msw4.Nouse3 = 0;
            msw4.Nouse4 = 0;
            msw4.Nouse5 = 0;
            msw4.FullCutCmd = 0;
            msw5.Buzzer = 0;
            msw5.Nouse1 = 0;
            msw5.USBMode = 1;
            msw5.Reserved = 0;
            msw5.Nouse2 = 0;
            msw5.Nouse3 = 0;
            msw5.ResumPNELED = 0;
            msw5.FaultCondition = 0;
            PrintDensity = 6;
            PrintSpeed = 8;
            HeadConducting = 0;
            KindOfPaper = 0;
            AckPosition = 0;
            InputBufferFull = 0;
            BaudRate = 3;
            Patiry = 0;
            FlowControl = 0;
            DataLength = 1;
        }

        /// <summary>
        /// Returns false if the ID reply is not exactly one byte equal to ModelID, or if
        /// AnalizeData rejects the collected replies.
        /// </summary>
        public bool ReadPrinterData(PrinterControl Comm)
        {
            int i;
            int RecvDataLength;
            const int MaxDataSize = 228;
            byte[] RecvData;
            int DataSize;
            // Empty replies add nothing, so a missing reply shifts all later data. The
            // fixed-offset header checks in AnalizeData then usually fail.
            byte[] DataBuff = new byte[MaxDataSize];

            Comm.Write(GetPrinterIDCmd310, GetPrinterIDCmd310.GetLength(0));
            Comm.RecvWait(PortType.LPT, 300);
            Comm.Read(1, out RecvData, out RecvDataLength);
            if (RecvDataLength != 1) return false;
            if (RecvData[0] != ModelID) return false;

            // DataSize is both the byte count so far and the write position for the next reply.
            DataSize = 0;
            for (i = 0; i < GetStatusCmd310.Length; i++)
            {
                Comm.Write(GetStatusCmd310[i], GetStatusCmd310[i].Length);
                Comm.RecvWait(1); //1ms 待ちに設定 参考：USBケーブルなど： 4ms (20201012最高速確認）
                Comm.Read(out RecvData, out RecvDataLength);
                if (RecvDataLength != 0)
                {
                    System.Array.Copy(RecvData, 0, DataBuff, DataSize, RecvDataLength);
                    DataSize += RecvDataLength;
                }
            }

            if (AnalizeData(DataBuff, DataSize))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Parses in two stages and writes fields as it goes, so on a false return the fields
        /// already parsed keep their new values. Stage one reads five blocks at fixed offsets;
        /// stage two walks variable records until the input is used up.
        /// </summary>
        public bool AnalizeData(byte[] DataBuff, int DataSize)
        {
            int pos;
            int cmd;
            int data;

            if (DataSize < MinStatusDataSize) return false;

            pos = 0;
            // Each block must begin 0x37 0x21. Bytes +2 to +9 are the flags in reverse field
            // order, and any byte other than 0x30 counts as 1.
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw1.PowerONInfo = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            msw1.BufferSize = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            msw1.BusyCondition = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            msw1.ReceiveError = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            msw1.CRmode = (DataBuff[pos + 5] == 0x30) ? 0 : 1;
            // Reserved and Nouse fields are forced to constants rather than read. The one
            // exception is msw5.Reserved.
            msw1.Reserved = 0;
            msw1.DSRSignal = (DataBuff[pos + 3] == 0x30) ? 0 : 1;
            msw1.InitSignal = (DataBuff[pos + 2] == 0x30) ? 0 : 1;

            // Blocks are 11 bytes apart: two header bytes, eight flag characters and one byte that
            // is skipped unchecked.
            pos = pos + 11;
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw2.Reserved1 = 1;
            msw2.AutoCutter = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            msw2.SpoolPrint = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            msw2.FullColPrint = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            msw2.ResumeaftPE = (DataBuff[pos + 5] == 0x30) ? 0 : 1;
            msw2.Paperwidth = (DataBuff[pos + 4] == 0x30) ? 0 : 1;
            msw2.Reserved2 = 0;
            msw2.PNESensor = (DataBuff[pos + 2] == 0x30) ? 0 : 1;

            pos = pos + 11;
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw3.ResumCttrErr = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            msw3.ResumOpenErr = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            msw3.Parallel31Pin = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            msw3.PaperSelect = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            msw3.ColumnNumber = (DataBuff[pos + 5] == 0x30) ? 0 : 1;
            msw3.Nouse = 0;
            msw3.CBM1000Mode = (DataBuff[pos + 3] == 0x30) ? 0 : 1;
            msw3.OpenWPrinting = (DataBuff[pos + 2] == 0x30) ? 0 : 1;

            pos = pos + 11;
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw4.AutoLength = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            msw4.BMSensor = (DataBuff[pos + 8] == 0x30) ? 0 : 1;
            msw4.FeedCutAtTOF = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            msw4.Nouse2 = 0;
            msw4.Nouse3 = 0;
            msw4.Nouse4 = 0;
            msw4.Nouse5 = 0;
            msw4.FullCutCmd = (DataBuff[pos + 2] == 0x30) ? 0 : 1;

            pos = pos + 11;
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw5.Buzzer = (DataBuff[pos + 9] == 0x30) ? 0 : 1;
            msw5.Nouse1 = 0;
            msw5.USBMode = (DataBuff[pos + 7] == 0x30) ? 0 : 1;
            msw5.Reserved = (DataBuff[pos + 6] == 0x30) ? 0 : 1;
            msw5.Nouse2 = 0;
            msw5.Nouse3 = 0;
            msw5.ResumPNELED = (DataBuff[pos + 3] == 0x30) ? 0 : 1;
            msw5.FaultCondition = (DataBuff[pos + 2] == 0x30) ? 0 : 1;

            // From 55 on, each record is 0x37, a type byte, a decimal parameter number ending in
            // 0x1F, then a decimal value ending in 0x00.
            pos = pos + 11;
            while (pos < DataSize)
            {
                // The shortest possible record is six bytes: lead, type, and two one-digit numbers
                // with their separators.
                if (pos + 1 + 5 > DataSize) return false;
                if (DataBuff[pos] != 0x37) return false;

                // Numbers are parsed as decimal text. For example, the digits 201 give 201, which
                // equals the case label 0xc9, and 97 matches 0x61.
                if (DataBuff[pos + 1] == 0x27)
                {
                    pos = pos + 2;
                    if (AnalizeParam(DataBuff, DataSize, 3, 0x1F, ref pos, out cmd) == false) return false; 	//コマンド番号
                    data = 0;
                    if (AnalizeParam(DataBuff, DataSize, 5, 0x00, ref pos, out data) == false) return false;	//データの内容
                    switch (cmd)
                    {
                        case 0x05:	// Density
                            // 65530–65535 are the 16-bit forms of −6 to −1 and give 0–5. Device
                            // 0–8 gives 6–14.
                            if (0xFFFA <= data && data <= 0xFFFF)
                                PrintDensity = data - 0xFFFA;
                            else if (0 <= data && data <= 8)
                                PrintDensity = 6 + data;
                            else
                                PrintDensity = 6;
                            break;
                        case 0x06:	// Head Speed
                            // Device 9 gives 8, which is also the fallback.
                            if (1 <= data && data <= 9)
                                PrintSpeed = data - 1;
                            else
                                PrintSpeed = 8;
                            break;
                        case 0x61:	// Conductin Time
                            // Only 4 sets the flag. A cleared flag is written back as 2, so any
                            // other device value becomes 2 on the next write.
                            if (data == 4)
                                HeadConducting = 1;
                            else
                                HeadConducting = 0;
                            break;
                        case 0x74:	// Kind of Paper
                            // 0x101 is 257, so the record must carry the digits 257. Any other
                            // value, including 1, gives 0.
                            if (data == 0x101)
                                KindOfPaper = 1;
                            else
                                KindOfPaper = 0;
                            break;
                        case 0xc9:	// Position of Acknowledge tx
                            if (1 <= data && data <= 3)
                                AckPosition = data - 1;
                            else
                                AckPosition = 0;
                            break;
                        case 0xca:	// Threshold value of input buffer space
                            if (1 <= data && data <= 4)
                                InputBufferFull = data - 1;
                            else
                                InputBufferFull = 0;
                            break;
                        default:
                            break;
                    }
                }
                else if (DataBuff[pos + 1] == 0x33)
                {
                    pos = pos + 2;
                    if (AnalizeParam(DataBuff, DataSize, 1, 0x1f, ref pos, out cmd) == false) return false;	//コマンド番号
                    data = 0;
                    if (AnalizeParam(DataBuff, DataSize, 5, 0x00, ref pos, out data) == false) return false;	//データの内容
                    switch (cmd)
                    {
                        case 1:				// Baud Rate setting
                            // Unlisted rates fall back to index 3, matching SetDefault.
                            switch (data)
                            {
                                case 2400: BaudRate = 0; break;
                                case 4800: BaudRate = 1; break;
                                case 9600: BaudRate = 2; break;
                                case 19200: BaudRate = 3; break;
                                case 38400: BaudRate = 4; break;
                                default: BaudRate = 3; break;
                            }
                            break;
                        case 2:				// Parity setting
                            if (0 <= data && data <= 2)
                                Patiry = data;
                            else
                                Patiry = 0;
                            break;
                        case 3:				// Control setting
                            if (data == 1)
                                FlowControl = 1;
                            else
                                FlowControl = 0;
                            break;
                        case 4:				// Data Length setting
                            if (data == 7)
                                DataLength = 0;
                            else
                                DataLength = 1;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Any other type byte ends the parse as a failure.
                    return false;
                }
            }
            // Reached only when the last record's value separator is the final byte before
            // DataSize.
            return true;
        }

        /// <summary>
        /// Reads decimal digits from pos up to Separator into cmd and moves pos just past the
        /// separator. It fails on an empty number, a non-digit, more than MaxOfs digits, or no
        /// separator before MaxBuffSize; pos then stays unchanged, though cmd may hold a partial
        /// value. Example: 0x39 0x37 0x1F with MaxOfs 3 gives 97 and advances pos by 3.
        /// </summary>
        static bool AnalizeParam(byte[] DataBuff, int MaxBuffSize, int MaxOfs, byte Separator, ref int pos, out int cmd)
        {
            int ofs;

            cmd = 0;
            if (MaxBuffSize <= pos) return false;
            ofs = 0;
            while (DataBuff[pos + ofs] != Separator)
            {
                int val;
                val = DataBuff[pos + ofs] - 0x30;
                if (val < 0 || val > 9) return false;
                cmd = cmd * 10 + val;
                ofs++;
                if (MaxBuffSize <= pos + ofs) return false;
                // Checked after the increment, so exactly MaxOfs digits pass and one more fails.
                if (ofs > MaxOfs) return false;
            }
            if (ofs == 0) return false;
            pos = pos + ofs + 1;
            return true;
        }

        /// <summary>
        /// Runs in a fixed order: start command, three-byte acknowledgment, settings, end command.
        /// Only the acknowledgment length is checked; after that the method returns true without
        /// reading anything.
        /// </summary>
        public bool WritePrinterData(PrinterControl cp)
        {
            cp.Write(StartSettingCmd310, StartSettingCmd310.GetLength(0));
            cp.RecvWait(PortType.LPT, 600);
            byte[] RecvData;
            int RecvDataLength;
            cp.Read(3, out RecvData, out RecvDataLength);
            if (RecvDataLength != 3) return false;

            byte[] cmd = MakeDataSettingCmd();
            cp.Write(cmd, cmd.GetLength(0));

            cp.Write(EndSettingCmd310, EndSettingCmd310.GetLength(0));

            return true;
        }

        /// <summary>
        /// Builds the command from the current fields. Switch flags go to the characters, numeric
        /// fields to the 2-byte slots, and the TblBaudRate row is inserted into the baud command
        /// with the rest of the template shifted right. The length is 106 plus the row length, for
        /// example 111 for BaudRate 3. BaudRate must be 0–4 to index the table.
        /// </summary>
        public byte[] MakeDataSettingCmd()
        {
            // Rows 3 and 4 are one byte longer, so both the length field and the tail shift depend
            // on the row.
            byte[][] TblBaudRate ={
                new byte[]{0x32,0x34,0x30,0x30},
                new byte[]{0x34,0x38,0x30,0x30},
                new byte[]{0x39,0x36,0x30,0x30},
                new byte[]{0x31,0x39,0x32,0x30,0x30},
                new byte[]{0x33,0x38,0x34,0x30,0x30} };
            int BaudCodeSize;
            int SetCmdSize;
            byte[] SetCmd;
            int ofs2;
            int ofs3;

            BaudCodeSize = TblBaudRate[BaudRate].GetLength(0);
            SetCmdSize = SetStatusCmd310.GetLength(0);
            SetCmd = new byte[SetCmdSize + BaudCodeSize];
            SetStatusCmd310.CopyTo(SetCmd, 0);

            ofs2 = 0;

            // Switch characters start at 7, past the six header bytes and the first switch number.
            // Each field goes to the mirror of its read offset.
            ofs2 += 7;
            SetCmd[ofs2 + 7] = (byte)((msw1.PowerONInfo == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 6] = (byte)((msw1.BufferSize == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 5] = (byte)((msw1.BusyCondition == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 4] = (byte)((msw1.ReceiveError == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 3] = (byte)((msw1.CRmode == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 2] = (byte)0x30;
            SetCmd[ofs2 + 1] = (byte)((msw1.DSRSignal == 0) ? 0x30 : 0x31);
            SetCmd[ofs2] = (byte)((msw1.InitSignal == 0) ? 0x30 : 0x31);
            // Steps of 9 skip eight characters and the next switch number, so groups start at 7,
            // 16, 25, 34 and 43.
            ofs2 += 9;
            SetCmd[ofs2 + 7] = (byte)0x31;
            SetCmd[ofs2 + 6] = (byte)((msw2.AutoCutter == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 5] = (byte)((msw2.SpoolPrint == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 4] = (byte)((msw2.FullColPrint == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 3] = (byte)((msw2.ResumeaftPE == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 2] = (byte)((msw2.Paperwidth == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 1] = (byte)0x30;
            SetCmd[ofs2] = (byte)((msw2.PNESensor == 0) ? 0x30 : 0x31);
            ofs2 += 9;
            SetCmd[ofs2 + 7] = (byte)((msw3.ResumCttrErr == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 6] = (byte)((msw3.ResumOpenErr == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 5] = (byte)((msw3.Parallel31Pin == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 4] = (byte)((msw3.PaperSelect == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 3] = (byte)((msw3.ColumnNumber == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 2] = (byte)0x30;
            SetCmd[ofs2 + 1] = (byte)((msw3.CBM1000Mode == 0) ? 0x30 : 0x31);
            SetCmd[ofs2] = (byte)((msw3.OpenWPrinting == 0) ? 0x30 : 0x31);
            ofs2 += 9;
            SetCmd[ofs2 + 7] = (byte)((msw4.AutoLength == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 6] = (byte)((msw4.BMSensor == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 5] = (byte)((msw4.FeedCutAtTOF == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 4] = (byte)0x30;
            SetCmd[ofs2 + 3] = (byte)0x30;
            SetCmd[ofs2 + 2] = (byte)0x30;
            SetCmd[ofs2 + 1] = (byte)0x30;
            SetCmd[ofs2] = (byte)((msw4.FullCutCmd == 0) ? 0x30 : 0x31);
            ofs2 += 9;
            SetCmd[ofs2 + 7] = (byte)((msw5.Buzzer == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 6] = (byte)0x30;
            SetCmd[ofs2 + 5] = (byte)((msw5.USBMode == 0) ? 0x30 : 0x31);
            SetCmd[ofs2 + 4] = (byte)0x30;
            SetCmd[ofs2 + 3] = (byte)0x30;
            SetCmd[ofs2 + 2] = (byte)0x30;
            SetCmd[ofs2 + 1] = (byte)((msw5.ResumPNELED == 0) ? 0x30 : 0x31);
            SetCmd[ofs2] = (byte)((msw5.FaultCondition == 0) ? 0x30 : 0x31);
            ofs2 += 8;

            // 58 is the value slot after parameter number 0x05 at 57. The later slots follow every
            // three bytes: 61, 64, 67, 70, 73.
            ofs2 += 7;
            // Inverse of the read mapping. For example, PrintDensity 3 gives 0xFFFD, stored as FD
            // FF, and PrintDensity 8 gives 2.
            SetLH(SetCmd, ofs2, PrintDensity >= 6 ? PrintDensity - 6 : 0xFFFA + PrintDensity);
            ofs2 += 3;
            SetLH(SetCmd, ofs2, PrintSpeed + 1);
            ofs2 += 3;
            SetLH(SetCmd, ofs2, HeadConducting == 0 ? 2 : 4);
            ofs2 += 3;
            SetLH(SetCmd, ofs2, KindOfPaper == 0 ? 1 : 0x101);
            ofs2 += 3;
            SetLH(SetCmd, ofs2, AckPosition + 1);
            ofs2 += 3;
            SetLH(SetCmd, ofs2, InputBufferFull + 1);
            // The baud command starts at 75, with its two length bytes at 78 and 79.
            ofs2 += 2;
            ofs2 += 3;
            // Counts the two bytes before the digits plus the digits, for example 7 for a
            // five-byte row.
            SetLH(SetCmd, ofs2, 2 + BaudCodeSize);
            ofs2 += 4;
            // Copies the template tail from 82 into SetCmd, shifted right by BaudCodeSize. The
            // source is SetStatusCmd310, so the shifted positions never read bytes this loop has
            // written.
            for (ofs3 = ofs2; ofs3 < SetCmdSize; ofs3++)
            {
                SetCmd[ofs3 + BaudCodeSize] = SetStatusCmd310[ofs3];
            }
            for (ofs3 = 0; ofs3 < BaudCodeSize; ofs3++)
            {
                SetCmd[ofs2++] = TblBaudRate[BaudRate][ofs3];
            }
            // ofs2 is now 82 + BaudCodeSize. The three value bytes land at template indices 89, 97
            // and 105, moved by the same shift.
            ofs2 += 7;
            // Not range-checked here. AnalizeData only stores 0–2, giving 0x30–0x32.
            SetCmd[ofs2] = (byte)(0x30 + Patiry);
            ofs2 += 8;
            SetCmd[ofs2] = (byte)(0x30 + FlowControl);
            ofs2 += 8;
            // 0 writes 0x37 and 1 writes 0x38.
            SetCmd[ofs2] = (byte)(0x37 + DataLength);
            ofs2 += 8;

            return SetCmd;
        }
        /// <summary>
        /// Stores the low 16 bits of Para, low byte first, at pos and pos + 1. Higher bits are
        /// dropped; 0x101 becomes 01 01.
        /// </summary>
        static void SetLH(byte[] SetCmd, int pos, int Para)
        {
            SetCmd[pos + 0] = (byte)((Para >> 0) & 0xff);
            SetCmd[pos + 1] = (byte)((Para >> 8) & 0xff);
        }
    }
}
