namespace CPPUTIL
{
    partial class Set_CT_S2000
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_CT_S2000));
            this.label27 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.FeedCutAtTOF = new System.Windows.Forms.ComboBox();
            this.FullCutCmd = new System.Windows.Forms.ComboBox();
            this.NvGorupBox = new System.Windows.Forms.GroupBox();
            this.NvMemorySize = new System.Windows.Forms.ComboBox();
            this.NvMemorySizeLabel = new System.Windows.Forms.Label();
            this.NvGraphicsMemorySizeLabel = new System.Windows.Forms.Label();
            this.NvGraphicsMemorySize = new System.Windows.Forms.ComboBox();
            this.tabPage_NvMemory = new System.Windows.Forms.TabPage();
            this.SendNV = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.ResumCttrErr = new System.Windows.Forms.ComboBox();
            this.AutoCutter = new System.Windows.Forms.ComboBox();
            this.DSRSignal = new System.Windows.Forms.ComboBox();
            this.DataLength = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage_cutter = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.FlowControl = new System.Windows.Forms.ComboBox();
            this.Patiry = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.PNESensor = new System.Windows.Forms.ComboBox();
            this.Buzzer = new System.Windows.Forms.ComboBox();
            this.OpenWPrinting = new System.Windows.Forms.ComboBox();
            this.BufferSize = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.ResumeaftPE = new System.Windows.Forms.ComboBox();
            this.BusyCondition = new System.Windows.Forms.ComboBox();
            this.PowerONInfo = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.AutoLength = new System.Windows.Forms.ComboBox();
            this.tabPage_hardware = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.DmaControl = new System.Windows.Forms.ComboBox();
            this.CRmode = new System.Windows.Forms.ComboBox();
            this.LinePitch = new System.Windows.Forms.ComboBox();
            this.PaperWidth = new System.Windows.Forms.ComboBox();
            this.SpoolPrint = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.KindOfPaper = new System.Windows.Forms.ComboBox();
            this.CBM1000Mode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.BaudRate = new System.Windows.Forms.ComboBox();
            this.InitSignal = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_print = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FullColPrint = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PrintSpeed = new System.Windows.Forms.ComboBox();
            this.PrintDensity = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage_InterFace = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.FaultCondition = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ReceiveError = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.USBMode = new System.Windows.Forms.ComboBox();
            this.VComFlowControl = new System.Windows.Forms.ComboBox();
            this.InputBufferFull = new System.Windows.Forms.ComboBox();
            this.Parallel31Pin = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.AckPosition = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_send = new System.Windows.Forms.Button();
            this.button_default = new System.Windows.Forms.Button();
            this.button_recv = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.NvGorupBox.SuspendLayout();
            this.tabPage_NvMemory.SuspendLayout();
            this.tabPage_cutter.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage_hardware.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_print.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_InterFace.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Font = null;
            this.label27.Name = "label27";
            this.toolTip1.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Font = null;
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Font = null;
            this.label32.Name = "label32";
            this.toolTip1.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
            // 
            // FeedCutAtTOF
            // 
            this.FeedCutAtTOF.AccessibleDescription = null;
            this.FeedCutAtTOF.AccessibleName = null;
            resources.ApplyResources(this.FeedCutAtTOF, "FeedCutAtTOF");
            this.FeedCutAtTOF.BackgroundImage = null;
            this.FeedCutAtTOF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FeedCutAtTOF.Font = null;
            this.FeedCutAtTOF.FormattingEnabled = true;
            this.FeedCutAtTOF.Items.AddRange(new object[] {
            resources.GetString("FeedCutAtTOF.Items"),
            resources.GetString("FeedCutAtTOF.Items1")});
            this.FeedCutAtTOF.Name = "FeedCutAtTOF";
            this.toolTip1.SetToolTip(this.FeedCutAtTOF, resources.GetString("FeedCutAtTOF.ToolTip"));
            // 
            // FullCutCmd
            // 
            this.FullCutCmd.AccessibleDescription = null;
            this.FullCutCmd.AccessibleName = null;
            resources.ApplyResources(this.FullCutCmd, "FullCutCmd");
            this.FullCutCmd.BackgroundImage = null;
            this.FullCutCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FullCutCmd.Font = null;
            this.FullCutCmd.FormattingEnabled = true;
            this.FullCutCmd.Items.AddRange(new object[] {
            resources.GetString("FullCutCmd.Items"),
            resources.GetString("FullCutCmd.Items1")});
            this.FullCutCmd.Name = "FullCutCmd";
            this.toolTip1.SetToolTip(this.FullCutCmd, resources.GetString("FullCutCmd.ToolTip"));
            // 
            // NvGorupBox
            // 
            this.NvGorupBox.AccessibleDescription = null;
            this.NvGorupBox.AccessibleName = null;
            resources.ApplyResources(this.NvGorupBox, "NvGorupBox");
            this.NvGorupBox.BackgroundImage = null;
            this.NvGorupBox.Controls.Add(this.NvMemorySize);
            this.NvGorupBox.Controls.Add(this.NvMemorySizeLabel);
            this.NvGorupBox.Controls.Add(this.NvGraphicsMemorySizeLabel);
            this.NvGorupBox.Controls.Add(this.NvGraphicsMemorySize);
            this.NvGorupBox.Font = null;
            this.NvGorupBox.Name = "NvGorupBox";
            this.NvGorupBox.TabStop = false;
            this.toolTip1.SetToolTip(this.NvGorupBox, resources.GetString("NvGorupBox.ToolTip"));
            // 
            // NvMemorySize
            // 
            this.NvMemorySize.AccessibleDescription = null;
            this.NvMemorySize.AccessibleName = null;
            resources.ApplyResources(this.NvMemorySize, "NvMemorySize");
            this.NvMemorySize.BackgroundImage = null;
            this.NvMemorySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NvMemorySize.Font = null;
            this.NvMemorySize.FormattingEnabled = true;
            this.NvMemorySize.Items.AddRange(new object[] {
            resources.GetString("NvMemorySize.Items"),
            resources.GetString("NvMemorySize.Items1"),
            resources.GetString("NvMemorySize.Items2"),
            resources.GetString("NvMemorySize.Items3")});
            this.NvMemorySize.Name = "NvMemorySize";
            this.toolTip1.SetToolTip(this.NvMemorySize, resources.GetString("NvMemorySize.ToolTip"));
            // 
            // NvMemorySizeLabel
            // 
            this.NvMemorySizeLabel.AccessibleDescription = null;
            this.NvMemorySizeLabel.AccessibleName = null;
            resources.ApplyResources(this.NvMemorySizeLabel, "NvMemorySizeLabel");
            this.NvMemorySizeLabel.Font = null;
            this.NvMemorySizeLabel.Name = "NvMemorySizeLabel";
            this.toolTip1.SetToolTip(this.NvMemorySizeLabel, resources.GetString("NvMemorySizeLabel.ToolTip"));
            // 
            // NvGraphicsMemorySizeLabel
            // 
            this.NvGraphicsMemorySizeLabel.AccessibleDescription = null;
            this.NvGraphicsMemorySizeLabel.AccessibleName = null;
            resources.ApplyResources(this.NvGraphicsMemorySizeLabel, "NvGraphicsMemorySizeLabel");
            this.NvGraphicsMemorySizeLabel.Font = null;
            this.NvGraphicsMemorySizeLabel.Name = "NvGraphicsMemorySizeLabel";
            this.toolTip1.SetToolTip(this.NvGraphicsMemorySizeLabel, resources.GetString("NvGraphicsMemorySizeLabel.ToolTip"));
            // 
            // NvGraphicsMemorySize
            // 
            this.NvGraphicsMemorySize.AccessibleDescription = null;
            this.NvGraphicsMemorySize.AccessibleName = null;
            resources.ApplyResources(this.NvGraphicsMemorySize, "NvGraphicsMemorySize");
            this.NvGraphicsMemorySize.BackgroundImage = null;
            this.NvGraphicsMemorySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NvGraphicsMemorySize.Font = null;
            this.NvGraphicsMemorySize.FormattingEnabled = true;
            this.NvGraphicsMemorySize.Items.AddRange(new object[] {
            resources.GetString("NvGraphicsMemorySize.Items"),
            resources.GetString("NvGraphicsMemorySize.Items1"),
            resources.GetString("NvGraphicsMemorySize.Items2"),
            resources.GetString("NvGraphicsMemorySize.Items3"),
            resources.GetString("NvGraphicsMemorySize.Items4"),
            resources.GetString("NvGraphicsMemorySize.Items5"),
            resources.GetString("NvGraphicsMemorySize.Items6")});
            this.NvGraphicsMemorySize.Name = "NvGraphicsMemorySize";
            this.toolTip1.SetToolTip(this.NvGraphicsMemorySize, resources.GetString("NvGraphicsMemorySize.ToolTip"));
            // 
            // tabPage_NvMemory
            // 
            this.tabPage_NvMemory.AccessibleDescription = null;
            this.tabPage_NvMemory.AccessibleName = null;
            resources.ApplyResources(this.tabPage_NvMemory, "tabPage_NvMemory");
            this.tabPage_NvMemory.BackgroundImage = null;
            this.tabPage_NvMemory.Controls.Add(this.SendNV);
            this.tabPage_NvMemory.Controls.Add(this.NvGorupBox);
            this.tabPage_NvMemory.Font = null;
            this.tabPage_NvMemory.Name = "tabPage_NvMemory";
            this.toolTip1.SetToolTip(this.tabPage_NvMemory, resources.GetString("tabPage_NvMemory.ToolTip"));
            this.tabPage_NvMemory.UseVisualStyleBackColor = true;
            // 
            // SendNV
            // 
            this.SendNV.AccessibleDescription = null;
            this.SendNV.AccessibleName = null;
            resources.ApplyResources(this.SendNV, "SendNV");
            this.SendNV.BackgroundImage = null;
            this.SendNV.Font = null;
            this.SendNV.Name = "SendNV";
            this.toolTip1.SetToolTip(this.SendNV, resources.GetString("SendNV.ToolTip"));
            this.SendNV.UseVisualStyleBackColor = true;
            this.SendNV.CheckedChanged += new System.EventHandler(this.SendNV_CheckedChanged);
            // 
            // label34
            // 
            this.label34.AccessibleDescription = null;
            this.label34.AccessibleName = null;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Font = null;
            this.label34.Name = "label34";
            this.toolTip1.SetToolTip(this.label34, resources.GetString("label34.ToolTip"));
            // 
            // ResumCttrErr
            // 
            this.ResumCttrErr.AccessibleDescription = null;
            this.ResumCttrErr.AccessibleName = null;
            resources.ApplyResources(this.ResumCttrErr, "ResumCttrErr");
            this.ResumCttrErr.BackgroundImage = null;
            this.ResumCttrErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumCttrErr.Font = null;
            this.ResumCttrErr.FormattingEnabled = true;
            this.ResumCttrErr.Items.AddRange(new object[] {
            resources.GetString("ResumCttrErr.Items"),
            resources.GetString("ResumCttrErr.Items1")});
            this.ResumCttrErr.Name = "ResumCttrErr";
            this.toolTip1.SetToolTip(this.ResumCttrErr, resources.GetString("ResumCttrErr.ToolTip"));
            // 
            // AutoCutter
            // 
            this.AutoCutter.AccessibleDescription = null;
            this.AutoCutter.AccessibleName = null;
            resources.ApplyResources(this.AutoCutter, "AutoCutter");
            this.AutoCutter.BackgroundImage = null;
            this.AutoCutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoCutter.Font = null;
            this.AutoCutter.FormattingEnabled = true;
            this.AutoCutter.Items.AddRange(new object[] {
            resources.GetString("AutoCutter.Items"),
            resources.GetString("AutoCutter.Items1")});
            this.AutoCutter.Name = "AutoCutter";
            this.toolTip1.SetToolTip(this.AutoCutter, resources.GetString("AutoCutter.ToolTip"));
            // 
            // DSRSignal
            // 
            this.DSRSignal.AccessibleDescription = null;
            this.DSRSignal.AccessibleName = null;
            resources.ApplyResources(this.DSRSignal, "DSRSignal");
            this.DSRSignal.BackgroundImage = null;
            this.DSRSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DSRSignal.Font = null;
            this.DSRSignal.FormattingEnabled = true;
            this.DSRSignal.Items.AddRange(new object[] {
            resources.GetString("DSRSignal.Items"),
            resources.GetString("DSRSignal.Items1")});
            this.DSRSignal.Name = "DSRSignal";
            this.toolTip1.SetToolTip(this.DSRSignal, resources.GetString("DSRSignal.ToolTip"));
            // 
            // DataLength
            // 
            this.DataLength.AccessibleDescription = null;
            this.DataLength.AccessibleName = null;
            resources.ApplyResources(this.DataLength, "DataLength");
            this.DataLength.BackgroundImage = null;
            this.DataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataLength.Font = null;
            this.DataLength.FormattingEnabled = true;
            this.DataLength.Items.AddRange(new object[] {
            resources.GetString("DataLength.Items"),
            resources.GetString("DataLength.Items1")});
            this.DataLength.Name = "DataLength";
            this.toolTip1.SetToolTip(this.DataLength, resources.GetString("DataLength.ToolTip"));
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Font = null;
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // tabPage_cutter
            // 
            this.tabPage_cutter.AccessibleDescription = null;
            this.tabPage_cutter.AccessibleName = null;
            resources.ApplyResources(this.tabPage_cutter, "tabPage_cutter");
            this.tabPage_cutter.BackgroundImage = null;
            this.tabPage_cutter.Controls.Add(this.groupBox6);
            this.tabPage_cutter.Font = null;
            this.tabPage_cutter.Name = "tabPage_cutter";
            this.toolTip1.SetToolTip(this.tabPage_cutter, resources.GetString("tabPage_cutter.ToolTip"));
            this.tabPage_cutter.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.AutoCutter);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.FeedCutAtTOF);
            this.groupBox6.Controls.Add(this.FullCutCmd);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.ResumCttrErr);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // FlowControl
            // 
            this.FlowControl.AccessibleDescription = null;
            this.FlowControl.AccessibleName = null;
            resources.ApplyResources(this.FlowControl, "FlowControl");
            this.FlowControl.BackgroundImage = null;
            this.FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FlowControl.Font = null;
            this.FlowControl.FormattingEnabled = true;
            this.FlowControl.Items.AddRange(new object[] {
            resources.GetString("FlowControl.Items"),
            resources.GetString("FlowControl.Items1")});
            this.FlowControl.Name = "FlowControl";
            this.toolTip1.SetToolTip(this.FlowControl, resources.GetString("FlowControl.ToolTip"));
            // 
            // Patiry
            // 
            this.Patiry.AccessibleDescription = null;
            this.Patiry.AccessibleName = null;
            resources.ApplyResources(this.Patiry, "Patiry");
            this.Patiry.BackgroundImage = null;
            this.Patiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Patiry.Font = null;
            this.Patiry.FormattingEnabled = true;
            this.Patiry.Items.AddRange(new object[] {
            resources.GetString("Patiry.Items"),
            resources.GetString("Patiry.Items1"),
            resources.GetString("Patiry.Items2")});
            this.Patiry.Name = "Patiry";
            this.toolTip1.SetToolTip(this.Patiry, resources.GetString("Patiry.ToolTip"));
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // label33
            // 
            this.label33.AccessibleDescription = null;
            this.label33.AccessibleName = null;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Font = null;
            this.label33.Name = "label33";
            this.toolTip1.SetToolTip(this.label33, resources.GetString("label33.ToolTip"));
            // 
            // label35
            // 
            this.label35.AccessibleDescription = null;
            this.label35.AccessibleName = null;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Font = null;
            this.label35.Name = "label35";
            this.toolTip1.SetToolTip(this.label35, resources.GetString("label35.ToolTip"));
            // 
            // PNESensor
            // 
            this.PNESensor.AccessibleDescription = null;
            this.PNESensor.AccessibleName = null;
            resources.ApplyResources(this.PNESensor, "PNESensor");
            this.PNESensor.BackgroundImage = null;
            this.PNESensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNESensor.Font = null;
            this.PNESensor.FormattingEnabled = true;
            this.PNESensor.Items.AddRange(new object[] {
            resources.GetString("PNESensor.Items"),
            resources.GetString("PNESensor.Items1")});
            this.PNESensor.Name = "PNESensor";
            this.toolTip1.SetToolTip(this.PNESensor, resources.GetString("PNESensor.ToolTip"));
            // 
            // Buzzer
            // 
            this.Buzzer.AccessibleDescription = null;
            this.Buzzer.AccessibleName = null;
            resources.ApplyResources(this.Buzzer, "Buzzer");
            this.Buzzer.BackgroundImage = null;
            this.Buzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Buzzer.Font = null;
            this.Buzzer.FormattingEnabled = true;
            this.Buzzer.Items.AddRange(new object[] {
            resources.GetString("Buzzer.Items"),
            resources.GetString("Buzzer.Items1")});
            this.Buzzer.Name = "Buzzer";
            this.toolTip1.SetToolTip(this.Buzzer, resources.GetString("Buzzer.ToolTip"));
            // 
            // OpenWPrinting
            // 
            this.OpenWPrinting.AccessibleDescription = null;
            this.OpenWPrinting.AccessibleName = null;
            resources.ApplyResources(this.OpenWPrinting, "OpenWPrinting");
            this.OpenWPrinting.BackgroundImage = null;
            this.OpenWPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OpenWPrinting.Font = null;
            this.OpenWPrinting.FormattingEnabled = true;
            this.OpenWPrinting.Items.AddRange(new object[] {
            resources.GetString("OpenWPrinting.Items"),
            resources.GetString("OpenWPrinting.Items1")});
            this.OpenWPrinting.Name = "OpenWPrinting";
            this.toolTip1.SetToolTip(this.OpenWPrinting, resources.GetString("OpenWPrinting.ToolTip"));
            // 
            // BufferSize
            // 
            this.BufferSize.AccessibleDescription = null;
            this.BufferSize.AccessibleName = null;
            resources.ApplyResources(this.BufferSize, "BufferSize");
            this.BufferSize.BackgroundImage = null;
            this.BufferSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BufferSize.Font = null;
            this.BufferSize.FormattingEnabled = true;
            this.BufferSize.Items.AddRange(new object[] {
            resources.GetString("BufferSize.Items"),
            resources.GetString("BufferSize.Items1")});
            this.BufferSize.Name = "BufferSize";
            this.toolTip1.SetToolTip(this.BufferSize, resources.GetString("BufferSize.ToolTip"));
            this.BufferSize.SelectedIndexChanged += new System.EventHandler(this.BufferSize_SelectedIndexChanged);
            this.BufferSize.Click += new System.EventHandler(this.BufferSize_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Font = null;
            this.label23.Name = "label23";
            this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // label36
            // 
            this.label36.AccessibleDescription = null;
            this.label36.AccessibleName = null;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Font = null;
            this.label36.Name = "label36";
            this.toolTip1.SetToolTip(this.label36, resources.GetString("label36.ToolTip"));
            // 
            // label37
            // 
            this.label37.AccessibleDescription = null;
            this.label37.AccessibleName = null;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Font = null;
            this.label37.Name = "label37";
            this.toolTip1.SetToolTip(this.label37, resources.GetString("label37.ToolTip"));
            // 
            // label39
            // 
            this.label39.AccessibleDescription = null;
            this.label39.AccessibleName = null;
            resources.ApplyResources(this.label39, "label39");
            this.label39.Font = null;
            this.label39.Name = "label39";
            this.toolTip1.SetToolTip(this.label39, resources.GetString("label39.ToolTip"));
            // 
            // ResumeaftPE
            // 
            this.ResumeaftPE.AccessibleDescription = null;
            this.ResumeaftPE.AccessibleName = null;
            resources.ApplyResources(this.ResumeaftPE, "ResumeaftPE");
            this.ResumeaftPE.BackgroundImage = null;
            this.ResumeaftPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumeaftPE.Font = null;
            this.ResumeaftPE.FormattingEnabled = true;
            this.ResumeaftPE.Items.AddRange(new object[] {
            resources.GetString("ResumeaftPE.Items"),
            resources.GetString("ResumeaftPE.Items1")});
            this.ResumeaftPE.Name = "ResumeaftPE";
            this.toolTip1.SetToolTip(this.ResumeaftPE, resources.GetString("ResumeaftPE.ToolTip"));
            // 
            // BusyCondition
            // 
            this.BusyCondition.AccessibleDescription = null;
            this.BusyCondition.AccessibleName = null;
            resources.ApplyResources(this.BusyCondition, "BusyCondition");
            this.BusyCondition.BackgroundImage = null;
            this.BusyCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BusyCondition.Font = null;
            this.BusyCondition.FormattingEnabled = true;
            this.BusyCondition.Items.AddRange(new object[] {
            resources.GetString("BusyCondition.Items"),
            resources.GetString("BusyCondition.Items1")});
            this.BusyCondition.Name = "BusyCondition";
            this.toolTip1.SetToolTip(this.BusyCondition, resources.GetString("BusyCondition.ToolTip"));
            // 
            // PowerONInfo
            // 
            this.PowerONInfo.AccessibleDescription = null;
            this.PowerONInfo.AccessibleName = null;
            resources.ApplyResources(this.PowerONInfo, "PowerONInfo");
            this.PowerONInfo.BackgroundImage = null;
            this.PowerONInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PowerONInfo.Font = null;
            this.PowerONInfo.FormattingEnabled = true;
            this.PowerONInfo.Items.AddRange(new object[] {
            resources.GetString("PowerONInfo.Items"),
            resources.GetString("PowerONInfo.Items1")});
            this.PowerONInfo.Name = "PowerONInfo";
            this.toolTip1.SetToolTip(this.PowerONInfo, resources.GetString("PowerONInfo.ToolTip"));
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Font = null;
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // AutoLength
            // 
            this.AutoLength.AccessibleDescription = null;
            this.AutoLength.AccessibleName = null;
            resources.ApplyResources(this.AutoLength, "AutoLength");
            this.AutoLength.BackgroundImage = null;
            this.AutoLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoLength.Font = null;
            this.AutoLength.FormattingEnabled = true;
            this.AutoLength.Items.AddRange(new object[] {
            resources.GetString("AutoLength.Items"),
            resources.GetString("AutoLength.Items1")});
            this.AutoLength.Name = "AutoLength";
            this.toolTip1.SetToolTip(this.AutoLength, resources.GetString("AutoLength.ToolTip"));
            // 
            // tabPage_hardware
            // 
            this.tabPage_hardware.AccessibleDescription = null;
            this.tabPage_hardware.AccessibleName = null;
            resources.ApplyResources(this.tabPage_hardware, "tabPage_hardware");
            this.tabPage_hardware.BackgroundImage = null;
            this.tabPage_hardware.Controls.Add(this.groupBox8);
            this.tabPage_hardware.Font = null;
            this.tabPage_hardware.Name = "tabPage_hardware";
            this.toolTip1.SetToolTip(this.tabPage_hardware, resources.GetString("tabPage_hardware.ToolTip"));
            this.tabPage_hardware.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.ResumeaftPE);
            this.groupBox8.Controls.Add(this.BusyCondition);
            this.groupBox8.Controls.Add(this.PowerONInfo);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.AutoLength);
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.label35);
            this.groupBox8.Controls.Add(this.PNESensor);
            this.groupBox8.Controls.Add(this.Buzzer);
            this.groupBox8.Controls.Add(this.OpenWPrinting);
            this.groupBox8.Controls.Add(this.BufferSize);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Font = null;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox8, resources.GetString("groupBox8.ToolTip"));
            // 
            // label30
            // 
            this.label30.AccessibleDescription = null;
            this.label30.AccessibleName = null;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Font = null;
            this.label30.Name = "label30";
            this.toolTip1.SetToolTip(this.label30, resources.GetString("label30.ToolTip"));
            // 
            // DmaControl
            // 
            this.DmaControl.AccessibleDescription = null;
            this.DmaControl.AccessibleName = null;
            resources.ApplyResources(this.DmaControl, "DmaControl");
            this.DmaControl.BackgroundImage = null;
            this.DmaControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DmaControl.Font = null;
            this.DmaControl.FormattingEnabled = true;
            this.DmaControl.Items.AddRange(new object[] {
            resources.GetString("DmaControl.Items"),
            resources.GetString("DmaControl.Items1")});
            this.DmaControl.Name = "DmaControl";
            this.toolTip1.SetToolTip(this.DmaControl, resources.GetString("DmaControl.ToolTip"));
            // 
            // CRmode
            // 
            this.CRmode.AccessibleDescription = null;
            this.CRmode.AccessibleName = null;
            resources.ApplyResources(this.CRmode, "CRmode");
            this.CRmode.BackgroundImage = null;
            this.CRmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CRmode.Font = null;
            this.CRmode.FormattingEnabled = true;
            this.CRmode.Items.AddRange(new object[] {
            resources.GetString("CRmode.Items"),
            resources.GetString("CRmode.Items1")});
            this.CRmode.Name = "CRmode";
            this.toolTip1.SetToolTip(this.CRmode, resources.GetString("CRmode.ToolTip"));
            // 
            // LinePitch
            // 
            this.LinePitch.AccessibleDescription = null;
            this.LinePitch.AccessibleName = null;
            resources.ApplyResources(this.LinePitch, "LinePitch");
            this.LinePitch.BackgroundImage = null;
            this.LinePitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LinePitch.Font = null;
            this.LinePitch.FormattingEnabled = true;
            this.LinePitch.Items.AddRange(new object[] {
            resources.GetString("LinePitch.Items"),
            resources.GetString("LinePitch.Items1")});
            this.LinePitch.Name = "LinePitch";
            this.toolTip1.SetToolTip(this.LinePitch, resources.GetString("LinePitch.ToolTip"));
            // 
            // PaperWidth
            // 
            this.PaperWidth.AccessibleDescription = null;
            this.PaperWidth.AccessibleName = null;
            resources.ApplyResources(this.PaperWidth, "PaperWidth");
            this.PaperWidth.BackgroundImage = null;
            this.PaperWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperWidth.Font = null;
            this.PaperWidth.FormattingEnabled = true;
            this.PaperWidth.Items.AddRange(new object[] {
            resources.GetString("PaperWidth.Items"),
            resources.GetString("PaperWidth.Items1"),
            resources.GetString("PaperWidth.Items2"),
            resources.GetString("PaperWidth.Items3"),
            resources.GetString("PaperWidth.Items4"),
            resources.GetString("PaperWidth.Items5"),
            resources.GetString("PaperWidth.Items6"),
            resources.GetString("PaperWidth.Items7")});
            this.PaperWidth.Name = "PaperWidth";
            this.toolTip1.SetToolTip(this.PaperWidth, resources.GetString("PaperWidth.ToolTip"));
            // 
            // SpoolPrint
            // 
            this.SpoolPrint.AccessibleDescription = null;
            this.SpoolPrint.AccessibleName = null;
            resources.ApplyResources(this.SpoolPrint, "SpoolPrint");
            this.SpoolPrint.BackgroundImage = null;
            this.SpoolPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpoolPrint.Font = null;
            this.SpoolPrint.FormattingEnabled = true;
            this.SpoolPrint.Items.AddRange(new object[] {
            resources.GetString("SpoolPrint.Items"),
            resources.GetString("SpoolPrint.Items1")});
            this.SpoolPrint.Name = "SpoolPrint";
            this.toolTip1.SetToolTip(this.SpoolPrint, resources.GetString("SpoolPrint.ToolTip"));
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // KindOfPaper
            // 
            this.KindOfPaper.AccessibleDescription = null;
            this.KindOfPaper.AccessibleName = null;
            resources.ApplyResources(this.KindOfPaper, "KindOfPaper");
            this.KindOfPaper.BackgroundImage = null;
            this.KindOfPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KindOfPaper.Font = null;
            this.KindOfPaper.FormattingEnabled = true;
            this.KindOfPaper.Items.AddRange(new object[] {
            resources.GetString("KindOfPaper.Items"),
            resources.GetString("KindOfPaper.Items1")});
            this.KindOfPaper.Name = "KindOfPaper";
            this.toolTip1.SetToolTip(this.KindOfPaper, resources.GetString("KindOfPaper.ToolTip"));
            // 
            // CBM1000Mode
            // 
            this.CBM1000Mode.AccessibleDescription = null;
            this.CBM1000Mode.AccessibleName = null;
            resources.ApplyResources(this.CBM1000Mode, "CBM1000Mode");
            this.CBM1000Mode.BackgroundImage = null;
            this.CBM1000Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBM1000Mode.Font = null;
            this.CBM1000Mode.FormattingEnabled = true;
            this.CBM1000Mode.Items.AddRange(new object[] {
            resources.GetString("CBM1000Mode.Items"),
            resources.GetString("CBM1000Mode.Items1")});
            this.CBM1000Mode.Name = "CBM1000Mode";
            this.toolTip1.SetToolTip(this.CBM1000Mode, resources.GetString("CBM1000Mode.ToolTip"));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.PaperWidth);
            this.groupBox2.Controls.Add(this.KindOfPaper);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // BaudRate
            // 
            this.BaudRate.AccessibleDescription = null;
            this.BaudRate.AccessibleName = null;
            resources.ApplyResources(this.BaudRate, "BaudRate");
            this.BaudRate.BackgroundImage = null;
            this.BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRate.Font = null;
            this.BaudRate.FormattingEnabled = true;
            this.BaudRate.Items.AddRange(new object[] {
            resources.GetString("BaudRate.Items"),
            resources.GetString("BaudRate.Items1"),
            resources.GetString("BaudRate.Items2"),
            resources.GetString("BaudRate.Items3"),
            resources.GetString("BaudRate.Items4"),
            resources.GetString("BaudRate.Items5"),
            resources.GetString("BaudRate.Items6")});
            this.BaudRate.Name = "BaudRate";
            this.toolTip1.SetToolTip(this.BaudRate, resources.GetString("BaudRate.ToolTip"));
            // 
            // InitSignal
            // 
            this.InitSignal.AccessibleDescription = null;
            this.InitSignal.AccessibleName = null;
            resources.ApplyResources(this.InitSignal, "InitSignal");
            this.InitSignal.BackgroundImage = null;
            this.InitSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InitSignal.Font = null;
            this.InitSignal.FormattingEnabled = true;
            this.InitSignal.Items.AddRange(new object[] {
            resources.GetString("InitSignal.Items"),
            resources.GetString("InitSignal.Items1")});
            this.InitSignal.Name = "InitSignal";
            this.toolTip1.SetToolTip(this.InitSignal, resources.GetString("InitSignal.ToolTip"));
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // label0
            // 
            this.label0.AccessibleDescription = null;
            this.label0.AccessibleName = null;
            resources.ApplyResources(this.label0, "label0");
            this.label0.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label0.Name = "label0";
            this.toolTip1.SetToolTip(this.label0, resources.GetString("label0.ToolTip"));
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage_print);
            this.tabControl1.Controls.Add(this.tabPage_InterFace);
            this.tabControl1.Controls.Add(this.tabPage_cutter);
            this.tabControl1.Controls.Add(this.tabPage_NvMemory);
            this.tabControl1.Controls.Add(this.tabPage_hardware);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            // 
            // tabPage_print
            // 
            this.tabPage_print.AccessibleDescription = null;
            this.tabPage_print.AccessibleName = null;
            resources.ApplyResources(this.tabPage_print, "tabPage_print");
            this.tabPage_print.BackgroundImage = null;
            this.tabPage_print.Controls.Add(this.groupBox3);
            this.tabPage_print.Controls.Add(this.groupBox2);
            this.tabPage_print.Controls.Add(this.groupBox1);
            this.tabPage_print.Font = null;
            this.tabPage_print.Name = "tabPage_print";
            this.toolTip1.SetToolTip(this.tabPage_print, resources.GetString("tabPage_print.ToolTip"));
            this.tabPage_print.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.FullColPrint);
            this.groupBox3.Controls.Add(this.CRmode);
            this.groupBox3.Controls.Add(this.LinePitch);
            this.groupBox3.Controls.Add(this.CBM1000Mode);
            this.groupBox3.Controls.Add(this.SpoolPrint);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // FullColPrint
            // 
            this.FullColPrint.AccessibleDescription = null;
            this.FullColPrint.AccessibleName = null;
            resources.ApplyResources(this.FullColPrint, "FullColPrint");
            this.FullColPrint.BackgroundImage = null;
            this.FullColPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FullColPrint.Font = null;
            this.FullColPrint.FormattingEnabled = true;
            this.FullColPrint.Items.AddRange(new object[] {
            resources.GetString("FullColPrint.Items"),
            resources.GetString("FullColPrint.Items1")});
            this.FullColPrint.Name = "FullColPrint";
            this.toolTip1.SetToolTip(this.FullColPrint, resources.GetString("FullColPrint.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.PrintSpeed);
            this.groupBox1.Controls.Add(this.PrintDensity);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // PrintSpeed
            // 
            this.PrintSpeed.AccessibleDescription = null;
            this.PrintSpeed.AccessibleName = null;
            resources.ApplyResources(this.PrintSpeed, "PrintSpeed");
            this.PrintSpeed.BackgroundImage = null;
            this.PrintSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrintSpeed.Font = null;
            this.PrintSpeed.FormattingEnabled = true;
            this.PrintSpeed.Items.AddRange(new object[] {
            resources.GetString("PrintSpeed.Items"),
            resources.GetString("PrintSpeed.Items1"),
            resources.GetString("PrintSpeed.Items2"),
            resources.GetString("PrintSpeed.Items3"),
            resources.GetString("PrintSpeed.Items4"),
            resources.GetString("PrintSpeed.Items5"),
            resources.GetString("PrintSpeed.Items6"),
            resources.GetString("PrintSpeed.Items7"),
            resources.GetString("PrintSpeed.Items8")});
            this.PrintSpeed.Name = "PrintSpeed";
            this.toolTip1.SetToolTip(this.PrintSpeed, resources.GetString("PrintSpeed.ToolTip"));
            // 
            // PrintDensity
            // 
            this.PrintDensity.AccessibleDescription = null;
            this.PrintDensity.AccessibleName = null;
            resources.ApplyResources(this.PrintDensity, "PrintDensity");
            this.PrintDensity.BackgroundImage = null;
            this.PrintDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrintDensity.Font = null;
            this.PrintDensity.FormattingEnabled = true;
            this.PrintDensity.Items.AddRange(new object[] {
            resources.GetString("PrintDensity.Items"),
            resources.GetString("PrintDensity.Items1"),
            resources.GetString("PrintDensity.Items2"),
            resources.GetString("PrintDensity.Items3"),
            resources.GetString("PrintDensity.Items4"),
            resources.GetString("PrintDensity.Items5"),
            resources.GetString("PrintDensity.Items6"),
            resources.GetString("PrintDensity.Items7"),
            resources.GetString("PrintDensity.Items8"),
            resources.GetString("PrintDensity.Items9"),
            resources.GetString("PrintDensity.Items10"),
            resources.GetString("PrintDensity.Items11"),
            resources.GetString("PrintDensity.Items12"),
            resources.GetString("PrintDensity.Items13"),
            resources.GetString("PrintDensity.Items14")});
            this.PrintDensity.Name = "PrintDensity";
            this.toolTip1.SetToolTip(this.PrintDensity, resources.GetString("PrintDensity.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // tabPage_InterFace
            // 
            this.tabPage_InterFace.AccessibleDescription = null;
            this.tabPage_InterFace.AccessibleName = null;
            resources.ApplyResources(this.tabPage_InterFace, "tabPage_InterFace");
            this.tabPage_InterFace.BackgroundImage = null;
            this.tabPage_InterFace.Controls.Add(this.groupBox4);
            this.tabPage_InterFace.Controls.Add(this.groupBox5);
            this.tabPage_InterFace.Font = null;
            this.tabPage_InterFace.Name = "tabPage_InterFace";
            this.toolTip1.SetToolTip(this.tabPage_InterFace, resources.GetString("tabPage_InterFace.ToolTip"));
            this.tabPage_InterFace.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.FaultCondition);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.ReceiveError);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.USBMode);
            this.groupBox4.Controls.Add(this.VComFlowControl);
            this.groupBox4.Controls.Add(this.InputBufferFull);
            this.groupBox4.Controls.Add(this.Parallel31Pin);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.AckPosition);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // FaultCondition
            // 
            this.FaultCondition.AccessibleDescription = null;
            this.FaultCondition.AccessibleName = null;
            resources.ApplyResources(this.FaultCondition, "FaultCondition");
            this.FaultCondition.BackgroundImage = null;
            this.FaultCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FaultCondition.Font = null;
            this.FaultCondition.FormattingEnabled = true;
            this.FaultCondition.Items.AddRange(new object[] {
            resources.GetString("FaultCondition.Items"),
            resources.GetString("FaultCondition.Items1")});
            this.FaultCondition.Name = "FaultCondition";
            this.toolTip1.SetToolTip(this.FaultCondition, resources.GetString("FaultCondition.ToolTip"));
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // ReceiveError
            // 
            this.ReceiveError.AccessibleDescription = null;
            this.ReceiveError.AccessibleName = null;
            resources.ApplyResources(this.ReceiveError, "ReceiveError");
            this.ReceiveError.BackgroundImage = null;
            this.ReceiveError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReceiveError.Font = null;
            this.ReceiveError.FormattingEnabled = true;
            this.ReceiveError.Items.AddRange(new object[] {
            resources.GetString("ReceiveError.Items"),
            resources.GetString("ReceiveError.Items1")});
            this.ReceiveError.Name = "ReceiveError";
            this.toolTip1.SetToolTip(this.ReceiveError, resources.GetString("ReceiveError.ToolTip"));
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Font = null;
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Font = null;
            this.label26.Name = "label26";
            this.toolTip1.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Font = null;
            this.label28.Name = "label28";
            this.toolTip1.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            // 
            // USBMode
            // 
            this.USBMode.AccessibleDescription = null;
            this.USBMode.AccessibleName = null;
            resources.ApplyResources(this.USBMode, "USBMode");
            this.USBMode.BackgroundImage = null;
            this.USBMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.USBMode.Font = null;
            this.USBMode.FormattingEnabled = true;
            this.USBMode.Items.AddRange(new object[] {
            resources.GetString("USBMode.Items"),
            resources.GetString("USBMode.Items1")});
            this.USBMode.Name = "USBMode";
            this.toolTip1.SetToolTip(this.USBMode, resources.GetString("USBMode.ToolTip"));
            // 
            // VComFlowControl
            // 
            this.VComFlowControl.AccessibleDescription = null;
            this.VComFlowControl.AccessibleName = null;
            resources.ApplyResources(this.VComFlowControl, "VComFlowControl");
            this.VComFlowControl.BackgroundImage = null;
            this.VComFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VComFlowControl.Font = null;
            this.VComFlowControl.FormattingEnabled = true;
            this.VComFlowControl.Items.AddRange(new object[] {
            resources.GetString("VComFlowControl.Items"),
            resources.GetString("VComFlowControl.Items1"),
            resources.GetString("VComFlowControl.Items2")});
            this.VComFlowControl.Name = "VComFlowControl";
            this.toolTip1.SetToolTip(this.VComFlowControl, resources.GetString("VComFlowControl.ToolTip"));
            // 
            // InputBufferFull
            // 
            this.InputBufferFull.AccessibleDescription = null;
            this.InputBufferFull.AccessibleName = null;
            resources.ApplyResources(this.InputBufferFull, "InputBufferFull");
            this.InputBufferFull.BackgroundImage = null;
            this.InputBufferFull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputBufferFull.Font = null;
            this.InputBufferFull.FormattingEnabled = true;
            this.InputBufferFull.Items.AddRange(new object[] {
            resources.GetString("InputBufferFull.Items"),
            resources.GetString("InputBufferFull.Items1"),
            resources.GetString("InputBufferFull.Items2"),
            resources.GetString("InputBufferFull.Items3")});
            this.InputBufferFull.Name = "InputBufferFull";
            this.toolTip1.SetToolTip(this.InputBufferFull, resources.GetString("InputBufferFull.ToolTip"));
            // 
            // Parallel31Pin
            // 
            this.Parallel31Pin.AccessibleDescription = null;
            this.Parallel31Pin.AccessibleName = null;
            resources.ApplyResources(this.Parallel31Pin, "Parallel31Pin");
            this.Parallel31Pin.BackgroundImage = null;
            this.Parallel31Pin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Parallel31Pin.Font = null;
            this.Parallel31Pin.FormattingEnabled = true;
            this.Parallel31Pin.Items.AddRange(new object[] {
            resources.GetString("Parallel31Pin.Items"),
            resources.GetString("Parallel31Pin.Items1")});
            this.Parallel31Pin.Name = "Parallel31Pin";
            this.toolTip1.SetToolTip(this.Parallel31Pin, resources.GetString("Parallel31Pin.ToolTip"));
            // 
            // label29
            // 
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Font = null;
            this.label29.Name = "label29";
            this.toolTip1.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            // 
            // AckPosition
            // 
            this.AckPosition.AccessibleDescription = null;
            this.AckPosition.AccessibleName = null;
            resources.ApplyResources(this.AckPosition, "AckPosition");
            this.AckPosition.BackgroundImage = null;
            this.AckPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AckPosition.Font = null;
            this.AckPosition.FormattingEnabled = true;
            this.AckPosition.Items.AddRange(new object[] {
            resources.GetString("AckPosition.Items"),
            resources.GetString("AckPosition.Items1"),
            resources.GetString("AckPosition.Items2")});
            this.AckPosition.Name = "AckPosition";
            this.toolTip1.SetToolTip(this.AckPosition, resources.GetString("AckPosition.ToolTip"));
            // 
            // label31
            // 
            this.label31.AccessibleDescription = null;
            this.label31.AccessibleName = null;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Font = null;
            this.label31.Name = "label31";
            this.toolTip1.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.BaudRate);
            this.groupBox5.Controls.Add(this.InitSignal);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.DmaControl);
            this.groupBox5.Controls.Add(this.DSRSignal);
            this.groupBox5.Controls.Add(this.DataLength);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.FlowControl);
            this.groupBox5.Controls.Add(this.Patiry);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // button_send
            // 
            this.button_send.AccessibleDescription = null;
            this.button_send.AccessibleName = null;
            resources.ApplyResources(this.button_send, "button_send");
            this.button_send.BackgroundImage = null;
            this.button_send.Name = "button_send";
            this.toolTip1.SetToolTip(this.button_send, resources.GetString("button_send.ToolTip"));
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // button_default
            // 
            this.button_default.AccessibleDescription = null;
            this.button_default.AccessibleName = null;
            resources.ApplyResources(this.button_default, "button_default");
            this.button_default.BackgroundImage = null;
            this.button_default.Name = "button_default";
            this.toolTip1.SetToolTip(this.button_default, resources.GetString("button_default.ToolTip"));
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // button_recv
            // 
            this.button_recv.AccessibleDescription = null;
            this.button_recv.AccessibleName = null;
            resources.ApplyResources(this.button_recv, "button_recv");
            this.button_recv.BackgroundImage = null;
            this.button_recv.Name = "button_recv";
            this.toolTip1.SetToolTip(this.button_recv, resources.GetString("button_recv.ToolTip"));
            this.button_recv.UseVisualStyleBackColor = true;
            this.button_recv.Click += new System.EventHandler(this.button_recv_Click);
            // 
            // Set_CT_S2000
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label0);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.button_recv);
            this.Name = "Set_CT_S2000";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.Set_CT_S2000_Load);
            this.NvGorupBox.ResumeLayout(false);
            this.NvGorupBox.PerformLayout();
            this.tabPage_NvMemory.ResumeLayout(false);
            this.tabPage_NvMemory.PerformLayout();
            this.tabPage_cutter.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage_hardware.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_print.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_InterFace.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox FeedCutAtTOF;
        private System.Windows.Forms.ComboBox FullCutCmd;
        private System.Windows.Forms.GroupBox NvGorupBox;
        private System.Windows.Forms.ComboBox NvMemorySize;
        private System.Windows.Forms.Label NvMemorySizeLabel;
        private System.Windows.Forms.Label NvGraphicsMemorySizeLabel;
        private System.Windows.Forms.ComboBox NvGraphicsMemorySize;
        private System.Windows.Forms.TabPage tabPage_NvMemory;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox ResumCttrErr;
        private System.Windows.Forms.ComboBox AutoCutter;
        private System.Windows.Forms.ComboBox DSRSignal;
        private System.Windows.Forms.ComboBox DataLength;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPage_cutter;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox FlowControl;
        private System.Windows.Forms.ComboBox Patiry;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox PNESensor;
        private System.Windows.Forms.ComboBox Buzzer;
        private System.Windows.Forms.ComboBox OpenWPrinting;
        private System.Windows.Forms.ComboBox BufferSize;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox ResumeaftPE;
        private System.Windows.Forms.ComboBox BusyCondition;
        private System.Windows.Forms.ComboBox PowerONInfo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox AutoLength;
        private System.Windows.Forms.TabPage tabPage_hardware;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox DmaControl;
        private System.Windows.Forms.ComboBox CRmode;
        private System.Windows.Forms.ComboBox LinePitch;
        private System.Windows.Forms.ComboBox PaperWidth;
        private System.Windows.Forms.ComboBox SpoolPrint;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox KindOfPaper;
        private System.Windows.Forms.ComboBox CBM1000Mode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox BaudRate;
        private System.Windows.Forms.ComboBox InitSignal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_print;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox FullColPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox PrintSpeed;
        private System.Windows.Forms.ComboBox PrintDensity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage_InterFace;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox ReceiveError;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox USBMode;
        private System.Windows.Forms.ComboBox VComFlowControl;
        private System.Windows.Forms.ComboBox InputBufferFull;
        private System.Windows.Forms.ComboBox Parallel31Pin;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox AckPosition;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_send;
        private System.Windows.Forms.Button button_default;
        private System.Windows.Forms.Button button_recv;
        private System.Windows.Forms.CheckBox SendNV;
        private System.Windows.Forms.ComboBox FaultCondition;
        private System.Windows.Forms.Label label6;
    }
}
