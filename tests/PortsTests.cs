using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CPPUTIL;
using Xunit;

public class PortsTests
{
    // A spooler table with the one printer "CITIZEN CT-S300" on the given port.
    static void Spooler(string port)
    {
        string f = Path.GetTempFileName();
        File.WriteAllText(f, "CITIZEN CT-S300\tCITIZEN CT-S300\t" + port + "\n");
        Environment.SetEnvironmentVariable("CPPUTIL_SPOOLER", f);
    }

    [Fact]
    public void EnumPortsListsThePortsFolder()
    {
        using (new StandIn(0x99))
            Assert.Equal(new[] { "COM1", "LPT1", "USB001" }, PrinterControl.EnumPorts());
    }

    [Theory]
    [InlineData(PortType.COM, "COM1")]
    [InlineData(PortType.USB, "USB001")]
    [InlineData(PortType.LPT, "LPT1")]
    public void PrinterAnswersGSI1OverEachPort(PortType type, string port)
    {
        using (new StandIn(0x99))
        {
            PrinterControl p = new PrinterControl { porttype = type, PortName = port };
            Assert.True(p.Open(true));
            Assert.False(p.IsBusy());
            p.Write(new byte[] { 0x1D, 0x49, 0x31 }, 3);
            p.RecvWait(3);
            byte[] b; int n;
            p.Read(out b, out n);
            p.Close();
            Assert.Equal(1, n);
            Assert.Equal(0x99, b[0]);
        }
    }

    // The USB model query ends (false, no message) when the printer does not answer _CITIZEN.
    [Fact]
    public void UsbOpenEndsWhenTheModelNameDoesNotMatch()
    {
        using (new StandIn(0x99, "_OTHER"))
            Assert.False(new PrinterControl { porttype = PortType.USB, PortName = "USB001" }.Open(true));
    }

    // The printer keeps answering (GS I 1 from another program on the port), never with a marker.
    [Fact]
    public void UsbOpenEndsWhenTheAnswersNeverHoldTheModelName()
    {
        using (StandIn s = new StandIn(0x99, "_OTHER"))
        using (FileStream other = new FileStream(Path.Combine(s.Folder, "USB001"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
        using (new System.Threading.Timer(_ => other.Write(new byte[] { 0x1D, 0x49, 0x31 }, 0, 3), null, 0, 50))
        {
            bool ok = true;
            Thread open = new Thread(() => ok = new PrinterControl { porttype = PortType.USB, PortName = "USB001" }.Open(true)) { IsBackground = true };
            open.Start();
            Assert.True(open.Join(10000));
            Assert.False(ok);
        }
    }

    // Open(true); the message box that a failure shows is closed from a timer tick inside its loop.
    static bool Open(PrinterControl p)
    {
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
                if (f.Modal) { t.Stop(); f.Close(); return; }
        };
        t.Start();
        bool ok = p.Open(true);
        t.Stop();
        return ok;
    }

    // The LPT I/O library cannot start (the stand-in's ports folder is not there).
    [Fact]
    public void LptOpenFailsWhenTheIoLibraryDoesNotStart()
    {
        Environment.SetEnvironmentVariable("CPPUTIL_PORTS", Path.Combine(Path.GetTempPath(), "cpputil-" + Guid.NewGuid().ToString("N")));
        Assert.False(Open(new PrinterControl { porttype = PortType.LPT, PortName = "LPT1" }));
    }

    [Fact]
    public void ComOpenFailsWithoutThePortAndReadEndsAtItsTimeout()
    {
        using (new StandIn(0x99))
        {
            ComLib c = new ComLib();
            Assert.False(c.Open("COM9", 9600, 8, 0, 0, 0, 300, 300, true));
            Assert.False(c.IsOpen());
            Assert.True(c.Open("COM1", 19200, 8, 0, 0, 0, 300, 300, true));
            byte[] b = new byte[10]; int n;
            DateTime t = DateTime.Now;
            Assert.True(c.Read(b, 10, out n));
            double ms = (DateTime.Now - t).TotalMilliseconds;
            c.Close();
            Assert.Equal(0, n);
            Assert.InRange(ms, 250, 1500);
        }
    }

    // Output held as by a received XOFF: Write gives up at the write timeout.
    [Fact]
    public void ComWriteFailsWhenFlowControlHoldsTheOutputPastTheTimeout()
    {
        using (new StandIn(0x99))
        {
            ComLib c = new ComLib();
            Assert.True(c.Open("COM1", 9600, 8, 0, 0, 0, 300, 300, true));
            Assert.True(c.EscapeCommFunction(Win32Com.SETXOFF));
            bool ok = true;
            Thread w = new Thread(() => ok = c.Write(new byte[] { 0x0A }, 1)) { IsBackground = true };
            w.Start();
            Assert.True(w.Join(3000));
            Assert.False(ok);
            c.Close();
        }
    }

    // What ChangeDriversPort does: read a spooler printer's port, switch it, read it back.
    [Fact]
    public void SpoolerPrinterPortIsReadAndChanged()
    {
        Spooler("COM1:");
        PRINTER_INFO_2 i = PrtAccess.GetPrinterInfo("CITIZEN CT-S300");
        Assert.Equal("CITIZEN CT-S300", i.pDriverName);
        Assert.Equal("COM1:", i.pPortName);
        i.pPortName = "FILE:";
        Assert.True(PrtAccess.SetPrinterInfo("CITIZEN CT-S300", i));
        Assert.Equal("FILE:", PrtAccess.GetPrinterInfo("CITIZEN CT-S300").pPortName);
        Assert.Throws<Win32Exception>(() => PrtAccess.GetPrinterInfo("CITIZEN CT-S4000"));
    }

    [Fact]
    public void RawJobIsPrintedByThePrinterOnItsPort()
    {
        using (StandIn s = new StandIn(0x99))
        {
            Spooler("USB001:");
            string f = Path.GetTempFileName();
            File.WriteAllText(f, "RAW JOB\n");
            Assert.True(RawPrinterHelper.SendFileToPrinter("CITIZEN CT-S300", f));
            Assert.False(RawPrinterHelper.SendFileToPrinter("CITIZEN CT-S4000", f));
            Thread.Sleep(500);
            Assert.Contains("RAW JOB", s.Paper());
        }
    }

    // A string with double-byte characters goes out with all the bytes of its ANSI copy.
    [Fact]
    public void StringWithDoubleByteCharactersIsPrintedWhole()
    {
        using (StandIn s = new StandIn(0x99))
        {
            Spooler("USB001:");
            Assert.True(RawPrinterHelper.SendStringToPrinter("CITIZEN CT-S300", "テスト印刷\n"));
            Thread.Sleep(500);
            Assert.Contains("テスト印刷", s.Paper());
        }
    }
}
