/*
 * Edits printer settings through four tab pages of drop-down lists, kept in step with a CD_S500
 * object. UpdateInfo copies each setting into the matching combo's SelectedIndex and UpdateData
 * copies the indexes back, so each stored value is an item's position in its list. button_recv
 * reads the printer into cd_s500 and shows the result, button_send takes the screen into cd_s500
 * and writes it, and button_default restores the built-in values. Reads and writes open and close
 * the port held in PrnCtrl, so InitData must set it first.
 */
namespace CPPUTIL
{
    using System;
    using System.Windows.Forms;
    
    
    public class Set_CD_S500 : System.Windows.Forms.UserControl {
        /// <summary>
        /// Holds every setting; the controls are only a view of it, filled by UpdateInfo and read
        /// back by UpdateData.
        /// </summary>
        private  CD_S500 cd_s500 = new CD_S500();
        
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_print;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox FontSelect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CodePage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox SlashZero;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox PaperWidth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox LineColumn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CommandType;
        private System.Windows.Forms.TabPage tabPage_control;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox AutoLF;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CopyMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox PrintDir;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox AutoCutter;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox ColorCOntrol;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox PFBackLash;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Gets its items in the constructor, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ComboBox AdjustCutPosition;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox AdjustPrintPosition;
        private System.Windows.Forms.TabPage tabPage_InterFace;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox InterFace;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox BaudRate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox DataLength;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox Patiry;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox StopBits;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox FlowControl;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox InitSignal;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox AckTiming;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox PrimeMaskTime;
        private System.Windows.Forms.TabPage tabPage_hardware;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox POwerOnInfo;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox Buzzer;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox BufferSize;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox PESensor;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox NPESensor;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox TakeUpDevice;
        private System.Windows.Forms.Button button_send;
        private System.Windows.Forms.Button button_default;
        private System.Windows.Forms.Button button_recv;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Set by InitData; the read and send clicks dereference it.
        /// </summary>
        public PrinterControl PrnCtrl;

