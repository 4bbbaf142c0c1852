using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CPPUTIL;
using Xunit;

public class SettingPagesS310CDS500Tests
{
    /// <summary>
    /// Opens a COM1 connection for the given model and fails the test at once if Open returns
    /// false, so later asserts never run against a closed port; callers close it themselves.
    /// </summary>
    static PrinterControl Port(string model)
    {
        PrinterControl c = new PrinterControl();
        c.SelectPrinter(model, "COM1", PortType.COM);
        Assert.True(c.Open(true));
        return c;
    }

    [Fact]
    public void CT_S310_SendThenReadGivesTheSentValues()
    {
        using (new StandIn(0x35))
        {
            CT_S310 sent = new CT_S310();
            sent.msw1.BufferSize = 1; sent.msw2.Paperwidth = 1; sent.msw3.CBM1000Mode = 1;
            sent.msw4.FeedCutAtTOF = 0; sent.msw5.Buzzer = 1; sent.msw5.FaultCondition = 1;
            sent.PrintDensity = 3; sent.PrintSpeed = 2; sent.HeadConducting = 1; sent.KindOfPaper = 1;
            sent.AckPosition = 2; sent.InputBufferFull = 3; sent.BaudRate = 4; sent.Patiry = 2;
            sent.FlowControl = 1; sent.DataLength = 0;
            PrinterControl c = Port("CT-S310");
            Assert.True(sent.WritePrinterData(c));
            c.Close();

            // A new object with untouched fields, so every asserted value has to come from the
            // printer's reply and not from sent.
            CT_S310 read = new CT_S310();
            c = Port("CT-S310");
            Assert.True(read.ReadPrinterData(c));
            c.Close();
            // Assert.Equal compares the two arrays element by element with Equals; the scalar
            // settings below are checked against literals copied from the assignments above.
            Assert.Equal(new object[] { sent.msw1, sent.msw2, sent.msw3, sent.msw4, sent.msw5 },
                         new object[] { read.msw1, read.msw2, read.msw3, read.msw4, read.msw5 });
            Assert.Equal(new[] { 3, 2, 1, 1, 2, 3, 4, 2, 1, 0 },
                         new[] { read.PrintDensity, read.PrintSpeed, read.HeadConducting, read.KindOfPaper, read.AckPosition,
                                 read.InputBufferFull, read.BaudRate, read.Patiry, read.FlowControl, read.DataLength });
        }
    }

    [Fact]
    public void CD_S500_SendThenReadGivesTheSentValues()
    {
        using (new StandIn(121))
        {
            CD_S500 sent = new CD_S500();
            // Only some fields of the five groups are set, but the assert below compares whole
            // groups, so the fields left at their defaults must round-trip as well.
            sent.FontData.CodePage = 10; sent.SettingData.CommandType = 2; sent.ControlData.AutoCutter = 0;
            sent.ControlData.AdjustCutPosition = 512; sent.ControlData.AdjustPrintPosition = 37;
            sent.Interface.BaudRate = 0; sent.Interface.AckTiming = 2; sent.Hardware.PESensor = 0;
            sent.Hardware.TakeUpDevice = 1;
            PrinterControl c = Port("CD-S500");
            Assert.True(sent.WritePrinterData(c));
            c.Close();

            CD_S500 read = new CD_S500();
            c = Port("CD-S500");
            Assert.True(read.ReadPrinterData(c));
            c.Close();
            Assert.Equal(new object[] { sent.FontData, sent.SettingData, sent.ControlData, sent.Interface, sent.Hardware },
                         new object[] { read.FontData, read.SettingData, read.ControlData, read.Interface, read.Hardware });
        }
    }

    [Fact]
    public void CD_S500_PageReadsAndSendsBackRedGreenAndPI()
    {
        using (new StandIn(121))
        {
            CD_S500 sent = new CD_S500();
            sent.ControlData.ColorCOntrol = 2; sent.Hardware.PESensor = 2;
            PrinterControl c = Port("CD-S500");
            Assert.True(sent.WritePrinterData(c));
            c.Close();

            // InitData is given the connection closed just above; the handlers then run recv first
            // and send second, each with a null sender, and the fresh read below checks that the 2
            // and 2 written earlier are still on the printer afterwards.
            Set_CD_S500 page = new Set_CD_S500();
            page.InitData(c);
            foreach (string handler in new[] { "button_recv_Click", "button_send_Click" })
                typeof(Set_CD_S500).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });

