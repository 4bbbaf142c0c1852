using System;
using System.IO;
using System.Threading;
using CPPUTIL;
using CPPUTIL.Properties;
using Xunit;

public class TestPrintTests
{
    // The spooler stand-in's printer table holds one printer on the stand-in's USB port.
    static void Spooler(StandIn s, string name)
    {
        string table = Path.Combine(s.Folder, "spooler");
        File.WriteAllText(table, name + "\t" + name + "\tUSB001:\n");
        Environment.SetEnvironmentVariable("CPPUTIL_SPOOLER", table);
    }

    static TestPrint Page(string model)
    {
        PrinterControl ctrl = new PrinterControl();
        // The page uses USB001, the same port the table lists.
        ctrl.SelectPrinter(model, "USB001", PortType.USB);
        TestPrint page = new TestPrint();
        page.InitData(ctrl);
        return page;
    }

    [Fact]
    public void TestPrintReachesThePaperThroughTheSpooler()
    {
        using (StandIn s = new StandIn(0x51))
        {
            Spooler(s, "CITIZEN CT-S2000");
            string printer = Page("CT-S2000").FindPrinter();
            Assert.Equal("CITIZEN CT-S2000", printer);
            Assert.Null(TestPrint.SendTestFile(printer, Path.Combine(StandIn.RepoRoot(), "bin", "TestPrint.prn")));
            // Polls the paper for up to 5 seconds for the header; the loop itself never fails, and
            // only the Contains assert after it does.
            for (int i = 0; i < 50 && !s.Paper().Contains("TEST PRINT"); i++)
                Thread.Sleep(100);
            Assert.Contains("This is a test print.", s.Paper());
        }
    }

    [Fact]
    public void FindPrinterTriesEveryDriverOfTheModelOnly()
    {
        using (StandIn s = new StandIn(0x51))
        {
            Spooler(s, "CITIZEN CT-S300 Black Mark");
            // The table holds a CT-S300 name with a suffix and the lookup still finds it; the
            // CT-S2000 lookup finds nothing and returns null.
            Assert.Equal("CITIZEN CT-S300 Black Mark", Page("CT-S300").FindPrinter());
            Assert.Null(Page("CT-S2000").FindPrinter());
        }
    }

    [Fact]
    public void SendTestFileTellsAMissingFileFromAPrinterNotReady()
    {
        using (StandIn s = new StandIn(0x51))
        {
            Spooler(s, "CITIZEN CT-S2000");
            // The first call names a file that does not exist in the fresh folder; the second
            // names a real file but a printer missing from the table.
            Assert.Equal(Resources.Failure_TestFile, TestPrint.SendTestFile("CITIZEN CT-S2000", Path.Combine(s.Folder, "TestPrint.prn")));
            Assert.Equal(Resources.Priner_NotReady, TestPrint.SendTestFile("CITIZEN CT-S801", Path.Combine(StandIn.RepoRoot(), "bin", "TestPrint.prn")));
        }
    }

    // Another program has the test file open for reading: it prints all the same.
    [Fact]
    public void TestFileOpenElsewhereForReadingIsPrinted()
    {
        using (StandIn s = new StandIn(0x51))
        {
            Spooler(s, "CITIZEN CT-S2000");
            string f = Path.Combine(StandIn.RepoRoot(), "bin", "TestPrint.prn");
            // FileShare.Read lets other readers in but refuses any later open that asks for write
            // access, so SendTestFile passes only if it opens the file for reading and shares read
            // access.
            using (new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Null(TestPrint.SendTestFile("CITIZEN CT-S2000", f));
        }
    }
}
