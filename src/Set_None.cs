/*
 * A user control that only shows two labels whose text and layout come from its resources;
 * InitData stores the given PrinterControl in PrnCtrl, and nothing in this class reads it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CPPUTIL
{
    public class Set_None : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label0;
        public PrinterControl PrnCtrl;

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_None));
            this.label1 = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label0
            // 
            this.label0.AccessibleDescription = null;
            this.label0.AccessibleName = null;
            resources.ApplyResources(this.label0, "label0");
            this.label0.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label0.Name = "label0";
            // 
            // Set_None
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.Name = "Set_None";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public Set_None() {
            InitializeComponent();
        }
        /// <summary>
        /// Call after construction; it only keeps the reference for later use.
        /// </summary>
        public void InitData( PrinterControl Ctrl )
        {
            PrnCtrl = Ctrl;
        }
    }
}
