/*
 * Tests that drive the Logo page through reflection. Edit sets the page's private open picture,
 * Click invokes a private handler, and Field reads the private grid, list and labels. A StandIn
 * printer records what registering and printing send as text, a "Logo Data" header line followed
 * by rows of '#' and '.', and the tests compare that text with the first row of the page's own
 * list. The picture must be set before AddImage_Click builds a row from it, and the tick and key
 * code are written into that row only after it exists. Registering ends in a modal message box,
 * which Answering closes from a timer while the handler runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CPPUTIL;
using Xunit;

public class LogoTests
{
    // The test picture, 10 x 3 ('#' black): a width that is not a whole number of bytes.
    static readonly string[] Rows = { "#.#.#.#.##", "##......#.", ".........#" };

    // The first listed logo as rows of '#' (black) and '.', as the list holds it.
    static string[] Looks(Logo page)
    {
        // Column 2 of row 0 keeps the LogoData in Tag, so only the first listed logo is read. A
        // pixel byte of 0 counts as black. The index y * stride + x skips any bytes a row holds
        // past w.
        LogoData l = (LogoData)Field<DataGridView>(page, "ImageList")[2, 0].Tag;
        int w = 0, h = 0, stride = 0; byte[] px = null;
        l.GetLogoData(ref w, ref h, ref stride, ref px);
        return Enumerable.Range(0, h).Select(y => new string(Enumerable.Range(0, w).Select(x => px[y * stride + x] == 0 ? '#' : '.').ToArray())).ToArray();
    }

    static object Call(object page, string name, params object[] args)
    {
        // Both instance and static methods are found. For a static method the page may be null, as
        // the GetSize test passes it. Invoke writes ref and out results back into the args array,
        // which is why a caller can read them afterwards.
        return typeof(Logo).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
            .Invoke(page, args);
    }

    static T Field<T>(Logo page, string name)
    {
        // Only non-public instance fields are looked up, and T must match the field's type or the
        // cast throws.
        return (T)typeof(Logo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
    }

    // The picture the page has open (what SelectImage_Click makes from a file).
    static void Edit(Logo page, EditData d)
    {
        typeof(Logo).GetField("CurLogo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, d);
    }

    static void Click(Logo page, string handler)
    {
        // Handlers get a null sender and EventArgs.Empty, so this works only for handlers that
        // ignore both.
        Call(page, handler, null, EventArgs.Empty);
    }

    // Adds the test picture to the list as the page does (threshold mode), with a key code, ticked.
    static void AddTicked(Logo page, string code)
    {
        // 24-bit bitmap sized from Rows, here 10 wide and 3 high, black where a row has '#'.
        Bitmap b = new Bitmap(Rows[0].Length, Rows.Length, PixelFormat.Format24bppRgb);
        for (int y = 0; y < Rows.Length; y++)
            for (int x = 0; x < Rows[y].Length; x++)
                b.SetPixel(x, y, Rows[y][x] == '#' ? Color.Black : Color.White);
        EditData d = new EditData();
        // The same steps the page takes: base image, resize to its own size, then threshold at
        // 127, so black 0 and white 255 land on opposite sides.
        d.MakeBaseeImage(b);
        d.ResizeData(b.Width, b.Height);
        d.MonoColor(127);
        Edit(page, d);
        // The handler appends a row, so the new row is always the last, RowCount - 1. Column 0
        // holds the tick and column 1 the key code.
        Click(page, "AddImage_Click");
        DataGridView grid = Field<DataGridView>(page, "ImageList");
        grid[0, grid.RowCount - 1].Value = true;
        grid[1, grid.RowCount - 1].Value = code;
    }

    // Registering ends with a message box; this closes it.
    static void Answering(Action a)
    {
        // A Windows Forms timer ticks on the UI thread, so it fires inside the message loop the
        // modal box runs. Until it is stopped, it closes every modal form it finds every 300 ms.
        Timer t = new Timer { Interval = 300 };
        t.Tick += (s, e) =>
        {
            // The forms are copied to an array first because closing one changes OpenForms while
            // it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.Modal) f.Close();
        };
        t.Start();
        // The timer is stopped in finally so it cannot close a later test's box, even when the
        // action throws.
        try { a(); } finally { t.Stop(); }
    }

    static Logo Page(string model)
    {
        PrinterControl ctrl = new PrinterControl();
        ctrl.SelectPrinter(model, "COM1", PortType.COM);
        Logo page = new Logo();
        // InitData hands the page the control chosen for the model on COM1.
        page.InitData(ctrl);
        return page;
    }

    static string[] CodeList(Logo page)
    {
        return Field<ListBox>(page, "CodeList").Items.Cast<object>().Select(o => o.ToString()).ToArray();
    }

    static int[] Memory(Logo page)
    {
        Click(page, "MemoryInfo_Click");
        // Each line of label_info2 ends with a number after its last space. Index 0 and index 1
        // are the two values the tests compare.
        return Field<Label>(page, "label_info2").Text.Split('\n').Select(l => int.Parse(l.Split(' ').Last())).ToArray();
    }

    [Fact]
    public void KeyCodeLogosAreRegisteredListedPrintedAndDeleted()
    {
        using (StandIn printer = new StandIn(0x51))
        {
            Logo page = Page("CT-S2000");
            // Memory is taken before anything is registered, so the end of the test can show that
            // deleting restores it.
            int[] empty = Memory(page);
            AddTicked(page, "AB");
            Answering(() => Click(page, "RegistCode_Click"));
            // Expected output: the header line with the key code, then one line per row, each
            // ending in a newline.
            string logo = "Logo Data Code=AB\n" + string.Join("\n", Looks(page)) + "\n";
            Assert.Contains(logo, printer.Paper());

            Click(page, "GetCode_Click");
            Assert.Equal(new[] { "AB" }, CodeList(page));
            int[] used = Memory(page);
            // Storing a logo leaves the first value alone and lowers only the second.
            Assert.Equal(empty[0], used[0]);
            Assert.True(used[1] < empty[1]);

            Field<ListBox>(page, "CodeList").SelectedIndex = 0;
            // The paper length before printing marks where the new output starts.
            int printed = printer.Paper().Length;
            Click(page, "PrintCode_Click");
            // Printed output can arrive after the handler returns, so this waits up to 30 x 100 ms
            // = 3 s for the paper to grow by at least the logo's length.
            for (int i = 0; i < 30 && printer.Paper().Length < printed + logo.Length; i++)
                System.Threading.Thread.Sleep(100);
            Assert.StartsWith(logo, printer.Paper().Substring(printed));

            Click(page, "RemoveCode_Click");
            // With the only code removed, the list shows the single item "Empty".
            Assert.Equal(new[] { "Empty" }, CodeList(page));
            Assert.Equal(empty, Memory(page));
        }
    }

    [Fact]
    public void UpsideDownLogosAreRegisteredTurnedRound()
    {
        using (StandIn printer = new StandIn(0x51))
        {
            Logo page = Page("CT-S2000");
            AddTicked(page, "AB");
            Answering(() => Click(page, "UpsideDownRegistCode_Click"));
            // Reversing both the rows and each row turns the picture by 180 degrees, so the first
            // row "#.#.#.#.##" becomes the last row "##.#.#.#.#".
            string[] turned = Looks(page).Reverse().Select(r => new string(r.Reverse().ToArray())).ToArray();
            Assert.Contains("Logo Data Code=AB\n" + string.Join("\n", turned) + "\n", printer.Paper());
        }
    }

    [Fact]
    public void NvLogosAreRegisteredAsTheyLook()
    {
        using (StandIn printer = new StandIn(0x35))
        {
            Logo page = Page("CT-S300");
            // An empty key code sends the logo as a numbered NV logo rather than a key-code one.
            AddTicked(page, "");
            Answering(() => Click(page, "RegistCode_Click"));
            // FS q sends whole bytes in both directions: 16 x 8 dots, the rest white
            string logo = string.Join("\n", Looks(page).Select(r => r + "......")) + "\n" + string.Concat(Enumerable.Repeat(new string('.', 16) + "\n", 5));
            Assert.Contains("Logo Data No.1\n" + logo, printer.Paper());
            Assert.Equal(new[] { "1" }, CodeList(page));
        }
    }

    [Fact]
    public void KeyCodesAreTwoPrintableCharacters()
    {
        Logo page = new Logo();
        // The second character is the high byte: 'A' 0x41 and 'B' 0x42 give 0x4241, and ' ' 0x20
        // and '~' 0x7E give 0x7E20.
        Assert.Equal(0x4241, Call(page, "GetKeyCode", "AB"));
        Assert.Equal(0x7E20, Call(page, "GetKeyCode", " ~"));
        // Each of these must give -1: a wrong length, a tab, or a character outside ASCII.
        foreach (string bad in new[] { "", "A", "ABC", "A\t", "\u3042", "\uFF71A" })
            Assert.Equal(-1, Call(page, "GetKeyCode", bad));
    }

    [Fact]
    public void MemoryRepliesParseOnlyWithTheirHeaderAndDigits()
    {
        // The arguments are the reply, its length, the expected second byte, and the size written
        // out. Bytes '7' '0' '1' '2' NUL carry the header "70" and the digits "12", so args[3]
        // becomes 12.
        object[] args = { new byte[] { 0x37, 0x30, 0x31, 0x32, 0x00 }, 5, (byte)0x30, 0 };
        Assert.True((bool)Call(null, "GetSize", args));
        Assert.Equal(12, args[3]);
        Assert.False((bool)Call(null, "GetSize", new byte[] { 0x37, 0x31, 0x31, 0x00 }, 4, (byte)0x30, 0)); // other key
        Assert.False((bool)Call(null, "GetSize", new byte[] { 0x37, 0x30, 0x41, 0x00 }, 4, (byte)0x30, 0)); // not a digit
        Assert.False((bool)Call(null, "GetSize", new byte[] { 0x37, 0x30, 0x00 }, 3, (byte)0x30, 0));       // no digits
        Assert.False((bool)Call(null, "GetSize", new byte[] { 0x37, 0x30 }, 2, (byte)0x30, 0));             // too short
    }

    [Fact]
    public void TheListIsSavedAndLoadedAgain()
    {
        // The file is deleted first so the page starts with no list, and deleted again in finally
        // so no other test loads it.
        string file = Application.CommonAppDataPath + @"\Logos.dat";
        File.Delete(file);
        try
        {
            Logo page = new Logo();
            AddTicked(page, "AB");
            AddTicked(page, "CD");
            page.SaveLogoData();

            // A new Logo fills its grid from the saved file when it is built, with both key codes
            // in their original order.
            DataGridView grid = Field<DataGridView>(new Logo(), "ImageList");
            Assert.Equal(new object[] { "AB", "CD" }, new[] { grid[1, 0].Value, grid[1, 1].Value });
            // The image comes back at the test picture's 10 x 3 size.
            Assert.Equal(new Size(10, 3), ((LogoData)grid[2, 1].Tag).MonoImage.Size);
        }
        finally
        {
            File.Delete(file);
        }
    }

    // A type the page does not write, though it would pass for a logo.
    [Serializable]
    public class OtherData : LogoData { }

    [Fact]
    public void TheListFileWithAnotherTypeIsRefusedLikeABrokenOne()
    {
        string file = Application.CommonAppDataPath + @"\Logos.dat";
        try
        {
            using (FileStream w = File.Create(file))
                new BinaryFormatter().Serialize(w, new object[] { new OtherData { MonoImage = new Bitmap(8, 8), KeyCode = "AB" } });
            Assert.Equal(0, Field<DataGridView>(new Logo(), "ImageList").RowCount);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void WideningATallPictureAtTheHeightLimitLeavesResizingWorking()
    {
        Logo page = new Logo();
        EditData d = new EditData();
        d.MakeBaseeImage(new Bitmap(200, 1600, PixelFormat.Format24bppRgb));
        Edit(page, d);
        NumericUpDown hor = Field<NumericUpDown>(page, "HorSize"), ver = Field<NumericUpDown>(page, "VerSize");
        // The width is set to 200 first so that the next change, to 208, goes through the page's
        // aspect-keeping handler.
        hor.Value = 200;
        hor.Value = 208;    // 1664 high with the aspect kept: more than the page allows
        // With the aspect of 1600 / 200 = 8, a width of 208 would need 1664 rows, so the height
        // stays at 1600.
        Assert.Equal(1600, ver.Value);
        // Halving the height must still move the width (800 / 8 = 100) and resize the drawn image,
        // which shows the refused step left resizing usable.
        ver.Value = 800;
        Assert.Equal(100, hor.Value);
        Assert.Equal(new Size(100, 800), d.DrawImage.Size);
    }

    [Fact]
    public void AddStaysOffUntilAPictureIsOpenAndSized()
    {
        Logo page = new Logo();
        ComboBox mode = Field<ComboBox>(page, "Monocrome");
        // With no picture open, picking a mode must leave Add disabled.
        mode.SelectedIndex = 1;
        Assert.False(Field<Button>(page, "AddImage").Enabled);
        // a picture refused for its size (under 8 dots) is read but never sized
        EditData d = new EditData();
        d.MakeBaseeImage(new Bitmap(4, 4));
        Edit(page, d);
        // After a 4 x 4 picture, a mode change still finds no sized image, so Add stays disabled.
        mode.SelectedIndex = 2;
        Assert.False(Field<Button>(page, "AddImage").Enabled);
    }

    // Registering also writes a copy of what is sent; a working folder that cannot be written
    // must not stop it.
    [Theory]
    [InlineData(0x51, "CT-S2000", "RegistCode_Click", "AB")]
    [InlineData(0x51, "CT-S2000", "UpsideDownRegistCode_Click", "AB")]
    [InlineData(0x35, "CT-S300", "RegistCode_Click", "")]
    public void LogosAreRegisteredFromAWorkingFolderThatCannotBeWritten(int id, string model, string handler, string code)
    {
        // The working folder is process-wide, so it is saved here and restored in finally even
        // when the handler throws.
        string cwd = Directory.GetCurrentDirectory();
        using (StandIn printer = new StandIn((byte)id))
        {
            Logo page = Page(model);
            AddTicked(page, code);
            Directory.SetCurrentDirectory("/proc");
            try { Answering(() => Click(page, handler)); }
            finally { Directory.SetCurrentDirectory(cwd); }
            // Only checks that some logo reached the paper: the written copy failed, yet the send
            // went through.
            Assert.Contains("Logo Data", printer.Paper());
        }
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void HalftoneModesKeepTheGrayLevel(int mode)
    {
        // a dark gray picture (64) comes out about a quarter white
        Bitmap b = new Bitmap(40, 40, PixelFormat.Format24bppRgb);
        using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.FromArgb(64, 64, 64));
        EditData d = new EditData();
        d.MakeBaseeImage(b);
        d.ResizeData(40, 40);
        Logo page = new Logo();
        Edit(page, d);
        // Choosing a mode converts the page's open picture, and the LogoData below reads the
        // result.
        Field<ComboBox>(page, "Monocrome").SelectedIndex = mode;
        LogoData l = new LogoData { MonoImage = d.MonoImage };
        int w = 0, h = 0, stride = 0; byte[] px = null;
        Assert.True(l.GetLogoData(ref w, ref h, ref stride, ref px));
        // 1600 is 40 x 40, so this is the share of pixels that came out white (255).
        double white = Enumerable.Range(0, h).SelectMany(y => Enumerable.Range(0, w).Select(x => px[y * stride + x])).Count(p => p == 255) / 1600.0;
        Assert.InRange(white, 0.15, 0.35);
    }
}
