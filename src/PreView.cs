/*
 * Dialog centred on its parent that shows a LogoData's MonoImage unscaled; the PictureBox sizes
 * itself to the image.
 */
using System.Windows.Forms;

namespace CPPUTIL
{
	// ロゴ画像のプレビュー画面
	public class PreView : Form
	{
		// 画像表示
		private PictureBox Picture = new PictureBox();

		public PreView()
		{
			Picture.SizeMode = PictureBoxSizeMode.AutoSize;
			Controls.Add(Picture);
			AutoScroll = true;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Preview";
		}

		// ロゴ画像をそのサイズで表示
		public void SetImage(LogoData Data)
		{
			Picture.Image = Data.MonoImage;
			// ClientSize follows the image, so each new image resizes the window.
			ClientSize = Data.MonoImage.Size;
		}
	}
}
