/*
 * Each model test sets a few fields, writes them to the StandIn through a PrinterControl, then
 * reads them into a new instance over a freshly opened port and compares field by field. The tests
 * cover COM, USB and LPT. The last tests build replies byte by byte with Record and pass them
 * straight to AnalizeData, bypassing the port.
 */
using System.Collections.Generic;
using System.Text;
using CPPUTIL;
using Xunit;

/// <summary>
/// The Setting pages' model classes over the port libraries and the printer stand-in: what Send
/// writes, a later Read gives back; and the checks the read rests on.
/// </summary>
public class PrinterModelsTests
{
    // Each step opens and closes the port, as the Setting pages do.
    static PrinterControl Printer(string model, string port, PortType type)
    {
        // The control is only configured here. Each step opens and closes it itself.
        PrinterControl p = new PrinterControl();
        p.SelectPrinter(model, port, type);
        return p;
    }

    [Fact]
    public void CT_S300SendThenReadOverCOM()
    {
        using (new StandIn(0x35))
        {
            PrinterControl p = Printer("CT-S300", "COM1", PortType.COM);
            CT_S300 sent = new CT_S300();
            sent.msw1.CRmode = 1;
            sent.msw2.AutoCutter = 0;
            sent.msw4.BMSensor = 1;
            sent.PrintDensity = 3;
            sent.PrintSpeed = 4;
            sent.KindOfPaper = 1;
            sent.BaudRate = 4;
            sent.Patiry = 2;
            sent.DataLength = 0;
            Assert.True(p.Open(true));
            // CT_S300 is written with the one-argument overload. The other models take a second
            // flag for the NV sizes.
            Assert.True(sent.WritePrinterData(p));
            p.Close();

            CT_S300 read = new CT_S300();
            Assert.True(p.Open(true));
            Assert.True(read.ReadPrinterData(p));
            p.Close();
            // The memory switch values are compared through Equals, field by field with the plain
            // values.
            Assert.Equal(new object[] { sent.msw1, sent.msw2, sent.msw3, sent.msw4, sent.PrintDensity, sent.PrintSpeed, sent.KindOfPaper, sent.BaudRate, sent.Patiry, sent.DataLength },
                new object[] { read.msw1, read.msw2, read.msw3, read.msw4, read.PrintDensity, read.PrintSpeed, read.KindOfPaper, read.BaudRate, read.Patiry, read.DataLength });
        }
    }

    [Fact]
    public void CT_S801SendWithNVThenReadOverUSB()
    {
        using (new StandIn(93))
        {
            PrinterControl p = Printer("CT-S801", "USB001", PortType.USB);
            CT_S801 sent = new CT_S801();
            sent.msw5.Buzzer = 1;
            sent.NvMemorySize = 1;
            sent.NvGraphicsMemorySize = 2;
            sent.PaperWidth = 3;
            sent.VComFlowControl = 2;
            sent.BaudRate = 6;
            sent.DataLength = 0;
            Assert.True(p.Open(true));
            Assert.True(sent.WritePrinterData(p, true));
            p.Close();

            CT_S801 read = new CT_S801();
            Assert.True(p.Open(true));
            Assert.True(read.ReadPrinterData(p));
            p.Close();
            // DataLength is expected back as 0, the value it was sent with.
            Assert.Equal(new object[] { sent.msw5, sent.NvMemorySize, sent.NvGraphicsMemorySize, sent.PaperWidth, sent.VComFlowControl, sent.BaudRate, 0 },
                new object[] { read.msw5, read.NvMemorySize, read.NvGraphicsMemorySize, read.PaperWidth, read.VComFlowControl, read.BaudRate, read.DataLength });
        }
    }

    [Fact]
    public void CT_S2000SendWithNVThenReadOverLPT()
    {
        using (new StandIn(0x51))
        {
            PrinterControl p = Printer("CT-S2000", "LPT1", PortType.LPT);
            CT_S2000 sent = new CT_S2000();
            sent.msw3.CBM1000Mode = 0;
            sent.NvMemorySize = 2;
            sent.NvGraphicsMemorySize = 4;
            sent.AckPosition = 2;
            sent.DmaControl = 1;
            sent.FlowControl = 1;
            sent.DataLength = 0;
            Assert.True(p.Open(true));
            Assert.True(sent.WritePrinterData(p, true));
            p.Close();

            CT_S2000 read = new CT_S2000();
            Assert.True(p.Open(true));
            Assert.True(read.ReadPrinterData(p));
            p.Close();
            Assert.Equal(new object[] { sent.msw3, sent.NvMemorySize, sent.NvGraphicsMemorySize, sent.AckPosition, sent.DmaControl, sent.FlowControl, 0 },
                new object[] { read.msw3, read.NvMemorySize, read.NvGraphicsMemorySize, read.AckPosition, read.DmaControl, read.FlowControl, read.DataLength });
        }
    }

