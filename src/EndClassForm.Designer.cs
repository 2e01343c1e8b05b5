namespace Rain
{
    partial class EndClassForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndClassForm));
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnNotEnd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblEndClass = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.White;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnEnd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(248, 79, 65);
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.ForeColor = System.Drawing.Color.FromArgb(248, 79, 65);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = false;
            // 
            // btnNotEnd
            // 
            this.btnNotEnd.BackColor = System.Drawing.Color.White;
            this.btnNotEnd.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNotEnd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 158, 244);
            resources.ApplyResources(this.btnNotEnd, "btnNotEnd");
            this.btnNotEnd.ForeColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.btnNotEnd.Name = "btnNotEnd";
            this.btnNotEnd.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 158, 244);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // lblEndClass
            // 
            resources.ApplyResources(this.lblEndClass, "lblEndClass");
            this.lblEndClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblEndClass.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEndClass.Name = "lblEndClass";
            // 
            // lblDes
            // 
            resources.ApplyResources(this.lblDes, "lblDes");
            this.lblDes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDes.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblDes.Name = "lblDes";
            // 
            // CloseBtn
            // 
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            this.CloseBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.FlatAppearance.BorderSize = 0;
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.UseVisualStyleBackColor = false;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            this.CloseBtn.MouseEnter += new System.EventHandler(this.CloseBtn_MouseEnter);
            this.CloseBtn.MouseLeave += new System.EventHandler(this.CloseBtn_MouseLeave);
            // 
            // EndClassForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ControlBox = false;
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.lblDes);
            this.Controls.Add(this.lblEndClass);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNotEnd);
            this.Controls.Add(this.btnEnd);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EndClassForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EndClassForm_FormClosed);
            this.Load += new System.EventHandler(this.EndClassForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnNotEnd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblEndClass;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.Button CloseBtn;
    }
}
