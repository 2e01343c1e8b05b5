/*
 * Builds one of the add-in's dialogs from the command line, shows it modally and prints what the
 * user chose. The chooser is wired to an in-memory classroom service loaded from the given JSON
 * file. The other dialogs are built bare. A report delegate, chosen together with the form, prints
 * that dialog's own results after ShowDialog returns. A wrong command line prints the usage and
 * returns 2; otherwise the result is 0.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Rain;
using Rain.Data;
using Rain.Lesson;

namespace Example
{
    /// <summary>
    /// Plays the add-in that shows the dialogs: Example.exe DIALOG [COURSES.json] [CULTURE], where
    /// DIALOG is chooser, bluetooth-chooser, end, end-no-cancel or help.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string dialog = args.Length > 0 ? args[0] : "";
            bool chooser = dialog == "chooser" || dialog == "bluetooth-chooser";
            // && binds tighter than ||, so the usage is shown for a chooser without a courses
            // file, or for any other word than end, end-no-cancel or help; no arguments at all
            // gives "" and fails.
            if (chooser && args.Length < 2 || !chooser && dialog != "end" && dialog != "end-no-cancel" && dialog != "help")
            {
                Console.Error.WriteLine("usage: Example.exe chooser|bluetooth-chooser COURSES.json [CULTURE]");
                Console.Error.WriteLine("       Example.exe end|end-no-cancel|help [CULTURE]");
                return 2;
            }
            // The culture follows the courses file for the chooser and the dialog word otherwise:
            // "end zh-CN" reads args[1], "chooser c.json zh-CN" reads args[2]; null keeps the
            // starting culture.
            string culture = args.Length > (chooser ? 2 : 1) ? args[chooser ? 2 : 1] : null;

            Form form;
            Action report;
            if (chooser)
            {
                Stubs.ClassroomService service = new Stubs.ClassroomService(args[1]);
                Conf.FuncStatus.IsCloneClassesSupported = true;
                ClassroomChooser cc = new ClassroomChooser(dialog == "bluetooth-chooser");
                cc.SetAction_RequestClassroomList(service.GetCourses);
                cc.SetAction_RequestNewCourse(service.NewCourse);
                cc.SetAction_RequestNewClassroom(service.NewClassroom);
                cc.SetAction_RequestNewLesson(service.NewLesson);
                cc.SetAction_GetPicData(service.GetLogo);
                cc.SetAction_GetDefaultTitle(() => "Lesson of " + DateTime.Today.ToString("yyyy-MM-dd"));
                cc.SetAction_IsNetworkOK(() => true);
                form = cc;
                // Runs only after the dialog has closed, so it reads the state the user left
                // behind; ActivingLesson stays null when no lesson was started.
                report = () =>
                {
                    Console.WriteLine("ShowSlidesChecked: " + cc.ShowSlidesChecked);
                    if (cc.ActivingLesson != null)
                    {
                        var l = cc.ActivingLesson;
                        Console.WriteLine("Lesson: ID={0} Title={1} ClassroomID={2} URL={3} InviteCode={4} QRCodeText={5} Clone={6} CloneClassrooms=[{7}]",
                            l.ID, l.Title, l.ClassroomID, l.URL, l.InviteCode, l.QRCodeText, l.Clone, string.Join(",", l.CloneClassrooms));
                    }
                };
            }
            else if (dialog == "help")
            {
                HelpFormBase help = new HelpFormBase();
                form = help;
                report = () => Console.WriteLine("DiagnosisRequired: " + help.DiagnosisRequired);
            }
            else
            {
                form = new EndClassForm(dialog == "end");
                report = () => { };
            }

            // The change runs on a background thread after Shown, so the dialog's CultureChanged
            // handlers are called off the UI thread and must marshal themselves.
            if (culture != null)
            {
                // As the add-in does when the user switches language while a dialog is open.
                form.Shown += (s, e) => new Thread(() => ResourcesManager.ChangeCulture(new CultureInfo(culture))) { IsBackground = true }.Start();
            }
            // ShowDialog blocks until the dialog closes.
            Console.WriteLine("DialogResult: " + form.ShowDialog());
            report();
            return 0;
        }
    }
}
