using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rain.Tests
{
    /// <summary>
    /// Drives the dialogs as their caller does: each shown modally on an STA thread, with a script
    /// run once it is shown. Message boxes it raises are recorded (caption and text) and closed.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        public static void Sta(Action test)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try { test(); } catch (Exception ex) { error = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// Shows form modally, runs script (if any) when it is shown and returns the DialogResult.
        /// A form the script leaves open is closed afterwards; without a script the form has to
        /// close itself within 15 seconds.
        /// </summary>
        public static DialogResult Modal(Form form, Action script = null)
        {
            Exception error = null;
            DialogResult result = DialogResult.None;
            Sta(() =>
            {
                Messages.Clear();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 15000 };
                limit.Tick += (s, e) =>
                {
                    error = error ?? new TimeoutException("the dialog stayed open with DialogResult " + form.DialogResult);
                    form.Dispose();
                };
                limit.Start();
                if (script != null)
                {
                    form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
                    {
                        try { script(); } catch (Exception ex) { error = ex; }
                        if (form.DialogResult == DialogResult.None)
                        {
                            form.Close();
                        }
                    }));
                }
                result = form.ShowDialog();
                closer.Dispose();
                limit.Dispose();
            });
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
            return result;
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add(f.Text + ": " + text.GetValue(f));
                    f.Close();
                }
            }
        }

        /// <summary>
        /// Pumps messages until cond holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> cond, string what)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                Assert.True(sw.ElapsedMilliseconds < 10000, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps messages for a while, for checks that something does not happen.
        /// </summary>
        public static void Pump(int ms = 300)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// A click as the control itself raises it (a Button also sets its form's DialogResult).
        /// </summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
