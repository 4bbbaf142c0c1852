/*
 * Reads one printer model's memory switches, parameters and interface settings into public fields,
 * and writes those fields back to the printer. ReadPrinterData checks the one-byte model ID, sends
 * each query in GetStatusCmd801 and appends the replies into one buffer. AnalizeData then fills
 * the fields from five fixed memory switch records and a run of tagged decimal records, which it
 * parses with AnalizeParam. WritePrinterData sends the start command and needs a three-byte reply.
 * It then sends a command that MakeDataSettingCmd or MakeDataSettingCmd_NoNV builds from the same
 * fields, and finally the end command. For the values each side accepts, the builders apply the
 * inverse of the parse mappings.
 */
using System;
using System.Windows.Forms;

namespace CPPUTIL
{
	/////////////////////////////////////////////////
	// CT-S801 設定クラス
	/////////////////////////////////////////////////

	// プリンタ構造体
	internal class CT_S801 
	{
		/// <summary>
		/// ReadPrinterData rejects any printer whose one-byte ID reply is not this value.
		/// </summary>
		private const byte ModelID = 93; // CT-S801
		/// <summary>
		/// AnalizeData rejects shorter input, so the first 55 bytes are present. Those bytes hold
		/// the five 11-byte memory switch records, which it indexes without per-byte bounds checks.
		/// </summary>
		private const int MinStatusDataSize = 152;

