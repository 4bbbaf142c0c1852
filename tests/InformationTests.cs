/*
 * Drives the printer settings screens through real WinForms controls to check that a chosen
 * printer and port are applied, saved to the current user's registry and restored on the next
 * start. A modal window blocks the click that opens it, so Answer has to be called before that
 * click; its timer then fires inside the modal loop. Find and Page look up controls by name, and
 * Page treats the first control in MainSheet's panel1 as the PrinterSetting page. Dispose removes
 * the saved registry subtree after every test so settings do not carry over.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CPPUTIL;
using CPPUTIL.Properties;
using Microsoft.Win32;
using Xunit;

public class InformationTests : IDisposable
{
    // The tests share one registry (tests/run.sh): what these save is taken away after each.
    public void Dispose()
    {
        // The false argument keeps the delete from throwing when a test saved nothing.
        Registry.CurrentUser.DeleteSubKeyTree(PrinterControl.subKey, false);
    }

    static T Find<T>(Control c, string name) where T : Control
    {
        // Searches all descendants; if no control has the name, indexing the empty result throws
        // and fails the test.
        return (T)c.Controls.Find(name, true)[0];
    }

    static PrinterSetting Page(MainSheet m)
    {
        return (PrinterSetting)Find<Panel>(m, "panel1").Controls[0];
    }

    // Answers the modal window (a dialog or a message box) that the next action opens, from a
    // timer tick inside its modal loop; returns where the text of a message box is put.
    static string[] Answer(Action<Form> answer)
    {
        // A one-element array is returned so that the tick handler can fill in the text after
        // Answer has already returned.
        string[] text = new string[1];
        Timer t = new Timer();
        t.Interval = 100;
        t.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Modal)
                {
                    // The timer stops before answering, so each call handles only the first modal
                    // form it finds.
                    t.Stop();
                    // Mono's message box draws its text, kept in this field
                    FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Null when the modal form has no msgbox_text field, as with a dialog that is
                    // not a message box.
                    text[0] = msg == null ? null : (string)msg.GetValue(f);
                    answer(f);
                    return;
                }
            }
        };
        t.Start();
        return text;
    }

    static void Press(Form f, string text)
    {
        // Only the form's direct children are searched, and every button with matching text is
        // clicked.
        foreach (Control c in f.Controls)
            if (c is Button && c.Text == text)
                ((Button)c).PerformClick();
    }

    static void Choose(PrinterSetting page, string model)
    {
        // Answer is armed before the click, because the click opens the selection dialog modally
        // and does not return until it closes.
        Answer(f => { Find<ListBox>(f, "PrinterList").SelectedItem = model; Press(f, "OK"); });
        Find<Button>(page, "SelectButton").PerformClick();
    }

    [Fact]
    public void SetSwitchesToTheChosenPrinterAndPortAndSavesThem()
    {
        using (new StandIn(81))
        using (MainSheet m = new MainSheet())
        {
            m.Show();
            PrinterSetting page = Page(m);
            Choose(page, "CT-S2000");
            Find<RadioButton>(page, "USB").PerformClick();
            Assert.Equal("USB001", Find<ComboBox>(page, "PortList").Text);     // from EnumPorts
            Find<Button>(page, "Apply").PerformClick();
            Assert.Equal(PrinterType.CT_S2000, page.PrnCtrl.printertype);
            Assert.Equal(PortType.USB, page.PrnCtrl.porttype);
            Assert.Equal("USB001", Find<Label>(m, "interface_name").Text);

            Choose(page, "CT-S300");
            Find<RadioButton>(page, "COM").PerformClick();
            Find<ComboBox>(page, "ComBaudRate").SelectedItem = 19200;
            Find<Button>(page, "Apply").PerformClick();
            Assert.Equal(PrinterType.CT_S300, page.PrnCtrl.printertype);
            Assert.Equal("COM1", page.PrnCtrl.PortName);
            Assert.Equal(19200, page.PrnCtrl.ComInfo.BaudRate);
            Assert.Equal("CT-S300", Find<Label>(m, "printer_name").Text);
            // Each port type has its own registry subkey, so the COM baud rate saved by the second
            // Apply sits beside the USB port name from the first.
            Assert.Equal(19200, Registry.CurrentUser.OpenSubKey(PrinterControl.subKey + @"\COM").GetValue("BaudRate"));
            Assert.Equal("USB001", Registry.CurrentUser.OpenSubKey(PrinterControl.subKey + @"\USB").GetValue("PortName"));
        }
    }

    [Fact]
    public void ExitAsksAndTheNextStartRestoresThePrinterAndPort()
    {
        // Not in a using block, because the test checks whether Close itself disposes the form.
        MainSheet m = new MainSheet();
        m.Show();
        Page(m).PrnCtrl.SelectPrinter("CT-S2000", "USB001", PortType.USB);
        // Answering No to the exit question cancels the close, so the form is still not disposed.
        Answer(f => Press(f, "No"));
        m.Close();
        Assert.False(m.IsDisposed);
        Answer(f => Press(f, "Yes"));
        m.Close();
        Assert.True(m.IsDisposed);

        // A fresh MainSheet is expected to read back the printer and port that the first one
        // stored.
        using (MainSheet next = new MainSheet())
        {
            PrinterControl ctrl = Page(next).PrnCtrl;
            Assert.Equal(PrinterType.CT_S2000, ctrl.printertype);
            Assert.Equal(PortType.USB, ctrl.porttype);
            Assert.Equal("USB001", ctrl.PortName);
            Assert.Equal("CT-S2000", Find<Label>(next, "printer_name").Text);
        }
    }

    [Fact]
    public void DoubleClickWithNoPrinterChosenKeepsTheDialogOpen()
    {
        using (SelectPrinter dlg = new SelectPrinter(new System.Collections.ArrayList { "CT-S280", "CT-S2000" }))
        {
            // OnDoubleClick is protected, so reflection is used to raise the event without a
            // mouse.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<ListBox>(dlg, "PrinterList"), new object[] { EventArgs.Empty });
            // DialogResult stays None because the list has no selected item.
            Assert.Equal(DialogResult.None, dlg.DialogResult);
        }
    }

    [Fact]
    public void LptWhereDisabledShowsTheMessageAndKeepsTheOldPort()
    {
        using (MainSheet m = new MainSheet())
        {
            m.Show();
            // With bLPTenable off, clicking LPT is expected to show the LPT_disable message and
            // leave the radio button unchecked.
            m.bLPTenable = false;
            PrinterSetting page = Page(m);
            string[] text = Answer(f => Press(f, "OK"));
            Find<RadioButton>(page, "LPT").PerformClick();
            Assert.Equal(Resources.LPT_disable, text[0]);
            Assert.False(Find<RadioButton>(page, "LPT").Checked);
            Find<Button>(page, "Apply").PerformClick();
            // Apply keeps COM and COM1, the port that was in place before the rejected LPT click.
            Assert.Equal(PortType.COM, page.PrnCtrl.porttype);
            Assert.Equal("COM1", page.PrnCtrl.PortName);
        }
    }
}
