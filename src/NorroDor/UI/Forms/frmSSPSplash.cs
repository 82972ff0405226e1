using System;
using System.Windows.Forms;

namespace NorroDor.UI.Forms
{
    /// <summary>
    /// Splash shown while the main window loads; closes itself after the given time and raises onSplashClosing.
    /// </summary>
    public partial class frmSSPSplash : DevExpress.XtraEditors.XtraForm
    {
        public delegate void SplashClosing(object sender);
        public event SplashClosing onSplashClosing;

        public frmSSPSplash(int milliseconds)
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString();
            // Must be at least 1, because the Timer.Interval setter throws
            // ArgumentOutOfRangeException for smaller values.
            timerClose.Interval = milliseconds;
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stop first so the event fires only once, even if a handler takes longer than the
            // interval.
            timerClose.Stop();
            if (onSplashClosing != null) { onSplashClosing(this); }
            Close();
        }
    }
}
