/*
 * Lets the user pick a printer, a port type, a port and serial parameters, then applies them to
 * PrnCtrl when Apply is clicked. InitData loads the current choices from PrnCtrl. The port-type
 * radios only change PortTypeSel and the list that ShowPort fills, and the printer button only
 * changes the displayed name. Nothing reaches PrnCtrl until Apply_Click, which also saves the port
 * settings and refreshes the main screen.
 */
using CPPUTIL.Properties;
using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;

namespace CPPUTIL
{
    /// <summary>
    /// Information画面：プリンタの機種とポートを選択する
    /// </summary>
    public class PrinterSetting : UserControl
    {
        /// <summary>
        /// 接続を行うコントロール
        /// </summary>
        public PrinterControl PrnCtrl;
        /// <summary>
        /// 画面で選択中のポート種類（LPTが使えない時は変わらない）
        /// </summary>
        private PortType PortTypeSel;

        public PrinterSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化：現在のプリンタとポートを表示する
        /// </summary>
        public void InitData(PrinterControl Ctrl)
        {
            // Must be called once the control sits on a MainSheet form, since the last step casts
            // ParentForm to MainSheet.
            PrnCtrl = Ctrl;
            PrinterName.Text = PrnCtrl.PrinterName;
            PortTypeSel = PrnCtrl.porttype;
            ShowPort();
            //シリアル通信パラメータ
            ComBaudRate.SelectedItem = PrnCtrl.ComInfo.BaudRate;
            ComDataBits.SelectedItem = PrnCtrl.ComInfo.DataBits;
            ComStopBits.SelectedItem = PrnCtrl.ComInfo.StopBits;
            ComParity.SelectedItem = PrnCtrl.ComInfo.Parity;
            ComHandshake.SelectedItem = PrnCtrl.ComInfo.Handshake;
            //メイン画面にも表示する
            ((MainSheet)ParentForm).SetPriterInfo();
        }

        /// <summary>
        /// 選択中のポート種類と、その種類のポート一覧を表示する
        /// </summary>
        private void ShowPort()
        {
            // Setting all three radios also undoes a click on LPT that PortType_Click refused.
            COM.Checked = (PortTypeSel == PortType.COM);
            LPT.Checked = (PortTypeSel == PortType.LPT);
            USB.Checked = (PortTypeSel == PortType.USB);
            // Windows lists "COM1:" and "LPT1:" with a colon, "USB001" without; the port name is
            // used without it.
            PortList.Items.Clear();
            foreach (string Port in PrinterControl.EnumPorts())
            {
                // PortTypeSel.ToString() is the enum member name, so COM keeps the names that
                // start with "COM".
                if (Port.StartsWith(PortTypeSel.ToString()))
                    PortList.Items.Add(Port.TrimEnd(':'));
            }
            // Returning to the printer's own port type shows its current port; another type shows
            // the first listed port or an empty box.
            if (PortTypeSel == PrnCtrl.porttype)
                PortList.Text = PrnCtrl.PortName;       // 今のポート
            else if (PortList.Items.Count > 0)
                PortList.SelectedIndex = 0;
            else
                PortList.Text = "";
            // Serial parameters apply only to COM ports.
            SerialGroup.Enabled = (PortTypeSel == PortType.COM);
        }

        //プリンタ選択ボタン
        private void SelectButton_Click(object sender, EventArgs e)
        {
            // The dialog only changes the shown name; PrnCtrl switches printer in Apply_Click.
            ArrayList Names = new ArrayList();
            foreach (PrinterList l in PrnCtrl.List)
                Names.Add(l.PrinterName);
            SelectPrinter Dlg = new SelectPrinter(Names);
            if (Dlg.ShowDialog() == DialogResult.OK)
                PrinterName.Text = Dlg.SelectPrinterName;
        }

