/*
 * A WinForms control that edits the CT_S801 settings held in ct_s801 through one dropdown per
 * setting, and reads them from or writes them to the printer through PrnCtrl. Values move by
 * SelectedIndex only: UpdateInfo copies object to screen, UpdateData copies screen to object. The
 * read and write handlers open PrnCtrl, call ReadPrinterData or WritePrinterData, then close it.
 * PrnCtrl must be set, normally by InitData, before either button is used, because both handlers
 * dereference it. SetControls rebuilds the InputBufferFull labels from BufferSize and enables the
 * NV area from SendNV.
 */
using System;
using System.Threading;                     // スレッドアクセス用
using System.Collections;                   // バッファアクセス用
using System.Text;                          // テキスト操作用
using System.Drawing;                       // 描写操作用
using System.Windows.Forms;                 // フォーム操作用

namespace CPPUTIL
{
    public partial class Set_CT_S801 : UserControl
    {
        /// <summary>
        /// Stays null until InitData or an outside caller assigns it; button_recv_Click and
        /// button_send_Click use its WaitCursorControl without checking.
        /// </summary>
        public PrinterControl PrnCtrl;                      // プリンターコントロール
        /// <summary>
        /// The only store of setting values on this control; every field is an index into the
        /// matching combo box's item list.
        /// </summary>
        CT_S801 ct_s801 = new CT_S801();                    // 設定クラス

        /// <summary>
        ///     インスタンスの生成
        /// </summary>
        public Set_CT_S801()
        {
            // Must run first: it creates the combo boxes that UpdateInfo fills and wires the
            // BufferSize and SendNV events.
            InitializeComponent();
            ct_s801.SetDefault();                       // メモリースイッチの初期化
            // Setting BufferSize.SelectedIndex here raises SelectedIndexChanged when the index
            // changes, so SetControls already runs once during construction.
            UpdateInfo();                               // 情報を画面に表示
        }

        /// <summary>
        ///     初期データの代入
        /// </summary>
        public void InitData( PrinterControl Ctrl )
        {
            PrnCtrl = Ctrl;
            // Rebuilds the InputBufferFull labels and the NV enable state for the values the
            // constructor has already put on screen.
            SetControls();
        }

