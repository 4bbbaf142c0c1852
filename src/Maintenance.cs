/*
 * Reads and resets printer maintenance counters through PrnCtrl, which InitData must set before
 * either button is clicked. Each click opens the port, sends one GS g command per counter, and
 * closes the port before any error box appears. CounterNo, CounterCheck and CounterValue are
 * parallel arrays, so index i names the same counter in all three. After a reset the counters are
 * read again, and every reply is parsed by AnalizeCounter.
 */
using CPPUTIL.Properties;
using System;
using System.Windows.Forms;

namespace CPPUTIL
{
    /// <summary>
    /// メンテナンスカウンタの読み込みとリセット (CT-S801, CT-S2000, CT-S4000)
    /// </summary>
    public class Maintenance : UserControl
    {
        /// <summary>
        /// 接続を行うコントロール
        /// </summary>
        public PrinterControl PrnCtrl;

        /// <summary>
        /// カウンタ番号 (GS g の n): 20 改行数, 21 カット数, 148 累計改行数, 149 累計カット数。
        /// The totals cannot be reset, so their tick boxes are disabled.
        /// </summary>
        private static readonly int[] CounterNo = { 20, 21, 148, 149 };
        /// <summary>
        /// Tick boxes in CounterNo order; only ticked entries are reset.
        /// </summary>
        private CheckBox[] CounterCheck;
        /// <summary>
        /// Labels that ReadCounters fills, one per CounterNo entry.
        /// </summary>
        private Label[] CounterValue;

