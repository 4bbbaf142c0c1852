/*
 * A UserControl that edits a printer's settings, which are held in a CT_S2000 object as zero-based
 * indexes into the combo boxes' item lists. UpdateInfo copies the model to the screen, and
 * UpdateData copies the screen back to the model. The read, default and send buttons use these two
 * methods to move values between the screen, the model and the printer, reaching the printer
 * through PrnCtrl. SetControls rebuilds the InputBufferFull choices to match BufferSize and
 * enables the NV memory group only while SendNV is checked. InitData must be given a
 * PrinterControl before any button is used.
 */
using CPPUTIL.Properties;
using System;
using System.Windows.Forms;


namespace CPPUTIL
{
    public partial class Set_CT_S2000 : UserControl
    {
        /// <summary>
        /// Holds the only copy of the settings that the buttons read from or send to the printer.
        /// Each field is an index into the item list of the combo with the same name.
        /// </summary>
        private CT_S2000 ct_s2000 = new CT_S2000();

        /// <summary>
        /// 接続を行うコントロール
        /// </summary>
        public PrinterControl PrnCtrl;
        
        public Set_CT_S2000()
        {
            InitializeComponent();
            
            // Defaults are loaded after InitializeComponent because UpdateInfo sets SelectedIndex
            // on the combos, which must already hold their items. An index at or beyond a combo's
            // item count throws ArgumentOutOfRangeException; for example, PrintDensity accepts 0
            // to 14 from its 15 items.
            ct_s2000.SetDefault();
            UpdateInfo();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="Ctrl"></param>
        public void InitData(PrinterControl Ctrl)
        {
            // The three button handlers call PrnCtrl members directly, so this must be assigned
            // before any of them runs.
            PrnCtrl = Ctrl;
            // Brings the NV group's enabled state into line with SendNV and rebuilds
            // InputBufferFull for the current BufferSize.
            SetControls();
        }

        /// <summary>
        /// コントロールの状態を設定する
        /// </summary>
        private void SetControls()
        {
            //入力バッファ設定
            int full = InputBufferFull.SelectedIndex;
            // Clear resets SelectedIndex to -1, which is why the index is saved into full first.
            InputBufferFull.Items.Clear();
            // Only the Small choice gets the first list; any other BufferSize index, including -1
            // when nothing is selected, gets the second.
            if (BufferSize.SelectedIndex == (int)CT_S2000.BufferSize_Select.Small)
            {
                InputBufferFull.Items.Add("128/256");
                InputBufferFull.Items.Add("128/512");
                InputBufferFull.Items.Add(" 72/256");
                InputBufferFull.Items.Add(" 72/512");
            }
            else
            {
                InputBufferFull.Items.Add("16/26");
                InputBufferFull.Items.Add("16/36");
                InputBufferFull.Items.Add("8/26");
                InputBufferFull.Items.Add("8/36");
            }
            // Both lists have four entries, so the on-screen index is kept when BufferSize flips
            // or the list is rebuilt for a click or SendNV, and an unsent pick stays.
            InputBufferFull.SelectedIndex = full;

            //ビットマップメモリ
            if (SendNV.Checked)
            {
                // The group box and each of its children are switched together. When SendNV is
                // unchecked the sizes stay visible but cannot be edited, and UpdateData still
                // copies their values into the model.
                NvGorupBox.Enabled = true;
                NvMemorySizeLabel.Enabled = true;
                NvMemorySize.Enabled = true;
                NvGraphicsMemorySizeLabel.Enabled = true;
                NvGraphicsMemorySize.Enabled = true;
            }
            else
            {
                NvGorupBox.Enabled = false;
                NvMemorySizeLabel.Enabled = false;
                NvMemorySize.Enabled = false;
                NvGraphicsMemorySizeLabel.Enabled = false;
                NvGraphicsMemorySize.Enabled = false;
            }
        }

        /// <summary>
        /// プリンタの情報を更新
        /// </summary>
        private void UpdateInfo()
        {

            // Each model value must be -1 or below the combo's item count (for example 0 to 7 for
            // PaperWidth's eight entries), or setting SelectedIndex throws.
            PowerONInfo.SelectedIndex = ct_s2000.msw1.PowerONInfo;
            BufferSize.SelectedIndex = ct_s2000.msw1.BufferSize;
            BusyCondition.SelectedIndex = ct_s2000.msw1.BusyCondition;
            ReceiveError.SelectedIndex = ct_s2000.msw1.ReceiveError;
            CRmode.SelectedIndex = ct_s2000.msw1.CRmode;
            DSRSignal.SelectedIndex = ct_s2000.msw1.DSRSignal;
            InitSignal.SelectedIndex = ct_s2000.msw1.InitSignal;

            AutoCutter.SelectedIndex = ct_s2000.msw2.AutoCutter;
            SpoolPrint.SelectedIndex = ct_s2000.msw2.SpoolPrint;
            FullColPrint.SelectedIndex = ct_s2000.msw2.FullColPrint;
            ResumeaftPE.SelectedIndex = ct_s2000.msw2.ResumeaftPE;
            PNESensor.SelectedIndex = ct_s2000.msw2.PNESensor;

            ResumCttrErr.SelectedIndex = ct_s2000.msw3.ResumCttrErr;
            Parallel31Pin.SelectedIndex = ct_s2000.msw3.Parallel31Pin;
            CBM1000Mode.SelectedIndex = ct_s2000.msw3.CBM1000Mode;
            OpenWPrinting.SelectedIndex = ct_s2000.msw3.OpenWPrinting;

            AutoLength.SelectedIndex = ct_s2000.msw4.AutoLength;
            FeedCutAtTOF.SelectedIndex = ct_s2000.msw4.FeedCutAtTOF;
            FullCutCmd.SelectedIndex = ct_s2000.msw4.FullCutCmd;

            Buzzer.SelectedIndex = ct_s2000.msw5.Buzzer;
            LinePitch.SelectedIndex = ct_s2000.msw5.LinePitch;
            USBMode.SelectedIndex = ct_s2000.msw5.USBMode;
            FaultCondition.SelectedIndex = ct_s2000.msw5.FaultCondition;

            NvMemorySize.SelectedIndex = ct_s2000.NvMemorySize;
            NvGraphicsMemorySize.SelectedIndex = ct_s2000.NvGraphicsMemorySize;
            PrintDensity.SelectedIndex = ct_s2000.PrintDensity;
            PrintSpeed.SelectedIndex = ct_s2000.PrintSpeed;
            KindOfPaper.SelectedIndex = ct_s2000.KindOfPaper;
            PaperWidth.SelectedIndex = ct_s2000.PaperWidth;
            AckPosition.SelectedIndex = ct_s2000.AckPosition;
            // Rebuilding InputBufferFull for BufferSize above keeps the on-screen index, so the
            // model's index is set here.
            InputBufferFull.SelectedIndex = ct_s2000.InputBufferFull;
            DmaControl.SelectedIndex = ct_s2000.DmaControl;
            VComFlowControl.SelectedIndex = ct_s2000.VComFlowControl;
            BaudRate.SelectedIndex = ct_s2000.BaudRate;
            Patiry.SelectedIndex = ct_s2000.Patiry;
            FlowControl.SelectedIndex = ct_s2000.FlowControl;
            DataLength.SelectedIndex = ct_s2000.DataLength;
        }

        /// <summary>
        /// 画面の内容をプリンタの情報に反映
        /// </summary>
        private void UpdateData()
        {
            // Mirrors UpdateInfo field for field, so a new setting needs a matching line in both
            // methods. A combo with no selection stores -1 in the model.
            ct_s2000.msw1.PowerONInfo = PowerONInfo.SelectedIndex;
            ct_s2000.msw1.BufferSize = BufferSize.SelectedIndex;
            ct_s2000.msw1.BusyCondition = BusyCondition.SelectedIndex;
            ct_s2000.msw1.ReceiveError = ReceiveError.SelectedIndex;
            ct_s2000.msw1.CRmode = CRmode.SelectedIndex;
            ct_s2000.msw1.DSRSignal = DSRSignal.SelectedIndex;
            ct_s2000.msw1.InitSignal = InitSignal.SelectedIndex;

            ct_s2000.msw2.AutoCutter = AutoCutter.SelectedIndex;
            ct_s2000.msw2.SpoolPrint = SpoolPrint.SelectedIndex;
            ct_s2000.msw2.FullColPrint = FullColPrint.SelectedIndex;
            ct_s2000.msw2.ResumeaftPE = ResumeaftPE.SelectedIndex;
            ct_s2000.msw2.PNESensor = PNESensor.SelectedIndex;

            ct_s2000.msw3.ResumCttrErr = ResumCttrErr.SelectedIndex;
            ct_s2000.msw3.Parallel31Pin = Parallel31Pin.SelectedIndex;
            ct_s2000.msw3.CBM1000Mode = CBM1000Mode.SelectedIndex;
            ct_s2000.msw3.OpenWPrinting = OpenWPrinting.SelectedIndex;

            ct_s2000.msw4.AutoLength = AutoLength.SelectedIndex;
            ct_s2000.msw4.FeedCutAtTOF = FeedCutAtTOF.SelectedIndex;
            ct_s2000.msw4.FullCutCmd = FullCutCmd.SelectedIndex;

            ct_s2000.msw5.Buzzer = Buzzer.SelectedIndex;
            ct_s2000.msw5.LinePitch = LinePitch.SelectedIndex;
            ct_s2000.msw5.USBMode = USBMode.SelectedIndex;
            ct_s2000.msw5.FaultCondition = FaultCondition.SelectedIndex;

            ct_s2000.NvMemorySize = NvMemorySize.SelectedIndex;
            ct_s2000.NvGraphicsMemorySize = NvGraphicsMemorySize.SelectedIndex;
            ct_s2000.PrintDensity = PrintDensity.SelectedIndex;
            ct_s2000.PrintSpeed = PrintSpeed.SelectedIndex;
            ct_s2000.KindOfPaper = KindOfPaper.SelectedIndex;
            ct_s2000.PaperWidth = PaperWidth.SelectedIndex;
            ct_s2000.AckPosition = AckPosition.SelectedIndex;
            ct_s2000.InputBufferFull = InputBufferFull.SelectedIndex;
            ct_s2000.DmaControl = DmaControl.SelectedIndex;
            ct_s2000.VComFlowControl = VComFlowControl.SelectedIndex;
            ct_s2000.BaudRate = BaudRate.SelectedIndex;
            ct_s2000.Patiry = Patiry.SelectedIndex;
            ct_s2000.FlowControl = FlowControl.SelectedIndex;
            ct_s2000.DataLength = DataLength.SelectedIndex;
        }

        /// <summary>
        /// プリンタから情報の読み込みボタン
        /// </summary>
        private void button_recv_Click(object sender, EventArgs e)
        {
            // The wait cursor is cleared at the end whether or not Open succeeds. If Open returns
            // false, nothing is read and no message is shown.
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);

            if (PrnCtrl.Open(true))
            {
                bool result = ct_s2000.ReadPrinterData(PrnCtrl);
                // The connection is closed before the result is acted on, so the message box below
                // does not keep the printer open.
                PrnCtrl.Close();

                if (result)
                {
                    // A successful read refreshes every combo from the values just loaded into
                    // ct_s2000.
                    UpdateInfo();
                }
                else
                {
                    MessageBox.Show(Resources.Failure_Read);
                    // After a failed read the screen is copied back into ct_s2000, so the model
                    // matches what is shown and a later send uses the screen's values.
                    UpdateData();
                }
            }

            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        /// <summary>
        /// 初期値に戻すボタン
        /// </summary>
        private void button_default_Click(object sender, EventArgs e)
        {
            // Only the model and the screen change; the printer keeps its settings until
            // button_send is pressed.
            ct_s2000.SetDefault();
            UpdateInfo();
        }

        /// <summary>
        /// プリンタ情報の送信ボタン
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)
        {
            // UpdateData runs first so that WritePrinterData sends exactly what the screen shows,
            // including choices made since the last read.
            UpdateData();

            PrnCtrl.WaitCursorControl.WaitCursorSet(true);

            if (PrnCtrl.Open(true))
            {
                // Whether SendNV is checked is passed to the write. Only a failed write produces a
                // message; success is silent.
                bool result = ct_s2000.WritePrinterData(PrnCtrl, SendNV.Checked);
                PrnCtrl.Close();

                if (!result)
                {
                    MessageBox.Show(Resources.Failure_Write);
                }
            }

            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        private void Set_CT_S2000_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and Click of BufferSize, so a click with no change
        /// also rebuilds InputBufferFull, and the index kept by SetControls leaves the selection as
        /// it was.
        /// </summary>
        private void BufferSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControls();
        }

        private void SendNV_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking SendNV enables or disables the NV memory group through
            // SetControls.
            SetControls();
        }
    }
}
