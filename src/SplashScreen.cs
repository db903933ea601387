using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Remote_Operator
{
    /// <summary>
    /// The start-up splash, run on its own thread so the main window can load meanwhile. Closing is
    /// marshalled to that thread; a close asked for before the splash is shown closes it as it shows.
    /// </summary>
    public partial class SplashScreen : Form
    {
        private static readonly object _lock = new object();
        private static SplashScreen _splashForm;
        private static bool _closeRequested;
        private bool _shown;

        public SplashScreen()
        {
            InitializeComponent();
        }

        /// <summary>The splash while it is up; null once closing was asked for.</summary>
        public static Form SplashForm
        {
            get
            {
                lock (_lock)
                {
                    return _closeRequested ? null : _splashForm;
                }
            }
        }

        /// <summary>
        /// Mono's text drawing is not safe on two threads, so the form is built and its text drawn
        /// into a picture here; the splash thread only shows the picture.
        /// </summary>
        public static void ShowSplashScreen(string text)
        {
            SplashScreen form = new SplashScreen();
            Bitmap picture = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            using (Graphics graphics = Graphics.FromImage(picture))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.Clear(form.BackColor);
                graphics.DrawString(text, form.Font, Brushes.White, new RectangleF(0, 0, picture.Width, picture.Height), format);
            }
            form.BackgroundImage = picture;
            _splashForm = form;

            Thread thread = new Thread(() => Application.Run(form));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Safe from any thread and more than once; only the first call does anything.</summary>
        public static void CloseSplashScreen()
        {
            lock (_lock)
            {
                if (_closeRequested)
                    return;
                _closeRequested = true;
                if (_splashForm != null && _splashForm._shown)
                    _splashForm.BeginInvoke(new Action(_splashForm.Close));
            }
        }

        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            lock (_lock)
            {
                _shown = true;
                if (_closeRequested)
                    BeginInvoke(new Action(Close));
            }
        }
    }
}
