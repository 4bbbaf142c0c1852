/*
 * Tests of the Maintenance page against the StandIn printer: it reads counters into named labels,
 * printing raises them, and a reset clears only the ticked counters. The port is opened before the
 * first ReadCounters and closed in finally. The last test feeds AnalizeCounter replies that break
 * one part of the format each.
 */
using System.Text;
using System.Windows.Forms;
using CPPUTIL;
using Xunit;

public class MaintenanceTests
{
    static int Value(Maintenance page, string name)
    {
        // Controls[name] looks only at the page's direct children, and the label text must parse
        // as an int.
        return int.Parse(page.Controls[name].Text);
    }

    [Fact]
    public void CountersGrowWithPrintingAndResetClearsOnlyTheTickedOne()
    {
        using (new StandIn(0x51))
        {
            PrinterControl ctrl = new PrinterControl();
            ctrl.SelectPrinter("CT-S2000", "COM1", PortType.COM);
            Maintenance page = new Maintenance();
            page.InitData(ctrl);
            Assert.True(ctrl.Open(true));
            try
            {
                Assert.True(page.ReadCounters());
                int feed = Value(page, "value_LineFeed"), cut = Value(page, "value_Cut");
                int feedTotal = Value(page, "value_LineFeedTotal"), cutTotal = Value(page, "value_CutTotal");

                // Two line feeds and ESC m, a cut command, so both the feed and the cut counters
                // must grow.
                byte[] print = Encoding.ASCII.GetBytes("line 1\nline 2\n\u001bm");
                ctrl.Write(print, print.Length);
                Assert.True(page.ReadCounters());
                Assert.True(Value(page, "value_LineFeed") > feed);
                Assert.True(Value(page, "value_Cut") > cut);
                Assert.True(Value(page, "value_LineFeedTotal") > feedTotal);
                Assert.True(Value(page, "value_CutTotal") > cutTotal);

                feed = Value(page, "value_LineFeed");
                ((CheckBox)page.Controls["check_Cut"]).Checked = true;
                page.ResetCounters();
                Assert.True(page.ReadCounters());
                Assert.Equal(0, Value(page, "value_Cut"));
                Assert.Equal(feed, Value(page, "value_LineFeed"));
                Assert.True(Value(page, "value_CutTotal") > cutTotal);
            }
            finally
            {
                ctrl.Close();
            }
        }
    }

    [Fact]
    public void AnalizeCounterRejectsWhatIsNotACounterReply()
    {
        // Each case below is refused and breaks one part of a reply that starts with 0x5F, then
        // has a second byte, digits and a closing NUL.
        int value;
        Assert.False(Maintenance.AnalizeCounter(null, 0, out value));                              // no answer
        Assert.False(Maintenance.AnalizeCounter(new byte[] { 0x37, 0x31, 0x00 }, 3, out value));   // other header
        Assert.False(Maintenance.AnalizeCounter(new byte[] { 0x5F, 0x31, 0x41, 0x00 }, 4, out value)); // not a digit
        Assert.False(Maintenance.AnalizeCounter(new byte[] { 0x5F, 0x31, 0x32 }, 3, out value));   // no terminator
        Assert.False(Maintenance.AnalizeCounter(new byte[] { 0x5F, 0x00, 0x00 }, 3, out value));   // no digits
    }
}
