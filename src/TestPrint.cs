/*
 * Lets the user send a fixed test file to a printer through the Windows spooler. InitData must be
 * called with a PrinterControl before the print button is used, because the click handler reads
 * that control's driver names and wait-cursor control. On click, FindPrinter takes the printer
 * name that PrtAccess.GetPrinterInfo returns for the first driver name that does not throw
 * Win32Exception. After the user confirms, SendTestFile hands TestPrint.prn from the program's
 * folder to RawPrinterHelper. Failures come back as message-box text rather than as exceptions.
 */
using CPPUTIL.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CPPUTIL
{
    /// <summary>
    /// テスト印刷 (選択機種のドライバのプリンタへスプーラ経由で印刷する)
    /// </summary>
    public class TestPrint : UserControl
    {
        /// <summary>
        /// 接続を行うコントロール
        /// </summary>
        public PrinterControl PrnCtrl;

        public TestPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitData(PrinterControl Ctrl)
        {
            PrnCtrl = Ctrl;
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            //選択機種のドライバのプリンタを探す
            string PrinterName = FindPrinter();
            if (PrinterName == null)
            {
                // Only the first driver name is named in the message, even when several names were
                // tried.
                MessageBox.Show(Resources.Failure_Driver_Lead + PrnCtrl.DriverNames[0] + Resources.Failure_Driver_Tail);
                return;
            }

            if (MessageBox.Show(Resources.Ask_Print, Resources.MBTitle_TestPrint, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // SendTestFile runs on the UI thread and returns its result, so the wait cursor stays
            // on for the whole send.
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);
            //テスト印刷ファイルはプログラムと同じフォルダにある
            string Message = SendTestFile(PrinterName, Application.StartupPath + "\\TestPrint.prn");
            PrnCtrl.WaitCursorControl.WaitCursorSet(false);

            if (Message != null)
            {
                MessageBox.Show(Message);
            }
        }

        /// <summary>
        /// 選択機種のドライバ名のプリンタをスプーラから探す。
        /// A printer installed with a driver carries the driver's name; the first one found is used.
        /// </summary>
        /// <returns>プリンタ名 / 見つからない場合: null</returns>
        internal string FindPrinter()
        {
            foreach (string DriverName in PrnCtrl.DriverNames)
            {
                try
                {
                    // The first driver name that yields a printer wins, and later names are not
                    // tried; an empty DriverNames skips the loop and gives null.
                    return PrtAccess.GetPrinterInfo(DriverName).pPrinterName;
                }
                catch (Win32Exception)
                {
                    // このドライバ名のプリンタはない
                }
            }
            return null;
        }

        /// <summary>
        /// テスト印刷ファイルをプリンタへ RAW で送る。
        /// </summary>
        /// <returns>成功時: null / 失敗時: 表示するメッセージ</returns>
        internal static string SendTestFile(string PrinterName, string FileName)
        {
            // The file is checked first so that a missing file gets its own message instead of the
            // not-ready one.
            if (!File.Exists(FileName))
            {
                return Resources.Failure_TestFile;
            }
            if (!RawPrinterHelper.SendFileToPrinter(PrinterName, FileName))
            {
                // Any false return from SendFileToPrinter is reported as the printer not being
                // ready.
                return Resources.Priner_NotReady;
            }
            return null;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPrint));
            this.label0 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_print = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label0
            // 
            resources.ApplyResources(this.label0, "label0");
            this.label0.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label0.Name = "label0";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_print
            // 
            resources.ApplyResources(this.button_print, "button_print");
            this.button_print.Name = "button_print";
            this.button_print.UseVisualStyleBackColor = true;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // TestPrint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_print);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.Name = "TestPrint";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_print;
    }
}
