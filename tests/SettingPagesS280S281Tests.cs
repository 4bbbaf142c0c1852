/*
 * Round-trip and parsing tests for the CT_S280 and CT_S281 models and their setting pages. Each
 * round trip reads the printer first, so fields left unchanged hold the printer's own values. It
 * then writes a few changed values, reads them into a new instance, and compares the commands both
 * instances build, which covers every setting at once. The parsing test builds replies as strings
 * from Blocks, Values and Serial and breaks them one way at a time.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CPPUTIL;
using Xunit;

public class SettingPagesS280S281Tests
{
    [Fact]
    public void CT_S280SendsAndReadsBack()
    {
        using (new StandIn(0x31))
        {
            // Opened without SelectPrinter, unlike the other model tests.
            PrinterControl pc = new PrinterControl();
            CT_S280 m = new CT_S280();
            Assert.True(pc.Open(true) && m.ReadPrinterData(pc));
            m.msw1.CRmode = 1; m.msw2.PNESensor = 1; m.msw3.Parallel31Pin = 1; m.msw3.CBM270Mode = 0;
            m.PrintDensity = 2; m.PrintSpeed = 3; m.KindOfPaper = 1; m.AckPosition = 2; m.InputBufferFull = 3;
            m.BaudRate = 4; m.Patiry = 2; m.FlowControl = 1; m.DataLength = 0;
            Assert.True(m.WritePrinterData(pc));
            CT_S280 back = new CT_S280();
            Assert.True(back.ReadPrinterData(pc));
            pc.Close();
            // Equal setting commands mean every field read back matches what was written.
            Assert.Equal(m.MakeDataSettingCmd(), back.MakeDataSettingCmd());
        }
    }

    [Fact]
    public void CT_S281SendsAndReadsBack()
    {
        using (new StandIn(0x31))
        {
            PrinterControl pc = new PrinterControl();
            CT_S281 m = new CT_S281();
            Assert.True(pc.Open(true) && m.ReadPrinterData(pc));
            m.msw1.BusyCondition = 1; m.msw2.AutoCutter = 0; m.msw3.ResumCttrErr = 1; m.msw4.FeedCutAtTOF = 0;
            m.msw5.USBMode = 0; m.msw5.FaultCondition = 1;
            m.PrintDensity = 11; m.PrintSpeed = 0; m.KindOfPaper = 1; m.InputBufferFull = 2;
            m.BaudRate = 0; m.Patiry = 1; m.FlowControl = 1; m.DataLength = 0;
            Assert.True(m.WritePrinterData(pc));
            CT_S281 back = new CT_S281();
            Assert.True(back.ReadPrinterData(pc));
            pc.Close();
            Assert.Equal(m.MakeDataSettingCmd(), back.MakeDataSettingCmd());
        }
    }

    [Fact]
    public void ReadRefusesAnotherModelsID()
    {
        using (new StandIn(0x35))
        {
            PrinterControl pc = new PrinterControl();
            Assert.True(pc.Open(true));
            // 0x35 is the byte paired with CT-S300 elsewhere, so both models must refuse it.
            Assert.False(new CT_S280().ReadPrinterData(pc));
            Assert.False(new CT_S281().ReadPrinterData(pc));
            pc.Close();
        }
    }

    // The replies as the printer gives them: switch blocks "7!" b8..b1 NUL, then value records
    // "7'" number 0x1F value NUL and serial records "73" number 0x1F value NUL.
    static string Blocks(int n) { return string.Concat(Enumerable.Repeat("7!00000000\0", n)); }
    /// <summary>
    /// Every value record carries the value "0". Only the record numbers differ.
    /// </summary>
    static string Values(params int[] a) { return string.Concat(a.Select(x => "7'" + x + "\u001f0\0")); }
    const string Serial = "731\u001f9600\0" + "732\u001f0\0" + "733\u001f0\0" + "734\u001f1\0";

    [Fact]
    public void AnalizeDataRejectsShortOrMalformedReplies()
    {
        // The reply is ASCII, so r.Length equals its byte count.
        Func<string, bool> s280 = r => new CT_S280().AnalizeData(Encoding.ASCII.GetBytes(r), r.Length);
        Func<string, bool> s281 = r => new CT_S281().AnalizeData(Encoding.ASCII.GetBytes(r), r.Length);
        // CT_S280 expects 3 switch blocks and five value records, and CT_S281 expects 5 blocks and
        // four values. Both end with the same serial records.
        foreach (var t in new[] { Tuple.Create(s280, Blocks(3) + Values(5, 6, 116, 201, 202) + Serial),
                                  Tuple.Create(s281, Blocks(5) + Values(5, 6, 116, 202) + Serial) })
        {
            Func<string, bool> parse = t.Item1;
            string ok = t.Item2;
            Assert.True(parse(ok));
            Assert.False(parse(ok.Substring(0, ok.Length - 1)));     // shorter than all the replies
            // Index 11 is the first byte of the second 11-byte block.
            Assert.False(parse(ok.Substring(0, 11) + "8" + ok.Substring(12)));  // not a switch block
            Assert.False(parse(ok + "7\"1\u001f0\0"));                // unknown record type
            Assert.False(parse(ok + "7'5\u001f00"));                  // value without its end
            Assert.False(parse(ok + "7'x\u001f0\0"));                 // number not in digits
        }
    }

    [Fact]
    public void PagesShowTheModelDefaults()
    {
        foreach (UserControl page in new UserControl[] { new Set_CT_S280(), new Set_CT_S281() })
        {
            ComboBox[] combos = All(page).OfType<ComboBox>().ToArray();
            Assert.NotEmpty(combos);
            // A SelectedIndex of -1 would mean the box shows no default.
            Assert.All(combos, c => Assert.NotEqual(-1, c.SelectedIndex));
        }
    }

    static Control[] All(Control c)
    {
        // Recurses into each child, so boxes nested inside group panels are found too.
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
    }
}
