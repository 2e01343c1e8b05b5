namespace Rain
{
    partial class HelpFormBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpFormBase));
            this.CancelBtn = new System.Windows.Forms.Button();
            this.TipsLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.Label4_1 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.QRCodePicBox = new System.Windows.Forms.PictureBox();
            this.Label3_1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2_2 = new System.Windows.Forms.Label();
            this.Label2_1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.FlatAppearance.BorderSize = 0;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            this.CancelBtn.MouseEnter += new System.EventHandler(this.CancelBtn_MouseEnter);
            this.CancelBtn.MouseLeave += new System.EventHandler(this.CancelBtn_MouseLeave);
            // 
            // TipsLabel
            // 
            resources.ApplyResources(this.TipsLabel, "TipsLabel");
            this.TipsLabel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.TipsLabel.Name = "TipsLabel";
            // 
            // TitleLabel
            // 
            resources.ApplyResources(this.TitleLabel, "TitleLabel");
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.TitleLabel.Name = "TitleLabel";
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.MainPanel.Controls.Add(this.Label4_1);
            this.MainPanel.Controls.Add(this.Label4);
            this.MainPanel.Controls.Add(this.QRCodePicBox);
            this.MainPanel.Controls.Add(this.Label3_1);
            this.MainPanel.Controls.Add(this.Label3);
            this.MainPanel.Controls.Add(this.Label2_2);
            this.MainPanel.Controls.Add(this.Label2_1);
            this.MainPanel.Controls.Add(this.Label2);
            this.MainPanel.Controls.Add(this.Label1);
            this.MainPanel.Name = "MainPanel";
            // 
            // Label4_1
            // 
            resources.ApplyResources(this.Label4_1, "Label4_1");
            this.Label4_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label4_1.ForeColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.Label4_1.Name = "Label4_1";
            this.Label4_1.Click += new System.EventHandler(this.Label4_1_Click);
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Label4.Name = "Label4";
            // 
            // QRCodePicBox
            // 
            this.QRCodePicBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.QRCodePicBox, "QRCodePicBox");
            this.QRCodePicBox.Name = "QRCodePicBox";
            this.QRCodePicBox.TabStop = false;
            // 
            // Label3_1
            // 
            resources.ApplyResources(this.Label3_1, "Label3_1");
            this.Label3_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label3_1.ForeColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.Label3_1.Name = "Label3_1";
            this.Label3_1.Click += new System.EventHandler(this.Label3_1_Click);
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Label3.Name = "Label3";
            // 
            // Label2_2
            // 
            resources.ApplyResources(this.Label2_2, "Label2_2");
            this.Label2_2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Label2_2.Name = "Label2_2";
            // 
            // Label2_1
            // 
            resources.ApplyResources(this.Label2_1, "Label2_1");
            this.Label2_1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Label2_1.Name = "Label2_1";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Label2.Name = "Label2";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Label1.Name = "Label1";
            // 
            // HelpFormBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.TipsLabel);
            this.Controls.Add(this.TitleLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelpForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HelpForm_FormClosed);
            this.Load += new System.EventHandler(this.HelpForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HelpForm_Paint);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label TipsLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.PictureBox QRCodePicBox;
        private System.Windows.Forms.Label Label3_1;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label2_2;
        private System.Windows.Forms.Label Label2_1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label4_1;
        private System.Windows.Forms.Label Label4;
    }
}
