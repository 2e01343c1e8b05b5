/*
 * A window that hosts one of four page controls at a time inside pagePanel, indexed by the
 * CLASSROOM_LIST to WELCOME_PAGE constants. On each switch the window resizes to the page and
 * re-centers. Pages switch through setPage, or through ContentAction, which also hands a parameter
 * to pages that implement IDataSource. Callers supply data and server operations through the
 * SetAction_ methods, which attach delegates to events on the matching page. Those pages exist
 * from construction onward. A close request is cancelled while RefreshingUI is true. BeginDrag,
 * MoveWithMouse and EndDrag move the window by mouse deltas in screen coordinates.
 */
using Rain.Lesson;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RainData;
using Rain.Data.Lesson;
using Rain.Data;

namespace Rain.Lesson
{
    public partial class ClassroomChooser :  RainForms.ShadowForm
    {
        /// <summary>
        /// These values index the pages array, which holds four slots, so they must stay in 0 to 3
        /// and match the assignments in the constructor.
        /// </summary>
        public const int CLASSROOM_LIST = 0;
        public const int NEW_COURSE = 1;
        public const int NEW_CLASSROOM = 2;
        public const int WELCOME_PAGE = 3;

        public delegate Rain.Data.CallRet RequestNewLessonHandler(int classroomID, string lessonTitle, int clone, List<int> cloneClassrooms);
        public delegate Rain.Data.CallRet RequestNewClassroomHandler(int courseID, string className);
        public delegate Rain.Data.CallRet RequestNewCourseHandler(string courseName, string className);
        public delegate Rain.Data.CallRet JsonPostHandler();
        public delegate byte[] DownloadDataHandler(string url);
        public delegate string GetStringHandler();
        public delegate bool GetBoolHandler();

        public delegate Rectangle GetAreaHandler();
        /// <summary>
        /// Asked for the screen rectangle to center in before the window has a handle. Without a
        /// subscriber, SystemInformation.WorkingArea, the primary display's work area, is used.
        /// </summary>
        public event GetAreaHandler RequestWorkingAreaAction;

        /// <summary>
        /// Initialized to ContentChange. Pages receive this form in their constructors and can use
        /// it to switch pages and pass a parameter.
        /// </summary>
        public Action<int, object> ContentAction;

        /// <summary>
        /// RefreshingUI makes FormClosing cancel any close. CloseRequested becomes true once a
        /// close is allowed to go ahead.
        /// </summary>
        internal bool RefreshingUI { get; set; }
        internal bool CloseRequested { get; set; }

        public ClassroomChooser(bool isBluetooth = false)
        {
            InitializeComponent();

            Bluetooth = isBluetooth;

            RefreshingUI = false;
            CloseRequested = false;
            SkinMobile = true;

            // Assigned before the pages are built, so it is already set when each page constructor
            // receives this form.
            ContentAction = new Action<int, object>(ContentChange);

            pages[CLASSROOM_LIST] = new ClassroomList(this);
            pages[NEW_COURSE] = new NewCourse(this);
            pages[NEW_CLASSROOM] = new NewClassroom(this);
            pages[WELCOME_PAGE] = new NullCourseTip(this);

            // The first page is shown before a handle exists, so setPage centers the window in the
            // working area.
            setPage(CLASSROOM_LIST);
        }

        public bool Bluetooth { get; private set; }

        public bool ShowSlidesChecked
        {
            get
            {
                return (pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList) && ((ClassroomList)pages[CLASSROOM_LIST]).F5checkBoxChecked;
            }
        }

