/*
 * Builds a fixed-size version dialog in code, with a logo, a label showing the executing
 * assembly's name and version, and an OK button. The OK button sets DialogResult.OK and is also
 * the AcceptButton, so either Enter or a click closes the dialog when it is shown modally.
 */
using System.Reflection;
using System.Windows.Forms;

namespace CPPUTIL
{
    /// <summary>
    /// バージョン情報画面：プログラム名とバージョンはアセンブリから取る
    /// </summary>
    public class Version : Form
    {
        public Version()
        {
            AssemblyName Name = Assembly.GetExecutingAssembly().GetName();
            PictureBox Logo = new PictureBox();
            Logo.Image = Properties.Resources.fenribex_logo;
            Logo.SetBounds(10, 10, 130, 40);
            Label Info = new Label();
            Info.Text = Name.Name + "  Version " + Name.Version;
            Info.SetBounds(10, 60, 260, 20);
            Button OK = new Button();
            OK.Text = "OK";
            OK.DialogResult = DialogResult.OK;
            OK.SetBounds(195, 90, 75, 25);
            Controls.AddRange(new Control[] { Logo, Info, OK });
            Text = "Version";
            AcceptButton = OK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // A client area of 280x125 fits the controls placed above: the OK button ends at x=270
            // and y=115.
            ClientSize = new System.Drawing.Size(280, 125);
        }
    }
}