            CD_S500 read = new CD_S500();
            c = Port("CD-S500");
            Assert.True(read.ReadPrinterData(c));
            c.Close();
            Assert.Equal(new[] { 2, 2 }, new[] { read.ControlData.ColorCOntrol, read.Hardware.PESensor });
        }
    }

    [Fact]
    public void ReadingAnotherModelFails()
    {
        // 121 is the id the CD-S500 tests use and 0x35 the CT-S310 one; each block connects the
        // other model and expects ReadPrinterData to refuse the reply.
        using (new StandIn(121))
        {
            PrinterControl c = Port("CT-S310");
            Assert.False(new CT_S310().ReadPrinterData(c));
            c.Close();
        }
        using (new StandIn(0x35))
        {
            PrinterControl c = Port("CD-S500");
            Assert.False(new CD_S500().ReadPrinterData(c));
            c.Close();
        }
    }

    // A well-formed CT-S310 reply: five switch records, the customized values, the serial values.
    static List<byte> S310Reply()
    {
        // Each record is two header bytes, ASCII text and a 0 terminator; a switch record is 2 + 8
        // + 1 = 11 bytes, so the five fill bytes 0 to 54 and the whole reply comes to 132 bytes.
        List<byte> b = new List<byte>();
        for (int i = 0; i < 5; i++)
        {
            b.AddRange(new byte[] { 0x37, 0x21 }); b.AddRange(Encoding.ASCII.GetBytes("00000000")); b.Add(0);
        }
        // Customized records are a number, the 0x1f separator and a value; the first of them
        // starts at byte 55.
        foreach (string r in new[] { "5\x1f" + "65533", "6\x1f" + "9", "97\x1f" + "4", "116\x1f" + "257", "201\x1f" + "1", "202\x1f" + "1" })
        {
            b.AddRange(new byte[] { 0x37, 0x27 }); b.AddRange(Encoding.ASCII.GetBytes(r)); b.Add(0);
        }
        foreach (string r in new[] { "1\x1f" + "38400", "2\x1f" + "1", "3\x1f" + "1", "4\x1f" + "7" })
        {
            b.AddRange(new byte[] { 0x37, 0x33 }); b.AddRange(Encoding.ASCII.GetBytes(r)); b.Add(0);
        }
        return b;
    }

    [Fact]
    public void CT_S310_ParseRejectsMalformedReplies()
    {
        CT_S310 m = new CT_S310();
        byte[] good = S310Reply().ToArray();
        // The expected values are what AnalizeData derives from the records above; AckPosition and
        // InputBufferFull are not checked here.
        Assert.True(m.AnalizeData(good, good.Length));
        Assert.Equal(new[] { 3, 8, 1, 1, 4, 1, 1, 0 },
                     new[] { m.PrintDensity, m.PrintSpeed, m.HeadConducting, m.KindOfPaper, m.BaudRate, m.Patiry, m.FlowControl, m.DataLength });

        Assert.False(m.AnalizeData(good, 113));                          // shorter than the minimum
        // Switch records start at multiples of 11, so byte 44 = 4 × 11 is the first header byte of
        // the fifth one.
        byte[] bad = (byte[])good.Clone(); bad[44] = 0x36;                // fifth switch record header
        Assert.False(m.AnalizeData(bad, bad.Length));
        // Byte 56 is the second header byte of the first customized record, which starts at 55.
        bad = (byte[])good.Clone(); bad[56] = 0x30;                       // unknown record type
        Assert.False(m.AnalizeData(bad, bad.Length));
        // Bytes 55 and 56 are the header, 57 is '5' and 58 the separator, so byte 59 is the first
        // digit of that record's value.
        bad = (byte[])good.Clone(); bad[59] = (byte)'x';                  // non-digit value
        Assert.False(m.AnalizeData(bad, bad.Length));
        // Dropping the final 0 leaves the last serial record without its terminator.
        Assert.False(m.AnalizeData(good, good.Length - 1));               // last record cut short
    }

    // A well-formed CD-S500 reply: 29 fields "_" digits 0x00, the first one given.
    static byte[] CD500Reply(string field0)
    {
        // Field 0 is an underscore, field0 and a 0 byte; with "1" that is 3 bytes, and each of the
        // other 28 fields adds 4, for 115 in all.
        string s = "_" + field0 + "\0";
        for (int i = 1; i < 29; i++) s += "_" + (i == 9 ? "07" : "00") + "\0";
        return Encoding.ASCII.GetBytes(s);
    }

    [Fact]
    public void CD_S500_ParseRejectsMalformedReplies()
    {
        CD_S500 m = new CD_S500();
        byte[] good = CD500Reply("1");
        Assert.True(m.AnalizeData(good, good.Length));
        Assert.Equal(1, m.ControlData.AutoCutter);                        // out of range falls back to 1

        Assert.False(m.AnalizeData(good, 86));                            // shorter than the minimum
        // Each bad field0 goes into an otherwise well-formed reply, so the rejection can only come
        // from field 0.
        foreach (string f in new[] { "", "123456", "1a" })                // empty, more than five digits, non-digit
            Assert.False(m.AnalizeData(CD500Reply(f), CD500Reply(f).Length));
        // Index 3 is the underscore that opens the second field, right after "_1" and its 0 byte.
        byte[] bad = (byte[])good.Clone(); bad[3] = (byte)'-';           // field without '_'
        Assert.False(m.AnalizeData(bad, bad.Length));
    }

    static IEnumerable<ComboBox> Combos(Control c)
    {
        // Descends into every child that is not a ComboBox and stops at combo boxes, so combos
        // inside nested panels are found too.
        return c.Controls.Cast<Control>().SelectMany(x => x is ComboBox ? new[] { (ComboBox)x } : Combos(x));
    }

    [Fact]
    public void PagesShowTheModelDefaults()
    {
        Set_CT_S310 s310 = new Set_CT_S310();
        s310.InitData(new PrinterControl());
        // The CD-S500 page is counted without an InitData call, so its 29 selections have to be in
        // place from construction.
        Set_CD_S500 s500 = new Set_CD_S500();
        // A combo left at -1 would bring the count below 38 or 29.
        Assert.Equal(38, Combos(s310).Count(x => x.SelectedIndex >= 0));
        Assert.Equal(29, Combos(s500).Count(x => x.SelectedIndex >= 0));
    }
}
