using System;

namespace CPPUTIL
{
	internal class CD_S500
	{
		private const byte ModelID = 121;

		private const  int MinStatusDataSize = 87;

		public FontInfo                FontData;
		public PrinterSetting          SettingData;
		public PrinterControl2         ControlData;
		public InterfaceSettring       Interface;
		public HardwareSettring        Hardware;

		private byte[]	GetPrinterIDCmd500 = {
			0x1d,0x49,(byte)'1'												// GS I 1
		};

		private byte[]	GetStatusCmd500 = {
			0x1d,0x7E,0x49,
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'0',(byte)'8',			// 0	Font Select
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'6',			// 1	Code Page
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'3',			// 2	Slash Zero
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'9',			// 3	Paper Width
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'0',(byte)'7',			// 4	Line Column
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'0',(byte)'5',			// 5	Command Type
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'5',			// 6	Auto LF
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'0',(byte)'9',			// 7	Copy Mode
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'4',			// 8	Print Direction
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'0',			// 9	Auto Cutter
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'1',			// 10	Color Control
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'3',			// 11	PF Back lash
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'4',			// 12	Adjust Cut Position
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'5',			// 13	Adjust Print Position
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'3',(byte)'5',			// 14	Printer Interface
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'3',(byte)'7',			// 15	Baud Rate
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'3',(byte)'8',			// 16	Data Length
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'3',(byte)'9',			// 17	Parity
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'4',(byte)'0',			// 18	Stop Bits
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'4',(byte)'1',			// 19	Flow Control
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'3',(byte)'6',			// 20	Init signal
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'4',(byte)'2',			// 21	ACK timing
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'4',(byte)'3',			// 22	Prime Mask Time
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'6',			// 23	Power On Info
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'8',			// 24	Buzzer
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'7',			// 25	Buffer Size
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'0',			// 26	PE sensor
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'1',(byte)'1',			// 27	NPE Setting
			0x1d,0x7E,0x52,(byte)0x03,(byte)0x00,(byte)'0',(byte)'2',(byte)'2'			// 28	take-up
		};

		private byte[]	GetStatusCmd500_END = {
			0x1d,0x7E,0x4F
		};

		private byte[]	StartSettingCmd500 = {
			0x1d,0x7E,0x49
		};

		private byte[]	EndSettingCmd500 = {
			0x1d,0x7E,0x4F
		};

		public struct FontInfo								// フォント設定
		{
			public int FontSelect;							// フォント選択						0:15x24	1:15x22
			public int CodePage;							// コードページ							PslExConst.CP_*から反対変換
			public int SlashZero;							// スラッシュゼロ						0:off	1:　0
		}

		public struct PrinterSetting						// プリンタ設定
		{
			public int		PaperWidth;						// 用紙幅							0 : 80mm	1:82.5mm	2 : 112mm	不明時0
			public int		LineColumn;						// 最大行数							0:42桁		1:48桁
			public int		CommandType;					// プリンタコンパチ						0:CP500T/600R/108R5	1: CP1000	2: TSP143	3: CP700
		}

		public struct PrinterControl2						// プリンタ制御
		{
			public int		AutoLF;							// AUTO LF（0:OFF	1:AUTO	LF + CR）
			public int		CopyMode;						// コピーモード							0:FAST	1:Normal	2:Dark
			public int		PrintDir;						// Print Direction						0:Forward	1:Reverse
			public int		AutoCutter;					// Auto Cutter							0:OFF	1:Label	2:Token	3:Receipt
			public int		ColorCOntrol;					// Color Control						0:Mono	1:Dual	2:Red+Green
			public int		PFBackLash;						// PF Back Lash adjustment				0:OFF	1:ON
			public int		AdjustCutPosition;				// Adjust Cut Position					0	 で　0<=<=X<=512
			public int		AdjustPrintPosition;			// Adjust Print Position				0	 で　0<=<=X<=512
		}

