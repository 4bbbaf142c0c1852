/*
 * Modal list dialog from which the user picks one name out of a caller-supplied ArrayList of
 * strings. OK stays disabled until the list selection first changes. A double-click on an item, or
 * OK, stores the item in SelectPrinterName and closes with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel and leaves SelectPrinterName null.
 */
using System;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CPPUTIL
{
	/// <summary>
	/// プリンタ選択画面の動作を記述している
	/// </summary>
	public class SelectPrinter : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox PrinterList;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;

		//選択したプリンタ名
		public string SelectPrinterName;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    #region Windows フォーム デザイナで生成されたコード 
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPrinter));
      this.label1 = new System.Windows.Forms.Label();
      this.PrinterList = new System.Windows.Forms.ListBox();
      this.Cancel = new System.Windows.Forms.Button();
      this.OK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // PrinterList
      // 
      this.PrinterList.AccessibleDescription = null;
      this.PrinterList.AccessibleName = null;
      resources.ApplyResources(this.PrinterList, "PrinterList");
      this.PrinterList.BackgroundImage = null;
      this.PrinterList.FormattingEnabled = true;
      this.PrinterList.Name = "PrinterList";
      this.PrinterList.DoubleClick += new System.EventHandler(this.PrinterList_DoubleClick);
      this.PrinterList.SelectedIndexChanged += new System.EventHandler(this.PrinterList_SelectedIndexChanged);
      // 
      // Cancel
      // 
      this.Cancel.AccessibleDescription = null;
      this.Cancel.AccessibleName = null;
      resources.ApplyResources(this.Cancel, "Cancel");
      this.Cancel.BackgroundImage = null;
      this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Cancel.Name = "Cancel";
      this.Cancel.UseVisualStyleBackColor = true;
      // 
      // OK
      // 
      this.OK.AccessibleDescription = null;
      this.OK.AccessibleName = null;
      resources.ApplyResources(this.OK, "OK");
      this.OK.BackgroundImage = null;
      this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OK.Name = "OK";
      this.OK.UseVisualStyleBackColor = true;
      this.OK.Click += new System.EventHandler(this.OK_Click);
      // 
      // SelectPrinter
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.Cancel);
      this.Controls.Add(this.OK);
      this.Controls.Add(this.PrinterList);
      this.Controls.Add(this.label1);
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectPrinter";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.ResumeLayout(false);

    }
    #endregion
		
		//プリンタ選択リストを保持する
		public SelectPrinter( System.Collections.ArrayList List )
		{
			InitializeComponent();

			// Enabled later by PrinterList_SelectedIndexChanged, so OK cannot be pressed before an
			// item is chosen.
			OK.Enabled = false;
			foreach( string Item in List )
			{
				PrinterList.Items.Add( Item );
			}
		}

		//プリンタリストがダブルクリックされたら終了する
		private void PrinterList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectPrinterName = PrinterList.SelectedItem.ToString();
			DialogResult = DialogResult.OK;
		}

		//プリンタリストが変更されたらOKボタンを有効にする
		private void PrinterList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Never turned off again once enabled.
			OK.Enabled = true;
		}

		//プリンタリストがダブルクリックされたら終了する
		private void PrinterList_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click with no item selected does nothing, and the dialog stays open.
			if(PrinterList.SelectedItem == null){
				return;
			}
			SelectPrinterName = PrinterList.SelectedItem.ToString();
			DialogResult = DialogResult.OK;
		}

		//OKボタン
		private void OK_Click(object sender, System.EventArgs e)
		{
			// OK's DialogResult closes the form after this handler runs, so the name is stored
			// before the dialog returns.
			SelectPrinterName = PrinterList.SelectedItem.ToString();
		}
	}
}
