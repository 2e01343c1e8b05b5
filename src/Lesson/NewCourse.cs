/*
 * A WinForms page inside ClassroomChooser that either creates a new course with its first
 * classroom or adds a classroom to an existing course. SetDataSource picks the mode and gathers
 * the names of existing sibling courses or classrooms. The OK click checks both names, then asks
 * StringUtils.GetName whether the name clashes; on a clash it shows ConfirmPanel with a suggested
 * name, otherwise it starts a background request. The request calls whichever handler is attached
 * to RequestNewCourseAction or RequestNewClassroomAction, marshals back with Invoke, parses the
 * JSON reply and passes the result to form.ContentAction with CLASSROOM_LIST. OptionPanel stays
 * disabled while a request runs and is re-enabled on each failure path.
 */
using Newtonsoft.Json;
using Rain.Data;
using RainData.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rain.Lesson
{
    public class NewCourse : UserControl, IDataSource
    {
        /// <summary>
        /// The hosting chooser. It supplies dragging, ContentAction, CloseRequested and the
        /// FormClosed event used to unsubscribe from culture changes.
        /// </summary>
        private ClassroomChooser form;

        /// <summary>
        /// Set only when SetDataSource receives a _Course. AddClassroomOnly and RequestNewClassroom
        /// read it, so classroom mode must be set up before either runs.
        /// </summary>
        private _Course course;

        /// <summary>
        /// True in classroom mode. It chooses which text box GetName checks, which request runs and
        /// which clash message format is used.
        /// </summary>
        private bool AddClassroom;

        /// <summary>
        /// True shows the back image on GoBackBtn and false shows the close image. It starts false,
        /// which matches the close image.
        /// </summary>
        private bool _showGoBack;

        /// <summary>
        /// Names of the existing classrooms (classroom mode) or courses (course mode).
        /// SetDataSource refills it, and NewCourse_Click passes it to GetName for the clash check.
        /// </summary>
        private List<string> _existedNames = new List<string>();

        /// <summary>
        /// The name GetName returns. It fills the clash warning and, if the user confirms, replaces
        /// the text box contents. SetDataSource resets it to null.
        /// </summary>
        private string _newName;

        private IContainer components = null;

        private TextBox classNameTb;

        private Button GoBackBtn;

        private Label Tips;

        private Button okBtn;

        private Label courseNameLabel;

        private Label classroomLabel;

        private TextBox courseNameTb;

        private Panel OptionPanel;

        private Panel ClassTBBackPanel;

        private Panel CourseTBBackPanel;

        private Panel ConfirmPanel;

        private Button CancelBtn_NameChanged;

        private Button ConfirmBtn_NameChanged;

        private Label TipsLabel_Existed;

        private PictureBox StampPb;

        private Label lblBluetoothTips;

        /// <summary>
        /// Raised synchronously on the worker thread. If no handler is attached, the request yields
        /// null, and that is reported as a communication failure.
        /// </summary>
        internal event ClassroomChooser.RequestNewClassroomHandler RequestNewClassroomAction;

        internal event ClassroomChooser.RequestNewCourseHandler RequestNewCourseAction;

        /// <summary>
        /// The mouse handlers let a drag on this control's own surface move the chooser form. The
        /// Bluetooth hint's visibility is read from cc only once, here.
        /// </summary>
        public NewCourse(ClassroomChooser cc)
        {
            this.InitializeComponent();
            this.form = cc;
            this.StampPb.Image = CResources.Stamp;
            this.lblBluetoothTips.Visible = cc.Bluetooth;
            base.MouseDown += new MouseEventHandler(this.ControlMouseDown);
            base.MouseUp += new MouseEventHandler(this.ControlMouseUp);
            base.MouseMove += new MouseEventHandler(this.ControlMouseMove);
        }

        /// <summary>
        /// Subscribes to culture changes once the control loads, and arranges to unsubscribe when
        /// the chooser form closes.
        /// </summary>
        private void NewCourse_Load(object sender, EventArgs e)
        {
            this.ApplyResources();
            ResourcesManager.CultureChanged += new EventHandler(this.ResourcesManager_CultureChanged);
            this.form.FormClosed += new FormClosedEventHandler(this.Form_FormClosed);
        }

        /// <summary>
        /// Removes the handler so ResourcesManager.CultureChanged no longer calls into this control
        /// after the form is gone.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            ResourcesManager.CultureChanged -= new EventHandler(this.ResourcesManager_CultureChanged);
        }

        private void ResourcesManager_CultureChanged(object sender, EventArgs e)
        {
            this.ApplyResources();
        }

        /// <summary>
        /// Reloads localized resources for the current culture on the control's own thread. Invoke
        /// blocks the caller until the work finishes. Applying designer resources would overwrite
        /// runtime state, so the panel visibility, enabled flags and typed text are saved before
        /// each apply and restored after it. Any exception is swallowed, which leaves the layout as
        /// it stood at that point.
        /// </summary>
        internal void ApplyResources()
        {
            base.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    ComponentResourceManager manager = new ComponentResourceManager(typeof(NewCourse));
                    System.Globalization.CultureInfo Culture = ResourcesManager.CurrentResourcesCulture;
                    this.OptionPanel.SuspendLayout();
                    this.ClassTBBackPanel.SuspendLayout();
                    this.CourseTBBackPanel.SuspendLayout();
                    this.ConfirmPanel.SuspendLayout();
                    base.SuspendLayout();
                    ((ISupportInitialize)this.StampPb).BeginInit();
                    // The typed text is read before "$this" and the text boxes are reapplied,
                    // because the resource values replace Text.
                    string CourseName = this.courseNameTb.Text;
                    string ClassroomName = this.classNameTb.Text;
                    manager.ApplyResources(this, "$this", Culture);
                    // ConfirmPanel may be showing a pending clash prompt; restoring its Visible
                    // value keeps the prompt on screen across a language switch.
                    bool ConfirmPanel_Visible = this.ConfirmPanel.Visible;
                    manager.ApplyResources(this.ConfirmPanel, "ConfirmPanel", Culture);
                    if (this.ConfirmPanel.Visible != ConfirmPanel_Visible)
                    {
                        this.ConfirmPanel.Visible = ConfirmPanel_Visible;
                    }
                    bool OptionPanel_Enabled = this.OptionPanel.Enabled;
                    manager.ApplyResources(this.OptionPanel, "OptionPanel", Culture);
                    if (this.OptionPanel.Enabled != OptionPanel_Enabled)
                    {
                        this.OptionPanel.Enabled = OptionPanel_Enabled;
                    }
                    manager.ApplyResources(this.CourseTBBackPanel, "CourseTBBackPanel", Culture);
                    manager.ApplyResources(this.ClassTBBackPanel, "ClassTBBackPanel", Culture);
                    manager.ApplyResources(this.TipsLabel_Existed, "TipsLabel_Existed", Culture);
                    // Applying resources reset the label text, so the clash message is reformatted
                    // with _newName in the new language.
                    this.ResetExistedTips();
                    manager.ApplyResources(this.ConfirmBtn_NameChanged, "ConfirmBtn_NameChanged", Culture);
                    manager.ApplyResources(this.CancelBtn_NameChanged, "CancelBtn_NameChanged", Culture);
                    manager.ApplyResources(this.classNameTb, "classNameTb", Culture);
                    manager.ApplyResources(this.GoBackBtn, "GoBackBtn", Culture);
                    // Applying resources replaced the button image, so the back or close image is
                    // set again from _showGoBack.
                    this.ResetGoBackBackgroundImage();
                    manager.ApplyResources(this.Tips, "Tips", Culture);
                    manager.ApplyResources(this.okBtn, "okBtn", Culture);
                    manager.ApplyResources(this.courseNameLabel, "courseNameLabel", Culture);
                    manager.ApplyResources(this.classroomLabel, "classroomLabel", Culture);
                    bool courseNameTb_Enabled = this.courseNameTb.Enabled;
                    manager.ApplyResources(this.courseNameTb, "courseNameTb", Culture);
                    if (this.courseNameTb.Enabled != courseNameTb_Enabled)
                    {
                        this.courseNameTb.Enabled = courseNameTb_Enabled;
                    }
                    // Text is restored only when it was non-empty, so an empty box takes whatever
                    // text the resource supplies.
                    if (!string.IsNullOrEmpty(CourseName))
                    {
                        this.courseNameTb.Text = CourseName;
                    }
                    if (!string.IsNullOrEmpty(ClassroomName))
                    {
                        this.classNameTb.Text = ClassroomName;
                    }
                    this.OptionPanel.ResumeLayout(false);
                    this.OptionPanel.PerformLayout();
                    this.ClassTBBackPanel.ResumeLayout(false);
                    this.ClassTBBackPanel.PerformLayout();
                    this.CourseTBBackPanel.ResumeLayout(false);
                    this.CourseTBBackPanel.PerformLayout();
                    this.ConfirmPanel.ResumeLayout(false);
                    this.ConfirmPanel.PerformLayout();
                    ((ISupportInitialize)this.StampPb).EndInit();
                    base.ResumeLayout(false);
                    base.PerformLayout();
                }
                catch
                {
                }
            }));
        }

        /// <summary>
        /// Writes the clash warning for the current mode. A null _newName formats as an empty
        /// placeholder.
        /// </summary>
        private void ResetExistedTips()
        {
            if (this.AddClassroom)
            {
                this.TipsLabel_Existed.Text = string.Format(Resources.String_LESSONCLASSROOM_WARNINGMSG_CLASSROOMNAMEEXISTSFORMAT, this._newName);
                return;
            }
            this.TipsLabel_Existed.Text = string.Format(Resources.String_LESSONCLASSROOM_WARNINGMSG_COURSENAMEEXISTSFORMAT, this._newName);
        }

        /// <summary>
        /// Resets the page for reuse. A _Course (exact type, not a subclass) means add a classroom
        /// to it; a _MyCourse with courses means create a course alongside them; anything else,
        /// including null or an empty list, also creates a course but shows the close image instead
        /// of back.
        /// </summary>
        public void SetDataSource(object source)
        {
            // Clears state left from the previous use: the input is re-enabled, the clash prompt
            // is hidden and the stored names are reset.
            this.OptionPanel.Enabled = true;
            this.ConfirmPanel.Visible = false;
            this._newName = null;
            this._existedNames.Clear();
            bool showClose = false;
            // The exact type comparison sends any subclass of _Course to the course-creation
            // branch.
            if (source != null && source.GetType() == typeof(_Course))
            {
                this.course = (source as _Course);
                this.AddClassroom = true;
                this.courseNameTb.Text = this.course.Name;
                // In classroom mode the course name is fixed, but it still passes through
                // NewCourse_Click's course-name checks.
                this.courseNameTb.Enabled = false;
                try
                {
                    if (this.course.Classrooms != null && this.course.Classrooms.Count > 0)
                    {
                        foreach (_Classroom classroom in this.course.Classrooms)
                        {
                            // Each entry has its own try, so a failing classroom is skipped and
                            // the rest are still collected.
                            try
                            {
                                if (classroom != null)
                                {
                                    this._existedNames.Add(classroom.Name);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
                // _newName was just cleared, so this formats an empty placeholder.
                // ResetExistedTips refills it before the prompt is shown.
                this.TipsLabel_Existed.Text = string.Format(Resources.String_LESSONCLASSROOM_WARNINGMSG_CLASSROOMNAMEEXISTSFORMAT, this._newName);
            }
            else
            {
                this.AddClassroom = false;
                this.courseNameTb.Text = string.Empty;
                this.courseNameTb.Enabled = true;
                if (source != null && source is _MyCourse)
                {
                    _MyCourse myCourse = source as _MyCourse;
                    // A _MyCourse with no courses falls through to showClose. An empty course list
                    // therefore shows the close image, the same as a null source.
                    if (myCourse != null && myCourse.Courses != null && myCourse.Courses.Count > 0)
                    {
                        try
                        {
                            foreach (_Course existingCourse in myCourse.Courses)
                            {
                                try
                                {
                                    if (existingCourse != null)
                                    {
                                        this._existedNames.Add(existingCourse.Name);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        showClose = true;
                    }
                }
                else
                {
                    showClose = true;
                }
                this.TipsLabel_Existed.Text = string.Format(Resources.String_LESSONCLASSROOM_WARNINGMSG_COURSENAMEEXISTSFORMAT, this._newName);
            }
            // The classroom box is cleared in both modes.
            this.classNameTb.Text = string.Empty;
            // _showGoBack is the opposite of showClose, so this only fires when the stored flag
            // disagrees with the new one; the button image is refreshed only when the mode
            // actually flips.
            if (this._showGoBack == showClose)
            {
                this._showGoBack = !showClose;
                this.ResetGoBackBackgroundImage();
            }
        }

        /// <summary>
        /// Creates a course plus classroom on a background thread so the UI stays responsive during
        /// the request. IsBackground keeps the thread from holding the process open.
        /// </summary>
        private void AddCourseAndClassroom()
        {
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                CallRet postRet = this.RequestNewCourse();
                // If the chooser has requested close, the reply is dropped and no UI work is done.
                if (!this.form.CloseRequested)
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        bool _error = false;
                        // A null reply (for example, no handler attached) or one not marked OK
                        // shows the generic communication error.
                        if (postRet == null || !postRet.OK)
                        {
                            _error = true;
                        }
                        else
                        {
                            try
                            {
                                NewClassroomRet newClassroomRet = new NewClassroomRet();
                                // The reply body is parsed into NewClassroomRet. A parse failure
                                // or a missing Classroom object throws and is caught below as a
                                // generic error.
                                JsonConvert.PopulateObject(postRet.Response, newClassroomRet);
                                if (newClassroomRet.OK)
                                {
                                    // The new course is built from the reply alone, with the
                                    // created classroom as its only entry.
                                    _Course newCourse = new _Course(newClassroomRet.Classroom.CourseId, newClassroomRet.Classroom.CourseName);
                                    _Classroom classroom = new _Classroom(newClassroomRet.Classroom.Id, newClassroomRet.Classroom.Name, newClassroomRet.Classroom.BarCode);
                                    newCourse.Classrooms = new List<_Classroom>();
                                    newCourse.Classrooms.Add(classroom);
                                    if (this.form.ContentAction != null)
                                    {
                                        // On success OptionPanel is left disabled; the chooser
                                        // takes over through ContentAction with CLASSROOM_LIST.
                                        this.form.ContentAction(ClassroomChooser.CLASSROOM_LIST, newCourse);
                                    }
                                }
                                else
                                {
                                    // The server rejected the request, so its own message is shown
                                    // and the input is unlocked for another try.
                                    MessageBoxManager.Show_InvokeRequired(this, newClassroomRet.Msg, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    this.OptionPanel.Enabled = true;
                                }
                            }
                            catch
                            {
                                _error = true;
                            }
                        }
                        if (_error)
                        {
                            MessageBoxManager.Show_InvokeRequired(this, Resources.String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            this.OptionPanel.Enabled = true;
                        }
                    }));
                    return;
                }
            }))
            {
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// Sends the course and classroom text box values to the attached handler. Returns null
        /// when none is attached.
        /// </summary>
        private CallRet RequestNewCourse()
        {
            if (this.RequestNewCourseAction != null)
            {
                return this.RequestNewCourseAction(this.courseNameTb.Text, this.classNameTb.Text);
            }
            return null;
        }

        /// <summary>
        /// Adds a classroom to the existing course, using the same threading and reply handling as
        /// AddCourseAndClassroom plus a 403 branch.
        /// </summary>
        private void AddClassroomOnly()
        {
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                CallRet postRet = this.RequestNewClassroom();
                if (!this.form.CloseRequested)
                {
                    base.Invoke(new MethodInvoker(() =>
                    {
                        bool _error = false;
                        if (postRet == null || !postRet.OK)
                        {
                            _error = true;
                        }
                        else if (postRet != null && postRet.StatusCode == System.Net.HttpStatusCode.Forbidden)
                        {
                            MessageBoxManager.Show_InvokeRequired(this, Resources.String_LESSONCLASSROOM_ERRORMSG_403_TANEWCLASSROOM, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            this.OptionPanel.Enabled = true;
                        }
                        else
                        {
                            try
                            {
                                NewClassroomRet newClassroomRet = new NewClassroomRet();
                                JsonConvert.PopulateObject(postRet.Response, newClassroomRet);
                                if (newClassroomRet.OK)
                                {
                                    _Classroom classroom = new _Classroom(newClassroomRet.Classroom.Id, newClassroomRet.Classroom.Name, newClassroomRet.Classroom.BarCode);
                                    if (this.course.Classrooms == null)
                                    {
                                        this.course.Classrooms = new List<_Classroom>();
                                    }
                                    // Modifies the _Course instance that SetDataSource received.
                                    // The new classroom goes to the front of the list and becomes
                                    // current, and the same object is handed back to the chooser.
                                    this.course.Classrooms.Insert(0, classroom);
                                    this.course.CurrentClassroom = classroom;
                                    if (this.form.ContentAction != null)
                                    {
                                        this.form.ContentAction(ClassroomChooser.CLASSROOM_LIST, this.course);
                                    }
                                }
                                else
                                {
                                    MessageBoxManager.Show_InvokeRequired(this, newClassroomRet.Msg, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    this.OptionPanel.Enabled = true;
                                }
                            }
                            catch
                            {
                                _error = true;
                            }
                        }
                        if (_error)
                        {
                            MessageBoxManager.Show_InvokeRequired(this, Resources.String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            this.OptionPanel.Enabled = true;
                        }
                    }));
                    return;
                }
            }))
            {
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// Passes the course ID from classroom mode. The course field must be set, or this throws
        /// on the worker thread.
        /// </summary>
        private CallRet RequestNewClassroom()
        {
            if (this.RequestNewClassroomAction != null)
            {
                return this.RequestNewClassroomAction(this.course.ID, this.classNameTb.Text);
            }
            return null;
        }

        /// <summary>
        /// Validates in a fixed order: the course name is present, then within length; the
        /// classroom name is present, then within length. The first failure shows a message,
        /// focuses that box and stops.
        /// </summary>
        private void NewCourse_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.courseNameTb.Text))
            {
                MessageBoxManager.Show_InvokeRequired(this, Resources.String_LESSONCLASSROOM_INFORMATION_NEW_COURSENAMEMISSED, Resources.String_GENERAL_PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.courseNameTb.Focus();
                return;
            }
            string base_Name = null;
            try
            {
                // The length check applies to the base part that CalcNameString extracts. If
                // extraction throws, the whole text is used instead.
                base_Name = Rain.StringUtils.CalcNameString(this.courseNameTb.Text).Base;
            }
            catch
            {
                base_Name = this.courseNameTb.Text;
            }
            try
            {
                // The name is trimmed with an ellipsis to 100 minus EllipsisStr.Length. If that
                // changes the name, it is too long. If the check itself throws, the check is
                // skipped.
                if (base_Name != Rain.StringUtils.GetString_CharacterEllipsis(base_Name, 100 - Rain.StringUtils.EllipsisStr.Length))
                {
                    MessageBoxManager.Show_InvokeRequired(this, Resources.String_LESSONCLASSROOM_ERRORMSG_COURSENAMELIMIT, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    this.courseNameTb.Focus();
                    return;
                }
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(this.classNameTb.Text))
            {
                MessageBoxManager.Show_InvokeRequired(this, Resources.String_LESSONCLASSROOM_INFORMATION_NEW_CLASSROOMMISSED, Resources.String_GENERAL_PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.classNameTb.Focus();
                return;
            }
            string class_Base_Name = null;
            try
            {
                class_Base_Name = Rain.StringUtils.CalcNameString(this.classNameTb.Text).Base;
            }
            catch
            {
                class_Base_Name = this.classNameTb.Text;
            }
            try
            {
                if (class_Base_Name != Rain.StringUtils.GetString_CharacterEllipsis(class_Base_Name, 100 - Rain.StringUtils.EllipsisStr.Length))
                {
                    MessageBoxManager.Show_InvokeRequired(this, Resources.String_LESSONCLASSROOM_ERRORMSG_CLASSROOMNAMELIMIT, Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    this.classNameTb.Focus();
                    return;
                }
            }
            catch
            {
            }
            // Disabling the input here guards against a second click. Every error path or Cancel
            // re-enables it.
            this.OptionPanel.Enabled = false;
            bool conflict = false;
            // GetName checks the active mode's text against _existedNames. On a clash it sets
            // conflict, and the returned name is offered through ConfirmPanel while the input
            // stays disabled.
            this._newName = StringUtils.GetName(this.AddClassroom ? this.classNameTb.Text : this.courseNameTb.Text, this._existedNames, out conflict);
            if (conflict)
            {
                this.ResetExistedTips();
                this.ConfirmPanel.Visible = true;
                return;
            }
            if (this.AddClassroom)
            {
                this.AddClassroomOnly();
                return;
            }
            this.AddCourseAndClassroom();
        }

        /// <summary>
        /// CLASSROOM_LIST with null asks the chooser to leave this page without a result.
        /// </summary>
        private void Goback_Click(object sender, EventArgs e)
        {
            if (this.form.ContentAction != null)
            {
                this.form.ContentAction(ClassroomChooser.CLASSROOM_LIST, null);
            }
        }

        /// <summary>
        /// Draws a one-pixel blue frame. Width - 1 and Height - 1 keep the rectangle's right and
        /// bottom edges inside the control.
        /// </summary>
        private void NewCourse_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(99, 158, 244), 1f))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, base.Width - 1, base.Height - 1);
            }
        }

        /// <summary>
        /// Shared by both text box back panels. It draws the grey frame that the borderless text
        /// boxes lack.
        /// </summary>
        private void TBBackPanel_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            using (Pen pen = new Pen(Color.FromArgb(255, 171, 173, 173), 1f))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, panel.Width - 1, panel.Height - 1);
            }
        }

        /// <summary>
        /// Shows the hover version of whichever image the current mode uses.
        /// </summary>
        private void GoBackBtn_MouseEnter(object sender, EventArgs e)
        {
            if (this._showGoBack)
            {
                this.GoBackBtn.BackgroundImage = Resources.back_dialog_hover;
                return;
            }
            this.GoBackBtn.BackgroundImage = Resources.close_dialog_hover;
        }

        private void GoBackBtn_MouseLeave(object sender, EventArgs e)
        {
            this.ResetGoBackBackgroundImage();
        }

        private void ResetGoBackBackgroundImage()
        {
            if (this._showGoBack)
            {
                this.GoBackBtn.BackgroundImage = Resources.back_dialog;
                return;
            }
            this.GoBackBtn.BackgroundImage = Resources.close_dialog;
        }

        /// <summary>
        /// MoveWithMouse is called only while the left button is held.
        /// </summary>
        private void ControlMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.form.MoveWithMouse();
            }
        }

        private void ControlMouseUp(object sender, MouseEventArgs e)
        {
            this.form.EndDrag();
        }

        /// <summary>
        /// A left press starts dragging the chooser; any other button ends a drag.
        /// </summary>
        private void ControlMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.form.BeginDrag();
                return;
            }
            this.form.EndDrag();
        }

        /// <summary>
        /// Accepts the suggested name: it is copied into the active text box and the same request
        /// runs. OptionPanel stays disabled from the click. An empty _newName leaves the typed text
        /// unchanged.
        /// </summary>
        private void ConfirmBtn_NameChanged_Click(object sender, EventArgs e)
        {
            this.ConfirmPanel.Visible = false;
            if (this.AddClassroom)
            {
                if (!string.IsNullOrEmpty(this._newName))
                {
                    this.classNameTb.Text = this._newName;
                }
                this.AddClassroomOnly();
                return;
            }
            if (!string.IsNullOrEmpty(this._newName))
            {
                this.courseNameTb.Text = this._newName;
            }
            this.AddCourseAndClassroom();
        }

        /// <summary>
        /// Declines the suggestion: the input is unlocked and the clashing box gets focus for
        /// editing.
        /// </summary>
        private void CancelBtn_NameChanged_Click(object sender, EventArgs e)
        {
            this.ConfirmPanel.Visible = false;
            this.OptionPanel.Enabled = true;
            if (this.AddClassroom)
            {
                this.classNameTb.Focus();
                return;
            }
            this.courseNameTb.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Properties loaded from resources come first, and fixed colours and
        /// handlers follow. ApplyResources later reapplies the same resource keys for other
        /// cultures. ConfirmPanel and OptionPanel are siblings on the control, and SetDataSource
        /// and the click handlers switch between them through Visible and Enabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewCourse));
            this.classNameTb = new TextBox();
            this.GoBackBtn = new Button();
            this.Tips = new Label();
            this.okBtn = new Button();
            this.courseNameLabel = new Label();
            this.classroomLabel = new Label();
            this.courseNameTb = new TextBox();
            this.OptionPanel = new Panel();
            this.lblBluetoothTips = new Label();
            this.ClassTBBackPanel = new Panel();
            this.CourseTBBackPanel = new Panel();
            this.StampPb = new PictureBox();
            this.ConfirmPanel = new Panel();
            this.CancelBtn_NameChanged = new Button();
            this.ConfirmBtn_NameChanged = new Button();
            this.TipsLabel_Existed = new Label();
            this.OptionPanel.SuspendLayout();
            this.ClassTBBackPanel.SuspendLayout();
            this.CourseTBBackPanel.SuspendLayout();
            ((ISupportInitialize)this.StampPb).BeginInit();
            this.ConfirmPanel.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.classNameTb, "classNameTb");
            this.classNameTb.BackColor = Color.White;
            this.classNameTb.BorderStyle = BorderStyle.None;
            this.classNameTb.ForeColor = Color.FromArgb(51, 51, 51);
            this.classNameTb.Name = "classNameTb";
            resources.ApplyResources(this.GoBackBtn, "GoBackBtn");
            this.GoBackBtn.BackColor = Color.Transparent;
            this.GoBackBtn.FlatAppearance.BorderColor = Color.Black;
            this.GoBackBtn.FlatAppearance.BorderSize = 0;
            this.GoBackBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.GoBackBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.GoBackBtn.Name = "GoBackBtn";
            this.GoBackBtn.UseVisualStyleBackColor = false;
            this.GoBackBtn.Click += new EventHandler(this.Goback_Click);
            this.GoBackBtn.MouseEnter += new EventHandler(this.GoBackBtn_MouseEnter);
            this.GoBackBtn.MouseLeave += new EventHandler(this.GoBackBtn_MouseLeave);
            resources.ApplyResources(this.Tips, "Tips");
            this.Tips.ForeColor = Color.FromArgb(51, 51, 51);
            this.Tips.Name = "Tips";
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.BackColor = Color.FromArgb(99, 158, 244);
            this.okBtn.FlatAppearance.BorderColor = Color.FromArgb(99, 158, 244);
            this.okBtn.ForeColor = Color.White;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new EventHandler(this.NewCourse_Click);
            resources.ApplyResources(this.courseNameLabel, "courseNameLabel");
            this.courseNameLabel.ForeColor = Color.FromArgb(102, 102, 102);
            this.courseNameLabel.Name = "courseNameLabel";
            resources.ApplyResources(this.classroomLabel, "classroomLabel");
            this.classroomLabel.ForeColor = Color.FromArgb(102, 102, 102);
            this.classroomLabel.Name = "classroomLabel";
            resources.ApplyResources(this.courseNameTb, "courseNameTb");
            this.courseNameTb.BackColor = Color.White;
            this.courseNameTb.BorderStyle = BorderStyle.None;
            this.courseNameTb.ForeColor = Color.FromArgb(51, 51, 51);
            this.courseNameTb.Name = "courseNameTb";
            resources.ApplyResources(this.OptionPanel, "OptionPanel");
            this.OptionPanel.BackColor = Color.FromArgb(248, 248, 248);
            this.OptionPanel.Controls.Add(this.lblBluetoothTips);
            this.OptionPanel.Controls.Add(this.ClassTBBackPanel);
            this.OptionPanel.Controls.Add(this.CourseTBBackPanel);
            this.OptionPanel.Controls.Add(this.courseNameLabel);
            this.OptionPanel.Controls.Add(this.classroomLabel);
            this.OptionPanel.Controls.Add(this.okBtn);
            this.OptionPanel.Controls.Add(this.StampPb);
            this.OptionPanel.Name = "OptionPanel";
            this.lblBluetoothTips.ForeColor = Color.FromArgb(102, 102, 102);
            resources.ApplyResources(this.lblBluetoothTips, "lblBluetoothTips");
            this.lblBluetoothTips.Name = "lblBluetoothTips";
            resources.ApplyResources(this.ClassTBBackPanel, "ClassTBBackPanel");
            this.ClassTBBackPanel.BackColor = Color.White;
            this.ClassTBBackPanel.Controls.Add(this.classNameTb);
            this.ClassTBBackPanel.Name = "ClassTBBackPanel";
            this.ClassTBBackPanel.Paint += new PaintEventHandler(this.TBBackPanel_Paint);
            resources.ApplyResources(this.CourseTBBackPanel, "CourseTBBackPanel");
            this.CourseTBBackPanel.BackColor = Color.White;
            this.CourseTBBackPanel.Controls.Add(this.courseNameTb);
            this.CourseTBBackPanel.Name = "CourseTBBackPanel";
            this.CourseTBBackPanel.Paint += new PaintEventHandler(this.TBBackPanel_Paint);
            resources.ApplyResources(this.StampPb, "StampPb");
            this.StampPb.Name = "StampPb";
            this.StampPb.TabStop = false;
            resources.ApplyResources(this.ConfirmPanel, "ConfirmPanel");
            this.ConfirmPanel.BackColor = Color.FromArgb(248, 248, 248);
            this.ConfirmPanel.Controls.Add(this.CancelBtn_NameChanged);
            this.ConfirmPanel.Controls.Add(this.ConfirmBtn_NameChanged);
            this.ConfirmPanel.Controls.Add(this.TipsLabel_Existed);
            this.ConfirmPanel.Name = "ConfirmPanel";
            resources.ApplyResources(this.CancelBtn_NameChanged, "CancelBtn_NameChanged");
            this.CancelBtn_NameChanged.BackColor = Color.FromArgb(99, 158, 244);
            this.CancelBtn_NameChanged.FlatAppearance.BorderColor = Color.FromArgb(99, 158, 244);
            this.CancelBtn_NameChanged.ForeColor = Color.White;
            this.CancelBtn_NameChanged.Name = "CancelBtn_NameChanged";
            this.CancelBtn_NameChanged.UseVisualStyleBackColor = false;
            this.CancelBtn_NameChanged.Click += new EventHandler(this.CancelBtn_NameChanged_Click);
            resources.ApplyResources(this.ConfirmBtn_NameChanged, "ConfirmBtn_NameChanged");
            this.ConfirmBtn_NameChanged.BackColor = Color.White;
            this.ConfirmBtn_NameChanged.FlatAppearance.BorderColor = Color.FromArgb(99, 158, 244);
            this.ConfirmBtn_NameChanged.ForeColor = Color.FromArgb(99, 158, 244);
            this.ConfirmBtn_NameChanged.Name = "ConfirmBtn_NameChanged";
            this.ConfirmBtn_NameChanged.UseVisualStyleBackColor = false;
            this.ConfirmBtn_NameChanged.Click += new EventHandler(this.ConfirmBtn_NameChanged_Click);
            resources.ApplyResources(this.TipsLabel_Existed, "TipsLabel_Existed");
            this.TipsLabel_Existed.ForeColor = Color.FromArgb(248, 79, 65);
            this.TipsLabel_Existed.Name = "TipsLabel_Existed";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            base.Controls.Add(this.GoBackBtn);
            base.Controls.Add(this.Tips);
            base.Controls.Add(this.ConfirmPanel);
            base.Controls.Add(this.OptionPanel);
            base.Name = "NewCourse";
            base.Load += new EventHandler(this.NewCourse_Load);
            base.Paint += new PaintEventHandler(this.NewCourse_Paint);
            this.OptionPanel.ResumeLayout(false);
            this.OptionPanel.PerformLayout();
            this.ClassTBBackPanel.ResumeLayout(false);
            this.ClassTBBackPanel.PerformLayout();
            this.CourseTBBackPanel.ResumeLayout(false);
            this.CourseTBBackPanel.PerformLayout();
            ((ISupportInitialize)this.StampPb).EndInit();
            this.ConfirmPanel.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
