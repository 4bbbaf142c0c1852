/*
 * Drives a printer over a serial (COM), parallel (LPT) or USB port. The public fields PrinterName,
 * printertype, DriverNames, porttype and PortName hold the current selection. The SelectPrinter
 * overloads fill these from the model table List and from per-port registry keys under subKey, and
 * SavePortInfo writes them back. Open, Read, Write, IsBusy, RecvWait and Close then branch on
 * porttype to ComLib, LPTPRINT.DLL or USBPRINT.DLL. For COM, Open first moves an installed spooler
 * printer that uses the same COM port to "FILE:" through PrtAccess, and Close or a failed Open
 * puts its old port back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Microsoft.Win32;
namespace CPPUTIL
{
	/// <summary>
	/// プリンタ制御指定列挙型
	/// </summary>
	public enum PrinterType
	{
		/// <summary>
		/// Each value is paired with a display name and driver names by an entry in
		/// PrinterControl.List.
		/// </summary>
		CT_S280,
		CT_S300,
		CT_S2000,
		CT_S4000,
		CBM_1000II,
		CD_S500,
		PPU_700,
		CT_S310,
		CT_S281,
		CT_S801,
	}
	/// <summary>
	/// ポート制御指定列挙型
	/// </summary>
	public enum PortType
	{
		/// <summary>
		/// Open, Close, Read, Write, IsBusy and RecvWait branch on this value, and each type has
		/// its own registry subkey under PrinterControl.subKey.
		/// </summary>
		COM,
		LPT,
		USB,
	}
	/// <summary>
	/// シリアル通信パラメータ
	/// </summary>
	public struct ComInfo
	{
		/// <summary>
		/// Set to 9600, 8 data bits, one stop bit, no parity and no handshake by the constructor.
		/// LoadSerialSetteing overwrites these from the registry, and Open turns StopBits, Parity
		/// and Handshake into byte codes for ComLib.
		/// </summary>
		public int BaudRate;
		public int DataBits;
		public StopBits StopBits;
		public Parity Parity;
		public Handshake Handshake;
	}
	/// <summary>
	/// サポート機種情報
	/// </summary>
	public struct PrinterList
	{
		/// <summary>
		/// SelectPrinter(string) matches PrinterName exactly. DriverName may hold several driver
		/// names; USB Open tries them in order, and ChangePrintertName compares them with installed
		/// printers' drivers.
		/// </summary>
		public string PrinterName;
		public string[] DriverName;
		public PrinterType type;
	}
	/// <summary>
	/// ポート情報構造体 (Win32 PORT_INFO_1)
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct PORT_INFO_1
	{
		/// <summary>
		/// Level-1 port entry as written by EnumPorts; PtrToStructure reads the native string
		/// pointer into this managed string.
		/// </summary>
		public string pName;
	}
	/// <summary>
	/// プリンタ制御クラス
	/// </summary>
	public class PrinterControl
	{
		/// <summary>PrinterControl の新しいインスタンスを初期化する。
		/// </summary>
		public PrinterControl()
		{
			//サポート機種一覧
			List = new PrinterList[10];
			// Ten entries, one per PrinterType value, in the same order as the enum; some models
			// list a second driver variant that USB Open and ChangeDriversPort also accept.
			List[0].PrinterName = "CT-S280";
			List[0].DriverName = new string[]{"CITIZEN CT-S280"};
			List[0].type = PrinterType.CT_S280;
			List[1].PrinterName = "CT-S300";
			List[1].DriverName = new string[]{"CITIZEN CT-S300","CITIZEN CT-S300 Black Mark"};
			List[1].type = PrinterType.CT_S300;
			List[2].PrinterName = "CT-S2000";
			List[2].DriverName = new string[]{"CITIZEN CT-S2000"};
			List[2].type = PrinterType.CT_S2000;
			List[3].PrinterName = "CT-S4000";
			List[3].DriverName = new string[]{"CITIZEN CT-S4000","CITIZEN CT-S4000 Label"};
			List[3].type = PrinterType.CT_S4000;
			List[4].PrinterName = "CBM1000II";
			List[4].DriverName = new string[]{"CITIZEN CBM1000 Type II","CITIZEN CBM1000 Type II Label"};
			List[4].type = PrinterType.CBM_1000II;
			List[5].PrinterName = "CD-S500";
			List[5].DriverName = new string[]{"CITIZEN CD-S500","CITIZEN CD-S501/503"};
			List[5].type = PrinterType.CD_S500;
			List[6].PrinterName = "PPU-700";
			List[6].DriverName = new string[]{"CITIZEN PPU-700"};
			List[6].type = PrinterType.PPU_700;
			List[7].PrinterName = "CT-S310";
			List[7].DriverName = new string[]{"CITIZEN CT-S310","CITIZEN CT-S310 Black Mark"};
			List[7].type = PrinterType.CT_S310;
			List[8].PrinterName = "CT-S281";
			List[8].DriverName = new string[]{"CITIZEN CT-S281"};
			List[8].type = PrinterType.CT_S281;
			List[9].PrinterName = "CT-S801";
			List[9].DriverName = new string[]{"CITIZEN CT-S801"};
			List[9].type = PrinterType.CT_S801;
			//既定プリンタの初期化
			printertype = List[0].type;
			// Until a SelectPrinter overload runs, the object targets the first table entry on
			// COM1 with the serial defaults set below.
			PrinterName = List[0].PrinterName;
			DriverNames = List[0].DriverName;
			porttype = PortType.COM;
			PortName = "COM1";
			//シリアル通信の初期化パラメータ
			ComInfo.BaudRate = 9600;
			ComInfo.DataBits = 8;
			ComInfo.StopBits = StopBits.One;
			ComInfo.Parity = Parity.None;
			ComInfo.Handshake = Handshake.None;
		}

    #region 関連ドライバインポート
    /// <summary>
    /// LPTアクセス初期化
    /// </summary>
    [DllImport("LPTPRINT.DLL")]
    static extern bool LPT_Initialize();
    //ベースアドレスの指定
    [DllImport("LPTPRINT.DLL")]
    static extern bool LPT_SetPort(UInt16 BaseAddress);
    //ポートの状態を取得
    [DllImport("LPTPRINT.DLL")]
    static extern bool LPT_GetStatus(ref byte data);
    //データ送信
    [DllImport("LPTPRINT.DLL")]
    static extern bool LPT_SendData(byte[] Data, UInt32 DataSize);
    //受信データ
    [DllImport("LPTPRINT.DLL")]
    static extern bool LPT_GetData(byte[] Buff, UInt32 BuffSize, ref UInt32 RecvSize);
    //LPTアクセス終了
    [DllImport("LPTPRINT.DLL")]
    static extern void LPT_Shutdown();

    //初期化
    [DllImport("USBPRINT.DLL")]
    static extern int USB_OpenPort(string DriverName, int PortNo);
    //データ送信
    [DllImport("USBPRINT.DLL")]
    static extern bool USB_SendData(byte[] Data, UInt32 DataSize);
    //受信データ
    [DllImport("USBPRINT.DLL")]
    static extern bool USB_GetData(byte[] Buff, UInt32 BuffSize, ref UInt32 RecvSize);
    //USBアクセス終了
    [DllImport("USBPRINT.DLL")]
    static extern bool USB_ClosePort();

		/// <summary>
		/// Native spooler call; the public static EnumPorts() below has no parameters, so the two
		/// overloads do not clash.
		/// </summary>
		[DllImport("winspool.drv", CharSet = CharSet.Auto)]
		static extern bool EnumPorts(string pName, int level, IntPtr bufptr, int cbBuf, out int pcbNeeded, out int pcReturned);
    #endregion

		//シリアル通信に必要なパラメータ
		public ComInfo ComInfo = default(ComInfo);
		//シリアルポートとの通信に使用するライブラリ
		ComLib Com32 = new ComLib();
		//ポート一覧をポート名で返す
		public static string[] EnumPorts()
		{
			string[] Ports;
			//対象ポートの取得
			int Position = 0;
			int Count = 0;
			int Size = 0;
			IntPtr ptr = IntPtr.Zero;
			// The first call passes no buffer only to learn the byte count in Size. The second
			// call fills a buffer of that size, and Count then gives the number of PORT_INFO_1
			// entries.
			EnumPorts(null, 1, ptr, 0, out Size, out Count);
			ptr = Marshal.AllocHGlobal(Size + 1);
			//ポートの取得
			EnumPorts(null, 1, ptr, Size, out Size, out Count);
			//ポート一覧を返す
			Ports = new string[Count];
			IntPtr temp = ptr;
			for( int Index = 0; Index < Count; Index++ )
			{
				//ポート情報構造体をスキャンする
				PORT_INFO_1 pInfo = (PORT_INFO_1)Marshal.PtrToStructure(temp,typeof(PORT_INFO_1));
				// The entries lie back to back, so the pointer steps by one struct size per entry;
				// each pName is read into a managed string before the buffer is freed below.
				temp = new IntPtr(temp.ToInt64() + Marshal.SizeOf(typeof(PORT_INFO_1)));
				Ports[Index] = pInfo.pName.ToString();
			}
			Marshal.FreeHGlobal( ptr );
			return Ports;
		}
		//プリンタを指定して選択する
		public void SelectPrinter( string Name, string Port, PortType Type )
		{
			// Unknown names fall back to the first model. The port is taken as given, and for COM
			// the serial settings are reloaded from the registry; if the COM key is missing,
			// ComInfo keeps its current values.
			SelectPrinter(Name);

			//ポート情報
			PortName = Port;
			porttype = Type;

			//シリアル通信の場合はパラメータを取得する
			if( porttype == PortType.COM )
			{
				LoadSerialSetteing();
			}
		}
		//プリンタを指定して、そのプリンタのポート情報を取得する
		public void SelectPrinter( string Name, PortType Type )
		{
			// Port details are reread only when the port type changes. Selecting the same type
			// keeps the current PortName and ComInfo untouched.
			SelectPrinter(Name);

			//ポートが異なるならば、ポート情報を取得しなおす
			if( porttype != Type )
			{
				porttype = Type;
				RegistryKey PortInfo = null;
				switch(porttype)
				{
					case PortType.COM:
						//レジストリから情報を取得する
						PortInfo = Registry.CurrentUser.OpenSubKey( subKey + @"\COM" );
						// A missing COM key falls back to "COM1" without touching ComInfo. When
						// the key exists, a missing PortName value also gives "COM1".
						if( PortInfo != null )
						{
							//Comポート名
							PortName = (string)PortInfo.GetValue( "PortName", "COM1" );
							//シリアル通信の場合はパラメータを取得する
							LoadSerialSetteing();
						}
						else
						{
							PortName = "COM1";
						}
						break;
					case PortType.LPT:
						//レジストリから情報を取得する
						PortInfo = Registry.CurrentUser.OpenSubKey( subKey + @"\LPT" );
						if( PortInfo != null )
						{
							//LPTポート名
							PortName = (string)PortInfo.GetValue( "PortName", "LPT1" );
						}
						else
						{
							PortName = "LPT1";
						}
						break;
					case PortType.USB:
						//レジストリから情報を取得する
						PortInfo = Registry.CurrentUser.OpenSubKey( subKey + @"\USB" );
						if( PortInfo != null )
						{
							//USBポート名
							PortName = (string)PortInfo.GetValue( "PortName", "USB001" );
						}
						else
						{
							PortName = "USB001";
						}
						break;
				}
				// PortInfo is non-null only if the branch taken found its key; it is closed once
				// here for all three cases.
				if( PortInfo != null )
				{
					PortInfo.Close();
				}
			}
		}
		//プリンタを指定する
		private void SelectPrinter( string Name )
		{
			//既定のデバイスを設定する
			PrinterName = "CT-S280";
			// Same values as List[0], so a name that matches no entry leaves the first model
			// selected.
			printertype = PrinterType.CT_S280;
			DriverNames = List[0].DriverName;

			foreach( PrinterList l in  List )
			{
				// Comparison is exact and case-sensitive; the first match wins.
				if( l.PrinterName == Name )
				{
					PrinterName = l.PrinterName;
					DriverNames = l.DriverName;
					printertype = l.type;
					break;
				}
			}
		}

		//シリアル通信に必要なパラメータを読み込む
		private void LoadSerialSetteing()
		{
			RegistryKey ComInfo = Registry.CurrentUser.OpenSubKey( subKey + @"\COM" );
			if( ComInfo != null )
			{
				// Each value falls back to the constructor defaults when absent. SavePortInfo
				// stores the enums as int, and the casts read them back.
				this.ComInfo.BaudRate = (int)ComInfo.GetValue( "BaudRate", 9600 );
				this.ComInfo.DataBits = (int)ComInfo.GetValue( "DataBits", 8 );
				this.ComInfo.StopBits = (StopBits)ComInfo.GetValue( "StopBits", StopBits.One );
				this.ComInfo.Parity = (Parity)ComInfo.GetValue( "Parity", Parity.None );
				this.ComInfo.Handshake = (Handshake)ComInfo.GetValue( "Handshake", Handshake.None );
				ComInfo.Close();
			}
		}
		//ポート情報を保存する
		public void SavePortInfo()
		{
			RegistryKey PrinterInfo = null;
			// Only the subkey for the current porttype is written. CreateSubKey opens the key or
			// creates it, so the first save also creates it.
			switch(porttype)
			{
				case PortType.COM:
					PrinterInfo = Registry.CurrentUser.CreateSubKey( subKey + @"\COM" );
					if( PrinterInfo != null )
					{
						//Comポート名
						PrinterInfo.SetValue( "PortName", PortName );
						//ボーレート
						PrinterInfo.SetValue( "BaudRate", ComInfo.BaudRate );
						//データビット
						PrinterInfo.SetValue( "DataBits", ComInfo.DataBits );
						//ストップビット
						PrinterInfo.SetValue( "StopBits", (int)ComInfo.StopBits );
						//パリティビット
						PrinterInfo.SetValue( "Parity", (int)ComInfo.Parity );
						//通信制御
						PrinterInfo.SetValue( "Handshake", (int)ComInfo.Handshake );
					}
					break;
				case PortType.LPT:
					PrinterInfo = Registry.CurrentUser.CreateSubKey( subKey + @"\LPT" );
					if( PrinterInfo != null )
					{
						//LPTポート名
						PrinterInfo.SetValue( "PortName", PortName );
					}
					break;
				case PortType.USB:
					PrinterInfo = Registry.CurrentUser.CreateSubKey( subKey + @"\USB" );
					if( PrinterInfo != null )
					{
						//USBポート名
						PrinterInfo.SetValue( "PortName", PortName );
					}
					break;
			}
			if( PrinterInfo != null )
			{
				PrinterInfo.Close();
			}
		}

		public bool Open( bool bClear )
		{
			// bClear has a different meaning per port. For COM it purges both driver buffers, for
			// LPT it drains pending input, and for USB it also checks that the printer answers the
			// model query.
			bool bRes = true;

			//優先ポート情報取得
			PortType wPortType = porttype;
			switch( wPortType ) {
				case PortType.COM:
					{
						//読み込んだポートパラメータ情報をセットする
						ChangeDriversPort();
						//ストップビット
						byte stopbit = 0;
						// StopBits.One and None both map to 0, OnePointFive to 1 and Two to 2.
						switch(ComInfo.StopBits)
						{
							case System.IO.Ports.StopBits.OnePointFive:
								stopbit = 1;
								break;
							case System.IO.Ports.StopBits.Two:
								stopbit = 2;
								break;
							default:
								stopbit = 0;
								break;
						}
						//パリティ
						byte parity = 0;
						// Only Even (2) and Odd (1) are passed on; Mark, Space and None all become
						// 0.
						switch(ComInfo.Parity)
						{
							case Parity.Even:
								parity = 2;
								break;
							case Parity.Odd:
								parity = 1;
								break;
							default:
								parity = 0;
								break;
						}
						//ハンドシェイク
						byte handshake = 0;
						// Only XOnXOff is passed on as 1; RequestToSend and RequestToSendXOnXOff
						// become 0, the same as None.
						switch(ComInfo.Handshake)
						{
							case Handshake.XOnXOff:
								handshake = 1;
								break;
							default:
								handshake = 0;
								break;
						}
						//通信開始
						bRes = Com32.Open( PortName, (uint)ComInfo.BaudRate, (byte)ComInfo.DataBits, stopbit, parity, handshake, 1000, 60000, true );
						// On failure the driver switched by ChangeDriversPort gets its port back, as in Close.
						if( !bRes )
						{
							RestoreDriversPort();
						}
						//送受信データバッファをクリアする
						if( bClear && bRes )
						{
							// Purging happens only after a successful open.
							Com32.PurgeComm( Win32Com.PURGE_TXCLEAR | Win32Com.PURGE_RXCLEAR );
						}
					}
					break;

				case PortType.LPT:
				{
					//I/Oライブラリ初期化
					if( !LPT_Initialize() )
					{
						// This break leaves the switch, so the failure reaches the message box
						// below.
						bRes = false;
						break;
					}
					//ポートに接続する前に100msWait
					System.Threading.Thread.Sleep(100);

					//処理で使用するベースポートアドレスを設定する
					LPT_SetPort(GetPortAddress());
					//データがまだあれば取得する
					if( bClear )
					{
						// Reads in 16-byte chunks and discards them, looping until one read
						// returns zero bytes. The 300 ms pause follows that last empty read.
						byte[] temp = new byte[16];
						UInt32 iRecv;
						for(;;)
						{
							iRecv = 0;
							LPT_GetData(temp, 16, ref iRecv);
							//データが取れなくなったら終了
							if(iRecv == 0)
							{
								//バッファをクリアするために少しWaitを入れる
								System.Threading.Thread.Sleep(300);
								break;
							}
						}
					}
					break;
				}

				case PortType.USB:
				{
					// The digits after the first three characters give the port number: "USB001"
					// gives 1, and "USB" gives 0. A non-numeric suffix makes Convert.ToInt32 throw
					// FormatException.
					int PortNo = Convert.ToInt32( ( PortName.Length  > 3 ) ? PortName.Substring(3) : "0" );
					//ドライバ情報より自動でポートを見つけて検査する
					bRes = false;
					// USB_OpenPort returning 0 counts as success; the driver names are tried in
					// table order, and the first one that opens is used.
					foreach( string DriverName in DriverNames )
					{
						int res = USB_OpenPort( DriverName, PortNo );
						if(res == 0)
						{
							//発見
							bRes = true;
							break;
						}
					}
					//型番を問い合わせてプリンタの応答を確認する
					if( bClear )
					{
						if( bRes )
						{
							// Three-byte model query. The reply is searched for either of the two
							// marker strings below.
							byte[] SendData = { 0x1D, 0x49, 0x42 };
							//プリンタの型番を取得する
							byte[] recvData = new byte[60];
							UInt32 SendSize = (UInt32)SendData.GetLength( 0 );
							UInt32 recvSize = 0;
							string Model1 = "_CITIZEN";
							string Model2 = "_CBM";

							if(USB_SendData(SendData, SendSize)){
								// Reads 60-byte replies until one contains either marker, for up
								// to 3 seconds as the COM reads wait. A failed send or read, or no
								// marker by then, closes the port and returns false directly,
								// without the message box below.
								int Start = Environment.TickCount;
								do{
									if(Environment.TickCount - Start > 3000 || !USB_GetData(recvData, 60, ref recvSize)){
										USB_ClosePort();
										return false;
									}
									//モデル情報を抜き出す
									string strMashine = System.Text.Encoding.UTF8.GetString(recvData);
									// The whole 60-byte buffer is decoded as UTF-8, so a marker
									// anywhere in the reply counts.
									if(strMashine.Contains(Model1) || strMashine.Contains(Model2)){
										//返答した
										break;
									}
								}while(true);
							}else{
								USB_ClosePort();
								return false;
							}
						}
					}
					break;
				}
			}
			//プリンタの検出に失敗した場合はメッセージを表示する
			if( !bRes )
			{
				// Reached for a failed COM open, a failed LPT_Initialize, or no USB driver name
				// opening.
				System.Windows.Forms.MessageBox.Show( Properties.Resources.Failure_Port );
			}
			return bRes;
		}
		//ポート番号を元に基底アドレスを算出する
		private UInt16 GetPortAddress()
		{
			// The port number is parsed as in USB Open: "LPT2" gives 2 and the second address.
			// "LPT", "LPT4" or any other number fall back to the LPT1 address.
			const UInt16 LPT1ADDR = 0x378;
			const UInt16 LPT2ADDR = 0x3BC;
			const UInt16 LPT3ADDR = 0x278;
			UInt16 iBaseAddr = LPT1ADDR;

			//ポート番号
			int iPortNum = Convert.ToInt32( ( PortName.Length  > 3 ) ? PortName.Substring(3) : "0" );
			//ベースポートアドレス
			switch(iPortNum)
			{
				case 1:
					iBaseAddr = LPT1ADDR;
					break;
				case 2:
					iBaseAddr = LPT2ADDR;
					break;
				case 3:
					iBaseAddr = LPT3ADDR;
					break;
				default:
					iBaseAddr = LPT1ADDR;
					break;
			}

			return iBaseAddr;
		}
		/// <summary>
		/// ポートをクローズする
		/// </summary>
		public void Close()
		{
			//優先ポート情報取得
			PortType wPortType = porttype;
			switch( wPortType ) {
				case PortType.COM:
					// Closing COM also returns any printer that ChangeDriversPort switched to
					// "FILE:" to its old port.
					Com32.Close();
					RestoreDriversPort();
					break;

				case PortType.LPT:
					LPT_Shutdown();
					break;

				case PortType.USB:
					USB_ClosePort();
					break;
			}
		}
		/// <summary>
		/// 存在するデータを読み込む
		/// </summary>
		/// <param name="buffer">データ読み込みバッファ</param>
		/// <param name="count">読み込み数</param>
		public void Read(out byte[] buffer, out int count )
		{
			// buffer stays null and count 0 when nothing arrives on COM. For LPT and USB, buffer
			// is always 256 bytes and count gives how many are valid.
			buffer = null;
			count = 0;
			//優先ポート情報取得
			PortType wPortType = porttype;
			switch( wPortType ) {
				case PortType.COM:
					{
						// 受信済みのデータ量を伝える
						int OldCount = 0;
						//既に全てのデータが受信されるまでWaitする
						for( int i = 0; i < 30; i++ )
						{
							Win32Com.COMSTAT stat;
							uint pdwErr;
							if( !Com32.ClearCommError(out pdwErr, out stat) )
							{
								break;
							}
							// The loop stops once the input queue is non-empty and unchanged
							// between two polls 100 ms apart, at most 30 polls. For example,
							// counts 0, 5, 12, 12 stop at the fourth poll and read 12 bytes.
							int NowCount = (int)stat.cbInQue;
							if( NowCount > 0 && NowCount == OldCount )
							{
								break;
							}
							OldCount = NowCount;
							System.Threading.Thread.Sleep(100);
						}
						//バッファにはコマンドの戻り値を取得する
						if( OldCount > 0 )
						{
							// OldCount is the last queue size seen, even when 30 polls pass with
							// data still arriving.
							buffer = new byte[OldCount];
							int ReadByte = 0;	//戻り値を確認
							Com32.Read(buffer, OldCount, out ReadByte);
							count = ReadByte;
						}
					}
					break;

				case PortType.LPT:
				{
					//コマンドの戻り値を取得
					uint RecvSize = 0;
					// A single call with no wait loop; whatever the driver holds, up to 256 bytes,
					// is returned.
					buffer = new byte[256];
					LPT_GetData(buffer, 256, ref RecvSize);
					count = (int)RecvSize;
					System.Threading.Thread.Sleep(100);
					break;
				}

				case PortType.USB:
				{
					//コマンドの戻り値を取得
					uint RecvSize = 0;
					buffer = new byte[256];
					USB_GetData(buffer, 256, ref RecvSize);
					count = (int)RecvSize;
					break;
				}
			}
		}
		/// <summary>
		/// 指定した数のデータを読み込む
		/// </summary>
		/// <param name="buffer">データ読み込みバッファ</param>
		/// <param name="count">読み込み数</param>
		public void Read(int need, out byte[] buffer, out int count )
		{
			buffer = null;
			count = 0;
			//優先ポート情報取得
			PortType wPortType = porttype;
			switch( wPortType ) {
				case PortType.COM:
					//一定時間Waitする
					for( int i = 0; i < 30; i++ )
					{
						// Polls up to 30 times, 100 ms apart, until at least need bytes are
						// queued, then reads exactly need. If the queue never reaches need, buffer
						// stays null and count 0. A failed ClearCommError skips only that poll.
						Win32Com.COMSTAT stat;
						uint pdwErr;
						if( Com32.ClearCommError(out pdwErr, out stat) )
						{
							int NowCount = (int)stat.cbInQue;
							if( NowCount >= need )
							{
								//規定数取得できたので終了
								int ReadByte = 0;
								buffer = new byte[need];
								Com32.Read(buffer, need, out ReadByte);
								count = ReadByte;
								break;
							}
						}
						System.Threading.Thread.Sleep(100);
					}
					break;

				case PortType.LPT:
				{
					//コマンドの戻り値を取得
					uint RecvSize = 0;
					// The buffer has need bytes, but the driver may fill fewer; count reports how
					// many.
					buffer = new byte[need];
					LPT_GetData(buffer, (UInt32)need, ref RecvSize);
					count = (int)RecvSize;
					System.Threading.Thread.Sleep(100);
					break;
				}

				case PortType.USB:
				{
					//コマンドの戻り値を取得
					uint RecvSize = 0;
					buffer = new byte[need];
					USB_GetData(buffer, (UInt32)need, ref RecvSize);
					count = (int)RecvSize;
					break;
				}
			}
		}
		/// <summary>
		/// データを書き込む
		/// </summary>
		/// <param name="buffer">データ</param>
		/// <param name="count">送信数</param>
		public void Write( byte[] buffer, int count )
		{
			//優先ポート情報取得
			PortType wPortType = porttype;
			// Sends count bytes from buffer through the library for the current port; the send
			// result is not passed back to the caller.
			switch( wPortType ) {
				case PortType.COM:
					//データを送信
					Com32.Write(buffer, count);
					break;

				case PortType.LPT:
					//データを送信
					LPT_SendData(buffer, (uint)count);
					break;

				case PortType.USB:
					//データを送信
					USB_SendData(buffer, (uint)count);
					break;
			}
		}

		/// <summary>
		/// 通信中かどうか
		/// </summary>
		/// <returns>true:通信中  false:通信完了</returns>
		public bool IsBusy()
		{
			// Starts as busy, so an LPT status read that fails reports busy; COM and USB always
			// report not busy.
			bool bResult = true;
			//優先ポート情報取得
			PortType wPortType = porttype;
			switch( wPortType )
			{
				case PortType.COM:
					bResult = false;
					break;

				case PortType.LPT:
				{
					byte status = 0;
					if( LPT_GetStatus(ref status) )
					{
						// The low three bits are ignored. For example, status 0xDF masks to 0xD8
						// (not busy), and 0x58 masks to 0x58 (busy).
						if( (status & 0xF8) == 0xD8 )
						{
							//コマンド受け入れ可能状態
							bResult = false;
						}
					}
					break;
				}

				case PortType.USB:
				{
					bResult = false;
					break;
				}
			}
			return	bResult;
		}

		//一定時間待つ
		public void RecvWait( int count )
		{
			//優先ポート情報取得
			PortType wPortType = porttype;
			switch( wPortType )
			{
				case PortType.COM:
					break;
				case PortType.LPT:
					// The count is in units of 100 ms, so 5 waits 500 ms; COM and USB return at
					// once.
					System.Threading.Thread.Sleep( count * 100 );
					break;
				case PortType.USB:
					break;
			}
		}
		//一定時間待つ
		public void RecvWait( PortType waitport, int msec )
		{
			//優先ポートがパラメータと同じならば待つ
			if( porttype == waitport )
			{
				// Lets a caller add a delay that applies to one port type only.
				System.Threading.Thread.Sleep( msec );
			}
		}

		//同じCOMポートを使うドライバのポートを一時的にFILE:へ切り替える
		private void ChangeDriversPort()
		{
			//ドライバに登録されているプリンタ名を取得する
			foreach( string DriverName in DriverNames )
			{
				// Only the first installed printer whose driver matches and whose port is this
				// PortName with or without its colon is switched; the return ends the search. For
				// example, "COM1" matches port "COM1:" but not "COM10:".
				foreach( string PrinterName in PrinterSettings.InstalledPrinters )
				{
					// GetPrinterInfo throws Win32Exception if a printer cannot be opened, and that
					// exception leaves Open.
					PRINTER_INFO_2 pInfo = PrtAccess.GetPrinterInfo( PrinterName );
					if( pInfo.pDriverName == DriverName )
					{
						// This local PortName hides the field, so the field is reached as
						// this.PortName.
						String PortName = pInfo.pPortName;
						if( porttype == PortType.COM && this.PortName == PortName.TrimEnd( ':' ) )
						{
							ChangePrintertName = PrinterName;
							// Kept so RestoreDriversPort can put the original port back on Close or a failed Open.
							OriginalPortName = pInfo.pPortName;
							pInfo.pPortName = "FILE:";
							PrtAccess.SetPrinterInfo( PrinterName, pInfo );

							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// Restores only when both names were recorded, then clears both, so a second call does
		/// nothing.
		/// </summary>
		private void RestoreDriversPort()
		{
			if( ChangePrintertName.Length > 0 && OriginalPortName.Length > 0 )
			{
				PRINTER_INFO_2 pInfo = PrtAccess.GetPrinterInfo( ChangePrintertName );
				pInfo.pPortName = OriginalPortName;
				PrtAccess.SetPrinterInfo( ChangePrintertName, pInfo );
			}
			ChangePrintertName = "";
			OriginalPortName = "";
		}

		//接続中のプリンタの名前
		public string PrinterName;
		//プリンタの機種型
		public PrinterType printertype;
		//プリンタドライバ名
		public string[] DriverNames;
		//プリンタ指定IOポート種類
		public PortType porttype;
		//プリンタ指定IOポート名
		public string PortName;
		//待機カーソル制御
		public WaitCursorControl WaitCursorControl = new WaitCursorControl();
		//プリンタの機種
		public PrinterList[] List;
		//ポートを切り替えたプリンタ名と元のポート名
		private string ChangePrintertName = "";
		/// <summary>
		/// An empty string in either field means no printer port is currently switched.
		/// </summary>
		private string OriginalPortName = "";
		//設定を保存するレジストリのサブキー
		public static string subKey = @"SoftWare\CITIZEN\CPPUTIL";
	}
}
