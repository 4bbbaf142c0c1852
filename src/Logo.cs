/*
 * Lets the user load an image, scale it in steps of 8 dots, convert it to black and white by one
 * of six modes, keep the results in a grid that is saved to and reloaded from a data file, and
 * register checked logos into printer memory. InitData must run before any printer action, since
 * it sets PrnCtrl and picks between the numbered path (FS p, logos addressed 1..n by order) and
 * the key-coded path (GS 8e, logos addressed by a two-character code) that the send, print, delete
 * and query handlers branch on. CurLogo holds the image being edited; Monochrome renders it and
 * AddImage snapshots it into a grid row whose Tag carries the LogoData. Modified marks grid
 * changes so SaveLogoData writes the file, and MaskControls is rerun after most actions to enable
 * buttons from the current state.
 */
namespace CPPUTIL
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Text;
	using System.Windows.Forms;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using CPPUTIL.Properties;

	// ロゴ情報設定クラス
	public class Logo : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button AddImage;
		/// <summary>
		/// Grid of saved logos, not an image list component: column 0 is the register check box,
		/// column 1 the key code (at most 2 characters), column 2 the bitmap with its LogoData in
		/// the cell's Tag; code elsewhere addresses these columns by number.
		/// </summary>
		private System.Windows.Forms.DataGridView ImageList;
		private System.Windows.Forms.Button SelectImage;
		/// <summary>
		/// Conversion mode index: 0 none, 1 fixed threshold, 2 and 3 dot patterns, 4 and 5 error
		/// diffusion, matching the cases in Monochrome.
		/// </summary>
		private System.Windows.Forms.ComboBox Monocrome;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TrackBar ThresholdBar;
		private System.Windows.Forms.Label label_Threshold;
		private System.Windows.Forms.Button ResetThreshold;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Dot width and height of the logo, 8..832 and 8..1600 in steps of 8; the maxima also
		/// drive the automatic shrinking in SelectImage_Click.
		/// </summary>
		private System.Windows.Forms.NumericUpDown HorSize;
		private System.Windows.Forms.NumericUpDown VerSize;
		private System.Windows.Forms.Button Up;
		private System.Windows.Forms.Button Down;
		private System.Windows.Forms.Button RemoveLogo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListBox CodeList;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label reg_name;
		private System.Windows.Forms.Button PrintCode;
		private System.Windows.Forms.Button RemoveCode;
		private System.Windows.Forms.Button RemoveAllCode;
		private System.Windows.Forms.Label label_info1;
		private System.Windows.Forms.Label label_info2;
		private System.Windows.Forms.Button GetMemoryInfo;
		private System.Windows.Forms.Button RegistCode;
		private System.Windows.Forms.Button GetCode;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox check_aspect;
		private System.Windows.Forms.DataGridViewCheckBoxColumn RegistLogo;
		private System.Windows.Forms.DataGridViewTextBoxColumn KeyCode;
		private System.Windows.Forms.DataGridViewImageColumn LogoImage;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem Preview;
    private System.Windows.Forms.Button UpsideDownRegistCode;

		// プリンタ制御
		private PrinterControl PrnCtrl;
		/// <summary>
		/// Printer type last seen by InitData; a change clears the code list and memory label, so
		/// they do not carry over to a different type.
		/// </summary>
		private PrinterType CurPrtType;
		// 0:nvロゴ 1:ストアロゴ
		private int ComanndType;
		// 展開中のロゴ情報
		private EditData CurLogo;
		// リサイズ中フラグ
		private bool Resizing;
		// 編集データ中
		private bool Modified;

		// コード一覧
		private bool CodeListEnable;
		// 登録データファイル
		private string DataFileName;

		// モノクロ白黒マスク
		private static byte[] Mask = new byte[] {
			0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01
		};
		// ロゴモードの終了指定コマンド
		private static byte[] EndMsg = new byte[] { 
			0x0D, 0x0A, 0x44, 0x4F, 0x57, 0x4E, 0x4C, 0x4F, 0x41, 0x44, 
			0x20, 0x45, 0x4E, 0x44, 0x0D, 0x0A
		};
		/// <summary>
		/// Written after EndMsg at the end of key-coded registration, and after a key-coded test
		/// print, for one printer type only.
		/// </summary>
		private static byte[] EndCut = new byte[] {
			0x0d, 0x0a , 0x0a , 0x0a , 0x1B , 0x6d
		};

		// 使用中のリソースの後処理
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container that owns the tooltip and context menu; this runs
			// only on an explicit dispose, not from a finalizer.
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// コンポーネントの初期化
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logo));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.AddImage = new System.Windows.Forms.Button();
			this.ImageList = new System.Windows.Forms.DataGridView();
			this.RegistLogo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.KeyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LogoImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Preview = new System.Windows.Forms.ToolStripMenuItem();
			this.SelectImage = new System.Windows.Forms.Button();
			this.Monocrome = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ThresholdBar = new System.Windows.Forms.TrackBar();
			this.label_Threshold = new System.Windows.Forms.Label();
			this.ResetThreshold = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.HorSize = new System.Windows.Forms.NumericUpDown();
			this.VerSize = new System.Windows.Forms.NumericUpDown();
			this.Up = new System.Windows.Forms.Button();
			this.Down = new System.Windows.Forms.Button();
			this.RemoveLogo = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.CodeList = new System.Windows.Forms.ListBox();
			this.label7 = new System.Windows.Forms.Label();
			this.reg_name = new System.Windows.Forms.Label();
			this.PrintCode = new System.Windows.Forms.Button();
			this.RemoveCode = new System.Windows.Forms.Button();
			this.RemoveAllCode = new System.Windows.Forms.Button();
			this.label_info1 = new System.Windows.Forms.Label();
			this.label_info2 = new System.Windows.Forms.Label();
			this.GetMemoryInfo = new System.Windows.Forms.Button();
			this.RegistCode = new System.Windows.Forms.Button();
			this.GetCode = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.check_aspect = new System.Windows.Forms.CheckBox();
			this.UpsideDownRegistCode = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ImageList)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ThresholdBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HorSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VerSize)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// AddImage
			// 
			resources.ApplyResources(this.AddImage, "AddImage");
			this.AddImage.Name = "AddImage";
			this.toolTip1.SetToolTip(this.AddImage, resources.GetString("AddImage.ToolTip"));
			this.AddImage.UseVisualStyleBackColor = true;
			this.AddImage.Click += new System.EventHandler(this.AddImage_Click);
			// 
			// ImageList
			// 
			this.ImageList.AllowUserToAddRows = false;
			this.ImageList.AllowUserToDeleteRows = false;
			this.ImageList.AllowUserToResizeColumns = false;
			this.ImageList.AllowUserToResizeRows = false;
			this.ImageList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ImageList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.RegistLogo,
				this.KeyCode,
				this.LogoImage});
			this.ImageList.ContextMenuStrip = this.contextMenuStrip1;
			resources.ApplyResources(this.ImageList, "ImageList");
			this.ImageList.MultiSelect = false;
			this.ImageList.Name = "ImageList";
			this.ImageList.RowHeadersVisible = false;
			this.ImageList.RowTemplate.Height = 40;
			this.toolTip1.SetToolTip(this.ImageList, resources.GetString("ImageList.ToolTip"));
			this.ImageList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ImageList_CellDoubleClick);
			this.ImageList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ImageList_CellValidating);
			this.ImageList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ImageList_CellEndEdit);
			// 
			// RegistLogo
			// 
			this.RegistLogo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.RegistLogo, "RegistLogo");
			this.RegistLogo.Name = "RegistLogo";
			// 
			// KeyCode
			// 
			this.KeyCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.KeyCode, "KeyCode");
			this.KeyCode.MaxInputLength = 2;
			this.KeyCode.Name = "KeyCode";
			// 
			// LogoImage
			// 
			resources.ApplyResources(this.LogoImage, "LogoImage");
			this.LogoImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.LogoImage.Name = "LogoImage";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Preview});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// Preview
			// 
			this.Preview.Name = "Preview";
			resources.ApplyResources(this.Preview, "Preview");
			this.Preview.Click += new System.EventHandler(this.Preview_Click);
			// 
			// SelectImage
			// 
			resources.ApplyResources(this.SelectImage, "SelectImage");
			this.SelectImage.Name = "SelectImage";
			this.toolTip1.SetToolTip(this.SelectImage, resources.GetString("SelectImage.ToolTip"));
			this.SelectImage.UseVisualStyleBackColor = true;
			this.SelectImage.Click += new System.EventHandler(this.SelectImage_Click);
			// 
			// Monocrome
			// 
			this.Monocrome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.Monocrome, "Monocrome");
			this.Monocrome.FormattingEnabled = true;
			this.Monocrome.Items.AddRange(new object[] {
				resources.GetString("Monocrome.Items"),
				resources.GetString("Monocrome.Items1"),
				resources.GetString("Monocrome.Items2"),
				resources.GetString("Monocrome.Items3"),
				resources.GetString("Monocrome.Items4"),
				resources.GetString("Monocrome.Items5")});
			this.Monocrome.Name = "Monocrome";
			this.toolTip1.SetToolTip(this.Monocrome, resources.GetString("Monocrome.ToolTip"));
			this.Monocrome.SelectedIndexChanged += new System.EventHandler(this.Monocrome_SelectedIndexChanged);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			// 
			// ThresholdBar
			// 
			resources.ApplyResources(this.ThresholdBar, "ThresholdBar");
			this.ThresholdBar.Maximum = 255;
			this.ThresholdBar.Name = "ThresholdBar";
			this.ThresholdBar.TickFrequency = 16;
			this.toolTip1.SetToolTip(this.ThresholdBar, resources.GetString("ThresholdBar.ToolTip"));
			this.ThresholdBar.Value = 127;
			this.ThresholdBar.Scroll += new System.EventHandler(this.ThresholdBar_Scroll);
			// 
			// label_Threshold
			// 
			resources.ApplyResources(this.label_Threshold, "label_Threshold");
			this.label_Threshold.Name = "label_Threshold";
			// 
			// ResetThreshold
			// 
			resources.ApplyResources(this.ResetThreshold, "ResetThreshold");
			this.ResetThreshold.Name = "ResetThreshold";
			this.toolTip1.SetToolTip(this.ResetThreshold, resources.GetString("ResetThreshold.ToolTip"));
			this.ResetThreshold.UseVisualStyleBackColor = true;
			this.ResetThreshold.Click += new System.EventHandler(this.ResetThreshold_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// HorSize
			// 
			resources.ApplyResources(this.HorSize, "HorSize");
			this.HorSize.Increment = new decimal(new int[] {8, 0, 0, 0});
			this.HorSize.Maximum = new decimal(new int[] {832, 0, 0, 0});
			this.HorSize.Minimum = new decimal(new int[] {8, 0, 0, 0});
			this.HorSize.Name = "HorSize";
			this.toolTip1.SetToolTip(this.HorSize, resources.GetString("HorSize.ToolTip"));
			this.HorSize.Value = new decimal(new int[] {8, 0, 0, 0});
			this.HorSize.ValueChanged += new System.EventHandler(this.HorSize_ValueChanged);
			// 
			// VerSize
			// 
			resources.ApplyResources(this.VerSize, "VerSize");
			this.VerSize.Increment = new decimal(new int[] {8, 0, 0, 0});
			this.VerSize.Maximum = new decimal(new int[] {1600, 0, 0, 0});
			this.VerSize.Minimum = new decimal(new int[] {8, 0, 0, 0});
			this.VerSize.Name = "VerSize";
			this.toolTip1.SetToolTip(this.VerSize, resources.GetString("VerSize.ToolTip"));
			this.VerSize.Value = new decimal(new int[] {8, 0, 0, 0});
			this.VerSize.ValueChanged += new System.EventHandler(this.VerSize_ValueChanged);
			// 
			// Up
			// 
			resources.ApplyResources(this.Up, "Up");
			this.Up.Name = "Up";
			this.toolTip1.SetToolTip(this.Up, resources.GetString("Up.ToolTip"));
			this.Up.UseVisualStyleBackColor = true;
			this.Up.Click += new System.EventHandler(this.Up_Click);
			// 
			// Down
			// 
			resources.ApplyResources(this.Down, "Down");
			this.Down.Name = "Down";
			this.toolTip1.SetToolTip(this.Down, resources.GetString("Down.ToolTip"));
			this.Down.UseVisualStyleBackColor = true;
			this.Down.Click += new System.EventHandler(this.Down_Click);
			// 
			// RemoveLogo
			// 
			resources.ApplyResources(this.RemoveLogo, "RemoveLogo");
			this.RemoveLogo.Name = "RemoveLogo";
			this.toolTip1.SetToolTip(this.RemoveLogo, resources.GetString("RemoveLogo.ToolTip"));
			this.RemoveLogo.UseVisualStyleBackColor = true;
			this.RemoveLogo.Click += new System.EventHandler(this.Remove_Click);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// CodeList
			// 
			resources.ApplyResources(this.CodeList, "CodeList");
			this.CodeList.FormatString = "プリンタのNV登録ロゴデータ一覧が表示されます";
			this.CodeList.FormattingEnabled = true;
			this.CodeList.Name = "CodeList";
			this.CodeList.SelectedIndexChanged += new System.EventHandler(this.CodeList_SelectedIndexChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// reg_name
			// 
			resources.ApplyResources(this.reg_name, "reg_name");
			this.reg_name.Name = "reg_name";
			// 
			// PrintCode
			// 
			resources.ApplyResources(this.PrintCode, "PrintCode");
			this.PrintCode.Name = "PrintCode";
			this.toolTip1.SetToolTip(this.PrintCode, resources.GetString("PrintCode.ToolTip"));
			this.PrintCode.UseVisualStyleBackColor = true;
			this.PrintCode.Click += new System.EventHandler(this.PrintCode_Click);
			// 
			// RemoveCode
			// 
			resources.ApplyResources(this.RemoveCode, "RemoveCode");
			this.RemoveCode.Name = "RemoveCode";
			this.toolTip1.SetToolTip(this.RemoveCode, resources.GetString("RemoveCode.ToolTip"));
			this.RemoveCode.UseVisualStyleBackColor = true;
			this.RemoveCode.Click += new System.EventHandler(this.RemoveCode_Click);
			// 
			// RemoveAllCode
			// 
			resources.ApplyResources(this.RemoveAllCode, "RemoveAllCode");
			this.RemoveAllCode.Name = "RemoveAllCode";
			this.toolTip1.SetToolTip(this.RemoveAllCode, resources.GetString("RemoveAllCode.ToolTip"));
			this.RemoveAllCode.UseVisualStyleBackColor = true;
			this.RemoveAllCode.Click += new System.EventHandler(this.RemoveAllCode_Click);
			// 
			// label_info1
			// 
			resources.ApplyResources(this.label_info1, "label_info1");
			this.label_info1.Name = "label_info1";
			// 
			// label_info2
			// 
			this.label_info2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.label_info2, "label_info2");
			this.label_info2.Name = "label_info2";
			// 
			// GetMemoryInfo
			// 
			resources.ApplyResources(this.GetMemoryInfo, "GetMemoryInfo");
			this.GetMemoryInfo.Name = "GetMemoryInfo";
			this.toolTip1.SetToolTip(this.GetMemoryInfo, resources.GetString("GetMemoryInfo.ToolTip"));
			this.GetMemoryInfo.UseVisualStyleBackColor = true;
			this.GetMemoryInfo.Click += new System.EventHandler(this.MemoryInfo_Click);
			// 
			// RegistCode
			// 
			resources.ApplyResources(this.RegistCode, "RegistCode");
			this.RegistCode.Name = "RegistCode";
			this.toolTip1.SetToolTip(this.RegistCode, resources.GetString("RegistCode.ToolTip"));
			this.RegistCode.UseVisualStyleBackColor = true;
			this.RegistCode.Click += new System.EventHandler(this.RegistCode_Click);
			// 
			// GetCode
			// 
			resources.ApplyResources(this.GetCode, "GetCode");
			this.GetCode.Name = "GetCode";
			this.toolTip1.SetToolTip(this.GetCode, resources.GetString("GetCode.ToolTip"));
			this.GetCode.UseVisualStyleBackColor = true;
			this.GetCode.Click += new System.EventHandler(this.GetCode_Click);
			// 
			// check_aspect
			// 
			resources.ApplyResources(this.check_aspect, "check_aspect");
			this.check_aspect.Checked = true;
			this.check_aspect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.check_aspect.Name = "check_aspect";
			this.toolTip1.SetToolTip(this.check_aspect, resources.GetString("check_aspect.ToolTip"));
			this.check_aspect.UseVisualStyleBackColor = true;
			// 
			// UpsideDownRegistCode
			// 
			resources.ApplyResources(this.UpsideDownRegistCode, "UpsideDownRegistCode");
			this.UpsideDownRegistCode.Name = "UpsideDownRegistCode";
			this.toolTip1.SetToolTip(this.UpsideDownRegistCode, resources.GetString("UpsideDownRegistCode.ToolTip"));
			this.UpsideDownRegistCode.UseVisualStyleBackColor = true;
			this.UpsideDownRegistCode.Click += new System.EventHandler(this.UpsideDownRegistCode_Click);
			// 
			// Logo
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.check_aspect);
			this.Controls.Add(this.GetMemoryInfo);
			this.Controls.Add(this.UpsideDownRegistCode);
			this.Controls.Add(this.GetCode);
			this.Controls.Add(this.RemoveAllCode);
			this.Controls.Add(this.RemoveCode);
			this.Controls.Add(this.PrintCode);
			this.Controls.Add(this.CodeList);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.VerSize);
			this.Controls.Add(this.HorSize);
			this.Controls.Add(this.ResetThreshold);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label_info1);
			this.Controls.Add(this.reg_name);
			this.Controls.Add(this.label_info2);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label_Threshold);
			this.Controls.Add(this.ThresholdBar);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Monocrome);
			this.Controls.Add(this.SelectImage);
			this.Controls.Add(this.ImageList);
			this.Controls.Add(this.RemoveLogo);
			this.Controls.Add(this.Down);
			this.Controls.Add(this.Up);
			this.Controls.Add(this.AddImage);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.RegistCode);
			this.Controls.Add(this.label1);
			this.Name = "Logo";
			((System.ComponentModel.ISupportInitialize)(this.ImageList)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ThresholdBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HorSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VerSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		//画像表示
		ScrollPicture Picture = new ScrollPicture();


		// クラスの初期化
		public Logo()
		{
			// このクラス作成で作られたコンポーネントの初期化
			InitializeComponent();

			// 画像表示オブジェクト＆パネル初期化
			panel1.Controls.Add(Picture);
			// Setting the index raises Monocrome_SelectedIndexChanged, which does no rendering yet
			// because CurLogo is still null; MaskControls then just disables the editing buttons.
			Monocrome.SelectedIndex = 0;
			Picture.TabStop = false;

			//保存データの読み込み
			DataFileName = Application.CommonAppDataPath;
			// The data file sits in the per-application data folder shared by all users, so every
			// Windows user of the program sees the same saved logo list.
			DataFileName += @"\Logos.dat";
			if(File.Exists(DataFileName)){
				FileStream Reader = null;
				try{
					Reader = new FileStream(DataFileName, FileMode.Open, FileAccess.Read);
					BinaryFormatter bf = new BinaryFormatter();
					bf.Binder = new LogoBinder();
					// The file holds one object[] whose entries are LogoData; each becomes one
					// grid row, with the bitmap shown in column 2, the LogoData kept in that
					// cell's Tag and the saved key code put in column 1.
					object[] conv = (object[])bf.Deserialize(Reader);
					for(int i=0; i<conv.GetLength(0); ++i){
						ImageList.Rows.Add();
						LogoData d = (LogoData)conv[i];
						ImageList[2, i].Value = d.MonoImage;
						ImageList[2, i].Tag = d;
						ImageList[1, i].Value = d.KeyCode;
					}
				}catch{
					// Any read, type or cast failure, including a type refused by LogoBinder,
					// drops the rows added so far, so the grid starts empty rather than half
					// loaded.
					ImageList.Rows.Clear();
				}finally{
					if(Reader != null){
						Reader.Close();
					}
				}
			}
		}

		// 登録データファイルに入る型(ロゴ一覧の配列、LogoData、Bitmap)だけを読み込む
		private class LogoBinder : System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// Resolves a type only when both its full name and the simple name of its assembly
			/// match one of the three listed types; version and culture in the stream are ignored.
			/// Any other type named in the stream throws SerializationException, which the
			/// constructor's catch turns into an empty list.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				foreach(Type t in new Type[]{typeof(object[]), typeof(LogoData), typeof(Bitmap)}){
					if(t.FullName == typeName && t.Assembly.GetName().Name == new System.Reflection.AssemblyName(assemblyName).Name){
						return t;
					}
				}
				throw new System.Runtime.Serialization.SerializationException(typeName);
			}
		}

		// プリンタ制御データの登録
		public void InitData(PrinterControl Ctrl)
		{
			// Must run before any handler that uses PrnCtrl, as none of them test it for null.
			PrnCtrl = Ctrl;

			// 違う機種の時はデータリセット
			if(CurPrtType != PrnCtrl.printertype){
				CurPrtType = PrnCtrl.printertype;
				CodeList.Items.Clear();
				CodeListEnable = false;
				label_info2.Text = Resources.UnKnown;
			}
			// S801, CT-S2000, CT-S4000, PPU_700は、利用可能機種以外は無効
			if(PrnCtrl.printertype == PrinterType.CT_S801 || PrnCtrl.printertype == PrinterType.CT_S2000 || PrnCtrl.printertype == PrinterType.CT_S4000 || PrnCtrl.printertype == PrinterType.PPU_700){
				// Key-coded mode: logos are registered and addressed by a two-character key code,
				// and the list, delete, query and memory controls are shown. Only three of the
				// four types in the condition also get the upside-down register button.
				ComanndType = 1;
				reg_name.Text = Resources.List_KeyCode;
				RemoveCode.Visible = true;
				RemoveAllCode.Visible = true;
				GetCode.Visible = true;
				GetMemoryInfo.Visible = true;
				label_info1.Visible = true;
				label_info2.Visible = true;
				label_info2.Text = "";
				if(PrnCtrl.printertype == PrinterType.CT_S801 || PrnCtrl.printertype == PrinterType.CT_S4000 || PrnCtrl.printertype == PrinterType.CT_S2000){
					UpsideDownRegistCode.Visible = true;
				}else{
					UpsideDownRegistCode.Visible = false;
				}
			}else{
				// Numbered mode: logos are addressed by their position 1..n, so the code-based
				// controls are hidden.
				ComanndType = 0;
				reg_name.Text = Resources.List_No;
				UpsideDownRegistCode.Visible = false;
				RemoveCode.Visible = false;
				RemoveAllCode.Visible = false;
				GetCode.Visible = false;
				GetMemoryInfo.Visible = false;
				label_info1.Visible = false;
				label_info2.Visible = false;
				label_info2.Text = "";
			}
			// Refreshes enables, since CodeListEnable may have just been cleared.
			MaskControls();
		}

		// 登録データをファイルへ書き込む
		public void SaveLogoData()
		{
			// Skips all file work unless a grid edit set Modified; nothing here resets the flag,
			// so each later call rewrites the file.
			if(Modified){
				// The old file is removed first so FileMode.CreateNew below cannot fail on an
				// existing file; with zero rows nothing is written and the list starts empty next
				// time.
				File.Delete(DataFileName);
				if(ImageList.RowCount > 0){
					object[] conv = new object[ImageList.RowCount];
					for(int i=0; i<ImageList.RowCount; ++i){
						LogoData d = (LogoData)ImageList[2, i].Tag;
						if(ImageList[1, i].Value != null){
							// The key code typed in column 1 is copied into each LogoData before
							// saving; an empty cell becomes an empty string.
							d.KeyCode = ImageList[1, i].Value.ToString();
						}else{
							d.KeyCode = "";
						}
						conv[i] = d;
					}
					FileStream Writer = new FileStream(DataFileName, FileMode.CreateNew, FileAccess.Write);
					BinaryFormatter bf = new BinaryFormatter();
					bf.Serialize(Writer, conv);
					Writer.Close();
				}
			}
		}

		// コントロールの有効／無効
		private void MaskControls()
		{
			// 画像データの編集
			AddImage.Enabled = (CurLogo != null && CurLogo.DrawImage != null && Monocrome.SelectedIndex > 0);
			// A source that was already 1 bpp can be added in mode 0 too, because Monochrome then
			// builds MonoImage from it; for other images mode 0 shows the unconverted picture and
			// adding stays disabled.
			if(CurLogo != null && CurLogo.OriginalPixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed){
				AddImage.Enabled = true;
			}

			// モノクロ化の白黒スライダー画面
			if(Monocrome.SelectedIndex == 1){
				// The threshold slider and its reset button only matter for mode 1, the
				// fixed-threshold conversion.
				label_Threshold.Visible = true;
				ThresholdBar.Visible = true;
				ResetThreshold.Visible = true;
			}else{
				label_Threshold.Visible = false;
				ThresholdBar.Visible = false;
				ResetThreshold.Visible = false;
			}

			// データリスト処理
			bool bEnable = (ImageList.Rows.Count > 0);
			// Row-based buttons depend on row count alone, not on which row is current.
			Up.Enabled = bEnable;
			Down.Enabled = bEnable;
			RemoveLogo.Enabled = bEnable;
			RegistCode.Enabled = bEnable;
			UpsideDownRegistCode.Enabled = bEnable;

			// コードリスト処理
			CodeList.SelectionMode = (CodeListEnable) ? SelectionMode.One : SelectionMode.None;
			// Printing and deleting a stored logo need a selected list entry; while CodeListEnable
			// is false the list cannot be selected, so both stay disabled.
			PrintCode.Enabled = (CodeList.SelectedIndex != -1);
			RemoveCode.Enabled = (CodeList.SelectedIndex != -1);
			RemoveAllCode.Enabled = CodeListEnable;
		}

		// モノクロコードの指示とアップデート
		private void Monochrome()
		{
			// Renders CurLogo in the current mode; does nothing until an image has been loaded.
			if(CurLogo != null && CurLogo.DrawImage != null){
				// 折り返し時は変換する
				bool bReload = (CurLogo.MonoImage == null || CurLogo.MonochromeMode != Monocrome.SelectedIndex || Resizing);
				switch(Monocrome.SelectedIndex){
					case 0: // 変換無し
						Picture.pictureBox1.Image = CurLogo.DrawImage;
						if(CurLogo.OriginalPixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed){
							if(CurLogo.MonoImage == null){
								CurLogo.MonoImage = new Bitmap(CurLogo.GrayImage);
							}
							// For a 1 bpp source, mode 0 still builds MonoImage at a fixed
							// threshold of 128 so AddImage has something to copy, while the
							// preview keeps showing DrawImage.
							CurLogo.MonoColor(128);
						}
						break;
					case 1: // 固定しきい値
						// The slider is inverted: bar 127 gives Th = 255 - 127 = 128, and bar 0
						// gives 255. Mode 1 also reconverts when only the threshold changed.
						int Th = 0xFF - ThresholdBar.Value;
						if(bReload || CurLogo.Threshold != Th){
							if(CurLogo.MonoImage == null){
								CurLogo.MonoImage = new Bitmap(CurLogo.GrayImage);
							}
							CurLogo.MonoColor(Th);
						}
						Picture.pictureBox1.Image = CurLogo.MonoImage;
						break;
					case 2: // 網点平均
						if(bReload){
							if(CurLogo.MonoImage == null){
								CurLogo.MonoImage = new Bitmap(CurLogo.GrayImage);
							}
							CurLogo.Dither(0);
						}
						Picture.pictureBox1.Image = CurLogo.MonoImage;
						break;
					case 3: // 網点白抜
						if(bReload){
							if(CurLogo.MonoImage == null){
								CurLogo.MonoImage = new Bitmap(CurLogo.GrayImage);
							}
							CurLogo.Dither(1);
						}
						Picture.pictureBox1.Image = CurLogo.MonoImage;
						Picture.pictureBox1.Refresh();
						break;
					case 4: // 誤差拡散平均
						if(bReload){
							if(CurLogo.MonoImage == null){
								CurLogo.MonoImage = new Bitmap(CurLogo.GrayImage);
							}
							CurLogo.ErrorDiffuse(0);
						}
						Picture.pictureBox1.Image = CurLogo.MonoImage;
						Picture.pictureBox1.Refresh();
						break;
					case 5: // 誤差拡散白抜
						if(bReload){
							if(CurLogo.MonoImage == null){
								CurLogo.MonoImage = new Bitmap(CurLogo.GrayImage);
							}
							CurLogo.ErrorDiffuse(1);
						}
						Picture.pictureBox1.Image = CurLogo.MonoImage;
						Picture.pictureBox1.Refresh();
						break;
					default:
						break;
				}
				// Recorded so the next call can tell whether the cached MonoImage came from this
				// same mode.
				CurLogo.MonochromeMode = Monocrome.SelectedIndex;
			}
		}

		// 画像選択ボタンイベント
		private void SelectImage_Click(object sender, System.EventArgs e)
		{
			// 画像選択ウィンドウの定型処理
			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.DefaultExt = "bmp";
			dlgOpen.Filter = Resources.Image_Filter;
			if(dlgOpen.ShowDialog() == DialogResult.OK){
				// WindowsBitmapメタファイル読み込み
				try{
					// If the file cannot be read as an image, Bitmap throws ArgumentException,
					// caught below, and CurLogo keeps the previous image.
					Bitmap Image = new Bitmap(dlgOpen.FileName);

					// ロゴ情報の作成と展開
					CurLogo = new EditData();
					CurLogo.MakeBaseeImage(Image);

					// 画像サイズの調整＆ロゴ画像の生成
					int ResizeX = Image.Width;
					int ResizeY = Image.Height;
					// An oversized image is scaled by the larger of the two overflow ratios so
					// both sides fit and the aspect is kept. Example: 1664×800 gives RateX
					// 1664/832 = 2 and RateY 800/1600 = 0.5, so the size becomes 832×400.
					if(Image.Width > HorSize.Maximum || Image.Height > VerSize.Maximum){
						// 月の印刷出来る最大データ以上の時は印刷出来るサイズに自動調整
						double RateX = (double)Image.Width / (double)HorSize.Maximum;
						double RateY = (double)Image.Height / (double)VerSize.Maximum;
						if(RateX >= RateY){
							ResizeX = (int)(Image.Width / RateX);
							ResizeY = (int)(Image.Height / RateX);
						}else{
							ResizeX = (int)(Image.Width / RateY);
							ResizeY = (int)(Image.Height / RateY);
						}
					}
					// Assigning a changed value raises the size handlers, which round, apply the
					// aspect rule, resize and render CurLogo themselves.
					HorSize.Value = ResizeX;
					VerSize.Value = ResizeY;
					CurLogo.ResizeData(ResizeX, ResizeY);

					// スライダーの初期化
					check_aspect.Checked = true;
					ThresholdBar.Value = CurLogo.Threshold;

					// コントロールの初期化
					Monocrome.SelectedIndex = 0;
					// The index setter raises SelectedIndexChanged only when the index actually
					// changes, so Monochrome and MaskControls are also called directly to show the
					// new image unconverted.
					Monochrome();
					MaskControls();
				}catch(ArgumentException){
					MaskControls();
					MessageBox.Show(Resources.NotSupportImage);
				}
			}
		}

		// モノクロ変換のメソッド
		private void Monocrome_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// Enables are updated before rendering so the threshold controls appear at once when
			// mode 1 is chosen.
			MaskControls();
			Monochrome();
		}
		// ドットしきい値変更
		private void ThresholdBar_Scroll(object sender, System.EventArgs e) 
		{
			// Runs on each slider move; in mode 1 a changed value alone triggers reconversion.
			Monochrome();
		}
		// ドットしきい値初期化
		private void ResetThreshold_Click(object sender, System.EventArgs e) 
		{
			// 127 is the slider's designer default; rendering reruns only when the value actually
			// moves.
			if(ThresholdBar.Value != 127){
				ThresholdBar.Value = 127;
				Monochrome();
			}
		}

		// 横ドットサイズ変更
		private void HorSize_ValueChanged(object sender, System.EventArgs e)
		{
			// Resizing guards against re-entry: setting VerSize.Value below would otherwise fire
			// VerSize_ValueChanged, which recomputes the width, and the two handlers would call
			// each other.
			if(!Resizing && CurLogo != null){
				Resizing = true;
				int H = (int)HorSize.Value;
				int V = (int)VerSize.Value;
				// Width is rounded up to a multiple of 8 dots, e.g. 13 becomes ((13 + 7) / 8) * 8
				// = 16.
				H = ((H + 7) / 8) * 8;
				if(H < 8){
					H = 8;
				}
				// アスペクト比を維持して調整
				if(check_aspect.Checked){
					// Integer division truncates: an original 400×200 image at width 16 gives 16 *
					// 200 / 400 = 8, which is then clamped to 8..VerSize.Maximum.
					V = H * CurLogo.OriginalHeight / CurLogo.OriginalWidth;
					if(V < 8){
						V = 8;
					}
					if(V > VerSize.Maximum){
						V = (int)VerSize.Maximum;
					}
				}
				HorSize.Value = H;
				VerSize.Value = V;
				CurLogo.ResizeData(H, V);
				Monochrome();
				Resizing = false;
			}
		}
		// 縦ドットサイズ変更
		private void VerSize_ValueChanged(object sender, System.EventArgs e)
		{
			if(!Resizing && CurLogo != null){
				Resizing = true;
				int H = (int)HorSize.Value;
				int V = (int)VerSize.Value;
				if(V < 8){
					V = 8;
				}
				// アスペクト比を維持して調整
				if(check_aspect.Checked){
					// Unlike the width handler, neither the typed height nor the derived width is
					// rounded to 8, only clamped; e.g. an original 400×200 image at height 100
					// gives width 100 * 400 / 200 = 200.
					H = V * CurLogo.OriginalWidth / CurLogo.OriginalHeight;
					if(H < 8){
						H = 8;
					}
					if(H > HorSize.Maximum){
						H = (int)HorSize.Maximum;
					}
				}
				HorSize.Value = H;
				VerSize.Value = V;
				CurLogo.ResizeData(H, V);
				Monochrome();
				Resizing = false;
			}
		}

		// イメージ追加ボタン
		private void AddImage_Click(object sender, System.EventArgs e)
		{
			DataGridView Grid = ImageList;
			Grid.Rows.Add();
			LogoData ri = new LogoData();
			// The mono bitmap is cloned so later changes to CurLogo's threshold, size or mode do
			// not alter the stored row; MonoImage exists in the states MaskControls enables this
			// button in.
			ri.MonoImage = (Bitmap)CurLogo.MonoImage.Clone();
			Grid[2, Grid.RowCount - 1].Value = ri.MonoImage;
			// A new row has no key code and an unchecked register box; a code must be typed in
			// before registering in key-coded mode.
			Grid[2, Grid.RowCount - 1].Tag = ri;
			MaskControls();
			Modified = true;
		}
		// 登録順位を上へ移動
		private void Up_Click(object sender, System.EventArgs e) 
		{
			DataGridView Grid = ImageList;
			DataGridViewCell curCell = Grid.CurrentCell;
			DataGridViewRow row = Grid.CurrentRow;
			// The row object itself is moved, so its cells, Tag and check state travel with it;
			// the first row stays put.
			int index = Grid.Rows.IndexOf(row);
			if(index > 0){
				Grid.Rows.RemoveAt(index);
				Grid.Rows.Insert(index-1, row);
				Grid.CurrentCell = curCell;
				Modified = true;
			}
		}
		// 登録順位を下へ移動
		private void Down_Click(object sender, System.EventArgs e) 
		{
			DataGridView Grid = ImageList;
			DataGridViewCell curCell = Grid.CurrentCell;
			DataGridViewRow row = Grid.CurrentRow;
			int index = Grid.Rows.IndexOf(row);
			// After RemoveAt the row is reinserted one lower, or appended when it was the last
			// row, so the last row ends up at the end again.
			if(index < Grid.RowCount+1){
				Grid.Rows.RemoveAt(index);
				if(index < Grid.RowCount){
					Grid.Rows.Insert(index+1, row);
				}else{
					Grid.Rows.Add(row);
				}
				Grid.CurrentCell = curCell;
				Modified = true;
			}
		}
		// 登録削除
		private void Remove_Click(object sender, System.EventArgs e)
		{
			// Removes the current row after confirmation; the data file changes only on the next
			// SaveLogoData.
			DataGridViewRow row = ImageList.CurrentRow;
			if(MessageBox.Show(Resources.Ask_Delete, Resources.MBTitle_Confirm, MessageBoxButtons.YesNo) == DialogResult.Yes){
				ImageList.Rows.Remove(row);
				MaskControls();
				Modified = true;
			}
		}
		// ロゴ登録ボタン
		private void RegistCode_Click(object sender, System.EventArgs e)
		{
			// 登録チェックが入っているロゴ情報リストを作成
			ArrayList Images = new ArrayList();
			// Only rows with the register box checked are sent, in grid order; the check cell is
			// null until first toggled, hence the null test.
			for(int i=0; i<ImageList.RowCount; ++i){
				if(ImageList[0, i].Value != null && (bool)ImageList[0, i].Value == true){
					Images.Add(ImageList[2, i].Tag);
					// In key-coded mode every checked row needs a valid code; the first bad or
					// missing one cancels the whole send, while codes already copied into earlier
					// rows' LogoData stay.
					if(ComanndType == 1){
						// キーコードのチェック
						if(ImageList[1, i].Value != null){
							string KeyCode = ImageList[1, i].Value.ToString();
							if(GetKeyCode(KeyCode) != -1){
								((LogoData)ImageList[2, i].Tag).KeyCode = KeyCode;
							}else{
								MessageBox.Show(Resources.Bad_KeyCode);
								return;
							}
						}else{
							MessageBox.Show(Resources.No_KeyCode);
							return;
						}
					}
				}
			}
			if(Images.Count == 0){
				MessageBox.Show(Resources.No_CheckLogo);
				return;
			}
			// In numbered mode the count goes out as a single byte in the start command, so more
			// than 255 logos cannot be expressed.
			if(ComanndType == 0 && Images.Count > 255){
				MessageBox.Show(Resources.Many_CheckLogo);
				return;
			}

			// 転送処理
			PrnCtrl.WaitCursorControl.WaitCursorSet(true);
			if(ComanndType == 0){
				SendLogo_FSp(Images);
			}else{
				SendLogo_GS8(Images);
			}
			// リストからコードを選んだ状態で、RECEIPTキーを押しても、ローカルのロゴ印刷しないため必須。
			MaskControls();
			PrnCtrl.WaitCursorControl.WaitCursorSet(false);
		}

    // ロゴ登録ボタン(上下反転印字)
    private void UpsideDownRegistCode_Click(object sender, EventArgs e)
    {
      // 登録チェックが入っているロゴ情報リストを作成
      ArrayList Images = new ArrayList();
      for (int i = 0; i < ImageList.RowCount; ++i)
      {
        if (ImageList[0, i].Value != null && (bool)ImageList[0, i].Value == true)
        {
          Images.Add(ImageList[2, i].Tag);
          if (ComanndType == 1)
          {
            // キーコードのチェック
            if (ImageList[1, i].Value != null)
            {
              string KeyCode = ImageList[1, i].Value.ToString();
              if (GetKeyCode(KeyCode) != -1)
              {
                ((LogoData)ImageList[2, i].Tag).KeyCode = KeyCode;
              }
              else
              {
                MessageBox.Show(Resources.Bad_KeyCode);
                return;
              }
            }
            else
            {
              MessageBox.Show(Resources.No_KeyCode);
              return;
            }
          }
        }
      }
      if (Images.Count == 0)
      {
        MessageBox.Show(Resources.No_CheckLogo);
        return;
      }
      if (ComanndType == 0 && Images.Count > 255)
      {
        MessageBox.Show(Resources.Many_CheckLogo);
        return;
      }

      // 転送処理
      PrnCtrl.WaitCursorControl.WaitCursorSet(true);
        // Always the rotated key-coded send, whatever ComanndType is; InitData shows this button
        // only for key-coded printer types.
        SendLogo_GS8_UpsideDown(Images);
      // リストからコードを選んだ状態で、RECEIPTキーを押しても、ローカルのロゴ印刷しないため必須。
      MaskControls();
      PrnCtrl.WaitCursorControl.WaitCursorSet(false);
    }
		// PC->プリンタ間のキーコードは変換済みデータに
		private int GetKeyCode(string str)
		{
			// Accepts only codes whose Shift_JIS encoding is exactly two bytes in 0x20..0x7E,
			// packed low byte first: "AB" gives 0x41 | 0x42 << 8 = 0x4241. An empty string, a
			// one-character code such as "A", or more than two characters return -1.
			if(str.Length == 0 || str.Length > 2){
				return -1;
			}
			Encoding EncSJis = Encoding.GetEncoding("Shift_JIS");
			byte[] CodeBytes = EncSJis.GetBytes(str);
			if(CodeBytes.Length != 2){
				return -1;
			}
			for(int i=0; i<str.Length; ++i){
				if(CodeBytes[i] < 0x20 || 0x7E < CodeBytes[i]){
					return -1;
				}
			}
			int KeyCode = CodeBytes[0];
			if(CodeBytes.Length == 2){
				KeyCode |= CodeBytes[1] << 8;
			}
			return KeyCode;
		}
		// FS pコマンドでの登録
		private void SendLogo_FSp(ArrayList Images)
		{
			// プリンタをオープンして準備中画面を出す
			if(PrnCtrl.Open(true)){
				// Registers all images as one numbered batch: a start command carrying the count,
				// then each image's data in order, so logo n on the printer is the nth checked
				// row. A copy of everything sent is also written to logo_fsp.prn in the temp
				// folder.
				WaitDlg Wait = new WaitDlg();
				Wait.Show(this);

				// ロゴモード開始指定
				byte[] Msg = new byte[]{0x1C, 0x71, (byte)Images.Count};
				// The third byte is the number of logos that follow, cast to byte.
				PrnCtrl.Write(Msg, Msg.Length);
				// データ転送
				BinaryWriter stream = new BinaryWriter(File.Open(Path.Combine(Path.GetTempPath(), "logo_fsp.prn"), FileMode.Create));
				stream.Write(Msg);
				PrnCtrl.RecvWait(1);
				for(int i=0; i<Images.Count; ++i){
					int count = i+1;
					Wait.SetProcess(count.ToString() + " / " + Images.Count.ToString());
					Application.DoEvents();
					Bitmap Image = ((LogoData)Images[i]).MonoImage;

					// ロゴ変換
					int Width = Image.Width;
					int Height = Image.Height;
					Rectangle Area = new Rectangle(0, 0, Width, Height);
					// Locking as 8bpp indexed gives one byte per pixel; Buff keeps Stride bytes
					// per row, so pixel (x, y) is at y * iStride + x, and a byte of 0 sets that
					// dot's bit.
					System.Drawing.Imaging.BitmapData bmp = Image.LockBits(Area, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
					IntPtr p0 = bmp.Scan0;
					int iStride = bmp.Stride;
					int BuffSize = iStride * Height;
					byte[] Buff = new byte[BuffSize];
					System.Runtime.InteropServices.Marshal.Copy(p0, Buff, 0, BuffSize);
					Image.UnlockBits(bmp);

					// 送るデータを作る
					int lx = (Width+7) / 8;
					int ly = (Height+7) / 8;
					int ix = lx * 8;
					int iy = ly * 8;
					int length = 4 + lx*ly*8;

					//ロゴデータ作成
					byte[] SendData = new byte[length];
					int dec = 0;
					SetLH(SendData, dec, lx);
					dec += 2;
					SetLH(SendData, dec, ly);
					dec += 2;
					for(int ix2=0; ix2<ix; ++ix2){
						for(int iy2=0; iy2<iy; iy2+=8){
							byte b = 0;
							if(ix2 < Width){
								int BitPos = 0;
								int yy = iy2;
								while(BitPos < 8){
									if(yy < Height && Buff[yy * iStride + ix2] == 0){
										b |= Mask[BitPos];
									}
									++BitPos;
									++yy;
								}
							}
							SendData[dec++] = b;
						}
					}
					stream.Write(SendData);
					PrnCtrl.Write(SendData, length);
					// Each image gets a fixed 5 s pause, then up to 100 polls of 100 ms (about 10
					// s more) while the printer reports busy; the loop moves on whether or not it
					// cleared.
					System.Threading.Thread.Sleep(5000);
					if(PrnCtrl.IsBusy()){
						int h = 0;
						while(PrnCtrl.IsBusy() && h++ < 100){
							Application.DoEvents();
							System.Threading.Thread.Sleep(100);
						}
					}
				}
				stream.Close();
				System.Threading.Thread.Sleep(5000);
				// 登録したロゴの確認印刷
				for(int i=1; i<=Images.Count; ++i){
					// Prints each registered logo by number 1..Count as a check.
					PrintLogoNo(i);
				}
				if(PrnCtrl.printertype != PrinterType.CBM_1000II){
					PrnCtrl.Write(EndMsg, EndMsg.Length);
				}

				System.Threading.Thread.Sleep(1000);	// 大きいロゴは印刷できるようになるまで時間がかかるため必須。small_nv.bmpの場合は、なくても印刷できる。
				Wait.Close();
				MessageBox.Show(Resources.FinishLogo);
				PrnCtrl.Close();

				// プリンタのコードリストを再表示
				CodeList.Items.Clear();
				// The code list is rebuilt from the count sent, not read back from the printer,
				// and replaces whatever was listed before.
				for(int i=1; i<=Images.Count; ++i){
					CodeList.Items.Add(i.ToString());
				}
				CodeListEnable = true;
			}
		}
		// GS 8eコマンドでの登録
		private void SendLogo_GS8(ArrayList Images)
		{
			// プリンタをオープンして準備中画面を出す
			if(PrnCtrl.Open(true)){
				// Unlike the numbered path, each image is sent as its own command addressed by its
				// key code, and the code list is merged rather than replaced.
				WaitDlg Wait = new WaitDlg();
				Wait.Show(this);

				// 全ロゴ登録
				for(int i=0; i<Images.Count; ++i){
					int count = i+1;
					Wait.SetProcess(count.ToString() + " / " + Images.Count.ToString());
					Application.DoEvents();

					// ロゴ情報の取り出し
					LogoData cd = (LogoData)Images[i];
					int KeyCode = GetKeyCode(cd.KeyCode);
					Bitmap Image = cd.MonoImage;
					int Width = Image.Width;
					int Height = Image.Height;
					int xbyte = (Width + 7) / 8;
					// An 18-byte header, then xbyte bytes per row. The length field at offset 3
					// counts everything after the 7-byte prefix: 20×10 gives xbyte 3, 30 data
					// bytes, Length 48 and LengthD8 41.
					int Length = 18 + xbyte * Height;
					int LengthD8 = 11 + xbyte * Height;

					//ロゴデータ作成
					byte[] SendData = new byte[Length];
					SendData[0] = 0x1d;
					SendData[1] = 0x38;
					SendData[2] = 0x4C;
					SetLH4(SendData, 3, LengthD8);
					SendData[7] = 0x30;
					SendData[8] = 0x43;
					SendData[9] = 0x30;
					// Offsets 10 and 11 take the key code as packed by GetKeyCode, so the two
					// characters go out in typed order; offsets 13 to 16 take width and height
					// little-endian.
					SetLH(SendData, 10, KeyCode);
					SendData[12] = 1;
					SetLH(SendData, 13, Width);
					SetLH(SendData, 15, Height);
					SendData[17] = 0x31;

					// ロゴの変換。
					Rectangle Area = new Rectangle(0, 0, Width, Height);
					System.Drawing.Imaging.BitmapData bmp = Image.LockBits(Area, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
					IntPtr p0 = bmp.Scan0;
					int iStride = bmp.Stride;
					int BuffSize = iStride * Height;
					byte[] Buff = new byte[BuffSize];
					System.Runtime.InteropServices.Marshal.Copy(p0, Buff, 0, BuffSize);
					Image.UnlockBits(bmp);

					int dec = 18;
					// Row-major, 8 horizontal dots per byte with the leftmost dot in the high bit;
					// dots past Width in a row's last byte stay 0.
					for(int y=0; y<Height; ++y){
						for(int x=0; x<Width; x+=8){
							byte b = 0;
							int BitPos = 0;
							int xx = x;
							while(BitPos < 8){
								if(xx < Width && Buff[y * iStride + xx] == 0){
									b |= Mask[BitPos];
								}
								++BitPos;
								++xx;
							}
							SendData[dec++] = b;
						}
					}
					// Only the last image's command survives in logo_esc8.prn, since the file is
					// recreated for each image.
					BinaryWriter stream = new BinaryWriter(File.Open(Path.Combine(Path.GetTempPath(), "logo_esc8.prn"), FileMode.Create));
					stream.Write(SendData);
					stream.Close();

					//ロゴデータ送信
					PrnCtrl.Write(SendData,Length);
					// A fixed 6 s pause per image, then up to 10 polls of 500 ms while the printer
					// reports busy.
					System.Threading.Thread.Sleep(6000);
					if(PrnCtrl.IsBusy()){
						int h = 0;
						while(PrnCtrl.IsBusy() && h++ < 10){
							Application.DoEvents();
							System.Threading.Thread.Sleep(500);
						}
					}
				}
				System.Threading.Thread.Sleep(2000);

				// 登録したロゴの確認印刷
				for(int i=0; i<Images.Count; ++i){
					Application.DoEvents();
					LogoData cd = (LogoData)Images[i];
					int KeyCode = GetKeyCode(cd.KeyCode);
					PrintLogoCode(KeyCode);
					// A list still holding earlier content while CodeListEnable is false, such as
					// the "Empty" placeholder, is cleared before the first new code is added.
					if(!CodeListEnable){
						CodeList.Items.Clear();
					}
					if(!CodeList.Items.Contains(cd.KeyCode)){
						CodeList.Items.Add(cd.KeyCode);
					}
					CodeListEnable = true;
				}

				if(PrnCtrl.printertype != PrinterType.CBM_1000II){
					PrnCtrl.Write(EndMsg, EndMsg.Length);
				}
				// EndMsg, then for one printer type EndCut, follow the test prints.
				if(PrnCtrl.printertype == PrinterType.PPU_700){
					PrnCtrl.Write(EndCut, EndCut.Length);
				}
				System.Threading.Thread.Sleep(1000);	// 大きいロゴは印刷できるようになるまで時間がかかるため必須。logo.bmpの場合は、なくても印刷できる。
				PrnCtrl.Close();
				Wait.Close();
				MessageBox.Show(Resources.FinishLogo);
			}
		}

    // GS 8eコマンドでの登録(上下反転印字)
    private void SendLogo_GS8_UpsideDown(ArrayList Images)
    {
      // プリンタをオープンして準備中画面を出す
      if (PrnCtrl.Open(true))
      {
        WaitDlg Wait = new WaitDlg();
        Wait.Show(this);

        // 全ロゴ登録
        for (int i = 0; i < Images.Count; ++i)
        {
          int count = i + 1;
          Wait.SetProcess(count.ToString() + " / " + Images.Count.ToString());
          Application.DoEvents();

          // ロゴ情報の取り出し
          LogoData cd = (LogoData)Images[i];
          int KeyCode = GetKeyCode(cd.KeyCode);
          Bitmap Image = cd.MonoImage;
          int Width = Image.Width;
          int Height = Image.Height;
          int xbyte = (Width + 7) / 8;
          int Length = 18 + xbyte * Height;
          int LengthD8 = 11 + xbyte * Height;

          //ロゴデータ作成
          byte[] SendData = new byte[Length];
          SendData[0] = 0x1d;
          SendData[1] = 0x38;
          SendData[2] = 0x4C;
          SetLH4(SendData, 3, LengthD8);
          SendData[7] = 0x30;
          SendData[8] = 0x43;
          SendData[9] = 0x30;
          SetLH(SendData, 10, KeyCode);
          SendData[12] = 1;
          SetLH(SendData, 13, Width);
          SetLH(SendData, 15, Height);
          SendData[17] = 0x31;

          // ロゴの変換。
          Rectangle Area = new Rectangle(0, 0, Width, Height);
          System.Drawing.Imaging.BitmapData bmp = Image.LockBits(Area, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
          IntPtr p0 = bmp.Scan0;
          int iStride = bmp.Stride;
          int BuffSize = iStride * Height;
          byte[] Buff = new byte[BuffSize];
          System.Runtime.InteropServices.Marshal.Copy(p0, Buff, 0, BuffSize);
          Image.UnlockBits(bmp);

          int dec = 18;
          // Rotates the image 180°: rows are read bottom to top and each row right to left, with
          // the rightmost dot in the high bit. For width 20, x runs 19, 11, 3, and the last byte
          // holds dots 3..0 in its top four bits with the rest zero, giving the 3 bytes per row
          // the header states.
          for (int y = Height - 1; y >= 0; --y)
          {
            for (int x = Width - 1; x >= 0; x -= 8)
            {
              byte b = 0;
              int BitPos = 0;
              int xx = x;
              while (BitPos < 8)
              {
                if (xx >= 0 && Buff[y * iStride + xx] == 0)
                {
                  b |= Mask[BitPos];
                }
                ++BitPos;
                --xx;
              }
              SendData[dec++] = b;
            }
          }
          // Shares logo_esc8.prn with the normal send and is overwritten for each image.
          BinaryWriter stream = new BinaryWriter(File.Open(Path.Combine(Path.GetTempPath(), "logo_esc8.prn"), FileMode.Create));
          stream.Write(SendData);
          stream.Close();

          //ロゴデータ送信
          PrnCtrl.Write(SendData, Length);
          System.Threading.Thread.Sleep(6000);
          if (PrnCtrl.IsBusy())
          {
            int h = 0;
            while (PrnCtrl.IsBusy() && h++ < 10)
            {
              Application.DoEvents();
              System.Threading.Thread.Sleep(500);
            }
          }
        }
        System.Threading.Thread.Sleep(2000);

        // 登録したロゴの確認印刷
        for (int i = 0; i < Images.Count; ++i)
        {
          Application.DoEvents();
          LogoData cd = (LogoData)Images[i];
          int KeyCode = GetKeyCode(cd.KeyCode);
          PrintLogoCode(KeyCode);
          if (!CodeListEnable)
          {
            CodeList.Items.Clear();
          }
          if (!CodeList.Items.Contains(cd.KeyCode))
          {
            CodeList.Items.Add(cd.KeyCode);
          }
          CodeListEnable = true;
        }

        if (PrnCtrl.printertype != PrinterType.CBM_1000II)
        {
          PrnCtrl.Write(EndMsg, EndMsg.Length);
        }
        if (PrnCtrl.printertype == PrinterType.PPU_700)
        {
          PrnCtrl.Write(EndCut, EndCut.Length);
        }
        System.Threading.Thread.Sleep(1000);	// 大きいロゴは印刷できるようになるまで時間がかかるため必須。
        PrnCtrl.Close();
        Wait.Close();
        MessageBox.Show(Resources.FinishLogo);
      }
    }
    // 登録個数からロゴ登録の表示
		private void PrintCode_Click(object sender, System.EventArgs e)
		{
			// In numbered mode the list position gives the logo number (index 0 is logo 1); in
			// key-coded mode the entry text is turned back into a key code.
			int i = CodeList.SelectedIndex;
			if(i != -1){
				PrnCtrl.WaitCursorControl.WaitCursorSet(true);
				if(PrnCtrl.Open(true)){
					if(ComanndType == 0){
						PrintLogoNo(i+1);
					}else{
						int KeyCode = GetKeyCode(CodeList.SelectedItem.ToString());
						PrintLogoCode(KeyCode);
						if(PrnCtrl.printertype == PrinterType.PPU_700){
							PrnCtrl.Write(EndCut, EndCut.Length);
						}
					}
					PrnCtrl.Close();
				}
				PrnCtrl.WaitCursorControl.WaitCursorSet(false);
			}
		}
		/// <summary>
		/// Prints a caption line with the number, then a 6-byte command that carries the number as
		/// a single byte, so numbers above 255 wrap.
		/// </summary>
		private void PrintLogoNo(int No)
		{
			// 印刷するデータ（At the moment, we support multi-byte for amount of text. Considering full text, we adopt the correspondence of multi-byte if the thermal printer product for overseas doesn't need.）
			Encoding EncSJis = Encoding.GetEncoding("Shift_JIS");
			string Text="Logo Data No." + No.ToString() + "\r\n";
			byte[] TextBytes = EncSJis.GetBytes(Text);
			PrnCtrl.Write(TextBytes, TextBytes.Length);

			// ロゴの印刷
			int Length = 6;
			byte[] SendData = new byte[Length];
			SendData[0] = 0x1c;
			SendData[1] = 0x70;
			SendData[2] = (byte)No;
			SendData[3] = 0x30;
			SendData[4] = 0x0D;
			SendData[5] = 0x0A;
			PrnCtrl.Write(SendData, Length);
		}
		/// <summary>
		/// Prints a caption whose two '?' placeholders at offsets 15 and 16, right after "Logo Data
		/// Code=", are replaced by the key code's low and high bytes, i.e. the two characters in
		/// typed order; then sends a 15-byte command with the key code at offsets 9 and 10.
		/// </summary>
		private void PrintLogoCode(int KeyCode)
		{
			// 印刷するデータ（At the moment, we support multi-byte for amount of text. Considering full text, we adopt the correspondence of multi-byte if the thermal printer product for overseas doesn't need.）
			Encoding EncSJis = Encoding.GetEncoding("Shift_JIS");
			string Text="Logo Data Code=??\r\n";
			byte[] TextBytes = EncSJis.GetBytes(Text);
			TextBytes[15] = (byte)KeyCode;
			TextBytes[16] = (byte)(KeyCode >> 8);
			PrnCtrl.Write(TextBytes, TextBytes.Length);

			// ロゴの印刷
			int Length = 15;
			byte[] SendData = new byte[Length];
			SendData[0] = 0x1D;
			SendData[1] = 0x38;
			SendData[2] = 0x4C;
			// The length field 6 counts the bytes from offset 7 through 12.
			SendData[3] = 0x06;
			SendData[4] = 0x00;
			SendData[5] = 0x00;
			SendData[6] = 0x00;
			SendData[7] = 0x30;
			SendData[8] = 0x45;
			SetLH(SendData, 9, KeyCode);
			SendData[11] = 0x01;
			SendData[12] = 0x01;
			SendData[13] = 0x0D;
			SendData[14] = 0x0A;
			PrnCtrl.Write(SendData, Length);
		}

		// 登録個数から1ロゴ削除
		private void RemoveCode_Click(object sender, System.EventArgs e)
		{
			if(ComanndType == 1){
				// Deletes only the selected key code; in numbered mode nothing happens, and the
				// button is hidden there.
				int i = CodeList.SelectedIndex;
				if(i != -1){
					PrnCtrl.WaitCursorControl.WaitCursorSet(true);
					if(PrnCtrl.Open(true)){
						int KeyCode = GetKeyCode(CodeList.SelectedItem.ToString());
						int Length = 11;
						byte[] SendData = new byte[Length];
						SendData[0] = 0x1D;
						SendData[1] = 0x38;
						SendData[2] = 0x4C;
						// Length 4 covers offsets 7 to 10: two command bytes and the key code.
						SendData[3] = 0x04;
						SendData[4] = 0x00;
						SendData[5] = 0x00;
						SendData[6] = 0x00;
						SendData[7] = 0x30;
						SendData[8] = 0x42;
						SetLH(SendData, 9, KeyCode);
						PrnCtrl.Write(SendData, Length);
						PrnCtrl.Close();
						System.Threading.Thread.Sleep(1000);	// 削除完了してない時に、次の命令を送ると、プリンタ内部がハングするため必須。
						//処理完了（削除処理に最大７秒くらいかかる）するまで待つ。
						PrnCtrl.RecvWait(PortType.LPT, 7000);	// ネットワークの場合は、10秒くらいかかり、送信に失敗するため。
						// 登録個数リストの再表示
						UpdateCodeList();
					}
					PrnCtrl.WaitCursorControl.WaitCursorSet(false);
				}
			}
		}
		//登録個数から全ロゴ削除
		private void RemoveAllCode_Click(object sender, System.EventArgs e)
		{
			// The length 5 at offset 3 matches the five bytes after the 7-byte prefix.
			byte[] SendData = new byte[] {
				0x1D, 0x38, 0x4C, 0x05, 0x00, 0x00, 0x00, 0x30, 0x41, 0x43, 0x4C, 0x52
			};
			if(ComanndType == 1){
				PrnCtrl.WaitCursorControl.WaitCursorSet(true);
				if(PrnCtrl.Open(true)){
					PrnCtrl.Write(SendData, SendData.GetLength(0));
					PrnCtrl.Close();
					System.Threading.Thread.Sleep(1000);	// 削除完了してない時に、次の命令を送ると、プリンタ内部がハングするため必須。
					// 登録個数リストの再表示
					UpdateCodeList();
				}
				PrnCtrl.WaitCursorControl.WaitCursorSet(false);
			}
		}
		// 登録個数取得
		private void GetCode_Click(object sender, System.EventArgs e)
		{
			// 登録コード再取得
			UpdateCodeList();
		}
		// 登録個数リストの再表示
		private void UpdateCodeList()
		{
			// コードリスト取得
			byte[] Cmd1 = new byte[] {0x1d, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x40, 0x4B, 0x43};	// コード問い合わせ
			// Single byte sent to ask for the next part of a reply the printer marked as
			// continuing, and once more at the end for most printer types.
			byte[] Cmd2 = new byte[] {0x06};

			if(ComanndType == 1){
				PrnCtrl.WaitCursorControl.WaitCursorSet(true);
				if(PrnCtrl.Open(true)){
					// The list is cleared only after the port opens, so a failed open keeps the
					// old entries.
					CodeList.Items.Clear();
					PrnCtrl.Write(Cmd1, Cmd1.GetLength(0));
					PrnCtrl.RecvWait(1);
					Encoding EncSJis = Encoding.GetEncoding("Shift_JIS");
					bool bNext = false;
					do{
						// レスポンス受信
						byte[] Data;
						int DataSize;
						// Each read is one reply part; a part under 4 bytes or without the
						// expected two-byte header ends the loop, keeping what was collected.
						PrnCtrl.Read(out Data, out DataSize);
						// サイズチェック
						if(DataSize < 4 || Data[0] != 0x37 || Data[1] != 0x72){
							break;
						}
						// コード番号領域
						if(Data[2] == 0x40){
							// 終了
							bNext = false;
						}else if(Data[2] == 0x41){
							// Data has... continue
							bNext = true;
						}else{
							// Data format error
							break;
						}
						// まだ続きがあるので、CR転送
						if(bNext){
							// The continue request goes out before this part is parsed; parsing
							// uses the Data already read.
							PrnCtrl.Write(Cmd2, Cmd2.GetLength(0));
							PrnCtrl.RecvWait(1);
						}
						// 登録コードリスト作成
						int count = 3;
						// Codes follow from offset 3 as byte pairs until a zero byte, each decoded
						// as Shift_JIS into list text that GetKeyCode can later pack again; the
						// loop also stops unless more than two bytes remain at count.
						while(Data[count] != 0){
							if(DataSize <= count+2){
								break;
							}
							byte[] CodeBytes = new byte[2];
							CodeBytes[0] = Data[count++];
							CodeBytes[1] = Data[count++];
							string code = EncSJis.GetString(CodeBytes);
							CodeList.Items.Add(code);
						}
					}while(bNext);
					// CT-S2000/CT-S4000の場合は、続きのデータはないが、CRを送ると、不必要なデータがCT-S2000/CT-S4000のバッファで送受信待ちになり、以後の印刷が出来なくなるため、送信しない。
					// よく分からないが、PPU-700も送信しないようにする。
					if(PrnCtrl.printertype != PrinterType.CT_S2000 && PrnCtrl.printertype != PrinterType.CT_S4000 && PrnCtrl.printertype != PrinterType.PPU_700){
						PrnCtrl.Write(Cmd2, Cmd2.GetLength(0));
						PrnCtrl.RecvWait(1);
					}

					PrnCtrl.Close();
					// An empty reply shows the placeholder "Empty" and keeps the list
					// unselectable, so print and delete stay disabled.
					if(CodeList.Items.Count == 0){
						CodeList.Items.Add("Empty");
						CodeListEnable = false;
					}else{
						CodeListEnable = true;
					}
					MaskControls();
				}
				PrnCtrl.WaitCursorControl.WaitCursorSet(false);
			}
		}
		// プリンタの空き領域情報取得
		private void MemoryInfo_Click(object sender, System.EventArgs e)
		{
			// メモリ情報取得
			byte[] Cmd1 = new byte[] {0x1d, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x30};	// キー総容量問い合わせ
			byte[] Cmd2 = new byte[] {0x1d, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x33};	// キー消費容量問い合わせ

			if(ComanndType == 1){
				PrnCtrl.WaitCursorControl.WaitCursorSet(true);
				if(PrnCtrl.Open(true)){
					label_info2.Text = Resources.UnKnown;
					// Two query and reply rounds, with reply keys 0x30 and then 0x31; the label
					// changes only if both replies parse, and otherwise keeps the unknown text.
					PrnCtrl.Write(Cmd1, Cmd1.GetLength(0));
					PrnCtrl.RecvWait(1);
					byte[] Data;
					int DataSize;
					PrnCtrl.Read(out Data, out DataSize);
					int size1;
					if(GetSize(Data, DataSize, 0x30, out size1)){
						PrnCtrl.Write(Cmd2, Cmd2.GetLength(0));
						PrnCtrl.RecvWait(1);
						PrnCtrl.Read(out Data, out DataSize);
						int size2;
						if(GetSize(Data, DataSize, 0x31, out size2)){
							label_info2.Text = Resources.Total + size1 + "\n" + Resources.Remains + size2;
						}
					}
					PrnCtrl.Close();
				}
				PrnCtrl.WaitCursorControl.WaitCursorSet(false);
			}
		}
		// サイズ文字列の取り出し
		private static bool GetSize(byte[] DataBuff, int MaxBuffSize, byte Key, out int size)
		{
			// Parses a reply laid out as 0x37, Key, ASCII digits, zero byte: 0x37, Key, '1', '2',
			// '8', 0 gives size 128. Returns false on a wrong header, a non-digit, no digits at
			// all or a reply shorter than 3 bytes.
			size = 0;

			if(MaxBuffSize < 3){
				return false;
			}
			if(DataBuff[0] != 0x37 || DataBuff[1] != Key){
				return false;
			}

			int pos = 2;
			while(DataBuff[pos] != 0){
				int No = DataBuff[pos] - 0x30;
				if(No < 0 || No > 9){
					return false;
				}
				size = (size * 10) + No;
				if(MaxBuffSize <= pos){
					return false;
				}
				++pos;
			}

			if(pos == 2){
				return false;
			}
			return true;
		}
		// 2バイトデータを指定場所に格納
		private static void SetLH(byte[] Buff, int pos, int Para)
		{
			// Little-endian 16-bit store: 0x4241 becomes 0x41 then 0x42; bits above 16 are
			// dropped.
			Buff[pos]   = (byte)(Para & 0xFF);
			Buff[pos+1] = (byte)((Para >> 8) & 0xFF);
		}
		// 4バイトデータを指定場所に格納
		private static void SetLH4(byte[] Buff, int pos, int Para)
		{
			// Little-endian 32-bit store used for the key-coded length field: 41 becomes 0x29, 0,
			// 0, 0.
			Buff[pos] = (byte)(Para & 0xFF);
			Buff[pos+1] = (byte)((Para >> 8) & 0xFF);
			Buff[pos+2] = (byte)((Para >> 16) & 0xFF);
			Buff[pos+3] = (byte)((Para >> 24) & 0xFF);
		}
		// 登録コードリストの項目が選択されている
		private void CodeList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A selection change enables or disables the print and delete buttons.
			MaskControls();
		}

		// コードリストの編集イベント
		private void ImageList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Any finished cell edit marks the list for saving.
			Modified = true;
		}
		private void ImageList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			// Only the key code column is checked. An empty code passes here and is rejected at
			// register time in key-coded mode; a non-empty one must pass GetKeyCode and differ
			// from every other row's code.
			if(e.ColumnIndex == 1){
				string Str = e.FormattedValue.ToString();
				if(Str != ""){
					if(GetKeyCode(Str) == -1){
						MessageBox.Show(Resources.Bad_KeyCode);
						// Cancel keeps the cell in edit mode so the bad value is not committed.
						e.Cancel = true;
						return;
					}
					for(int i=0; i<ImageList.RowCount; ++i){
						if(e.RowIndex != i && ImageList[1, i].Value != null){
							string OtherCode = ImageList[1, i].Value.ToString();
							if(Str == OtherCode){
								MessageBox.Show(Resources.Same_KeyCode);
								e.Cancel = true;
								return;
							}
						}
					}
				}
			}
		}
		// ロゴ画像の表示
		private void ImageList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only the image column opens the preview; row index -1 is the header row.
			if(e.ColumnIndex == 2 && e.RowIndex >= 0){
				PreView w = new PreView();
				w.SetImage((LogoData)ImageList[2, e.RowIndex].Tag);
				w.ShowDialog();
			}
		}
    // 画像表示
    private void Preview_Click(object sender, EventArgs e)
    {
      // Uses the row of the current cell, whatever column it is in; without a current cell nothing
      // happens.
      if (ImageList.CurrentCell == null)
      {
        return;
      }
      PreView w = new PreView();
      w.SetImage((LogoData)ImageList[2, ImageList.CurrentCell.RowIndex].Tag);
      w.ShowDialog();
    }
	}
}
