// STAND-IN: the maker's remote display control (RemoteOperator namespace), which no registry serves. It asks
// its PLC for the screen through the driver stand-in (Api.cs) and shows it; only the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Unitronics.ComDriver;

namespace Unitronics.RemoteOperator
{
    public enum en_ViewMode { SCREEN, KEYPAD, FullScreen }
    public enum StopReason { USER, EXCEPTION_ON_CLOSE }
    public enum eRemotePlcException { General, FileExists }

    public class RemoteDisplayException : Exception
    {
        public RemoteDisplayException(eRemotePlcException errorCode, string message) : base(message) { ErrorCode = errorCode; }
        public eRemotePlcException ErrorCode { get; }
    }

    public class RemoteDisplayStopEventArgs : EventArgs
    {
        public StopReason StopReason { get; set; }
        public Exception Exception { get; set; }
    }

    public class RemoteDisplay : UserControl
    {
        /// <summary>One Run..Stop: the worker thread's PLC and its signals.</summary>
        private class Session
        {
            public PLC Plc;
            public volatile bool Stopped;
            public readonly AutoResetEvent Wake = new AutoResetEvent(false);
        }

        private Session m_session;
        private volatile int m_interval = 1000;
        private Bitmap m_screen;
        private Image m_shown;
        private string[] m_keys = new string[0];
        private InterpolationMode m_interpolationMode;
        private en_ViewMode m_viewMode;

        public delegate void RemoteDisplayStopDelegate(object Sender, RemoteDisplayStopEventArgs e);
        public event RemoteDisplayStopDelegate OnStop;
        public PLC Plc { get; set; }
        public bool UseCacheFile { get; set; }

        public InterpolationMode InterpolationMode
        {
            get { return m_interpolationMode; }
            set { m_interpolationMode = value; show(); }
        }

        public en_ViewMode ViewMode
        {
            get { return m_viewMode; }
            set { m_viewMode = value; show(); }
        }

        /// <summary>%LocalApplicationData%/Kestrelsoft/Remote Operator/Resources/Cache Files</summary>
        internal static string CacheFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Kestrelsoft", "Remote Operator", "Resources", "Cache Files"); }
        }

        /// <summary>Starts asking Plc for its screen; does nothing when already running.</summary>
        public void Run()
        {
            if (m_session != null) return;
            Session session = new Session { Plc = Plc };
            m_session = session;
            new Thread(() => work(session)) { IsBackground = true, Name = "RemoteDisplay" }.Start();
        }

        /// <summary>Drops the last screen; OnStop follows once the request under way has ended.</summary>
        public void Stop()
        {
            if (m_screen != null) m_screen.Dispose();
            m_screen = null;
            Session session = m_session;
            if (session == null) return;
            m_session = null;
            session.Stopped = true;
            session.Wake.Set();
        }

        public void RefreshScreen()
        {
            Session session = m_session;
            if (session != null) session.Wake.Set();
        }

        public void SetAutoRefreshInterval(int milliseconds)
        {
            m_interval = Math.Max(10, milliseconds);
        }

        /// <summary>A copy of the last screen, with the keys when asked; null before any and after Stop.</summary>
        public Bitmap GetImage(bool showKeypad)
        {
            return compose(showKeypad, false);
        }

        public void ImportCacheFile(string filename, bool overwriteExistingFile, bool copyToCacheFolder)
        {
            if (!copyToCacheFolder) return;
            string target = Path.Combine(CacheFolder, Path.GetFileName(filename));
            if (Path.GetFullPath(filename) == Path.GetFullPath(target)) return;
            if (File.Exists(target) && !overwriteExistingFile)
                throw new RemoteDisplayException(eRemotePlcException.FileExists, "The cache file " + Path.GetFileName(filename) + " already exists.");
            Directory.CreateDirectory(CacheFolder);
            File.Copy(filename, target, true);
        }

