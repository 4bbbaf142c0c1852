/*
 * Reads this printer model's memory switches and numeric settings from the printer and writes them
 * back. ReadPrinterData checks a one-byte model reply, then sends every status query in turn. It
 * joins the replies and hands them to AnalizeData, which fills the switch structs and numeric
 * fields from ASCII-digit records. WritePrinterData works the other way: once the start command is
 * acknowledged, MakeDataSettingCmd patches the current field values into a copy of the
 * SetStatusCmd281 template, and the end command follows. SetDefault, run by the constructor,
 * supplies the values in effect before any read succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace CPPUTIL
{
    internal class CT_S281
    {
        /// <summary>
        /// ReadPrinterData stops and returns false unless the single byte received after the ID
        /// query equals this value.
        /// </summary>
        private const byte ModelID = 49;
        /// <summary>
        /// AnalizeData rejects anything shorter before it indexes the buffer; the five fixed switch
        /// records alone take 55 bytes (5 × 11).
        /// </summary>
        private const int MinStatusDataSize = 110;

        /// <summary>
        /// Each switch is a value-type struct held in a public field, so callers can change a
        /// member in place, e.g. obj.msw2.AutoCutter = 0, and the next MakeDataSettingCmd uses it.
        /// </summary>
        public MemorySwitch1 msw1;
        public MemorySwitch2 msw2;
        public MemorySwitch3 msw3;
        public MemorySwitch4 msw4;
        public MemorySwitch5 msw5;

        /// <summary>
        /// These hold small codes, not the printer's raw numbers: AnalizeData converts from raw
        /// values and MakeDataSettingCmd converts back, so the ranges that round-trip are
        /// PrintDensity 0–14, PrintSpeed 0–8, InputBufferFull 0–3 and BaudRate 0–5.
        /// </summary>
        public int PrintDensity;
        public int PrintSpeed;
        public int KindOfPaper;
        public int InputBufferFull;
        public int BaudRate;
        /// <summary>
        /// AnalizeData keeps readings 0–2 and stores 0 for any other; MakeDataSettingCmd sends it
        /// as the ASCII digit 0x30 plus this value.
        /// </summary>
        public int Patiry;
        public int FlowControl;
        public int DataLength;

        private byte[] GetPrinterIDCmd281 = new byte[] { 0x1D, 0x49, 0x31 }; //GS I 0x31
        /// <summary>
        /// ReadPrinterData sends these in array order and concatenates the replies, and AnalizeData
        /// expects the first 55 bytes of that to be the five switch records, so the order of the
        /// rows matters.
        /// </summary>
        private byte[][] GetStatusCmd281 = new byte[][]{
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x01},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x02},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x03},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x04},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x05},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x05},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x06},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x74},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xca},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x01},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x02},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x03},
            new byte[]{0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x04}
            };

        private byte[] StartSettingCmd281 = new byte[] { 0x1d, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4e };
        /// <summary>
        /// MakeDataSettingCmd copies this template. It overwrites the eight 0x30 bytes in each of
        /// the first five rows, writes two-byte values at offsets 58, 61, 64 and 67 and a length
        /// pair at 72, then inserts the baud-rate digits at offset 76. All other bytes go out
        /// unchanged.
        /// </summary>
        private byte[] SetStatusCmd281 = new byte[]
            {
                0x1d, 0x28, 0x45, 0x2e, 0x00,
                0x03,
                0x01, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                0x02, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                0x03, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                0x04, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                0x05, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                0x1d, 0x28, 0x45, 0x0d, 0x00,
                0x05, 0x05, 0x00, 0x00,
                0x06, 0x09, 0x00,
                0x74, 0x01, 0x00,
                0xca, 0x01, 0x00, 
                0x1d, 0x28, 0x45, 0x02, 0x00, 0x0b, 0x01, 
                0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x02, 0x30, 
                0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x03, 0x30,
                0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x04, 0x38,
            };

        private byte[] EndSettingCmd281 = new byte[] { 0x1d, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4f, 0x55, 0x54 };

        public CT_S281()
        {
            SetDefault();
        }
        /// <summary>
        /// Every fallback AnalizeData uses for an out-of-range reading equals the value set here,
        /// and the Reserved members get the same constants AnalizeData assigns and
        /// MakeDataSettingCmd writes, so defaults and a read-back agree.
        /// </summary>
        public void SetDefault()
        {
            msw1.PowerONInfo = 0;
            msw1.BufferSize = 0;
            msw1.BusyCondition = 0;
            msw1.ReceiveError = 0;
            msw1.CRmode = 0;
            msw1.Reserved1 = 0;
            msw1.DSRSignal = 0;
            msw1.Reserved2 = 0;

            msw2.Reserved1 = 1;
            msw2.AutoCutter = 1;
            msw2.SpoolPrint = 0;
            msw2.FullColPrint = 0;
            msw2.ResumeaftPE = 0;
            msw2.Reserved2 = 1;
            msw2.Reserved3 = 0;
            msw2.PNESensor = 1;

            msw3.ResumCttrErr = 0;
            msw3.Reserved1 = 0;
            msw3.Reserved2 = 1;
            msw3.Reserved3 = 0;
            msw3.Reserved4 = 0;
            msw3.Reserved5 = 0;
            msw3.CTS280Mode = 1;
            msw3.OpenWPrinting = 0;

            msw4.Reserved1 = 0;
            msw4.Reserved2 = 0;
            msw4.FeedCutAtTOF = 1;
            msw4.Reserved3 = 0;
            msw4.Reserved4 = 0;
            msw4.Reserved5 = 0;
            msw4.Reserved6 = 0;
            msw4.FullCutCmd = 1;

            msw5.Reserved1 = 1;
            msw5.Reserved2 = 0;
            msw5.USBMode = 1;
            msw5.Reserved3 = 0;
            msw5.Reserved4 = 0;
            msw5.Reserved5 = 0;
            msw5.ResumPNELED = 0;
            msw5.FaultCondition = 0;

            PrintDensity = 6;
            PrintSpeed = 8;
            KindOfPaper = 0;
            InputBufferFull = 0;

            BaudRate = 4;
            Patiry = 0;
            FlowControl = 0;
            DataLength = 1;
        }

        /// <summary>
        /// Returns true only when the model byte matches and the joined replies parse. If parsing
        /// fails partway, fields assigned before the failing check keep their new values.
        /// </summary>
        public bool ReadPrinterData(PrinterControl Comm)
        {
            int DataSize;
            byte[] sBuff;
            //NP1 CT cmd lsit 1.0 P183 5.3.12.-
            //NP1 CT cmd lsit 1.0 P185 5.3.12.26
            //NP1 CT cmd lsit 1.0 P186 5.3.12.27
            Comm.Write(GetPrinterIDCmd281, GetPrinterIDCmd281.GetLength(0));
            // Only one byte is read after this wait; no reply, or a byte other than ModelID, ends
            // the read before any status query is sent.
            Comm.RecvWait(PortType.LPT, 300);
            Comm.Read(1, out sBuff, out DataSize);
            if (DataSize != 1) return false;
            if (sBuff[0] != ModelID) return false;
            // Replies are appended back to back, with Ofs as the fill length, and only the first
            // Ofs bytes are passed to AnalizeData.
            byte[] pData = new byte[220];
            int Ofs = 0;
            for (int i = 0; i < GetStatusCmd281.Length; i++)
            {
                Comm.Write(GetStatusCmd281[i], GetStatusCmd281[i].Length);
                Comm.RecvWait(1);
                Comm.Read(out sBuff, out DataSize);
                // An empty reply adds nothing and the loop continues, so a silent query only
                // shortens the data; AnalizeData then decides whether the result is still usable.
                if (DataSize != 0)
                {
                    Array.Copy(sBuff, 0, pData, Ofs, DataSize);
                    Ofs += DataSize;
                }
            }
            if (AnalizeData(pData, Ofs)) return true;
            return false;
        }
        /// <summary>
        /// Parses five fixed 11-byte switch records, then variable records until DataSize is used
        /// up; each record starts with 0x37. Returns false at the first bad header, bad digit or
        /// short record.
        /// </summary>
        public bool AnalizeData(byte[] DataBuff, int DataSize)
        {
            if (DataSize < MinStatusDataSize) return false;
            int pos = 0;

            // In every switch record the eight bit characters sit at offsets 2 to 9, in the same
            // order MakeDataSettingCmd writes them at p+0 to p+7. A byte of 0x30 ('0') gives 0;
            // any other byte gives 1.
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw1.PowerONInfo = DataBuff[pos + 8 + 1] == 0x30 ? 0 : 1;
            msw1.BufferSize = DataBuff[pos + 8 + 0] == 0x30 ? 0 : 1;
            msw1.BusyCondition = DataBuff[pos + 7] == 0x30 ? 0 : 1;
            msw1.ReceiveError = DataBuff[pos + 6] == 0x30 ? 0 : 1;
            msw1.CRmode = DataBuff[pos + 5] == 0x30 ? 0 : 1;
            // Reserved members are not read from the reply; they get the constants
            // MakeDataSettingCmd always writes for them.
            msw1.Reserved1 = 0;
            msw1.DSRSignal = DataBuff[pos + 3] == 0x30 ? 0 : 1;
            msw1.Reserved2 = 0;
            // Each switch record is 11 bytes long, so the following headers are checked at 11, 22,
            // 33 and 44.
            pos += 9 + 2;

            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw2.Reserved1 = 1;
            msw2.AutoCutter = DataBuff[pos + 8] == 0x30 ? 0 : 1;
            msw2.SpoolPrint = DataBuff[pos + 6 + 1] == 0x30 ? 0 : 1;
            msw2.FullColPrint = DataBuff[pos + 6 + 0] == 0x30 ? 0 : 1;
            msw2.ResumeaftPE = DataBuff[pos + 5] == 0x30 ? 0 : 1;
            msw2.Reserved2 = 1;
            msw2.Reserved3 = 0;
            msw2.PNESensor = DataBuff[pos + 2] == 0x30 ? 0 : 1;
            pos += 9 + 2;

            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw3.ResumCttrErr = DataBuff[pos + 8 + 1] == 0x30 ? 0 : 1;
            msw3.Reserved1 = 0;
            msw3.Reserved2 = 1;
            msw3.Reserved3 = 0;
            msw3.Reserved4 = 0;
            msw3.Reserved5 = 0;
            msw3.CTS280Mode = DataBuff[pos + 2 + 1] == 0x30 ? 0 : 1;
            msw3.OpenWPrinting = DataBuff[pos + 2] == 0x30 ? 0 : 1;
            pos += 9 + 2;

            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw4.Reserved1 = 0;
            msw4.Reserved2 = 0;
            msw4.FeedCutAtTOF = DataBuff[pos + 7] == 0x30 ? 0 : 1;
            msw4.Reserved3 = 0;
            msw4.Reserved4 = 0;
            msw4.Reserved5 = 0;
            msw4.Reserved6 = 0;
            msw4.FullCutCmd = DataBuff[pos + 2] == 0x30 ? 0 : 1;
            pos += 9 + 2;
            
            if (DataBuff[pos] != 0x37 || DataBuff[pos + 1] != 0x21) return false;
            msw5.Reserved1 = 1;
            msw5.Reserved2 = 0;
            msw5.USBMode = DataBuff[pos + 7] == 0x30 ? 0 : 1;
            msw5.Reserved3 = 0;
            msw5.Reserved4 = 0;
            msw5.Reserved5 = 0;
            msw5.ResumPNELED = DataBuff[pos + 3] == 0x30 ? 0 : 1;
            msw5.FaultCondition = DataBuff[pos + 2] == 0x30 ? 0 : 1;
            pos += 9 + 2;

            // From pos 55 on, each record is 0x37 plus a type byte. Type 0x27 has a cmd of up to
            // three digits ending in 0x1F, and type 0x33 a one-digit cmd. Both then carry a value
            // of up to five digits ending in a 0x00 byte.
            while (pos < DataSize)
            {
                // The smallest record has six bytes (header, type, one cmd digit, separator, one
                // value digit, terminator), so a shorter tail makes the parse fail.
                if (pos + 6 > DataSize) return false;
                if (DataBuff[pos] != 0x37) return false;
                int cmd;
                if (DataBuff[pos + 1] == 0x27)
                {
                    pos += 2;
                    if (!AnalizeParam(DataBuff, DataSize,3, 0x1f, ref pos, out cmd)) return false;
                    int para = 0;
                    if (!AnalizeParam(DataBuff, DataSize, 5, 0x00, ref pos, out para)) return false;
                    // Unrecognised cmd numbers are still fully parsed, so pos stays in step with
                    // the next record.
                    switch (cmd)
                    {
                        case 0x05:
                            // Two raw ranges map onto one scale: 0xFFFA–0xFFFF give 0–5 and 0–8
                            // give 6–14. E.g. the digits 65533 parse to 0xFFFD and give 3, while
                            // the value 2 gives 8.
                            if (0xfffa <= para && para <= 0xffff)
                            {
                                PrintDensity = para - 0xfffa;
                            }
                            else if (0x0000 <= para && para <= 0x0008)
                            {
                                PrintDensity = para + 0x0006;
                            }
                            else
                            {
                                PrintDensity = 0x06;
                            }
                            break;

                        case 0x06:
                            // Raw 1–9 becomes 0–8, e.g. 5 gives 4; MakeDataSettingCmd adds the 1
                            // back.
                            if (0x0001 <= para && para <= 0x0009)
                            {
                                PrintSpeed = para - 0x0001;
                            }
                            else
                            {
                                PrintSpeed = 0x08;
                            }
                            break;

                        case 0x74:
                            // Only exactly 0x0101 (257) gives 1; every other value, including
                            // other nonzero ones, gives 0.
                            if (para == 0x0101)
                            {
                                KindOfPaper = 1;
                            }
                            else
                            {
                                KindOfPaper = 0;
                            }
                            break;
                        case 0xca:
                            // Raw 1–4 becomes 0–3; MakeDataSettingCmd adds the 1 back.
                            if (0x0001 <= para && para <= 0x0004)
                            {
                                InputBufferFull = para - 0x0001;
                            }
                            else
                            {
                                InputBufferFull = 0;
                            }
                            break;
                        default:
                            break; 
                    }
                }
                else if (DataBuff[pos + 1] == 0x33)
                {
                    pos += 2;
                    if (!AnalizeParam(DataBuff, DataSize, 1, 0x1f, ref pos, out cmd)) return false;
                    int para = 0;
                    if (!AnalizeParam(DataBuff, DataSize, 5, 0x00, ref pos, out para)) return false;

                    switch (cmd)
                    {
                        case 0x01:
                            // Each index is the position of the same rate in BaudRateList in
                            // MakeDataSettingCmd, e.g. 9600 gives 3; an unlisted rate falls back
                            // to 4.
                            switch (para)
                            {
                                case 1200: BaudRate = 0; break;
                                case 2400: BaudRate = 1; break;
                                case 4800: BaudRate = 2; break;
                                case 9600: BaudRate = 3; break;
                                case 19200: BaudRate = 4; break;
                                case 38400: BaudRate = 5; break;
                                default: BaudRate = 4; break;
                            }
                            break;
                        case 0x02:
                            if (para < 0x0000 || 0x0002 < para)
                            {
                                Patiry = 0;
                            }
                            else
                            {
                                Patiry = para;
                            }
                            break;
                        case 0x03:
                            if (para == 0x0001)
                            {
                                FlowControl = 1;
                            }
                            else
                            {
                                FlowControl = 0;
                            }
                            break;
                        case 0x04:
                            // Raw 7 maps to 0 and any other value to 1. MakeDataSettingCmd writes
                            // these as '7' and '8'.
                            if (para == 0x0007)
                            {
                                DataLength = 0;
                            }
                            else
                            {
                                DataLength = 1;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    return false; // 不明なデータを受信した
                }
            }
            return true;
        }

        // 位置情報から文字(Separator)までを数値に変換する
        //   0x1F: 区切り文字列は 0x1Fで固定
        private static bool AnalizeParam(byte[] DataBuff, int MaxBuffSize, int MaxOfs, byte Separator, ref int pos, out int cmd)
        {
            // Reads ASCII decimal digits from pos up to Separator, never reaching MaxBuffSize. On
            // success pos points just past the separator: e.g. '1','2','0','0',0x00 at pos 60
            // gives 1200 and moves pos to 65. On failure pos is left unchanged.
            cmd = 0;
            if (MaxBuffSize <= pos) return false;

            int i = 0;
            while (DataBuff[pos+i] != Separator)
            {
                int digit = DataBuff[pos+i] - '0';
                if (digit < 0 || 9 < digit) return false;

                cmd *= 10;
                cmd+=digit;
                i += 1;

                if (MaxBuffSize <= pos+i) return false;
                // This check trips only when i reaches MaxOfs+1, so exactly MaxOfs digits are
                // still accepted: with MaxOfs 5, 65535 passes and a sixth digit fails.
                if (i > MaxOfs) return false;
            }

            // A separator right at pos means no digits, which is rejected rather than read as 0.
            if (i == 0) return false;
            pos = (pos + i) + 1;
            return true;
        }

        /// <summary>
        /// Sends the start, settings and end commands in that order. Only the start reply is
        /// checked, and it must be exactly three bytes, so true means just that the start was
        /// acknowledged.
        /// </summary>
        public bool WritePrinterData(PrinterControl cp)
        {
            int DataSize;
            byte[] RecvData;

            cp.Write(StartSettingCmd281, StartSettingCmd281.GetLength(0));
            cp.RecvWait(PortType.LPT, 600);
            cp.Read(3, out RecvData, out DataSize);
            if (DataSize != 3)
            {
                return false;
            }

            // RecvData is reused here to hold the built command, not a reply.
            RecvData = MakeDataSettingCmd();
            cp.Write(RecvData, RecvData.GetLength(0));

            cp.Write(EndSettingCmd281, EndSettingCmd281.GetLength(0));
    
            return true;
        }

        /// <summary>
        /// Builds the settings command from the current fields on a copy of SetStatusCmd281,
        /// lengthened by the number of baud digits; e.g. 19200 makes the 100-byte template 105
        /// bytes. BaudRate must be 0–5, because it indexes BaudRateList directly.
        /// </summary>
        public byte[] MakeDataSettingCmd()
        {
            byte[][] BaudRateList = new byte[][] { 
                new byte[] { 49, 50, 48, 48},      // "1200"
                new byte[] { 50, 52, 48, 48},      // "2400"
                new byte[] { 52, 56, 48, 48},      // "4800"
                new byte[] { 57, 54, 48, 48},      // "9600"
                new byte[] { 49, 57, 50, 48, 48},  // "19200"
                new byte[] { 51, 56, 52, 48, 48},  // "38400"
            };
            int BaudDigitCount = BaudRateList[BaudRate].GetLength(0);
            int TemplateSize = SetStatusCmd281.GetLength(0);

            byte[] Result = new byte[TemplateSize + BaudDigitCount];
            SetStatusCmd281.CopyTo(Result, 0);

            // All offsets below are fixed template positions; p starts at 7, the first of the
            // eight bytes for switch 1.
            int p = 0;
            //NP1 CT cmd list 1.0 P.264 5.4.12.11(B) Memory SW 1 Setting
            p += 7;
            // The eight characters are written in reverse member order: the struct's first member
            // lands at p+7 and its last at p+0. Any nonzero member value is written as '1'.
            Result[p + 7] = (byte)((msw1.PowerONInfo == 0) ? 0x30 : 0x31);
            Result[p + 6] = (byte)((msw1.BufferSize == 0) ? 0x30 : 0x31);
            Result[p + 5] = (byte)((msw1.BusyCondition == 0) ? 0x30 : 0x31);
            Result[p + 4] = (byte)((msw1.ReceiveError == 0) ? 0x30 : 0x31);
            Result[p + 3] = (byte)((msw1.CRmode == 0) ? 0x30 : 0x31);
            Result[p + 2] = (byte)(0x30);
            Result[p + 1] = (byte)((msw1.DSRSignal == 0) ? 0x30 : 0x31);
            Result[p + 0] = (byte)(0x30);
            // Blocks are nine bytes apart, so switches 2 to 5 start at 16, 25, 34 and 43.
            p += 9;

            //NP1 CT cmd list 1.0 P.264 5.4.12.11(C) Memory SW 2 Setting
            Result[p + 7] = (byte)0x31;
            Result[p + 6] = (byte)((msw2.AutoCutter == 0) ? 0x30 : 0x31);
            Result[p + 5] = (byte)((msw2.SpoolPrint == 0) ? 0x30 : 0x31);
            Result[p + 4] = (byte)((msw2.FullColPrint == 0) ? 0x30 : 0x31);
            Result[p + 3] = (byte)((msw2.ResumeaftPE == 0) ? 0x30 : 0x31);
            Result[p + 2] = (byte)0x31;
            Result[p + 1] = (byte)0x30;
            Result[p + 0] = (byte)((msw2.PNESensor == 0) ? 0x30 : 0x31);
            p += 9;

            //NP1 CT cmd list 1.0 P.264 5.4.12.11(D) Memory SW 3 Setting
            Result[p + 7] = (byte)((msw3.ResumCttrErr == 0) ? 0x30 : 0x31);
            Result[p + 6] = (byte)0x30;
            Result[p + 5] = (byte)0x31;
            Result[p + 4] = (byte)0x30;
            Result[p + 3] = (byte)0x30;
            Result[p + 2] = (byte)0x30;
            Result[p + 1] = (byte)((msw3.CTS280Mode == 0) ? 0x30 : 0x31);
            Result[p + 0] = (byte)((msw3.OpenWPrinting == 0) ? 0x30 : 0x31);
            p += 9;

            //NP1 CT cmd list 1.0 P.265 5.4.12.11(E) Memory SW 4 Setting
            Result[p + 7] = (byte)0x30;
            Result[p + 6] = (byte)0x30;
            Result[p + 5] = (byte)((msw4.FeedCutAtTOF == 0) ? 0x30 : 0x31);
            Result[p + 4] = (byte)0x30;
            Result[p + 3] = (byte)0x30;
            Result[p + 2] = (byte)0x30;
            Result[p + 1] = (byte)0x30;
            Result[p + 0] = (byte)((msw4.FullCutCmd == 0) ? 0x30 : 0x31);
            p += 9;

            //NP1 CT cmd list 1.0 P.265 5.4.12.11(F) Memory SW 5 Setting
            Result[p + 7] = (byte)0x31;
            Result[p + 6] = (byte)0x30;
            Result[p + 5] = (byte)((msw5.USBMode == 0) ? 0x30 : 0x31);
            Result[p + 4] = (byte)0x30;
            Result[p + 3] = (byte)0x30;
            Result[p + 2] = (byte)0x30;
            Result[p + 1] = (byte)((msw5.ResumPNELED == 0) ? 0x30 : 0x31);
            Result[p + 0] = (byte)((msw5.FaultCondition == 0) ? 0x30 : 0x31);
            // From 43, this step and the next reach 58, where the first little-endian value goes;
            // the later slots are 61, 64 and 67.
            p += 8;

            p += 7;
            // Inverse of the AnalizeData density mapping: 3 gives 0xFFFD and 10 gives 4.
            SetLH(Result, p, (PrintDensity >= 6) ? PrintDensity - 0x06 : 0xfffa + PrintDensity);
            p += 3;
            SetLH(Result, p, PrintSpeed + 0x0001);
            p += 3;
            SetLH(Result, p, (KindOfPaper == 0) ? 0x0001 : 0x101);
            p += 3;
            SetLH(Result, p, InputBufferFull + 0x0001);
            p += 5;
            // Written at 72 as 2 plus the digit count, e.g. 7 for 19200.
            SetLH(Result, p, 2 + BaudDigitCount);
            p += 4;

            //残っている固定データ部をコピーする
            for (int i = p; i < TemplateSize; i++)
            {
                // The source is the template rather than Result, so shifting the bytes from 76 on
                // up by the digit count never reads a byte already moved; the digits then fill 76
                // onward.
                Result[i + BaudDigitCount] = SetStatusCmd281[i];
            }

            //通信速度定データを作成する
            for (int i = 0; i < BaudDigitCount; i++)
            {
                // After this loop p is 76 plus the digit count, so the three single-byte values
                // below sit at their template offsets (83, 91, 99) plus that count.
                Result[p++] = BaudRateList[BaudRate][i];
            }

            p += 7;
            Result[p] = (byte)(0x30 + Patiry);

            p += 8;
            Result[p] = (byte)(0x30 + FlowControl);

            p += 8;
            Result[p] = (byte)(0x37 + DataLength);

            p += 8;
            return Result;
        }

        /// <summary>
        /// Stores Para as a 16-bit little-endian pair, low byte first: 0xFFFD gives 0xFD then 0xFF.
        /// Bits above 16 are dropped.
        /// </summary>
        private static void SetLH(byte[] SetCmd, int pos, int Para)
        {
            SetCmd[pos] = (byte)(Para & 0xFF);
            SetCmd[pos + 1] = (byte)((Para >> 8) & 0xFF);
        }

        /// <summary>
        /// AnalizeData stores 0 or 1 in each member; MakeDataSettingCmd writes 0 as '0' and any
        /// other value as '1'.
        /// </summary>
        public struct MemorySwitch1
        {
            public int PowerONInfo;
            public int BufferSize;
            public int BusyCondition;
            public int ReceiveError;
            public int CRmode;
            public int Reserved1;
            public int DSRSignal;
            public int Reserved2;
        };
        public struct MemorySwitch2
        {
            public int Reserved1;
            public int AutoCutter;
            public int SpoolPrint;
            public int FullColPrint;
            public int ResumeaftPE;
            public int Reserved2;
            public int Reserved3;
            public int PNESensor;
        };
        public struct MemorySwitch3
        {
            public int ResumCttrErr;
            public int Reserved1;
            public int Reserved2;
            public int Reserved3;
            public int Reserved4;
            public int Reserved5;
            public int CTS280Mode;
            public int OpenWPrinting;
        };
        public struct MemorySwitch4
        {
            public int Reserved1;
            public int Reserved2;
            public int FeedCutAtTOF;
            public int Reserved3;
            public int Reserved4;
            public int Reserved5;
            public int Reserved6;
            public int FullCutCmd;
        };
        public struct MemorySwitch5
        {
            public int Reserved1;
            public int Reserved2;
            public int USBMode;
            public int Reserved3;
            public int Reserved4;
            public int Reserved5;
            public int ResumPNELED;
            public int FaultCondition;
        };
    }
}
