/*
 * Keeps one printer's settings in plain fields and converts them to and from the byte commands the
 * printer exchanges. ReadPrinterData first checks the one-byte model reply against ModelID. It
 * then sends each status query in turn, appends the replies into one buffer and passes it to
 * AnalizeData. AnalizeData fills the five memory-switch structs from fixed 11-byte blocks and the
 * other fields from variable-length records, which AnalizeParam splits into numbers.
 * WritePrinterData sends a start command, waits for a 3-byte reply, then sends a command built by
 * MakeDataSettingCmd or MakeDataSettingCmd_NoNV and finally the end command. The constructor calls
 * SetDefault, so every field holds a value before the first read or write.
 */
using System;

namespace CPPUTIL
{
	/// <summary>
	/// S_2000 の制御方式をカプセル化したクラスです。
	/// </summary>
	class CT_S2000
	{
		// 受信バッファサイズの選択肢 (msw1.BufferSize)
		public enum BufferSize_Select
		{
			/// <summary>
			/// Small and Large take the values 0 and 1, the same two values AnalizeData stores in
			/// msw1.BufferSize.
			/// </summary>
			Small,
			Large,
		}
		// memory switch 1 ビット
		public struct MemorySwitch1
		{
			/// <summary>
			/// Each field holds 0 or 1. AnalizeData stores 0 when the matching character is ASCII
			/// '0' and 1 otherwise, and the Make methods write '0' for 0 and '1' for any other
			/// value. The fields run in reverse of their character order in the command:
			/// PowerONInfo is the last of the eight characters and InitSignal the first.
			/// </summary>
			public int PowerONInfo;
			public int BufferSize;
			public int BusyCondition;
			public int ReceiveError;
			public int CRmode;
			public int Reserved;
			public int DSRSignal;
			public int InitSignal;
		};

		// memory switch 2 ビット
		public struct MemorySwitch2
		{
			/// <summary>
			/// Reserved1 is set to 1 by both SetDefault and AnalizeData, and the Make methods write
			/// '1' in its place whatever it holds; Reserved2 and Reserved3 are cleared on read and
			/// sent as '0'.
			/// </summary>
			public int Reserved1;
			public int AutoCutter;
			public int SpoolPrint;
			public int FullColPrint;
			public int ResumeaftPE;
			public int Reserved2;
			public int Reserved3;
			public int PNESensor;
		};
		// memory switch 3 ビット
		public struct MemorySwitch3
		{
			/// <summary>
			/// Only ResumCttrErr, Parallel31Pin, CBM1000Mode and OpenWPrinting carry values to or
			/// from the printer; the four Reserved fields are set to 0 on read and sent as '0'.
			/// </summary>
			public int ResumCttrErr;
			public int Reserved1;
			public int Parallel31Pin;
			public int Reserved2;
			public int Reserved3;
			public int Reserved4;
			public int CBM1000Mode;
			public int OpenWPrinting;
		};

		// memory switch 4 ビット
		public struct MemorySwitch4
		{
			/// <summary>
			/// Only AutoLength, FeedCutAtTOF and FullCutCmd carry values to or from the printer;
			/// Reserved1 to Reserved5 are cleared on read and sent as '0'.
			/// </summary>
			public int AutoLength;
			public int Reserved1;
			public int FeedCutAtTOF;
			public int Reserved2;
			public int Reserved3;
			public int Reserved4;
			public int Reserved5;
			public int FullCutCmd;
		};
		// memory switch 5 ビット
		public struct MemorySwitch5
		{
			/// <summary>
			/// AnalizeData reads Reserved from the printer data, but the Make methods send '0' in
			/// its place, as they do for the three Nouse fields.
			/// </summary>
			public int Buzzer;
			public int LinePitch;
			public int USBMode;
			public int Reserved;
			public int Nouse1;
			public int Nouse2;
			public int Nouse3;
			public int FaultCondition;
		};

		/// <summary>
		/// The switch groups are struct fields, so a change must be made through the field itself,
		/// for example msw1.CRmode = 1, not through a local copy of the struct.
		/// </summary>
		public MemorySwitch1 msw1;
		public MemorySwitch2 msw2;
		public MemorySwitch3 msw3;
		public MemorySwitch4 msw4;
		public MemorySwitch5 msw5;
	
		/// <summary>
		/// These hold zero-based choice indexes, not the values the printer uses. Most are sent and
		/// read as index plus one, so PaperWidth 6 goes out as 7. PrintDensity and KindOfPaper use
		/// their own mappings in AnalizeData and the Make methods.
		/// </summary>
		public int NvMemorySize;			// 不揮発ビットメモリのエリア番号
		public int NvGraphicsMemorySize;		// 不揮発ビットイメージエリア番号
		public int PaperWidth;				// 用紙幅
		public int PrintDensity;				// 印字濃度
		public int PrintSpeed;				// 印字速度
		public int KindOfPaper;				// 用紙ロール外径指定
		public int AckPosition;				// エラー復帰ACKの出力タイミング
		public int InputBufferFull;			// BUSY解除タイミング
		public int DmaControl;				// DMA制御信号ピンアサイン
		public int VComFlowControl;			// 仮想COMのフロー制御

		/// <summary>
		/// BaudRate indexes the seven-entry digit table in the Make methods and must stay between 0
		/// and 6, or the lookup throws. The other three are each sent as one byte: 0x30 plus
		/// Patiry, 0x30 plus FlowControl, and 0x37 plus DataLength.
		/// </summary>
		public int BaudRate;					// ボーレート
		public int Patiry;					// パリティ
		public int FlowControl;				// フロー制御
		public int DataLength;				// データ長

