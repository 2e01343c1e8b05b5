/*
 * A page of a ClassroomChooser where the user names a new classroom for a course. The host passes
 * a _Course through SetDataSource, which fills the title and clears the name box. OK checks the
 * name, runs the host's request handler on a worker thread and, on a successful JSON reply, adds
 * the classroom to the course, makes it current and asks the chooser to show the classroom list
 * with that course. Cancel asks for the same list page with null instead. Language changes
 * re-apply localized resources but keep the typed name, and mouse events on the control are passed
 * to the chooser so it can be dragged.
 */
using Rain.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Rain.Lesson
{
    /// <summary>
    /// 新建课堂控制窗体
    /// </summary>
    public partial class NewClassroom : UserControl, IDataSource
    {
        /// <summary>
        /// The owning chooser, used for page navigation through ContentAction, for dragging and for
        /// its CloseRequested flag, so it must not be null.
        /// </summary>
        private ClassroomChooser form;
        /// <summary>
        /// Set only by SetDataSource; OK and InitCourseInfo depend on it.
        /// </summary>
        private _Course course;

        /// <summary>
        /// Supplied by the host. It performs the create-classroom request for the course's ID and
        /// the typed name and returns the server reply. RequestNewClassroom returns null when no
        /// handler is attached.
        /// </summary>
        internal event ClassroomChooser.RequestNewClassroomHandler RequestNewClassroomAction;

        /// <summary>
        /// 初始化控件
        /// </summary>
        public NewClassroom(ClassroomChooser cc)
        {
            this.InitializeComponent();
            this.form = cc;

            //添加窗体拖动的相关处理程序
            this.MouseDown += new MouseEventHandler(this.ControlMouseDown);
            this.MouseUp += new MouseEventHandler(this.ControlMouseUp);
            this.MouseMove += new MouseEventHandler(this.ControlMouseMove);
        }

        #region 窗体接口实现函数

        private void NewClassroom_Load(object sender, EventArgs e)
        {
            ApplyResources();
            // CultureChanged is static, so the subscription is removed when the chooser closes;
            // otherwise the static event would keep this control reachable and keep calling into
            // it.
            ResourcesManager.CultureChanged += ResourcesManager_CultureChanged;
            this.form.FormClosed += Form_FormClosed;
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            ResourcesManager.CultureChanged -= ResourcesManager_CultureChanged;
        }

        private void ResourcesManager_CultureChanged(object sender, EventArgs e)
        {
            ApplyResources();
        }

        /// <summary>
        /// Invoke runs the update on the UI thread because CultureChanged may be raised from
        /// another thread; any exception inside is swallowed, leaving the old texts in place.
        /// </summary>
        internal void ApplyResources()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    //更改本界面语言
                    System.ComponentModel.ComponentResourceManager resources =
                        new System.ComponentModel.ComponentResourceManager(typeof(NewClassroom));
                    System.Globalization.CultureInfo culture = ResourcesManager.CurrentResourcesCulture;
                    this.OptionPanel.SuspendLayout();
                    this.TBBackPanel.SuspendLayout();
                    this.SuspendLayout();
                    // The typed name is saved first in case the resource set holds a Text value
                    // for the box, then restored afterwards.
                    string className = classNameTb.Text;
                    resources.ApplyResources(classNameTb, "classNameTb", culture);
                    resources.ApplyResources(cancelBtn, "cancelBtn", culture);
                    resources.ApplyResources(Tips, "Tips", culture);
                    resources.ApplyResources(okBtn, "okBtn", culture);
                    resources.ApplyResources(classroomLabel, "classroomLabel", culture);
                    resources.ApplyResources(OptionPanel, "OptionPanel", culture);
                    resources.ApplyResources(TBBackPanel, "TBBackPanel", culture);
                    resources.ApplyResources(this, "$this", culture);
                    //刷新课程信息显示
                    this.InitCourseInfo();
                    if (!string.IsNullOrEmpty(className))
                    {
                        classNameTb.Text = className;
                    }
                    this.OptionPanel.ResumeLayout(false);
                    this.OptionPanel.PerformLayout();
                    this.TBBackPanel.ResumeLayout(false);
                    this.TBBackPanel.PerformLayout();
                    this.ResumeLayout(false);
                    this.PerformLayout();
                }
                catch
                { }
            }));
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(object source)
        {
            // The check is on the exact type, so a subclass of _Course is rejected like null.
            if (source != null && source.GetType() == typeof(_Course))
            {
                this.course = source as _Course;
                //刷新课程信息显示
                this.InitCourseInfo();
                // Each new course starts with an empty name box.
                this.classNameTb.Text = string.Empty;
            }
            else
            {
                MessageBoxManager.Show_InvokeRequired(
                    this, RainData.Properties.Resources.String_LESSONCLASSROOM_ERRORMSG_COURSEMISSEDFORNEWCLASSROOM,
                    RainData.Properties.Resources.String_GENERAL_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Goback_Click ignores its arguments, so null event data is enough to return to
                // the list page.
                Goback_Click(this, null);
            }
        }

        #endregion 窗体接口实现函数

        private void InitCourseInfo()
        {
            if (this.course != null)
            {
                // The course name is inserted into the localized title format shown above the
                // options.
                this.Tips.Text = string.Format(RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_NEWCLASSROOMFORCOURSE,this.course.Name);
            }
        }

        private void NewClassroom_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected; a name of spaces is sent as typed.
            if (string.IsNullOrEmpty(classNameTb.Text))
            {
                MessageBoxManager.Show_InvokeRequired(
                    this,
                    RainData.Properties.Resources.String_LESSONCLASSROOM_INFORMATION_NEW_CLASSROOMMISSED,
                    RainData.Properties.Resources.String_GENERAL_PROMPT,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                classNameTb.Focus();
                return;
            }

            // The server request runs on a background thread so the UI stays responsive. Results
            // are marshalled back with Invoke. IsBackground lets the process exit while a request
            // is still pending. The options stay disabled until the reply, so OK sends only once.
            this.OptionPanel.Enabled = false;
            new Thread(() =>
            {
                // Blocks this worker thread until the host's handler returns.
                CallRet postRet = RequestNewClassroom();

                // If the chooser is closing, the reply is dropped without touching the control;
                // OptionPanel then stays disabled.
                if(form.CloseRequested)
                {
                    return;
                }

                //得到回复
                this.Invoke(new MethodInvoker(() =>
                {
                    // Re-enabled before parsing so every outcome below, including an exception,
                    // leaves the options usable again.
                    this.OptionPanel.Enabled = true;
                    try
                    {
                        // A failed call gives the communication-failure message; a null reply from
                        // RequestNewClassroom throws here and reaches the catch, which shows the
                        // same message.
                        if (postRet.OK)
                        {
                            //解析服务器回复
                            NewClassroomRet json = new NewClassroomRet();
                            // PopulateObject fills the existing NewClassroomRet; a null or
                            // malformed Response throws and is handled by the catch below.
                            Newtonsoft.Json.JsonConvert.PopulateObject(postRet.Response, json);
                            // Success adds the classroom; status 403 gets its own localized
                            // message; any other failure shows the server's Msg text.
                            if (json.OK)
                            {
                                // 新建课堂成功
                                _Classroom classroom = new _Classroom(json.Classroom.Id, json.Classroom.Name, json.Classroom.BarCode);

                                //添加到课程中
                                if (this.course.Classrooms == null)
                                {
                                    // The list is created on first use so Add works for a course
                                    // that had no classrooms.
                                    this.course.Classrooms = new System.Collections.Generic.List<_Classroom>();
                                }
                                this.course.Classrooms.Add(classroom);
                                // The new classroom becomes the course's current one before the
                                // course is handed to the list page.
                                this.course.CurrentClassroom = classroom;

                                //跳转到下一步
                                if (this.form.ContentAction != null)
                                {
                                    // The list page with a course moves forward. Goback_Click sends
                                    // null to go back.
                                    this.form.ContentAction(ClassroomChooser.CLASSROOM_LIST, this.course);
                                }
                            }
                            else if (json.Status == 403)
                            {
                                MessageBoxManager.Show_InvokeRequired(this,
                                    RainData.Properties.Resources.String_LESSONCLASSROOM_ERRORMSG_403_TANEWCLASSROOM,
                                    RainData.Properties.Resources.String_GENERAL_ERROR,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBoxManager.Show_InvokeRequired(this,
                                    json.Msg, RainData.Properties.Resources.String_GENERAL_ERROR,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBoxManager.Show_InvokeRequired(this,
                                RainData.Properties.Resources.String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL,
                                RainData.Properties.Resources.String_GENERAL_ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    catch
                    {
                        MessageBoxManager.Show_InvokeRequired(this,
                                RainData.Properties.Resources.String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL,
                                RainData.Properties.Resources.String_GENERAL_ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }));
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads the course set by SetDataSource and the raw text of the name box and passes both
        /// to the host's handler.
        /// </summary>
        private CallRet RequestNewClassroom()
        {
            if (this.RequestNewClassroomAction != null)
            {
                return this.RequestNewClassroomAction(this.course.ID, this.classNameTb.Text);
            }

            // Null means no handler is attached; the caller's try block turns this into the
            // communication-failure message.
            return null;
        }

        // 返回
        private void Goback_Click(object sender, EventArgs e)
        {
            if (this.form.ContentAction != null)
            {
                // Null in place of a course marks a return without a new classroom.
                this.form.ContentAction(ClassroomChooser.CLASSROOM_LIST, null);
            }
        }

        #region 界面导航函数

        private void NewClassroom_Paint(object sender, PaintEventArgs e)
        {
            // 0x63, 0x9E, 0xF4 is 99, 158, 244, the same blue the designer uses for the buttons.
            using (Pen pen = new Pen(Color.FromArgb(0xFF, 0x63, 0x9E, 0xF4), 1f))
            {
                // A 1-pixel rectangle covers width plus one pixels, so the size is reduced by one;
                // a 200-wide control gets its right edge at x = 199, still inside.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// The text box has no border of its own, so this panel draws a grey frame (171, 173, 173)
        /// around it.
        /// </summary>
        private void TBBackPanel_Paint(object sender, PaintEventArgs e)
        {
            // 获取面板实例
            Panel pane = sender as Panel;

            // 画笔
            using (var pen = new Pen(
                Color.FromArgb(
                   0xff, 0xab, 0xad, 0xad),
                   1f))
            {
                // 画面板框线
                e.Graphics.DrawRectangle(
                    pen,
                    0, 0,pane.Width -1, pane.Height - 1);
            }
        }

        #endregion 界面导航函数

        #region 窗体拖动程序

        /// <summary>
        /// The chooser moves only while the left button is held.
        /// </summary>
        private void ControlMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.form.MoveWithMouse();
            }
        }

        /// <summary>
        /// Any button release ends a drag.
        /// </summary>
        private void ControlMouseUp(object sender, MouseEventArgs e)
        {
            this.form.EndDrag();
        }

        /// <summary>
        /// Only a left press starts a drag; any other button ends one in progress.
        /// </summary>
        private void ControlMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.form.BeginDrag();
            }
            else
            {
                this.form.EndDrag();
            }
        }
        #endregion
    }
}
