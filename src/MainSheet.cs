/*
 * Hosts the main window: a function list swaps one page at a time into panel1, and each page gets
 * the same PrinterControl through InitData. The constructor restores the last printer name, port
 * and port type from the current user's registry key, falling back to a serial port when parallel
 * output is unusable on this OS, and shows the information page first. Information, setting and
 * logo pages are built once and reused; maintenance and test print pages are built on each visit
 * and disposed after being left. Closing asks for confirmation, then saves logo data and writes
 * the selection back to the registry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;         // レジストリにアクセスするのに必要になる。

namespace CPPUTIL
{
    public partial class MainSheet : Form
    {
        /// <summary>
        /// Names the page now shown in panel1; CurSheetType holds it, so picking the entry already
        /// shown changes nothing.
        /// </summary>
        enum SheetType
        {
            none,
            information,
            setting,
            logo,
            maintenance,
            testprint,
        }
        //// グローバル変数宣言 Start
        //// 子プロセス用
        private PrinterSetting Information = new PrinterSetting();
        private Logo Logo = new Logo();
        private PrinterControl PrnCtrl = new PrinterControl();
        /// <summary>
        /// Cleared in the constructor on NT 6.0 or later, where a saved parallel port type is then
        /// replaced by the first serial port.
        /// </summary>
        public bool bLPTenable = true;
        /// <summary>
        /// One instance per printer type, created with the form; the setting case picks one by
        /// PrnCtrl.printertype and re-runs InitData on every visit so it sees the current
        /// selection.
        /// </summary>
        private Set_CT_S280 Setting_CT_S280 = new Set_CT_S280();
        private Set_CT_S281 Setting_CT_S281 = new Set_CT_S281();
        private Set_CT_S300 Setting_CT_S300 = new Set_CT_S300();
        private Set_CT_S310 Setting_CT_S310 = new Set_CT_S310();
        private Set_CT_S801 Setting_CT_S801 = new Set_CT_S801();
        private Set_CT_S2000 Setting_CT_S2000 = new Set_CT_S2000();
        private Set_CT_S4000 Setting_CT_S4000 = new Set_CT_S4000();
        private Set_CD_S500 Setting_CD_S500 = new Set_CD_S500();
        private Set_PPU_700 Setting_PPU_700 = new Set_PPU_700();
        private Set_None Setting_None = new Set_None();
        private SheetType CurSheetType;
        //// グローバル変数宣言 End


        public MainSheet()
        {
            InitializeComponent();
            OperatingSystem osInfo = System.Environment.OSVersion;
            // Windows NT 6.0（Vista）以降の場合DirectIOを使えなくなっているので…
            if (osInfo.Platform == PlatformID.Win32NT && osInfo.Version.Major >= 6)
            {
                // LPT出力は出来ない
                bLPTenable = false;
            }
            // OpenSubKey opens the key read-only; on first run the key is absent and SelectPrinter
            // is skipped.
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(PrinterControl.subKey);
            if (rkey != null)
            {   // key値がなかった時は、OpenSubKey()がnullを返す
                // Each value falls back to the given default when absent, so a partly written key
                // still yields a full selection.
                String PrinterName = (String)rkey.GetValue("PrinterName", "CT-S280");     // キーの値取得
                String DeviceName = (String)rkey.GetValue("PortName", "COM1");
                // The "PortType" value written on close is stored as an int and unboxes into the
                // enum.
                PortType Porttype = (PortType)rkey.GetValue("PortType", PortType.COM);
                if(Porttype == PortType.LPT && !bLPTenable)
                {       // ポートタイプがLPTなのに、使用出来なかった時は、COM1にする。
                    Porttype = PortType.COM;
                    DeviceName = "COM1";
                }
                PrnCtrl.SelectPrinter(PrinterName, DeviceName, Porttype);
                rkey.Close();
            }

            // The page must stay the only child of panel1, because the list handler always removes
            // index 0 before adding the next page.
            panel1.Controls.Add(Information);
            Information.InitData(PrnCtrl);      // 子プロセスに情報を引き渡す
            CurSheetType = SheetType.information;

            //// ロゴマーク画像の水平方向位置調整
            int diff;
            // Centres the logo under the list: a 150 pixel list and a 130 pixel image give diff
            // 10, moving the image 10 pixels right; a wider image gives a negative diff and moves
            // it left, and integer division drops an odd pixel.
            diff = (FuncList.Size.Width - this.pictureBox1.Size.Width) / 2;
            if (diff != 0)
                this.pictureBox1.SetBounds(this.pictureBox1.Location.X + diff, 0, 0, 0, BoundsSpecified.X);
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_help_Click(object sender, EventArgs e)
        {
            string HelpFile;

            // The help file is looked up beside the executable, not in the working directory.
            HelpFile = Application.StartupPath + "\\CPPUTILITY.CHM";
            Help.ShowHelp(this, HelpFile);
        }

        private void FuncList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Index = FuncList.SelectedIndex;
            // 保守とテスト印刷のページは毎回作るので、外した後に破棄する
            Control OldPage = (CurSheetType == SheetType.maintenance || CurSheetType == SheetType.testprint) ? panel1.Controls[0] : null;
            // SelectedIndex is -1 when nothing is selected, which falls to default and leaves the
            // shown page in place.
            switch (Index)      // 0～4として、処理を分ける。
            {
                case 0:         // Informationが押下
                    if (CurSheetType != SheetType.information)
                    {   // 今は違うモードなので切換わる。
                        // panel内にdelフォームを削除してから新フォームの追加とする。
                        panel1.Controls.RemoveAt(0);    //panel1内のindex指定でdelの削除
                        panel1.Controls.Add(Information);
                        Information.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                        CurSheetType = SheetType.information;
                    }
                    break;
                case 1:         // Settingが押下
                    if (CurSheetType != SheetType.setting)
                    {   // 今は違うモードなので切換わる。
                        // panel内にdelフォームを削除してから新フォームの追加とする。
                        panel1.Controls.RemoveAt(0);    // panel1内のindex指定でdelの削除
                        // Any printer type not listed falls to the default page, so panel1 always
                        // gets exactly one child back.
                        switch (PrnCtrl.printertype)
                        {
                            case PrinterType.CT_S280:
                                panel1.Controls.Add(Setting_CT_S280);
                                Setting_CT_S280.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CT_S281:
                                panel1.Controls.Add(Setting_CT_S281);
                                Setting_CT_S281.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CT_S300:
                                panel1.Controls.Add(Setting_CT_S300);
                                Setting_CT_S300.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CT_S310:
                                panel1.Controls.Add(Setting_CT_S310);
                                Setting_CT_S310.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CT_S801:
                                panel1.Controls.Add(Setting_CT_S801);
                                Setting_CT_S801.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CT_S2000:
                                panel1.Controls.Add(Setting_CT_S2000);
                                Setting_CT_S2000.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CT_S4000:
                                panel1.Controls.Add(Setting_CT_S4000);
                                Setting_CT_S4000.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.CD_S500:
                                panel1.Controls.Add(Setting_CD_S500);
                                Setting_CD_S500.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            case PrinterType.PPU_700:
                                panel1.Controls.Add(Setting_PPU_700);
                                Setting_PPU_700.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                            default:
                                panel1.Controls.Add(Setting_None);
                                Setting_None.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                                break;
                        }

                        CurSheetType = SheetType.setting;
                    }
                    break;
                case 2:         // Logo mark 編集が押下
                    if (CurSheetType != SheetType.logo)
                    {   // 今は違うモードなので切換わる。
                        // panel内にdelフォームを削除してから新フォームの追加とする。
                        panel1.Controls.RemoveAt(0);    //panel1内のindex指定でdelの削除
                        panel1.Controls.Add(Logo);
                        Logo.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                        CurSheetType = SheetType.logo;
                    }
                    break;
                case 3:         // Maintenanceが押下
                    if (CurSheetType != SheetType.maintenance)
                    {   // 今は違うモードなので切換わる。
                        // panel内にdelフォームを削除してから新フォームの追加とする。
                        panel1.Controls.RemoveAt(0);    //panel1内のindex指定でdelの削除
                        // Only these three printer types get the full maintenance page; every
                        // other type gets the placeholder page.
                        if (PrnCtrl.printertype == PrinterType.CT_S801
                            || PrnCtrl.printertype == PrinterType.CT_S2000
                            || PrnCtrl.printertype == PrinterType.CT_S4000)
                        {
                            Maintenance Maintain_Par = new Maintenance();
                            panel1.Controls.Add(Maintain_Par);
                            Maintain_Par.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                        }
                        else
                        {
                            Mainte_None Maintain_None = new Mainte_None();
                            panel1.Controls.Add(Maintain_None);
                            Maintain_None.InitData(PrnCtrl);//PrnCtrlの設定を継承する
                        }
                        CurSheetType = SheetType.maintenance;
                    }
                    break;
                case 4:         // Test printが押下
                    if (CurSheetType != SheetType.testprint)
                    {   // 今は違うモードなので切換わる。
                        // panel内にdelフォームを削除してから新フォームの追加とする。
                        panel1.Controls.RemoveAt(0);    //panel1内のindex指定でdelの削除
                        TestPrint TestPrint = new TestPrint();
                        panel1.Controls.Add(TestPrint);
                        TestPrint.InitData(PrnCtrl);//PrnCtrlを継承する
                        CurSheetType = SheetType.testprint;
                    }
                    break;
                default:
                    break;
            }
            // Parent is null only when the page was actually removed, so picking the entry already
            // shown keeps its page alive.
            if (OldPage != null && OldPage.Parent == null)
                OldPage.Dispose();
        }

        public void SetPriterInfo()
        {
            // Reads PrnCtrl at call time, so the two labels show whatever selection was made last.
            this.printer_name.Text = PrnCtrl.PrinterName;
            this.interface_name.Text = PrnCtrl.PortName;
        }

        private void button_Version_Click(object sender, EventArgs e)
        {
            // Version resolves to the form in this namespace rather than System.Version, because
            // types of the enclosing namespace win over using imports; ShowDialog blocks until it
            // closes.
            Version sheetver = new Version();
            sheetver.ShowDialog();
        }

        private void MainSheet_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;//ユーザーが押したボタンを格納
            result = MessageBox.Show(Properties.Resources.Ask_Quit,
                Properties.Resources.MBTitle_Confirm,
                MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {   // private void InitializeComponent()でトラップするのは面倒なので、ここでトラップする。
                // Logo is saved even if its page was never opened, since the instance exists from
                // form construction.
                this.Logo.SaveLogoData();   /////childプロセスはちゃんと抜けないと保存されない・・・
                // CreateSubKey opens the key or creates it, so the first run also stores the
                // selection the constructor reads next time.
                RegistryKey rkey = Registry.CurrentUser.CreateSubKey(PrinterControl.subKey);
                rkey.SetValue("PrinterName", PrnCtrl.PrinterName);
                rkey.SetValue("PortName", PrnCtrl.PortName);
                // Stored as an int so the constructor's cast back to PortType succeeds.
                rkey.SetValue("PortType", (int)PrnCtrl.porttype);
                rkey.Close();
            }
            else
            {
                // Cancelling keeps the window open and skips both the logo save and the registry
                // write.
                e.Cancel = true;
            }
        }
    }
}