		public struct InterfaceSettring						// インターフェイス（RS232C）設定
		{
			public int		InterFace;						// Printer Interface				0:RS	1: Parallel	2: Keyboard	3: USB
			public int		BaudRate;							// Baundrate					0:115.2kbps	1: 57.6kbps	2: 38.4kbps	3: 19.2kbps	4: 9.6kbps
			public int		DataLength;						// Data Length					0:8-bit	1: 7-bit
			public int		Patiry;							// Parity					0:None		1: Even	2: Odd
			public int		StopBits;							// Stop Bits					0:2 bits	1: 1bit
			public int		FlowControl;						// Flow Control					0:CTS/RTS	1: RTS/CTS
			public int		InitSignal;						// Init Signal				0:Ignore 	1: Use
			public int		AckTiming;						// ACK timing								0:For Start Bit	1: For Stop Bit	2: No ACK/BUSY
			public int		PrimeMaskTime;					// Prime Mask Time				0:NoTimeOut	1: 16msec
		}

		public struct HardwareSettring						// プリンターハードウェア設定
		{
			public int		POwerOnInfo;					// Power ON Information							0:Print Mode Setting	1:Read Last Setting
			public int		Buzzer;						// Buzzer								0:OFF	1:ON
			public int		BufferSize;						// Buffer Size							0:48bytes	1: 30bytes
			public int		PESensor;						// Paper Empty Sensor							0:PE		1: BM	2: PI
			public int		NPESensor;						// NPE Setting							0:PE but Print	1:PE end
			public int		TakeUpDevice;					// Accessory Setting						0:Without Take-up Device	1:With Take-up Device
		}

		/// <summary>
		/// Fields hold defaults until AnalizeData succeeds; a failed parse can leave some fields
		/// updated and later ones at earlier values.
		/// </summary>
		public CD_S500()													// コンストラクタ
		{
			SetDefault();
		}

		public void SetDefault()											// IniFileのデフォルト
		{
			FontData.FontSelect = 1;
			FontData.CodePage = 0;											// CP_USA			Unicode	0x0000
			FontData.SlashZero = 0;											// off	(0 or 1)

			SettingData.PaperWidth = 0;										// 80mm				(0 or 1 or 2)
			SettingData.LineColumn = 0;										// 42桁					(0 or 1)
			SettingData.CommandType = 0;									// CP500T/600R/108R5 	(0 or 1 or 2 or 3)

			ControlData.AutoLF = 0;											// off
			ControlData.CopyMode = 0;										// (0 or 1 or 2)
			ControlData.PrintDir = 1;										// Reverse					(0 or 1)
			ControlData.AutoCutter = 3;										// Receipt					(0 or 1 or 2 or 3)
			ControlData.ColorCOntrol = 1;									// (0 or 1 or 2)
			ControlData.PFBackLash = 0;										// off						(0 or 1)
			ControlData.AdjustCutPosition = 0;								// 0<= <=512				(0 <= x <= 512)
			ControlData.AdjustPrintPosition = 0;							// 0<= <=512				(0 <= x <= 512)

			Interface.InterFace = 0;										// RS232				(0 or 1 or 2 or 3)
			Interface.BaudRate = 4;											// 9.6kbps				(0 or 1 or 2 or 3 or 4)
			Interface.DataLength = 0;										// 8-bit				(0 or 1)
			Interface.Patiry = 0;											// None					(0 or 1 or 2)
			Interface.StopBits = 0;											// 2					(0 or 1)
			Interface.FlowControl = 0;										// CTS/RTS				(0 or 1)
			Interface.InitSignal = 1;										// Use					(0 or 1)
			Interface.AckTiming = 1;										// For Stop Bit			(0 or 1 or 2)
			Interface.PrimeMaskTime = 1;									// 16msec				(0 or 1)

			Hardware.POwerOnInfo = 0;										// Print Mode Setting	(0 or 1)
			Hardware.Buzzer = 1;											// ON					(0 or 1)
			Hardware.BufferSize = 1;										// (0 or 1)
			Hardware.PESensor = 1;											// BM					(0 or 1 or 2)
			Hardware.NPESensor = 0;											// PE but Print			(0 or 1)
			Hardware.TakeUpDevice = 0;										// Without				(0 or 1)
		}

