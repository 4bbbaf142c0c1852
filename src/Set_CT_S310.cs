/*
 * A WinForms user control that edits printer settings, with one drop-down list per setting and
 * each list's SelectedIndex mirroring an integer field of the CT_S310 model held in ct_s310,
 * either inside msw1 to msw5 or directly on the model. UpdateInfo copies the model into every
 * list, and UpdateData copies every list back into the model. The Read button fills the model from
 * the printer and then refreshes the lists. The Send button collects the lists and writes the
 * model to the printer, and Default resets the model and the lists. PrnCtrl must be supplied
 * through InitData before Read or Send is clicked, because both handlers use it without a null
 * check; the InputBufferFull item texts are rebuilt from the current BufferSize choice.
 */
namespace CPPUTIL
{
    using System;
    using System.Windows.Forms;
    
    
    public class Set_CT_S310 : System.Windows.Forms.UserControl {
        /// <summary>
        /// The settings model that every list edits; it is created with the control so the
        /// constructor can load its defaults before any printer is known.
        /// </summary>
        private  CT_S310 ct_s310 = new CT_S310();
        
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_print;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox PrintDensity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox PrintSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox HeadConducting;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox Paperwidth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox PaperSelect;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox KindOfPaper;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CRmode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox SpoolPrint;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox FullColPrint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox ColumnNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox CBM1000Mode;
        private System.Windows.Forms.TabPage tabPage_InterFace;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox BufferSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox InputBufferFull;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox BusyCondition;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox ReceiveError;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox AckPosition;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox Parallel31Pin;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox InitSignal;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox USBMode;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox BaudRate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox Patiry;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox DataLength;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox FlowControl;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox DSRSignal;
        private System.Windows.Forms.TabPage tabPage_cutter;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox AutoCutter;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox FullCutCmd;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox ResumCttrErr;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox FeedCutAtTOF;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox PNESensor;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox ResumPNELED;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox ResumeaftPE;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox AutoLength;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox BMSensor;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox PowerONInfo;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox OpenWPrinting;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox ResumOpenErr;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox Buzzer;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox FaultCondition;
        private System.Windows.Forms.Button button_send;
        private System.Windows.Forms.Button button_default;
        private System.Windows.Forms.Button button_recv;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Stays null until InitData runs; the Read and Send handlers dereference it directly.
        /// </summary>
        public PrinterControl PrnCtrl;