        //ポート種類が選択された
        private void PortType_Click(object sender, EventArgs e)
        {
            // All three radios share this handler; when LPT is refused, PortTypeSel keeps its old
            // value and ShowPort restores the matching radio.
            if (LPT.Checked && !((MainSheet)ParentForm).bLPTenable)
            {   // LPTは使用出来ないので、元のポート種類に戻す
                MessageBox.Show(Resources.LPT_disable);
            }
            else
            {
                PortTypeSel = LPT.Checked ? PortType.LPT : (USB.Checked ? PortType.USB : PortType.COM);
            }
            ShowPort();
        }

        //設定ボタン：選択したプリンタとポートに切り替えて保存する
        private void Apply_Click(object sender, EventArgs e)
        {
            // PortName is assigned after SelectPrinter, so it ends up holding the box's text,
            // which can also be a name typed by the user.
            PrnCtrl.SelectPrinter(PrinterName.Text, PortTypeSel);
            PrnCtrl.PortName = PortList.Text;
            // Serial parameters are copied only for COM; each cast matches the item type the
            // designer put in that list.
            if (PortTypeSel == PortType.COM)
            {
                PrnCtrl.ComInfo.BaudRate = (int)ComBaudRate.SelectedItem;
                PrnCtrl.ComInfo.DataBits = (int)ComDataBits.SelectedItem;
                PrnCtrl.ComInfo.StopBits = (StopBits)ComStopBits.SelectedItem;
                PrnCtrl.ComInfo.Parity = (Parity)ComParity.SelectedItem;
                PrnCtrl.ComInfo.Handshake = (Handshake)ComHandshake.SelectedItem;
            }
            // Saving comes after every field is set, so the stored data includes the port name and
            // serial settings.
            PrnCtrl.SavePortInfo();
            ((MainSheet)ParentForm).SetPriterInfo();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterSetting));
            this.label0 = new System.Windows.Forms.Label();
            this.PrinterGroup = new System.Windows.Forms.GroupBox();
            this.PrinterName = new System.Windows.Forms.Label();
            this.SelectButton = new System.Windows.Forms.Button();
            this.PortGroup = new System.Windows.Forms.GroupBox();
            this.COM = new System.Windows.Forms.RadioButton();
            this.LPT = new System.Windows.Forms.RadioButton();
            this.USB = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.PortList = new System.Windows.Forms.ComboBox();
            this.SerialGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ComBaudRate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComDataBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComStopBits = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ComParity = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ComHandshake = new System.Windows.Forms.ComboBox();
            this.Apply = new System.Windows.Forms.Button();
            this.PrinterGroup.SuspendLayout();
            this.PortGroup.SuspendLayout();
            this.SerialGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label0
            // 
            resources.ApplyResources(this.label0, "label0");
            this.label0.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label0.Name = "label0";
            // 
            // PrinterGroup
            // 
            resources.ApplyResources(this.PrinterGroup, "PrinterGroup");
            this.PrinterGroup.Controls.Add(this.PrinterName);
            this.PrinterGroup.Controls.Add(this.SelectButton);
            this.PrinterGroup.Name = "PrinterGroup";
            // 
            // PrinterName
            // 
            resources.ApplyResources(this.PrinterName, "PrinterName");
            this.PrinterName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.PrinterName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PrinterName.Name = "PrinterName";
            // 
            // SelectButton
            // 
            resources.ApplyResources(this.SelectButton, "SelectButton");
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // PortGroup
            // 
            resources.ApplyResources(this.PortGroup, "PortGroup");
            this.PortGroup.Controls.Add(this.COM);
            this.PortGroup.Controls.Add(this.LPT);
            this.PortGroup.Controls.Add(this.USB);
            this.PortGroup.Controls.Add(this.label1);
            this.PortGroup.Controls.Add(this.PortList);
            this.PortGroup.Name = "PortGroup";
            // 
            // COM
            // 
            resources.ApplyResources(this.COM, "COM");
            this.COM.Name = "COM";
            this.COM.UseVisualStyleBackColor = true;
            this.COM.Click += new System.EventHandler(this.PortType_Click);
            // 
            // LPT
            // 
            resources.ApplyResources(this.LPT, "LPT");
            this.LPT.Name = "LPT";
            this.LPT.UseVisualStyleBackColor = true;
            this.LPT.Click += new System.EventHandler(this.PortType_Click);
            // 
            // USB
            // 
            resources.ApplyResources(this.USB, "USB");
            this.USB.Name = "USB";
            this.USB.UseVisualStyleBackColor = true;
            this.USB.Click += new System.EventHandler(this.PortType_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PortList
            // 
            resources.ApplyResources(this.PortList, "PortList");
            this.PortList.FormattingEnabled = true;
            this.PortList.Name = "PortList";
            // 
            // SerialGroup
            // 
            resources.ApplyResources(this.SerialGroup, "SerialGroup");
            this.SerialGroup.Controls.Add(this.label2);
            this.SerialGroup.Controls.Add(this.ComBaudRate);
            this.SerialGroup.Controls.Add(this.label3);
            this.SerialGroup.Controls.Add(this.ComDataBits);
            this.SerialGroup.Controls.Add(this.label4);
            this.SerialGroup.Controls.Add(this.ComStopBits);
            this.SerialGroup.Controls.Add(this.label5);
            this.SerialGroup.Controls.Add(this.ComParity);
            this.SerialGroup.Controls.Add(this.label6);
            this.SerialGroup.Controls.Add(this.ComHandshake);
            this.SerialGroup.Name = "SerialGroup";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ComBaudRate
            // 
            resources.ApplyResources(this.ComBaudRate, "ComBaudRate");
            this.ComBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComBaudRate.FormattingEnabled = true;
            this.ComBaudRate.Items.AddRange(new object[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
            this.ComBaudRate.Name = "ComBaudRate";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ComDataBits
            // 
            resources.ApplyResources(this.ComDataBits, "ComDataBits");
            this.ComDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComDataBits.FormattingEnabled = true;
            this.ComDataBits.Items.AddRange(new object[] { 7, 8 });
            this.ComDataBits.Name = "ComDataBits";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ComStopBits
            // 
            resources.ApplyResources(this.ComStopBits, "ComStopBits");
            this.ComStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComStopBits.FormattingEnabled = true;
            this.ComStopBits.Items.AddRange(new object[] { StopBits.One, StopBits.Two });
            this.ComStopBits.Name = "ComStopBits";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ComParity
            // 
            resources.ApplyResources(this.ComParity, "ComParity");
            this.ComParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComParity.FormattingEnabled = true;
            this.ComParity.Items.AddRange(new object[] { Parity.None, Parity.Odd, Parity.Even });
            this.ComParity.Name = "ComParity";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ComHandshake
            // 
            resources.ApplyResources(this.ComHandshake, "ComHandshake");
            this.ComHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComHandshake.FormattingEnabled = true;
            this.ComHandshake.Items.AddRange(new object[] { Handshake.None, Handshake.XOnXOff });
            this.ComHandshake.Name = "ComHandshake";
            // 
            // Apply
            // 
            resources.ApplyResources(this.Apply, "Apply");
            this.Apply.Name = "Apply";
            this.Apply.UseVisualStyleBackColor = true;
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // PrinterSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label0);
            this.Controls.Add(this.PrinterGroup);
            this.Controls.Add(this.PortGroup);
            this.Controls.Add(this.SerialGroup);
            this.Controls.Add(this.Apply);
            this.Name = "PrinterSetting";
            this.PrinterGroup.ResumeLayout(false);
            this.PortGroup.ResumeLayout(false);
            this.PortGroup.PerformLayout();
            this.SerialGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.GroupBox PrinterGroup;
        private System.Windows.Forms.Label PrinterName;
        private System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.GroupBox PortGroup;
        private System.Windows.Forms.RadioButton COM;
        private System.Windows.Forms.RadioButton LPT;
        private System.Windows.Forms.RadioButton USB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PortList;
        private System.Windows.Forms.GroupBox SerialGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComBaudRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ComDataBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ComStopBits;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ComParity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox ComHandshake;
        private System.Windows.Forms.Button Apply;
    }
}