        /// <summary>
        ///     コントロールの設定
        /// </summary>
        private void SetControls()
        {
            // バッファサイズによって表示を変更
            int full = InputBufferFull.SelectedIndex;
            // full is read before Clear because clearing the items resets the selection to -1.
            InputBufferFull.Items.Clear();
            // Only index 0 picks the first label set; any other value, including -1 with nothing
            // selected, picks the second. For example, full = 2 shows " 72/256" when BufferSize is
            // 0 and "8/26" when it is 1. Both sets hold four entries, so an index from 0 to 3
            // survives the switch.
            if ( BufferSize.SelectedIndex == 0 )
            {
                InputBufferFull.Items.Add( "128/256" );         // 128/256
                InputBufferFull.Items.Add( "128/512" );         // 128/512
                InputBufferFull.Items.Add( " 72/256" );         //  72/256
                InputBufferFull.Items.Add( " 72/512" );         //  72/512
            }
            else
            {
                InputBufferFull.Items.Add( "16/26" );           //  16/26
                InputBufferFull.Items.Add( "16/36" );           //  16/36
                InputBufferFull.Items.Add(  "8/26" );           //   8/26
                InputBufferFull.Items.Add(  "8/36" );           //   8/36
            }
            // Clearing Items dropped the selection, so the on-screen position is applied again;
            // a position the user picked but has not written stays.
            InputBufferFull.SelectedIndex = full;

            // ビットマップメモリ
            if ( SendNV.Checked )
            {
                // The group and each child are switched together. SendNV.Checked is also what
                // button_send_Click passes to WritePrinterData, so the NV sizes are editable
                // exactly when they are to be sent.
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
        ///     情報の更新
        /// </summary>
        private void UpdateInfo()
        {
            // The ComboBox setter accepts -1 (no selection) or an index below the item count; any
            // other value from ct_s801 throws ArgumentOutOfRangeException.
            PowerONInfo.SelectedIndex = ct_s801.msw1.PowerONInfo;                   // スイッチ１例（電源投入時の状態）
            // BufferSize is set before InputBufferFull below. A change here rebuilds the
            // InputBufferFull list through SetControls, and that rebuild restores the old
            // position. The later assignment then applies the stored value.
            BufferSize.SelectedIndex = ct_s801.msw1.BufferSize;                     // スイッチ１４（バッファサイズ）
            BusyCondition.SelectedIndex = ct_s801.msw1.BusyCondition;               // スイッチ１５（Busy条件）
            ReceiveError.SelectedIndex = ct_s801.msw1.ReceiveError;                 // スイッチ１６（受信エラー処理）
            CRmode.SelectedIndex = ct_s801.msw1.CRmode;                             // スイッチ１７（CRモード）
            DSRSignal.SelectedIndex = ct_s801.msw1.DSRSignal;                       // スイッチ１８（DSR信号）
            InitSignal.SelectedIndex = ct_s801.msw1.InitSignal;                     // スイッチ１９（初期化STB信号）

            AutoCutter.SelectedIndex = ct_s801.msw2.AutoCutter;                     // スイッチ２１（オートカッター）
            SpoolPrint.SelectedIndex = ct_s801.msw2.SpoolPrint;                     // スイッチ２２（スプール印字）
            FullColPrint.SelectedIndex = ct_s801.msw2.FullColPrint;                 // スイッチ２３（全桁印字機能）
            ResumeaftPE.SelectedIndex = ct_s801.msw2.ResumeaftPE;                   // スイッチ２４（PE検出後の印字再開）
            PNESensor.SelectedIndex = ct_s801.msw2.PNESensor;                       // スイッチ２５（ニアエンドセンサ検出時の印字継続動作）

            ResumCttrErr.SelectedIndex = ct_s801.msw3.ResumCttrErr;                 // スイッチ３１（カッターエラー回復時の印字再開）
            Parallel31Pin.SelectedIndex = ct_s801.msw3.Parallel31Pin;               // スイッチ３４（パラレル31PINの動作）
            CBM1000Mode.SelectedIndex = ct_s801.msw3.CBM1000Mode;                   // スイッチ３５（CBM1000-III互換モード）
            OpenWPrinting.SelectedIndex = ct_s801.msw3.OpenWPrinting;               // スイッチ３６（カバー解放時の印字動作）

            AutoLength.SelectedIndex = ct_s801.msw4.AutoLength;                     // スイッチ４１（オートレングス）
            FeedCutAtTOF.SelectedIndex = ct_s801.msw4.FeedCutAtTOF;                 // スイッチ４２（フィードカットマクロの動作）
            FullCutCmd.SelectedIndex = ct_s801.msw4.FullCutCmd;                     // スイッチ４３（フルカットコマンドの動作）

            Buzzer.SelectedIndex = ct_s801.msw5.Buzzer;                             // スイッチ５４（ブザー）
            LinePitch.SelectedIndex = ct_s801.msw5.LinePitch;                       // スイッチ５３（行ピッチ・文字ピッチ）
            USBMode.SelectedIndex = ct_s801.msw5.USBMode;                           // スイッチ５４（USBモード）

            // These values sit directly on ct_s801 rather than in one of the msw groups.
            NvMemorySize.SelectedIndex = ct_s801.NvMemorySize;                      // 不揮発ビットメモリのエリア番号
            NvGraphicsMemorySize.SelectedIndex = ct_s801.NvGraphicsMemorySize;      // 不揮発ビットイメージエリア番号
            PrintDensity.SelectedIndex = ct_s801.PrintDensity;                      // 印字濃度
            PrintSpeed.SelectedIndex = ct_s801.PrintSpeed;                          // 印字速度
            KindOfPaper.SelectedIndex = ct_s801.KindOfPaper;                        // 用紙種別
            PaperWidth.SelectedIndex = ct_s801.PaperWidth;                          // 用紙幅
            AckPosition.SelectedIndex = ct_s801.AckPosition;                        // ACK位置
            // Runs after BufferSize is set, so the index lands in the label set that matches the
            // current buffer size.
            InputBufferFull.SelectedIndex = ct_s801.InputBufferFull;                // 入力バッファフル
            DmaControl.SelectedIndex = ct_s801.DmaControl;                          // DMAコントロール
            VComFlowControl.SelectedIndex = ct_s801.VComFlowControl;                // 仮想COMポートのフロー制御
            BaudRate.SelectedIndex = ct_s801.BaudRate;                              // シリアルボーレート
            Patiry.SelectedIndex = ct_s801.Patiry;                                  // シリアルパリティ
            FlowControl.SelectedIndex = ct_s801.FlowControl;                        // シリアルフロー制御
            DataLength.SelectedIndex = ct_s801.DataLength;                          // シリアルビット長
        }

        /// <summary>
        ///     情報の取得
        /// </summary>
        private void UpdateData()
        {
            // The exact reverse of UpdateInfo; a combo box with no selection stores -1 into
            // ct_s801.
            ct_s801.msw1.PowerONInfo = PowerONInfo.SelectedIndex;                   // スイッチ１例（電源投入時の状態）
            ct_s801.msw1.BufferSize = BufferSize.SelectedIndex;                     // スイッチ１４（バッファサイズ）
            ct_s801.msw1.BusyCondition = BusyCondition.SelectedIndex;               // スイッチ１５（Busy条件）
            ct_s801.msw1.ReceiveError = ReceiveError.SelectedIndex;                 // スイッチ１６（受信エラー処理）
            ct_s801.msw1.CRmode = CRmode.SelectedIndex;                             // スイッチ１７（CRモード）
            ct_s801.msw1.DSRSignal = DSRSignal.SelectedIndex;                       // スイッチ１８（DSR信号）
            ct_s801.msw1.InitSignal = InitSignal.SelectedIndex;                     // スイッチ１９（初期化STB信号）

            ct_s801.msw2.AutoCutter = AutoCutter.SelectedIndex;                     // スイッチ２１（オートカッター）
            ct_s801.msw2.SpoolPrint = SpoolPrint.SelectedIndex;                     // スイッチ２２（スプール印字）
            ct_s801.msw2.FullColPrint = FullColPrint.SelectedIndex;                 // スイッチ２３（全桁印字機能）
            ct_s801.msw2.ResumeaftPE = ResumeaftPE.SelectedIndex;                   // スイッチ２４（PE検出後の印字再開）
            ct_s801.msw2.PNESensor = PNESensor.SelectedIndex;                       // スイッチ２５（ニアエンドセンサ検出時の印字継続動作）

            ct_s801.msw3.ResumCttrErr = ResumCttrErr.SelectedIndex;                 // スイッチ３１（カッターエラー回復時の印字再開）
            ct_s801.msw3.Parallel31Pin = Parallel31Pin.SelectedIndex;               // スイッチ３４（パラレル31PINの動作）
            ct_s801.msw3.CBM1000Mode = CBM1000Mode.SelectedIndex;                   // スイッチ３５（CBM1000-III互換モード）
            ct_s801.msw3.OpenWPrinting = OpenWPrinting.SelectedIndex;               // スイッチ３６（カバー解放時の印字動作）

            ct_s801.msw4.AutoLength = AutoLength.SelectedIndex;                     // スイッチ４１（オートレングス）
            ct_s801.msw4.FeedCutAtTOF = FeedCutAtTOF.SelectedIndex;                 // スイッチ４２（フィードカットマクロの動作）
            ct_s801.msw4.FullCutCmd = FullCutCmd.SelectedIndex;                     // スイッチ４３（フルカットコマンドの動作）

            ct_s801.msw5.Buzzer = Buzzer.SelectedIndex;                             // スイッチ５４（ブザー）
            ct_s801.msw5.LinePitch = LinePitch.SelectedIndex;                       // スイッチ５３（行ピッチ・文字ピッチ）
            ct_s801.msw5.USBMode = USBMode.SelectedIndex;                           // スイッチ５４（USBモード）

            ct_s801.NvMemorySize = NvMemorySize.SelectedIndex;                      // 不揮発ビットメモリのエリア番号
            ct_s801.NvGraphicsMemorySize = NvGraphicsMemorySize.SelectedIndex;      // 不揮発ビットイメージエリア番号
            ct_s801.PrintDensity = PrintDensity.SelectedIndex;                      // 印字濃度
            ct_s801.PrintSpeed = PrintSpeed.SelectedIndex;                          // 印字速度
            ct_s801.KindOfPaper = KindOfPaper.SelectedIndex;                        // 用紙種別
            ct_s801.PaperWidth = PaperWidth.SelectedIndex;                          // 用紙幅
            ct_s801.AckPosition = AckPosition.SelectedIndex;                        // ACK位置
            ct_s801.InputBufferFull = InputBufferFull.SelectedIndex;                // 入力バッファフル
            ct_s801.DmaControl = DmaControl.SelectedIndex;                          // DMAコントロール
            ct_s801.VComFlowControl = VComFlowControl.SelectedIndex;                // 仮想COMポートのフロー制御
            ct_s801.BaudRate = BaudRate.SelectedIndex;                              // シリアルボーレート
            ct_s801.Patiry = Patiry.SelectedIndex;                                  // シリアルパリティ
            ct_s801.FlowControl = FlowControl.SelectedIndex;                        // シリアルフロー制御
            ct_s801.DataLength = DataLength.SelectedIndex;                          // シリアルビット長
        }

        /// <summary>
        ///     読み込むボタンが押された
        /// </summary>
        private void button_recv_Click( object sender, EventArgs e )
        {
            // The cursor is reset at the end of the method whether or not Open succeeds.
            PrnCtrl.WaitCursorControl.WaitCursorSet( true );        // カーソルを砂時計にする
            // When Open returns false, nothing is read and no message is shown; the screen and
            // ct_s801 stay as they were.
            if ( PrnCtrl.Open( true ) )
            {
                bool rc = ct_s801.ReadPrinterData( PrnCtrl );       // 読み込む
                // The connection is closed before any screen update or message box, so it is not
                // held while a dialog waits for the user.
                PrnCtrl.Close();
                if ( rc )
                {
                    // Shows the values that were read. Through the BufferSize change event, this
                    // also relabels InputBufferFull.
                    UpdateInfo();                               // 情報の表示を更新
                }
                else
                {
                    MessageBox.Show( Properties.Resources.Failure_Read );
                    // Copies the screen back into ct_s801, so the object again matches what is
                    // displayed, whatever a failed read left in it.
                    UpdateData();                               // 情報の取得
                }
            }
            PrnCtrl.WaitCursorControl.WaitCursorSet( false );       // カーソルを戻す
        }

        /// <summary>
        ///     初期値に戻すボタンが押された
        /// </summary>
        private void button_default_Click( object sender, EventArgs e )
        {
            // Only ct_s801 and the screen are reset; the printer keeps its settings until the
            // write button is pressed.
            ct_s801.SetDefault();                                   // メモリースイッチの初期化
            UpdateInfo();                                           // 情報を画面に表示
        }

        /// <summary>
        ///     書き込むボタンが押された
        /// </summary>
        private void button_send_Click( object sender, EventArgs e )
        {
            // Taken before opening the printer so that ct_s801 holds the on-screen choices when
            // WritePrinterData runs.
            UpdateData();                                               // 手入力部分の情報を取得
            PrnCtrl.WaitCursorControl.WaitCursorSet( true );            // カーソルを砂時計にする
            if ( PrnCtrl.Open( true ) )
            {
                // The checkbox state decides whether the NV memory sizes are written along with
                // the other settings.
                bool rc = ct_s801.WritePrinterData( PrnCtrl, SendNV.Checked );    // 書き込む
                PrnCtrl.Close();
                if ( rc == false )
                {
                    // A failed write leaves both the screen and ct_s801 holding the values the
                    // user chose, so the write can be retried.
                    MessageBox.Show( Properties.Resources.Failure_Write );
                }
            }
            PrnCtrl.WaitCursorControl.WaitCursorSet( false );           // カーソルを戻す
        }

        /// <summary>
        /// Wired to Load by the designer but empty; all setup happens in the constructor and
        /// InitData.
        /// </summary>
        private void Set_CT_S801_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        ///     入力バッファフル表記の切替
        /// </summary>
        private void BufferSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also wired to the Click event, so clicking the box alone rebuilds the list; the
            // InputBufferFull position is kept.
            SetControls();
        }

        /// <summary>
        ///     入力バッファフル表記の切替
        /// </summary>
        private void SendNV_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox updates the NV controls' enabled state. It also rebuilds the
            // InputBufferFull list, which keeps its current position.
            SetControls();
        }
    }
}
