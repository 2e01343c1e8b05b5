/*
 * Drives the classroom chooser dialog end to end through its controls: each test builds a chooser
 * whose server calls are replaced by lambdas that record what they were asked in `sent` and return
 * canned JSON. The test then runs the chooser modally with a script and checks both the controls
 * and the recorded requests. The course list answers only after the dialog is shown, so scripts
 * wait for the list page before touching anything. Helpers look up controls of the list and
 * new-course pages by member name. Tests that switch the static clone flag or the culture restore
 * them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Rain.Data;
using Rain.Lesson;
using RainData.Properties;
using Xunit;
using static Rain.Tests.Ui;

namespace Rain.Tests
{
    public class ChooserTests
    {
        /// <summary>
        /// Three courses, each with its own edge case: Math has classrooms 11, 12 and 13 and names
        /// 12 as its current one, so 12 is the expected default; Empty has no classrooms; Physics
        /// has one.
        /// </summary>
        private const string Courses = @"{""Courses"":[
            {""ID"":1,""Name"":""Math"",""Classrooms"":[{""ID"":11,""Name"":""A""},{""ID"":12,""Name"":""B""},{""ID"":13,""Name"":""C""}],""CurrentClassroom"":{""ID"":12,""Name"":""B""}},
            {""ID"":2,""Name"":""Empty"",""Classrooms"":[]},
            {""ID"":3,""Name"":""Physics"",""Classrooms"":[{""ID"":31,""Name"":""P1""}]}]}";
        /// <summary>
        /// Lesson reply used unless a test supplies its own; its ID, URL, invite code and QR text
        /// reappear on the chooser's resulting lesson.
        /// </summary>
        private const string Lesson = @"{""OK"":true,""ID"":7,""URL"":""http://localhost/lesson/7"",""InviteCode"":""ABC"",""QRCodeText"":""qr""}";

        /// <summary>
        /// One pipe-joined line per lesson, course or classroom request, in call order; an empty
        /// list proves no request reached the server.
        /// </summary>
        private readonly List<string> sent = new List<string>();
        /// <summary>
        /// The chooser built by the latest Chooser call; every page and control helper below reads
        /// from it.
        /// </summary>
        private ClassroomChooser cc;

        /// <summary>
        /// OK = true marks only that the call went through; whether the server accepted the request
        /// is carried by the JSON's own OK field, which the failure tests set to false.
        /// </summary>
        private static CallRet Reply(string json, HttpStatusCode status = HttpStatusCode.OK)
        {
            return new CallRet { OK = true, Response = json, StatusCode = status };
        }

        /// <summary>
        /// JSON for a created classroom; tests assert on the id, course id and course name it
        /// carries, such as 51 for a new course and 14 for a new classroom.
        /// </summary>
        private static string NewClassroomJson(int courseID, string courseName, int id, string name)
        {
            return "{\"OK\":true,\"Classroom\":{\"Id\":" + id + ",\"Name\":\"" + name + "\",\"BarCode\":\"x\",\"CourseId\":" + courseID + ",\"CourseName\":\"" + courseName + "\"}}";
        }

        /// <summary>
        /// The course list answers once the dialog is up, as a server does: after the test's
        /// script has started, so the answer is handled within it.
        /// </summary>
        private static void ListAnswersOnceShown(ClassroomChooser chooser, Func<CallRet> reply)
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            // The Set is posted with BeginInvoke, so it runs after the Shown handlers return and
            // the script has started.
            chooser.Shown += (s, e) => chooser.BeginInvoke(new Action(() => shown.Set()));
            // The request must run off the UI thread, since blocking here on the UI thread would
            // stop the posted Set from ever running.
            chooser.SetAction_RequestClassroomList(() => shown.WaitOne() ? reply() : null);
        }

        /// <summary>
        /// A chooser wired as the caller wires it: the list, the title, and recording handlers
        /// for the lesson, course and classroom requests.
        /// </summary>
        private ClassroomChooser Chooser(string courses = Courses, Func<CallRet> lesson = null, Func<CallRet> classroom = null)
        {
            cc = new ClassroomChooser();
            // Every chooser built here loads the given course JSON once it is shown.
            ListAnswersOnceShown(cc, () => Reply(courses));
            // The test "Algebra" title is what the start tests expect to find in the title box and
            // in the sent request.
            cc.SetAction_GetDefaultTitle(() => "Algebra");
            cc.SetAction_RequestNewLesson((id, title, clone, list) =>
            {
                // Recorded as classroom id|title|clone flag|comma-joined clone ids; with no clones
                // chosen, e.g. "12|Algebra|0|".
                sent.Add(id + "|" + title + "|" + clone + "|" + string.Join(",", list));
                return lesson != null ? lesson() : Reply(Lesson);
            });
            cc.SetAction_RequestNewCourse((course, room) =>
            {
                // Recorded as course name|classroom name; the reply places the room as 51 in
                // course 5.
                sent.Add(course + "|" + room);
                return Reply(NewClassroomJson(5, course, 51, room));
            });
            cc.SetAction_RequestNewClassroom((courseID, room) =>
            {
                // Recorded as course id|classroom name; unless a test overrides it, the reply
                // gives the new room id 14.
                sent.Add(courseID + "|" + room);
                return classroom != null ? classroom() : Reply(NewClassroomJson(courseID, "", 14, room));
            });
            return cc;
        }

        private UserControl Page(int index) => Field<UserControl[]>(cc, "pages")[index];
        /// <summary>
        /// A page counts as shown only if it is attached to a parent and visible, since a detached
        /// page can still report Visible.
        /// </summary>
        private bool IsShown(int index) => Page(index).Parent != null && Page(index).Visible;
        private ClassroomList List => (ClassroomList)Page(ClassroomChooser.CLASSROOM_LIST);
        private T L<T>(string name) => Field<T>(List, name);
        private T C<T>(string name) => Field<T>(Page(ClassroomChooser.NEW_COURSE), name);
        private ComboBox CourseBox => L<ComboBox>("courseBox");
        private ComboBox ClassroomBox => L<ComboBox>("classroomBox");
        private Button OkBtn => L<Button>("okBtn");
        /// <summary>
        /// The courses actually bound to the course box, in the order the chooser keeps them, which
        /// changes when a new course is added.
        /// </summary>
        private List<_Course> Loaded => (List<_Course>)CourseBox.DataSource;

        /// <summary>
        /// OK being enabled is the sign that the list has loaded and no request is pending.
        /// </summary>
        private void WaitForList() => WaitFor(() => IsShown(ClassroomChooser.CLASSROOM_LIST) && OkBtn.Enabled, "the chooser's list");

        private void WaitForMessage(string text) => WaitFor(() => Messages.Any(m => m.Contains(text)), "the message " + text);

        private void StartAndWaitForClose()
        {
            Click(OkBtn);
            // Waits instead of checking right after the click, because the dialog result is set
            // only once the lesson reply has been handled.
            WaitFor(() => cc.DialogResult != DialogResult.None, "the lesson");
        }

        [Fact]
        public void StartLesson_BindsTheListAndClosesWithTheLesson()
        {
            Assert.Equal(DialogResult.OK, Modal(Chooser(), () =>
            {
                WaitForList();
                // Math is first in the JSON, and its CurrentClassroom (12) is preselected rather
                // than its first room (11).
                Assert.Equal("Math", ((_Course)CourseBox.SelectedItem).Name);
                Assert.Equal(12, ClassroomBox.SelectedValue);
                Assert.Equal("Algebra", L<TextBox>("titleTextBox").Text);
                StartAndWaitForClose();
            }));
            // Exactly one lesson request: room 12, the default title, clone flag 0 and an empty
            // clone list.
            Assert.Equal(new[] { "12|Algebra|0|" }, sent);
            var l = cc.ActivingLesson;
            // ID, URL, invite code and QR text come from the Lesson reply; classroom id and title
            // come from what was sent.
            Assert.Equal((7, 12, "Algebra", "http://localhost/lesson/7", "ABC", "qr", 0), (l.ID, l.ClassroomID, l.Title, l.URL, l.InviteCode, l.QRCodeText, l.Clone));
            Assert.True(cc.ShowSlidesChecked);
        }

        [Fact]
        public void StartLesson_PlaceholderBlankTitleAndNoNetworkSendNothing()
        {
            // Captured by the lambda below, so setting it false later turns the network off
            // mid-script.
            bool network = true;
            Chooser().SetAction_IsNetworkOK(() => network);
            Modal(cc, () =>
            {
                WaitForList();
                // Loaded[1] is the course with no classrooms, which leaves nothing to select.
                _Course empty = Loaded[1];
                cc.ContentAction(ClassroomChooser.CLASSROOM_LIST, empty);
                // -1 is the value the classroom box holds when the course has no classroom to
                // pick.
                Assert.Equal(-1, ClassroomBox.SelectedValue);
                Click(OkBtn);
                Assert.Contains(Resources.String_LESSONCLASSROOM_INFORMATION_START_CLASSROOMMISSED, Messages.Last());

                // The course now at index 1 brings back classroom 12, so only the blank title
                // remains to be refused.
                CourseBox.SelectedIndex = 1;
                Assert.Equal(12, ClassroomBox.SelectedValue);
                // Whitespace only counts as a missing title.
                L<TextBox>("titleTextBox").Text = "  ";
                Click(OkBtn);
                Assert.Contains(Resources.String_LESSONCLASSROOM_INFORMATION_START_TITLEMISSED, Messages.Last());

                L<TextBox>("titleTextBox").Text = "T";
                network = false;
                Click(OkBtn);
                Assert.Contains(Resources.String_SERVER_ERRORMSG_CONNECTFAILED_GENERAL, Messages.Last());
                // Pumping first makes sure no late message arrives; three clicks gave exactly
                // three messages.
                Pump();
                Assert.Equal(3, Messages.Count);
            });
            // None of the three refusals reached the lesson request.
            Assert.Empty(sent);
        }

        [Fact]
        public void CourseList_FailedOrRefusedCancelsTheDialogWithItsMessage()
        {
            // A transport failure, an unparsable body and a server refusal; only the refusal shows
            // the server's own Msg text.
            foreach (var (reply, message) in new[]
            {
                (new CallRet { OK = false }, Resources.String_LESSONCLASSROOM_ERRORMSG_GETCOURSEANDCLASSROOMFAILED),
                (Reply("not json"), Resources.String_LESSONCLASSROOM_ERRORMSG_GETCOURSEANDCLASSROOMFAILED),
                (Reply(@"{""OK"":false,""Msg"":""Account locked""}"), "Account locked"),
            })
            {
                // A fresh chooser each round, because each case ends the dialog with Cancel.
                ClassroomChooser chooser = new ClassroomChooser();
                ListAnswersOnceShown(chooser, () => reply);
                Assert.Equal(DialogResult.Cancel, Modal(chooser));
                Assert.Contains(message, Messages.Single());
            }
        }

        [Fact]
        public void StartLesson_FailedReplyShowsItsMessageAndEnablesOkAgain()
        {
            CallRet reply = Reply(@"{""OK"":false,""Msg"":""Classroom busy""}");
            // The lambda reads the variable on each call, so reassigning reply changes what the
            // second click gets.
            Modal(Chooser(lesson: () => reply), () =>
            {
                WaitForList();
                Click(OkBtn);
                WaitForMessage("Classroom busy");
                // OK is disabled while the request runs and must come back after a refusal.
                WaitFor(() => OkBtn.Enabled, "OK again");

                // A failed call with no body at all, as opposed to the refusal above.
                reply = new CallRet { OK = false };
                Click(OkBtn);
                WaitFor(() => sent.Count == 2 && OkBtn.Enabled, "OK again");
                // The tips label is back to the chooser's title text after the failure.
                Assert.Equal(Resources.String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER, L<Label>("Tips").Text);
                // Neither failure closes the dialog.
                Assert.Equal(DialogResult.None, cc.DialogResult);
            });
            Assert.Equal(2, sent.Count);
            Assert.Null(cc.ActivingLesson);
        }

        [Fact]
        public void ProLogos_FetchedOncePerUrl()
        {
            List<string> fetched = new List<string>();
            // Courses 1 and 2 are pro with the same logo URL, and course 3 is not pro, so its URL
            // should never be fetched; course 2 has no classroom list.
            Chooser(@"{""Courses"":[
                {""ID"":1,""Name"":""A"",""Is_Pro"":true,""University_Logo"":""u1"",""Classrooms"":[{""ID"":11,""Name"":""A1""}]},
                {""ID"":2,""Name"":""B"",""Is_Pro"":true,""University_Logo"":""u1""},
                {""ID"":3,""Name"":""C"",""Is_Pro"":false,""University_Logo"":""u2""}]}");
            cc.SetAction_GetPicData(url =>
            {
                fetched.Add(url);
                // Any valid PNG will do; an 8x4 bitmap keeps the bytes small.
                using (Bitmap bm = new Bitmap(8, 4))
                using (MemoryStream ms = new MemoryStream())
                {
                    bm.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            });
            Modal(cc, () =>
            {
                WaitForList();
                // Waits on the second course because its logo is filled in after the first's.
                WaitFor(() => Loaded[1].UniversityLogoImage != null, "the logos");
                // Both courses share one Image instance, not two decodes of the same URL.
                Assert.Same(Loaded[0].UniversityLogoImage, Loaded[1].UniversityLogoImage);
                Assert.Null(Loaded[2].UniversityLogoImage);
            });
            // u1 fetched once for two courses, and u2 never.
            Assert.Equal(new[] { "u1" }, fetched);
        }

        private List<CheckBox> OpenClonePanel()
        {
            // Clicking the selected-count label is what opens the clone panel.
            Click(L<Label>("lblSelectedClassCount"));
            Assert.True(L<Panel>("panel_SelectCloneClasses").Visible);
            // One checkbox per classroom of the selected course, in the course's classroom order.
            return L<Panel>("panel_CloneClassroomsList").Controls.OfType<CheckBox>().ToList();
        }

        private void CloseClonePanel(params int[] check)
        {
            foreach (CheckBox cb in L<Panel>("panel_CloneClassroomsList").Controls.OfType<CheckBox>())
            {
                // Each checkbox's Tag holds its classroom id; this only ever checks boxes and
                // never clears one.
                if (check.Contains((int)cb.Tag)) cb.Checked = true;
            }
            // The return label hides the panel and updates the count label.
            Click(L<Label>("label_CloneClassroomReturn"));
            Assert.False(L<Panel>("panel_SelectCloneClasses").Visible);
        }

        [Fact]
        public void Clone_ChosenClassroomsAreSentWithFlagOne()
        {
            // The flag is static and shared, so the finally block must switch it off again for
            // other tests.
            Conf.FuncStatus.IsCloneClassesSupported = true;
            try
            {
                Assert.Equal(DialogResult.OK, Modal(Chooser(), () =>
                {
                    WaitForList();
                    List<CheckBox> boxes = OpenClonePanel();
                    Assert.Equal(new[] { "A", "B", "C" }, boxes.Select(b => b.Text));
                    // The main classroom (12, "B") shows as checked but locked, and it is not
                    // counted as a clone.
                    Assert.True(boxes[1].Checked && !boxes[1].Enabled);
                    CloseClonePanel(13);
                    // One chosen clone (13); the main classroom is not part of the count.
                    Assert.EndsWith("(1)", L<Label>("lblSelectedClassCount").Text);
                    StartAndWaitForClose();
                }));
            }
            finally
            {
                Conf.FuncStatus.IsCloneClassesSupported = false;
            }
            // With a clone chosen the flag becomes 1 and the list holds 13.
            Assert.Equal(new[] { "12|Algebra|1|13" }, sent);
            Assert.Equal(1, cc.ActivingLesson.Clone);
            Assert.Equal(new[] { 13 }, cc.ActivingLesson.CloneClassrooms);
        }

        [Fact]
        public void Clone_MainClassroomLeavesTheChoiceAndANewListDropsIt()
        {
            Conf.FuncStatus.IsCloneClassesSupported = true;
            try
            {
                Modal(Chooser(), () =>
                {
                    WaitForList();
                    OpenClonePanel();
                    // Two clones chosen: 11 and 13.
                    CloseClonePanel(11, 13);
                    // Making 13 the main classroom removes it from the clones, so only 11 is
                    // counted.
                    ClassroomBox.SelectedValue = 13;
                    Assert.EndsWith("(1)", L<Label>("lblSelectedClassCount").Text);
                    // The new main classroom's box is locked in the panel.
                    Assert.False(OpenClonePanel().Single(b => (int)b.Tag == 13).Enabled);
                    // Closing without checking anything keeps the existing choice.
                    CloseClonePanel();
                    Assert.EndsWith("(1)", L<Label>("lblSelectedClassCount").Text);

                    CourseBox.SelectedIndex = 2;
                    // Switching course and back discards the clone choice, so the count drops to
                    // 0.
                    CourseBox.SelectedIndex = 0;
                    Assert.EndsWith("(0)", L<Label>("lblSelectedClassCount").Text);
                    ClassroomBox.SelectedValue = 12;
                    StartAndWaitForClose();
                });
            }
            finally
            {
                Conf.FuncStatus.IsCloneClassesSupported = false;
            }
            // No clone list is sent after the choice was dropped.
            Assert.Equal(new[] { "12|Algebra|0|" }, sent);
        }

        private void TypeAndCreate(string course, string classroom)
        {
            // Null leaves the course box alone, which the add-classroom tests need because the box
            // is prefilled and locked there.
            if (course != null) C<TextBox>("courseNameTb").Text = course;
            C<TextBox>("classNameTb").Text = classroom;
            Click(C<Button>("okBtn"));
        }

        [Fact]
        public void NoCourse_WelcomePageLeadsToANewCourseOnTheList()
        {
            // An empty course list leads to the welcome page instead of the list.
            Modal(Chooser(@"{""Courses"":[]}"), () =>
            {
                UserControl welcome = Page(ClassroomChooser.WELCOME_PAGE);
                WaitFor(() => IsShown(ClassroomChooser.WELCOME_PAGE), "the welcome page");
                Click(Field<Button>(welcome, "newCourseBtn"));
                Assert.True(IsShown(ClassroomChooser.NEW_COURSE));
                TypeAndCreate("Biology", "B1");
                WaitForList();
                // The new course is the only one bound, with its room 51 from the new-course reply
                // selected.
                Assert.Equal(new[] { "Biology" }, Loaded.Select(c => c.Name));
                Assert.Equal(51, ClassroomBox.SelectedValue);
            });
            Assert.Equal(new[] { "Biology|B1" }, sent);

            // Second dialog: closing the welcome page cancels the chooser.
            Assert.Equal(DialogResult.Cancel, Modal(Chooser(@"{""Courses"":[]}"), () =>
            {
                UserControl welcome = Page(ClassroomChooser.WELCOME_PAGE);
                WaitFor(() => IsShown(ClassroomChooser.WELCOME_PAGE), "the welcome page");
                Click(Field<Button>(welcome, "closeBtn"));
            }));
        }

        [Fact]
        public void NewCourse_CreatedCourseComesFirstAndSelected()
        {
            Modal(Chooser(), () =>
            {
                WaitForList();
                Click(L<Button>("AddCourseButton"));
                TypeAndCreate("Biology", "B1");
                WaitForList();
                // The created course is put ahead of the three loaded ones, not after them.
                Assert.Equal(new[] { "Biology", "Math", "Empty", "Physics" }, Loaded.Select(c => c.Name));
                Assert.Equal(0, CourseBox.SelectedIndex);
                Assert.Equal(51, ClassroomBox.SelectedValue);
            });
            Assert.Equal(new[] { "Biology|B1" }, sent);
        }

        [Fact]
        public void NewCourse_RefusesEmptyAndTooLongNames()
        {
            Modal(Chooser(), () =>
            {
                WaitForList();
                Click(L<Button>("AddCourseButton"));
                foreach (var (course, room, message) in new[]
                {
                    ("", "B1", Resources.String_LESSONCLASSROOM_INFORMATION_NEW_COURSENAMEMISSED),
                    ("Bio", "", Resources.String_LESSONCLASSROOM_INFORMATION_NEW_CLASSROOMMISSED),
                    (new string('c', 98), "B1", Resources.String_LESSONCLASSROOM_ERRORMSG_COURSENAMELIMIT),
                    (new string('c', 97) + "(12)", new string('r', 98), Resources.String_LESSONCLASSROOM_ERRORMSG_CLASSROOMNAMELIMIT),
                })
                {
                    TypeAndCreate(course, room);
                    Assert.Contains(message, Messages.Last());
                    // A refusal leaves the form enabled for another try, unlike the name clash,
                    // which locks it.
                    Assert.True(C<Panel>("OptionPanel").Enabled);
                }
                // Pumping lets any queued request run before proving that none was sent.
                Pump();
            });
            Assert.Empty(sent);
        }

        [Fact]
        public void NewCourse_NameClashOffersASuggestionSentOnlyOnConfirm()
        {
            Modal(Chooser(), () =>
            {
                WaitForList();
                Click(L<Button>("AddCourseButton"));
                TypeAndCreate("Math", "B1");
                Assert.True(C<Panel>("ConfirmPanel").Visible);
                // "Math" exists, so the suggestion is Math with the first free number, (1).
                Assert.Contains("Math(1)", C<Label>("TipsLabel_Existed").Text);
                // The form is locked while the confirm panel asks.
                Assert.False(C<Panel>("OptionPanel").Enabled);

                // Cancelling hides the prompt and unlocks the form without sending anything.
                Click(C<Button>("CancelBtn_NameChanged"));
                Assert.False(C<Panel>("ConfirmPanel").Visible);
                Assert.True(C<Panel>("OptionPanel").Enabled);
                Pump();
                Assert.Empty(sent);

                TypeAndCreate("Math", "B1");
                // Confirming sends the suggested name, not the typed one.
                Click(C<Button>("ConfirmBtn_NameChanged"));
                WaitForList();
                Assert.Equal("Math(1)", ((_Course)CourseBox.SelectedItem).Name);
            });
            Assert.Equal(new[] { "Math(1)|B1" }, sent);
        }

        [Fact]
        public void AddClassroom_NewClassroomComesFirstAndSelected()
        {
            Modal(Chooser(), () =>
            {
                WaitForList();
                Click(L<Button>("AddClassroomButton"));
                // Adding a classroom prefills the selected course's name and locks it, so only the
                // room name is typed.
                Assert.Equal("Math", C<TextBox>("courseNameTb").Text);
                Assert.False(C<TextBox>("courseNameTb").Enabled);
                TypeAndCreate(null, "D");
                WaitForList();
                // The new room 14 goes ahead of 11, 12 and 13.
                Assert.Equal(new[] { 14, 11, 12, 13 }, Loaded[0].Classrooms.Select(r => r.ID));
                Assert.Equal(14, ClassroomBox.SelectedValue);
            });
            // The request carries Math's course id 1, not its name.
            Assert.Equal(new[] { "1|D" }, sent);
        }

        [Fact]
        public void AddClassroom_ForbiddenIsRefusedWithItsMessage()
        {
            // The refusal is paired with HTTP 403, which maps to its own message rather than the
            // body's "no".
            Modal(Chooser(classroom: () => Reply(@"{""OK"":false,""Msg"":""no""}", HttpStatusCode.Forbidden)), () =>
            {
                WaitForList();
                Click(L<Button>("AddClassroomButton"));
                TypeAndCreate(null, "D");
                WaitForMessage(Resources.String_LESSONCLASSROOM_ERRORMSG_403_TANEWCLASSROOM);
                WaitFor(() => C<Panel>("OptionPanel").Enabled, "the form again");
                Assert.True(IsShown(ClassroomChooser.NEW_COURSE));
                // A refused room is not added; Math still has three classrooms.
                Assert.Equal(3, Loaded[0].Classrooms.Count);
            });
        }

        [Fact]
        public void NewClassroomPage_SendsTheCourseAndNameAndReturnsToTheList()
        {
            Modal(Chooser(), () =>
            {
                WaitForList();
                // Loaded[2] is Physics; ContentAction opens the new-classroom page for that
                // course.
                cc.ContentAction(ClassroomChooser.NEW_CLASSROOM, Loaded[2]);
                UserControl page = Page(ClassroomChooser.NEW_CLASSROOM);
                Assert.True(IsShown(ClassroomChooser.NEW_CLASSROOM));
                // The page names the course it is adding to.
                Assert.Contains("Physics", Field<Label>(page, "Tips").Text);
                Click(Field<Button>(page, "okBtn"));
                // An empty room name is refused before any request.
                Assert.Contains(Resources.String_LESSONCLASSROOM_INFORMATION_NEW_CLASSROOMMISSED, Messages.Last());
                Pump();
                Assert.Empty(sent);

                Field<TextBox>(page, "classNameTb").Text = "P2";
                Click(Field<Button>(page, "okBtn"));
                WaitForList();
                // After creating, the list returns with the room's course selected and the new
                // room 14 chosen.
                Assert.Equal("Physics", ((_Course)CourseBox.SelectedItem).Name);
                Assert.Equal(14, ClassroomBox.SelectedValue);
            });
            // Physics' course id 3 is sent with the room name.
            Assert.Equal(new[] { "3|P2" }, sent);
        }

        [Fact]
        public void CultureChange_KeepsWhatTheUserTypedAndChose()
        {
            CultureInfo before = ResourcesManager.CurrentResourcesCulture;
            Conf.FuncStatus.IsCloneClassesSupported = true;
            try
            {
                Modal(Chooser(), () =>
                {
                    WaitForList();
                    // Switching away and back first clears the clone choice, as in the clone test.
                    CourseBox.SelectedIndex = 2;
                    CourseBox.SelectedIndex = 0;
                    ClassroomBox.SelectedValue = 13;
                    L<TextBox>("titleTextBox").Text = "Typed";
                    OpenClonePanel();
                    // The clone list's size is recorded so the culture change can be shown not to
                    // resize it.
                    Size cloneList = L<Panel>("panel_CloneClassroomsList").Size;
                    // The culture is changed from another thread, so the chooser must move its own
                    // updates onto the UI thread.
                    Thread t = new Thread(() => ResourcesManager.ChangeCulture(new CultureInfo("zh-CN")));
                    t.Start();
                    WaitFor(() => !t.IsAlive, "the culture change");
                    // The button and count label now show the zh-CN resource texts, while the
                    // typed title, chosen course and room, and open panel stay as they were.
                    Assert.Equal("开始上课", OkBtn.Text);
                    Assert.StartsWith("同时", L<Label>("lblSelectedClassCount").Text);
                    Assert.Equal("Typed", L<TextBox>("titleTextBox").Text);
                    Assert.Equal("Math", ((_Course)CourseBox.SelectedItem).Name);
                    Assert.Equal(13, ClassroomBox.SelectedValue);
                    Assert.True(L<Panel>("panel_SelectCloneClasses").Visible);
                    Assert.Equal(cloneList, L<Panel>("panel_CloneClassroomsList").Size);
                });
            }
            finally
            {
                Conf.FuncStatus.IsCloneClassesSupported = false;
                ResourcesManager.ChangeCulture(before);
            }
        }

        [Fact]
        public void Chooser_MovesWhileDraggedWithTheLeftButton()
        {
            Modal(Chooser(), () =>
            {
                WaitForList();
                Point start = cc.Location;
                // Moves the real pointer, waits until the control sees it there, then calls the
                // protected mouse handler on the list page through reflection.
                Action<string, MouseButtons, int, int> mouse = (what, button, x, y) =>
                {
                    Cursor.Position = new Point(x, y);
                    WaitFor(() => Control.MousePosition == new Point(x, y), "the pointer");
                    typeof(Control).GetMethod(what, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(List, new object[] { new MouseEventArgs(button, 1, 0, 0, 0) });
                };
                mouse("OnMouseDown", MouseButtons.Left, 300, 300);
                mouse("OnMouseMove", MouseButtons.Left, 330, 320);
                // A left-button drag of (30, 20) moves the chooser by the same offset.
                Assert.Equal(new Point(start.X + 30, start.Y + 20), cc.Location);
                // After the button is released, a move does nothing.
                mouse("OnMouseUp", MouseButtons.Left, 330, 320);
                mouse("OnMouseMove", MouseButtons.Left, 360, 360);
                // A right-button press does not start a drag, so the following move leaves the
                // chooser in place.
                mouse("OnMouseDown", MouseButtons.Right, 360, 360);
                mouse("OnMouseMove", MouseButtons.Left, 380, 380);
                Assert.Equal(new Point(start.X + 30, start.Y + 20), cc.Location);
            });
        }
    }
}