		// プリンタの情報取得
		private byte[] GetPrinterIDCmd801 = {0x1d, 0x49, 0x31 };
		/// <summary>
		/// The commands are sent one at a time in this order, and the five memory switch queries
		/// must stay first. AnalizeData expects their replies at offsets 0, 11, 22, 33 and 44 of
		/// the joined buffer. The queries below them end in a raw byte, but the replies carry that
		/// number as decimal text. This is why AnalizeData compares parsed numbers with 0x74, 0xc9
		/// and so on.
		/// </summary>
		private byte[][] GetStatusCmd801 =
			{
				// メモリスイッチ取得
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x01 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x02 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x03 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x04 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x04, 0x05 },
				// パラメータ取得
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x01 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x02 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x03 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x05 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x06 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x74 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xc9 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xca },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xd4 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0xd5 },
				// インタフェース詳細取得
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x01 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x02 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x03 },
				new byte[]{ 0x1d, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x04 }
			};

		// プリンタのステータス設定
		private byte[] StartSettingCmd801 = { 0x1d, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4e }; // "IN"通信設定項目
		/// <summary>
		/// MakeDataSettingCmd copies this template and patches it in place. The five runs of eight
		/// 0x30 bytes take the switch digits, and the two zero bytes after each parameter number
		/// take a value through SetLH. The last three commands each end in a one-byte value. The
		/// first parity command gets baud text inserted after its 0x0b 0x01 pair. Offsets in
		/// MakeDataSettingCmd are counted against this exact layout.
		/// </summary>
		private byte[] SetStatusCmd801 =
			{
				// 詳細
				0x1d, 0x28, 0x45, 0x2e, 0x00, 0x03,
				0x01,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x02,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x03,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x04,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x05,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				// 共通
				0x1d, 0x28, 0x45, 0x1f, 0x00, 0x05,
				0x01, 0x06, 0x00, // 不揮発性メモリスイッチ
				0x02, 0x06, 0x00,
				0x03, 0x06, 0x00,	  // 最大プリント幅
				0x05, 0x00, 0x00,  // プリント濃度
				0x06, 0x09, 0x00, // プリント速度
				0x74, 0x01, 0x00, // 用紙種類
				0xc9, 0x01, 0x00, // アクノレッジ
				0xca, 0x01, 0x00, // 受信バッファ制御
				0xd4, 0x01, 0x00, // DMA制御
				0xd5, 0x01, 0x00, // VCOM汎用フロー制御
				// パリティ
				0x1d, 0x28, 0x45, 0x02, 0x00, 0x0b, 0x01,
				0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x02, 0x30,
				0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x03, 0x30,
				0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x04, 0x38
			};
		/// <summary>
		/// This is SetStatusCmd801 without the 0x01 and 0x02 entries. The common block's length
		/// byte is 0x19 (31 minus the 6 removed bytes), and every later offset is six bytes lower.
		/// </summary>
		private byte[] SetStatusCmd801_NoNV =
			{
				// 詳細
				0x1d, 0x28, 0x45, 0x2e, 0x00, 0x03,
				0x01,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x02,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x03,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x04,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				0x05,
				0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
				// 共通
				0x1d, 0x28, 0x45, 0x19, 0x00, 0x05,
				0x03, 0x06, 0x00,	  // 最大プリント幅
				0x05, 0x00, 0x00,  // プリント濃度
				0x06, 0x09, 0x00, // プリント速度
				0x74, 0x01, 0x00, // 用紙種類
				0xc9, 0x01, 0x00, // アクノレッジ
				0xca, 0x01, 0x00, // 受信バッファ制御
				0xd4, 0x01, 0x00, // DMA制御
				0xd5, 0x01, 0x00, // VCOM汎用フロー制御
				// パリティ
				0x1d, 0x28, 0x45, 0x02, 0x00, 0x0b, 0x01,
				0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x02, 0x30,
				0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x03, 0x30,
				0x1d, 0x28, 0x45, 0x03, 0x00, 0x0b, 0x04, 0x38
			};
		/// <summary>
		/// WritePrinterData sends this after the settings and reads no reply to it.
		/// </summary>
		private byte[] EndSettingCmd801 = { 0x1d, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4f, 0x55, 0x54 };	// "OUT" 通信設定項目

		/// <summary>
		/// Every field in these switch structs holds 0 or 1. AnalizeData takes the first declared
		/// field from the last of a switch's eight digit bytes and the last field from the first
		/// digit. The builders write them back in the same reversed order.
		/// </summary>
		public struct MemorySwitch1
		{
			public int PowerONInfo;		// 電源投入時印字
			public int BufferSize;		// 通信1行(32/48文字)
			public int BusyCondition;	// 通信ビジー条件
			public int ReceiveError;	// 受信エラー時プリント中断
			public int CRmode;			// CR処理モード(値:0 CR 1 CR+LF)
			public int Reserved;		// 予約
			public int DSRSignal;		// DSR/ER信号(値:0あり 1なし)
			public int InitSignal;		// INIT信号(値:0あり 1なし)
		}
		public struct MemorySwitch2
		{
			public int Reserved1;		// 予約
			public int AutoCutter;		// オートカッタ無効(値:0あり 1なし)
			public int SpoolPrint;		// スプールプリント
			public int FullColPrint;	// 全ドット印字モード
			public int ResumeaftPE;		// ペーパーエンド・プリントカバーオープン復帰印字
			public int Reserved2;		// 予約
			public int Reserved3;		// 予約
			public int PNESensor;		// パネル未使用
		}
		public struct MemorySwitch3
		{
			public int ResumCttrErr;	// リジューム時コントローラエラー予防
			public int Reserved1;		// 予約
			public int Parallel31Pin;	// 拡張パラレルIEEE1284(値:0搬送拡張のみ
										//						 1搬送拡張/IEEE1284拡張)
			public int Reserved2;		// 予約
			public int Reserved3;		// 予約
			public int Reserved4;		// 予約
			public int CBM1000Mode;		// CBM1000互換(値:0なし 1あり)
			public int OpenWPrinting;	// プリントカバーオープン印字(値:0禁止 1許可)
		}
		public struct MemorySwitch4
		{
			public int AutoLength;		// 自動用紙長検出
			public int Reserved1;		// 予約
			public int FeedCutAtTOF;	// HT時は改ページ前にカット(値:0なし 1あり)
			public int Reserved2;		// 予約
			public int Reserved3;		// 予約
			public int Reserved4;		// 予約
			public int Reserved5;		// 予約
			public int FullCutCmd;		// フルカットコマンド(値:0拡張 1旧型
										//						1 フルカットコマンド)
		}
		public struct MemorySwitch5
		{
			public int Buzzer;			// 電子ブザー(値:0なし 1あり)
			public int LinePitch;		// 標準時の行ピッチ(値:0=4.23mm 1=3.71mm)
			public int USBMode;			// USBモード
			public int Reserved;		// 予約
			public int Nouse1;			// 未使用
			public int Nouse2;			// 未使用
			public int Nouse3;			// 未使用
			public int Nouse4;			// 未使用
		}

		public MemorySwitch1 msw1;
		public MemorySwitch2 msw2;
		public MemorySwitch3 msw3;
		public MemorySwitch4 msw4;
		public MemorySwitch5 msw5;
		/// <summary>
		/// These parameter fields hold zero-based indexes, mostly the wire value minus one.
		/// AnalizeData falls back to a fixed index when a value is out of range.
		/// </summary>
		public int NvMemorySize;		// 6倍角文字情報
		public int NvGraphicsMemorySize;// 24ドットグラフィック情報
		public int PaperWidth;			// プリント幅
		/// <summary>
		/// Range 0..14, where 6 stands for a wire value of 0. Indexes below 6 are sent as
		/// 65530..65535, the 16-bit two's complement of -6..-1.
		/// </summary>
		public int PrintDensity;		// プリント濃度
		public int PrintSpeed;			// プリント速度
		public int KindOfPaper;			// 用紙種類
		public int AckPosition;			// ACK位置
		public int InputBufferFull;		// 受信バッファ使用率
		public int DmaControl;			// DMA制御
		public int VComFlowControl;		// VCOM汎用フロー制御
		/// <summary>
		/// Index 0..6 into the baud table in the builders. AnalizeData maps any rate it does not
		/// list to 3.
		/// </summary>
		public int BaudRate;			// ボーレート
		/// <summary>
		/// Sent as 0x30 plus the value. AnalizeData only produces 0..2.
		/// </summary>
		public int Patiry;				// パリティ
		public int FlowControl;			// フロー制御
		/// <summary>
		/// 0 is sent as 0x37 and 1 as 0x38. AnalizeData gives 0 only for a value of 7.
		/// </summary>
		public int DataLength;			// データ長

		// デフォルト値設定
		public CT_S801()
		{
			SetDefault();
		}
		/// <summary>
		/// Only the memory switch fields are always overwritten by AnalizeData. A parameter keeps
		/// its current value when no record for it arrives.
		/// </summary>
		public void SetDefault()
		{
			// msw1
			msw1.PowerONInfo	= 0;
			msw1.BufferSize		= 0;
			msw1.BusyCondition	= 0;
			msw1.ReceiveError	= 0;
			msw1.CRmode			= 0;
			msw1.Reserved		= 0;
			msw1.DSRSignal		= 0;
			msw1.InitSignal		= 0;

			// msw2
			msw2.Reserved1 		= 1;
			msw2.AutoCutter 	= 1;
			msw2.SpoolPrint 	= 0;
			msw2.FullColPrint 	= 1;
			msw2.ResumeaftPE	= 0;
			msw2.Reserved2 		= 0;
			msw2.Reserved3 		= 0;
			msw2.PNESensor 		= 0;
			// msw3
			msw3.ResumCttrErr 		= 0;
			msw3.Reserved1 			= 0;
			msw3.Parallel31Pin 		= 0;
			msw3.Reserved2 			= 0;
			msw3.Reserved3 			= 0;
			msw3.Reserved4 			= 0;
			msw3.CBM1000Mode 		= 0;
			msw3.OpenWPrinting 		= 0;
			// msw4
			msw4.AutoLength		= 0;
			msw4.Reserved1		= 0;
			msw4.FeedCutAtTOF	= 1;
			msw4.Reserved2		= 0;
			msw4.Reserved3		= 0;
			msw4.Reserved4		= 0;
			msw4.Reserved5		= 0;
			msw4.FullCutCmd		= 1;
			// msw5
			msw5.Buzzer			= 0;
			msw5.LinePitch		= 0;
			msw5.USBMode		= 1;
			msw5.Reserved		= 0;
			msw5.Nouse1			= 0;
			msw5.Nouse2			= 0;
			msw5.Nouse3			= 0;
			msw5.Nouse4			= 0;
			// NV
			NvMemorySize 		= 3;
			NvGraphicsMemorySize	= 6;
			PaperWidth			= 6;
			PrintDensity		= 6;
			PrintSpeed			= 8;
			KindOfPaper			= 0;
			AckPosition			= 0;
			InputBufferFull		= 0;
			DmaControl			= 0;
			VComFlowControl		= 0;
			// 通信
			BaudRate			= 2;
			Patiry				= 0;
			FlowControl			= 0;
			DataLength			= 1;
		}

		// プリンタよりデータ(メモリスイッチ状態、状態パラメータ値)取得
		public bool ReadPrinterData ( PrinterControl Comm )
		{
			// Returns false when the ID reply is not exactly one byte equal to ModelID, leaving
			// the fields untouched. It also returns false when AnalizeData rejects the joined
			// replies, and then fields assigned before the failure keep their new values.
			byte[] DataBuff;
			int DataSize;

			// プリンタの機種情報を取得
			Comm.Write( GetPrinterIDCmd801, GetPrinterIDCmd801.GetLength(0) );
			Comm.RecvWait(1);
			Comm.Read ( 1, out DataBuff, out DataSize );
			if ( DataSize != 1 )
				return false;
			// CT-S801以外
			if ( DataBuff[0] != ModelID )
				return false;

			// プリンタのステータス情報を取得
			byte[] TotalBuff = new byte[304];
			// Replies are appended back to back in query order. An empty reply adds nothing, so a
			// missing answer shifts later data instead of leaving a gap.
			int TotalSize = 0;
			for ( int i=0; i<GetStatusCmd801.Length; i++ )
			{
				Comm.Write( GetStatusCmd801[i], GetStatusCmd801[i].Length );
				Comm.RecvWait(1);
				Comm.Read ( out DataBuff, out DataSize );
				if ( DataSize!=0 )
				{
					System.Array.Copy( DataBuff, 0, TotalBuff, TotalSize, DataSize );
					TotalSize += DataSize;
				}
			}

			if ( AnalizeData (TotalBuff, TotalSize) == true )
				return true;
			return false;
		}

		/// <summary>
		/// The input is five 11-byte switch records followed by any number of tagged records. Each
		/// switch record is 0x37 0x21, eight digit bytes and one byte that is not checked. A digit
		/// byte of 0x30 gives 0, and any other byte gives 1. Parsing stops with false at the first
		/// malformed record.
		/// </summary>
		public bool AnalizeData ( byte[] DataBuff, int DataSize )
		{
			if ( DataSize < MinStatusDataSize )
				return false;
			int pos = 0;

			// メモリスイッチ1
			if ( DataBuff[pos]!=0x37 || DataBuff[pos+1]!=0x21 )
				return false;
			// The digits sit at pos+2..pos+9, with the first field at pos+9. pos+4 is not read
			// because Reserved is forced to 0.
			msw1.PowerONInfo	= DataBuff[pos+9]==0x30? 0: 1;
			msw1.BufferSize		= DataBuff[pos+8]==0x30? 0: 1;
			msw1.BusyCondition	= DataBuff[pos+7]==0x30? 0: 1;
			msw1.ReceiveError	= DataBuff[pos+6]==0x30? 0: 1;
			msw1.CRmode			= DataBuff[pos+5]==0x30? 0: 1;
			msw1.Reserved		= 0;
			msw1.DSRSignal		= DataBuff[pos+3]==0x30? 0: 1;
			msw1.InitSignal		= DataBuff[pos+2]==0x30? 0: 1;
			// Skips the header, the eight digits and the trailing byte of the record.
			pos+=11;

			// メモリスイッチ2
			if ( DataBuff[pos]!=0x37 || DataBuff[pos+1]!=0x21 )
				return false;
			// Reserved fields are set to fixed values, not read from the reply.
			msw2.Reserved1 		= 1;
			msw2.AutoCutter 	= DataBuff[pos+8]==0x30? 0: 1;
			msw2.SpoolPrint 	= DataBuff[pos+7]==0x30? 0: 1;
			msw2.FullColPrint 	= DataBuff[pos+6]==0x30? 0: 1;
			msw2.ResumeaftPE	= DataBuff[pos+5]==0x30? 0: 1;
			msw2.Reserved2 		= 0;
			msw2.Reserved3 		= 0;
			msw2.PNESensor 		= DataBuff[pos+2]==0x30? 0: 1;
			pos+=11;

			// メモリスイッチ3
			if ( DataBuff[pos]!=0x37 || DataBuff[pos+1]!=0x21 )
				return false;
			msw3.ResumCttrErr 		= DataBuff[pos+9]==0x30? 0: 1;
			msw3.Reserved1 			= 0;
			msw3.Parallel31Pin 		= DataBuff[pos+7]==0x30? 0: 1;
			msw3.Reserved2 			= 0;
			msw3.Reserved3 			= 0;
			msw3.Reserved4 			= 0;
			msw3.CBM1000Mode 		= DataBuff[pos+3]==0x30? 0: 1;
			msw3.OpenWPrinting 		= DataBuff[pos+2]==0x30? 0: 1;
			pos+=11;

			// メモリスイッチ4
			if ( DataBuff[pos]!=0x37 || DataBuff[pos+1]!=0x21 )
				return false;
			msw4.AutoLength		= DataBuff[pos+9]==0x30? 0: 1;
			msw4.Reserved1		= 0;
			msw4.FeedCutAtTOF	= DataBuff[pos+7]==0x30? 0: 1;
			msw4.Reserved2		= 0;
			msw4.Reserved3		= 0;
			msw4.Reserved4		= 0;
			msw4.Reserved5		= 0;
			msw4.FullCutCmd		= DataBuff[pos+2]==0x30? 0: 1;
			pos+=11;

			// メモリスイッチ5
			if ( DataBuff[pos]!=0x37 || DataBuff[pos+1]!=0x21 )
				return false;
			msw5.Buzzer			= DataBuff[pos+9]==0x30? 0: 1;
			msw5.LinePitch		= DataBuff[pos+8]==0x30? 0: 1;
			msw5.USBMode		= DataBuff[pos+7]==0x30? 0: 1;
			msw5.Reserved		= DataBuff[pos+6]==0x30? 0: 1;
			msw5.Nouse1			= 0;
			msw5.Nouse2			= 0;
			msw5.Nouse3			= 0;
			msw5.Nouse4			= 0;
			pos+=11;

			// Each further record is 0x37 and a type byte, then a decimal number ended by 0x1f and
			// a decimal value ended by 0x00. Type 0x27 is a parameter and 0x33 an interface
			// setting, and any other type fails. AnalizeParam never moves pos past DataSize, so
			// the loop ends exactly at the end of the data.
			while ( pos<DataSize )
			{
				// Six is the shortest record: header, type, one digit, separator, one digit and
				// terminator.
				if ( pos+6 > DataSize )
					return false;
				if ( DataBuff[pos]!=0x37 )
					return false;

				if ( DataBuff[pos+1]==0x27 )
				{
					int cmd, val;
					pos += 2;
					// The number may have up to three digits and the value up to five. For
					// example, 0x31 0x31 0x36 0x1f gives cmd 116, which is 0x74, and advances pos
					// by four.
					if ( AnalizeParam ( DataBuff, DataSize, 3, 0x1f, ref pos,
										out cmd ) == false )
						return false;
					val = 0;
					if ( AnalizeParam ( DataBuff, DataSize, 5, 0x00, ref pos,
										out val ) == false )
						return false;
					// Unlisted numbers are consumed and ignored, and out-of-range values fall back
					// to an index rather than failing the parse.
					switch ( cmd )
					{
					// 不揮発性メモリスイッチ
					case 0x01:
						// Most parameters store the wire value minus one, so wire values 1..4
						// become 0..3.
						if ( 1 <= val && val <= 4 )
							NvMemorySize = val-1;
						else
							NvMemorySize = 0;
						break;
					case 0x02:
						if ( 1 <= val && val <= 7 )
							NvGraphicsMemorySize = val-1;
						else
							NvGraphicsMemorySize = 6;
						break;
					case 0x03:
						if ( 1 <= val && val <= 8 )
							PaperWidth = val-1;
						else
							PaperWidth = 6;
						break;
					case 0x05:
						// 65530..65535 become 0..5, and 0..8 become 6..14. For example, 65533
						// gives 3 and 2 gives 8.
						if ( 65530 <= val && val <= 65535 )
							PrintDensity = val - 65530;
						else if ( 0 <= val && val <= 8 )
							PrintDensity = val+6;
						else
							PrintDensity = 6;
						break;
					case 0x06:
						if ( 1 <= val && val <= 9 )
							PrintSpeed = val-1;
						else
							PrintSpeed = 8;
						break;
					case 0x74:
						// Only 257 selects 1; every other value, 1 included, gives 0.
						if ( val == 257 )
							KindOfPaper = 1;
						else
							KindOfPaper = 0;
						break;
					case 0xc9:
						if ( 1 <= val && val <= 3 )
							AckPosition = val-1;
						else
							AckPosition = 0;
						break;
					case 0xca:
						if ( 1 <= val && val <= 4 )
							InputBufferFull = val-1;
						else
							InputBufferFull = 0;
						break;
					case 0xd4:
						// Here a value of 2 gives 1, while interface number 0x77 below gives 1 for
						// a value of 1. Both write DmaControl, so whichever record is parsed later
						// decides the result.
						if ( val == 2 )
							DmaControl = 1;
						else
							DmaControl = 0;
						break;
					case 0xd5:
						if ( 1 <= val && val <= 3 )
							VComFlowControl = val-1;
						else
							VComFlowControl = 0;
						break;
					}
				}
				else if ( DataBuff[pos+1]==0x33 )
				{
					int cmd, val;
					pos += 2;
					// Interface records allow a one-digit number and a value of up to six digits,
					// enough for 115200.
					if ( AnalizeParam ( DataBuff, DataSize, 1, 0x1f, ref pos,
										out cmd ) == false )
						return false;
					val = 0;
					if ( AnalizeParam ( DataBuff, DataSize, 6, 0x00, ref pos,
										out val ) == false )
						return false;

					switch ( cmd )
					{
					case 0x01:
						// 19200 shares the default label, so it and any unlisted rate give index
						// 3.
						switch ( val )
						{
						case 2400: BaudRate = 0;		break;
						case 4800: BaudRate = 1;		break;
						case 9600: BaudRate = 2;		break;
						case 19200:
						default  : BaudRate = 3;		break;
						case 38400: BaudRate = 4;		break;
						case 57600: BaudRate = 5;		break;
						case 115200: BaudRate = 6;		break;
						}
						break;
					case 0x02:
						if ( 0 <= val && val <= 2 )
							Patiry = val;
						else
							Patiry = 0;
						break;
					case 0x03:
						if ( val == 1 )
							FlowControl = 1;
						else
							FlowControl = 0;
						break;
					case 0x04:
						if ( val == 7 )
							DataLength = 0;
						else
							DataLength = 1;
						break;
					// 0x77 and 0x78 set the same fields as parameters 0xd4 and 0xd5. The builders
					// send these fields only under 0xd4 and 0xd5.
					case 0x77:
						if ( val == 1 )
							DmaControl = 1;
						else
							DmaControl = 0;
						break;
					case 0x78:
						if ( 1 <= val && val <= 3 )
							VComFlowControl = val-1;
						else
							VComFlowControl = 0;
						break;
					}
				}
				else
					return false;
			}
			return true;
		}
		/// <summary>
		/// Reads decimal digits from pos up to Separator into cmd, accepting at most MaxOfs digits.
		/// On success pos moves past the separator. It returns false with pos unchanged on an empty
		/// number, a byte that is not a digit, too many digits, or reaching MaxBuffSize before the
		/// separator; cmd may then hold a partial value.
		/// </summary>
		static bool AnalizeParam( byte[] DataBuff, int MaxBuffSize, int MaxOfs,
									byte Separator, ref int pos, out int cmd )
		{
			cmd = 0;
			if ( MaxBuffSize <= pos )
				return false;
			int ofs = 0;
			// Each read stays in range because pos is checked on entry and every increment of ofs
			// is checked against MaxBuffSize before the next read. This holds as long as
			// MaxBuffSize does not exceed the array length.
			while ( DataBuff[pos+ofs] != Separator )
			{
				int digit = DataBuff[pos+ofs] - 0x30;
				if ( digit<0 || 9<digit )
					return false;
				cmd = cmd*10 + digit;
				ofs ++;
				if ( MaxBuffSize <= pos+ofs )
					return false;
				// With MaxOfs 3, a fourth digit makes ofs 4 and fails, so at most three digits
				// pass.
				if ( ofs>MaxOfs )
				{
					return false;
				}
			}
			if ( ofs == 0 )
				return false;
			// The +1 steps over the separator byte itself.
			pos += ofs+1;
			return true;
		}

		// プリンタへ設定書き込み
		public bool WritePrinterData ( PrinterControl cp, bool bSendNV )
		{
			// 書き込み開始
			cp.Write(StartSettingCmd801, StartSettingCmd801.GetLength(0));
			// The reply to the start command must be exactly three bytes long. Any other length
			// returns false before the settings are sent.
			cp.RecvWait(PortType.LPT, 600);

			byte[] recv;
			int recvsize;
			cp.Read(3, out recv, out recvsize);

			if ( recvsize != 3 )
			{
				// "ER"が返ってくればエラーで処理終了
				return false;
			}
			// コマンド作成
			if ( bSendNV )
			{
				// The command is built twice, once for its bytes and once for its length. Both
				// calls read the same fields, so the arrays match. bSendNV selects the variant
				// that also sends parameters 0x01 and 0x02.
				cp.Write(MakeDataSettingCmd(), MakeDataSettingCmd().GetLength(0));
			}
			else
			{
				cp.Write(MakeDataSettingCmd_NoNV(), MakeDataSettingCmd_NoNV().GetLength(0));

			}
			// 書き込み終了
			cp.Write(EndSettingCmd801, EndSettingCmd801.GetLength(0));
			// Returns true as soon as the end command is written.
			return true;
		}

		/////////////////////////////////////////////
		///           通信データ作成
		/////////////////////////////////////////////
		public byte[] MakeDataSettingCmd()
		{
			// Entry BaudRate is inserted into the first parity command. The entries are 4, 5 or 6
			// bytes long, and a BaudRate outside 0..6 makes the indexing throw.
			byte[][] baud =
				{
					new byte[]{0x32, 0x34, 0x30, 0x30},
					new byte[]{0x34, 0x38, 0x30, 0x30},
					new byte[]{0x39, 0x36, 0x30, 0x30},
					new byte[]{0x31, 0x39, 0x32, 0x30, 0x30},
					new byte[]{0x33, 0x38, 0x34, 0x30, 0x30},
					new byte[]{0x35, 0x37, 0x36, 0x30, 0x30},
					new byte[]{0x31, 0x31, 0x35, 0x32, 0x30, 0x30}
				};

			int BaudSize = baud[BaudRate].GetLength(0);
			int SetSize = SetStatusCmd801.GetLength(0);
			// SetCmd is BaudSize bytes longer than the template, and its tail is moved up later to
			// make room.
			byte[] SetCmd = new byte[SetSize+BaudSize];
			SetStatusCmd801.CopyTo( SetCmd, 0 );

			int pos=0;
			// メモリスイッチ1
			pos += 7;
			SetCmd[pos+7] = (byte)(msw1.PowerONInfo==0? 0x30: 0x31);
			SetCmd[pos+6] = (byte)(msw1.BufferSize==0? 0x30: 0x31);
			SetCmd[pos+5] = (byte)(msw1.BusyCondition==0? 0x30: 0x31);
			SetCmd[pos+4] = (byte)(msw1.ReceiveError==0? 0x30: 0x31);
			SetCmd[pos+3] = (byte)(msw1.CRmode==0? 0x30: 0x31);
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = (byte)(msw1.DSRSignal==0? 0x30: 0x31);
			SetCmd[pos] =   (byte)(msw1.InitSignal==0? 0x30: 0x31);
			// Steps past eight digits and the next switch number, giving offsets 16, 25, 34 and 43
			// in turn.
			pos += 9;
			// メモリスイッチ2
			SetCmd[pos+7] = 0x31;
			SetCmd[pos+6] = (byte)(msw2.AutoCutter==0? 0x30: 0x31);
			SetCmd[pos+5] = (byte)(msw2.SpoolPrint==0? 0x30: 0x31);
			SetCmd[pos+4] = (byte)(msw2.FullColPrint==0? 0x30: 0x31);
			SetCmd[pos+3] = (byte)(msw2.ResumeaftPE==0? 0x30: 0x31);
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = 0x30;
			SetCmd[pos] =	(byte)(msw2.PNESensor==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ3
			SetCmd[pos+7] = (byte)(msw3.ResumCttrErr==0? 0x30: 0x31);
			SetCmd[pos+6] = 0x30;
			SetCmd[pos+5] = (byte)(msw3.Parallel31Pin==0? 0x30: 0x31);
			SetCmd[pos+4] = 0x30;
			SetCmd[pos+3] = 0x30;
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = (byte)(msw3.CBM1000Mode==0? 0x30: 0x31);
			SetCmd[pos] =	(byte)(msw3.OpenWPrinting==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ4
			SetCmd[pos+7] = (byte)(msw4.AutoLength==0? 0x30: 0x31);
			SetCmd[pos+6] = 0x30;
			SetCmd[pos+5] = (byte)(msw4.FeedCutAtTOF==0? 0x30: 0x31);
			SetCmd[pos+4] = 0x30;
			SetCmd[pos+3] = 0x30;
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = 0x30;
			SetCmd[pos] =	(byte)(msw4.FullCutCmd==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ5
			SetCmd[pos+7] = (byte)(msw5.Buzzer==0? 0x30: 0x31);
			SetCmd[pos+6] = (byte)(msw5.LinePitch==0? 0x30: 0x31);
			SetCmd[pos+5] = (byte)(msw5.USBMode==0? 0x30: 0x31);
			SetCmd[pos+4] = 0x30;
			SetCmd[pos+3] = 0x30;
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = 0x30;
			SetCmd[pos] = 0x30;
			pos += 8;

			// Offset 51 plus the six-byte header and the 0x01 number gives 58, the low byte of the
			// first value. Each later += 3 skips the two value bytes and the next number.
			pos += 7;
			// 不揮発性メモリ
			SetLH( SetCmd, pos, NvMemorySize+1 );
			pos += 3;
			SetLH( SetCmd, pos, NvGraphicsMemorySize+1 );
			pos += 3;
			SetLH( SetCmd, pos, PaperWidth+1 );
			pos += 3;
			// This inverts AnalizeData: index 3 becomes 65533, written as 0xFD 0xFF, and index 8
			// becomes 2.
			SetLH( SetCmd, pos, PrintDensity>=6? PrintDensity-6: 65530+PrintDensity );
			pos += 3;
			SetLH( SetCmd, pos, PrintSpeed+1 );
			pos += 3;
			SetLH( SetCmd, pos, KindOfPaper==0? 1: 257 );
			pos += 3;
			SetLH( SetCmd, pos, AckPosition+1 );
			pos += 3;
			SetLH( SetCmd, pos, InputBufferFull+1 );
			pos += 3;
			SetLH( SetCmd, pos, DmaControl+1 );
			pos += 3;
			SetLH( SetCmd, pos, VComFlowControl+1 );
			// With the += 3 that follows, this reaches offset 90, the length byte of the first
			// parity command. That length now counts the 0x0b, the 0x01 and the baud text, for
			// example 6 for a four-byte entry.
			pos += 2;
			// BaudRate
			pos += 3;
			SetLH( SetCmd, pos, 2+BaudSize );
			pos +=4;
			// Copies template bytes from offset 94 onward, shifted up by BaudSize, opening a gap
			// after the 0x0b 0x01 pair. The baud text is copied into that gap next. The copy reads
			// from the template, so the shift does not overwrite its own source.
			for ( int i=pos; i<SetSize; i++ )
				SetCmd[i+BaudSize] = SetStatusCmd801[i];
			for ( int i=0; i<BaudSize; i++ )
				SetCmd[pos++] = baud[BaudRate][i];
			// Patiry
			pos += 7;
			SetCmd[pos] = (byte)(0x30+Patiry);
			pos += 8;
			// FlowControl
			SetCmd[pos] = (byte)(0x30+FlowControl);
			pos += 8;
			// DataLength
			SetCmd[pos] = (byte)(0x37+DataLength);
			pos += 8;

			return SetCmd;
		}

		/// <summary>
		/// Follows the same steps as MakeDataSettingCmd on SetStatusCmd801_NoNV. Values start with
		/// PaperWidth at offset 58, and the parity length byte is at offset 84 instead of 90.
		/// </summary>
		public byte[] MakeDataSettingCmd_NoNV()
		{
			byte[][] baud =
				{
					new byte[]{0x32, 0x34, 0x30, 0x30},
					new byte[]{0x34, 0x38, 0x30, 0x30},
					new byte[]{0x39, 0x36, 0x30, 0x30},
					new byte[]{0x31, 0x39, 0x32, 0x30, 0x30},
					new byte[]{0x33, 0x38, 0x34, 0x30, 0x30},
					new byte[]{0x35, 0x37, 0x36, 0x30, 0x30},
					new byte[]{0x31, 0x31, 0x35, 0x32, 0x30, 0x30}
				};

			int BaudSize = baud[BaudRate].GetLength(0);
			int SetSize = SetStatusCmd801_NoNV.GetLength(0);
			byte[] SetCmd = new byte[SetSize+BaudSize];
			SetStatusCmd801_NoNV.CopyTo( SetCmd, 0 );

			int pos=0;
			// メモリスイッチ1
			pos += 7;
			SetCmd[pos+7] = (byte)(msw1.PowerONInfo==0? 0x30: 0x31);
			SetCmd[pos+6] = (byte)(msw1.BufferSize==0? 0x30: 0x31);
			SetCmd[pos+5] = (byte)(msw1.BusyCondition==0? 0x30: 0x31);
			SetCmd[pos+4] = (byte)(msw1.ReceiveError==0? 0x30: 0x31);
			SetCmd[pos+3] = (byte)(msw1.CRmode==0? 0x30: 0x31);
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = (byte)(msw1.DSRSignal==0? 0x30: 0x31);
			SetCmd[pos] =   (byte)(msw1.InitSignal==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ2
			SetCmd[pos+7] = 0x31;
			SetCmd[pos+6] = (byte)(msw2.AutoCutter==0? 0x30: 0x31);
			SetCmd[pos+5] = (byte)(msw2.SpoolPrint==0? 0x30: 0x31);
			SetCmd[pos+4] = (byte)(msw2.FullColPrint==0? 0x30: 0x31);
			SetCmd[pos+3] = (byte)(msw2.ResumeaftPE==0? 0x30: 0x31);
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = 0x30;
			SetCmd[pos] =	(byte)(msw2.PNESensor==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ3
			SetCmd[pos+7] = (byte)(msw3.ResumCttrErr==0? 0x30: 0x31);
			SetCmd[pos+6] = 0x30;
			SetCmd[pos+5] = (byte)(msw3.Parallel31Pin==0? 0x30: 0x31);
			SetCmd[pos+4] = 0x30;
			SetCmd[pos+3] = 0x30;
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = (byte)(msw3.CBM1000Mode==0? 0x30: 0x31);
			SetCmd[pos] =	(byte)(msw3.OpenWPrinting==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ4
			SetCmd[pos+7] = (byte)(msw4.AutoLength==0? 0x30: 0x31);
			SetCmd[pos+6] = 0x30;
			SetCmd[pos+5] = (byte)(msw4.FeedCutAtTOF==0? 0x30: 0x31);
			SetCmd[pos+4] = 0x30;
			SetCmd[pos+3] = 0x30;
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = 0x30;
			SetCmd[pos] =	(byte)(msw4.FullCutCmd==0? 0x30: 0x31);
			pos += 9;
			// メモリスイッチ5
			SetCmd[pos+7] = (byte)(msw5.Buzzer==0? 0x30: 0x31);
			SetCmd[pos+6] = (byte)(msw5.LinePitch==0? 0x30: 0x31);
			SetCmd[pos+5] = (byte)(msw5.USBMode==0? 0x30: 0x31);
			SetCmd[pos+4] = 0x30;
			SetCmd[pos+3] = 0x30;
			SetCmd[pos+2] = 0x30;
			SetCmd[pos+1] = 0x30;
			SetCmd[pos] = 0x30;
			pos += 8;

			pos += 7;
			SetLH( SetCmd, pos, PaperWidth+1 );
			pos += 3;
			SetLH( SetCmd, pos, PrintDensity>=6? PrintDensity-6: 65530+PrintDensity );
			pos += 3;
			SetLH( SetCmd, pos, PrintSpeed+1 );
			pos += 3;
			SetLH( SetCmd, pos, KindOfPaper==0? 1: 257 );
			pos += 3;
			SetLH( SetCmd, pos, AckPosition+1 );
			pos += 3;
			SetLH( SetCmd, pos, InputBufferFull+1 );
			pos += 3;
			SetLH( SetCmd, pos, DmaControl+1 );
			pos += 3;
			SetLH( SetCmd, pos, VComFlowControl+1 );
			pos += 2;
			// BaudRate
			pos += 3;
			SetLH( SetCmd, pos, 2+BaudSize );
			pos +=4;
			for ( int i=pos; i<SetSize; i++ )
				SetCmd[i+BaudSize] = SetStatusCmd801_NoNV[i];
			for ( int i=0; i<BaudSize; i++ )
				SetCmd[pos++] = baud[BaudRate][i];
			// Patiry
			pos += 7;
			SetCmd[pos] = (byte)(0x30+Patiry);
			pos += 8;
			// FlowControl
			SetCmd[pos] = (byte)(0x30+FlowControl);
			pos += 8;
			// DataLength
			SetCmd[pos] = (byte)(0x37+DataLength);
			pos += 8;

			return SetCmd;
		}
		/// <summary>
		/// Writes Para as two bytes, low byte first, keeping only the lower 16 bits. For example,
		/// 257 becomes 0x01 0x01 and 65530 becomes 0xFA 0xFF.
		/// </summary>
		private static void SetLH( byte[] SetCmd, int pos, int Para )
		{
			SetCmd[pos]   = (byte)((Para    ) & 0xff);
			SetCmd[pos+1] = (byte)((Para>>8 ) & 0xff);
		}
	}
}
