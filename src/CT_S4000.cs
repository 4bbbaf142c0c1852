/*
 * Reads and writes the configuration of one printer model over a PrinterControl link, keeping
 * every setting in public fields of CT_S4000. ReadPrinterData checks a one-byte model ID, sends a
 * fixed list of status queries, joins the replies into one buffer and passes it to AnalizeData,
 * which overwrites the switch structs and numeric fields by parsing ASCII decimal records with
 * AnalizeParam. WritePrinterData goes the other way: it sends a start command, needs a three-byte
 * reply, then sends a command built by MakeDataSettingCmd or MakeDataSettingCmd_NoNV from the
 * current fields, followed by an end command. Both builders copy a byte template, patch values at
 * fixed offsets with SetLH and splice in a baud rate string of varying length, so the templates
 * and the offset arithmetic must change together. SetDefault, run by the constructor, gives every
 * public setting a starting value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CPPUTIL
{
    /// <summary>
    /// The public fields are both the output of ReadPrinterData and the input of WritePrinterData,
    /// so callers read or edit them between those two calls.
    /// </summary>
    class CT_S4000
    {
        #region "宣言"
        /// <summary>
        /// Compared with the single byte the printer returns for GetPrinterIDCmd4000; any other
        /// byte makes ReadPrinterData return false before any status query is sent.
        /// </summary>
        private const byte ModelID = 0x55;
        /// <summary>
        /// AnalizeData rejects a joined reply shorter than this before indexing, which covers the
        /// 55 bytes it reads at fixed positions for the five switch records (5 × 11).
        /// </summary>
        private const int MinStatusDataSize = 152;
        #endregion

        #region "構造体"
        /// <summary>
        /// Each field holds 0 or 1 for one character of the first switch string. In both reading
        /// and writing, the first field maps to the last of the eight characters and the last field
        /// to the first; Reserved is forced to 0 on read and always sent as '0'.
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
        /// <summary>
        /// Same reversed character order as MemorySwitch1. Reserved1 is forced to 1 on read and
        /// always sent as '1'; Reserved2 and Reserved3 are forced to 0 and sent as '0'.
        /// </summary>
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
        }
        /// <summary>
        /// Reserved1 to Reserved4 are forced to 0 on read and sent as '0'; only ResumCttrErr,
        /// Parallel31Pin, CBM1000Mode and OpenWPrinting carry values taken from the printer.
        /// </summary>
        public struct MemorySwitch3
        {
            public int ResumCttrErr;
            public int Reserved1;
            public int Parallel31Pin;
            public int Reserved2;
            public int Reserved3;
            public int Reserved4;
            public int CBM1000Mode;
            public int OpenWPrinting;
        }
        /// <summary>
        /// Reserved4 and Reserved5 are forced to 0 on read and sent as '0'; the other six fields
        /// round-trip through the printer's characters.
        /// </summary>
        public struct MemorySwitch4
        {
            public int PaperLength;
            public int PoweOnTOF;
            public int FeedCutAtTOF;
            public int PaperSelect;
            public int PositionDetect;
            public int Reserved4;
            public int Reserved5;
            public int FullCutCmd;
        }
        /// <summary>
        /// Reserved takes its value from the printer's character on read, but both builders always
        /// send '0' in its place; Nouse1 and Nouse2 are forced to 0 on read and sent as '0'.
        /// </summary>
        public struct MemorySwitch5
        {
            public int Buzzer;
            public int LinePitch;
            public int USBMode;
            public int Reserved;
            public int PowerOffInfo;
            public int Nouse1;
            public int Nouse2;
            public int FaultCondition;
        }
        #endregion


        /// <summary>
        /// Filled by AnalizeData from the first five records of the joined reply and turned back
        /// into '0'/'1' characters by both command builders.
        /// </summary>
        public MemorySwitch1 msw1;
        public MemorySwitch2 msw2;
        public MemorySwitch3 msw3;
        public MemorySwitch4 msw4;
        public MemorySwitch5 msw5;

        /// <summary>
        /// Each numeric setting is stored as a small index rather than the printer's own value;
        /// AnalizeData maps the printer value to the index and the builders map it back, e.g.
        /// NvMemorySize 3 is sent as 4 and PrintSpeed 8 as 9.
        /// </summary>
        public int NvMemorySize;            // NVメモリ容量
        public int NvGraphicsMemorySize;    // NV画像メモリ容量
        public int PaperWidth;              // 用紙巾
        public int PrintDensity;            // 印字密度
        public int PrintSpeed;              // 印字速度
        public int KindOfPaper;             // 用紙種
        public int AckPosition;             // Ack/Busyタイミング
        public int InputBufferFull;         // 入力バッファフル禁止データ
        public int DmaControl;              // COM DMA Control
        public int VComFlowControl;         // Virtual COM Flow Control
        /// <summary>
        /// Indexes the seven-entry baud rate table in the builders, so only 0 to 6 are valid; any
        /// other value makes the builders throw IndexOutOfRangeException.
        /// </summary>
        public int BaudRate;                // ボーレート
        /// <summary>
        /// Sent as the character '0' plus this index, so AnalizeData keeps it in 0 to 2 and
        /// FlowControl in 0 or 1.
        /// </summary>
        public int Patiry;                  // パリディ
        public int FlowControl;             // フロー制御
        public int DataLength;              // データ長


        /// <summary>
        /// ReadPrinterData accepts only a reply of exactly one byte equal to ModelID.
        /// </summary>
        private byte[] GetPrinterIDCmd4000 = {
            0x1D, 0x49, 0x31
        };

        /// <summary>
        /// Sent in this order and the replies are concatenated. AnalizeData reads the first 55
        /// bytes of the joined reply as five 11-byte switch records, so the queries that produce
        /// them must stay at the front. The final bytes of the second group equal the numbers
        /// handled in AnalizeData's 0x27 branch (0x74 = 116, 0xC9 = 201, 0xCA = 202, 0xD4 = 212,
        /// 0xD5 = 213), and those of the last group equal the cases 1 to 4 of its 0x33 branch.
        /// </summary>
        private byte[][] GetStatusCmd4000 = {
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x01},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x02},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x03},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x04},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x05},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x01},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x02},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x03},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x05},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x06},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x74},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0xC9},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0xCA},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0xD4},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0xD5},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x0C, 0x01},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x0C, 0x02},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x0C, 0x03},
			new byte[]{0x1D, 0x28, 0x45, 0x02, 0x00, 0x0C, 0x04},
        };

        /// <summary>
        /// WritePrinterData sends this first and needs a three-byte reply before it sends the
        /// settings.
        /// </summary>
        private byte[] StartSettingCmd4000 = {
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4E // "IN"
        };
        /// <summary>
        /// Copied by MakeDataSettingCmd, never edited in place. The eight '0' characters after each
        /// switch number are overwritten from msw1 to msw5, the two bytes after each parameter
        /// number get a low/high value, and the baud rate digits are spliced in after the 0x0B 0x01
        /// pair. The size bytes after the headers match the content: 0x2E is 46 = 1 + 5 × 9 and
        /// 0x1F is 31 = 1 + 10 × 3, so adding or removing an entry means changing them and the
        /// builder's offsets.
        /// </summary>
        private byte[] SetStatusCmd4000 = {
            0x1D, 0x28, 0x45, 0x2E, 0x00, 0x03,
            0x01, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 1
            0x02, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 2
            0x03, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 3
            0x04, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 4
            0x05, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 5

            0x1D, 0x28, 0x45, 0x1F, 0x00, 0x05,
            0x01, 0x06, 0x00,   // データ先頭位置NVメモリ容量
            0x02, 0x06, 0x00,   // データ先頭位置NV画像メモリ容量
            0x03, 0x0B, 0x00,   // データ先頭位置用紙紙巾（72mm）
            0x05, 0x00, 0x00,   // データ先頭位置印字密度（0.0）
            0x06, 0x09, 0x00,   // データ先頭位置印字速度（8）
            0x74, 0x01, 0x00,   // データ先頭位置用紙種（ロール）
            0xC9, 0x01, 0x00,   // データ先頭位置Ack/Busyタイミング(Ack)
            0xCA, 0x01, 0x00,   // データ先頭位置入力バッファフル禁止データ
            0xD4, 0x01, 0x00,   // データ先頭位置COM DMA Control
            0xD5, 0x01, 0x00,   // データ先頭位置Virtual COM Flow Control
            0x1D, 0x28, 0x45, 0x02, 0x00, 0x0B, 0x01,   // ボーレート(パラメータは後から挿入)
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x02, 0x30,  // パリディ
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x03, 0x30,  // フロー制御
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x04, 0x38,  // データ長
        };

        /// <summary>
        /// Same layout as SetStatusCmd4000 without the two NV memory entries, so its size byte is
        /// 0x19 = 25 = 1 + 8 × 3 and MakeDataSettingCmd_NoNV patches every later value six bytes
        /// earlier.
        /// </summary>
        private byte[] SetStatusCmd4000_NoNV = {
            0x1D, 0x28, 0x45, 0x2E, 0x00, 0x03,
            0x01, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 1
            0x02, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 2
            0x03, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 3
            0x04, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 4
            0x05, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,   // 00000000Memory Switch 5

            0x1D, 0x28, 0x45, 0x19, 0x00, 0x05,                 // 設定コマンド：データサイズ、パラメータ数
            0x03, 0x0B, 0x00,   // データ先頭位置用紙紙巾（72mm）
            0x05, 0x00, 0x00,   // データ先頭位置印字密度（0.0）
            0x06, 0x09, 0x00,   // データ先頭位置印字速度（8）
            0x74, 0x01, 0x00,   // データ先頭位置用紙種（ロール）
            0xC9, 0x01, 0x00,   // データ先頭位置Ack/Busyタイミング(Ack)
            0xCA, 0x01, 0x00,   // データ先頭位置入力バッファフル禁止データ
            0xD4, 0x01, 0x00,   // データ先頭位置COM DMA Control
            0xD5, 0x01, 0x00,   // データ先頭位置Virtual COM Flow Control
            0x1D, 0x28, 0x45, 0x02, 0x00, 0x0B, 0x01,   // ボーレート(パラメータは後から挿入)
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x02, 0x30,  // パリディ
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x03, 0x30,  // フロー制御
            0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x04, 0x38,  // データ長
        };

        /// <summary>
        /// Sent straight after the settings command; no reply is read for it.
        /// </summary>
        private byte[] EndSettingCmd4000 = {
            0x1D, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4F, 0x55, 0x54    // "OUT"
        };


        #region "コンストラクタ"
        /// <summary>
        /// Starting from SetDefault values means the builders can be called before any successful
        /// read.
        /// </summary>
        public CT_S4000()
        {
            SetDefault();
        }
        #endregion
        /// <summary>
        /// プリンタのステータスデータを初期化する。
        /// </summary>
        public void SetDefault()
        {
            #region "メモリスイッチ"
            msw1.PowerONInfo = 0;
            msw1.BufferSize = 0;
            msw1.BusyCondition = 0;
            msw1.ReceiveError = 0;
            msw1.CRmode = 0;
            msw1.Reserved = 0;
            msw1.DSRSignal = 0;
            msw1.InitSignal = 0;

            // Reserved1 starts at 1 to match what AnalizeData always stores and what the builders
            // always send.
            msw2.Reserved1 = 1;
            msw2.AutoCutter = 1;
            msw2.SpoolPrint = 0;
            msw2.FullColPrint = 0;
            msw2.ResumeaftPE = 0;
            msw2.Reserved2 = 0;
            msw2.Reserved3 = 0;
            msw2.PNESensor = 0;

            msw3.ResumCttrErr = 0;
            msw3.Reserved1 = 0;
            msw3.Parallel31Pin = 0;
            msw3.Reserved2 = 0;
            msw3.Reserved3 = 0;
            msw3.Reserved4 = 0;
            msw3.CBM1000Mode = 1;
            msw3.OpenWPrinting = 0;

            msw4.PaperLength = 0;
            msw4.PoweOnTOF = 0;
            msw4.FeedCutAtTOF = 1;
            msw4.PaperSelect = 0;
            msw4.PositionDetect = 0;
            msw4.Reserved4 = 0;
            msw4.Reserved5 = 0;
            msw4.FullCutCmd = 1;

            msw5.Buzzer = 0;
            msw5.LinePitch = 0;
            msw5.USBMode = 1;
            msw5.Reserved = 0;
            msw5.PowerOffInfo = 0;
            msw5.Nouse1 = 0;
            msw5.Nouse2 = 0;
            msw5.FaultCondition = 0;
            #endregion

            // These defaults are indexes in the same scale AnalizeData produces, e.g. PrintDensity
            // 6 is sent as 0 and PrintSpeed 8 as 9.
            NvMemorySize = 3;           // 192kB
            NvGraphicsMemorySize = 6;
            PaperWidth = 7;             // 80mm
            PrintDensity = 6;
            PrintSpeed = 8;
            KindOfPaper = 0;            // Roll
            AckPosition = 0;            // Ack
            InputBufferFull = 0;        // XON/XOFF
            DmaControl = 0;             // Disable
            VComFlowControl = 0;        // XON/XOFF
            BaudRate = 3;               // 19200bps
            Patiry = 0;                 // Non
            FlowControl = 0;            // Xon/Xoff
            DataLength = 1;             // 8bit
        }

        /// <summary>
        /// プリンタからステータスデータを取得する。
        /// </summary>
        /// <param name="Comm">プリンタとの通信クラスObject</param>
        /// <returns>コマンド送信が成功したかどうか。True = 成功、False = 失敗</returns>
        public bool ReadPrinterData(PrinterControl Comm)
        {
            // Receives the ID reply first and then each status reply in turn.
            byte[] DataBuffPtr;
            int GetSize;

            // プリンタに識別IDを要求する 
            Comm.Write(GetPrinterIDCmd4000, GetPrinterIDCmd4000.GetLength(0));
            // Read asks for exactly one byte; a missing reply, or a byte other than ModelID, ends
            // the method with false.
            Comm.RecvWait(1);
            Comm.Read(1, out DataBuffPtr, out GetSize);
            if (GetSize != 1) return (false);	// 取得エラー
            if (DataBuffPtr[0] != ModelID) return (false);	// 機種間違いエラー

            // プリンタにステータスを要求する
            byte[] GetStatusBuff = new byte[300 + 4];
            // Replies are appended back to back in the fixed 304-byte GetStatusBuff; DataSize
            // counts the valid bytes and is what AnalizeData treats as the end.
            int DataSize = 0;
            // Queries go out one at a time, each followed by a wait and a read. A query with no
            // reply adds nothing, so a silent printer shows up only as a short or misaligned
            // buffer that AnalizeData rejects.
            for (int i = 0; i < GetStatusCmd4000.Length; i++)
            {
                Comm.Write(GetStatusCmd4000[i], GetStatusCmd4000[i].Length);
                Comm.RecvWait(1);
                Comm.Read(out DataBuffPtr, out GetSize);
                if (GetSize != 0)	// データ受信
                {
                    System.Array.Copy(DataBuffPtr, 0, GetStatusBuff, DataSize, GetSize);
                    DataSize += GetSize;
                }
            }
            // AnalizeData both checks and stores, so a false here can leave some fields already
            // holding new values.
            if (AnalizeData(GetStatusBuff, DataSize) == false) return (false);  // 読込み失敗

            return (true);	// 成功
        }

        /// <summary>
        /// プリンタから取得したステータスデータを解析する。
        /// </summary>
        /// <param name="DataBuff">プリンタから取得したデータ配列</param>
        /// <param name="DataSize">プリンタから取得したデータサイズ[byte]</param>
        /// <returns>解析が成功したかどうか。True = 成功、False = 失敗</returns>
        public bool AnalizeData(byte[] DataBuff, int DataSize)
        {
            // Parses the joined reply in two stages: five fixed 11-byte switch records, then a run
            // of parameter records until DataSize is used up. Fields are written as each record is
            // parsed, so a false return can leave earlier fields updated and later ones unchanged.
            if (DataSize < MinStatusDataSize) return (false);

            int Ofs = 0;
            // Each switch record must start with the bytes 0x37 0x21; the same check runs again
            // before each later record.
            if (DataBuff[Ofs] != 0x37 || DataBuff[Ofs + 1] != 0x21) return (false);  // データエラー

            #region "機能1の設定値"
            // The characters sit at Ofs+2 to Ofs+9. Any byte other than 0x30 ('0') counts as 1,
            // not only '1'. Ofs+4 is not read because Reserved is forced to 0.
            msw1.PowerONInfo = (DataBuff[Ofs + 9] == 0x30) ? 0 : 1;
            msw1.BufferSize = (DataBuff[Ofs + 8] == 0x30) ? 0 : 1;
            msw1.BusyCondition = (DataBuff[Ofs + 7] == 0x30) ? 0 : 1;
            msw1.ReceiveError = (DataBuff[Ofs + 6] == 0x30) ? 0 : 1;
            msw1.CRmode = (DataBuff[Ofs + 5] == 0x30) ? 0 : 1;
            msw1.Reserved = 0;
            msw1.DSRSignal = (DataBuff[Ofs + 3] == 0x30) ? 0 : 1;
            msw1.InitSignal = (DataBuff[Ofs + 2] == 0x30) ? 0 : 1;
            // Each record is 11 bytes: two header bytes, eight characters and one byte that is not
            // examined, so the second record starts at 11 and the fifth at 44.
            Ofs += 11;
            #endregion

            #region "機能2の設定値"
            if (DataBuff[Ofs] != 0x37 || DataBuff[Ofs + 1] != 0x21) return (false);  // データエラー

            // Reserved1 is forced to 1, and Ofs+9, Ofs+4 and Ofs+3 are not read.
            msw2.Reserved1 = 1;
            msw2.AutoCutter = (DataBuff[Ofs + 8] == 0x30) ? 0 : 1;
            msw2.SpoolPrint = (DataBuff[Ofs + 7] == 0x30) ? 0 : 1;
            msw2.FullColPrint = (DataBuff[Ofs + 6] == 0x30) ? 0 : 1;
            msw2.ResumeaftPE = (DataBuff[Ofs + 5] == 0x30) ? 0 : 1;
            msw2.Reserved2 = 0;
            msw2.Reserved3 = 0;
            msw2.PNESensor = (DataBuff[Ofs + 2] == 0x30) ? 0 : 1;
            Ofs += 11;
            #endregion

            #region "機能3の設定値"
            if (DataBuff[Ofs] != 0x37 || DataBuff[Ofs + 1] != 0x21) return (false);  // データエラー

            // Only Ofs+9, Ofs+7, Ofs+3 and Ofs+2 are read; the reserved positions are ignored.
            msw3.ResumCttrErr = (DataBuff[Ofs + 9] == 0x30) ? 0 : 1;
            msw3.Reserved1 = 0;
            msw3.Parallel31Pin = (DataBuff[Ofs + 7] == 0x30) ? 0 : 1;
            msw3.Reserved2 = 0;
            msw3.Reserved3 = 0;
            msw3.Reserved4 = 0;
            msw3.CBM1000Mode = (DataBuff[Ofs + 3] == 0x30) ? 0 : 1;
            msw3.OpenWPrinting = (DataBuff[Ofs + 2] == 0x30) ? 0 : 1;
            Ofs += 11;
            #endregion

            #region "機能4の設定値"
            if (DataBuff[Ofs] != 0x37 || DataBuff[Ofs + 1] != 0x21) return (false);  // データエラー

            // Ofs+4 and Ofs+3 are not read, matching the two reserved fields.
            msw4.PaperLength = (DataBuff[Ofs + 9] == 0x30) ? 0 : 1;
            msw4.PoweOnTOF = (DataBuff[Ofs + 8] == 0x30) ? 0 : 1;
            msw4.FeedCutAtTOF = (DataBuff[Ofs + 7] == 0x30) ? 0 : 1;
            msw4.PaperSelect = (DataBuff[Ofs + 6] == 0x30) ? 0 : 1;
            msw4.PositionDetect = (DataBuff[Ofs + 5] == 0x30) ? 0 : 1;
            msw4.Reserved4 = 0;
            msw4.Reserved5 = 0;
            msw4.FullCutCmd = (DataBuff[Ofs + 2] == 0x30) ? 0 : 1;
            Ofs += 11;
            #endregion

            #region "機能5の設定値"
            if (DataBuff[Ofs] != 0x37 || DataBuff[Ofs + 1] != 0x21) return (false);  // データエラー

            // Unlike the other records, the Reserved field here is read from Ofs+6; only Ofs+4 and
            // Ofs+3 are skipped.
            msw5.Buzzer = (DataBuff[Ofs + 9] == 0x30) ? 0 : 1;
            msw5.LinePitch = (DataBuff[Ofs + 8] == 0x30) ? 0 : 1;
            msw5.USBMode = (DataBuff[Ofs + 7] == 0x30) ? 0 : 1;
            msw5.Reserved = (DataBuff[Ofs + 6] == 0x30) ? 0 : 1;
            msw5.PowerOffInfo = (DataBuff[Ofs + 5] == 0x30) ? 0 : 1;
            msw5.Nouse1 = 0;
            msw5.Nouse2 = 0;
            msw5.FaultCondition = (DataBuff[Ofs + 2] == 0x30) ? 0 : 1;
            Ofs += 11;
            #endregion

            // After the 55 switch bytes, each record is 0x37, a type byte, a decimal number ended
            // by 0x1F and a decimal value ended by 0x00. AnalizeParam never moves Ofs past
            // DataSize, so the loop ends exactly on it.
            while (Ofs < DataSize)
            {
                // At least six bytes must remain, the shortest possible record: marker, type, one
                // digit, separator, one digit, separator.
                if ((Ofs + 6) > DataSize) return (false);  // データエラー

                if (DataBuff[Ofs] != 0x37)
                {
                    return (false);  // データエラー
                }
                // Type 0x27 records allow numbers of up to three digits and values of up to five;
                // e.g. 0x37 0x27 '6' 0x1F '9' 0x00 sets PrintSpeed to 8 and moves Ofs on by six
                // bytes.
                if (DataBuff[Ofs + 1] == 0x27)  // 現状設定値の内容
                {
                    Ofs += 2;
                    int cmd;

                    if (AnalizeParam(DataBuff, DataSize, 3, 0x1F, ref Ofs, out cmd) == false) return (false);  // データエラー
                    int Data = 0;
                    if (AnalizeParam(DataBuff, DataSize, 5, 0x00, ref Ofs, out Data) == false) return (false);  // データエラー

                    // Numbers not listed here are parsed and skipped without error, so an extra
                    // reply does not fail the read.
                    switch (cmd)
                    {
                        case 1: // NV メモリ容量
                            // Printer values 1 to 4 become indexes 0 to 3; anything else falls
                            // back to 0.
                            if (1 <= Data && Data <= 4)
                            {
                                NvMemorySize = Data - 1;
                            }
                            else
                            {
                                NvMemorySize = 0;
                            }
                            break;
                        case 2: // NV 画像メモリ容量
                            // Printer values 1 to 7 become indexes 0 to 6; anything else falls
                            // back to 6.
                            if (1 <= Data && Data <= 7)
                            {
                                NvGraphicsMemorySize = Data - 1;
                            }
                            else
                            {
                                NvGraphicsMemorySize = 6;
                            }
                            break;
                        case 3: // 用紙紙巾
                            // The printer codes 1, 2, 4, 6, 7, 9, 10 and 11 become indexes 0 to 7
                            // in that order. The builders use the same table backwards, and
                            // unknown codes are stored as index 7, the same as code 11.
                            switch (Data)
                            {
                                case 1:
                                    PaperWidth = 0;
                                    break;
                                case 2:
                                    PaperWidth = 1;
                                    break;
                                case 4:
                                    PaperWidth = 2;
                                    break;
                                case 6:
                                    PaperWidth = 3;
                                    break;
                                case 7:
                                    PaperWidth = 4;
                                    break;
                                case 9:
                                    PaperWidth = 5;
                                    break;
                                case 10:
                                    PaperWidth = 6;
                                    break;
                                case 11:
                                    PaperWidth = 7;
                                    break;
                                default:
                                    PaperWidth = 7;
                                    break;
                            }
                            break;
                        case 5: // 印字密度
                            // 65530 to 65535 are the 16-bit two's-complement forms of -6 to -1 and
                            // map to 0 to 5, while 0 to 8 map to 6 to 14. E.g. 65533 gives 3, and
                            // the builders send 3 back as 65530 + 3 = 65533. Anything else becomes
                            // 6, the index for printer value 0.
                            if (65530 <= Data && Data <= 65535)
                            {
                                PrintDensity = Data - 65530;
                            }
                            else if (0 <= Data && Data <= 8)
                            {
                                PrintDensity = Data + 6;
                            }
                            else
                            {
                                PrintDensity = 6;
                            }
                            break;
                        case 6: // 印字速度
                            // Printer values 1 to 9 become 0 to 8; anything else falls back to 8.
                            if (1 <= Data && Data <= 9)
                            {
                                PrintSpeed = Data - 1;
                            }
                            else
                            {
                                PrintSpeed = 8;
                            }
                            break;
                        case 116:   // 用紙選択
                            // 0x101 (257) is the only value read as index 1; the builders send
                            // index 1 as 257 and index 0 as 1.
                            if (Data == 0x101)
                                KindOfPaper = 1;    // Liner Paper
                            else
                                KindOfPaper = 0;    // Roll
                            break;
                        case 201:   // Ack/Busy タイミング
                            // Printer values 1 to 3 become 0 to 2, and the builders send
                            // AckPosition + 1.
                            if (1 <= Data && Data <= 3)
                            {
                                AckPosition = Data - 1;
                            }
                            else
                            {
                                AckPosition = 0;
                            }
                            break;
                        case 202:   // 入力バッファフル時に禁止データ
                            // Printer values 1 to 4 become 0 to 3; anything else falls back to 0.
                            if (1 <= Data && Data <= 4)
                            {
                                InputBufferFull = Data - 1;
                            }
                            else
                            {
                                InputBufferFull = 0;
                            }
                            break;
                        case 212:   // COM DMA Control
                            // Only 2 counts as enabled here, and the builders send DmaControl + 1,
                            // i.e. 1 or 2.
                            if (Data == 2)
                                DmaControl = 1;    // Enable
                            else
                                DmaControl = 0;    // Disable
                            break;
                        case 213:   // Virtual COM Flow Control
                            // Printer values 1 to 3 become 0 to 2; anything else falls back to 0.
                            if (1 <= Data && Data <= 3)
                            {
                                VComFlowControl = Data - 1;
                            }
                            else
                            {
                                VComFlowControl = 0;
                            }
                            break;
                    }
                }
                else if (DataBuff[Ofs + 1] == 0x33) // RS232C 接続判別用
                {
                    // Type 0x33 records allow a one-digit number and a value of up to six digits,
                    // which is enough for 115200.
                    Ofs += 2;
                    int cmd;
                    if (AnalizeParam(DataBuff, DataSize, 1, 0x1F, ref Ofs, out cmd) == false) return (false);  // データエラー
                    int Data = 0;
                    if (AnalizeParam(DataBuff, DataSize, 6, 0x00, ref Ofs, out Data) == false) return (false);  // データエラー

                    switch(cmd)
                    {
                        case 1:     // ボーレート
                            // Only exact rates map to 0 to 6. The default label shares the 19200
                            // branch, so any unknown rate is stored as index 3; its position in
                            // the middle of the switch does not matter.
                            switch (Data)
                            {
                                case 2400:
                                    BaudRate = 0;
                                    break;
                                case 4800:
                                    BaudRate = 1;
                                    break;
                                case 9600:
                                    BaudRate = 2;
                                    break;
                                case 19200:
                                default:
                                    BaudRate = 3;
                                    break;
                                case 38400:
                                    BaudRate = 4;
                                    break;
                                case 57600:
                                    BaudRate = 5;
                                    break;
                                case 115200:
                                    BaudRate = 6;
                                    break;
                            }
                            break;
        					case 2: // パリディ
			                    // Stored as is and written back by the builders as '0' + Patiry.
			                    if (0 <= Data && Data <= 2)
			                    {
			                        Patiry = Data;
			                    }
			                    else
			                    {
			                        Patiry = 0;
			                    }
			                    break;
					        case 3:     // フロー制御
			                    // Only 1 is kept as 1; any other value becomes 0.
			                    if (Data == 1)
			                    {
			                        FlowControl = 1;
			                    }
			                    else
			                    {
			                        FlowControl = 0;
			                    }
			                    break;
					        case 4:     // データ長
			                    // Printer value 7 is stored as index 0, and anything else as index
			                    // 1. The write side sends '7' + index.
			                    if (Data == 7)
			                    {
			                        DataLength = 0;
			                    }
			                    else
			                    {
			                        DataLength = 1;
			                    }
			                    break;
                            // Cases 119 and 120 write the same DmaControl and VComFlowControl
                            // fields as cases 212 and 213 of the 0x27 records, so whichever record
                            // comes later in the buffer decides the stored value. Here DMA is
                            // enabled by 1, while case 212 needs 2.
                            case 119:   // RS232C DMA 通信方式
                                if (Data == 1)
                                    DmaControl = 1;    // Enable
                                else
                                    DmaControl = 0;    // Disable
                                break;
                            case 120:   // Flow Control
                                if (1 <= Data && Data <= 3)
                                {
                                    VComFlowControl = Data - 1;
                                }
                                else
                                {
                                    VComFlowControl = 0;
                                }
                                break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Any type byte other than 0x27 or 0x33 ends the parse with false.
                    return (false);  // データエラー
                }

            }
            // Reached only when every record parsed and Ofs has landed exactly on DataSize.
            return (true);	// 成功

        }
        /// <summary>
        /// 引数へ数値を格納しながらポインタで位置を移動する。
        /// </summary>
        /// <param name="DataBuff">データ配列</param>
        /// <param name="MaxBuffSize">データサイズ</param>
        /// <param name="MaxOfs">最大オフセット</param>
        /// <param name="Separator">データ終了位置の判別用文字</param>
        /// <param name="pos">データ配列のポインタ</param>
        /// <param name="cmd">読込みデータ</param>
        /// <returns>セパレータ文字が見つかったかどうか。true = 見つかった、false = 見つからなかった</returns>
        private static bool AnalizeParam(byte[] DataBuff, int MaxBuffSize, int MaxOfs, byte Separator, ref int pos, out int cmd)
        {
            // Reads ASCII decimal digits from pos until Separator and builds the number, e.g. '2',
            // '0', '1', 0x1F gives 201 and moves pos on by 4. On any failure cmd holds whatever
            // was built so far and pos is unchanged.
            cmd = 0;

            // Guards the first read, which happens before the loop has checked any bound.
            if (MaxBuffSize <= pos) return false;   // データエラー(データの取得位置がデータサイズを超えている)

            int ofs = 0;
            while (DataBuff[pos + ofs] != Separator)
            {
                int d = DataBuff[pos + ofs] - 0x30;
                // A separator other than the expected one also lands here, since it is not a
                // digit.
                if (d < 0 || d > 9) return false;   // データエラー(10進数以外に対応していない)
                cmd = cmd * 10 + d;
                ofs++;
                // The separator must lie below MaxBuffSize, so on success pos never points past
                // the valid data.
                if (MaxBuffSize <= (pos + ofs)) return false;   // データエラー(データの取得位置がデータサイズを超えている)
                // Up to MaxOfs digits are accepted; with MaxOfs 5, 65535 passes but 123456 fails
                // on its sixth digit.
                if (ofs > MaxOfs) return (false);  // データエラー
            }

            // An empty field, with the separator right at pos, fails.
            if (ofs == 0) return false;   // データエラー

            // The extra 1 steps over the separator, so pos points at the next field.
            pos += ofs + 1;

            return true;
        }

        /// <summary>
        /// プリンタへステータスを設定する。
        /// </summary>
        /// <param name="cp">プリンタとの通信クラスObject</param>
        /// <returns>設定が成功したかどうか。True = 成功、False = 失敗</returns>
        public bool WritePrinterData(PrinterControl cp, bool bSendNV)
        {
            // Only the count of the reply is checked: Read must return exactly three bytes, and
            // their content is not examined.
            cp.Write(StartSettingCmd4000, StartSettingCmd4000.GetLength(0));    // 設定開始
            cp.RecvWait(PortType.LPT, 600);

            byte[] RecvBuf;
            int RecvSize;
            cp.Read(3, out RecvBuf, out RecvSize);
            if (RecvSize != 3)  return (false);	// データ受信エラー

            byte[] SendBuf;
            // bSendNV decides whether the NV memory size entries are part of the command.
            if (bSendNV)
                SendBuf = MakeDataSettingCmd();    // ステータスデータをコマンドに組込む
            else
                SendBuf = MakeDataSettingCmd_NoNV();    // ステータスデータをコマンドに組込む
            // The results of these writes are not checked, so true means only that the start reply
            // arrived.
            cp.Write(SendBuf, SendBuf.GetLength(0));                        // 設定コマンド
            cp.Write(EndSettingCmd4000, EndSettingCmd4000.GetLength(0));    // 設定終了

            return (true);	// 成功
        }

        /// <summary>
        /// ステータスデータからプリンタ設定コマンドを生成する。
        /// </summary>
        /// <returns>プリンタ設定コマンド</returns>
        public byte[] MakeDataSettingCmd()
        {
            // Each entry holds the rate written as ASCII decimal digits, indexed by BaudRate;
            // their lengths of 4, 5 or 6 decide how far the template's tail shifts.
            byte[][] BaudrateParam = {  // ボーレートパラメータ
                /*B02400bps*/ new byte[]{0x32, 0x34, 0x30, 0x30},
                /*B04800bps*/ new byte[]{0x34, 0x38, 0x30, 0x30},
                /*B09600bps*/ new byte[]{0x39, 0x36, 0x30, 0x30},
                /*B19200bps*/ new byte[]{0x31, 0x39, 0x32, 0x30, 0x30},
                /*B38400bps*/ new byte[]{0x33, 0x38, 0x34, 0x30, 0x30},
                /*B57600bps*/ new byte[]{0x35, 0x37, 0x36, 0x30, 0x30},
                /*B115200bps*/new byte[]{0x31, 0x31, 0x35, 0x32, 0x30, 0x30}
            };
            int BaudrateLen = BaudrateParam[BaudRate].GetLength(0);

            int UseCmdLen = this.SetStatusCmd4000.GetLength(0);	// ステータスデータ設定コマンドの容量(ボーレートパラメータを除く)
            // The command is the template plus the digit count, e.g. 19200 adds 5 bytes.
            byte[] setCmd = new byte[UseCmdLen + BaudrateLen];

            // 各データを設定する
            this.SetStatusCmd4000.CopyTo(setCmd, 0);
            // ofs is an absolute index into setCmd; every jump below is tied to the template's
            // layout.
            int ofs = 0;

            #region "メモリスイッチ1"
            // Index 7 is the first character after the six header bytes and the switch number;
            // setCmd[ofs+7] gets the first struct field, the same reversed order AnalizeData
            // reads.
            ofs += 7;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw1.PowerONInfo == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(msw1.BufferSize == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw1.BusyCondition == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(msw1.ReceiveError == 0 ? 0x30 : 0x31);
            setCmd[ofs + 3] = (byte)(msw1.CRmode == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(msw1.DSRSignal == 0 ? 0x30 : 0x31);
            setCmd[ofs + 0] = (byte)(msw1.InitSignal == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ2"
            // +9 skips the eight characters and the next switch number, so switches 2 to 5 start
            // at 16, 25, 34 and 43.
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(0x31);
            setCmd[ofs + 6] = (byte)(msw2.AutoCutter == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw2.SpoolPrint == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(msw2.FullColPrint == 0 ? 0x30 : 0x31);
            setCmd[ofs + 3] = (byte)(msw2.ResumeaftPE == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(0x30);
            setCmd[ofs + 0] = (byte)(msw2.PNESensor == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ3"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw3.ResumCttrErr == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(0x30);
            setCmd[ofs + 5] = (byte)(msw3.Parallel31Pin == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(0x30);
            setCmd[ofs + 3] = (byte)(0x30);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(msw3.CBM1000Mode == 0 ? 0x30 : 0x31);
            setCmd[ofs + 0] = (byte)(msw3.OpenWPrinting == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ4"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw4.PaperLength == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(msw4.PoweOnTOF == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw4.FeedCutAtTOF == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(msw4.PaperSelect == 0 ? 0x30 : 0x31);
            setCmd[ofs + 3] = (byte)(msw4.PositionDetect == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(0x30);
            setCmd[ofs + 0] = (byte)(msw4.FullCutCmd == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ5"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw5.Buzzer == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(msw5.LinePitch == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw5.USBMode == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(0x30);
            setCmd[ofs + 3] = (byte)(msw5.PowerOffInfo == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(0x30);
            setCmd[ofs + 0] = (byte)(msw5.FaultCondition == 0 ? 0x30 : 0x31);
            #endregion

            #region "NVメモリ容量"
            // From 43, +8 passes the last characters to the second header at 51, and +7 skips its
            // six bytes and the parameter number to reach the value bytes at 58.
            ofs += 8;	// データ部分の先頭位置にずらす
            ofs += 7;	// コマンドヘッド分ずらす
            SetLH(setCmd, ofs, NvMemorySize + 1);
            #endregion

            #region "NV画像メモリ容量"
            // Each later parameter is three bytes, number then low and high value, so the values
            // sit at 61, 64, 67 and so on up to VComFlowControl at 85.
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, NvGraphicsMemorySize + 1);
            #endregion

            #region "用紙巾"
            ofs += 3;	// LL,HL分ずらす
            // If PaperWidth is outside 0 to 7, no case matches and the template's value of 11
            // stays.
            switch (PaperWidth)
            {
                case 0: // 44.5mm
                    SetLH(setCmd, ofs, 1);
                    break;
                case 1: // 46.0mm
                    SetLH(setCmd, ofs, 2);
                    break;
                case 2: // 54.0mm
                    SetLH(setCmd, ofs, 4);
                    break;
                case 3: // 61.0mm
                    SetLH(setCmd, ofs, 6);
                    break;
                case 4: // 64.5mm
                    SetLH(setCmd, ofs, 7);
                    break;
                case 5: // 77.5mm
                    SetLH(setCmd, ofs, 9);
                    break;
                case 6: // 68.5mm
                    SetLH(setCmd, ofs, 10);
                    break;
                case 7: // 72.0mm
                    SetLH(setCmd, ofs, 11);
                    break;
            }
            #endregion

            #region "印字密度"
            ofs += 3;	// LL,HL分ずらす
            // Inverse of AnalizeData's density mapping, e.g. index 2 gives 65532, written as 0xFC
            // 0xFF.
            SetLH(setCmd, ofs, (PrintDensity >= 6) ? PrintDensity - 6 : 65530 + PrintDensity);
            #endregion

            #region "印字速度"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, PrintSpeed + 1);
            #endregion

            #region "用紙種"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, (KindOfPaper == 0) ? 1 : 257);
            #endregion

            #region "Ack/Busyタイミング"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, AckPosition + 1);
            #endregion

            #region "入力バッファフル禁止データ"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, InputBufferFull + 1);
            #endregion

            #region "COM DMA Control"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, DmaControl + 1);
            #endregion

            #region "Virtual COM Flow Control"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, VComFlowControl + 1);
            #endregion

            #region "ボーレートコマンドのデータ長"
            // From 85, +2 reaches the baud command at 87 and +3 its two length bytes at 90; the
            // length covers the two fixed bytes after them plus the digits, e.g. 2 + 5 = 7 for
            // 19200.
            ofs += 2;
            ofs += 3;   // ボーレートコマンドのpL,pHの位置にずらす
            SetLH(setCmd, ofs, 2 + BaudrateLen);
            #endregion

            #region "ボーレートパラメータの挿入位置"
            // 94 is where the parity command starts in the template and where the digits are
            // inserted.
            ofs += 4;   // ボーレートパラメータの先頭位置にずらす
            #endregion

            // Moves everything from 94 onward right by BaudrateLen, reading from the unmodified
            // template so no byte is overwritten before it is copied; all earlier patches lie
            // below 94 and are untouched.
            for (int i = ofs; i < UseCmdLen; i++)
            {
                setCmd[i + BaudrateLen] = SetStatusCmd4000[i];
            }

            #region "ボーレートパラメータ"
            // Afterwards ofs is on the first byte of the shifted parity command.
            for (int i = 0; i < BaudrateLen; i++)
            {
                setCmd[ofs++] = BaudrateParam[BaudRate][i];
            }
            #endregion

            #region "パリディ"
            // Each of the three trailing commands is eight bytes with its value last, so +7
            // reaches the parity value and +8 each following value.
            ofs += 7;
            setCmd[ofs] = (byte)(0x30 + Patiry);
            #endregion

            #region "フロー制御"
            ofs += 8;
            setCmd[ofs] = (byte)(0x30 + FlowControl);
            #endregion

            #region "データ長"
            ofs += 8;
            setCmd[ofs] = (byte)(0x37 + DataLength);
            #endregion

            return (setCmd);
        }
        /// <summary>
        /// Builds the same command as MakeDataSettingCmd from SetStatusCmd4000_NoNV, so
        /// NvMemorySize and NvGraphicsMemorySize are not sent and every offset after the switches
        /// is six bytes lower.
        /// </summary>
        public byte[] MakeDataSettingCmd_NoNV()
        {
            byte[][] BaudrateParam = {  // ボーレートパラメータ
                /*B02400bps*/ new byte[]{0x32, 0x34, 0x30, 0x30},
                /*B04800bps*/ new byte[]{0x34, 0x38, 0x30, 0x30},
                /*B09600bps*/ new byte[]{0x39, 0x36, 0x30, 0x30},
                /*B19200bps*/ new byte[]{0x31, 0x39, 0x32, 0x30, 0x30},
                /*B38400bps*/ new byte[]{0x33, 0x38, 0x34, 0x30, 0x30},
                /*B57600bps*/ new byte[]{0x35, 0x37, 0x36, 0x30, 0x30},
                /*B115200bps*/new byte[]{0x31, 0x31, 0x35, 0x32, 0x30, 0x30}
            };
            int BaudrateLen = BaudrateParam[BaudRate].GetLength(0);

            int UseCmdLen = this.SetStatusCmd4000_NoNV.GetLength(0);	// ステータスデータ設定コマンドの容量(ボーレートパラメータを除く)
            byte[] setCmd = new byte[UseCmdLen + BaudrateLen];

            // 各データを設定する
            this.SetStatusCmd4000_NoNV.CopyTo(setCmd, 0);
            int ofs = 0;

            #region "メモリスイッチ1"
            ofs += 7;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw1.PowerONInfo == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(msw1.BufferSize == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw1.BusyCondition == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(msw1.ReceiveError == 0 ? 0x30 : 0x31);
            setCmd[ofs + 3] = (byte)(msw1.CRmode == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(msw1.DSRSignal == 0 ? 0x30 : 0x31);
            setCmd[ofs + 0] = (byte)(msw1.InitSignal == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ2"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(0x31);
            setCmd[ofs + 6] = (byte)(msw2.AutoCutter == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw2.SpoolPrint == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(msw2.FullColPrint == 0 ? 0x30 : 0x31);
            setCmd[ofs + 3] = (byte)(msw2.ResumeaftPE == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(0x30);
            setCmd[ofs + 0] = (byte)(msw2.PNESensor == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ3"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw3.ResumCttrErr == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(0x30);
            setCmd[ofs + 5] = (byte)(msw3.Parallel31Pin == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(0x30);
            setCmd[ofs + 3] = (byte)(0x30);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(msw3.CBM1000Mode == 0 ? 0x30 : 0x31);
            setCmd[ofs + 0] = (byte)(msw3.OpenWPrinting == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ4"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw4.PaperLength == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(msw4.PoweOnTOF == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw4.FeedCutAtTOF == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(msw4.PaperSelect == 0 ? 0x30 : 0x31);
            setCmd[ofs + 3] = (byte)(msw4.PositionDetect == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(0x30);
            setCmd[ofs + 0] = (byte)(msw4.FullCutCmd == 0 ? 0x30 : 0x31);
            #endregion

            #region "メモリスイッチ5"
            ofs += 9;	// データ部分の先頭位置にずらす
            setCmd[ofs + 7] = (byte)(msw5.Buzzer == 0 ? 0x30 : 0x31);
            setCmd[ofs + 6] = (byte)(msw5.LinePitch == 0 ? 0x30 : 0x31);
            setCmd[ofs + 5] = (byte)(msw5.USBMode == 0 ? 0x30 : 0x31);
            setCmd[ofs + 4] = (byte)(0x30);
            setCmd[ofs + 3] = (byte)(msw5.PowerOffInfo == 0 ? 0x30 : 0x31);
            setCmd[ofs + 2] = (byte)(0x30);
            setCmd[ofs + 1] = (byte)(0x30);
            setCmd[ofs + 0] = (byte)(msw5.FaultCondition == 0 ? 0x30 : 0x31);
            #endregion

            // From 43, +15 lands at 58, which in this template is already the paper width value,
            // so no +3 comes before it.
            ofs += 8;	// データ部分の先頭位置にずらす
            ofs += 7;	// コマンドヘッド分ずらす

            #region "用紙巾"
            switch (PaperWidth)
            {
                case 0: // 44.5mm
                    SetLH(setCmd, ofs, 1);
                    break;
                case 1: // 46.0mm
                    SetLH(setCmd, ofs, 2);
                    break;
                case 2: // 54.0mm
                    SetLH(setCmd, ofs, 4);
                    break;
                case 3: // 61.0mm
                    SetLH(setCmd, ofs, 6);
                    break;
                case 4: // 64.5mm
                    SetLH(setCmd, ofs, 7);
                    break;
                case 5: // 77.5mm
                    SetLH(setCmd, ofs, 9);
                    break;
                case 6: // 68.5mm
                    SetLH(setCmd, ofs, 10);
                    break;
                case 7: // 72.0mm
                    SetLH(setCmd, ofs, 11);
                    break;
            }
            #endregion

            #region "印字密度"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, (PrintDensity >= 6) ? PrintDensity - 6 : 65530 + PrintDensity);
            #endregion

            #region "印字速度"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, PrintSpeed + 1);
            #endregion

            #region "用紙種"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, (KindOfPaper == 0) ? 1 : 257);
            #endregion

            #region "Ack/Busyタイミング"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, AckPosition + 1);
            #endregion

            #region "入力バッファフル禁止データ"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, InputBufferFull + 1);
            #endregion

            #region "COM DMA Control"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, DmaControl + 1);
            #endregion

            #region "Virtual COM Flow Control"
            ofs += 3;	// LL,HL分ずらす
            SetLH(setCmd, ofs, VComFlowControl + 1);
            #endregion

            #region "ボーレートコマンドのデータ長"
            // VComFlowControl is at 79 here, so +2 reaches the baud command at 81 and +3 its
            // length bytes at 84; the digits go in at 88.
            ofs += 2;
            ofs += 3;   // ボーレートコマンドのpL,pHの位置にずらす
            SetLH(setCmd, ofs, 2 + BaudrateLen);
            #endregion

            #region "ボーレートパラメータの挿入位置"
            ofs += 4;   // ボーレートパラメータの先頭位置にずらす
            #endregion

            // Same tail shift as in MakeDataSettingCmd, reading from the unmodified template.
            for (int i = ofs; i < UseCmdLen; i++)
            {
                setCmd[i + BaudrateLen] = SetStatusCmd4000_NoNV[i];
            }

            #region "ボーレートパラメータ"
            for (int i = 0; i < BaudrateLen; i++)
            {
                setCmd[ofs++] = BaudrateParam[BaudRate][i];
            }
            #endregion

            #region "パリディ"
            ofs += 7;
            setCmd[ofs] = (byte)(0x30 + Patiry);
            #endregion

            #region "フロー制御"
            ofs += 8;
            setCmd[ofs] = (byte)(0x30 + FlowControl);
            #endregion

            #region "データ長"
            ofs += 8;
            setCmd[ofs] = (byte)(0x37 + DataLength);
            #endregion

            return (setCmd);
        }


        /// <summary>
        /// 16ビットの値を下位バイト、上位バイトの順に設定する。
        /// </summary>
        /// <param name="SetCmd">生成中の設定コマンドデータの配列</param>
        /// <param name="pos">データ設定
        /// ステータスデータ設定コマンドのデータ部分を除いた容量の場所にずらして引数を渡すこと
        /// </param>
        /// <param name="Para">ビット情報。(1)+(2)*256で移行8ビット部分を取り出す。</param>
        static void SetLH(byte[] SetCmd, int pos, int Para)
        {
            // Writes Para as a little-endian 16-bit value, e.g. 257 becomes 0x01, 0x01 and 65530
            // becomes 0xFA, 0xFF; any bits above 16 are dropped.
            SetCmd[pos] = (byte)(Para & 0x00FF);				// 下位8ビットのみ取り出し引数に代入
            SetCmd[pos + 1] = (byte)((Para >> 8) & 0x00FF);		// 上位8ビットのみ取り出し引数に代入
        }

    }
}
