/*
 * Turns an imported bitmap into a resized colour image, an 8-bit grayscale image and a
 * black-and-white image. MakeBaseeImage copies the source pixels into a height×width×3 array.
 * ResizeData must run next: it sets the target size, DrawImage, GrayImage and the grayscale bytes
 * and stride. ErrorDiffuse, Dither and MonoColor all read those values. Each of the three replaces
 * MonoImage with a new bitmap whose pixels are 0 or 255, using error diffusion, a tiled threshold
 * matrix or one fixed threshold.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CPPUTIL
{
	public class EditData
	{
		public int OriginalWidth;
		public int OriginalHeight;
		public PixelFormat OriginalPixelFormat;
		/// <summary>
		/// Indexed [y, x, channel], where channel 0 is blue, 1 green and 2 red, the byte order of
		/// 24- and 32-bit GDI+ pixel data.
		/// </summary>
		byte[,,] Original24Data = null;  // &#20803;&#30011;&#20687;&#12398;24&#12499;&#12483;&#12488;RGB&#20729;&#12481;&#12483;&#12503;&#12487;&#12540;&#12479;

		public int					MonochromeMode;
		private int					ImageWidth;
		private int					ImageHeight;
		private int					GrayDataStride;
		private byte[]				GrayScaleData;
		public int Threshold = 127;

		public Bitmap				DrawImage = null;
		public Bitmap				GrayImage = null;
		public Bitmap				MonoImage = null;

		public void MakeBaseeImage(Bitmap OrgImage)
		{
			OriginalWidth = OrgImage.Width;
			OriginalHeight = OrgImage.Height;
			OriginalPixelFormat = OrgImage.PixelFormat;
			Original24Data = new byte[OriginalHeight, OriginalWidth, 3];

			Rectangle rect = new Rectangle(0, 0, OriginalWidth, OriginalHeight);

			// Stride can exceed width times bytes per pixel because rows are padded. Offsets
			// therefore use realStride * y; using x alone would skew every row after the first.
			if ( OrgImage.PixelFormat == PixelFormat.Format24bppRgb ) {
				BitmapData bitmapData = OrgImage.LockBits(rect,
					ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

				IntPtr p = bitmapData.Scan0;
				int	realStride = bitmapData.Stride;
				int	s = realStride * OriginalHeight;
				byte[]	org_data = new byte[s];
				Marshal.Copy(p, org_data, 0, s);
				for (int y = 0; y < OriginalHeight; y++) {
					for (int x = 0; x < OriginalWidth; x++) {
						int ofs = realStride * y + x * 3;
						byte b = org_data[ofs + 0];
						byte g = org_data[ofs + 1];
						byte r = org_data[ofs + 2];
						Original24Data[y, x, 0] = b;
						Original24Data[y, x, 1] = g;
						Original24Data[y, x, 2] = r;
					}
				}

				OrgImage.UnlockBits(bitmapData);
			} else if ( OrgImage.PixelFormat == PixelFormat.Format32bppArgb ) {
				BitmapData bitmapData = OrgImage.LockBits(rect,
					ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

				IntPtr p = bitmapData.Scan0;
				int	realStride = bitmapData.Stride;
				int	s = realStride * OriginalHeight;
				byte[]	org_data = new byte[s];
				Marshal.Copy(p, org_data, 0, s);
				for (int y = 0; y < OriginalHeight; y++) {
					for (int x = 0; x < OriginalWidth; x++) {
						int ofs = realStride * y + x * 4;
						byte b = org_data[ofs + 0];
						byte g = org_data[ofs + 1];
						byte r = org_data[ofs + 2];
						Original24Data[y, x, 0] = b;
						Original24Data[y, x, 1] = g;
						Original24Data[y, x, 2] = r;
					}
				}

				OrgImage.UnlockBits(bitmapData);
			} else {
				// Any other pixel format is read one GetPixel call per pixel.
				for (int y = 0; y < OriginalHeight; y++) {
					for (int x = 0; x < OriginalWidth; x++) {
						Color c = OrgImage.GetPixel(x, y);
						Original24Data[y, x, 0] = c.B;
						Original24Data[y, x, 1] = c.G;
						Original24Data[y, x, 2] = c.R;
					}
				}
			}
		}

		/// <summary>
		/// Requires MakeBaseeImage first. For each target pixel it takes the nearest source pixel
		/// and fills DrawImage and GrayImage in one pass. GrayScaleData and GrayDataStride stay in
		/// fields for the binarization methods.
		/// </summary>
		public void ResizeData(int sx, int sy)
		{
			ImageWidth = sx;
			ImageHeight = sy;
			Rectangle rect = new Rectangle(0, 0, ImageWidth, ImageHeight);

			DrawImage = new Bitmap(ImageWidth, ImageHeight, PixelFormat.Format24bppRgb);
			BitmapData drawData = DrawImage.LockBits(rect,
				ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			IntPtr pDraw = drawData.Scan0;
			int drawStride = drawData.Stride;
			int drawLen = drawStride * ImageHeight;
			byte[] drawBits = new byte[drawLen];
			Marshal.Copy(pDraw, drawBits, 0, drawLen);

			GrayImage = new Bitmap(ImageWidth, ImageHeight, PixelFormat.Format8bppIndexed);
			ColorPalette monoPalette = GrayImage.Palette;
			int i;
			// A 256-entry gray ramp makes each palette index equal to its brightness, so gray
			// bytes are written directly.
			for(i=0 ; i<monoPalette.Entries.Length ; i++){
				monoPalette.Entries[i] = Color.FromArgb(i, i, i);
			}
			GrayImage.Palette = monoPalette;

			BitmapData grayData = GrayImage.LockBits(rect,
				ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
			IntPtr pGray = grayData.Scan0;
			GrayDataStride = grayData.Stride;
			int grayLen = GrayDataStride * ImageHeight;
			GrayScaleData = new byte[grayLen];
			Marshal.Copy(pGray, GrayScaleData, 0, grayLen);

			for (int y = 0; y < ImageHeight; y++) {
				// Target row y reads source row round((OriginalHeight-1)*y/ImageHeight). For
				// example, shrinking 100 rows to 50 maps y 49 to 97.02+0.5, which truncates to 97,
				// so the last source row is skipped.
				int ly = (int)(((OriginalHeight - 1) * y) / (double)ImageHeight + 0.5);
				for (int x = 0; x < ImageWidth; x++) {
					int lx = (int)(((OriginalWidth - 1) * x) / (double)ImageWidth + 0.5);
					byte b = Original24Data[ly,lx,0];
					byte g = Original24Data[ly,lx,1];
					byte r = Original24Data[ly,lx,2];

					int dofs = drawStride * y + x * 3;
					drawBits[dofs + 0] = b;
					drawBits[dofs + 1] = g;
					drawBits[dofs + 2] = r;

					int gofs = GrayDataStride * y + x;
					// The weights sum to 1 and the result is truncated; for example, pure red 255
					// gives 76.
					GrayScaleData[gofs] = (byte)(0.299 * r + 0.587 * g + 0.114 * b);
				}
			}
			// Edits were made to managed copies, so they must be copied back before UnlockBits or
			// they are lost.
			Marshal.Copy(drawBits, 0, pDraw, drawLen);
			DrawImage.UnlockBits(drawData);

			Marshal.Copy(GrayScaleData, 0, pGray, grayLen);
			GrayImage.UnlockBits(grayData);
		}

		//---------------------------------------------------------------------
		//	&#35492;&#24046;&#25308;&#25955;&#27861;&#12293;&#30333;&#40657;&#20108;&#20516;&#21270;&#27861;
		//---------------------------------------------------------------------
		public void ErrorDiffuse(int type)
		{
			// Pixels above 127 become 255 and the rest 0, and the difference is spread to
			// neighbours not yet visited. Type 0 uses the FSmatrix weights; any other value uses
			// the JJNmatrix weights.
			int th = 127;

			int Horizontal = GrayImage.Width;
			int Vertical = GrayImage.Height;
			double[,] FSmatrix = {
					{0, 0, 7 / 16.0},
					{3 / 16.0, 5 / 16.0, 1 / 16.0}
				};
			double[,] JJNmatrix = {
					{0, 0, 0, 7 / 48.0, 5 / 48.0},
					{3 / 48.0, 5 / 48.0, 7 / 48.0, 5 / 48.0, 3 / 48.0},
					{1 / 48.0, 3 / 48.0, 5 / 48.0, 3 / 48.0, 1 / 48.0}
				};

			double[,] data;
			if (type == 0) {
				// The image size first stored here is replaced by the matrix size. Matrix row 0 is
				// the current image row, and its middle column, (Horizontal-1)/2, is the current
				// pixel.
				Vertical = FSmatrix.GetLength(0);
				Horizontal = FSmatrix.GetLength(1);
				data = FSmatrix;
			} else {
				Vertical = JJNmatrix.GetLength(0);
				Horizontal = JJNmatrix.GetLength(1);
				data = JJNmatrix;
			}

			// Each call builds a fresh MonoImage with a gray palette, so 0 and 255 display as
			// black and white.
			MonoImage = new Bitmap (ImageWidth, ImageHeight, PixelFormat.Format8bppIndexed );
			ColorPalette	monoPalette = MonoImage.Palette;
			int	i;
			for( i = 0; i < monoPalette.Entries.Length; i++ ){
				monoPalette.Entries[i] = Color.FromArgb( i, i, i );
			}
			MonoImage.Palette = monoPalette;

			Rectangle rect = new Rectangle(0, 0, ImageWidth, ImageHeight);
			BitmapData bitmapData = MonoImage.LockBits(rect,ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
			IntPtr p = bitmapData.Scan0;
			int stride = bitmapData.Stride;
			int len = stride * ImageHeight;
			byte[] src_data = new byte[len];
			Marshal.Copy(p, src_data, 0, len);

			// Errors build up in an int copy and may drift below 0 or above 255; GrayScaleData is
			// left as it was for later calls.
			int[,] GrayData = new int[ImageHeight,ImageWidth];
			int y = 0, gofs = 0;
			while (y < ImageHeight) {
				int x;
				for (x = 0; x < ImageWidth; x++) {
					GrayData[y,x] = GrayScaleData[gofs + x];
				}
				y++;
				gofs += GrayDataStride;
			}

			for (y = 0; y < ImageHeight; y++) {
				for (int x = 0; x < ImageWidth; x++) {
					int c;
					c = GrayData[y,x];
					int out_color = (c > th) ? 255 : 0;
					src_data[stride *y + x] = (byte)out_color;

					// For example, gray 100 gives output 0 and error 100. With FSmatrix the right
					// neighbour gains about 43 (43.75 truncated), and the pixels below-left, below
					// and below-right gain about 18, 31 and 6.
					double d = c - out_color;
					for (int vcnt = 0, mh = y; vcnt < Vertical && mh < ImageHeight; vcnt++, mh++) {
						// Weights past the right or bottom edge are dropped and columns left of 0
						// are skipped. Zero weights are skipped too, so the current pixel and
						// earlier pixels in its row are not changed.
						for (int hcnt = 0, mw = x - ((Horizontal - 1) / 2); hcnt < Horizontal && mw < ImageWidth; hcnt++, mw++) {
							if (mw >= 0 && data[vcnt, hcnt] != 0) {
								GrayData[mh, mw] = (int)(GrayData[mh, mw] + d * data[vcnt, hcnt]);
							}
						}
					}
				}
			}

			Marshal.Copy(src_data, 0, p, len);
			MonoImage.UnlockBits(bitmapData);
		}

		public void Dither(int type)
		{
			// These threshold matrices are tiled over the image. A pixel is white when its gray
			// value exceeds the entry at (y mod rows, x mod columns); type 0 picks 3×3 and any
			// other value picks 5×5.
			int[,] Matrix3x3 = {
					{184,  71, 156},
					{ 99, 241,  42},
					{ 14, 127, 212}
				};

			int[,] Matrix5x5 = {
					{240,  56, 107,  76, 199},
					{ 25, 127, 229, 148,  46},
					{ 36, 209, 250, 168,  15},
					{117,  87, 189,  66, 138},
					{219, 158,   5,  97, 178}
				};

			int[,] data;
			if (type == 0) {
				data = Matrix3x3;
			} else {
				data = Matrix5x5;
			}

			int Vertical = data.GetLength(0);
			int Horizontal = data.GetLength(1);

			MonoImage = new Bitmap (ImageWidth, ImageHeight, PixelFormat.Format8bppIndexed );
			ColorPalette	monoPalette = MonoImage.Palette;
			int	i;
			for( i = 0; i < monoPalette.Entries.Length; i++ ){
				monoPalette.Entries[i] = Color.FromArgb( i, i, i );
			}
			MonoImage.Palette = monoPalette;

			Rectangle rect = new Rectangle(0, 0, ImageWidth, ImageHeight);
			BitmapData bitmapData = MonoImage.LockBits(rect,ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
			IntPtr p = bitmapData.Scan0;
			int stride = bitmapData.Stride;
			int len = stride * ImageHeight;
			byte[] src_data = new byte[len];
			Marshal.Copy(p, src_data, 0, len);

			int y = 0, gofs = 0;
			while (y < ImageHeight) {
				int ym = y % Vertical;
				for (int x = 0; x < ImageWidth; x++) {
					// For example, gray 130 at (0,0) with the 3×3 matrix is compared with 184 and
					// becomes 0.
					src_data[stride *y + x] = (byte)(( GrayScaleData[gofs + x] > data[ym, x % Horizontal]) ? 255 : 0);
				}
				y++;
				gofs += GrayDataStride;
			}

			Marshal.Copy(src_data, 0, p, len);
			MonoImage.UnlockBits(bitmapData);
		}

		//---------------------------------------------------------------------
		//	2&#20516;&#65288;&#30333;&#40657;&#65289;&#30011;&#20687;&#12395;&#12377;&#12427;
		//---------------------------------------------------------------------
		public void MonoColor(int slant)
		{
			// Only gray strictly above slant becomes 255, so a value equal to slant becomes 0;
			// with slant 127, 127 goes black and 128 goes white.
			MonoImage = new Bitmap (ImageWidth, ImageHeight, PixelFormat.Format8bppIndexed );
			ColorPalette	monoPalette = MonoImage.Palette;
			int	i;
			for( i = 0; i < monoPalette.Entries.Length; i++ ){
				monoPalette.Entries[i] = Color.FromArgb( i, i, i );
			}
			MonoImage.Palette = monoPalette;

			Rectangle rect = new Rectangle(0, 0, ImageWidth, ImageHeight);
			BitmapData bitmapData = MonoImage.LockBits(rect,ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
			IntPtr p = bitmapData.Scan0;
			int stride = bitmapData.Stride;
			int len = stride * ImageHeight;
			byte[] src_data = new byte[len];
			Marshal.Copy(p, src_data, 0, len);

			int y = 0, gofs = 0;
			while (y < ImageHeight) {
				for (int x = 0; x < ImageWidth; x++) {
					src_data[stride *y + x] = (byte)(( GrayScaleData[gofs + x] > slant) ? 255 : 0);
				}
				y++;
				gofs += GrayDataStride;
			}

			Marshal.Copy(src_data, 0, p, len);
			MonoImage.UnlockBits(bitmapData);
		}

	}
}
