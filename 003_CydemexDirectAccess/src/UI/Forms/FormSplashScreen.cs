/*
 * Shows a borderless splash window on its own STA thread with its own message loop, so it keeps
 * animating while the main thread loads. ShowSplashScreen starts that thread and blocks until the
 * window handle exists. SetStatus and the reference-point calls update state that the window's
 * timer reads every 50 ms. The timer fades the window in while progress_rate is positive. Either
 * CloseForm overload makes the rate negative, so the timer fades the window out and then closes
 * it, which ends that thread's message loop.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormSplashScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opacity change per tick, and its sign sets the fade direction. At 0.08 every 50 ms, a
        /// fade-in from 0 passes 1 after 13 ticks, about 650 ms.
        /// </summary>
        private double progress_rate = 0.080;
        /// <summary>
        /// Fade-out speed used by CloseForm(Form). At -0.3 a fully opaque window reaches zero in 4
        /// ticks, about 200 ms.
        /// </summary>
        private double animation_rate = 0.300;
        private double progress_update = 0.015;
        private const int delay = 50;
        private int timerStep = 0;
        private bool finalStep = false;
        /// <summary>
        /// Static so SetStatus can store text before the window exists. The timer copies it into
        /// the label on the splash thread.
        /// </summary>
        private static string status;
        private double m_progress = 0;
        private double m_target_progress = 0;
        private DateTime m_target_start;
        private bool m_target = false;
        /// <summary>
        /// Index into target_time for the next reference point. It starts at 1, and while it stays
        /// above zero, a reference point with no target left sets m_progress to 1.
        /// </summary>
        private int splash_time = 1;
        private System.Collections.ArrayList target_time = null;
        /// <summary>
        /// Elapsed milliseconds since the first reference point, one entry per SaveReferencePoint
        /// call.
        /// </summary>
        private System.Collections.ArrayList tg_actual = new ArrayList();
        private DevExpress.XtraEditors.LabelControl StatusLabel;
        private System.Windows.Forms.Timer Timer1;
        private System.ComponentModel.IContainer components;
        public FormSplashScreen()
        {
            InitializeComponent();

            // Starts invisible so the timer can fade it in.
            this.Opacity = 0;
            this.Timer1.Interval = delay;
            this.Timer1.Start();
            // Sizes the window to its background image, replacing the designer size.
            this.ClientSize = this.BackgroundImage.Size;
        }

        /// <summary>
        /// Shared between the calling thread and the splash thread. Null means no splash is showing
        /// or the last one has been handed off for closing.
        /// </summary>
        private static FormSplashScreen frmObj = null;
        private static Thread m_thread = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }






        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // StatusLabel
            // 
            this.StatusLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.StatusLabel.Appearance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.StatusLabel.Location = new System.Drawing.Point(1, 259);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(604, 16);
            this.StatusLabel.TabIndex = 0;
            this.StatusLabel.Text = "Loading";
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // FormSplashScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::A.GB.splashscreen;
            this.ClientSize = new System.Drawing.Size(607, 346);
            this.Controls.Add(this.StatusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading";
            this.ResumeLayout(false);
        }

        #region FormSplashScreenPublicInterface


        public static void ShowSplashScreen()
        {
            // Make sure it's only launched once.
            if (frmObj != null)
                return;
            // The calling (main) thread installs its UI context first: under Mono the first thread
            // that touches WinForms' synchronization context owns it, and posts would reach the splash.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            m_thread = new Thread(new ThreadStart(ShowForm));
            // Background, so a splash that is still running does not keep the process alive at
            // exit.
            m_thread.IsBackground = true;
            // WinForms windows need a single-threaded apartment.
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.Start();
            // Polls every 50 ms until the splash thread has built the form and created its handle,
            // so InvokeRequired and Invoke work for callers once this returns.
            while (frmObj == null || frmObj.IsHandleCreated == false)
                Thread.Sleep(delay);
        }

        public static bool IsSplashScreenVisible()
        {
            return frmObj != null;
        }

        public static FormSplashScreen SplashForm
        {
            get { return frmObj; }
        }

        private static void ShowForm()
        {
            frmObj = new FormSplashScreen();

            frmObj.Location = new Point(0, 0);
            frmObj.BringToFront();

            frmObj.Show();
            // Local copy, because CloseForm may null the static field before the catch below runs.
            var form = frmObj;
            try
            {
                // Runs the splash thread's message loop until the timer closes the form.
                Application.Run(frmObj);
            }
            catch (NullReferenceException ex)
            {
                // Under Mono this loop also reads the events of the main thread's windows, and one
                // that thread is re-parenting at that moment throws in Control.CreateParams: the
                // splash goes, and the start goes on.
                LogLibrary.Logger.Main.LogException("Splash screen closed early.", ex);
                form.Dispose();
            }
        }
        /// <summary>
        /// Starts fading out the splash screen and makes it owned by the given form.
        /// </summary>
        /// <param name="in_parentForm"></param>
        public static void CloseForm(System.Windows.Forms.Form in_parentForm)
        {
            // The delegate reads the static field when it runs, and here that happens before the
            // field is cleared below.
            MethodInvoker ssOwnerInvoker = new MethodInvoker(delegate { frmObj.Owner = in_parentForm; });

            if (frmObj != null)
            {
                // Reversing the rate makes the next ticks fade the form out and then close it on
                // its own thread.
                frmObj.progress_rate = -frmObj.animation_rate;
                if (frmObj.InvokeRequired)
                {
                    frmObj.Invoke(ssOwnerInvoker);
                }
                else
                {
                    ssOwnerInvoker();
                }
            }

            // Clears the statics at once, so IsSplashScreenVisible returns false while the
            // fade-out still runs.
            m_thread = null;
            frmObj = null;
        }

        public static void CloseForm()
        {
            if (frmObj != null)
            {
                if (frmObj.IsDisposed == false)
                {
                    // A rate of -1 takes a fully opaque window to zero in one tick. The next tick
                    // stops the timer and closes the form.
                    frmObj.progress_rate = -1;
                }
            }

            m_thread = null;
            frmObj = null;
        }

        public static void SetStatus(string newStatus)
        {
            SetStatus(newStatus, true);
        }

        /// <summary>
        /// Sets the status text shown on the splash screen.
        /// </summary>
        /// <param name="newStatus"></param>
        /// <param name="setReference">Whether to also save a reference point.</param>
        public static void SetStatus(string newStatus, bool setReference)
        {
            status = newStatus;
            if (frmObj == null)
                return;
            if (setReference)
                frmObj.SaveReferencePoint();
        }

        public static void SetReferencePoint()
        {
            if (frmObj == null)
                return;
            frmObj.SaveReferencePoint();
        }

        private void SaveReferencePoint()
        {
            // The clock starts at the first reference point only, and later calls measure from it.
            if (!m_target)
            {
                m_target = true;
                m_target_start = DateTime.Now;
            }

            double t = ElapsedMilliseconds();
            int dim = tg_actual.Add(t);
            // Keeps the old progress as the value the timer moves toward the new m_progress.
            m_target_progress = m_progress;
            if (target_time != null)
                if (splash_time < target_time.Count)
                {
                    // Takes the next preset target. With targets {0, 0.3, 0.7}, the first call
                    // sets 0.3 and the second 0.7. Once splash_time reaches the count, progress
                    // becomes 1.
                    m_progress = (double)target_time[splash_time++];
                }
                else
                    m_progress = (splash_time > 0 ? (double)1 : (double)0);
            else
                m_progress = (splash_time > 0 ? (double)1 : (double)0);
        }

        private double ElapsedMilliseconds()
        {
            return ((TimeSpan)(DateTime.Now - m_target_start)).TotalMilliseconds;
        }

        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // The label is updated here, on the thread that owns it, rather than in SetStatus.
            StatusLabel.Text = status;

            if (progress_rate > 0)
            {
                timerStep++;
                if (this.Opacity < 1)
                {
                    this.Opacity += progress_rate;
                }
            }
            else
            {
                if (this.Opacity > 0)
                {
                    this.Opacity += progress_rate;
                }
                else
                {
                    this.Timer1.Stop();
                    // Closing ends Application.Run in ShowForm, which lets the splash thread
                    // finish.
                    this.Close();
                }
            }

            // Raises m_target_progress by 0.015 per tick until it reaches m_progress.
            if ((!finalStep) && (m_target_progress < m_progress))
            {
                m_target_progress += progress_update;
            }
        }
        #endregion

        public void SetOwnerCrossThread(System.Windows.Forms.Form frmParent)
        {
            System.Windows.Forms.MethodInvoker ssOwnerInvoker = null;

            FormSplashScreen frmSplash = this;

            // When called from another thread, the method runs itself again on the splash thread
            // through Invoke, which blocks until the owner is set.
            if (this.InvokeRequired)
            {
                if (ssOwnerInvoker == null)
                { ssOwnerInvoker = delegate { frmSplash.SetOwnerCrossThread(frmParent); }; }

                this.Invoke(ssOwnerInvoker);
                return;
            }

            // Sets the owner of the form held in the static field, which is read through
            // SplashForm.
            SplashForm.Owner = frmParent;
        }

    } //Class FormSplashScreen
}
