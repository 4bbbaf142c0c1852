/*
 * Reads and writes the level-2 spooler settings (PRINTER_INFO_2) of a named printer through
 * winspool OpenPrinter, GetPrinter, SetPrinter and ClosePrinter. GetPrinterInfo asks for the
 * buffer size, then fills and copies the structure. SetPrinterInfo opens the printer with
 * PRINTER_ALL_ACCESS and applies a changed structure. Both throw on failure and release handles
 * and unmanaged buffers in finally blocks; PrinterControl uses them as a pair to change a
 * printer's port.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace CPPUTIL
{
	/// <summary>
	/// プリンタ情報構造体 (Win32 PRINTER_INFO_2)
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct PRINTER_INFO_2
	{
		public string pServerName;
		public string pPrinterName;
		public string pShareName;
		public string pPortName;
		public string pDriverName;
		public string pComment;
		public string pLocation;
		public IntPtr pDevMode;
		public string pSepFile;
		public string pPrintProcessor;
		public string pDatatype;
		public string pParameters;
		public IntPtr pSecurityDescriptor;
		public uint Attributes;
		public uint Priority;
		public uint DefaultPriority;
		public uint StartTime;
		public uint UntilTime;
		public uint Status;
		public uint cJobs;
		public uint AveragePPM;
	}
	/// <summary>
	/// プリンタドライバに関連づけするポートを切り替える
	/// </summary>
	public class PrtAccess
	{
		// 定数定義
		public static uint PRINTER_ALL_ACCESS = 0x000F000C;
		// プリンタ既定値構造体
		[StructLayout(LayoutKind.Sequential)]
		public struct PRINTER_DEFAULTS
		{
			/// <summary>
			/// Passed to OpenPrinter in SetPrinterInfo; only DesiredAccess is set, and the two
			/// pointers stay zero.
			/// </summary>
			public IntPtr pDatatype;
			public IntPtr pDevMode;
			public uint DesiredAccess;
		};


		
		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool OpenPrinter(string pPrinterName,out IntPtr hPrinter,IntPtr pDefault);
		
		[DllImport("winspool.drv", SetLastError = true)]
		static extern bool ClosePrinter(IntPtr hPrinter);
		
		[DllImport("winspool.drv", SetLastError = true)]
		static extern bool GetPrinter(IntPtr hPrinter,int dwLevel,IntPtr pPrinter,int cbBuf,out int pcbNeeded);
		
		[DllImport("winspool.drv", SetLastError = true)]
		static extern bool SetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int command);


		/// <summary>
		/// Throws Win32Exception if the printer cannot be opened or read. It also throws if the
		/// size query reports no bytes needed.
		/// </summary>
		public static PRINTER_INFO_2 GetPrinterInfo(string printerName)
		{
			IntPtr hPrinter;

			// プリンタへのアクセスハンドルを取得する
			if (! OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}

			PRINTER_INFO_2 info;
			IntPtr ptr = IntPtr.Zero;

			try
			{
				//ハンドルから情報を取得する
				//必要なバッファサイズを取得する
				int cbNeeded;
				// This call has no buffer and is used only to get cbNeeded, so its return value is
				// not checked.
				GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out cbNeeded);
				if( cbNeeded <= 0 ){
					throw new Exception(Properties.Resources.Failure_Memory);
				}
				//バッファを割り当てて情報を取得して、プリンタを特定する
				ptr = Marshal.AllocHGlobal(cbNeeded);
				int cbUsed;
				if(! GetPrinter(hPrinter, 2, ptr, cbNeeded, out cbUsed))
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}

				// Copies the native structure, including its strings, into managed fields before
				// the finally block frees the buffer.
				info = (PRINTER_INFO_2)Marshal.PtrToStructure(ptr,typeof(PRINTER_INFO_2));
			}
			finally
			{
				ClosePrinter(hPrinter);
				Marshal.FreeHGlobal(ptr);
			}
			return info;
		}

		// プリンタ情報更新
		public static bool SetPrinterInfo(string printerName, PRINTER_INFO_2 Info2)
		{
			// Returns true on success; every failure path throws instead of returning false.
			bool bResult = false;

			PRINTER_DEFAULTS Printer_Defaults;
			Printer_Defaults.pDatatype = IntPtr.Zero;
			Printer_Defaults.pDevMode = IntPtr.Zero;
			Printer_Defaults.DesiredAccess = PRINTER_ALL_ACCESS;
			IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf( Printer_Defaults ));
			Marshal.StructureToPtr( Printer_Defaults, ptr, false);

			// プリンタへのアクセスハンドルを取得する
			IntPtr hPrinter;
			if(! OpenPrinter(printerName, out hPrinter, ptr))
			{
				// The error code is taken before FreeHGlobal, so the exception reports
				// OpenPrinter's error.
				int Error = Marshal.GetLastWin32Error();
				Marshal.FreeHGlobal( ptr );
				throw new Win32Exception(Error);
			}

			IntPtr ptrInfo = IntPtr.Zero;
			try
			{
				//設定用の構造体のサイズ分のメモリを確保して、それを構造体にする
				ptrInfo = Marshal.AllocHGlobal(Marshal.SizeOf(Info2));
				Marshal.StructureToPtr( Info2, ptrInfo, false);

				// Level 2 with command 0 applies the structure as the new printer settings rather
				// than sending a control command.
				if(!SetPrinter(hPrinter, 2, ptrInfo, 0))
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
				bResult = true;
			}
			finally
			{
				Marshal.FreeHGlobal( ptr );
				Marshal.FreeHGlobal( ptrInfo );
				ClosePrinter(hPrinter);
			}
			return bResult;
		}
	}
}