		public bool ReadPrinterData(PrinterControl Comm)					// デバイスへコマンド発行 ステータス受信
		{
			//----------------------------------------------- デバイス確認
			Comm.Write(GetPrinterIDCmd500, GetPrinterIDCmd500.GetLength(0));
			Comm.RecvWait(1);
			byte[]	DataBuff;
			int		DataSize;

			Comm.Read(1, out DataBuff, out DataSize);
			if (DataSize != 1)
			{																//受信サイズ異常
				return(false);
			}

			// Only a single-byte reply equal to ModelID is accepted; any other device ends the
			// read before the status request is sent.
			if (DataBuff[0] != ModelID)
			{																// モデルID不一致（CD-S500無)
				return(false);
			}

			Comm.Write(GetStatusCmd500, GetStatusCmd500.GetLength(0));		// Get Printer_Status
			// Both waits run in sequence; presumably each applies only to its own port type.
			Comm.RecvWait(PortType.USB, 500);
			Comm.RecvWait(PortType.LPT, 500);
			// The read is followed by GetStatusCmd500_END in every case, so the status session
			// started by GetStatusCmd500 is closed even when parsing fails.
			Comm.Read(out DataBuff, out DataSize);							// ステータス受信
			Comm.Write(GetStatusCmd500_END, GetStatusCmd500_END.GetLength(0));

			if (AnalizeData(DataBuff, DataSize))
			{																// 正常終了
				return(true);
			}

			return(false);
		}

		public bool AnalizeData(byte[] DataBuff, int DataSize)	// P4データ変換
		{
			// 29 fields of at least '_', one digit and a terminator take 87 bytes, so a shorter
			// reply cannot be complete.
			if (DataSize < MinStatusDataSize)
				return false;

			int pos = 0;

			for (int i = 0; i < 29; i++)
			{
				// Each of the 29 fields in the reply is '_' followed by decimal digits and a
				// terminating 0x00; the fields must come in the same order as the requests in
				// GetStatusCmd500.
				if (DataBuff[pos++] != '_')
				{													// '_'不一致
					return false;
				}

				int val = 0;
				// MaxOfs 5 lets a field hold up to six digits before it is rejected; any non-digit
				// before the separator rejects the whole reply.
				if (!AnalizeParam(DataBuff, DataSize, 5, 0, ref pos, out val))
				{
					return false;
				}

				switch (i)
				{
				case 0:
					FontData.FontSelect = (val == 0) ? 0 : 1;								// FontSelect
					break;
				case 1:
					// Out-of-range values fall back to a default per field instead of failing the
					// parse, so a later write sends only values inside the ranges checked here.
					if (val < 0 || 10 < val)
					{
						val = 0;
					}
					FontData.CodePage = val;									// CodePage
					break;
				case 2:
					FontData.SlashZero  = (val == 1) ? 1 : 0;								// SlashZero
					break;
				case 3:
					if (val < 0 || 2 < val)
					{
						val = 0;
					}
					SettingData.PaperWidth = val;

					break;
				case 4:
					SettingData.LineColumn = (val == 1) ? 1 : 0;
					break;
				case 5:
					if (val < 0 || 3 < val)
					{
						val = 0;
					}
					SettingData.CommandType = val;
					break;
				case 6:
					ControlData.AutoLF = (val == 1) ? 1 : 0;
					break;
				case 7:
					if (val < 0 || 2 < val)
					{
						val = 0;
					}
					ControlData.CopyMode = val;
					break;
				case 8:
					ControlData.PrintDir  = (val == 0) ? 0 : 1;
					break;
				case 9:
					// Unlike most fields, the fallback here is 1 rather than 0.
					if (val < 0 || 3 < val)
					{
						val = 1;
					}
					ControlData.AutoCutter = val;
					break;
				case 10:
					ControlData.ColorCOntrol = (val <= 2) ? val : 1;
					break;
				case 11:
					ControlData.PFBackLash = (val == 1) ? 1 : 0;
					break;
				case 12:
					// The write side encodes at most five digits, so values above 65535 are
					// replaced with 0 before they can be sent back.
					if (val < 0 || 65535 < val)
					{
						val = 0;
					}
					ControlData.AdjustCutPosition = val;
					break;
				case 13:
					if (val < 0 || 65535 < val)
					{
						val = 0;
					}
					ControlData.AdjustPrintPosition = val;
					break;
				case 14:
					if (val < 0 || 3 < val)
					{
						val = 0;
					}
					Interface.InterFace = val;
					break;
				case 15:
					if (val < 0 || 4 < val)
					{
						// An unknown baud rate falls back to 4, the same value SetDefault uses.
						val = 4;
					}
					Interface.BaudRate = val;
					break;
				case 16:
					Interface.DataLength = (val == 1) ? 1 : 0;
					break;
				case 17:
					if (val < 0 || 2 < val)
					{
						val = 0;
					}
					Interface.Patiry = val;
					break;
				case 18:
					Interface.StopBits = (val == 1) ? 1 : 0;
					break;
				case 19:
					Interface.FlowControl = (val == 1) ? 1 : 0;
					break;
				case 20:
					Interface.InitSignal = (val == 0) ? 0 : 1;
					break;
				case 21:
					if (val < 0 || 2 < val)
					{
						val = 1;
					}
					Interface.AckTiming = val;
					break;
				case 22:
					Interface.PrimeMaskTime = (val == 1) ? 1 : 0;
					break;
				case 23:
					Hardware.POwerOnInfo = (val == 1) ? 1 : 0;
					break;
				case 24:
					Hardware.Buzzer = (val == 0) ? 0 : 1;
					break;
				case 25:
					Hardware.BufferSize = (val == 0) ? 0 : 1;
					break;
				case 26:
					Hardware.PESensor = (val <= 2) ? val : 1;
					break;
				case 27:
					Hardware.NPESensor = (val == 1) ? 1 : 0;
					break;
				case 28:
					Hardware.TakeUpDevice = (val == 1) ? 1 : 0;
					break;
				default:
					break;
				}
			}

			return true;
		}