    [Fact]
    public void CT_S4000SendWithoutNVLeavesTheNVSizesOverUSB()
    {
        using (new StandIn(0x55))
        {
            PrinterControl p = Printer("CT-S4000", "USB001", PortType.USB);
            CT_S4000 first = new CT_S4000();
            first.NvGraphicsMemorySize = 3;
            Assert.True(p.Open(true));
            // A first write with NV stores NvGraphicsMemorySize 3, so the later write can show it
            // is left alone.
            Assert.True(first.WritePrinterData(p, true));
            p.Close();

            CT_S4000 sent = new CT_S4000();
            sent.msw4.PositionDetect = 1;
            sent.NvGraphicsMemorySize = 5;
            sent.PaperWidth = 2;
            sent.InputBufferFull = 3;
            sent.DataLength = 0;
            Assert.True(p.Open(true));
            // Written without NV, so the 5 set above must not reach the printer, and the read-back
            // shows 3.
            Assert.True(sent.WritePrinterData(p, false));
            p.Close();

            CT_S4000 read = new CT_S4000();
            Assert.True(p.Open(true));
            Assert.True(read.ReadPrinterData(p));
            p.Close();
            Assert.Equal(new object[] { sent.msw4, 3, sent.PaperWidth, sent.InputBufferFull, 0 },
                new object[] { read.msw4, read.NvGraphicsMemorySize, read.PaperWidth, read.InputBufferFull, read.DataLength });
        }
    }

    [Fact]
    public void ReadRefusesAnotherModel()
    {
        using (new StandIn(0x51))
        {
            PrinterControl p = Printer("CT-S300", "LPT1", PortType.LPT);
            Assert.True(p.Open(true));
            // A CT_S300 reading a printer that answers 0x51, the byte paired with CT-S2000, must
            // fail.
            Assert.False(new CT_S300().ReadPrinterData(p));
            p.Close();
        }
    }

    // The replies CT_S300.ReadPrinterData collects: four memory switches, six customize values,
    // four serial settings.
    static List<byte> Reply300()
    {
        // 4 switch records of 11 bytes (44), then value records of 49 bytes and serial records of
        // 28 bytes, for 121 bytes in all.
        List<byte> b = new List<byte>();
        for (int i = 0; i < 4; i++)
            Record(b, 0x21, "00010000");
        // The strings are split after \x1f because a C# \x escape takes up to four hex digits, so
        // "\x1f65533" would become a different character.
        foreach (string r in new[] { "5\x1f" + "65533", "6\x1f" + "5", "97\x1f" + "4", "116\x1f" + "257", "201\x1f" + "2", "202\x1f" + "3" })
            Record(b, 0x27, r);
        foreach (string r in new[] { "1\x1f" + "38400", "2\x1f" + "1", "3\x1f" + "1", "4\x1f" + "7" })
            Record(b, 0x33, r);
        return b;
    }

    static void Record(List<byte> b, byte type, string text)
    {
        // Record layout: 0x37, the record type, the ASCII text, then a closing NUL.
        b.Add(0x37);
        b.Add(type);
        b.AddRange(Encoding.ASCII.GetBytes(text));
        b.Add(0);
    }

    [Fact]
    public void AnalizeDataRejectsShortAndMalformedReplies()
    {
        CT_S300 s = new CT_S300();
        byte[] good = Reply300().ToArray();
        Assert.True(s.AnalizeData(good, good.Length));
        Assert.Equal(new[] { 1, 3, 4, 1, 1, 1, 2, 4, 1, 1, 0 },
            new[] { s.msw1.CRmode, s.PrintDensity, s.PrintSpeed, s.HeadConducting, s.KindOfPaper, s.AckPosition, s.InputBufferFull, s.BaudRate, s.Patiry, s.FlowControl, s.DataLength });

        // a reply cut short: below the minimum size, and a last record without its end
        Assert.False(new CT_S300().AnalizeData(good, 0x71));
        // One byte short, 120 of 121, so the last record loses its closing NUL.
        Assert.False(new CT_S300().AnalizeData(good, good.Length - 1));

        // a switch block with a wrong header, a value that is not a number, a record of unknown type
        byte[] header = Reply300().ToArray();
        // Byte 11 is the first byte of the second 11-byte switch record, changed from 0x37 to
        // 0x38.
        header[11] = 0x38;
        Assert.False(new CT_S300().AnalizeData(header, header.Length));
        byte[] digit = Reply300().ToArray();
        // The byte before the final NUL is the value '7' of the last serial record.
        digit[digit.Length - 2] = (byte)'x';
        Assert.False(new CT_S300().AnalizeData(digit, digit.Length));
        List<byte> unknown = Reply300();
        // Type 0x22 is appended after a complete, valid reply.
        Record(unknown, 0x22, "1\x1f" + "1");
        Assert.False(new CT_S300().AnalizeData(unknown.ToArray(), unknown.Count));
    }
}