        /// <summary>
        /// Item text for each list comes from the resource file, so the item order there fixes what
        /// each index stored in cd_s500 means.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_CD_S500));
            this.label0 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_print = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FontSelect = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CodePage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SlashZero = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PaperWidth = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LineColumn = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CommandType = new System.Windows.Forms.ComboBox();
            this.tabPage_control = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.AutoLF = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CopyMode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.PrintDir = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.AutoCutter = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ColorCOntrol = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.PFBackLash = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.AdjustCutPosition = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.AdjustPrintPosition = new System.Windows.Forms.ComboBox();
            this.tabPage_InterFace = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.InterFace = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.BaudRate = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.DataLength = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Patiry = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.StopBits = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.FlowControl = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.InitSignal = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.AckTiming = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.PrimeMaskTime = new System.Windows.Forms.ComboBox();
            this.tabPage_hardware = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.POwerOnInfo = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.Buzzer = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.BufferSize = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.PESensor = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.NPESensor = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.TakeUpDevice = new System.Windows.Forms.ComboBox();
            this.button_send = new System.Windows.Forms.Button();
            this.button_default = new System.Windows.Forms.Button();
            this.button_recv = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_print.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_control.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage_InterFace.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage_hardware.SuspendLayout();
            this.groupBox7.SuspendLayout();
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
            this.tabControl1.Controls.Add(this.tabPage_control);
            this.tabControl1.Controls.Add(this.tabPage_InterFace);
            this.tabControl1.Controls.Add(this.tabPage_hardware);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_print
            // 
            this.tabPage_print.Controls.Add(this.groupBox1);
            this.tabPage_print.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage_print, "tabPage_print");
            this.tabPage_print.Name = "tabPage_print";
            this.tabPage_print.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.FontSelect);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CodePage);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SlashZero);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FontSelect
            // 
            this.FontSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontSelect.FormattingEnabled = true;
            this.FontSelect.Items.AddRange(new object[] {
            resources.GetString("FontSelect.Items"),
            resources.GetString("FontSelect.Items1")});
            resources.ApplyResources(this.FontSelect, "FontSelect");
            this.FontSelect.Name = "FontSelect";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // CodePage
            // 
            this.CodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CodePage.FormattingEnabled = true;
            this.CodePage.Items.AddRange(new object[] {
            resources.GetString("CodePage.Items"),
            resources.GetString("CodePage.Items1"),
            resources.GetString("CodePage.Items2"),
            resources.GetString("CodePage.Items3"),
            resources.GetString("CodePage.Items4"),
            resources.GetString("CodePage.Items5"),
            resources.GetString("CodePage.Items6"),
            resources.GetString("CodePage.Items7"),
            resources.GetString("CodePage.Items8"),
            resources.GetString("CodePage.Items9"),
            resources.GetString("CodePage.Items10")});
            resources.ApplyResources(this.CodePage, "CodePage");
            this.CodePage.Name = "CodePage";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // SlashZero
            // 
            this.SlashZero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SlashZero.FormattingEnabled = true;
            this.SlashZero.Items.AddRange(new object[] {
            resources.GetString("SlashZero.Items"),
            resources.GetString("SlashZero.Items1")});
            resources.ApplyResources(this.SlashZero, "SlashZero");
            this.SlashZero.Name = "SlashZero";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.PaperWidth);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.LineColumn);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.CommandType);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // PaperWidth
            // 
            this.PaperWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperWidth.FormattingEnabled = true;
            this.PaperWidth.Items.AddRange(new object[] {
            resources.GetString("PaperWidth.Items"),
            resources.GetString("PaperWidth.Items1"),
            resources.GetString("PaperWidth.Items2")});
            resources.ApplyResources(this.PaperWidth, "PaperWidth");
            this.PaperWidth.Name = "PaperWidth";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // LineColumn
            // 
            this.LineColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineColumn.FormattingEnabled = true;
            this.LineColumn.Items.AddRange(new object[] {
            resources.GetString("LineColumn.Items"),
            resources.GetString("LineColumn.Items1")});
            resources.ApplyResources(this.LineColumn, "LineColumn");
            this.LineColumn.Name = "LineColumn";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // CommandType
            // 
            this.CommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CommandType.FormattingEnabled = true;
            this.CommandType.Items.AddRange(new object[] {
            resources.GetString("CommandType.Items"),
            resources.GetString("CommandType.Items1"),
            resources.GetString("CommandType.Items2"),
            resources.GetString("CommandType.Items3")});
            resources.ApplyResources(this.CommandType, "CommandType");
            this.CommandType.Name = "CommandType";
            // 
            // tabPage_control
            // 
            this.tabPage_control.Controls.Add(this.groupBox3);
            this.tabPage_control.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPage_control, "tabPage_control");
            this.tabPage_control.Name = "tabPage_control";
            this.tabPage_control.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.AutoLF);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.CopyMode);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.PrintDir);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.AutoCutter);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.ColorCOntrol);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.PFBackLash);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // AutoLF
            // 
            this.AutoLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoLF.FormattingEnabled = true;
            this.AutoLF.Items.AddRange(new object[] {
            resources.GetString("AutoLF.Items"),
            resources.GetString("AutoLF.Items1")});
            resources.ApplyResources(this.AutoLF, "AutoLF");
            this.AutoLF.Name = "AutoLF";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // CopyMode
            // 
            this.CopyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CopyMode.FormattingEnabled = true;
            this.CopyMode.Items.AddRange(new object[] {
            resources.GetString("CopyMode.Items"),
            resources.GetString("CopyMode.Items1"),
            resources.GetString("CopyMode.Items2")});
            resources.ApplyResources(this.CopyMode, "CopyMode");
            this.CopyMode.Name = "CopyMode";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // PrintDir
            // 
            this.PrintDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrintDir.FormattingEnabled = true;
            this.PrintDir.Items.AddRange(new object[] {
            resources.GetString("PrintDir.Items"),
            resources.GetString("PrintDir.Items1")});
            resources.ApplyResources(this.PrintDir, "PrintDir");
            this.PrintDir.Name = "PrintDir";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // AutoCutter
            // 
            this.AutoCutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoCutter.FormattingEnabled = true;
            this.AutoCutter.Items.AddRange(new object[] {
            resources.GetString("AutoCutter.Items"),
            resources.GetString("AutoCutter.Items1"),
            resources.GetString("AutoCutter.Items2"),
            resources.GetString("AutoCutter.Items3")});
            resources.ApplyResources(this.AutoCutter, "AutoCutter");
            this.AutoCutter.Name = "AutoCutter";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // ColorCOntrol
            // 
            this.ColorCOntrol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColorCOntrol.FormattingEnabled = true;
            this.ColorCOntrol.Items.AddRange(new object[] {
            resources.GetString("ColorCOntrol.Items"),
            resources.GetString("ColorCOntrol.Items1"),
            resources.GetString("ColorCOntrol.Items2")});
            resources.ApplyResources(this.ColorCOntrol, "ColorCOntrol");
            this.ColorCOntrol.Name = "ColorCOntrol";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // PFBackLash
            // 
            this.PFBackLash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PFBackLash.FormattingEnabled = true;
            this.PFBackLash.Items.AddRange(new object[] {
            resources.GetString("PFBackLash.Items"),
            resources.GetString("PFBackLash.Items1")});
            resources.ApplyResources(this.PFBackLash, "PFBackLash");
            this.PFBackLash.Name = "PFBackLash";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.AdjustCutPosition);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.AdjustPrintPosition);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // AdjustCutPosition
            // 
            this.AdjustCutPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AdjustCutPosition.FormattingEnabled = true;
            resources.ApplyResources(this.AdjustCutPosition, "AdjustCutPosition");
            this.AdjustCutPosition.Name = "AdjustCutPosition";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // AdjustPrintPosition
            // 
            this.AdjustPrintPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AdjustPrintPosition.FormattingEnabled = true;
            resources.ApplyResources(this.AdjustPrintPosition, "AdjustPrintPosition");
            this.AdjustPrintPosition.Name = "AdjustPrintPosition";
            // 
            // tabPage_InterFace
            // 
            this.tabPage_InterFace.Controls.Add(this.groupBox5);
            this.tabPage_InterFace.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage_InterFace, "tabPage_InterFace");
            this.tabPage_InterFace.Name = "tabPage_InterFace";
            this.tabPage_InterFace.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.InterFace);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.BaudRate);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.DataLength);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.Patiry);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.StopBits);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // InterFace
            // 
            this.InterFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InterFace.FormattingEnabled = true;
            this.InterFace.Items.AddRange(new object[] {
            resources.GetString("InterFace.Items"),
            resources.GetString("InterFace.Items1"),
            resources.GetString("InterFace.Items2"),
            resources.GetString("InterFace.Items3")});
            resources.ApplyResources(this.InterFace, "InterFace");
            this.InterFace.Name = "InterFace";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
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
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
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
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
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
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // StopBits
            // 
            this.StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopBits.FormattingEnabled = true;
            this.StopBits.Items.AddRange(new object[] {
            resources.GetString("StopBits.Items"),
            resources.GetString("StopBits.Items1")});
            resources.ApplyResources(this.StopBits, "StopBits");
            this.StopBits.Name = "StopBits";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.FlowControl);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.InitSignal);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.AckTiming);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.PrimeMaskTime);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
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
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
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
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // AckTiming
            // 
            this.AckTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AckTiming.FormattingEnabled = true;
            this.AckTiming.Items.AddRange(new object[] {
            resources.GetString("AckTiming.Items"),
            resources.GetString("AckTiming.Items1"),
            resources.GetString("AckTiming.Items2")});
            resources.ApplyResources(this.AckTiming, "AckTiming");
            this.AckTiming.Name = "AckTiming";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // PrimeMaskTime
            // 
            this.PrimeMaskTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrimeMaskTime.FormattingEnabled = true;
            this.PrimeMaskTime.Items.AddRange(new object[] {
            resources.GetString("PrimeMaskTime.Items"),
            resources.GetString("PrimeMaskTime.Items1")});
            resources.ApplyResources(this.PrimeMaskTime, "PrimeMaskTime");
            this.PrimeMaskTime.Name = "PrimeMaskTime";
            // 
            // tabPage_hardware
            // 
            this.tabPage_hardware.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPage_hardware, "tabPage_hardware");
            this.tabPage_hardware.Name = "tabPage_hardware";
            this.tabPage_hardware.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.POwerOnInfo);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this.Buzzer);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.BufferSize);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.PESensor);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.NPESensor);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.TakeUpDevice);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // POwerOnInfo
            // 
            this.POwerOnInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.POwerOnInfo.FormattingEnabled = true;
            this.POwerOnInfo.Items.AddRange(new object[] {
            resources.GetString("POwerOnInfo.Items"),
            resources.GetString("POwerOnInfo.Items1")});
            resources.ApplyResources(this.POwerOnInfo, "POwerOnInfo");
            this.POwerOnInfo.Name = "POwerOnInfo";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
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
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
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
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // PESensor
            // 
            this.PESensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PESensor.FormattingEnabled = true;
            this.PESensor.Items.AddRange(new object[] {
            resources.GetString("PESensor.Items"),
            resources.GetString("PESensor.Items1"),
            resources.GetString("PESensor.Items2")});
            resources.ApplyResources(this.PESensor, "PESensor");
            this.PESensor.Name = "PESensor";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // NPESensor
            // 
            this.NPESensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NPESensor.FormattingEnabled = true;
            this.NPESensor.Items.AddRange(new object[] {
            resources.GetString("NPESensor.Items"),
            resources.GetString("NPESensor.Items1")});
            resources.ApplyResources(this.NPESensor, "NPESensor");
            this.NPESensor.Name = "NPESensor";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // TakeUpDevice
            // 
            this.TakeUpDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TakeUpDevice.FormattingEnabled = true;
            this.TakeUpDevice.Items.AddRange(new object[] {
            resources.GetString("TakeUpDevice.Items"),
            resources.GetString("TakeUpDevice.Items1")});
            resources.ApplyResources(this.TakeUpDevice, "TakeUpDevice");
            this.TakeUpDevice.Name = "TakeUpDevice";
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
            // Set_CD_S500
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.button_recv);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.Name = "Set_CD_S500";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_print.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage_control.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage_InterFace.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage_hardware.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The screen starts with the default settings, not with data from the printer.
        /// </summary>
        public Set_CD_S500()
        {
            InitializeComponent();

            // 0..512 (CD_S500.ControlData)
            for (int i = 0; i <= 512; i++)
            {
                // Item i is the text of i, so index and value agree: index 37 shows "37", and the
                // 513 items cover 0 through 512.
                AdjustCutPosition.Items.Add(i.ToString());
                AdjustPrintPosition.Items.Add(i.ToString());
            }
            // These calls come after both lists are filled, because an index past a list's last
            // item would throw ArgumentOutOfRangeException.
            cd_s500.SetDefault();
            UpdateInfo();
        }

        /// <summary>
        /// Only stores the connection; nothing is read from the printer here.
        /// </summary>
        public void InitData(PrinterControl Ctrl)
        {
            PrnCtrl = Ctrl;
        }

        /// <summary>
        /// SelectedIndex accepts -1 to clear a box, but any value above the item count minus one
        /// throws, so cd_s500 must hold valid indexes.
        /// </summary>
        void UpdateInfo()
        {
            // Set Control Informatin
            FontSelect.SelectedIndex          = cd_s500.FontData.FontSelect;
            CodePage.SelectedIndex            = cd_s500.FontData.CodePage;
            SlashZero.SelectedIndex           = cd_s500.FontData.SlashZero;

            // Print tab: three font lists and three setting lists.
            PaperWidth.SelectedIndex          = cd_s500.SettingData.PaperWidth;
            LineColumn.SelectedIndex          = cd_s500.SettingData.LineColumn;
            CommandType.SelectedIndex         = cd_s500.SettingData.CommandType;

            // Control tab: six option lists plus the two 0..512 adjustments.
            AutoLF.SelectedIndex              = cd_s500.ControlData.AutoLF;
            CopyMode.SelectedIndex            = cd_s500.ControlData.CopyMode;
            PrintDir.SelectedIndex            = cd_s500.ControlData.PrintDir;
            AutoCutter.SelectedIndex          = cd_s500.ControlData.AutoCutter;
            ColorCOntrol.SelectedIndex        = cd_s500.ControlData.ColorCOntrol;
            PFBackLash.SelectedIndex          = cd_s500.ControlData.PFBackLash;
            // These two indexes equal the adjustment value itself, because of the list built in
            // the constructor.
            AdjustCutPosition.SelectedIndex   = cd_s500.ControlData.AdjustCutPosition;
            AdjustPrintPosition.SelectedIndex = cd_s500.ControlData.AdjustPrintPosition;

            // Interface tab: nine lists, matched one to one with the cd_s500.Interface fields.
            InterFace.SelectedIndex           = cd_s500.Interface.InterFace;
            BaudRate.SelectedIndex            = cd_s500.Interface.BaudRate;
            DataLength.SelectedIndex          = cd_s500.Interface.DataLength;
            Patiry.SelectedIndex              = cd_s500.Interface.Patiry;
            StopBits.SelectedIndex            = cd_s500.Interface.StopBits;
            FlowControl.SelectedIndex         = cd_s500.Interface.FlowControl;
            InitSignal.SelectedIndex          = cd_s500.Interface.InitSignal;
            AckTiming.SelectedIndex           = cd_s500.Interface.AckTiming;
            PrimeMaskTime.SelectedIndex       = cd_s500.Interface.PrimeMaskTime;

            // Hardware tab: six lists, matched to the cd_s500.Hardware fields.
            POwerOnInfo.SelectedIndex         = cd_s500.Hardware.POwerOnInfo;
            Buzzer.SelectedIndex              = cd_s500.Hardware.Buzzer;
            BufferSize.SelectedIndex          = cd_s500.Hardware.BufferSize;
            PESensor.SelectedIndex            = cd_s500.Hardware.PESensor;
            NPESensor.SelectedIndex           = cd_s500.Hardware.NPESensor;
            TakeUpDevice.SelectedIndex        = cd_s500.Hardware.TakeUpDevice;
        }

        /// <summary>
        /// Reverse of UpdateInfo; a box with no selection stores -1.
        /// </summary>
        void UpdateData()
        {
            cd_s500.FontData.FontSelect          = FontSelect.SelectedIndex;
            cd_s500.FontData.CodePage            = CodePage.SelectedIndex;
            cd_s500.FontData.SlashZero           = SlashZero.SelectedIndex;

            cd_s500.SettingData.PaperWidth       = PaperWidth.SelectedIndex;
            cd_s500.SettingData.LineColumn       = LineColumn.SelectedIndex;
            cd_s500.SettingData.CommandType      = CommandType.SelectedIndex;

            cd_s500.ControlData.AutoLF           = AutoLF.SelectedIndex;
            cd_s500.ControlData.CopyMode         = CopyMode.SelectedIndex;
            cd_s500.ControlData.PrintDir         = PrintDir.SelectedIndex;
            cd_s500.ControlData.AutoCutter       = AutoCutter.SelectedIndex;
            cd_s500.ControlData.ColorCOntrol     = ColorCOntrol.SelectedIndex;
            cd_s500.ControlData.PFBackLash       = PFBackLash.SelectedIndex;
            cd_s500.ControlData.AdjustCutPosition   = AdjustCutPosition.SelectedIndex;
            cd_s500.ControlData.AdjustPrintPosition = AdjustPrintPosition.SelectedIndex;

            cd_s500.Interface.InterFace          = InterFace.SelectedIndex;
            cd_s500.Interface.BaudRate           = BaudRate.SelectedIndex;
            cd_s500.Interface.DataLength         = DataLength.SelectedIndex;
            cd_s500.Interface.Patiry             = Patiry.SelectedIndex;
            cd_s500.Interface.StopBits           = StopBits.SelectedIndex;
            cd_s500.Interface.FlowControl        = FlowControl.SelectedIndex;
            cd_s500.Interface.InitSignal         = InitSignal.SelectedIndex;
            cd_s500.Interface.AckTiming          = AckTiming.SelectedIndex;
            cd_s500.Interface.PrimeMaskTime      = PrimeMaskTime.SelectedIndex;

            cd_s500.Hardware.POwerOnInfo         = POwerOnInfo.SelectedIndex;
            cd_s500.Hardware.Buzzer              = Buzzer.SelectedIndex;
            cd_s500.Hardware.BufferSize          = BufferSize.SelectedIndex;
            cd_s500.Hardware.PESensor            = PESensor.SelectedIndex;
            cd_s500.Hardware.NPESensor           = NPESensor.SelectedIndex;
            cd_s500.Hardware.TakeUpDevice        = TakeUpDevice.SelectedIndex;
        }

        void button_recv_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on for the whole open, read and close sequence.
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);
            // If Open fails, nothing else happens here and cd_s500 is untouched.
            if( PrnCtrl.Open(true) )
            {
                // ReadPrinterData gets the open connection and reports success as a bool; the
                // screen changes only on success.
                bool bRes = cd_s500.ReadPrinterData(PrnCtrl);
                // The port is closed before the screen or a message box is updated.
                PrnCtrl.Close();
                if( bRes )UpdateInfo();
                else
                {
                    MessageBox.Show(CPPUTIL.Properties.Resources.Failure_Read);
                    // After a failed read, cd_s500 is overwritten with what the screen still
                    // shows, so the data and the screen agree again.
                    UpdateData();
                }
            }
            // Runs whether or not Open succeeded.
            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

        /// <summary>
        /// Affects only cd_s500 and the screen; nothing is sent until button_send is clicked.
        /// </summary>
        void button_default_Click(object sender, EventArgs e)
        {
            cd_s500.SetDefault();
            UpdateInfo();
        }

        void button_send_Click(object sender, EventArgs e)
        {
            // Taken from the screen before the port is opened, so the values sent are those shown
            // when Send was clicked.
            UpdateData();
            PrnCtrl.WaitCursorControl.WaitCursorSet(true);
            if( PrnCtrl.Open(true) )
            {
                // WritePrinterData sends what UpdateData stored; its bool result decides whether
                // an error box appears.
                bool bRes = cd_s500.WritePrinterData(PrnCtrl);
                PrnCtrl.Close();
                // On failure cd_s500 keeps the screen's values, and the printer's state is not
                // read back.
                if( !bRes )
                    MessageBox.Show(CPPUTIL.Properties.Resources.Failure_Write);
            }
            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }
    }
}
