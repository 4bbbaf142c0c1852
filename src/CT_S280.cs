/*
 * Reads the printer's memory-switch and parameter settings into public fields, and writes them
 * back as one command buffer. ReadPrinterData first checks a one-byte model reply. It then sends
 * each status query in table order and passes the joined replies to AnalizeData, which fills
 * msw1–msw3 and the int fields from decimal text. WritePrinterData sends a start command and
 * requires a three-byte reply. It then sends the buffer MakeDataSettingCmd builds from the same
 * fields, followed by an end command. SetDefault, run by the constructor, sets the same values
 * AnalizeData falls back to when a parameter value is out of range.
 */
using System;
using System.Collections.Generic;

namespace CPPUTIL
{
	class CT_S280
	{
		/// <summary>
		/// The ID query's reply must be exactly this byte before any status query is sent; any
		/// other byte makes ReadPrinterData return false.
		/// </summary>
		const byte ModelID = 0x31;
		/// <summary>
		/// AnalizeData returns false for a shorter total before touching any field.
		/// </summary>
		const int MinStatusDataSize = 96;
		byte[] GetPrinterIDCmd280 = { 0x1D, 0x49, 0x31 };
		/// <summary>
		/// ReadPrinterData sends these one after another and appends their replies in this order.
		/// AnalizeData expects that stream to open with three 11-byte switch blocks and then
		/// parameter records, so the order of entries must match that layout.
		/// </summary>
		byte[][] GetStatusCmd280 = {
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x01},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x02},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, 0x03},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x05},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x06},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0x74},

					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0xC9},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x06, 0xCA},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x01},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x02},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x03},
					new byte[] {0x1D, 0x28, 0x45, 0x02, 0x00, 0x0c, 0x04}
			};
		byte[] StartSettingCmd280 = { 0x1D, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4E };
		/// <summary>
		/// MakeDataSettingCmd copies this template and overwrites its switch characters, two-byte
		/// values and trailing characters at fixed indices. It also inserts baud-rate text at index
		/// 61, so adding or removing a byte here moves every position it writes.
		/// </summary>
		byte[] SetStatusCmd280 = {
						0x1D, 0x28, 0x45, 0x1C, 0x00, 0x03, 0x01,
						0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x02,
						0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x03,
						0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,

						0x1D, 0x28, 0x45, 0x10, 0x00, 0x05, 0x05, 0x00,
							0x00, 0x06, 0x09, 0x00, 0x74, 0x01, 0x00, 0xC9, 0x01,
							0x00, 0xCA, 0x01, 0x00,

						0x1D, 0x28, 0x45, 0x02, 0x00, 0x0B, 0x01,
						0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x02, 48,
						0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x03, 48,
						0x1D, 0x28, 0x45, 0x03, 0x00, 0x0B, 0x04, 56
				};
		byte[] EndSettingCmd280 = { 0x1D, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4F, 0x55, 0x54 };

		// &#12513;&#12514;&#12522;SW1
		public struct MemorySwitch1 {
			/// <summary>
			/// Each field holds 0 or 1. AnalizeData reads the field k-th from the bottom (counting
			/// from 0) at block offset 2+k; MakeDataSettingCmd writes it at offset k of its block,
			/// so both put the first field last. Reserved fields are never read back: AnalizeData
			/// forces them to the SetDefault values.
			/// </summary>
			public int PowerONInfo;        // PowerONInfo
			public int BufferSize;        // Receive buffer size
			public int BusyCondition;        // Busy condition
			public int ReceiveError;        // Setial I/F Receive Error
			public int CRmode;            // CR mode
			public int Reserved1;            // Reserved
			public int DSRSignal;            // Setial I/F DSR Signal
			public int Reserved2;            // Reserved
		};

		// &#12513;&#12514;&#12522;SW2
		public struct MemorySwitch2 {
			/// <summary>
			/// Unlike the other reserved fields, Reserved1 and Reserved3 are 1 here. SetDefault and
			/// AnalizeData both force these values, so they are written back unchanged.
			/// </summary>
			public int Reserved1;            // Reserved
			public int Reserved2;            // Reserved
			public int SpoolPrint;        // Spool Print
			public int FullColPrint;        // Full Col Print
			public int ResumeaftPE;        // Resume after P.E
			public int Reserved3;            // Reserved
			public int Reserved4;            // Reserved
			public int PNESensor;            // Paper near end sensor
		};

		// &#12513;&#12514;&#12522;SW3
		public struct MemorySwitch3 {
			public int Reserved1;            // Reserved
			public int Reserved2;            // Reserved
			public int Parallel31Pin;        // Parallel Interface is 31pin
			public int Reserved3;            // Reserved
			public int Reserved4;            // Reserved
			public int Reserved5;            // Reserved
			public int CBM270Mode;        // CBM270 mode
			public int CoverOpen;            // Cover open
		};

		public MemorySwitch1	msw1;
		public MemorySwitch2	msw2;
		public MemorySwitch3	msw3;

		/// <summary>
		/// These are steps or indices, not raw printer values. AnalizeData maps reply numbers into
		/// them and MakeDataSettingCmd maps them back. For example, PrintDensity runs 0–14 with 6
		/// standing for raw 0, PrintSpeed runs 0–8, and BaudRate 0–4 indexes the baud text table.
		/// </summary>
		public int PrintDensity;
		public int PrintSpeed;
		public int KindOfPaper;
		public int AckPosition;
		public int InputBufferFull;
		public int BaudRate;
		public int Patiry;
		public int FlowControl;
		public int DataLength;

		public CT_S280()
		{
			// Starting from the fallback values lets MakeDataSettingCmd build a full buffer even
			// if no read has succeeded.
			SetDefault();
		}

		//----------------------------
		//	&#12487;&#12501;&#12457;&#12523;&#12488;&#35373;&#23450;
		//----------------------------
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
			msw2.Reserved2 = 0;
			msw2.SpoolPrint = 0;
			msw2.FullColPrint = 0;
			msw2.ResumeaftPE = 0;
			msw2.Reserved3 = 1;
			msw2.Reserved4 = 0;
			msw2.PNESensor = 0;

			msw3.Reserved1 = 0;
			msw3.Reserved2 = 0;
			msw3.Parallel31Pin = 0;
			msw3.Reserved3 = 0;
			msw3.Reserved4 = 0;
			msw3.Reserved5 = 0;
			msw3.CBM270Mode = 1;
			msw3.CoverOpen = 0;

			PrintDensity = 6;
			PrintSpeed = 8;
			KindOfPaper = 0;
			AckPosition = 0;
			InputBufferFull = 0;
			BaudRate = 3;
			Patiry = 0;
			FlowControl = 0;
			DataLength = 1;
		}

		//--------------------------------------------------------------------
		//	&#12503;&#12522;&#12531;&#12479;&#12363;&#12425;&#12487;&#12540;&#12479;&#12434;&#35501;&#12415;&#21462;&#12427;
		//--------------------------------------------------------------------
		public bool ReadPrinterData(PrinterControl Comm)
		{
			// The ID reply must be exactly one byte; a different count or a byte other than
			// ModelID stops before any status query.
			Comm.Write(this.GetPrinterIDCmd280, this.GetPrinterIDCmd280.GetLength(0));

			Comm.RecvWait(1);
			byte[] RecvPrnData1;
			int RecvPrnDataSize1;
			Comm.Read(1, out RecvPrnData1, out RecvPrnDataSize1);
			if (RecvPrnDataSize1 != 1) {
				return false;
			}

			if (RecvPrnData1[0] != ModelID) {
				return false;
			}

			byte[] RecvPrnData2 = new byte[192];
			int RecvPrnDataSize2 = 0;
			// Replies of any length, including none, are appended in query order and parsed later
			// as one stream. An empty reply therefore shifts the later records instead of failing
			// here.
			for (int i = 0; i < this.GetStatusCmd280.Length; i++) {
				Comm.Write(this.GetStatusCmd280[i], this.GetStatusCmd280[i].Length);

				Comm.RecvWait(1);
				Comm.Read(out RecvPrnData1, out RecvPrnDataSize1);
				if (RecvPrnDataSize1 != 0) {
					// &#38598;&#12417;&#12383;&#12487;&#12540;&#12479;&#12434;&#24460;&#12429;&#12395;&#36861;&#21152;
					Array.Copy(RecvPrnData1, 0, RecvPrnData2, RecvPrnDataSize2, RecvPrnDataSize1);
					RecvPrnDataSize2 += RecvPrnDataSize1;
				}
			}

			if (AnalizeData(RecvPrnData2, RecvPrnDataSize2) == true)
				return true;

			return false;
		}

		//--------------------------------------------------------------------
		//	&#21462;&#20837;&#12428;&#12383;&#12487;&#12540;&#12479;&#12363;&#12425;&#22793;&#25968;&#12408;&#26360;&#12365;&#36796;&#12415;
		//--------------------------------------------------------------------
		public bool AnalizeData(byte[] DataBuff, int DataSize)
		{
			int Pos;

			if (DataSize < MinStatusDataSize)
				return false;

			Pos = 0;
			// Each switch block starts with 0x37 0x21 and spans 11 bytes. Its eight setting
			// characters sit at offsets 2 to 9, with the first struct field at offset 9.
			if (DataBuff[Pos] != 0x37 || DataBuff[Pos + 1] != 0x21 )
				return false;

			// Only the character '0' (48) means 0; any other byte, not just '1', sets the field to
			// 1.
			msw1.PowerONInfo = (DataBuff[Pos + 9] == 48) ? 0 : 1;
			msw1.BufferSize = (DataBuff[Pos + 8] == 48) ? 0 : 1;
			msw1.BusyCondition = (DataBuff[Pos + 7] == 48) ? 0 : 1;
			msw1.ReceiveError = (DataBuff[Pos + 6] == 48) ? 0 : 1;
			msw1.CRmode = (DataBuff[Pos + 5] == 48) ? 0 : 1;
			msw1.Reserved1 = 0;
			msw1.DSRSignal = (DataBuff[Pos + 3] == 48) ? 0 : 1;
			msw1.Reserved2 = 0;
			Pos += 11;

			if (DataBuff[Pos] != 0x37 || DataBuff[Pos + 1] != 0x21 )
				return false;

			msw2.Reserved1 = 1;
			msw2.Reserved2 = 0;
			msw2.SpoolPrint = (DataBuff[Pos + 7] == 48) ? 0 : 1;
			msw2.FullColPrint = (DataBuff[Pos + 6] == 48) ? 0 : 1;
			msw2.ResumeaftPE = (DataBuff[Pos + 5] == 48) ? 0 : 1;
			msw2.Reserved3 = 1;
			msw2.Reserved4 = 0;
			msw2.PNESensor = (DataBuff[Pos + 2] == 48) ? 0 : 1;
			Pos += 11;

			if (DataBuff[Pos] != 0x37 || DataBuff[Pos + 1] != 0x21 )
				return false;

			msw3.Reserved1 = 0;
			msw3.Reserved2 = 0;
			msw3.Parallel31Pin = (DataBuff[Pos + 7] == 48) ? 0 : 1;
			msw3.Reserved3 = 0;
			msw3.Reserved4 = 0;
			msw3.Reserved5 = 0;
			msw3.CBM270Mode = (DataBuff[Pos + 3] == 48) ? 0 : 1;
			msw3.CoverOpen = (DataBuff[Pos + 2] == 48) ? 0 : 1;
			Pos += 11;

			// Variable-length records follow the three blocks. Each is 0x37, a type byte, a
			// decimal function number ended by 0x1F, and a decimal value ended by 0x00. The loop
			// must end exactly at DataSize: a tail shorter than 6 bytes, or an unknown type byte,
			// fails the whole parse, even though fields set so far stay changed.
			while (Pos < DataSize) {
				if (Pos + 6 > DataSize) {
					return false;
				}

				if (DataBuff[Pos] != 0x37) {
					return false;
				}

				int Func, cpn;
				// The function number is decimal text of up to 3 digits, so the text 116 equals
				// 0x74. For example, 0x37 0x27 '1' '1' '6' 0x1F '2' '5' '7' 0x00 sets KindOfPaper
				// to 1. Function numbers without a case are consumed and ignored.
				if (DataBuff[Pos + 1] == 0x27) {
					Pos += 2;
					if (AnalizeParam(DataBuff, DataSize, 3, 0x1F, ref Pos, out Func) == false)
						return false;
					cpn = 0;
					if (AnalizeParam(DataBuff, DataSize, 5, 0x00, ref Pos, out cpn) == false) {
						return false;
					}
					switch(Func) {
					case 0x05:
						// Raw 65530–65535 maps to 0–5 and raw 0–8 maps to 6–14; for example, 65533
						// gives 3 and 2 gives 8. MakeDataSettingCmd applies the inverse, so the
						// values round-trip.
						if (0xFFFA <= cpn  &&  cpn <= 0xFFFF) {
							PrintDensity = cpn - 65530;
						} else if (0x0000 <= cpn  &&  cpn <= 0x0008) {
							PrintDensity = cpn + 6;
						} else {
							PrintDensity = 6;
						}
						break;
					case 0x06:
						if (1 <= cpn  &&  cpn <= 9) {
							PrintSpeed = cpn - 1;
						} else {
							PrintSpeed = 8;
						}
						break;
					case 0x74:
						if (cpn == 257) {
							KindOfPaper = 1;
						} else {
							KindOfPaper = 0;
						}
						break;
					case 0xC9:
						if (1 <= cpn  &&  cpn <= 3) {
							AckPosition = cpn - 1;
						} else {
							AckPosition = 0;
						}
						break;
					case 0xCA:
						if (1 <= cpn  &&  cpn <= 4) {
							InputBufferFull = cpn - 1;
						} else {
							InputBufferFull = 0;
						}
						break;
					}
				} else if (DataBuff[Pos + 1] == 0x33) {
					Pos += 2;
					if (AnalizeParam(DataBuff, DataSize, 1, 0x1F, ref Pos, out Func) == false)
						return false;
					cpn = 0;
					if (AnalizeParam(DataBuff, DataSize, 5, 0x00, ref Pos, out cpn) == false) {
						return false;
					}
					switch(Func) {
					case 1:
						// Only these five rates are recognised; any other value falls back to
						// index 3, the SetDefault value.
						if (2400==cpn) {
							BaudRate = 0;
						} else if (4800==cpn) {
							BaudRate = 1;
						} else if (9600==cpn) {
							BaudRate = 2;
						} else if (19200==cpn) {
							BaudRate = 3;
						} else if (38400==cpn) {
							BaudRate = 4;
						} else {
							BaudRate = 3;
						}
						break;
					case 2:
						if (0 <= cpn  &&  cpn <= 2) {
							Patiry = cpn;
						} else {
							Patiry = 0;
						}
						break;
					case 3:
						if (cpn == 1) {
							FlowControl = 1;
						} else {
							FlowControl = 0;
						}
						break;
					case 4:
						// A value of 7 gives 0 and anything else gives 1; MakeDataSettingCmd
						// writes these back as the characters '7' and '8'.
						if (cpn == 7) {
							DataLength = 0;
						} else {
							DataLength = 1;
						}
						break;
					}
				} else {
					return false;
				}
			}

			return true;
		}

		//------------------------------------------
		//	&#25968;&#20516;&#12398;&#26360;&#24335;&#12398;&#35299;&#26512;
		//------------------------------------------
		private static bool AnalizeParam(byte[] DataBuff, int MaxBuffSize, int MaxOfs, byte Separator, ref int pos, out int cmd)
		{
			// Reads decimal digits from pos up to Separator into cmd, allowing 1 to MaxOfs digits.
			// It fails when pos is at or past MaxBuffSize, or on a non-digit, too many digits, no
			// digits, or reaching the end before the separator. On success, pos points just past
			// the separator; for example, "19200" then 0x00 at pos 40 gives 19200 and pos 46.
			cmd = 0;
			if (MaxBuffSize <= pos) {
				return false;
			}

			int i = 0;
			while (DataBuff[pos + i] != Separator) {
				int val;

				val = DataBuff[pos +i] - '0';
				if (val < 0  ||  9 < val)
					return false;

				cmd = cmd * 10 + val;
				i++;

				// Checking after each digit keeps the next separator test inside MaxBuffSize.
				if (MaxBuffSize <= pos + i) {
					return false;
				}

				if (MaxOfs < i) {
					return false;
				}
			}

			if (i == 0)
				return false;

			pos = pos + (i +1);

			return true;
		}

		//------------------------------------------
		//	&#12503;&#12522;&#12531;&#12479;&#12395;&#35373;&#23450;&#12434;&#36865;&#20449;
		//------------------------------------------
		public bool WritePrinterData(PrinterControl cp)
		{
			// The start command's reply must be exactly three bytes, though its content is not
			// checked. The setting and end commands are then sent without reading any reply, and
			// the method returns true once they are written.
			cp.Write(this.StartSettingCmd280, this.StartSettingCmd280.GetLength(0));

			cp.RecvWait(5);
			byte[] RecvBuff2;
			int RecvSize2;
			cp.Read(3, out RecvBuff2, out RecvSize2);
			if (RecvSize2 != 3) {
				return false;
			}

			byte[] setting	= MakeDataSettingCmd();
			cp.Write(setting, setting.GetLength(0));

			cp.Write(this.EndSettingCmd280, this.EndSettingCmd280.GetLength(0));

			return true;
		}

		//------------------------------------------
		//	&#36865;&#20449;&#12377;&#12427;&#35373;&#23450;&#12487;&#12540;&#12479;&#12434;&#20316;&#25104;
		//------------------------------------------
		public byte[] MakeDataSettingCmd()
		{
			// This table is indexed by BaudRate. Entries 0–2 are 4 bytes and 3–4 are 5 bytes, so
			// the output length depends on BaudRate, and a value outside 0–4 throws
			// IndexOutOfRangeException here.
			byte[][] BaudRateCmd = {
				new byte[]  {0x32, 0x34, 0x30, 0x30},
				new byte[]  {0x34, 0x38, 0x30, 0x30},
				new byte[]  {0x39, 0x36, 0x30, 0x30},
				new byte[]  {0x31, 0x39, 0x32, 0x30, 0x30},
				new byte[]  {0x33, 0x38, 0x34, 0x30, 0x30}
			};
			int BaudRateDataLen = BaudRateCmd[BaudRate].GetLength(0);

			int i, pos;
			// The template is 85 bytes, so the result is 89 or 90 bytes.
			int DataBuffSize = SetStatusCmd280.GetLength(0) + BaudRateDataLen;
			byte[] Cmd = new byte[DataBuffSize];

			SetStatusCmd280.CopyTo(Cmd, 0);
			pos = 0;

			// Switch characters start at index 7, after the command header. The += 9 steps skip
			// the 0x02 and 0x03 bytes between blocks, and each block is written in reverse field
			// order.
			pos += 7;
			Cmd[pos + 7] = (msw1.PowerONInfo == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 6] = (msw1.BufferSize == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 5] = (msw1.BusyCondition == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 4] = (msw1.ReceiveError == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 3] = (msw1.CRmode == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 2] = (msw1.Reserved1 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 1] = (msw1.DSRSignal == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 0] = (msw1.Reserved2 == 0) ? (byte)48 : (byte)49;
			pos += 9;

			Cmd[pos + 7] = (msw2.Reserved1 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 6] = (msw2.Reserved2 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 5] = (msw2.SpoolPrint == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 4] = (msw2.FullColPrint == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 3] = (msw2.ResumeaftPE == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 2] = (msw2.Reserved3 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 1] = (msw2.Reserved4 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 0] = (msw2.PNESensor == 0) ? (byte)48 : (byte)49;
			pos += 9;

			Cmd[pos + 7] = (msw3.Reserved1 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 6] = (msw3.Reserved2 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 5] = (msw3.Parallel31Pin == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 4] = (msw3.Reserved3 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 3] = (msw3.Reserved4 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 2] = (msw3.Reserved5 == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 1] = (msw3.CBM270Mode == 0) ? (byte)48 : (byte)49;
			Cmd[pos + 0] = (msw3.CoverOpen == 0) ? (byte)48 : (byte)49;
			pos += 8;

			// Index 40 holds the density value. Each value is two bytes placed by SetLH right
			// after its one-byte function number, hence the steps of 3; for example, PrintDensity
			// 3 becomes 65533, written as 0xFD 0xFF.
			pos += 7;
			SetLH(Cmd, pos, (PrintDensity < 6) ? 65530 + PrintDensity : PrintDensity -6);
			pos += 3;
			SetLH(Cmd, pos, PrintSpeed+1);
			pos += 3;
			SetLH(Cmd, pos, (KindOfPaper == 0) ? 1 : 257);
			pos += 3;
			SetLH(Cmd, pos, AckPosition+1);
			pos += 3;
			SetLH(Cmd, pos, InputBufferFull+1);
			// At this point pos is 54, the start of the last segment. Its length field at 57 is
			// rewritten to 2 plus the baud text length, for example 7 for a 5-byte entry.
			pos += 2;

			pos += 3;
			SetLH(Cmd, pos, 2 + BaudRateDataLen);
			pos += 4;
			// Bytes from index 61 onward move right by BaudRateDataLen to make room for the baud
			// text. They are read from the template rather than Cmd, so none is overwritten before
			// it has moved.
			for( i = pos; i < SetStatusCmd280.Length; i++ ) {
				Cmd[i + BaudRateDataLen] = SetStatusCmd280[i];
			}
			for (i = 0; i < BaudRateDataLen; i++ ) {
				Cmd[pos++] = BaudRateCmd[BaudRate][i];
			}
			// Each of the last three segments ends in one setting character. The first lies 7
			// bytes past the inserted text and the others 8 bytes apart, matching the template
			// after the shift.
			pos += 7;

			Cmd[pos] = (byte)(Patiry + 0x30);
			pos += 8;

			Cmd[pos] = (byte)(FlowControl + 0x30);
			pos += 8;

			Cmd[pos] = (byte)(DataLength + 0x37);
			pos += 8;

			return Cmd;
		}

		//------------------------------------------
		//	LH&#35373;&#23450;
		//------------------------------------------
		private static void SetLH(byte[] SetCmd, int pos, int Para)
		{
			// Para is written low byte first and bits above 16 are dropped; for example, 257 gives
			// 0x01 0x01.
			SetCmd[pos + 0] = (byte)(Para & 0xFF);			// LL
			SetCmd[pos + 1] = (byte)((Para >> 8) & 0xFF);	// LH
		}
	}
}
