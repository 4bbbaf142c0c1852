/*
 * Checks that EditData's mono conversion splits pixels at a threshold, by passing a two-pixel
 * picture through EditData and reading the result back through LogoData.GetLogoData.
 */
using System.Drawing;
using System.Drawing.Imaging;
using CPPUTIL;
using Xunit;

public class EditDataTests
{
    // A 2x1 picture: one dark and one light pixel.
    static Bitmap TwoPixels()
    {
        Bitmap b = new Bitmap(2, 1, PixelFormat.Format24bppRgb);
        b.SetPixel(0, 0, Color.FromArgb(40, 40, 40));
        b.SetPixel(1, 0, Color.FromArgb(200, 200, 200));
        return b;
    }

    [Fact]
    public void MonoColorSplitsAtTheThreshold()
    {
        EditData d = new EditData();
        d.MakeBaseeImage(TwoPixels());
        d.ResizeData(2, 1);
        d.MonoColor(127);
        LogoData l = new LogoData { MonoImage = d.MonoImage };
        int w = 0, h = 0, stride = 0; byte[] px = null;
        Assert.True(l.GetLogoData(ref w, ref h, ref stride, ref px));
        // With a threshold of 127, the gray-40 pixel is expected to become 0 and the gray-200
        // pixel 255.
        Assert.Equal(new byte[] { 0, 255 }, new[] { px[0], px[1] });
    }
}