        /// <summary>
        /// Builds four tabs of label and drop-down pairs, taking texts, items and layout from the
        /// resources. Every list uses DropDownList style, so the user can only pick a listed item
        /// and SelectedIndex is either -1 or a valid item position. The only handlers wired are
        /// BufferSize's SelectedIndexChanged and the three button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_CT_S310));
            this.label0 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_print = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PrintDensity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PrintSpeed = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.HeadConducting = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Paperwidth = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PaperSelect = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.KindOfPaper = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CRmode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SpoolPrint = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.FullColPrint = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ColumnNumber = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CBM1000Mode = new System.Windows.Forms.ComboBox();
            this.tabPage_InterFace = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.BufferSize = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.InputBufferFull = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.BusyCondition = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ReceiveError = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.AckPosition = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Parallel31Pin = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.InitSignal = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.USBMode = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.BaudRate = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.Patiry = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.DataLength = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.FlowControl = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.DSRSignal = new System.Windows.Forms.ComboBox();
            this.tabPage_cutter = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.AutoCutter = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.FullCutCmd = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.ResumCttrErr = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.FeedCutAtTOF = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.PNESensor = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.ResumPNELED = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.ResumeaftPE = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.AutoLength = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.BMSensor = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.PowerONInfo = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.OpenWPrinting = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.ResumOpenErr = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.Buzzer = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.FaultCondition = new System.Windows.Forms.ComboBox();
            this.button_send = new System.Windows.Forms.Button();
            this.button_default = new System.Windows.Forms.Button();
            this.button_recv = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_print.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage_InterFace.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage_cutter.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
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
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_print
            // 
            this.tabPage_print.Controls.Add(this.groupBox1);
            this.tabPage_print.Controls.Add(this.groupBox2);
            this.tabPage_print.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage_print, "tabPage_print");
            this.tabPage_print.Name = "tabPage_print";
            this.tabPage_print.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.PrintDensity);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PrintSpeed);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.HeadConducting);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // HeadConducting
            // 
            this.HeadConducting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HeadConducting.FormattingEnabled = true;
            this.HeadConducting.Items.AddRange(new object[] {
            resources.GetString("HeadConducting.Items"),
            resources.GetString("HeadConducting.Items1")});
            resources.ApplyResources(this.HeadConducting, "HeadConducting");
            this.HeadConducting.Name = "HeadConducting";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.Paperwidth);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.PaperSelect);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.KindOfPaper);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // Paperwidth
            // 
            this.Paperwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Paperwidth.FormattingEnabled = true;
            this.Paperwidth.Items.AddRange(new object[] {
            resources.GetString("Paperwidth.Items"),
            resources.GetString("Paperwidth.Items1")});
            resources.ApplyResources(this.Paperwidth, "Paperwidth");
            this.Paperwidth.Name = "Paperwidth";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // PaperSelect
            // 
            this.PaperSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperSelect.FormattingEnabled = true;
            this.PaperSelect.Items.AddRange(new object[] {
            resources.GetString("PaperSelect.Items"),
            resources.GetString("PaperSelect.Items1")});
            resources.ApplyResources(this.PaperSelect, "PaperSelect");
            this.PaperSelect.Name = "PaperSelect";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.CRmode);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.SpoolPrint);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.FullColPrint);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.ColumnNumber);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.CBM1000Mode);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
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
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColumnNumber.FormattingEnabled = true;
            this.ColumnNumber.Items.AddRange(new object[] {
            resources.GetString("ColumnNumber.Items"),
            resources.GetString("ColumnNumber.Items1")});
            resources.ApplyResources(this.ColumnNumber, "ColumnNumber");
            this.ColumnNumber.Name = "ColumnNumber";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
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
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.BufferSize);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.InputBufferFull);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.BusyCondition);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.ReceiveError);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.AckPosition);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.Parallel31Pin);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.InitSignal);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.USBMode);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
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
            this.BufferSize.SelectedIndexChanged += new System.EventHandler(this.BufferSize_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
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
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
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
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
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
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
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
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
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
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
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
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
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
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.BaudRate);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.Patiry);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.DataLength);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.FlowControl);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.DSRSignal);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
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
            resources.GetString("BaudRate.Items4")});
            resources.ApplyResources(this.BaudRate, "BaudRate");
            this.BaudRate.Name = "BaudRate";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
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
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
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
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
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
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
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
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.AutoCutter);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.FullCutCmd);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.ResumCttrErr);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.FeedCutAtTOF);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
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
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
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
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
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
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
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
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.groupBox8);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.PNESensor);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.ResumPNELED);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.ResumeaftPE);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.AutoLength);
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this.BMSensor);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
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
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // ResumPNELED
            // 
            this.ResumPNELED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumPNELED.FormattingEnabled = true;
            this.ResumPNELED.Items.AddRange(new object[] {
            resources.GetString("ResumPNELED.Items"),
            resources.GetString("ResumPNELED.Items1")});
            resources.ApplyResources(this.ResumPNELED, "ResumPNELED");
            this.ResumPNELED.Name = "ResumPNELED";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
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
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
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
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // BMSensor
            // 
            this.BMSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BMSensor.FormattingEnabled = true;
            this.BMSensor.Items.AddRange(new object[] {
            resources.GetString("BMSensor.Items"),
            resources.GetString("BMSensor.Items1")});
            resources.ApplyResources(this.BMSensor, "BMSensor");
            this.BMSensor.Name = "BMSensor";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label35);
            this.groupBox8.Controls.Add(this.PowerONInfo);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Controls.Add(this.OpenWPrinting);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Controls.Add(this.ResumOpenErr);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Controls.Add(this.Buzzer);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.FaultCondition);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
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
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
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
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // ResumOpenErr
            // 
            this.ResumOpenErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumOpenErr.FormattingEnabled = true;
            this.ResumOpenErr.Items.AddRange(new object[] {
            resources.GetString("ResumOpenErr.Items"),
            resources.GetString("ResumOpenErr.Items1")});
            resources.ApplyResources(this.ResumOpenErr, "ResumOpenErr");
            this.ResumOpenErr.Name = "ResumOpenErr";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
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
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // FaultCondition
            // 
            this.FaultCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FaultCondition.FormattingEnabled = true;
            this.FaultCondition.Items.AddRange(new object[] {
            resources.GetString("FaultCondition.Items"),
            resources.GetString("FaultCondition.Items1")});
            resources.ApplyResources(this.FaultCondition, "FaultCondition");
            this.FaultCondition.Name = "FaultCondition";
            // 
            // button_send
            // 
            resources.ApplyResources(this.button_send, "button_send");
            this.button_send.Name = "button_send";
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // button_default
            // 
            resources.ApplyResources(this.button_default, "button_default");
            this.button_default.Name = "button_default";
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // button_recv
            // 
            resources.ApplyResources(this.button_recv, "button_recv");
            this.button_recv.Name = "button_recv";
            this.button_recv.UseVisualStyleBackColor = true;
            this.button_recv.Click += new System.EventHandler(this.button_recv_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Set_CT_S310
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.button_recv);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.Name = "Set_CT_S310";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_print.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage_InterFace.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage_cutter.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Set_CT_S310()
        {
            // Must come first, because UpdateInfo assigns to the combo boxes that this call
            // creates.
            InitializeComponent();

            // Loads default values so the lists show a full setting before any printer has been
            // read.
            ct_s310.SetDefault();
            UpdateInfo();
        }

        public void InitData(PrinterControl Ctrl)
        {
            // Stores the controller that the Read and Send handlers open, read or write and close.
            PrnCtrl = Ctrl;
            // Rebuilds the InputBufferFull items so they match the BufferSize choice now shown.
            SetControls();
        }

        /// <summary>
        /// Replaces the InputBufferFull items with the text set for the current BufferSize while
        /// keeping the same index. Both sets hold four items, so an index from 0 to 3 stays valid
        /// across a rebuild. For example, index 2 shows " 72/256" when BufferSize is 0, and after
        /// BufferSize changes to 1 the same index shows "30/50".
        /// </summary>
        void SetControls()
        {
            // Saved first because clearing the items drops the selection.
            int full = InputBufferFull.SelectedIndex;
            InputBufferFull.Items.Clear();
            // Index 0 picks the first set; any other index, including -1 when nothing is selected,
            // picks the second set.
            if (BufferSize.SelectedIndex == 0)
            {
                InputBufferFull.Items.Add("128/256");
                InputBufferFull.Items.Add("128/512");
                InputBufferFull.Items.Add(" 72/256");
                InputBufferFull.Items.Add(" 72/512");
            }
            else
            {
                InputBufferFull.Items.Add("16/26");
                InputBufferFull.Items.Add("16/40");
                InputBufferFull.Items.Add("30/50");
                InputBufferFull.Items.Add("30/60");
            }
            // Restores the saved position; a saved -1 leaves the list with nothing selected.
            InputBufferFull.SelectedIndex = full;
        }

        /// <summary>
        /// Model to screen. Each assignment goes through the ComboBox SelectedIndex setter, which
        /// throws ArgumentOutOfRangeException for any value below -1 or at or above that list's
        /// item count. For that reason, each model field must stay within the item range of its
        /// list.
        /// </summary>
        void UpdateInfo()
        {
            // Set Control Informatin
            PowerONInfo.SelectedIndex        = ct_s310.msw1.PowerONInfo;
            // Changing this index can fire BufferSize_SelectedIndexChanged, which rebuilds the
            // InputBufferFull items in the middle of this method.
            BufferSize.SelectedIndex         = ct_s310.msw1.BufferSize;
            BusyCondition.SelectedIndex      = ct_s310.msw1.BusyCondition;
            ReceiveError.SelectedIndex       = ct_s310.msw1.ReceiveError;
            CRmode.SelectedIndex             = ct_s310.msw1.CRmode;
            DSRSignal.SelectedIndex          = ct_s310.msw1.DSRSignal;
            InitSignal.SelectedIndex         = ct_s310.msw1.InitSignal;

            AutoCutter.SelectedIndex         = ct_s310.msw2.AutoCutter;
            SpoolPrint.SelectedIndex         = ct_s310.msw2.SpoolPrint;
            FullColPrint.SelectedIndex       = ct_s310.msw2.FullColPrint;
            ResumeaftPE.SelectedIndex        = ct_s310.msw2.ResumeaftPE;
            Paperwidth.SelectedIndex         = ct_s310.msw2.Paperwidth;
            PNESensor.SelectedIndex          = ct_s310.msw2.PNESensor;

            ResumCttrErr.SelectedIndex       = ct_s310.msw3.ResumCttrErr;
            ResumOpenErr.SelectedIndex       = ct_s310.msw3.ResumOpenErr;
            Parallel31Pin.SelectedIndex      = ct_s310.msw3.Parallel31Pin;
            PaperSelect.SelectedIndex        = ct_s310.msw3.PaperSelect;
            ColumnNumber.SelectedIndex       = ct_s310.msw3.ColumnNumber;
            CBM1000Mode.SelectedIndex        = ct_s310.msw3.CBM1000Mode;
            OpenWPrinting.SelectedIndex      = ct_s310.msw3.OpenWPrinting;

            AutoLength.SelectedIndex         = ct_s310.msw4.AutoLength;
            BMSensor.SelectedIndex           = ct_s310.msw4.BMSensor;
            FeedCutAtTOF.SelectedIndex       = ct_s310.msw4.FeedCutAtTOF;
            FullCutCmd.SelectedIndex         = ct_s310.msw4.FullCutCmd;

            Buzzer.SelectedIndex             = ct_s310.msw5.Buzzer;
            USBMode.SelectedIndex            = ct_s310.msw5.USBMode;
            ResumPNELED.SelectedIndex        = ct_s310.msw5.ResumPNELED;
            FaultCondition.SelectedIndex     = ct_s310.msw5.FaultCondition;

            PrintDensity.SelectedIndex       = ct_s310.PrintDensity;
            PrintSpeed.SelectedIndex         = ct_s310.PrintSpeed;
            HeadConducting.SelectedIndex     = ct_s310.HeadConducting;
            KindOfPaper.SelectedIndex        = ct_s310.KindOfPaper;
            AckPosition.SelectedIndex        = ct_s310.AckPosition;
            // Runs after the BufferSize assignment, so the index chosen here selects from the item
            // set that matches the new BufferSize.
            InputBufferFull.SelectedIndex    = ct_s310.InputBufferFull;
            BaudRate.SelectedIndex           = ct_s310.BaudRate;
            Patiry.SelectedIndex             = ct_s310.Patiry;
            FlowControl.SelectedIndex        = ct_s310.FlowControl;
            DataLength.SelectedIndex         = ct_s310.DataLength;
        }

        /// <summary>
        /// Screen to model, the reverse of UpdateInfo; a list with nothing selected stores -1 in
        /// its field.
        /// </summary>
        void UpdateData()
        {
            ct_s310.msw1.PowerONInfo         = PowerONInfo.SelectedIndex;
            ct_s310.msw1.BufferSize          = BufferSize.SelectedIndex;
            ct_s310.msw1.BusyCondition       = BusyCondition.SelectedIndex;
            ct_s310.msw1.ReceiveError        = ReceiveError.SelectedIndex;
            ct_s310.msw1.CRmode              = CRmode.SelectedIndex;
            ct_s310.msw1.DSRSignal           = DSRSignal.SelectedIndex;
            ct_s310.msw1.InitSignal          = InitSignal.SelectedIndex;

            ct_s310.msw2.AutoCutter          = AutoCutter.SelectedIndex;
            ct_s310.msw2.SpoolPrint          = SpoolPrint.SelectedIndex;
            ct_s310.msw2.FullColPrint        = FullColPrint.SelectedIndex;
            ct_s310.msw2.ResumeaftPE         = ResumeaftPE.SelectedIndex;
            ct_s310.msw2.Paperwidth          = Paperwidth.SelectedIndex;
            ct_s310.msw2.PNESensor           = PNESensor.SelectedIndex;

            ct_s310.msw3.ResumCttrErr        = ResumCttrErr.SelectedIndex;
            ct_s310.msw3.ResumOpenErr        = ResumOpenErr.SelectedIndex;
            ct_s310.msw3.Parallel31Pin       = Parallel31Pin.SelectedIndex;
            ct_s310.msw3.PaperSelect         = PaperSelect.SelectedIndex;
            ct_s310.msw3.ColumnNumber        = ColumnNumber.SelectedIndex;
            ct_s310.msw3.CBM1000Mode         = CBM1000Mode.SelectedIndex;
            ct_s310.msw3.OpenWPrinting       = OpenWPrinting.SelectedIndex;

            ct_s310.msw4.AutoLength          = AutoLength.SelectedIndex;
            ct_s310.msw4.BMSensor            = BMSensor.SelectedIndex;
            ct_s310.msw4.FeedCutAtTOF        = FeedCutAtTOF.SelectedIndex;
            ct_s310.msw4.FullCutCmd          = FullCutCmd.SelectedIndex;

            ct_s310.msw5.Buzzer              = Buzzer.SelectedIndex;
            ct_s310.msw5.USBMode             = USBMode.SelectedIndex;
            ct_s310.msw5.ResumPNELED         = ResumPNELED.SelectedIndex;
            ct_s310.msw5.FaultCondition      = FaultCondition.SelectedIndex;

            ct_s310.PrintDensity             = PrintDensity.SelectedIndex;
            ct_s310.PrintSpeed               = PrintSpeed.SelectedIndex;
            ct_s310.HeadConducting           = HeadConducting.SelectedIndex;
            ct_s310.KindOfPaper              = KindOfPaper.SelectedIndex;
            ct_s310.AckPosition              = AckPosition.SelectedIndex;
            ct_s310.InputBufferFull          = InputBufferFull.SelectedIndex;
            ct_s310.BaudRate                 = BaudRate.SelectedIndex;
            ct_s310.Patiry                   = Patiry.SelectedIndex;
            ct_s310.FlowControl              = FlowControl.SelectedIndex;
            ct_s310.DataLength               = DataLength.SelectedIndex;
        }

        /// <summary>
        /// Shows the wait cursor, opens the printer, reads into the model and closes the printer
        /// before acting on the result. If Open fails, no message is shown and only the cursor is
        /// reset.
        /// </summary>
        void button_recv_Click(object sender, EventArgs e)
        {
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);
            if( PrnCtrl.Open(true) )
            {
                bool bRes = ct_s310.ReadPrinterData(PrnCtrl);
                // Closed before the result is handled, so the port is released on both success and
                // failure.
                PrnCtrl.Close();
                // On success the lists show what was read from the printer.
                if( bRes )UpdateInfo();
                else
                {
                    MessageBox.Show(CPPUTIL.Properties.Resources.Failure_Read);
                    // After a failed read, the model takes back the values still shown in the
                    // lists, so the model and the screen agree whatever the read left in the
                    // model.
                    UpdateData();
                }
            }
            // Reached on every path, so the wait cursor is always cleared.
            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        /// <summary>
        /// Resets only the model and the lists; the printer stays unchanged until Send is clicked.
        /// </summary>
        void button_default_Click(object sender, EventArgs e)
        {
            ct_s310.SetDefault();
            UpdateInfo();
        }

        void button_send_Click(object sender, EventArgs e)
        {
            // Must run before the write, because WritePrinterData sends the model and not the
            // lists; without this step the user's latest choices would not be sent.
            UpdateData();
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);
            if( PrnCtrl.Open(true) )
            {
                bool bRes = ct_s310.WritePrinterData(PrnCtrl);
                // Closed before any failure message is shown, so the port is not held while the
                // dialog stays open.
                PrnCtrl.Close();
                if( !bRes )
                    MessageBox.Show(CPPUTIL.Properties.Resources.Failure_Write);
            }
            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        /// <summary>
        /// Fires for both user picks and the programmatic assignment in UpdateInfo, so the
        /// InputBufferFull texts always follow the BufferSize choice shown.
        /// </summary>
        void BufferSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControls();
        }
    }
}
