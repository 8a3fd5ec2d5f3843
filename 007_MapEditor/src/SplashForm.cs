/*
 * Shows a borderless, always-on-top splash image whose teal background is made transparent. Once
 * the form is first shown, it runs a timed startup sequence on a worker thread. The worker sleeps
 * half a second between steps and sends each UI change back to the form's thread with Invoke. It
 * fills the progress bar in 20-point steps to 100, twice. Between the two passes it empties or
 * creates a folder built from the license path. At the end it sets DialogResult to OK, which
 * closes the form when it is shown modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MapEditor
{
    public class SplashForm : Form
    {
        /// <summary>
        /// Pause in milliseconds between startup steps, matching the 500 ms sleeps in
        /// RunStartupSequence.
        /// </summary>
        private const int StepDelay = 500;

        /// <summary>
        /// Worker running RunStartupSequence, created when the form is shown.
        /// </summary>
        private Thread startupThread;

        private bool started = false;

        /// <summary>
        /// Win32 SendMessage, used to send a synthetic title-bar click so Windows itself moves the
        /// borderless form.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr p0, int p1, int p2, int p3);

        /// <summary>
        /// Drops the mouse capture the form took on button down, so the message sent next starts a
        /// fresh caption drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// WM_NCLBUTTONDOWN, the message for a left click in a window's non-client area.
        /// </summary>
        public const int WmNclButtonDown = 161;

        /// <summary>
        /// HTCAPTION hit-test code; sent with the message above, it tells Windows the click landed
        /// on the title bar.
        /// </summary>
        public const int HtCaption = 2;

        private bool dragging;

        private Point dragOffset;

        private ProgressBar progressBar;

        public SplashForm()
        {
            InitializeComponent();
            // Starting on Shown rather than in the constructor ensures the window handle exists
            // before the worker calls Invoke, which needs it.
            Shown += OnShown;
        }

        private void OnShown(object sender, System.EventArgs e)
        {
            startupThread = new Thread(RunStartupSequence);
            startupThread.Start();
        }

        /// <summary>
        /// Runs off the UI thread. Invoke blocks until the UI thread has run each delegate, so
        /// every step is applied before the next sleep starts.
        /// </summary>
        public void RunStartupSequence()
        {
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep1));
            this.Invoke(new MethodInvoker(this.ShowProgress));
            this.Invoke(new MethodInvoker(this.StatusStep1));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep2));
            this.Invoke(new MethodInvoker(this.StatusStep2));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep3));
            this.Invoke(new MethodInvoker(this.StatusStep3));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep4));
            this.Invoke(new MethodInvoker(this.StatusStep4));
            Thread.Sleep(500);
            // The license's bcl string and the suffix are joined with no separator inserted, so
            // any path separator comes from the strings themselves.
            string text = Startup.License.bcl + Localizer.cfy("");
            bool exists = Directory.Exists(text);
            if (exists)
            {
                // Only top-level files are deleted; subfolders and their contents stay. A file
                // that cannot be deleted, such as one in use, is skipped silently.
                string[] files = Directory.GetFiles(text);
                string[] array = files;
                for (int i = 0; i < array.Length; i++)
                {
                    string path = array[i];
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // A missing folder is created empty, so after either branch the folder exists.
                Directory.CreateDirectory(text);
            }
            this.Invoke(new MethodInvoker(this.ProgressStep5));
            // Two sleeps in a row hold the full bar for about one second before the reset.
            Thread.Sleep(500);
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.StatusStep5));
            // Resetting to 0 starts the second pass from 20 up to 100.
            this.Invoke(new MethodInvoker(this.ResetProgress));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep6));
            this.Invoke(new MethodInvoker(this.ShowProgressAgain));
            this.Invoke(new MethodInvoker(this.StatusStep6));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep7));
            this.Invoke(new MethodInvoker(this.StatusStep7));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep8));
            this.Invoke(new MethodInvoker(this.StatusStep8));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep9));
            this.Invoke(new MethodInvoker(this.StatusStep9));
            Thread.Sleep(500);
            this.Invoke(new MethodInvoker(this.ProgressStep10));
            this.Invoke(new MethodInvoker(this.StatusStep10));
            // Setting DialogResult ends a modal form; like every other step, it runs on the UI
            // thread.
            this.Invoke(new MethodInvoker(delegate () { base.DialogResult = DialogResult.OK; }));
        }

        public void SetStatus(string status)
        {
        }

        /// <summary>
        /// A left press anywhere on the form releases capture and sends WM_NCLBUTTONDOWN with
        /// HTCAPTION. Windows then runs its own move loop as if the title bar were dragged, even
        /// though the form has no border.
        /// </summary>
        private void OnFormMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SplashForm.ReleaseCapture();
                SplashForm.SendMessage(base.Handle, 161, 2, 0);
            }
        }

        /// <summary>
        /// Starts the same caption drag as OnFormMouseDown when a left press arrives through this
        /// handler.
        /// </summary>
        private void OnChildMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SplashForm.ReleaseCapture();
                SplashForm.SendMessage(base.Handle, 161, 2, 0);
            }
        }

        /// <summary>
        /// While dragging is true, moves the form by the cursor position minus dragOffset, and
        /// Update repaints at once. Example: form at (100, 100), offset (10, 5) and mouse at (14,
        /// 5) give a new location of (104, 100).
        /// </summary>
        private void OnFormMouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                Point location = base.Location;
                base.Location = new Point(location.X - this.dragOffset.X + e.X, base.Location.Y - this.dragOffset.Y + e.Y);
                this.Update();
            }
        }

        /// <summary>
        /// Any button release ends the manual drag.
        /// </summary>
        private void OnFormMouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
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
        /// The bar starts hidden, and ShowProgress reveals it after the first value is set. Teal as
        /// both BackColor and TransparencyKey makes every teal pixel see-through, including any in
        /// the image, so only the rest of the image shows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SplashForm));
            this.progressBar = new ProgressBar();
            base.SuspendLayout();
            this.progressBar.BackColor = SystemColors.ActiveCaption;
            this.progressBar.ForeColor = Color.ForestGreen;
            this.progressBar.Location = new Point(58, 111);
            this.progressBar.Name = Localizer.cfy("");
            this.progressBar.Size = new Size(333, 19);
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            base.AutoScaleMode = AutoScaleMode.None;
            base.AutoValidate = AutoValidate.Disable;
            this.BackColor = Color.Teal;
            this.BackgroundImage = (Image)componentResourceManager.GetObject(Localizer.cfy(""));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(442, 191);
            base.ControlBox = false;
            base.Controls.Add(this.progressBar);
            this.Cursor = Cursors.Arrow;
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)componentResourceManager.GetObject(Localizer.cfy(""));
            base.Name = Localizer.cfy("");
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.TransparencyKey = Color.Teal;
            this.MouseDown += this.OnFormMouseDown;
            this.MouseMove += this.OnFormMouseMove;
            this.MouseUp += this.OnFormMouseUp;
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each ProgressStep sets an absolute value, not an increment. The bar's default 0 to 100
        /// range holds all of them.
        /// </summary>
        private void ProgressStep1() => progressBar.Value = 20;

        private void ShowProgress() => progressBar.Visible = true;

        private void StatusStep1() => SetStatus(Localizer.cfy(""));

        private void ProgressStep2() => progressBar.Value = 40;

        private void StatusStep2() => SetStatus(Localizer.cfy(""));

        private void ProgressStep3() => progressBar.Value = 60;

        private void StatusStep3() => SetStatus(Localizer.cfy(""));

        private void ProgressStep4() => progressBar.Value = 80;

        private void StatusStep4() => SetStatus(Localizer.cfy(""));

        private void ProgressStep5() => progressBar.Value = 100;

        private void StatusStep5() => SetStatus(Localizer.cfy(""));

        private void ResetProgress() => progressBar.Value = 0;

        private void ProgressStep6() => progressBar.Value = 20;

        private void ShowProgressAgain() => progressBar.Visible = true;

        private void StatusStep6() => SetStatus(Localizer.cfy(""));

        private void ProgressStep7() => progressBar.Value = 40;

        private void StatusStep7() => SetStatus(Localizer.cfy(""));

        private void ProgressStep8() => progressBar.Value = 60;

        private void StatusStep8() => SetStatus(Localizer.cfy(""));

        private void ProgressStep9() => progressBar.Value = 80;

        private void StatusStep9() => SetStatus(Localizer.cfy(""));

        private void ProgressStep10() => progressBar.Value = 100;

        private void StatusStep10() => SetStatus(Localizer.cfy(""));

        /// <summary>
        /// Stays null because InitializeComponent never creates a container, so Dispose only runs
        /// the base disposal.
        /// </summary>
        private IContainer components = null;
    }
}