		/// <summary>
		/// 互換モードで使用するコマンド|
		/// </summary>
		#region 互換モードで使用するコマンド
		private byte[] GetPrinterIDCmd2000 = { 0x1D, 0X49, 0X31};
		/// <summary>
		/// The 19 queries are sent in this order and their replies are joined in that order, and
		/// AnalizeData expects the joined data to start with five memory-switch blocks. The last
		/// byte of the ten queries after the first five matches the keys 1, 2, 3, 5, 6, 0x74, 0xC9,
		/// 0xCA, 0xD4 and 0xD5 that also appear in the setting templates and, in decimal, in
		/// AnalizeData's switch.
		/// </summary>
		private byte[][] GetStatusCmd2000 = 
			{
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x04,(byte)0x01},				// 0x7
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x04,(byte)0x02},				// 8
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x04,(byte)0x03},				// 9
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x04,(byte)0x04},				// a			
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x04,(byte)0x05},				// b
				
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0x01},				// 14			
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0x02},				// 15
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0x03},				// 16
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0x05},				// 17
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0x06},				// 18
				
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0x74},				// 1e
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0xc9},				// 1f
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0xca},				// 20
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0xd4},				// 21
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x06,(byte)0xd5},				// 22
				
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x0C,(byte)0x01},				// 117
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x0C,(byte)0x02},				// 118
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x0C,(byte)0x03},				// 119
				new byte[]{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x02,(byte)0x00,(byte)0x0C,(byte)0x04},				// 11a
			};

		// メモリスイッチ設定開始コマンド
		byte[] StartSettingCmd2000 = 
				{(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x03,(byte)0x00,(byte)0x01,(byte)0x49/* Ｉ*/,(byte)0x4E/* Ｎ*/};

		// ｓｔａｔｕｓ書き換えコマンド
		byte[] SetStatusCmd2000 = 
		{	(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x2e,(byte)0x00,(byte)0x03,
			(byte)0x01,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x02,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x03,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x04,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x05,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x1f,(byte)0x00,(byte)0x05,
			(byte)0x01,(byte)0x06,(byte)0x00,(byte)0x02,(byte)0x06,(byte)0x00,(byte)0x03,(byte)0x06,
			(byte)0x00,(byte)0x05,(byte)0x00,(byte)0x00,(byte)0x06,(byte)0x09,(byte)0x00,
			(byte)0x74,(byte)0x01,(byte)0x00,(byte)0xC9,(byte)0x01,(byte)0x00,(byte)0xCA,(byte)0x01,
			(byte)0x00,(byte)0xD4,(byte)0x01,(byte)0x00,(byte)0xD5,(byte)0x01,(byte)0x00,
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x02,
			(byte)0x00,(byte)0x0b,(byte)0x01,
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x03,
			(byte)0x00,(byte)0x0b,(byte)0x02,(byte)0x30,			// normal char
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x03,
			(byte)0x00,(byte)0x0b,(byte)0x03,(byte)0x30,			// initial value (undisabled)
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x03,			// compare stopper 
			(byte)0x00,(byte)0x0b,(byte)0x04,(byte)0x38				// enable
		};
		/// <summary>
		/// Same layout as SetStatusCmd2000: bytes 6 to 50 hold five groups of a group number
		/// followed by eight ASCII '0' characters, which the Make methods overwrite. Then comes a
		/// key/value command, followed by a baud command whose digits are inserted by the Make
		/// methods and three one-value commands. This template's key/value command lacks keys 1 and
		/// 2 and is six bytes shorter, so each later offset is six lower. Both templates are only
		/// copied, never changed.
		/// </summary>
		byte[] SetStatusCmd2000_NoNV = 
		{	(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x2e,(byte)0x00,(byte)0x03,
			(byte)0x01,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x02,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x03,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x04,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x05,
			(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,(byte)0x30,
			(byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x19,(byte)0x00,(byte)0x05,
			(byte)0x03,(byte)0x06,(byte)0x00,
			(byte)0x05,(byte)0x00,(byte)0x00,(byte)0x06,(byte)0x09,(byte)0x00,
			(byte)0x74,(byte)0x01,(byte)0x00,(byte)0xC9,(byte)0x01,(byte)0x00,(byte)0xCA,(byte)0x01,
			(byte)0x00,(byte)0xD4,(byte)0x01,(byte)0x00,(byte)0xD5,(byte)0x01,(byte)0x00,
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x02,
			(byte)0x00,(byte)0x0b,(byte)0x01,
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x03,
			(byte)0x00,(byte)0x0b,(byte)0x02,(byte)0x30,		// normal char
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x03,
			(byte)0x00,(byte)0x0b,(byte)0x03,(byte)0x30,		// initial value (undisabled)
			(byte)0x1d,(byte)0x28,(byte)0x45,(byte)0x03,		// compare stopper 
			(byte)0x00,(byte)0x0b,(byte)0x04,(byte)0x38			// enable
		};

		// メモリスイッチ設定終了コマンド
		byte[] EndSettingCmd2000 = 
				{ (byte)0x1D,(byte)0x28,(byte)0x45,(byte)0x04,(byte)0x00,
			(byte)0x02,(byte)0x4F/*O*/,(byte)0x55/*U*/,(byte)0x54/*T*/ };
		#endregion

		/// <summary>
		/// 機種ID
		/// </summary>
		private const byte ModelID = 0x51;

		/// <summary>
		/// ステータスデータの最小サイズ
		/// </summary>
		private const int MinStatusDataSize = 152;

		/// <summary>
		///  コンストラクタ
		/// </summary>
		public CT_S2000()
		{
			// Filling every field here means a Make method called right after construction builds
			// its command from the defaults; for example, BaudRate 3 selects the fourth digit
			// entry.
			SetDefault();
		}

		/// <summary>
		/// 設定値をクリアし、デフォルトの設定値にする。
		/// </summary>
		public void SetDefault()
		{
			// ビットスイッチ1
			msw1.PowerONInfo = 0;
			msw1.BufferSize = 0;
			msw1.BusyCondition = 0;
			msw1.ReceiveError = 0;
			msw1.CRmode = 0;
			msw1.Reserved = 0;
			msw1.DSRSignal = 0;
			msw1.InitSignal = 0;
			// ビットスイッチ2
			msw2.Reserved1 = 1;
			msw2.AutoCutter = 1;
			msw2.SpoolPrint = 0;
			msw2.FullColPrint = 0;
			msw2.ResumeaftPE = 0;
			msw2.Reserved2 = 0;
			msw2.Reserved3 = 0;
			msw2.PNESensor = 0;
			// ビットスイッチ3
			msw3.ResumCttrErr = 0;
			msw3.Reserved1 = 0;		
			msw3.Parallel31Pin = 0;
			msw3.Reserved2 = 0;		
			msw3.Reserved3 = 0;		
			msw3.Reserved4 = 0;		
			msw3.CBM1000Mode = 1;	
			msw3.OpenWPrinting = 0;
			// ビットスイッチ4
			msw4.AutoLength = 0;
			msw4.Reserved1 = 0;
			msw4.FeedCutAtTOF =1;
			msw4.Reserved2 = 0;
			msw4.Reserved3 = 0;
			msw4.Reserved4 = 0;
			msw4.Reserved5 = 0;
			msw4.FullCutCmd = 1;
			// ビットスイッチ5
			msw5.Buzzer = 0;
			msw5.LinePitch = 0;
			msw5.USBMode = 1;
			msw5.Reserved = 0;
			msw5.Nouse1 = 0;
			msw5.Nouse2 = 0;
			msw5.Nouse3 = 0;
			msw5.FaultCondition = 0;
		
			// These are the choice indexes described at the fields. For example, PrintSpeed 8 is
			// sent as 9, and PrintDensity 6 is sent as 0.
			NvMemorySize = 3;
			NvGraphicsMemorySize = 6;
			PaperWidth = 6;
			PrintDensity = 6;
			PrintSpeed = 8;
			KindOfPaper = 0;
			AckPosition = 0;
			InputBufferFull = 0;
			DmaControl = 0;
			VComFlowControl = 0;
			BaudRate = 3;				// 0: 2400ボーを 1: 4800ボーを 
										// 2: 9600ボーを 3 : 19200ボーを
										// 4: 38400ボーを 5 : 57600ボーを
										// 6 : 115200ボーを
			Patiry = 0;					// 0: なし    1: 奇数   2 : 偶数
			FlowControl = 0;			// 0: DTR/DSR 1: XON/XOFF
			DataLength = 1;				// 0: 7ビット 1: 8ビット
		}

		/// <summary>
		/// プリンタからステータスデータを読み込む。
		/// </summary>
		/// <param name="Comm">PrinterControl クラスで初期化されたオブジェクト</param>
		/// <returns>読み出し成功時: true/失敗時: false</returns>
		public bool ReadPrinterData(PrinterControl Comm)
		{
			// The model check runs first, so no status query goes to a device whose ID byte
			// differs from ModelID.
			Comm.Write(GetPrinterIDCmd2000,GetPrinterIDCmd2000.GetLength(0));
			Comm.RecvWait(1);
			byte[] databuff;
			int	idSize;
			// Asks for exactly one byte. A reply of any other length returns false before databuff
			// is indexed, and so does a byte other than ModelID.
			Comm.Read(1,out databuff,out idSize);
			if (idSize != 1)			// 機種IDを読み取れない
			{
				return false;
			}
			if (databuff[0] != ModelID)	// S_2000のモデルIDではない
			{
				return false;	
			}

			// MemorySwitch1
			byte[] DataBuff= new byte[304];
			int DataSize = 0;
	
			int i;
			for (i=0;i<GetStatusCmd2000.Length;i++)
			{
				Comm.Write(GetStatusCmd2000[i],GetStatusCmd2000[i].Length);
				Comm.RecvWait(1);

				int RecvSize;
				byte[] RecvBuff;
				// Replies of any length are taken, and a query without a reply adds nothing, so a
				// missing answer moves every later reply to a lower position in DataBuff.
				Comm.Read(out RecvBuff, out RecvSize);
				if (RecvSize != 0)
				{
					Array.Copy(RecvBuff, 0, DataBuff, DataSize, RecvSize);
					DataSize += RecvSize;
				}
			}

			// AnalizeData overwrites fields as it goes, so after a false result some fields may
			// already hold new values while others keep their old ones.
			if (AnalizeData(DataBuff,DataSize))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		///  プリンタから読み込んだステータスデータを数値に変換する。
		/// </summary>
		/// <param name="DataBuff">プリンタから読み込んだステータスデータの格納先バッファ</param>
		/// <param name="DataSize">プリンタから読み込んだステータスデータの長さ</param>
		/// <returns>解析出来た場合: true / ステータスデータの不正などで解析出来なかった場合: false</returns>
		public bool AnalizeData(byte[] DataBuff, int DataSize)
		{
			#region 基本解析
			// Checked before any fixed offset is read; the five switch blocks alone take 55 bytes.
			if (DataSize < MinStatusDataSize)
			{
				return false;	// 受信データのサイズが足りない
			}
			int pos = 0;
			// Each switch block is 11 bytes: the header bytes 0x37 0x21, eight switch characters
			// at offsets 2 to 9, and one more byte that is skipped. Offsets belonging to Reserved
			// fields are not read, apart from msw5.Reserved.
			if (DataBuff[pos+0]!=0x37 || DataBuff[pos+1]!=0x21)
			{
				return false;			// 受信データのヘッダがおかしい
			}
			msw1.PowerONInfo = (DataBuff[pos+9]==0x30)?0:1;
			msw1.BufferSize = (DataBuff[pos+8]==0x30)?0:1;
			msw1.BusyCondition = (DataBuff[pos+7]==0x30)?0:1;
			msw1.ReceiveError = (DataBuff[pos+6]==0x30)?0:1;
			msw1.CRmode = (DataBuff[pos+5]==0x30)?0:1;
			msw1.Reserved = 0;
			msw1.DSRSignal = (DataBuff[pos+3]==0x30)?0:1;
			msw1.InitSignal = (DataBuff[pos+2]==0x30)?0:1;
			pos += 11;	// 9+2

			if (DataBuff[pos+0]!=0x37 || DataBuff[pos+1]!=0x21)
			{
				return false;			// 受信データのヘッダがおかしい
			}

			msw2.Reserved1 = 1;
			msw2.AutoCutter = (DataBuff[pos+8]==0x30)?0:1;
			msw2.SpoolPrint = (DataBuff[pos+7]==0x30)?0:1;
			msw2.FullColPrint = (DataBuff[pos+6]==0x30)?0:1;
			msw2.ResumeaftPE = (DataBuff[pos+5]==0x30)?0:1;
			msw2.Reserved2 = 0;
			msw2.Reserved3 = 0;
			msw2.PNESensor = (DataBuff[pos+2]==0x30)?0:1;
			pos += 11;	// 9+2

			if (DataBuff[pos+0]!=0x37 || DataBuff[pos+1]!=0x21)
			{
				return false;			// 受信データのヘッダがおかしい
			}

			msw3.ResumCttrErr = (DataBuff[pos+9]==0x30)?0:1;
			msw3.Reserved1 = 0;		
			msw3.Parallel31Pin = (DataBuff[pos+7]==0x30)?0:1;
			msw3.Reserved2 = 0;		
			msw3.Reserved3 = 0;		
			msw3.Reserved4 = 0;		
			msw3.CBM1000Mode = (DataBuff[pos+3]==0x30)?0:1;	
			msw3.OpenWPrinting = (DataBuff[pos+2]==0x30)?0:1;
			pos += 11;	// 9+2

			if (DataBuff[pos+0]!=0x37 || DataBuff[pos+1]!=0x21)
			{
				return false;			// 受信データのヘッダがおかしい
			}

			msw4.AutoLength = (DataBuff[pos+9]==0x30)?0:1;
			msw4.Reserved1 = 0;
			msw4.FeedCutAtTOF = (DataBuff[pos+7]==0x30)?0:1;
			msw4.Reserved2 = 0;
			msw4.Reserved3 = 0;
			msw4.Reserved4 = 0;
			msw4.Reserved5 = 0;
			msw4.FullCutCmd = (DataBuff[pos+2]==0x30)?0:1;
			pos += 11;	// 9 + 2

			if (DataBuff[pos+0]!=0x37 || DataBuff[pos+1]!=0x21)
			{
				return false;			// 受信データのヘッダがおかしい
			}
			msw5.Buzzer = (DataBuff[pos+9]==0x30)?0:1;
			msw5.LinePitch = (DataBuff[pos+8]==0x30)?0:1;
			msw5.USBMode = (DataBuff[pos+7]==0x30)?0:1;
			msw5.Reserved = (DataBuff[pos+6]==0x30)?0:1;
			msw5.Nouse1 = 0;
			msw5.Nouse2 = 0;
			msw5.Nouse3 = 0;
			msw5.FaultCondition = (DataBuff[pos+2]==0x30)?0:1;
			pos += 11;	// 9+2
			#endregion
			#region 詳細解析
			// Each remaining record is 0x37, a type byte, then two decimal-digit fields parsed by
			// AnalizeParam. Type 0x27 has a key of up to 3 digits ended by 0x1F and a value of up
			// to 5 digits ended by 0x00. Type 0x33 has a one-digit key and a value of up to six
			// digits, with the same separators. For example, 0x37 0x27 '2' '0' '1' 0x1F '2' 0x00
			// sets AckPosition to 1 and moves pos on by 8. The loop ends with true only when pos
			// lands exactly on DataSize.
			while (pos < DataSize)
			{	// 7xNN@A,B(1)
				// Six bytes is the smallest possible record: 0x37, the type byte, one key digit,
				// 0x1F, one value digit and 0x00.
				if (pos+6 > DataSize)
				{
					return false;			// 受信データのヘッダがおかしい
				}
				// ヘッダチェック
				if (DataBuff[pos+0]!=0x37)
				{
					return false;			// 受信データのヘッダがおかしい
				}

				int NN;
				int AB;
				if (DataBuff[pos+1]==0x27)
				{
					pos += 2;
					// pos is passed by ref, so each successful AnalizeParam leaves it on the byte
					// after the separator, ready for the next field or record.
					if (AnalizeParam(DataBuff,DataSize,3,0x1F,ref pos,out NN))
					{
						AB = 0;
						if (AnalizeParam(DataBuff,DataSize,5,0x00,ref pos,out AB))
						{
							// NN is the key in decimal, so 116, 201, 202, 212 and 213 are the keys
							// 0x74, 0xC9, 0xCA, 0xD4 and 0xD5. A value outside a key's range falls
							// back to a fixed index instead of failing the parse.
							switch (NN)		// ステータスに対応するプリンタ設定値を求める。
							{
							case 1:
								// 0x31  1 0x32 3.5° 0x33  5° 0x34 7.5° 
								if (1<=AB && AB<=4)
								{
									// AB 1 to 4 becomes index 0 to 3, the inverse of the
									// NvMemorySize+1 that MakeDataSettingCmd sends.
									NvMemorySize = AB-1;
								}
								else
								{
									NvMemorySize = 0;		// default value
								}
								break;
							case 2:
								// 0x31   1 0x32  5° 0x33 10° 0x34 15° 0x35 20° 0x36 25° 0x37 30°
								if (1<=AB && AB<=7)
								{
									NvGraphicsMemorySize = AB-1;
								}
								else
								{
									NvGraphicsMemorySize = 6;		// default value
								}
								break;
							case 3:
								// 0x31 nn 0x32 mm 0x33 LL 0x34 51MM 0x35 57MM 0x36 80MM
								// 0x37 82.5MM 0x38 112MM
								if (1<=AB && AB<=8)
								{
									PaperWidth = AB-1;
								}
								else
								{
									PaperWidth = 6;	// default value
								}
								break;
							case 5:
								// 0x30 ~+6 0x31 ~+3.5 0x32 ~+2.0 0x33 ~+1.5 （一般印加速側）
								// 0x34 ~+4.0
								// 0x35 ~+5.0
								// 0x36 ~+6.5
								// 0x37 ~+8.0
								// 0x38 ~+9.5 
								// 0xFFFA ~-8.0
								// 0xFFFB ~-6.5
								// 0xFFFC ~-5.0
								// 0xFFFD ~-4.0
								// 0xFFFE ~-2.0
								// 0xFFFF ~-1.0
								if (0xFFFA <= AB && AB <= 0xFFFF)
								{
									// AB arrives as up to five decimal digits, so 0xFFFA to 0xFFFF
									// arrive as 65530 to 65535 and give indexes 0 to 5, while 0 to
									// 8 give 6 to 14. For example, 0xFFFC gives 2 and 3 gives 9.
									// The Make methods reverse this by sending PrintDensity-6 for
									// 6 and above, and 0xFFFA+PrintDensity below 6.
									PrintDensity = AB - 0xFFFA;
								}
								else if (0x0 <= AB && AB <= 0x8)
								{
									PrintDensity = AB + 6;
								}
								else
								{
									PrintDensity = 6;
								}
								break;
							case 6:
								// 0x31 nn 0x32 mm 0x33 LL 0x34 56MM 0x35 70MM 0x36 80MM
								// 0x37 102MM 0x38 110MM 0x39 120MM 
								if (1<=AB && AB<=9)
								{
									PrintSpeed = AB-1;
								}
								else
								{
									PrintSpeed = 8;	// default value
								}
								break;
							case 116:
								// 0x0000 20mm 0x0001 30mm
								if (AB == 257)
								{
									// Only 257 selects 1, matching the 257 sent for KindOfPaper 1;
									// any other value, including the 1 sent for KindOfPaper 0,
									// gives 0.
									KindOfPaper = 1;	// 30mm
								}
								else
								{
									KindOfPaper = 0;	// 20mm
								}
								break;
							case 201:
								// 0x31 STATUS RESPONSE が完全に出力されてから
								// 0x32 STATUSRESPONSE出力前
								// 0x33 FAULT発生時
								if (1<=AB && AB<=3)
								{
									AckPosition = AB-1;
								}
								else
								{
									AckPosition = 0;		// default value
								}
								break;
							case 202:
								// 0x31 SEND TRANSMISSION BUFFER の送信完了時
								// 0x32 設定値+16Bに受信したときにBusy解除
								// 0x33 印字終了時
								// 0x34 復帰時
								if (1<=AB && AB<=4)
								{
									InputBufferFull = AB-1;
								}
								else
								{
									InputBufferFull = 0;		// default value
								}
								break;
							case 212:
								// 0x32 REVERSE
								if (AB == 2)
								{
									// AB 2 gives 1 and anything else gives 0, the inverse of the
									// DmaControl+1 sent by the Make methods.
									DmaControl = 1;	// width
								}
								else
								{
									DmaControl = 0;	// nomal		// default value
								}
								break;
							case 213:
								// 0x31  BUSY信号
								// 0x32  BUSY + PE
								// 0x33  バッファー1の所定空ベイトになるまで
								if (1<=AB && AB<=3)
								{
									VComFlowControl = AB-1;
								}
								else
								{
									VComFlowControl = 0;		// default value
								}
								break;
							default:
								// An unknown key moves on to the next record; pos has already
								// passed this record's value, so no extra advance is needed.
								continue;
							}
						}
						else
						{	// パラメータ ’,’が見つからない
							return false;
						}
					}
					else
					{
						// A key with no digits, a non-digit byte, too many digits, or no separator
						// before DataSize ends the whole parse with false.
						return false;
					}
				}
				else if (DataBuff[pos+1]==0x33)
				{
					pos += 2;
					// Records of this type allow a value of up to six digits, so a rate such as
					// 115200 fits.
					if (AnalizeParam(DataBuff,DataSize,1,0x1F,ref pos,out NN))
					{
						AB = 0;
						if (AnalizeParam(DataBuff,DataSize,6,0x00,ref pos,out AB))
						{
							switch (NN)		// ステータスに対応するプリンタ設定値を求める。
							{
							case 1:
								// 0x31  2400bps 0x32 4800bps
								if (AB == 2400)
								{
									// Only the six listed rates map to their own indexes. Any
									// other value, 19200 included, gives index 3, which is the
									// 19200 entry of the Make methods' table.
									BaudRate = 0;
								}
								else if (AB == 4800)
								{
									BaudRate = 1;
								}
								else if (AB == 9600)
								{
									BaudRate = 2;
								}
								else if (AB == 38400)
								{
									BaudRate = 4;
								}
								else if (AB == 57600)
								{
									BaudRate = 5;
								}
								else if (AB == 115200)
								{
									BaudRate = 6;
								}
								else
								{
									BaudRate = 3;		// default value
								}
								break;
							case 2:
								// 0x30 none 0x31 od 0x32 ev
								if (0<=AB && AB<=2)
								{
									// AB 0 to 2 is kept as it is and sent back as 0x30 plus
									// Patiry.
									Patiry = AB;
								}
								else
								{
									Patiry = 0;		// default value
								}
								break;
							case 3:
								// 0x30  dtr/dsr 0x31 XON/XOFF 
								if (AB == 1)
								{
									FlowControl = 1;
								}
								else
								{
									FlowControl = 0;	// default value
								}
								break;
							case 4:
								// 0x37  7bit 0x38 8bit 
								if (AB == 7)
								{
									// Only 7 selects index 0; the Make methods send 0x37 plus
									// DataLength, so index 1 goes out as 0x38.
									DataLength = 0;	// 7bit
								}
								else
								{
									DataLength = 1;	// 8bit
								}
								break;
							case 119:
								// 0x31 normal 
								// 0x32 reverse
								if (AB == 1)
								{
									DmaControl = 1;	// normal
								}
								else
								{
									DmaControl = 0;	// reverse
								}
								break;
							case 120:
								// 0x31  BUSY信号
								// 0x32  BUSY + PE
								// 0x33  バッファー1の所定空ベイトになるまで
								if (1<=AB && AB<=3)
								{
									VComFlowControl = AB-1;
								}
								else
								{
									VComFlowControl = 0;		// default value
								}
								break;
							default:
								continue;
							}
						}
						else
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					// A type byte other than 0x27 or 0x33 is treated as malformed data and stops
					// the parse.
					return false;
				}

			}
			#endregion
			return true;
		}

		/// <summary>
		///  解析コマンドのパラメータを数値に変換する。
		/// </summary>
		/// <param name="DataBuff">解析するデータのバッファ</param>
		/// <param name="MaxBuffSize">解析するデータのバッファ最大サイズ</param>
		/// <param name="MaxOfs">変換する数値の最大桁数</param>
		/// <param name="Separator">変換する数値の終了位置を示すデータ</param>
		/// <param name="pos">解析対象のデータの先頭位置</param>
		/// <param name="cmd">解析対象のデータを数値変換した値</param>
		/// <returns>正常に値が取得できた場合: true / パラメータをデータ格納先バッファのサイズ以上読み込もうとした場合、
		/// あるいは変換する数値の桁数が異常な場合: false </returns>
		private static bool AnalizeParam(byte[] DataBuff,int MaxBuffSize,int MaxOfs,byte Separator,ref int pos,out int cmd)
		{
			// On a false result, cmd may hold the digits parsed so far and pos is left unchanged,
			// because pos is only moved on success.
			cmd = 0;
			if (MaxBuffSize <= pos)
			{
				return false;
			}
			int i = 0;
			// Reads ASCII decimal digits until Separator. MaxBuffSize is checked before each read,
			// so no byte at or past it is read.
			while (DataBuff[pos+i]!=Separator)		// 区切りデータまでループ
			{
				int digit = DataBuff[pos+i]- 0x30/*'0'*/;
				if (digit < 0 || 9 < digit)
				{	// 0 ～ 9以外のデータ
					return false;
				}
				// Example with MaxOfs 3: '2', '1', '3', 0x1F gives 213 after three passes. A
				// fourth digit would make i exceed MaxOfs and return false.
				cmd = cmd * 10 + digit;
				i ++;
				if (MaxBuffSize <= pos+i)
				{
					return false;
				}
				if (MaxOfs < i)
				{
					return false;
				}
			}
			// A separator right at pos, which is an empty number, is rejected.
			if (i == 0)
			{
				return false;
			}
			pos = pos + i + 1;	// 区切りデータの次の位置
			return true;
		}

		/// <summary>
		/// プリンタに印刷条件を書き込む
		/// </summary>
		/// <param name="cp">PrinterControl クラスで初期化されたオブジェクト</param>
		/// <param name="bSendNV">true: NVの設定を変更する / false: NVの設定を変更しない</param>
		/// <returns>書き込み成功時: true/失敗時: false</returns>
		public bool WritePrinterData(PrinterControl cp,bool bSendNV)
		{
			// The steps must run in this order: start command, a 3-byte reply, the settings
			// command, then the end command. Only the reply's length is checked, not its content.
			cp.Write(StartSettingCmd2000,StartSettingCmd2000.GetLength(0));
			cp.RecvWait(PortType.LPT,600);
			byte[] databuff;
			int RecvSize;
			cp.Read(3,out databuff,out RecvSize);
			// A reply of any other length returns false before the settings command is sent.
			if (RecvSize != 3)
			{
				return false;
			}
			byte[] SetCmd;
			// With bSendNV false, the command leaves out keys 1 and 2, so NvMemorySize and
			// NvGraphicsMemorySize are not sent.
			if (bSendNV)
			{
				SetCmd = MakeDataSettingCmd();
			}
			else
			{
				SetCmd = MakeDataSettingCmd_NoNV();
			}
			cp.Write(SetCmd,SetCmd.GetLength(0));
			cp.Write(EndSettingCmd2000,EndSettingCmd2000.GetLength(0));
			// Returns true once the writes are issued; no reply is read after the settings or end
			// command.
			return true;
		}

		/// <summary>
		/// プリンタ設定値をプリンタに書き込むコマンドを作成する。
		/// </summary>
		/// <returns>プリンタ設定値をプリンタに書き込むコマンド</returns>
		public byte[] MakeDataSettingCmd()
		{
			// Entries differ in length, from 4 to 6 bytes, so the command size depends on the
			// entry BaudRate picks.
			byte[][] BaudRateSetValue = { 
				new byte[] {(byte)0x32,(byte)0x34,(byte)0x30,(byte)0x30},	// 2400
				new byte[] {(byte)0x34,(byte)0x38,(byte)0x30,(byte)0x30},	// 4800
				new byte[] {(byte)0x39,(byte)0x36,(byte)0x30,(byte)0x30},	// 9600
				new byte[] {(byte)0x31,(byte)0x39,(byte)0x32,(byte)0x30,(byte)0x30},	// 19200
				new byte[] {(byte)0x33,(byte)0x38,(byte)0x34,(byte)0x30,(byte)0x30},	// 38400
				new byte[] {(byte)0x35,(byte)0x37,(byte)0x36,(byte)0x30,(byte)0x30},	// 57600
				new byte[] {(byte)0x31,(byte)0x31,(byte)0x35,(byte)0x32,(byte)0x30,(byte)0x30}	// 115200
			};

			// Example: BaudRate 3 picks a 5-byte entry, so the command is the 118-byte template
			// plus 5, which is 123 bytes.
			int BaudRateCmdSize= BaudRateSetValue[BaudRate].GetLength(0);

			int SettingCmdSize = SetStatusCmd2000.GetLength(0);
			byte[] SettingCmd = new byte[SettingCmdSize+BaudRateCmdSize];

			SetStatusCmd2000.CopyTo(SettingCmd,0);
			// pos starts at 7, the first switch character after header bytes 0 to 5 and group
			// number 1 at byte 6. Each group fills pos+0 to pos+7, and pos then moves on by 9 to
			// skip the next group number.
			int pos=0;
			pos += 7;
			// bit sw 1
			SettingCmd[pos+7] = (byte)((msw1.PowerONInfo == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)((msw1.BufferSize == 0) ? 0x30 : 0x31);
			SettingCmd[pos+5] = (byte)((msw1.BusyCondition == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)((msw1.ReceiveError == 0) ? 0x30 : 0x31);
			SettingCmd[pos+3] = (byte)((msw1.CRmode == 0) ? 0x30 : 0x31);
			// Positions with no field behind them are written as a fixed '0', or '1' for
			// msw2.Reserved1, whatever the Reserved fields hold.
			SettingCmd[pos+2] = 0x30;
			SettingCmd[pos+1] = (byte)((msw1.DSRSignal == 0) ? 0x30 : 0x31);
			SettingCmd[pos+0] = (byte)((msw1.InitSignal == 0) ? 0x30 : 0x31);
			pos += 9;	// 9
			// bit sw 2
			SettingCmd[pos+7] = (byte)(0x31);
			SettingCmd[pos+6] = (byte)((msw2.AutoCutter == 0) ? 0x30 : 0x31);
			SettingCmd[pos+5] = (byte)((msw2.SpoolPrint == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)((msw2.FullColPrint == 0) ? 0x30 : 0x31);
			SettingCmd[pos+3] = (byte)((msw2.ResumeaftPE == 0) ? 0x30 : 0x31);
			SettingCmd[pos+2] = 0x30;
			SettingCmd[pos+1] = 0x30;
			SettingCmd[pos+0] = (byte)((msw2.PNESensor == 0) ? 0x30 : 0x31);
			pos += 9;	// 9
			// bit sw 3
			SettingCmd[pos+7] = (byte)((msw3.ResumCttrErr == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)0x30;
			SettingCmd[pos+5] = (byte)((msw3.Parallel31Pin == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)0x30;
			SettingCmd[pos+3] = (byte)0x30;
			SettingCmd[pos+2] = (byte)0x30;
			SettingCmd[pos+1] = (byte)((msw3.CBM1000Mode == 0) ? 0x30 : 0x31);	
			SettingCmd[pos+0] = (byte)((msw3.OpenWPrinting == 0) ? 0x30 : 0x31);
			pos += 9;	// 9

			// bit sw 4
			SettingCmd[pos+7] = (byte)((msw4.AutoLength == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)0x30;
			SettingCmd[pos+5] = (byte)((msw4.FeedCutAtTOF == 0) ? 0x30 : 0x31);

			SettingCmd[pos+4] = (byte)0x30;
			SettingCmd[pos+3] = (byte)0x30;
			SettingCmd[pos+2] = (byte)0x30;
			SettingCmd[pos+1] = (byte)0x30;
			SettingCmd[pos+0] = (byte)((msw4.FullCutCmd == 0) ? 0x30 : 0x31);
			pos += 9;	// 9

			// bit sw 5
			SettingCmd[pos+7] = (byte)((msw5.Buzzer == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)((msw5.LinePitch == 0) ? 0x30 : 0x31);
			SettingCmd[pos+5] = (byte)((msw5.USBMode == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)0x30;
			SettingCmd[pos+3] = (byte)0x30;
			SettingCmd[pos+2] = (byte)0x30;
			SettingCmd[pos+1] = (byte)0x30;
			SettingCmd[pos+0] = (byte)((msw5.FaultCondition == 0) ? 0x30 : 0x31);
			pos += 8;	// 8

			// 上で、２５Ｈバイト設定値を書いた。
			pos += 7;	// pos は '7'を指している。
	
			// After the fifth group pos is 51, where the key/value command starts. The 7 added
			// above skips its six header bytes and key 1 to reach the value at byte 58. Each value
			// takes two bytes after its one-byte key, hence the steps of 3.
			SetLH(SettingCmd,pos,NvMemorySize+1);
			pos += 3;
			SetLH(SettingCmd,pos,NvGraphicsMemorySize+1);
			pos += 3;
			SetLH(SettingCmd,pos,PaperWidth+1);
			pos += 3;
			// Example: PrintDensity 2 is sent as 0xFFFC, and 9 as 3.
			SetLH(SettingCmd,pos,(PrintDensity >= 6)?(PrintDensity-6):(0xFFFA+PrintDensity));
			pos += 3;
			SetLH(SettingCmd,pos,PrintSpeed+1);
			pos += 3;
			SetLH(SettingCmd,pos,(KindOfPaper == 0)?1:257);
			pos += 3;
			SetLH(SettingCmd,pos,AckPosition+1);
			pos += 3;
			SetLH(SettingCmd,pos,InputBufferFull+1);
			pos += 3;
			SetLH(SettingCmd,pos,DmaControl+1);
			pos += 3;
			SetLH(SettingCmd,pos,VComFlowControl+1);
			pos += 2;
			pos += 3;
			// After the last value at bytes 85 and 86, the 2 and 3 added above move pos to 90.
			// That is the low length byte of the next command, which grows from 2 to 2 plus the
			// digit count, for example 7 for BaudRate 3.
			SetLH(SettingCmd,pos,2+BaudRateCmdSize);
			pos += 4;		// 1D 28 45 03 00
  
			int i;
			// Copies template bytes 94 onward BaudRateCmdSize places later, opening a gap at 94
			// for the baud digits. The source is the template, so the shift cannot overwrite bytes
			// that still have to be copied.
			for (i=pos;i<SettingCmdSize;i++)
			{
				SettingCmd[i+BaudRateCmdSize] = SetStatusCmd2000[i];
			}
	
			for (int j=0;j<BaudRateCmdSize;j++)
			{
				SettingCmd[pos++] = BaudRateSetValue[BaudRate][j];
			}
			// Each of the three shifted 8-byte commands ends with its value byte. With 5 digits,
			// pos is 99 after the digits, so Patiry lands at 106, FlowControl at 114 and
			// DataLength at 122, the last byte of the 123-byte result.
			pos += 7;	// 1d 28 45 03 00 01 31
			SettingCmd[pos] = (byte)(0x30 + Patiry);
			pos += 8;	// 1d 28 45 03 00 02 31
			SettingCmd[pos] = (byte)(0x30 + FlowControl);
			pos += 8;	// 1d 28 45 03 00 02 31 01
			SettingCmd[pos] = (byte)(0x37 + DataLength);
			pos += 8;	// 1d 28 45 03 00 04 31 00
			return SettingCmd;
		}

		/// <summary>
		/// プリンタ設定値のうち、不揮発メモリの設定値を除いた値をプリンタに書き込むコマンドを作成する。
		/// </summary>
		/// <returns>プリンタ設定値をプリンタに書き込むコマンド</returns>
		public byte[] MakeDataSettingCmd_NoNV()
		{
			// Same steps as MakeDataSettingCmd on the shorter template, which lacks keys 1 and 2,
			// so the two NV fields are not sent here.
			byte[][] BaudRateSetValue = { 
										   new byte[] {(byte)0x32,(byte)0x34,(byte)0x30,(byte)0x30},	// 2400
										   new byte[] {(byte)0x34,(byte)0x38,(byte)0x30,(byte)0x30},	// 4800
										   new byte[] {(byte)0x39,(byte)0x36,(byte)0x30,(byte)0x30},	// 9600
										   new byte[] {(byte)0x31,(byte)0x39,(byte)0x32,(byte)0x30,(byte)0x30},	// 19200
										   new byte[] {(byte)0x33,(byte)0x38,(byte)0x34,(byte)0x30,(byte)0x30},	// 38400
										   new byte[] {(byte)0x35,(byte)0x37,(byte)0x36,(byte)0x30,(byte)0x30},	// 57600
										   new byte[] {(byte)0x31,(byte)0x31,(byte)0x35,(byte)0x32,(byte)0x30,(byte)0x30}	// 115200
									   };

			int BaudRateCmdSize= BaudRateSetValue[BaudRate].GetLength(0);

			int SettingCmdSize = SetStatusCmd2000_NoNV.GetLength(0);
			byte[] SettingCmd = new byte[SettingCmdSize+BaudRateCmdSize];

			SetStatusCmd2000_NoNV.CopyTo(SettingCmd,0);
			int pos=0;
			pos += 7;
			// bit sw 1
			SettingCmd[pos+7] = (byte)((msw1.PowerONInfo == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)((msw1.BufferSize == 0) ? 0x30 : 0x31);
			SettingCmd[pos+5] = (byte)((msw1.BusyCondition == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)((msw1.ReceiveError == 0) ? 0x30 : 0x31);
			SettingCmd[pos+3] = (byte)((msw1.CRmode == 0) ? 0x30 : 0x31);
			SettingCmd[pos+2] = 0x30;
			SettingCmd[pos+1] = (byte)((msw1.DSRSignal == 0) ? 0x30 : 0x31);
			SettingCmd[pos+0] = (byte)((msw1.InitSignal == 0) ? 0x30 : 0x31);
			pos += 9;	// 9
			// bit sw 2
			SettingCmd[pos+7] = (byte)(0x31);
			SettingCmd[pos+6] = (byte)((msw2.AutoCutter == 0) ? 0x30 : 0x31);
			SettingCmd[pos+5] = (byte)((msw2.SpoolPrint == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)((msw2.FullColPrint == 0) ? 0x30 : 0x31);
			SettingCmd[pos+3] = (byte)((msw2.ResumeaftPE == 0) ? 0x30 : 0x31);
			SettingCmd[pos+2] = 0x30;
			SettingCmd[pos+1] = 0x30;
			SettingCmd[pos+0] = (byte)((msw2.PNESensor == 0) ? 0x30 : 0x31);
			pos += 9;	// 9
			// bit sw 3
			SettingCmd[pos+7] = (byte)((msw3.ResumCttrErr == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)0x30;
			SettingCmd[pos+5] = (byte)((msw3.Parallel31Pin == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)0x30;
			SettingCmd[pos+3] = (byte)0x30;
			SettingCmd[pos+2] = (byte)0x30;
			SettingCmd[pos+1] = (byte)((msw3.CBM1000Mode == 0) ? 0x30 : 0x31);	
			SettingCmd[pos+0] = (byte)((msw3.OpenWPrinting == 0) ? 0x30 : 0x31);
			pos += 9;	// 9

			// bit sw 4
			SettingCmd[pos+7] = (byte)((msw4.AutoLength == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)0x30;
			SettingCmd[pos+5] = (byte)((msw4.FeedCutAtTOF == 0) ? 0x30 : 0x31);

			SettingCmd[pos+4] = (byte)0x30;
			SettingCmd[pos+3] = (byte)0x30;
			SettingCmd[pos+2] = (byte)0x30;
			SettingCmd[pos+1] = (byte)0x30;
			SettingCmd[pos+0] = (byte)((msw4.FullCutCmd == 0) ? 0x30 : 0x31);
			pos += 9;	// 9

			// bit sw 5
			SettingCmd[pos+7] = (byte)((msw5.Buzzer == 0) ? 0x30 : 0x31);
			SettingCmd[pos+6] = (byte)((msw5.LinePitch == 0) ? 0x30 : 0x31);
			SettingCmd[pos+5] = (byte)((msw5.USBMode == 0) ? 0x30 : 0x31);
			SettingCmd[pos+4] = (byte)0x30;
			SettingCmd[pos+3] = (byte)0x30;
			SettingCmd[pos+2] = (byte)0x30;
			SettingCmd[pos+1] = (byte)0x30;
			SettingCmd[pos+0] = (byte)((msw5.FaultCondition == 0) ? 0x30 : 0x31);
			pos += 8;	// 8

			// 上で、２５Ｈバイト設定値を書いた。
			pos += 7;	// pos は '7'を指している。

			// Here the key/value command starts with key 3, so PaperWidth is written at byte 58
			// and every later offset is six lower than in MakeDataSettingCmd. The baud length byte
			// is at 84 and the digits go in at 88.
			SetLH(SettingCmd,pos,PaperWidth+1);
			pos += 3;
			SetLH(SettingCmd,pos,(PrintDensity >= 6)?(PrintDensity-6):(0xFFFA+PrintDensity));
			pos += 3;
			SetLH(SettingCmd,pos,PrintSpeed+1);
			pos += 3;
			SetLH(SettingCmd,pos,(KindOfPaper == 0)?1:257);
			pos += 3;
			SetLH(SettingCmd,pos,AckPosition+1);
			pos += 3;
			SetLH(SettingCmd,pos,InputBufferFull+1);
			pos += 3;
			SetLH(SettingCmd,pos,DmaControl+1);
			pos += 3;
			SetLH(SettingCmd,pos,VComFlowControl+1);
			pos += 2;
			pos += 3;
			// Example: BaudRate 6 has a 6-byte entry, so the length byte becomes 8 and the result
			// is 112 + 6 = 118 bytes.
			SetLH(SettingCmd,pos,2+BaudRateCmdSize);
			pos += 4;		// 1D 28 45 03 00

			int i;
			for (i=pos;i<SettingCmdSize;i++)
			{
				SettingCmd[i+BaudRateCmdSize] = SetStatusCmd2000_NoNV[i];
			}

			for (int j=0;j<BaudRateCmdSize;j++)
			{
				SettingCmd[pos++] = BaudRateSetValue[BaudRate][j];
			}
			pos += 7;	// 1d 28 45 03 00 01 31
			SettingCmd[pos] = (byte)(0x30 + Patiry);
			pos += 8;	// 1d 28 45 03 00 02 31
			SettingCmd[pos] = (byte)(0x30 + FlowControl);
			pos += 8;	// 1d 28 45 03 00 02 31 01
			SettingCmd[pos] = (byte)(0x37 + DataLength);
			pos += 8;	// 1d 28 45 03 00 04 31 00
			return SettingCmd;
		}

		/// <summary>
		/// 変数から２バイトの値にして、コマンド配列に書き込む。
		/// </summary>
		/// <param name="SetCmd">プリンタに書き込むコマンド配列</param>
		/// <param name="pos">コマンド配列に書き込む位置</param>
		/// <param name="Para">値</param>
		private static void SetLH(byte[] SetCmd,int pos,int Para)
		{
			// Writes the low byte first, so 0xFFFC goes out as 0xFC then 0xFF, and 257 as 0x01
			// then 0x01; any bits above 16 are dropped.
			SetCmd[pos] = (byte)(Para & 0xff);
			SetCmd[pos+1] = (byte)((Para >> 8) & 0xff);
		}
	}
}
