namespace CPPUTIL
{
    partial class Set_CT_S801
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_CT_S801));
            this.label27 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.FeedCutAtTOF = new System.Windows.Forms.ComboBox();
            this.FullCutCmd = new System.Windows.Forms.ComboBox();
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
            this.tabPage_NvMemory = new System.Windows.Forms.TabPage();
            this.SendNV = new System.Windows.Forms.CheckBox();
            this.NvGorupBox = new System.Windows.Forms.GroupBox();
            this.NvMemorySize = new System.Windows.Forms.ComboBox();
            this.NvMemorySizeLabel = new System.Windows.Forms.Label();
            this.NvGraphicsMemorySize = new System.Windows.Forms.ComboBox();
            this.NvGraphicsMemorySizeLabel = new System.Windows.Forms.Label();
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
            this.tabPage_cutter.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage_NvMemory.SuspendLayout();
            this.NvGorupBox.SuspendLayout();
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
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // FeedCutAtTOF
            // 
            this.FeedCutAtTOF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FeedCutAtTOF.FormattingEnabled = true;
            this.FeedCutAtTOF.Items.AddRange(new object[] {
            resources.GetString("FeedCutAtTOF.Items"),
            resources.GetString("FeedCutAtTOF.Items1")});
            resources.ApplyResources(this.FeedCutAtTOF, "FeedCutAtTOF");
            this.FeedCutAtTOF.Name = "FeedCutAtTOF";
            this.toolTip1.SetToolTip(this.FeedCutAtTOF, resources.GetString("FeedCutAtTOF.ToolTip"));
            // 
            // FullCutCmd
            // 
            this.FullCutCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FullCutCmd.FormattingEnabled = true;
            this.FullCutCmd.Items.AddRange(new object[] {
            resources.GetString("FullCutCmd.Items"),
            resources.GetString("FullCutCmd.Items1")});
            resources.ApplyResources(this.FullCutCmd, "FullCutCmd");
            this.FullCutCmd.Name = "FullCutCmd";
            this.toolTip1.SetToolTip(this.FullCutCmd, resources.GetString("FullCutCmd.ToolTip"));
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // ResumCttrErr
            // 
            this.ResumCttrErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumCttrErr.FormattingEnabled = true;
            this.ResumCttrErr.Items.AddRange(new object[] {
            resources.GetString("ResumCttrErr.Items"),
            resources.GetString("ResumCttrErr.Items1")});
            resources.ApplyResources(this.ResumCttrErr, "ResumCttrErr");
            this.ResumCttrErr.Name = "ResumCttrErr";
            this.toolTip1.SetToolTip(this.ResumCttrErr, resources.GetString("ResumCttrErr.ToolTip"));
            // 
            // AutoCutter
            // 
            this.AutoCutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoCutter.FormattingEnabled = true;
            this.AutoCutter.Items.AddRange(new object[] {
            resources.GetString("AutoCutter.Items"),
            resources.GetString("AutoCutter.Items1")});
            resources.ApplyResources(this.AutoCutter, "AutoCutter");
            this.AutoCutter.Name = "AutoCutter";
            this.toolTip1.SetToolTip(this.AutoCutter, resources.GetString("AutoCutter.ToolTip"));
            // 
            // DSRSignal
            // 
            this.DSRSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DSRSignal.FormattingEnabled = true;
            this.DSRSignal.Items.AddRange(new object[] {
            resources.GetString("DSRSignal.Items"),
            resources.GetString("DSRSignal.Items1")});
            resources.ApplyResources(this.DSRSignal, "DSRSignal");
            this.DSRSignal.Name = "DSRSignal";
            this.toolTip1.SetToolTip(this.DSRSignal, resources.GetString("DSRSignal.ToolTip"));
            // 
            // DataLength
            // 
            this.DataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataLength.FormattingEnabled = true;
            this.DataLength.Items.AddRange(new object[] {
            resources.GetString("DataLength.Items"),
            resources.GetString("DataLength.Items1")});
            resources.ApplyResources(this.DataLength, "DataLength");
            this.DataLength.Name = "DataLength";
            this.toolTip1.SetToolTip(this.DataLength, resources.GetString("DataLength.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tabPage_cutter
            // 
            this.tabPage_cutter.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage_cutter, "tabPage_cutter");
            this.tabPage_cutter.Name = "tabPage_cutter";
            this.tabPage_cutter.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.AutoCutter);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.FeedCutAtTOF);
            this.groupBox6.Controls.Add(this.FullCutCmd);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.ResumCttrErr);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // FlowControl
            // 
            this.FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FlowControl.FormattingEnabled = true;
            this.FlowControl.Items.AddRange(new object[] {
            resources.GetString("FlowControl.Items"),
            resources.GetString("FlowControl.Items1")});
            resources.ApplyResources(this.FlowControl, "FlowControl");
            this.FlowControl.Name = "FlowControl";
            this.toolTip1.SetToolTip(this.FlowControl, resources.GetString("FlowControl.ToolTip"));
            // 
            // Patiry
            // 
            this.Patiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Patiry.FormattingEnabled = true;
            this.Patiry.Items.AddRange(new object[] {
            resources.GetString("Patiry.Items"),
            resources.GetString("Patiry.Items1"),
            resources.GetString("Patiry.Items2")});
            resources.ApplyResources(this.Patiry, "Patiry");
            this.Patiry.Name = "Patiry";
            this.toolTip1.SetToolTip(this.Patiry, resources.GetString("Patiry.ToolTip"));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // PNESensor
            // 
            this.PNESensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNESensor.FormattingEnabled = true;
            this.PNESensor.Items.AddRange(new object[] {
            resources.GetString("PNESensor.Items"),
            resources.GetString("PNESensor.Items1")});
            resources.ApplyResources(this.PNESensor, "PNESensor");
            this.PNESensor.Name = "PNESensor";
            this.toolTip1.SetToolTip(this.PNESensor, resources.GetString("PNESensor.ToolTip"));
            // 
            // Buzzer
            // 
            this.Buzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Buzzer.FormattingEnabled = true;
            this.Buzzer.Items.AddRange(new object[] {
            resources.GetString("Buzzer.Items"),
            resources.GetString("Buzzer.Items1")});
            resources.ApplyResources(this.Buzzer, "Buzzer");
            this.Buzzer.Name = "Buzzer";
            this.toolTip1.SetToolTip(this.Buzzer, resources.GetString("Buzzer.ToolTip"));
            // 
            // OpenWPrinting
            // 
            this.OpenWPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OpenWPrinting.FormattingEnabled = true;
            this.OpenWPrinting.Items.AddRange(new object[] {
            resources.GetString("OpenWPrinting.Items"),
            resources.GetString("OpenWPrinting.Items1")});
            resources.ApplyResources(this.OpenWPrinting, "OpenWPrinting");
            this.OpenWPrinting.Name = "OpenWPrinting";
            this.toolTip1.SetToolTip(this.OpenWPrinting, resources.GetString("OpenWPrinting.ToolTip"));
            // 
            // BufferSize
            // 
            this.BufferSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BufferSize.FormattingEnabled = true;
            this.BufferSize.Items.AddRange(new object[] {
            resources.GetString("BufferSize.Items"),
            resources.GetString("BufferSize.Items1")});
            resources.ApplyResources(this.BufferSize, "BufferSize");
            this.BufferSize.Name = "BufferSize";
            this.toolTip1.SetToolTip(this.BufferSize, resources.GetString("BufferSize.ToolTip"));
            this.BufferSize.SelectedIndexChanged += new System.EventHandler(this.BufferSize_SelectedIndexChanged);
            this.BufferSize.Click += new System.EventHandler(this.BufferSize_SelectedIndexChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // ResumeaftPE
            // 
            this.ResumeaftPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumeaftPE.FormattingEnabled = true;
            this.ResumeaftPE.Items.AddRange(new object[] {
            resources.GetString("ResumeaftPE.Items"),
            resources.GetString("ResumeaftPE.Items1")});
            resources.ApplyResources(this.ResumeaftPE, "ResumeaftPE");
            this.ResumeaftPE.Name = "ResumeaftPE";
            this.toolTip1.SetToolTip(this.ResumeaftPE, resources.GetString("ResumeaftPE.ToolTip"));
            // 
            // BusyCondition
            // 
            this.BusyCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BusyCondition.FormattingEnabled = true;
            this.BusyCondition.Items.AddRange(new object[] {
            resources.GetString("BusyCondition.Items"),
            resources.GetString("BusyCondition.Items1")});
            resources.ApplyResources(this.BusyCondition, "BusyCondition");
            this.BusyCondition.Name = "BusyCondition";
            this.toolTip1.SetToolTip(this.BusyCondition, resources.GetString("BusyCondition.ToolTip"));
            // 
            // PowerONInfo
            // 
            this.PowerONInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PowerONInfo.FormattingEnabled = true;
            this.PowerONInfo.Items.AddRange(new object[] {
            resources.GetString("PowerONInfo.Items"),
            resources.GetString("PowerONInfo.Items1")});
            resources.ApplyResources(this.PowerONInfo, "PowerONInfo");
            this.PowerONInfo.Name = "PowerONInfo";
            this.toolTip1.SetToolTip(this.PowerONInfo, resources.GetString("PowerONInfo.ToolTip"));
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // AutoLength
            // 
            this.AutoLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoLength.FormattingEnabled = true;
            this.AutoLength.Items.AddRange(new object[] {
            resources.GetString("AutoLength.Items"),
            resources.GetString("AutoLength.Items1")});
            resources.ApplyResources(this.AutoLength, "AutoLength");
            this.AutoLength.Name = "AutoLength";
            this.toolTip1.SetToolTip(this.AutoLength, resources.GetString("AutoLength.ToolTip"));
            // 
            // tabPage_NvMemory
            // 
            this.tabPage_NvMemory.Controls.Add(this.SendNV);
            this.tabPage_NvMemory.Controls.Add(this.NvGorupBox);
            resources.ApplyResources(this.tabPage_NvMemory, "tabPage_NvMemory");
            this.tabPage_NvMemory.Name = "tabPage_NvMemory";
            this.tabPage_NvMemory.UseVisualStyleBackColor = true;
            // 
            // SendNV
            // 
            resources.ApplyResources(this.SendNV, "SendNV");
            this.SendNV.Name = "SendNV";
            this.SendNV.UseVisualStyleBackColor = true;
            this.SendNV.CheckedChanged += new System.EventHandler(this.SendNV_CheckedChanged);
            // 
            // NvGorupBox
            // 
            this.NvGorupBox.Controls.Add(this.NvMemorySize);
            this.NvGorupBox.Controls.Add(this.NvMemorySizeLabel);
            this.NvGorupBox.Controls.Add(this.NvGraphicsMemorySizeLabel);
            this.NvGorupBox.Controls.Add(this.NvGraphicsMemorySize);
            resources.ApplyResources(this.NvGorupBox, "NvGorupBox");
            this.NvGorupBox.Name = "NvGorupBox";
            this.NvGorupBox.TabStop = false;
            // 
            // NvMemorySize
            // 
            this.NvMemorySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NvMemorySize.FormattingEnabled = true;
            this.NvMemorySize.Items.AddRange(new object[] {
            resources.GetString("NvMemorySize.Items"),
            resources.GetString("NvMemorySize.Items1"),
            resources.GetString("NvMemorySize.Items2"),
            resources.GetString("NvMemorySize.Items3")});
            resources.ApplyResources(this.NvMemorySize, "NvMemorySize");
            this.NvMemorySize.Name = "NvMemorySize";
            this.toolTip1.SetToolTip(this.NvMemorySize, resources.GetString("NvMemorySize.ToolTip"));
            // 
            // NvMemorySizeLabel
            // 
            resources.ApplyResources(this.NvMemorySizeLabel, "NvMemorySizeLabel");
            this.NvMemorySizeLabel.Name = "NvMemorySizeLabel";
            // 
            // NvGraphicsMemorySizeLabel
            // 
            resources.ApplyResources(this.NvGraphicsMemorySizeLabel, "NvGraphicsMemorySizeLabel");
            this.NvGraphicsMemorySizeLabel.Name = "NvGraphicsMemorySizeLabel";
            // 
            // NvGraphicsMemorySize
            // 
            this.NvGraphicsMemorySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NvGraphicsMemorySize.FormattingEnabled = true;
            this.NvGraphicsMemorySize.Items.AddRange(new object[] {
            resources.GetString("NvGraphicsMemorySize.Items"),
            resources.GetString("NvGraphicsMemorySize.Items1"),
            resources.GetString("NvGraphicsMemorySize.Items2"),
            resources.GetString("NvGraphicsMemorySize.Items3"),
            resources.GetString("NvGraphicsMemorySize.Items4"),
            resources.GetString("NvGraphicsMemorySize.Items5"),
            resources.GetString("NvGraphicsMemorySize.Items6")});
            resources.ApplyResources(this.NvGraphicsMemorySize, "NvGraphicsMemorySize");
            this.NvGraphicsMemorySize.Name = "NvGraphicsMemorySize";
            this.toolTip1.SetToolTip(this.NvGraphicsMemorySize, resources.GetString("NvGraphicsMemorySize.ToolTip"));
            // 
            // tabPage_hardware
            // 
            this.tabPage_hardware.Controls.Add(this.groupBox8);
            resources.ApplyResources(this.tabPage_hardware, "tabPage_hardware");
            this.tabPage_hardware.Name = "tabPage_hardware";
            this.tabPage_hardware.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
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
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // DmaControl
            // 
            this.DmaControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DmaControl.FormattingEnabled = true;
            this.DmaControl.Items.AddRange(new object[] {
            resources.GetString("DmaControl.Items"),
            resources.GetString("DmaControl.Items1")});
            resources.ApplyResources(this.DmaControl, "DmaControl");
            this.DmaControl.Name = "DmaControl";
            this.toolTip1.SetToolTip(this.DmaControl, resources.GetString("DmaControl.ToolTip"));
            // 
            // CRmode
            // 
            this.CRmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CRmode.FormattingEnabled = true;
            this.CRmode.Items.AddRange(new object[] {
            resources.GetString("CRmode.Items"),
            resources.GetString("CRmode.Items1")});
            resources.ApplyResources(this.CRmode, "CRmode");
            this.CRmode.Name = "CRmode";
            this.toolTip1.SetToolTip(this.CRmode, resources.GetString("CRmode.ToolTip"));
            // 
            // LinePitch
            // 
            this.LinePitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LinePitch.FormattingEnabled = true;
            this.LinePitch.Items.AddRange(new object[] {
            resources.GetString("LinePitch.Items"),
            resources.GetString("LinePitch.Items1")});
            resources.ApplyResources(this.LinePitch, "LinePitch");
            this.LinePitch.Name = "LinePitch";
            this.toolTip1.SetToolTip(this.LinePitch, resources.GetString("LinePitch.ToolTip"));
            // 
            // PaperWidth
            // 
            this.PaperWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.ApplyResources(this.PaperWidth, "PaperWidth");
            this.PaperWidth.Name = "PaperWidth";
            this.toolTip1.SetToolTip(this.PaperWidth, resources.GetString("PaperWidth.ToolTip"));
            // 
            // SpoolPrint
            // 
            this.SpoolPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpoolPrint.FormattingEnabled = true;
            this.SpoolPrint.Items.AddRange(new object[] {
            resources.GetString("SpoolPrint.Items"),
            resources.GetString("SpoolPrint.Items1")});
            resources.ApplyResources(this.SpoolPrint, "SpoolPrint");
            this.SpoolPrint.Name = "SpoolPrint";
            this.toolTip1.SetToolTip(this.SpoolPrint, resources.GetString("SpoolPrint.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // KindOfPaper
            // 
            this.KindOfPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KindOfPaper.FormattingEnabled = true;
            this.KindOfPaper.Items.AddRange(new object[] {
            resources.GetString("KindOfPaper.Items"),
            resources.GetString("KindOfPaper.Items1")});
            resources.ApplyResources(this.KindOfPaper, "KindOfPaper");
            this.KindOfPaper.Name = "KindOfPaper";
            this.toolTip1.SetToolTip(this.KindOfPaper, resources.GetString("KindOfPaper.ToolTip"));
            // 
            // CBM1000Mode
            // 
            this.CBM1000Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBM1000Mode.FormattingEnabled = true;
            this.CBM1000Mode.Items.AddRange(new object[] {
            resources.GetString("CBM1000Mode.Items"),
            resources.GetString("CBM1000Mode.Items1")});
            resources.ApplyResources(this.CBM1000Mode, "CBM1000Mode");
            this.CBM1000Mode.Name = "CBM1000Mode";
            this.toolTip1.SetToolTip(this.CBM1000Mode, resources.GetString("CBM1000Mode.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PaperWidth);
            this.groupBox2.Controls.Add(this.KindOfPaper);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // BaudRate
            // 
            this.BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRate.FormattingEnabled = true;
            this.BaudRate.Items.AddRange(new object[] {
            resources.GetString("BaudRate.Items"),
            resources.GetString("BaudRate.Items1"),
            resources.GetString("BaudRate.Items2"),
            resources.GetString("BaudRate.Items3"),
            resources.GetString("BaudRate.Items4"),
            resources.GetString("BaudRate.Items5"),
            resources.GetString("BaudRate.Items6")});
            resources.ApplyResources(this.BaudRate, "BaudRate");
            this.BaudRate.Name = "BaudRate";
            this.toolTip1.SetToolTip(this.BaudRate, resources.GetString("BaudRate.ToolTip"));
            // 
            // InitSignal
            // 
            this.InitSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InitSignal.FormattingEnabled = true;
            this.InitSignal.Items.AddRange(new object[] {
            resources.GetString("InitSignal.Items"),
            resources.GetString("InitSignal.Items1")});
            resources.ApplyResources(this.InitSignal, "InitSignal");
            this.InitSignal.Name = "InitSignal";
            this.toolTip1.SetToolTip(this.InitSignal, resources.GetString("InitSignal.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label0
            // 
            resources.ApplyResources(this.label0, "label0");
            this.label0.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label0.Name = "label0";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_print);
            this.tabControl1.Controls.Add(this.tabPage_InterFace);
            this.tabControl1.Controls.Add(this.tabPage_cutter);
            this.tabControl1.Controls.Add(this.tabPage_NvMemory);
            this.tabControl1.Controls.Add(this.tabPage_hardware);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_print
            // 
            this.tabPage_print.Controls.Add(this.groupBox3);
            this.tabPage_print.Controls.Add(this.groupBox2);
            this.tabPage_print.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage_print, "tabPage_print");
            this.tabPage_print.Name = "tabPage_print";
            this.tabPage_print.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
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
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // FullColPrint
            // 
            this.FullColPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FullColPrint.FormattingEnabled = true;
            this.FullColPrint.Items.AddRange(new object[] {
            resources.GetString("FullColPrint.Items"),
            resources.GetString("FullColPrint.Items1")});
            resources.ApplyResources(this.FullColPrint, "FullColPrint");
            this.FullColPrint.Name = "FullColPrint";
            this.toolTip1.SetToolTip(this.FullColPrint, resources.GetString("FullColPrint.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PrintSpeed);
            this.groupBox1.Controls.Add(this.PrintDensity);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // PrintSpeed
            // 
            this.PrintSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.ApplyResources(this.PrintSpeed, "PrintSpeed");
            this.PrintSpeed.Name = "PrintSpeed";
            this.toolTip1.SetToolTip(this.PrintSpeed, resources.GetString("PrintSpeed.ToolTip"));
            // 
            // PrintDensity
            // 
            this.PrintDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.ApplyResources(this.PrintDensity, "PrintDensity");
            this.PrintDensity.Name = "PrintDensity";
            this.toolTip1.SetToolTip(this.PrintDensity, resources.GetString("PrintDensity.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabPage_InterFace
            // 
            this.tabPage_InterFace.Controls.Add(this.groupBox4);
            this.tabPage_InterFace.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.tabPage_InterFace, "tabPage_InterFace");
            this.tabPage_InterFace.Name = "tabPage_InterFace";
            this.tabPage_InterFace.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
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
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // ReceiveError
            // 
            this.ReceiveError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReceiveError.FormattingEnabled = true;
            this.ReceiveError.Items.AddRange(new object[] {
            resources.GetString("ReceiveError.Items"),
            resources.GetString("ReceiveError.Items1")});
            resources.ApplyResources(this.ReceiveError, "ReceiveError");
            this.ReceiveError.Name = "ReceiveError";
            this.toolTip1.SetToolTip(this.ReceiveError, resources.GetString("ReceiveError.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // USBMode
            // 
            this.USBMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.USBMode.FormattingEnabled = true;
            this.USBMode.Items.AddRange(new object[] {
            resources.GetString("USBMode.Items"),
            resources.GetString("USBMode.Items1")});
            resources.ApplyResources(this.USBMode, "USBMode");
            this.USBMode.Name = "USBMode";
            this.toolTip1.SetToolTip(this.USBMode, resources.GetString("USBMode.ToolTip"));
            // 
            // VComFlowControl
            // 
            this.VComFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VComFlowControl.FormattingEnabled = true;
            this.VComFlowControl.Items.AddRange(new object[] {
            resources.GetString("VComFlowControl.Items"),
            resources.GetString("VComFlowControl.Items1"),
            resources.GetString("VComFlowControl.Items2")});
            resources.ApplyResources(this.VComFlowControl, "VComFlowControl");
            this.VComFlowControl.Name = "VComFlowControl";
            this.toolTip1.SetToolTip(this.VComFlowControl, resources.GetString("VComFlowControl.ToolTip"));
            // 
            // InputBufferFull
            // 
            this.InputBufferFull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputBufferFull.FormattingEnabled = true;
            this.InputBufferFull.Items.AddRange(new object[] {
            resources.GetString("InputBufferFull.Items"),
            resources.GetString("InputBufferFull.Items1"),
            resources.GetString("InputBufferFull.Items2"),
            resources.GetString("InputBufferFull.Items3")});
            resources.ApplyResources(this.InputBufferFull, "InputBufferFull");
            this.InputBufferFull.Name = "InputBufferFull";
            this.toolTip1.SetToolTip(this.InputBufferFull, resources.GetString("InputBufferFull.ToolTip"));
            // 
            // Parallel31Pin
            // 
            this.Parallel31Pin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Parallel31Pin.FormattingEnabled = true;
            this.Parallel31Pin.Items.AddRange(new object[] {
            resources.GetString("Parallel31Pin.Items"),
            resources.GetString("Parallel31Pin.Items1")});
            resources.ApplyResources(this.Parallel31Pin, "Parallel31Pin");
            this.Parallel31Pin.Name = "Parallel31Pin";
            this.toolTip1.SetToolTip(this.Parallel31Pin, resources.GetString("Parallel31Pin.ToolTip"));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // AckPosition
            // 
            this.AckPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AckPosition.FormattingEnabled = true;
            this.AckPosition.Items.AddRange(new object[] {
            resources.GetString("AckPosition.Items"),
            resources.GetString("AckPosition.Items1"),
            resources.GetString("AckPosition.Items2")});
            resources.ApplyResources(this.AckPosition, "AckPosition");
            this.AckPosition.Name = "AckPosition";
            this.toolTip1.SetToolTip(this.AckPosition, resources.GetString("AckPosition.ToolTip"));
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // groupBox5
            // 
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
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_send
            // 
            resources.ApplyResources(this.button_send, "button_send");
            this.button_send.Name = "button_send";
            this.toolTip1.SetToolTip(this.button_send, resources.GetString("button_send.ToolTip"));
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // button_default
            // 
            resources.ApplyResources(this.button_default, "button_default");
            this.button_default.Name = "button_default";
            this.toolTip1.SetToolTip(this.button_default, resources.GetString("button_default.ToolTip"));
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // button_recv
            // 
            resources.ApplyResources(this.button_recv, "button_recv");
            this.button_recv.Name = "button_recv";
            this.toolTip1.SetToolTip(this.button_recv, resources.GetString("button_recv.ToolTip"));
            this.button_recv.UseVisualStyleBackColor = true;
            this.button_recv.Click += new System.EventHandler(this.button_recv_Click);
            // 
            // Set_CT_S801
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label0);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.button_recv);
            this.Name = "Set_CT_S801";
            this.Load += new System.EventHandler(this.Set_CT_S801_Load);
            this.tabPage_cutter.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage_NvMemory.ResumeLayout(false);
            this.tabPage_NvMemory.PerformLayout();
            this.NvGorupBox.ResumeLayout(false);
            this.NvGorupBox.PerformLayout();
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
        private System.Windows.Forms.TabPage tabPage_NvMemory;
        private System.Windows.Forms.CheckBox SendNV;
        private System.Windows.Forms.GroupBox NvGorupBox;
        private System.Windows.Forms.ComboBox NvMemorySize;
        private System.Windows.Forms.Label NvMemorySizeLabel;
        private System.Windows.Forms.ComboBox NvGraphicsMemorySize;
        private System.Windows.Forms.Label NvGraphicsMemorySizeLabel;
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
        private System.Windows.Forms.TabPage tabPage_print;
    }
}