        public RainLessonBase ActivingLesson
        {
            get
            {
                if (pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList)
                {
                    return ((ClassroomList)pages[CLASSROOM_LIST]).ActivingLesson;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Each SetAction_ method adds with +=, so calling one twice registers the handler twice. A
        /// null action is ignored.
        /// </summary>
        public void SetAction_GetPicData(DownloadDataHandler action)
        {
            if (action != null && pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList)
            {
                ((ClassroomList)pages[CLASSROOM_LIST]).GetPicDataAction += action;
            }
        }

        public void SetAction_GetDefaultTitle(GetStringHandler action)
        {
            if (action != null && pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList)
            {
                ((ClassroomList)pages[CLASSROOM_LIST]).GetDefaultTitleAction += action;
            }
        }

        public void SetAction_RequestClassroomList(JsonPostHandler action)
        {
            if (action != null && pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList)
            {
                ((ClassroomList)pages[CLASSROOM_LIST]).RequestClassroomListAction += action;
            }
        }

        public void SetAction_IsNetworkOK(GetBoolHandler action)
        {
            if (action != null && pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList)
            {
                ((ClassroomList)pages[CLASSROOM_LIST]).IsNetworkOKAction += action;
            }
        }

        public void SetAction_RequestNewLesson(RequestNewLessonHandler action)
        {
            if (action != null && pages[CLASSROOM_LIST] != null && pages[CLASSROOM_LIST] is ClassroomList)
            {
                ((ClassroomList)pages[CLASSROOM_LIST]).RequestNewLessonAction += action;
            }
        }

        /// <summary>
        /// The same handler is attached to both the NewCourse and NewClassroom pages.
        /// </summary>
        public void SetAction_RequestNewClassroom(RequestNewClassroomHandler action)
        {
            if (action != null && pages[NEW_COURSE] != null && pages[NEW_COURSE] is NewCourse)
            {
                ((NewCourse)pages[NEW_COURSE]).RequestNewClassroomAction += action;
            }
            if (action != null && pages[NEW_CLASSROOM] != null && pages[NEW_CLASSROOM] is NewClassroom)
            {
                ((NewClassroom)pages[NEW_CLASSROOM]).RequestNewClassroomAction += action;
            }
        }

        public void SetAction_RequestNewCourse(RequestNewCourseHandler action)
        {
            if (action != null && pages[NEW_COURSE] != null && pages[NEW_COURSE] is NewCourse)
            {
                ((NewCourse)pages[NEW_COURSE]).RequestNewCourseAction += action;
            }
        }

        private int activePageIndex = -1;
        /// <summary>
        /// Each page is created once and reused. A page joins pagePanel the first time it is shown
        /// and after that is only hidden or shown.
        /// </summary>
        private UserControl[] pages = new UserControl[4];

        /// <summary>
        /// The parameter is passed even when the page was already active, because setPage then does
        /// nothing. An index outside 0 to 3 is ignored by setPage but then throws
        /// IndexOutOfRangeException at pages[page].
        /// </summary>
        private void ContentChange(int page, object pageParam)
        {
            setPage(page);

            if (typeof(IDataSource).IsAssignableFrom(pages[page].GetType()))
            {
                ((IDataSource)pages[page]).SetDataSource(pageParam);
            }
        }

        public void setPage(int index)
        {
            // Reselecting the active page, or passing an out-of-range index, leaves everything
            // unchanged.
            if (index != activePageIndex && index >= 0 && index < pages.Length)
            {
                // The current center is captured before resizing so the window grows or shrinks
                // around it. For example, Location (100,100) and size 400x300 give center
                // (300,250); a 560x333 page then moves the window to (20,84).
                Point screenCenter = Point.Empty;
                if (this.IsHandleCreated)
                {
                    screenCenter = new Point(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2);
                }

                UserControl page = pages[index];

                if (!pagePanel.Controls.Contains(page))
                {
                    pagePanel.Controls.Add(page);
                }
                if (activePageIndex != -1)
                {
                    pages[activePageIndex].Visible = false;
                }

                // The window takes the page's size, and pagePanel, docked to Fill, follows it.
                this.Height = page.Height;
                this.Width = page.Width;

                page.Visible = true;

                if (this.IsHandleCreated)
                {
                    Point location = new Point(screenCenter.X - this.Width / 2, screenCenter.Y - this.Height / 2);
                    if (this.Location != location)
                    {
                        this.Location = location;
                    }
                }
                else
                {
                    Rectangle screenArea = Rectangle.Empty;
                    if (this.RequestWorkingAreaAction != null)
                        screenArea = this.RequestWorkingAreaAction();
                    else
                        screenArea = SystemInformation.WorkingArea;

                    // For example, a working area of (0,0,1920,1040) and a 560x333 window give
                    // Location (680,353).
                    this.Location = new Point((screenArea.Width - this.Width) / 2 + screenArea.Left, (screenArea.Height - this.Height) / 2 + screenArea.Top);
                }

                activePageIndex = index;
            }
        }

        private void ClassroomChooser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling here keeps the window open while pages refresh. CloseRequested stays
            // false.
            if (this.RefreshingUI)
            {
                e.Cancel = true;
                return;
            }

            this.CloseRequested = true;
        }

        private bool _mouseDown = false;
        private Point _mouseLocation_Screen = Point.Empty;

        internal void BeginDrag()
        {
            // Records the starting screen position. MoveWithMouse shifts the window by each delta
            // and then rebases on the new point; for example, moving from (500,300) to (510,295)
            // shifts the window by +10, -5.
            _mouseLocation_Screen = Control.MousePosition;
            _mouseDown = true;
        }

        internal void EndDrag()
        {
            _mouseDown = false;
        }

        internal void MoveWithMouse()
        {
            if (_mouseDown)
            {
                Point pNow = Control.MousePosition;
                if (pNow != _mouseLocation_Screen)
                {
                    this.Location = new Point(this.Location.X + (pNow.X - _mouseLocation_Screen.X), this.Location.Y + (pNow.Y - _mouseLocation_Screen.Y));
                    _mouseLocation_Screen = pNow;
                }
            }
        }
    }
}
