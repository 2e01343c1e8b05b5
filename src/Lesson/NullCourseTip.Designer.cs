namespace Rain.Lesson
{
    partial class NullCourseTip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NullCourseTip));
            this.closeBtn = new System.Windows.Forms.Button();
            this.Tips = new System.Windows.Forms.Label();
            this.tipLabel = new System.Windows.Forms.Label();
            this.newCourseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
            this.closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
            // 
            // Tips
            // 
            resources.ApplyResources(this.Tips, "Tips");
            this.Tips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Tips.Name = "Tips";
            // 
            // tipLabel
            // 
            resources.ApplyResources(this.tipLabel, "tipLabel");
            this.tipLabel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tipLabel.Name = "tipLabel";
            // 
            // newCourseBtn
            // 
            resources.ApplyResources(this.newCourseBtn, "newCourseBtn");
            this.newCourseBtn.BackColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.newCourseBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.newCourseBtn.ForeColor = System.Drawing.Color.White;
            this.newCourseBtn.Name = "newCourseBtn";
            this.newCourseBtn.UseVisualStyleBackColor = false;
            this.newCourseBtn.Click += new System.EventHandler(this.newCourseBtn_Click);
            // 
            // NullCourseTip
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.Tips);
            this.Controls.Add(this.tipLabel);
            this.Controls.Add(this.newCourseBtn);
            this.Name = "NullCourseTip";
            this.Load += new System.EventHandler(this.NullCourseTip_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NullCourseTip_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label Tips;
        private System.Windows.Forms.Label tipLabel;
        private System.Windows.Forms.Button newCourseBtn;
    }
}