		/// <summary>
		/// On success pos moves past the digits and the separator; on failure pos is unchanged and
		/// cmd holds the digits read so far.
		/// </summary>
		private static bool AnalizeParam(	// パラメーター値変換
			byte[]		DataBuff,
			int			MaxBuffSize,		// データ実体サイズ
			int			MaxOfs,
			byte		Separator,
			ref int		pos,				// 該当データ位置
			out int		cmd					// 取得パラメーター値
		)
		{
			cmd = 0;
			if (MaxBuffSize <= pos)
				return false;
			int LocalCnt = 0;
			// The loop reads until the separator, so a reply with no separator inside the buffer
			// ends via the bounds check below, not by running off the end.
			while (DataBuff[pos + LocalCnt] != Separator)
			{
				int inchar = DataBuff[pos + LocalCnt] - (byte)'0';					// 数値変換
				if ((inchar < 0) || (inchar > 9))
					return false;

				cmd = cmd * 10 + inchar;
				LocalCnt++;

				if (MaxBuffSize <= pos + LocalCnt)
					return false;
				if (LocalCnt > MaxOfs)
					return false;
			}
			// An empty field such as "_" followed directly by the separator is rejected.
			if (LocalCnt == 0)
				return false;
			pos = pos + (LocalCnt+1);
			return true;
		}

