/*
 * Copies the image's pixel rows, locked at one byte per pixel index, into a new array and reports
 * width, height and row stride; returns false when no image is set.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CPPUTIL
{
	[Serializable]
	public class LogoData
	{
		public Bitmap MonoImage;
		public string KeyCode="";

		public bool GetLogoData(ref int Width,ref int Height,ref int Stride,ref byte[] data8)
		{
			if (MonoImage==null) {
				return false;
			}

			Width = MonoImage.Width;
			Height = MonoImage.Height;

			Rectangle rect = new Rectangle(0,0,Width,Height);
			BitmapData bmpdata = MonoImage.LockBits(rect,ImageLockMode.ReadWrite,PixelFormat.Format8bppIndexed);
			IntPtr p = bmpdata.Scan0;
			Stride = bmpdata.Stride;
			// Rows may be padded, so the copy size uses Stride.
			int Buffsize = Stride*Height;

			data8 = new byte[Buffsize];

			Marshal.Copy(p, data8, 0, Buffsize);

			MonoImage.UnlockBits(bmpdata);

			return true;
		}
	}
}
