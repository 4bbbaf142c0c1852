/*
 * A fixed-border, top-most form with no control box, whose two labels take their text and layout
 * from resources. SetProcess replaces the second label's text to show the current step.
 */
using System.Windows.Forms;

namespace CPPUTIL
{
	public class WaitDlg : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label Process;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.Process = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// Process
			// 
			resources.ApplyResources(this.Process, "Process");
			this.Process.Name = "Process";
			// 
			// WaitDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.Process);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "WaitDlg";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public WaitDlg()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------------------
		//	&#20966;&#29702;&#12398;&#20869;&#23481;&#12434;&#34920;&#31034;
		//------------------------------------------------------------------------
		public void SetProcess(string text)
		{
			Process.Text = text;
		}
	}
}
