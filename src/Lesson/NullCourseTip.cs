/*
 * The chooser's page for a teacher with no course, kept in the dialog's current language and able
 * to drag the borderless dialog. On Load it re-applies its resources in ResourcesManager's culture
 * and subscribes to the static CultureChanged event, which it leaves when the owning chooser
 * closes. The new-course button asks the chooser's ContentAction to switch pages. Mouse presses on
 * the page's own surface start, follow and end the chooser's drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rain.Lesson
{
    /// <summary>
    /// The chooser's welcome page, shown when the teacher has no course yet: it leads to the
    /// NEW_COURSE page, or its close button cancels the dialog.
    /// </summary>
    public partial class NullCourseTip : UserControl
    {
        /// <summary>
        /// The owning chooser; every handler dereferences it, so it must not be null.
        /// </summary>
        private ClassroomChooser form;

        public NullCourseTip(ClassroomChooser cc)
        {
            this.InitializeComponent();
            this.form = cc;

            // Attached to the page itself, so presses on its buttons and labels don't drag the
            // dialog.
            this.MouseDown += new MouseEventHandler(this.ControlMouseDown);
            this.MouseUp += new MouseEventHandler(this.ControlMouseUp);
            this.MouseMove += new MouseEventHandler(this.ControlMouseMove);
        }

        /// <summary>
        /// A static event keeps its handler's target reachable, so the handler is removed when the
        /// chooser closes; without that, a later culture change would still reach this page.
        /// </summary>
        private void NullCourseTip_Load(object sender, EventArgs e)
        {
            // InitializeComponent applied resources in the thread's UI culture, which may differ
            // from ResourcesManager's culture, so they are applied again here.
            ApplyResources();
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
        /// Runs on the UI thread, since CultureChanged may come from any thread.
        /// </summary>
        internal void ApplyResources()
        {
            // Invoke needs the window handle, which exists once Load has run, and it blocks the
            // calling thread until the UI thread has finished.
            this.Invoke(new MethodInvoker(() =>
            {
                // Any failure while applying resources is swallowed, leaving the texts already
                // shown.
                try
                {
                    System.ComponentModel.ComponentResourceManager resources =
                        new System.ComponentModel.ComponentResourceManager(typeof(NullCourseTip));
                    System.Globalization.CultureInfo culture = ResourcesManager.CurrentResourcesCulture;
                    this.SuspendLayout();
                    resources.ApplyResources(closeBtn, "closeBtn", culture);
                    resources.ApplyResources(Tips, "Tips", culture);
                    resources.ApplyResources(tipLabel, "tipLabel", culture);
                    resources.ApplyResources(newCourseBtn, "newCourseBtn", culture);
                    resources.ApplyResources(this, "$this", culture);
                    this.ResumeLayout(false);
                    // ResumeLayout(false) skips layout, so this single PerformLayout arranges the
                    // page once with all the new sizes.
                    this.PerformLayout();
                }
                catch
                { }
            }));
        }

        private void newCourseBtn_Click(object sender, EventArgs e)
        {
            if (this.form.ContentAction != null)
            {
                // The null is the data handed to the NEW_COURSE page.
                this.form.ContentAction(ClassroomChooser.NEW_COURSE, null);
            }
        }

        private void NullCourseTip_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(99, 158, 244), 1f))
            {
                // A 1-pixel rectangle covers width + 1 pixels, so a page 300 wide is outlined at x
                // 0 to 299.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            this.closeBtn.BackgroundImage = RainData.Properties.Resources.close_dialog_hover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            this.closeBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
        }

        private void ControlMouseMove(object sender, MouseEventArgs e)
        {
            // The dialog follows the pointer only while the left button is held.
            if (e.Button == MouseButtons.Left)
            {
                this.form.MoveWithMouse();
            }
        }

        private void ControlMouseUp(object sender, MouseEventArgs e)
        {
            this.form.EndDrag();
        }

        private void ControlMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.form.BeginDrag();
            }
            else
            {
                // Any other button ends a drag that may still be under way.
                this.form.EndDrag();
            }
        }
    }
}
