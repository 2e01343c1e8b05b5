/*
 * Lets the user pick a course, one of its classrooms and a lesson title, then asks a server to
 * start a lesson and closes the hosting ClassroomChooser with OK on success. On load it disables
 * the options and fetches the course list on a worker thread. The reply is then applied on the UI
 * thread through Invoke, and a second worker downloads course logos for the owner-drawn course
 * list. The server calls go through the internal events, which the chooser must subscribe before
 * loading. Picking a course rebinds the classroom list and resets the extra "clone" classrooms
 * held in cloneClasses. Starting a lesson runs a third worker whose result is read back through
 * ActivingLesson.
 */
using Newtonsoft.Json;
using Rain.Data;
using Rain.Data.Lesson;
using RainData.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Rain.Lesson
{
    public partial class ClassroomList : UserControl, IDataSource
    {
        /// <summary>
        /// The pixels that ResetCourseBoxDropDownWidth adds to the drop-down width when the list
        /// shows a scrollbar.
        /// </summary>
        private const int SCROLLBAR_ALLOWANCE = 25;
        #region DataMembers

        /// <summary>
        /// Hosting dialog: it supplies the Bluetooth flag, ContentAction, RefreshingUI,
        /// CloseRequested and the drag methods, and its DialogResult is set here to end the dialog.
        /// </summary>
        private ClassroomChooser form;
        /// <summary>
        /// Course list deserialized from the server reply in GetClassroomList; courseBox binds to
        /// its Courses list, and SetCourseData reorders that list in place.
        /// </summary>
        private _MyCourse myCourse = null;
        /// <summary>
        /// One-item list holding a placeholder with ID -1, bound when there is nothing real to
        /// show; okBtn_Click rejects negative IDs, so the placeholder can never start a lesson.
        /// </summary>
        private List<_Classroom> nullClassroom;
        /// <summary>
        /// Course found by refreshClassroomList for the current selection; the clone-classroom
        /// panel lists its classrooms.
        /// </summary>
        private _Course curCourse = null;
        /// <summary>
        /// ID of the selected classroom, kept up to date by the classroom box handlers and captured
        /// again in StartLesson before the request is sent.
        /// </summary>
        private int classroomID = 0;
        private String lessonTitle = null;
        /// <summary>
        /// Null until a start request succeeds; the chooser reads it through ActivingLesson after
        /// the dialog returns OK.
        /// </summary>
        private RainLessonBase _activingLesson = null;

        /// <summary>
        /// Worker threads for the course-list request, the start-lesson request and the logo
        /// downloads; each is aborted in Form_FormClosing if it is still running.
        /// </summary>
        private System.Threading.Thread _getClassroomListThread = null;
        private System.Threading.Thread _startLessonThread = null;
        private System.Threading.Thread _downloadLogoThread = null;

        /// <summary>
        /// Server hooks raised by the wrapper methods below; when one has no subscriber, its
        /// wrapper returns null, and StartLesson skips the network check.
        /// </summary>
        internal event ClassroomChooser.DownloadDataHandler GetPicDataAction = null;
        internal event ClassroomChooser.GetStringHandler GetDefaultTitleAction = null;
        internal event ClassroomChooser.JsonPostHandler RequestClassroomListAction = null;
        internal event ClassroomChooser.RequestNewLessonHandler RequestNewLessonAction = null;
        internal event ClassroomChooser.GetBoolHandler IsNetworkOKAction = null;

        /// <summary>
        /// Extra classroom IDs, other than classroomID, that the lesson is also started for; the
        /// start request sends flag 1 when this list is non-empty.
        /// </summary>
        private List<int> cloneClasses = new List<int>();

        #endregion
        /// <summary>
        /// Builds the designer controls, then binds to the chooser's Load and FormClosing events.
        /// The control's own mouse events are routed to the chooser so the borderless dialog can be
        /// dragged from any bare area of the control.
        /// </summary>
        public ClassroomList(ClassroomChooser cc)
        {
            InitializeComponent();
            this.form = cc;

            this.lblBluetoothTips.Visible = cc.Bluetooth;

            this.nullClassroom = new List<_Classroom>();
            // The placeholder text comes from the resources of the current culture; ApplyResources
            // replaces this item when the culture changes.
            _Classroom classroom = new _Classroom(-1, RainData.Properties.Resources.String_LESSONCLASSROOM_INFORMATION_CLASSROOMPLACEHOLDER, "");
            this.nullClassroom.Add(classroom);
            form.Load += new System.EventHandler(Form_Load);
            form.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);

            this.MouseDown += new MouseEventHandler(this.ControlMouseDown);
            this.MouseUp += new MouseEventHandler(this.ControlMouseUp);
            this.MouseMove += new MouseEventHandler(this.ControlMouseMove);

            StampPb.Image = CResources.Stamp;

            // With clone classes unsupported, the count label stays hidden; ApplyResources keeps
            // that hidden state.
            if (!Conf.FuncStatus.IsCloneClassesSupported)
            {
                lblSelectedClassCount.Visible = false;
            }
        }

        /// <summary>
        /// Reapplies localized resources to every control on the UI thread, and is run on load and
        /// on each culture change. Applying resources can reset text, enabled state, visibility and
        /// selection, so the user's current state is saved first and restored afterwards. Any
        /// exception is swallowed, which leaves the control as far as it got.
        /// </summary>
        internal void ApplyResources()
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassroomList));
                    System.Globalization.CultureInfo resCulture = ResourcesManager.CurrentResourcesCulture;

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

                    // Indices are saved only when the course box has items; -1 means there is no
                    // selection to restore.
                    int courseIndex = -1;
                    int classIndex = -1;
                    if (this.courseBox.Items.Count > 0)
                    {
                        courseIndex = this.courseBox.SelectedIndex;
                        classIndex = this.classroomBox.SelectedIndex;
                    }
                    bool f5Checked = this.F5checkBox.Checked;
                    string title = this.titleTextBox.Text;
                    bool okBtnEnabled = this.okBtn.Enabled;
                    bool opEnabled = this.OptionPanel.Enabled;
                    bool btnVisible = this.AddClassroomButton.Visible;
                    bool slClassesVis = this.panel_SelectCloneClasses.Visible;

                    resources.ApplyResources(this.courseLabel, "courseLabel", resCulture);
                    resources.ApplyResources(this.classroomLabel, "classroomLabel", resCulture);
                    resources.ApplyResources(this.courseBox, "courseBox", resCulture);
                    resources.ApplyResources(this.classroomBox, "classroomBox", resCulture);
                    resources.ApplyResources(this.Tips, "Tips", resCulture);
                    resources.ApplyResources(this.okBtn, "okBtn", resCulture);
                    resources.ApplyResources(this.titleLabel, "titleLabel", resCulture);
                    resources.ApplyResources(this.titleTextBox, "titleTextBox", resCulture);
                    resources.ApplyResources(this.OptionPanel, "OptionPanel", resCulture);

                    // The resources may carry a Visible value for this label; the value set by the
                    // feature check in the constructor is kept instead.
                    bool lblVis = this.lblSelectedClassCount.Visible;
                    resources.ApplyResources(this.lblSelectedClassCount, "lblSelectedClassCount", resCulture);
                    this.lblSelectedClassCount.Visible = lblVis;

                    resources.ApplyResources(this.TitleTBBackPanel, "TitleTBBackPanel", resCulture);
                    resources.ApplyResources(this.ClassTBBackPanel, "ClassTBBackPanel", resCulture);
                    resources.ApplyResources(this.CourseTBBackPanel, "CourseTBBackPanel", resCulture);
                    resources.ApplyResources(this.AddCourseButton, "AddCourseButton", resCulture);
                    resources.ApplyResources(this.AddClassroomButton, "AddClassroomButton", resCulture);
                    resources.ApplyResources(this.F5checkBox, "F5checkBox", resCulture);
                    resources.ApplyResources(this.StampPb, "StampPb", resCulture);
                    resources.ApplyResources(this.lblBluetoothTips, "lblBluetoothTips", resCulture);
                    // The Bluetooth hint follows the chooser's flag, not a Visible value in the resources.
                    this.lblBluetoothTips.Visible = this.form.Bluetooth;
                    resources.ApplyResources(this.cancelBtn, "cancelBtn", resCulture);
                    this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;

                    resources.ApplyResources(this.panel_SelectCloneClasses, "panel_SelectCloneClasses", resCulture);
                    resources.ApplyResources(this.label_SelectCloneClassesTitle, "label_SelectCloneClassesTitle", resCulture);
                    resources.ApplyResources(this.panel1_SelectCloneClassrooms, "panel1_SelectCloneClassrooms", resCulture);
                    resources.ApplyResources(this.panel2_SelectCloneClassrooms, "panel2_SelectCloneClassrooms", resCulture);
                    resources.ApplyResources(this.panel_CloneClassroomsScroll, "panel_CloneClassroomsScroll", resCulture);
                    resources.ApplyResources(this.panel_CloneClassroomsList, "panel_CloneClassroomsList", resCulture);
                    resources.ApplyResources(this.panel_CloneClassroomsReturn, "panel_CloneClassroomsReturn", resCulture);
                    resources.ApplyResources(this.label_CloneClassroomReturn, "label_CloneClassroomReturn", resCulture);

                    resources.ApplyResources(this, "$this", resCulture);

                    // Rebuilt rather than edited, so the placeholder's text follows the new
                    // culture the next time a list binds it.
                    this.nullClassroom[0] = new _Classroom(-1,
                        RainData.Properties.Resources.String_LESSONCLASSROOM_INFORMATION_CLASSROOMPLACEHOLDER, "");

                    if (this.OptionPanel.Enabled != opEnabled)
                    {
                        this.OptionPanel.Enabled = opEnabled;
                    }
                    if (this.AddClassroomButton.Visible != btnVisible)
                    {
                        this.AddClassroomButton.Visible = btnVisible;
                    }
                    if (this.F5checkBox.Checked != f5Checked)
                    {
                        this.F5checkBox.Checked = f5Checked;
                    }
                    // An empty saved title is not written back, so a title supplied by the
                    // resources stays.
                    if (!string.IsNullOrEmpty(title))
                    {
                        this.titleTextBox.Text = title;
                    }
                    if (this.okBtn.Enabled != okBtnEnabled)
                    {
                        this.okBtn.Enabled = okBtnEnabled;
                    }
                    if (this.panel_SelectCloneClasses.Visible != slClassesVis)
                    {
                        this.panel_SelectCloneClasses.Visible = slClassesVis;
                    }
                    // The hint follows the state: the chooser prompt while OK is usable, the
                    // starting text while a start request is still running. Otherwise the text
                    // from the resources stays.
                    if (okBtnEnabled)
                    {
                        this.Tips.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER;
                    }
                    else if (this._startLessonThread != null && this._startLessonThread.IsAlive)
                    {
                        this.Tips.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_STARTLESSON;
                    }

                    // Rebinding the course box redraws the items in the new culture; the saved
                    // indices then restore both selections.
                    if (courseIndex >= 0)
                    {
                        if (this.myCourse != null && this.myCourse.Courses != null && this.myCourse.Courses.Count > 0)
                        {
                            this.courseBox.DataSource = this.myCourse.Courses;
                        }
                        else
                        {
                            this.courseBox.DataSource = this.nullClassroom;
                        }
                        this.courseBox.DisplayMember = "Name";
                        this.courseBox.ValueMember = "ID";
                        this.courseBox.SelectedIndex = courseIndex;
                        this.classroomBox.SelectedIndex = classIndex;
                    }

                    // The count label's text was replaced by the resources, so it is rebuilt from
                    // the localized prefix and the current clone count.
                    ResetSelectedClassCountLabel();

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
                catch { }
            }));
        }

        #region Events

        /// <summary>
        /// Stops whichever of the three workers are still running so none of them calls Invoke on a
        /// closing form; each field is cleared after its thread is aborted.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._getClassroomListThread != null && this._getClassroomListThread.IsAlive)
            {
                this._getClassroomListThread.Abort();
                this._getClassroomListThread = null;
            }
            if (this._startLessonThread != null && this._startLessonThread.IsAlive)
            {
                this._startLessonThread.Abort();
                this._startLessonThread = null;
            }
            if (this._downloadLogoThread != null && this._downloadLogoThread.IsAlive)
            {
                this._downloadLogoThread.Abort();
                this._downloadLogoThread = null;
            }
        }
        /// <summary>
        /// The default title is filled in only when the hook returns a non-empty string, so
        /// anything already typed is otherwise kept.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            //获取默认教案标题
            string title = GetDefaultTitle();
            if (!string.IsNullOrEmpty(title))
            {
                this.titleTextBox.Text = title;
            }
        }
        /// <summary>
        /// Returns null when the chooser has not subscribed GetDefaultTitleAction.
        /// </summary>
        private string GetDefaultTitle()
        {
            if (GetDefaultTitleAction != null)
            {
                return GetDefaultTitleAction();
            }
            return null;
        }

        /// <summary>
        /// The options and OK stay disabled until GetClassroomList has bound a course list. The
        /// culture handler subscribed here is removed when the chooser closes.
        /// </summary>
        private void ClassroomList_Load(object sender, EventArgs e)
        {
            ApplyResources();

            ResourcesManager.CultureChanged += new System.EventHandler(this.ResourcesManager_CultureChanged);
            this.form.FormClosed += new FormClosedEventHandler(this.Form_FormClosed);

            //ClassroomList need to get course & classroom data from server.
            this.okBtn.Enabled = false;
            this.OptionPanel.Enabled = false;

            this._getClassroomListThread = new System.Threading.Thread(this.GetClassroomList);
            this._getClassroomListThread.Start();
        }
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a new delegate works because delegate equality compares target and method,
            // so this unhooks the handler added on load.
            ResourcesManager.CultureChanged -= new System.EventHandler(this.ResourcesManager_CultureChanged);
        }

        private void ResourcesManager_CultureChanged(object sender, EventArgs e)
        {
            ApplyResources();
        }

        /// <summary>
        /// Worker-thread body. The blocking server request runs off the UI thread, and everything
        /// after it runs on the UI thread through Invoke. A failed call, an unparsable reply or a
        /// reply without a course list ends the dialog with Cancel after a message. An empty course
        /// list instead hands the chooser the welcome page.
        /// </summary>
        private void GetClassroomList()
        {
            CallRet ret = this.RequestClassroomList();

            // When the chooser is already closing, Invoke is skipped so no UI is touched on a
            // disposed form.
            if (form.CloseRequested)
            {
                return;
            }
            this.Invoke((MethodInvoker)(() =>
            {
                // RefreshingUI is raised for the whole update and is lowered on each exit path,
                // including the early return below.
                form.RefreshingUI = true;
                this.OptionPanel.Enabled = true;

                bool bError = false;
                if (ret == null || !ret.OK)
                {
                    bError = true;
                }
                else
                {
                    //get list success
                    try
                    {
                        // A reply that parses but has no Courses is treated as a server error
                        // message and is parsed again below as a RainRet.
                        myCourse = JsonConvert.DeserializeObject<_MyCourse>(ret.Response);
                        if (myCourse != null && myCourse.Courses != null)
                        {
                            //Course & Classroom
                            if (this.myCourse.Courses.Count == 0)
                            {
                                //没有科目，无法开始课程。
                                //(It's necessary to add a course when courses is null or count zero.)
                                if (form.ContentAction != null)
                                {
                                    form.ContentAction(ClassroomChooser.WELCOME_PAGE, null);
                                }
                                form.RefreshingUI = false;
                                return;
                            }

                            // Binding the courses raises courseBox_DataSourceChanged, which also
                            // rebinds the classroom box.
                            this.courseBox.DataSource = this.myCourse.Courses;
                            this.courseBox.DisplayMember = "Name";
                            this.courseBox.ValueMember = "ID";
                            // Mono raises no SelectedValueChanged when ValueMember is set.
                            this.refreshClassroomList();

                            this.Tips.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER;

                            // Widens the drop-down to fit names now; logo downloads started next
                            // can add images, which the width pass includes only for logos already
                            // loaded.
                            this.ResetCourseBoxDropDownWidth();

                            this._downloadLogoThread = new System.Threading.Thread(this.DownloadLogos);
                            this._downloadLogoThread.Start();
                        }
                        else
                        {
                            //server report error
                            RainRet _rr = new RainRet();
                            JsonConvert.PopulateObject(ret.Response, _rr);
                            MessageBoxManager.Show_InvokeRequired(this, _rr.Msg, RainData.Properties.Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            // Mono closes a modal form as soon as DialogResult is set, and
                            // RefreshingUI would refuse that close.
                            form.RefreshingUI = false;
                            form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }
                    }
                    catch
                    {
                        bError = true;
                    }
                }

                //error happens
                if (bError)
                {
                    MessageBoxManager.Show_InvokeRequired(this, RainData.Properties.Resources.String_LESSONCLASSROOM_ERRORMSG_GETCOURSEANDCLASSROOMFAILED, RainData.Properties.Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    form.RefreshingUI = false;
                    form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }

                form.RefreshingUI = false;
            }));
        }
        /// <summary>
        /// Returns null when no subscriber is attached, which GetClassroomList treats as a failed
        /// request.
        /// </summary>
        private CallRet RequestClassroomList()
        {
            if (RequestClassroomListAction != null)
            {
                return RequestClassroomListAction();
            }
            return null;
        }

        private void courseBox_DataSourceChanged(object sender, EventArgs e)
        {
            this.refreshClassroomList();
        }

        private void courseBox_SelectedValueChanged(object sender, EventArgs e)
        {
            this.refreshClassroomList();
        }

        /// <summary>
        /// A new classroom list replaces the old selection, so earlier clone picks no longer apply.
        /// The cast throws when SelectedValue is null or not an int, and the exception is
        /// swallowed.
        /// </summary>
        private void classroomBox_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                this.classroomID = (int)this.classroomBox.SelectedValue;
                cloneClasses.Clear();
                ResetSelectedClassCountLabel();
            }
            catch { }
        }

        /// <summary>
        /// Example: with two clone classrooms chosen, the label reads the localized prefix followed
        /// by "(2)".
        /// </summary>
        private void ResetSelectedClassCountLabel()
        {
            this.lblSelectedClassCount.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_SelectCloneClassrooms +
                                                "(" + this.cloneClasses.Count.ToString() + ")";
        }

        /// <summary>
        /// When the newly selected classroom was in the clone list, it is dropped there, because
        /// the main classroom cannot also be a clone target.
        /// </summary>
        private void classroomBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.classroomID = (int)this.classroomBox.SelectedValue;
                if (cloneClasses.Contains(this.classroomID))
                {
                    cloneClasses.Remove(this.classroomID);
                    ResetSelectedClassCountLabel();
                }
            }
            catch { }
        }

        #region Event Tools

        /// <summary>
        /// Rebinds the classroom box to the classrooms of the selected course and resets the clone
        /// picks. OK is disabled first and enabled again only when real classrooms are bound. A
        /// course without classrooms gets the placeholder list, so OK stays disabled. The Add
        /// Classroom button is shown only for courses that are not Is_Pro.
        /// </summary>
        private void refreshClassroomList()
        {
            cloneClasses.Clear();
            ResetSelectedClassCountLabel();

            // SelectedValue is not yet an int while DisplayMember and ValueMember are still being
            // set after a new DataSource, so those calls are skipped here.
            if (this.courseBox.SelectedValue != null &&
                this.courseBox.SelectedValue is int)
            {
                try
                {
                    int courseID = (int)this.courseBox.SelectedValue;

                    foreach (_Course course in this.myCourse.Courses)
                    {
                        try
                        {
                            if (course.ID == courseID)
                            {
                                this.curCourse = course;
                                if (this.AddClassroomButton.Visible == course.Is_Pro)
                                {
                                    this.AddClassroomButton.Visible = !course.Is_Pro;
                                }
                                // Clearing the DataSource first forces a fresh bind, and each bind
                                // raises classroomBox_DataSourceChanged.
                                this.classroomBox.DataSource = null;
                                this.classroomBox.DropDownWidth = this.classroomBox.Width;
                                if (this.okBtn.Enabled)
                                {
                                    this.okBtn.Enabled = false;
                                }
                                if (course.Classrooms == null || course.Classrooms.Count == 0)
                                {
                                    this.classroomBox.DataSource = this.nullClassroom;
                                    this.classroomBox.DisplayMember = "Name";
                                    this.classroomBox.ValueMember = "ID";
                                    this.ResetClassroomBoxDropDownWidth();
                                    return;
                                }
                                this.classroomBox.DataSource = course.Classrooms;
                                this.classroomBox.DisplayMember = "Name";
                                this.classroomBox.ValueMember = "ID";
                                // Restores the course's remembered classroom when it has one;
                                // otherwise the first classroom stays selected.
                                if (course.CurrentClassroom != null)
                                {
                                    this.classroomBox.SelectedItem = course.CurrentClassroom;
                                }
                                this.okBtn.Enabled = true;
                                this.ResetClassroomBoxDropDownWidth();
                                break;
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Worker-thread body. For each Is_Pro course with a logo URL, it fetches the image once
        /// per distinct URL and attaches the same Bitmap to every course sharing that URL. After
        /// each logo is attached, the course box is repainted on the UI thread when the list is
        /// open or the course is the selected one. Failures for one course are swallowed and the
        /// loop goes on.
        /// </summary>
        private void DownloadLogos()
        {
            if (this.myCourse != null && this.myCourse.Courses != null)
            {
                Dictionary<string, Bitmap> imgs = new Dictionary<string, Bitmap>();

                byte[] dat = null;
                Bitmap bm = null;
                bool exist = false;
                // Control.Invoke blocks until the delegate has run, so the lambda below reads the
                // same i as this iteration.
                for (int i = 0; i < this.myCourse.Courses.Count; i++)
                {
                    _Course course = this.myCourse.Courses[i];
                    if (course.Is_Pro && !string.IsNullOrEmpty(course.University_Logo))
                    {
                        exist = false;
                        dat = null;
                        bm = null;
                        try
                        {
                            if (imgs.ContainsKey(course.University_Logo))
                            {
                                course.UniversityLogoImage = imgs[course.University_Logo];
                                exist = true;
                            }
                            else
                            {
                                dat = this.GetPicData(course.University_Logo);
                                // A null or empty download leaves the course without a logo, and
                                // no repaint is requested.
                                if (dat != null && dat.Length != 0)
                                {
                                    // The stream stays open: the Bitmap reads from it for its
                                    // whole lifetime.
                                    bm = new Bitmap(new MemoryStream(dat));
                                    course.UniversityLogoImage = bm;
                                    imgs[course.University_Logo] = bm;
                                    exist = true;
                                }
                            }

                            if (exist)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    try
                                    {
                                        if (this.courseBox.DroppedDown || this.courseBox.SelectedIndex == i)
                                        {
                                            this.courseBox.Invalidate();
                                        }
                                    }
                                    catch { }
                                }));
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when GetPicDataAction has no subscriber, so no logos are loaded.
        /// </summary>
        private byte[] GetPicData(string url)
        {
            if (this.GetPicDataAction != null)
            {
                return this.GetPicDataAction(url);
            }
            return null;
        }
        #endregion

        #region okBtn

        /// <summary>
        /// Checks the inputs in order: course, then a real classroom (the placeholder's ID -1
        /// fails), then a non-blank title. Only the first problem found is reported.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (this.courseBox.SelectedValue == null)
            {
                MessageBoxManager.Show_InvokeRequired(this, RainData.Properties.Resources.String_LESSONCLASSROOM_INFORMATION_START_COURSENAMEMISSED, RainData.Properties.Resources.String_GENERAL_PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (this.classroomBox.SelectedValue == null || (int)this.classroomBox.SelectedValue < 0)
            {
                MessageBoxManager.Show_InvokeRequired(this, RainData.Properties.Resources.String_LESSONCLASSROOM_INFORMATION_START_CLASSROOMMISSED, RainData.Properties.Resources.String_GENERAL_PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (this.titleTextBox.Text.Trim().Length == 0)
            {
                MessageBoxManager.Show_InvokeRequired(this, RainData.Properties.Resources.String_LESSONCLASSROOM_INFORMATION_START_TITLEMISSED, RainData.Properties.Resources.String_GENERAL_PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.titleTextBox.Focus();
            }
            else
            {
                this.StartLesson();
            }
        }

        #endregion

        #region Start lesson thread

        /// <summary>
        /// Runs on the UI thread. It fails fast when the network hook reports no connection, then
        /// sends the start request on a worker. On success it stores the new lesson and closes the
        /// chooser with OK. On failure it shows a message and restores the prompt, OK and the
        /// options.
        /// </summary>
        private void StartLesson()
        {
            if (IsNetworkOKAction != null && !IsNetworkOKAction())
            {
                MessageBoxManager.Show_InvokeRequired(RainData.Properties.Resources.String_SERVER_ERRORMSG_CONNECTFAILED_GENERAL, RainData.Properties.Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // Classroom and title are captured on the UI thread before the worker starts, so the
            // request uses the values shown at click time. Disabling OK and the options prevents
            // a second concurrent start and keeps the choice fixed until the reply.
            this.classroomID = (int)this.classroomBox.SelectedValue;
            this.lessonTitle = this.titleTextBox.Text.Trim();

            this._activingLesson = null;

            this.Tips.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_STARTLESSON;
            this.okBtn.Enabled = false;
            this.OptionPanel.Enabled = false;

            this._startLessonThread = new System.Threading.Thread(() =>
            {
                CallRet ret = null;
                if (RequestNewLessonAction != null)
                {
                    // Clone flag is 1 when extra classrooms were chosen and 0 otherwise; the same
                    // list object is passed to the request.
                    ret = RequestNewLessonAction(this.classroomID, this.lessonTitle, cloneClasses.Count > 0 ? 1 : 0, cloneClasses);
                }

                // Stays true unless the reply parses and its OK flag is set, so a null reply
                // restores the controls without a message.
                bool failed = true;
                if (form.CloseRequested)
                {
                    return;
                }
                this.Invoke((MethodInvoker)(() =>
                {
                    if (ret != null && ret.OK)
                    {
                        NewLessonRet nlr = new NewLessonRet();
                        try
                        {
                            JsonConvert.PopulateObject(ret.Response, nlr);
                            if (nlr.OK)
                            {
                                // The lesson keeps the title, classroom and clone list captured
                                // for the request, together with the ID, URL, invite code and QR
                                // text from the reply.
                                this._activingLesson = new RainLessonBase(this.lessonTitle, nlr.ID, this.classroomID,
                                    nlr.URL, nlr.InviteCode, nlr.QRCodeText, cloneClasses.Count > 0 ? 1 : 0, cloneClasses);

                                failed = false;
                            }
                            else
                            {
                                //error msg here
                                MessageBoxManager.Show_InvokeRequired(this, nlr.Msg, RainData.Properties.Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                        catch
                        {
                            MessageBoxManager.Show_InvokeRequired(this, RainData.Properties.Resources.String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL, RainData.Properties.Resources.String_GENERAL_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }

                    if (failed)
                    {
                        this.Tips.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER;
                        this.okBtn.Enabled = true;
                        this.OptionPanel.Enabled = true;
                    }
                    else
                    {
                        form.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }));
            });
            this._startLessonThread.Start();
        }
        #endregion
        #endregion
        #region properties

        /// <summary>
        /// Read by the chooser after the dialog closes; the box starts checked.
        /// </summary>
        public bool F5checkBoxChecked
        {
            get
            {
                return this.F5checkBox.Checked;
            }
        }
        public RainLessonBase ActivingLesson
        {
            get
            {
                return this._activingLesson;
            }
        }
        #endregion
        /// <summary>
        /// A _Course moves to the top of the list and becomes selected. Any other source, including
        /// null, closes the chooser with Cancel, but only while no course list has been loaded.
        /// </summary>
        public void SetDataSource(object source)
        {
            if (source != null && source is _Course)
            {
                SetCourseData(source as _Course);
            }
            else
            {
                if (this.myCourse == null || this.myCourse.Courses == null || this.myCourse.Courses.Count == 0)
                {
                    //科目服务发生错误
                    if (form != null)
                    {
                        form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                }
            }
        }
        /// <summary>
        /// Moves the given course to index 0 of the shared list and selects it. IndexOf gives -1
        /// when the course is not in the list: it is then inserted. At 0 the list is left as is.
        /// Above 0 it is removed and re-inserted at the front. For example, index 3 in a list of 5
        /// becomes index 0, and the others shift down by one.
        /// </summary>
        private void SetCourseData(_Course course)
        {
            // Unbinding before the reorder makes the later bind show the new order.
            this.courseBox.DataSource = null;
            int index = this.myCourse.Courses.IndexOf(course);
            if (index > 0)
            {
                this.myCourse.Courses.Remove(course);
            }
            if (index != 0)
            {
                this.myCourse.Courses.Insert(0, course);
            }
            this.courseBox.DataSource = this.myCourse.Courses;
            this.courseBox.DisplayMember = "Name";
            this.courseBox.ValueMember = "ID";
            this.courseBox.SelectedItem = course;
            // Mono raises no SelectedValueChanged when the course was already at that index.
            this.refreshClassroomList();

            this.okBtn.Enabled = true;
            this.Tips.Text = RainData.Properties.Resources.String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER;
        }

        /// <summary>
        /// Hands the chooser the whole course list with NEW_COURSE so it can show its next page.
        /// </summary>
        private void AddCourse_Click(object sender, EventArgs e)
        {
            if (form.ContentAction != null)
            {
                form.ContentAction(ClassroomChooser.NEW_COURSE, this.myCourse);
            }
        }

        /// <summary>
        /// Passes the selected course, not the course list, with the same NEW_COURSE code.
        /// </summary>
        private void AddClassroom_Click(object sender, EventArgs e)
        {
            if (form.ContentAction != null)
            {
                form.ContentAction(ClassroomChooser.NEW_COURSE, this.courseBox.SelectedItem);
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owner draw for the course list: the background, then the name, white when selected. An
        /// Is_Pro course with a loaded logo also gets the logo after the name when the row is wider
        /// than the text. The logo is 80% of the row height and is centred vertically. Example: a
        /// 20-pixel row gives a logo 16 high starting 2 below the top, and a 64×32 logo is drawn 32
        /// wide.
        /// </summary>
        private void courseBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                _Course course = this.courseBox.Items[e.Index] as _Course;
                if (course != null)
                {
                    string text = course.Name;
                    e.DrawBackground(); //背景需要自己绘制
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        e.Graphics.DrawString(text, this.courseBox.Font, Brushes.White, e.Bounds);
                    }
                    else
                    {
                        using (SolidBrush brush = new SolidBrush(this.courseBox.ForeColor))
                        {
                            e.Graphics.DrawString(text, this.courseBox.Font, brush, e.Bounds);
                        }
                    }

                    if (course.Is_Pro)
                    {
                        SizeF si = e.Graphics.MeasureString(text, this.courseBox.Font);
                        if (e.Bounds.Width > si.Width)
                        {
                            Image img = course.UniversityLogoImage;
                            if (img != null)
                            {
                                float maxHeight = e.Bounds.Height * 0.8f;
                                float top = e.Bounds.Top + e.Bounds.Height / 10.0f;
                                float width = maxHeight * img.Width / img.Height;
                                float left = e.Bounds.Left + si.Width;

                                e.Graphics.DrawImage(img, left, top, width, maxHeight);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets the drop-down width to fit the widest name plus logo. Logo width uses 80% of
        /// ItemHeight, as in courseBox_DrawItem. It adds 25 pixels when a scrollbar will show and
        /// 10 otherwise, is never narrower than the box, and never shrinks. Example: text 120.3
        /// plus a 64×32 logo at ItemHeight 20 (32 wide) is 152.3. That rounds up to 153, plus 10
        /// gives 163, and a 180-wide box keeps 180. Any failure falls back to the box width.
        /// </summary>
        private void ResetCourseBoxDropDownWidth()
        {
            try
            {
                if (this.courseBox.Items.Count > 0)
                {
                    Graphics g = this.CreateGraphics();
                    float maxWidth = 0f;
                    for (int i = 0; i < this.courseBox.Items.Count; i++)
                    {
                        // The as-cast assumes every item is a _Course; with the placeholder list
                        // bound, this throws and the catch below applies.
                        float tWidth = g.MeasureString((this.courseBox.Items[i] as _Course).Name, this.courseBox.Font).Width;

                        Image img = (this.courseBox.Items[i] as _Course).UniversityLogoImage;
                        if (img != null)
                        {
                            float maxHeight = this.courseBox.ItemHeight * 0.8f;
                            tWidth += maxHeight * img.Width / img.Height;
                        }

                        if (maxWidth < tWidth)
                        {
                            maxWidth = tWidth;
                        }
                    }
                    g.Dispose();
                    int dropWidth = (int)Math.Ceiling(maxWidth) +
                        (!this.courseBox.IntegralHeight && this.courseBox.Items.Count > this.courseBox.MaxDropDownItems ? ClassroomList.SCROLLBAR_ALLOWANCE : 10);
                    if (this.courseBox.Width > dropWidth)
                    {
                        dropWidth = this.courseBox.Width;
                    }
                    if (this.courseBox.DropDownWidth < dropWidth)
                    {
                        this.courseBox.DropDownWidth = dropWidth;
                    }
                }
                else
                {
                    this.courseBox.DropDownWidth = this.courseBox.Width;
                }
            }
            catch
            {
                this.courseBox.DropDownWidth = this.courseBox.Width;
            }
        }

        /// <summary>
        /// Owner draw for the classroom list: the background, then the name, white when selected;
        /// items that are not _Classroom draw nothing.
        /// </summary>
        private void classroomBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                _Classroom classroom = this.classroomBox.Items[e.Index] as _Classroom;
                if (classroom != null)
                {
                    string text = classroom.Name;
                    e.DrawBackground(); //背景需要自己绘制
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        e.Graphics.DrawString(text, this.courseBox.Font, Brushes.White, e.Bounds);
                    }
                    else
                    {
                        using (SolidBrush brush = new SolidBrush(this.classroomBox.ForeColor))
                        {
                            e.Graphics.DrawString(text, this.courseBox.Font, brush, e.Bounds);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sizes the classroom drop-down through the shared RainForms helper, and falls back to the
        /// box width when there are no items or measuring fails.
        /// </summary>
        private void ResetClassroomBoxDropDownWidth()
        {
            try
            {
                if (this.classroomBox.Items.Count > 0)
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        RainForms.Utils.ResetComboBoxDropDownWidth(this.classroomBox, g);
                    }
                }
                else
                {
                    this.classroomBox.DropDownWidth = this.classroomBox.Width;
                }
            }
            catch
            {
                this.classroomBox.DropDownWidth = this.classroomBox.Width;
            }
        }

        #region Mouse

        /// <summary>
        /// A 1-pixel border drawn at Width-1 and Height-1, because DrawRectangle with a 1-pixel pen
        /// covers one pixel beyond the given width and height.
        /// </summary>
        private void ClassroomList_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(255, 99, 158, 244), 1))
            {
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// Shared by the three back panels so the borderless text box and combo boxes get a grey
        /// frame.
        /// </summary>
        private void TBBackPanel_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            using (Pen pen = new Pen(Color.FromArgb(255, 171, 173, 173), 1))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, p.Width - 1, p.Height - 1);
            }
        }

        #region Close With Right Corner Image Change

        /// <summary>
        /// Swaps the close button's image for its hover version while the pointer is over it.
        /// </summary>
        private void cancelBtn_MouseEnter(object sender, EventArgs e)
        {
            this.cancelBtn.BackgroundImage = RainData.Properties.Resources.close_dialog_hover;
        }

        private void cancelBtn_MouseLeave(object sender, EventArgs e)
        {
            this.cancelBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
        }
        #endregion
        #region MouseEvent

        /// <summary>
        /// Left-button moves drag the chooser; ControlMouseDown must have called BeginDrag first.
        /// </summary>
        private void ControlMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//鼠标拖动
                this.form.MoveWithMouse();
            }
        }

        private void ControlMouseUp(object sender, MouseEventArgs e)
        {
            this.form.EndDrag();
        }

        /// <summary>
        /// Only the left button starts a drag; any other button ends one.
        /// </summary>
        private void ControlMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//鼠标拖动
                this.form.BeginDrag();
            }
            else
            {
                this.form.EndDrag();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Grey frame for the clone-classroom panels; senders that are not a Panel are ignored.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            if (p != null)
            {
                using (Pen pen = new Pen(Color.FromArgb(200, 200, 200), 1))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, p.Width - 1, p.Height - 1);
                }
            }
        }

        /// <summary>
        /// Layout spacing in pixels for the clone-classroom check boxes: the vertical gap unit and
        /// the left indent.
        /// </summary>
        private const int ControlMargin = 5;
        private const int ControlMargin_Left = 20;
        /// <summary>
        /// Opens the clone picker with one check box per classroom of the current course, and needs
        /// at least two classrooms. The current classroom is checked and disabled, and earlier
        /// picks are pre-checked. Each box is placed two margins below the previous one. Example:
        /// the first box goes at top 10; if it is 17 high, the next goes at 37. The list panel is
        /// then sized to the last bottom plus margins and to the widest box plus 5.
        /// </summary>
        private void lblSelectedClassCount_Click(object sender, EventArgs e)
        {
            if (curCourse == null || curCourse.Classrooms == null || curCourse.Classrooms.Count <= 1)
            {
                return;
            }

            this.panel_CloneClassroomsList.Controls.Clear();
            this.panel_CloneClassroomsList.Height = ControlMargin;
            this.panel_CloneClassroomsList.Width = ControlMargin_Left;
            // Scrolls the list back to its top before the panel is shown again.
            this.panel2_SelectCloneClassrooms.ScrollControlIntoView(this.panel_CloneClassroomsList);
            this.panel_SelectCloneClasses.Visible = true;

            Font font = this.panel_CloneClassroomsList.Font;
            int top = ControlMargin;
            int maxRight = ControlMargin_Left;
            for (int i = 0; i < curCourse.Classrooms.Count; i++)
            {
                _Classroom classroom = curCourse.Classrooms[i];
                top += ControlMargin;
                CheckBox cb = new CheckBox();
                cb.AutoSize = true;
                cb.Top = top;
                cb.Left = ControlMargin_Left;
                cb.Font = font;
                cb.Text = classroom.Name;
                // The classroom ID is kept in Tag so label_CloneClassroomReturn_Click can read the
                // choice back.
                cb.Tag = classroom.ID;
                this.panel_CloneClassroomsList.Controls.Add(cb);
                if (classroom.ID == this.classroomID)
                {
                    cb.Checked = true;
                    cb.Enabled = false;
                }
                else if (cloneClasses.Contains(classroom.ID))
                {
                    cb.Checked = true;
                }
                top = cb.Bottom + ControlMargin;
                if (maxRight < cb.Right)
                {
                    maxRight = cb.Right;
                }
            }
            this.panel_CloneClassroomsList.Height = top + ControlMargin;
            this.panel_CloneClassroomsList.Width = maxRight + ControlMargin;
        }

        /// <summary>
        /// Rebuilds cloneClasses from the check boxes, hides the picker and updates the count. The
        /// disabled box for the current classroom is skipped, so the main classroom is never
        /// counted as a clone.
        /// </summary>
        private void label_CloneClassroomReturn_Click(object sender, EventArgs e)
        {
            cloneClasses.Clear();
            for (int i = 0; i < this.panel_CloneClassroomsList.Controls.Count; i++)
            {
                CheckBox cb = this.panel_CloneClassroomsList.Controls[i] as CheckBox;
                if (cb != null)
                {
                    if (cb.Checked && cb.Enabled && cb.Tag is int)
                    {
                        cloneClasses.Add((int)cb.Tag);
                    }
                }
            }
            this.panel_SelectCloneClasses.Visible = false;
            ResetSelectedClassCountLabel();
        }
    }
}