        /// <summary>
        /// The arrays are built after InitializeComponent, because the controls they refer to are
        /// null before that call.
        /// </summary>
        public Maintenance()
        {
            InitializeComponent();
            // Same order as CounterNo.
            CounterCheck = new CheckBox[] { check_LineFeed, check_Cut, check_LineFeedTotal, check_CutTotal };
            CounterValue = new Label[] { value_LineFeed, value_Cut, value_LineFeedTotal, value_CutTotal };
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitData(PrinterControl Ctrl)
        {
            PrnCtrl = Ctrl;
        }

        /// <summary>
        /// カウンタの読み込みボタン
        /// </summary>
        private void button_read_Click(object sender, EventArgs e)
        {
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);

            if (PrnCtrl.Open(true))
            {
                bool result = ReadCounters();
                // The port is closed before the message box, so it is not held open while the box
                // is shown.
                PrnCtrl.Close();

                // A failed parse leaves counters already read showing new values and later ones
                // unchanged.
                if (!result)
                {
                    MessageBox.Show(Resources.Failure_Counter);
                }
            }

            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        /// <summary>
        /// チェックしたカウンタのリセットボタン
        /// </summary>
        private void button_reset_Click(object sender, EventArgs e)
        {
            bool bChecked = false;
            foreach (CheckBox c in CounterCheck)
            {
                // ORs all boxes, giving true if at least one is ticked; the disabled total boxes
                // cannot be ticked from the screen.
                bChecked |= c.Checked;
            }
            if (!bChecked)
            {
                MessageBox.Show(Resources.No_CheckCounter);
                return;
            }

            PrnCtrl.WaitCursorControl.WaitCursorSet(true);

            if (PrnCtrl.Open(true))
            {
                // No reply is read for the reset commands; only the following read can report a
                // failure.
                ResetCounters();
                // リセット後の値を表示する
                bool result = ReadCounters();
                PrnCtrl.Close();

                if (!result)
                {
                    MessageBox.Show(Resources.Failure_Counter);
                }
            }

            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        /// <summary>
        /// チェックしたカウンタをリセットする (GS g 0 m nL nH)。ポートは開いておくこと。
        /// </summary>
        internal void ResetCounters()
        {
            for (int i = 0; i < CounterNo.Length; i++)
            {
                if (CounterCheck[i].Checked)
                {
                    // nL and nH are the low and high bytes of the counter number: 148 gives 0x94,
                    // 0x00.
                    byte[] Cmd = { 0x1D, 0x67, 0x30, 0x00, (byte)CounterNo[i], (byte)(CounterNo[i] >> 8) };
                    PrnCtrl.Write(Cmd, Cmd.Length);
                }
            }
        }

        /// <summary>
        /// 全カウンタを読み込んで表示する (GS g 2 m nL nH)。ポートは開いておくこと。
        /// </summary>
        /// <returns>全て読めた場合: true / 応答が不正な場合: false</returns>
        internal bool ReadCounters()
        {
            for (int i = 0; i < CounterNo.Length; i++)
            {
                byte[] Cmd = { 0x1D, 0x67, 0x32, 0x00, (byte)CounterNo[i], (byte)(CounterNo[i] >> 8) };
                PrnCtrl.Write(Cmd, Cmd.Length);
                PrnCtrl.RecvWait(1);

                byte[] RecvBuff;
                int RecvSize;
                PrnCtrl.Read(out RecvBuff, out RecvSize);
                int Value;
                // Stops at the first bad reply, so later labels keep their old text.
                if (!AnalizeCounter(RecvBuff, RecvSize, out Value))
                {
                    return false;
                }
                CounterValue[i].Text = Value.ToString();
            }
            return true;
        }

        /// <summary>
        /// カウンタの応答 (0x5F, 10進数の ASCII, 0x00) を数値に変換する。
        /// </summary>
        internal static bool AnalizeCounter(byte[] DataBuff, int DataSize, out int Value)
        {
            Value = 0;
            // A header, at least one digit and a terminator are needed, hence the minimum of 3
            // bytes.
            if (DataSize < 3 || DataBuff[0] != 0x5F)
            {
                return false;   // ヘッダがおかしい
            }
            int pos = 1;
            // Digits are accumulated until a 0x00 byte or the end of the data.
            for (; pos < DataSize && DataBuff[pos] != 0x00; pos++)
            {
                if (DataBuff[pos] < 0x30 || DataBuff[pos] > 0x39)
                {
                    return false;   // 数字ではない
                }
                // Example: 5F 31 32 00 gives 1, then 12, and the loop stops with pos 3, so the
                // result is true. 5F 31 32 with no 0x00 ends with pos equal to DataSize and fails.
                Value = Value * 10 + (DataBuff[pos] - 0x30);
            }
            // 数字が1桁以上あり、0x00 で終わっていること
            return pos > 1 && pos < DataSize;
        }

        /// <summary>
        /// Designer layout; the two total-count boxes are created disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Maintenance));
            this.label0 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.check_LineFeed = new System.Windows.Forms.CheckBox();
            this.check_Cut = new System.Windows.Forms.CheckBox();
            this.check_LineFeedTotal = new System.Windows.Forms.CheckBox();
            this.check_CutTotal = new System.Windows.Forms.CheckBox();
            this.value_LineFeed = new System.Windows.Forms.Label();
            this.value_Cut = new System.Windows.Forms.Label();
            this.value_LineFeedTotal = new System.Windows.Forms.Label();
            this.value_CutTotal = new System.Windows.Forms.Label();
            this.button_read = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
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
            // check_LineFeed
            // 
            resources.ApplyResources(this.check_LineFeed, "check_LineFeed");
            this.check_LineFeed.Name = "check_LineFeed";
            // 
            // check_Cut
            // 
            resources.ApplyResources(this.check_Cut, "check_Cut");
            this.check_Cut.Name = "check_Cut";
            // 
            // check_LineFeedTotal
            // 
            resources.ApplyResources(this.check_LineFeedTotal, "check_LineFeedTotal");
            this.check_LineFeedTotal.Enabled = false;
            this.check_LineFeedTotal.Name = "check_LineFeedTotal";
            // 
            // check_CutTotal
            // 
            resources.ApplyResources(this.check_CutTotal, "check_CutTotal");
            this.check_CutTotal.Enabled = false;
            this.check_CutTotal.Name = "check_CutTotal";
            // 
            // value_LineFeed
            // 
            resources.ApplyResources(this.value_LineFeed, "value_LineFeed");
            this.value_LineFeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value_LineFeed.Name = "value_LineFeed";
            // 
            // value_Cut
            // 
            resources.ApplyResources(this.value_Cut, "value_Cut");
            this.value_Cut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value_Cut.Name = "value_Cut";
            // 
            // value_LineFeedTotal
            // 
            resources.ApplyResources(this.value_LineFeedTotal, "value_LineFeedTotal");
            this.value_LineFeedTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value_LineFeedTotal.Name = "value_LineFeedTotal";
            // 
            // value_CutTotal
            // 
            resources.ApplyResources(this.value_CutTotal, "value_CutTotal");
            this.value_CutTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value_CutTotal.Name = "value_CutTotal";
            // 
            // button_read
            // 
            resources.ApplyResources(this.button_read, "button_read");
            this.button_read.Name = "button_read";
            this.button_read.UseVisualStyleBackColor = true;
            this.button_read.Click += new System.EventHandler(this.button_read_Click);
            // 
            // button_reset
            // 
            resources.ApplyResources(this.button_reset, "button_reset");
            this.button_reset.Name = "button_reset";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // Maintenance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_reset);
            this.Controls.Add(this.button_read);
            this.Controls.Add(this.value_CutTotal);
            this.Controls.Add(this.value_LineFeedTotal);
            this.Controls.Add(this.value_Cut);
            this.Controls.Add(this.value_LineFeed);
            this.Controls.Add(this.check_CutTotal);
            this.Controls.Add(this.check_LineFeedTotal);
            this.Controls.Add(this.check_Cut);
            this.Controls.Add(this.check_LineFeed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.Name = "Maintenance";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox check_LineFeed;
        private System.Windows.Forms.CheckBox check_Cut;
        private System.Windows.Forms.CheckBox check_LineFeedTotal;
        private System.Windows.Forms.CheckBox check_CutTotal;
        private System.Windows.Forms.Label value_LineFeed;
        private System.Windows.Forms.Label value_Cut;
        private System.Windows.Forms.Label value_LineFeedTotal;
        private System.Windows.Forms.Label value_CutTotal;
        private System.Windows.Forms.Button button_read;
        private System.Windows.Forms.Button button_reset;
    }
}
