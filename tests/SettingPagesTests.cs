using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CPPUTIL;
using Xunit;

public class SettingPagesTests
{
    // How many values each model encodes for a setting (AnalizeData's ranges, the tables of
    // MakeDataSettingCmd); every memory switch takes two.
    static int Values(Type page, string combo)
    {
        // Cases match the combos' control names; any name not listed, every memory switch
        // included, falls to 2, so a new combo with more values needs its own case here.
        switch (combo)
        {
            case "PrintDensity": return 15;
            case "PrintSpeed": return 9;
            case "PaperWidth": return 8;
            case "NvGraphicsMemorySize": return 7;
            case "NvMemorySize": case "InputBufferFull": return 4;
            case "AckPosition": case "VComFlowControl": case "Patiry": return 3;
            // The CT-S300 page lists 5 baud rates and the other pages 7.
            case "BaudRate": return page == typeof(Set_CT_S300) ? 5 : 7;
            default: return 2;
        }
    }

    static IEnumerable<ComboBox> Combos(Control parent)
    {
        // Yields a combo and still searches its children, in control order, so two calls on the
        // same page give the same order.
        foreach (Control c in parent.Controls)
        {
            if (c is ComboBox) yield return (ComboBox)c;
            foreach (ComboBox k in Combos(c)) yield return k;
        }
    }

    static T Field<T>(Control page, string name)
    {
        // Private instance fields only; a wrong name makes GetField return null and the GetValue
        // call throw a NullReferenceException.
        return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
    }

    [Theory]
    [InlineData(typeof(Set_CT_S300))]
    [InlineData(typeof(Set_CT_S4000))]
    [InlineData(typeof(Set_CT_S2000))]
    [InlineData(typeof(Set_CT_S801))]
    public void CombosHoldEveryModelValueAndDefaultResetsThem(Type type)
    {
        Control page = (Control)Activator.CreateInstance(type);     // SetDefault + UpdateInfo
        List<ComboBox> combos = Combos(page).ToList();
        // Picks are taken right after construction; the loop then moves every combo to its last
        // item so the default button has something to undo.
        int[] defaults = combos.Select(c => c.SelectedIndex).ToArray();
        Assert.DoesNotContain(-1, defaults);
        foreach (ComboBox c in combos)
        {
            // The combo name is the failure message, so a count mismatch names the combo.
            Assert.True(Values(type, c.Name) == c.Items.Count, c.Name);
            c.SelectedIndex = c.Items.Count - 1;
        }
        Click(page, "button_default_Click");
        Assert.Equal(defaults, combos.Select(c => c.SelectedIndex).ToArray());
    }

    static void Click(Control page, string handler)
    {
        // Handlers get a null sender, so they must not use it.
        page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(page, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void CT_S2000PageSendsTheScreenWithNVAndReadsItBack()
    {
        using (new StandIn(0x51))
        {
            PrinterControl p = new PrinterControl();
            p.SelectPrinter("CT-S2000", "COM1", PortType.COM);
            Set_CT_S2000 sent = new Set_CT_S2000();
            sent.InitData(p);
            // SendNV is ticked so the NV size goes out with the other settings; every pick set
            // here is a nonzero index.
            Field<CheckBox>(sent, "SendNV").Checked = true;
            Field<ComboBox>(sent, "NvMemorySize").SelectedIndex = 1;
            Field<ComboBox>(sent, "PrintDensity").SelectedIndex = 3;
            Field<ComboBox>(sent, "BufferSize").SelectedIndex = 1;
            Field<ComboBox>(sent, "InputBufferFull").SelectedIndex = 2;
            Click(sent, "button_send_Click");

            // A second page on the same PrinterControl, whose combos start at their defaults, so
            // the asserted picks can only come from the read.
            Set_CT_S2000 read = new Set_CT_S2000();
            read.InitData(p);
            Click(read, "button_recv_Click");
            Assert.Equal(new[] { 1, 3, 1, 2 }, new[] { "NvMemorySize", "PrintDensity", "BufferSize", "InputBufferFull" }
                .Select(n => Field<ComboBox>(read, n).SelectedIndex).ToArray());
        }
    }

    [Fact]
    public void CT_S801PageSendsTheNVSizesWhenTicked()
    {
        using (new StandIn(93))
        {
            PrinterControl p = new PrinterControl();
            p.SelectPrinter("CT-S801", "COM1", PortType.COM);
            Set_CT_S801 page = new Set_CT_S801();
            page.InitData(p);
            Field<CheckBox>(page, "SendNV").Checked = true;
            Field<ComboBox>(page, "NvMemorySize").SelectedIndex = 1;
            Field<ComboBox>(page, "NvGraphicsMemorySize").SelectedIndex = 2;
            Click(page, "button_send_Click");
            // The default click resets the screen between send and receive, so the NV picks seen
            // afterwards must have come back from the printer.
            Click(page, "button_default_Click");
            Click(page, "button_recv_Click");
            Assert.Equal(new[] { 1, 2 }, new[] { "NvMemorySize", "NvGraphicsMemorySize" }
                .Select(n => Field<ComboBox>(page, n).SelectedIndex).ToArray());
        }
    }

    [Theory]
    [InlineData(typeof(Set_CT_S300))]
    [InlineData(typeof(Set_CT_S4000))]
    [InlineData(typeof(Set_CT_S2000))]
    [InlineData(typeof(Set_CT_S801))]
    [InlineData(typeof(Set_CT_S310))]
    public void BufferSizeSwitchesTheBufferFullList(Type type)
    {
        Control page = (Control)Activator.CreateInstance(type);
        ComboBox size = Field<ComboBox>(page, "BufferSize");
        ComboBox full = Field<ComboBox>(page, "InputBufferFull");
        // Index 3 is picked before the size changes, and each rebuild of the list must keep it.
        full.SelectedIndex = 3;
        size.SelectedIndex = 1;
        Assert.Equal(new object[] { 4, "16/26", 3 }, new object[] { full.Items.Count, full.Items[0], full.SelectedIndex });
        size.SelectedIndex = 0;
        Assert.Equal(new object[] { 4, "128/256", 3 }, new object[] { full.Items.Count, full.Items[0], full.SelectedIndex });

        // a click on the size box, or a tick of SendNV, keeps the unsent pick
        full.SelectedIndex = 2;
        // The handler is called directly without a size change, and SendNV is ticked only on pages
        // that declare that field; pages without it skip that step.
        Click(page, "BufferSize_SelectedIndexChanged");
        FieldInfo nv = type.GetField("SendNV", BindingFlags.NonPublic | BindingFlags.Instance);
        if (nv != null)
            ((CheckBox)nv.GetValue(page)).Checked = true;
        Assert.Equal(2, full.SelectedIndex);
    }
}
