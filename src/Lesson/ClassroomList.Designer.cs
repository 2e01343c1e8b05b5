namespace Rain.Lesson
{
    partial class ClassroomList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassroomList));
            this.courseLabel = new System.Windows.Forms.Label();
            this.classroomLabel = new System.Windows.Forms.Label();
            this.courseBox = new System.Windows.Forms.ComboBox();
            this.classroomBox = new System.Windows.Forms.ComboBox();
            this.Tips = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.OptionPanel = new System.Windows.Forms.Panel();
            this.lblSelectedClassCount = new System.Windows.Forms.Label();
            this.TitleTBBackPanel = new System.Windows.Forms.Panel();
            this.ClassTBBackPanel = new System.Windows.Forms.Panel();
            this.CourseTBBackPanel = new System.Windows.Forms.Panel();
            this.AddCourseButton = new System.Windows.Forms.Button();
            this.AddClassroomButton = new System.Windows.Forms.Button();
            this.F5checkBox = new System.Windows.Forms.CheckBox();
            this.StampPb = new System.Windows.Forms.PictureBox();
            this.lblBluetoothTips = new System.Windows.Forms.Label();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.panel_SelectCloneClasses = new System.Windows.Forms.Panel();
            this.label_SelectCloneClassesTitle = new System.Windows.Forms.Label();
            this.panel1_SelectCloneClassrooms = new System.Windows.Forms.Panel();
            this.panel2_SelectCloneClassrooms = new System.Windows.Forms.Panel();
            this.panel_CloneClassroomsScroll = new System.Windows.Forms.Panel();
            this.panel_CloneClassroomsList = new System.Windows.Forms.Panel();
            this.panel_CloneClassroomsReturn = new System.Windows.Forms.Panel();
            this.label_CloneClassroomReturn = new System.Windows.Forms.Label();
            this.OptionPanel.SuspendLayout();
            this.TitleTBBackPanel.SuspendLayout();
            this.ClassTBBackPanel.SuspendLayout();
            this.CourseTBBackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StampPb)).BeginInit();
            this.panel_SelectCloneClasses.SuspendLayout();
            this.panel1_SelectCloneClassrooms.SuspendLayout();
            this.panel2_SelectCloneClassrooms.SuspendLayout();
            this.panel_CloneClassroomsScroll.SuspendLayout();
            this.panel_CloneClassroomsReturn.SuspendLayout();
            this.SuspendLayout();
            // 
            // courseLabel
            // 
            resources.ApplyResources(this.courseLabel, "courseLabel");
            this.courseLabel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.courseLabel.Name = "courseLabel";
            // 
            // classroomLabel
            // 
            resources.ApplyResources(this.classroomLabel, "classroomLabel");
            this.classroomLabel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.classroomLabel.Name = "classroomLabel";
            // 
            // courseBox
            // 
            resources.ApplyResources(this.courseBox, "courseBox");
            this.courseBox.BackColor = System.Drawing.Color.White;
            this.courseBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.courseBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.courseBox.FormattingEnabled = true;
            this.courseBox.Name = "courseBox";
            this.courseBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.courseBox_DrawItem);
            this.courseBox.DataSourceChanged += new System.EventHandler(this.courseBox_DataSourceChanged);
            this.courseBox.SelectedValueChanged += new System.EventHandler(this.courseBox_SelectedValueChanged);
            // 
            // classroomBox
            // 
            resources.ApplyResources(this.classroomBox, "classroomBox");
            this.classroomBox.BackColor = System.Drawing.Color.White;
            this.classroomBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.classroomBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classroomBox.FormattingEnabled = true;
            this.classroomBox.Name = "classroomBox";
            this.classroomBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.classroomBox_DrawItem);
            this.classroomBox.DataSourceChanged += new System.EventHandler(this.classroomBox_DataSourceChanged);
            this.classroomBox.SelectedValueChanged += new System.EventHandler(this.classroomBox_SelectedValueChanged);
            // 
            // Tips
            // 
            resources.ApplyResources(this.Tips, "Tips");
            this.Tips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Tips.Name = "Tips";
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.BackColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.okBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 158, 244);
            this.okBtn.ForeColor = System.Drawing.Color.White;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.titleLabel.Name = "titleLabel";
            // 
            // titleTextBox
            // 
            resources.ApplyResources(this.titleTextBox, "titleTextBox");
            this.titleTextBox.BackColor = System.Drawing.Color.White;
            this.titleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.titleTextBox.Name = "titleTextBox";
            // 
            // OptionPanel
            // 
            resources.ApplyResources(this.OptionPanel, "OptionPanel");
            this.OptionPanel.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.OptionPanel.Controls.Add(this.lblSelectedClassCount);
            this.OptionPanel.Controls.Add(this.TitleTBBackPanel);
            this.OptionPanel.Controls.Add(this.ClassTBBackPanel);
            this.OptionPanel.Controls.Add(this.CourseTBBackPanel);
            this.OptionPanel.Controls.Add(this.AddCourseButton);
            this.OptionPanel.Controls.Add(this.classroomLabel);
            this.OptionPanel.Controls.Add(this.AddClassroomButton);
            this.OptionPanel.Controls.Add(this.courseLabel);
            this.OptionPanel.Controls.Add(this.F5checkBox);
            this.OptionPanel.Controls.Add(this.okBtn);
            this.OptionPanel.Controls.Add(this.titleLabel);
            this.OptionPanel.Controls.Add(this.StampPb);
            this.OptionPanel.Controls.Add(this.lblBluetoothTips);
            this.OptionPanel.Name = "OptionPanel";
            // 
            // lblSelectedClassCount
            // 
            resources.ApplyResources(this.lblSelectedClassCount, "lblSelectedClassCount");
            this.lblSelectedClassCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectedClassCount.ForeColor = System.Drawing.Color.FromArgb(80, 150, 245);
            this.lblSelectedClassCount.Name = "lblSelectedClassCount";
            this.lblSelectedClassCount.Click += new System.EventHandler(this.lblSelectedClassCount_Click);
            // 
            // TitleTBBackPanel
            // 
            resources.ApplyResources(this.TitleTBBackPanel, "TitleTBBackPanel");
            this.TitleTBBackPanel.BackColor = System.Drawing.Color.White;
            this.TitleTBBackPanel.Controls.Add(this.titleTextBox);
            this.TitleTBBackPanel.Name = "TitleTBBackPanel";
            this.TitleTBBackPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TBBackPanel_Paint);
            // 
            // ClassTBBackPanel
            // 
            resources.ApplyResources(this.ClassTBBackPanel, "ClassTBBackPanel");
            this.ClassTBBackPanel.BackColor = System.Drawing.Color.White;
            this.ClassTBBackPanel.Controls.Add(this.classroomBox);
            this.ClassTBBackPanel.Name = "ClassTBBackPanel";
            this.ClassTBBackPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TBBackPanel_Paint);
            // 
            // CourseTBBackPanel
            // 
            resources.ApplyResources(this.CourseTBBackPanel, "CourseTBBackPanel");
            this.CourseTBBackPanel.BackColor = System.Drawing.Color.White;
            this.CourseTBBackPanel.Controls.Add(this.courseBox);
            this.CourseTBBackPanel.Name = "CourseTBBackPanel";
            this.CourseTBBackPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TBBackPanel_Paint);
            // 
            // AddCourseButton
            // 
            resources.ApplyResources(this.AddCourseButton, "AddCourseButton");
            this.AddCourseButton.FlatAppearance.BorderSize = 0;
            this.AddCourseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.AddCourseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.AddCourseButton.Name = "AddCourseButton";
            this.AddCourseButton.UseVisualStyleBackColor = true;
            this.AddCourseButton.Click += new System.EventHandler(this.AddCourse_Click);
            // 
            // AddClassroomButton
            // 
            resources.ApplyResources(this.AddClassroomButton, "AddClassroomButton");
            this.AddClassroomButton.FlatAppearance.BorderSize = 0;
            this.AddClassroomButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.AddClassroomButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.AddClassroomButton.Name = "AddClassroomButton";
            this.AddClassroomButton.UseVisualStyleBackColor = true;
            this.AddClassroomButton.Click += new System.EventHandler(this.AddClassroom_Click);
            // 
            // F5checkBox
            // 
            resources.ApplyResources(this.F5checkBox, "F5checkBox");
            this.F5checkBox.Checked = true;
            this.F5checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F5checkBox.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.F5checkBox.Name = "F5checkBox";
            this.F5checkBox.UseVisualStyleBackColor = true;
            // 
            // StampPb
            // 
            resources.ApplyResources(this.StampPb, "StampPb");
            this.StampPb.Name = "StampPb";
            this.StampPb.TabStop = false;
            // 
            // lblBluetoothTips
            // 
            resources.ApplyResources(this.lblBluetoothTips, "lblBluetoothTips");
            this.lblBluetoothTips.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblBluetoothTips.Name = "lblBluetoothTips";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.cancelBtn.MouseEnter += new System.EventHandler(this.cancelBtn_MouseEnter);
            this.cancelBtn.MouseLeave += new System.EventHandler(this.cancelBtn_MouseLeave);
            // 
            // panel_SelectCloneClasses
            // 
            resources.ApplyResources(this.panel_SelectCloneClasses, "panel_SelectCloneClasses");
            this.panel_SelectCloneClasses.Controls.Add(this.label_SelectCloneClassesTitle);
            this.panel_SelectCloneClasses.Controls.Add(this.panel1_SelectCloneClassrooms);
            this.panel_SelectCloneClasses.Name = "panel_SelectCloneClasses";
            // 
            // label_SelectCloneClassesTitle
            // 
            resources.ApplyResources(this.label_SelectCloneClassesTitle, "label_SelectCloneClassesTitle");
            this.label_SelectCloneClassesTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label_SelectCloneClassesTitle.Name = "label_SelectCloneClassesTitle";
            // 
            // panel1_SelectCloneClassrooms
            // 
            resources.ApplyResources(this.panel1_SelectCloneClassrooms, "panel1_SelectCloneClassrooms");
            this.panel1_SelectCloneClassrooms.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.panel1_SelectCloneClassrooms.Controls.Add(this.panel2_SelectCloneClassrooms);
            this.panel1_SelectCloneClassrooms.Name = "panel1_SelectCloneClassrooms";
            // 
            // panel2_SelectCloneClassrooms
            // 
            resources.ApplyResources(this.panel2_SelectCloneClassrooms, "panel2_SelectCloneClassrooms");
            this.panel2_SelectCloneClassrooms.BackColor = System.Drawing.Color.White;
            this.panel2_SelectCloneClassrooms.Controls.Add(this.panel_CloneClassroomsScroll);
            this.panel2_SelectCloneClassrooms.Controls.Add(this.panel_CloneClassroomsReturn);
            this.panel2_SelectCloneClassrooms.Name = "panel2_SelectCloneClassrooms";
            this.panel2_SelectCloneClassrooms.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel_CloneClassroomsScroll
            // 
            resources.ApplyResources(this.panel_CloneClassroomsScroll, "panel_CloneClassroomsScroll");
            this.panel_CloneClassroomsScroll.BackColor = System.Drawing.Color.White;
            this.panel_CloneClassroomsScroll.Controls.Add(this.panel_CloneClassroomsList);
            this.panel_CloneClassroomsScroll.Name = "panel_CloneClassroomsScroll";
            // 
            // panel_CloneClassroomsList
            // 
            resources.ApplyResources(this.panel_CloneClassroomsList, "panel_CloneClassroomsList");
            this.panel_CloneClassroomsList.BackColor = System.Drawing.Color.White;
            this.panel_CloneClassroomsList.Name = "panel_CloneClassroomsList";
            // 
            // panel_CloneClassroomsReturn
            // 
            resources.ApplyResources(this.panel_CloneClassroomsReturn, "panel_CloneClassroomsReturn");
            this.panel_CloneClassroomsReturn.BackColor = System.Drawing.Color.White;
            this.panel_CloneClassroomsReturn.Controls.Add(this.label_CloneClassroomReturn);
            this.panel_CloneClassroomsReturn.Name = "panel_CloneClassroomsReturn";
            this.panel_CloneClassroomsReturn.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // label_CloneClassroomReturn
            // 
            resources.ApplyResources(this.label_CloneClassroomReturn, "label_CloneClassroomReturn");
            this.label_CloneClassroomReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_CloneClassroomReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_CloneClassroomReturn.ForeColor = System.Drawing.Color.FromArgb(80, 150, 245);
            this.label_CloneClassroomReturn.Name = "label_CloneClassroomReturn";
            this.label_CloneClassroomReturn.Click += new System.EventHandler(this.label_CloneClassroomReturn_Click);
            // 
            // ClassroomList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_SelectCloneClasses);
            this.Controls.Add(this.Tips);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.OptionPanel);
            this.Name = "ClassroomList";
            this.Load += new System.EventHandler(this.ClassroomList_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClassroomList_Paint);
            this.OptionPanel.ResumeLayout(false);
            this.OptionPanel.PerformLayout();
            this.TitleTBBackPanel.ResumeLayout(false);
            this.TitleTBBackPanel.PerformLayout();
            this.ClassTBBackPanel.ResumeLayout(false);
            this.CourseTBBackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StampPb)).EndInit();
            this.panel_SelectCloneClasses.ResumeLayout(false);
            this.panel_SelectCloneClasses.PerformLayout();
            this.panel1_SelectCloneClassrooms.ResumeLayout(false);
            this.panel2_SelectCloneClassrooms.ResumeLayout(false);
            this.panel_CloneClassroomsScroll.ResumeLayout(false);
            this.panel_CloneClassroomsReturn.ResumeLayout(false);
            this.panel_CloneClassroomsReturn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label courseLabel;
        private System.Windows.Forms.Label classroomLabel;
        private System.Windows.Forms.ComboBox courseBox;
        private System.Windows.Forms.ComboBox classroomBox;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label Tips;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Panel OptionPanel;
        private System.Windows.Forms.CheckBox F5checkBox;
        private System.Windows.Forms.Button AddClassroomButton;
        private System.Windows.Forms.Button AddCourseButton;
        private System.Windows.Forms.Panel TitleTBBackPanel;
        private System.Windows.Forms.Panel ClassTBBackPanel;
        private System.Windows.Forms.Panel CourseTBBackPanel;
        private System.Windows.Forms.PictureBox StampPb;
        private System.Windows.Forms.Label lblBluetoothTips;
        private System.Windows.Forms.Label lblSelectedClassCount;
        private System.Windows.Forms.Panel panel_SelectCloneClasses;
        private System.Windows.Forms.Label label_SelectCloneClassesTitle;
        private System.Windows.Forms.Panel panel1_SelectCloneClassrooms;
        private System.Windows.Forms.Panel panel2_SelectCloneClassrooms;
        private System.Windows.Forms.Panel panel_CloneClassroomsScroll;
        private System.Windows.Forms.Panel panel_CloneClassroomsReturn;
        private System.Windows.Forms.Label label_CloneClassroomReturn;
        private System.Windows.Forms.Panel panel_CloneClassroomsList;
    }
}
