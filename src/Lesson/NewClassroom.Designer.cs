namespace Rain.Lesson
{
    partial class NewClassroom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewClassroom));
            this.classNameTb = new System.Windows.Forms.TextBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.Tips = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.classroomLabel = new System.Windows.Forms.Label();
            this.OptionPanel = new System.Windows.Forms.Panel();
            this.TBBackPanel = new System.Windows.Forms.Panel();
            this.OptionPanel.SuspendLayout();
            this.TBBackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // classNameTb
            // 
            resources.ApplyResources(this.classNameTb, "classNameTb");
            this.classNameTb.BackColor = System.Drawing.Color.White;
            this.classNameTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.classNameTb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.classNameTb.Name = "classNameTb";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(244)))));
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(244)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Goback_Click);
            // 
            // Tips
            // 
            resources.ApplyResources(this.Tips, "Tips");
            this.Tips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Tips.Name = "Tips";
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(244)))));
            this.okBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(244)))));
            this.okBtn.ForeColor = System.Drawing.Color.White;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new System.EventHandler(this.NewClassroom_Click);
            // 
            // classroomLabel
            // 
            resources.ApplyResources(this.classroomLabel, "classroomLabel");
            this.classroomLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.classroomLabel.Name = "classroomLabel";
            // 
            // OptionPanel
            // 
            resources.ApplyResources(this.OptionPanel, "OptionPanel");
            this.OptionPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.OptionPanel.Controls.Add(this.TBBackPanel);
            this.OptionPanel.Controls.Add(this.classroomLabel);
            this.OptionPanel.Controls.Add(this.okBtn);
            this.OptionPanel.Controls.Add(this.cancelBtn);
            this.OptionPanel.Name = "OptionPanel";
            // 
            // TBBackPanel
            // 
            resources.ApplyResources(this.TBBackPanel, "TBBackPanel");
            this.TBBackPanel.BackColor = System.Drawing.Color.White;
            this.TBBackPanel.Controls.Add(this.classNameTb);
            this.TBBackPanel.Name = "TBBackPanel";
            this.TBBackPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TBBackPanel_Paint);
            // 
            // NewClassroom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Tips);
            this.Controls.Add(this.OptionPanel);
            this.Name = "NewClassroom";
            this.Load += new System.EventHandler(this.NewClassroom_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NewClassroom_Paint);
            this.OptionPanel.ResumeLayout(false);
            this.OptionPanel.PerformLayout();
            this.TBBackPanel.ResumeLayout(false);
            this.TBBackPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox classNameTb;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label Tips;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Label classroomLabel;
        private System.Windows.Forms.Panel OptionPanel;
        private System.Windows.Forms.Panel TBBackPanel;
    }
}