        /// <summary>Reads the data a cache file holds from the PLC and writes it to filename (.urc).</summary>
        public void CreateCacheFile(PLC plc, string filename)
        {
            File.WriteAllBytes(filename, plc.Request("CACHE"));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_viewMode == en_ViewMode.FullScreen) show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Stop();
            base.Dispose(disposing);
        }

        private void work(Session session)
        {
            Exception error = null;
            try
            {
                string[] keys = readKeys(session.Plc);
                post(() => { if (m_session == session) m_keys = keys; });
                while (!session.Stopped)
                {
                    Bitmap screen;
                    using (MemoryStream data = new MemoryStream(session.Plc.Request("SCREEN")))
                    using (Image image = Image.FromStream(data))
                    {
                        screen = new Bitmap(image);
                    }
                    post(() => setScreen(session, screen));
                    session.Wake.WaitOne(m_interval);
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            post(() =>
            {
                if (m_session != null && m_session != session) return; // a new Run has begun since
                m_session = null;
                RemoteDisplayStopEventArgs e = new RemoteDisplayStopEventArgs();
                e.StopReason = session.Stopped ? StopReason.USER : StopReason.EXCEPTION_ON_CLOSE;
                e.Exception = session.Stopped ? null : error;
                if (OnStop != null) OnStop(this, e);
            });
        }

        /// <summary>The key labels: from this PLC's cache file when UseCacheFile is on and one exists, else from the PLC.</summary>
        private string[] readKeys(PLC plc)
        {
            string file = new[] { ".urc", ".ura" }.Select(ext => Path.Combine(CacheFolder, plc.Name + ext)).FirstOrDefault(File.Exists);
            string text = UseCacheFile && file != null ? File.ReadAllText(file) : Encoding.UTF8.GetString(plc.Request("CACHE"));
            return text.Split('\n').Where(l => l.StartsWith("KEY ")).Select(l => l.Substring(4).Trim()).ToArray();
        }

        /// <summary>Runs the action on the control's thread (Windows Forms is not thread-safe).</summary>
        private void post(MethodInvoker action)
        {
            try
            {
                if (IsHandleCreated && !IsDisposed) BeginInvoke(action);
            }
            catch (InvalidOperationException) { }
        }

        private void setScreen(Session session, Bitmap screen)
        {
            if (m_session != session)
            {
                screen.Dispose();
                return;
            }
            if (m_screen != null) m_screen.Dispose();
            m_screen = screen;
            show();
        }

        private void show()
        {
            if (m_session == null) return;
            Bitmap image = compose(m_viewMode == en_ViewMode.KEYPAD, m_viewMode == en_ViewMode.FullScreen);
            if (image == null) return;
            bool ours = BackgroundImage != null && BackgroundImage == m_shown;
            Image old = BackgroundImage;
            BackgroundImage = m_shown = image;
            if (ours) old.Dispose();
        }

        /// <summary>fit: scaled to the control's size with InterpolationMode; keypad: keys drawn below.</summary>
        private Bitmap compose(bool keypad, bool fit)
        {
            if (m_screen == null) return null;
            if (fit && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                float scale = Math.Min((float)ClientSize.Width / m_screen.Width, (float)ClientSize.Height / m_screen.Height);
                int w = (int)(m_screen.Width * scale), h = (int)(m_screen.Height * scale);
                Bitmap fitted = new Bitmap(ClientSize.Width, ClientSize.Height);
                using (Graphics g = Graphics.FromImage(fitted))
                {
                    g.Clear(BackColor);
                    g.InterpolationMode = m_interpolationMode;
                    g.DrawImage(m_screen, new Rectangle((ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h));
                }
                return fitted;
            }
            if (!keypad || m_keys.Length == 0) return new Bitmap(m_screen);

            const int keyWidth = 56, keyHeight = 28, gap = 4;
            int perRow = Math.Max(1, (m_screen.Width + gap) / (keyWidth + gap));
            int rows = (m_keys.Length + perRow - 1) / perRow;
            Bitmap withKeys = new Bitmap(m_screen.Width, m_screen.Height + gap + rows * (keyHeight + gap));
            using (Graphics g = Graphics.FromImage(withKeys))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.Clear(Color.Gainsboro);
                g.DrawImage(m_screen, 0, 0, m_screen.Width, m_screen.Height);
                for (int i = 0; i < m_keys.Length; i++)
                {
                    Rectangle key = new Rectangle(i % perRow * (keyWidth + gap), m_screen.Height + gap + i / perRow * (keyHeight + gap), keyWidth, keyHeight);
                    g.FillRectangle(Brushes.WhiteSmoke, key);
                    g.DrawRectangle(Pens.DimGray, key);
                    g.DrawString(m_keys[i], Font, Brushes.Black, key, center);
                }
            }
            return withKeys;
        }
    }
}
