/*
 * User control with a fixed single border holding one public PictureBox, whose layout, like the
 * control's own, comes from its embedded resources.
 */
namespace CPPUTIL
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ScrollPicture : UserControl
    {
        private IContainer components;
        public PictureBox pictureBox1;

        public ScrollPicture()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScrollPicture));
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox1);
            this.Name = "ScrollPicture";
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