		/// このデータをデバイスへ直接送信する
		public bool WritePrinterData(														// 制御データ送信
			PrinterControl	cp
		)
		{
			// Setting commands are bracketed by the start and end sequences; the end sequence is
			// sent even if a block write fails, since Write results are not checked and the method
			// always returns true.
			cp.Write(StartSettingCmd500, StartSettingCmd500.GetLength(0));

			byte[][]		SetBuff = MakeDataSettingCmd();
			foreach(byte[] cmd in SetBuff)
			{
				cp.Write(cmd, cmd.GetLength(0));
			}
			cp.Write(EndSettingCmd500, EndSettingCmd500.GetLength(0));

			return true; 
		}
		/// デバイスへ送信するのと同じByTe配列を返す
		public byte[][] MakeDataSettingCmd()								// 制御データ作成
		{
			// Entry order and command numbers mirror GetStatusCmd500, so a field read from request
			// n is written back with the same command number.
			byte[][]		SetCmd = new byte[29][];

			SetCmd[0] = MakeCmd(8, FontData.FontSelect);
			SetCmd[1] = MakeCmd(16, FontData.CodePage);
			SetCmd[2] = MakeCmd(13, FontData.SlashZero);

			SetCmd[3] = MakeCmd(19, SettingData.PaperWidth);
			SetCmd[4] = MakeCmd(7, SettingData.LineColumn);
			SetCmd[5] = MakeCmd(5, SettingData.CommandType);

			SetCmd[6] = MakeCmd(15, ControlData.AutoLF);
			SetCmd[7] = MakeCmd(9, ControlData.CopyMode);
			SetCmd[8] = MakeCmd(14, ControlData.PrintDir);
			SetCmd[9] = MakeCmd(20, ControlData.AutoCutter);
			SetCmd[10] = MakeCmd(21, ControlData.ColorCOntrol);
			SetCmd[11] = MakeCmd(23, ControlData.PFBackLash);
			SetCmd[12] = MakeCmd(24, ControlData.AdjustCutPosition);
			SetCmd[13] = MakeCmd(25, ControlData.AdjustPrintPosition);
			
			SetCmd[14] = MakeCmd(35, Interface.InterFace);
			SetCmd[15] = MakeCmd(37, Interface.BaudRate);
			SetCmd[16] = MakeCmd(38, Interface.DataLength);
			SetCmd[17] = MakeCmd(39, Interface.Patiry);
			SetCmd[18] = MakeCmd(40, Interface.StopBits);
			SetCmd[19] = MakeCmd(41, Interface.FlowControl);
			SetCmd[20] = MakeCmd(36, Interface.InitSignal);
			SetCmd[21] = MakeCmd(42, Interface.AckTiming);
			SetCmd[22] = MakeCmd(43, Interface.PrimeMaskTime);
			
			SetCmd[23] = MakeCmd(26, Hardware.POwerOnInfo);
			SetCmd[24] = MakeCmd(18, Hardware.Buzzer);
			SetCmd[25] = MakeCmd(17, Hardware.BufferSize);
			SetCmd[26] = MakeCmd(10, Hardware.PESensor);
			SetCmd[27] = MakeCmd(11, Hardware.NPESensor);
			SetCmd[28] = MakeCmd(22, Hardware.TakeUpDevice);

			return SetCmd;
		}

		private byte[] MakeCmd(							// パラメーター設定コマンド作成
			int			CmdNo,						// コマンド番号
			int			Param						// パラメーター値
		)
		{
			string str = Param.ToString();
			int digitCount = str.Length;					// パラメーター数
			// Block length is 9 header bytes plus the decimal digits: <GS> ~ S, two length bytes,
			// three command digits and ','. For Param 512 that is 9 + 3 = 12 bytes.
			int blockLength = 9 + digitCount;					// ブロック長			<GS>~S<len_L><0x0000><001><,><parameterA...(len_Param+1 )> 
			byte[] BuffTmp = new byte[blockLength];			// ブロック格納域
			int BuffCnt = 0;
			BuffTmp[BuffCnt++] = 0x1d;				// <GS>
			BuffTmp[BuffCnt++] = 0x7e;				// ~
			BuffTmp[BuffCnt++] = 0x53;				// S
			// The length field counts the three command digits, the comma and the parameter
			// digits: for Param 512 it is 3 + 4 = 7.
			BuffTmp[BuffCnt++] = (byte)(digitCount + 4);
			BuffTmp[BuffCnt++] = 0;
			BuffTmp[BuffCnt++] = (byte)('0' + CmdNo / 100 % 10);
			BuffTmp[BuffCnt++] = (byte)('0' + CmdNo / 10 % 10);
			BuffTmp[BuffCnt++] = (byte)('0' + CmdNo / 1 % 10);
			BuffTmp[BuffCnt++] = (byte)(',');				// ','

			// The digit writes below must produce exactly digitCount characters, matching
			// Param.ToString(); they do for 0..99999, and the parser accepts at most six digits
			// per field.
			if (10000 <= Param)
				BuffTmp[BuffCnt++] = (byte)('0' + Param / 10000 % 10);
			if (1000 <= Param)
				BuffTmp[BuffCnt++] = (byte)('0' + Param / 1000 % 10);
			if (100 <= Param)
				BuffTmp[BuffCnt++] = (byte)('0' + Param / 100 % 10);
			if (10 <= Param)
				BuffTmp[BuffCnt++] = (byte)('0' + Param / 10 % 10);
			BuffTmp[BuffCnt++] = (byte)('0' + Param / 1 % 10);

			return BuffTmp;
		}
	}
}
