/*
 * Describes one remote PLC connection as it is stored in a project: its channel, network ID,
 * display settings and saved window geometry. It also owns the MDI child view that shows the
 * connection. Show creates that view lazily, and the reference is cleared when the view is
 * disposed or Dispose is called. While the view exists, the window position and size properties
 * read and write the live form; otherwise they use the saved fields. PLC and GetPLCAsync get a
 * driver object for the channel from the factory. Name changes, view activation and closing, stop
 * requests and dirty marks go to the owner through events.
 */
using System;
using Unitronics.ComDriver;
using Unitronics.RemoteOperator;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;

namespace Remote_Operator
{
    public class RemotePLC
    {
        private string _Name;
        private RemotePlcView _RemotePlcView = null;

        private int m_WindowTop;
        private int m_WindowLeft;
        /// <summary>
        /// Used as the size of a newly created view and reported while no view exists.
        /// </summary>
        private System.Drawing.Size m_WindowSize = new System.Drawing.Size(764, 696);

        private bool _forceJazz = false;
        private bool _isDefault = false;
        private bool _isConnectionFromURL = false;

        public RemotePLC()
        {
            Name = "Remote PLC";
            PlcName = "";
            ViewMode = en_ViewMode.FullScreen;
            InterpolationMode = InterpolationMode.NearestNeighbor;
            AutoRefreshInterval = 0;
            BackColor = System.Drawing.Color.White;
            UseCacheFile = true;
            // New connections start on a serial channel: COM1, 57600 baud, eight data bits, no
            // parity, one stop bit.
            Channel = new Serial(SerialPortNames.COM1, BaudRate.baud57600, 3, 1000, DataBits.Eight, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
            // Each instance gets a fresh GUID; loading a project replaces it with the saved ID,
            // which the events pass to identify this connection.
            ID = Guid.NewGuid().ToString();
        }

        public string Name
        {
            get { return _Name; }
            // Raises OnRemotePlcNameChanged on every set. During construction no handler is
            // attached yet, so the default name raises nothing.
            set
            {
                _Name = value;

                if (OnRemotePlcNameChanged != null)
                    OnRemotePlcNameChanged(this.ID, value);
            }
        }

        public string PlcName { get; set; }

        public en_ViewMode ViewMode { get; set; }

        public InterpolationMode InterpolationMode { get; set; }

        public int AutoRefreshInterval { get; set; }

        [XmlIgnore]
        public System.Drawing.Color BackColor { get; set; }

        /// <summary>
        /// Color is excluded from XML, so it is stored as an HTML color string instead: a named
        /// color such as White as its name, any other color as a #RRGGBB value.
        /// </summary>
        [XmlElement("BackColor")]
        public string BackColorSerialization
        {
            get { return System.Drawing.ColorTranslator.ToHtml(BackColor); }
            set{ BackColor = System.Drawing.ColorTranslator.FromHtml(value);}
        }
        public bool UseCacheFile { get; set; }

        public Channel Channel { get; set; }

        /// <summary>
        /// Not serialized; each get calls the factory. EthernetListener channels omit PlcName,
        /// Ethernet and ListenerClient channels pass both PlcName and ForceJazz, and any other
        /// channel, such as serial, passes false for ForceJazz.
        /// </summary>
        [XmlIgnore]
        public PLC PLC { get 
        {
            if (Channel is EthernetListener) return PLCFactory.GetPLC(Channel, this.NetworkID, ForceJazz);
            if (Channel is Ethernet || Channel is ListenerClient) return PLCFactory.GetPLC(Channel, this.NetworkID, this.PlcName, ForceJazz);
            return PLCFactory.GetPLC(Channel, this.NetworkID, this.PlcName, false);
            
        } }

        /// <summary>
        /// Follows the same channel rules as PLC, but awaits the factory's async overloads.
        /// </summary>
        public async Task<PLC> GetPLCAsync()
        {

            if (Channel is EthernetListener) return await PLCFactory.GetPLCAsync(Channel, this.NetworkID, ForceJazz);
            if (Channel is Ethernet || Channel is ListenerClient) return await PLCFactory.GetPLCAsync(Channel, this.NetworkID, this.PlcName, ForceJazz);
            return await PLCFactory.GetPLCAsync(Channel, this.NetworkID, this.PlcName, false);

        }

        public string ID { get; set; }
        public int NetworkID { get; set; }

        public bool IsOpened { get; set; }

        /// <summary>
        /// While a view is open, the getter reports the live form position, so a project saved then
        /// captures where the user moved the window. The setter also stores the value for a view
        /// opened later.
        /// </summary>
        public int WindowTop
        {
            get
            {
                if (_RemotePlcView == null) return m_WindowTop;
                return _RemotePlcView.Top;
            }
            set
            {
                m_WindowTop = value;
                if (_RemotePlcView != null) _RemotePlcView.Top = m_WindowTop;
            }
        }

        public int WindowLeft
        {
            get
            {
                if (_RemotePlcView == null) return m_WindowLeft;
                return _RemotePlcView.Left;
            }
            set
            {
                m_WindowLeft = value;
                if (_RemotePlcView != null) _RemotePlcView.Left = m_WindowLeft;
            }
        }


        public System.Drawing.Size WindowSize
        {
            get
            {
                if (_RemotePlcView == null) return m_WindowSize;
                return _RemotePlcView.Size;
            }
            set
            {
                m_WindowSize = value;
                if (_RemotePlcView != null) _RemotePlcView.Size = m_WindowSize;
            }
        }

        public bool ForceJazz 
        { 
            get { return _forceJazz; }
            set { _forceJazz = value; }
        }

        public bool IsDefaultConnection
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        public delegate void RemotePlcIdNameDelegate(string id, string value);
        public event RemotePlcIdNameDelegate OnRemotePlcNameChanged;
        public delegate void RemotePlcIdDelegate(string id, Channel channel);
        public event RemotePlcIdDelegate OnRemotePlcViewClosed;
        public event RemotePlcIdDelegate OnRemotePlcViewActivated;

        public event EventHandler OnStop;
        public event EventHandler OnSetDirtyBit;

        /// <summary>
        /// Creates the view on the first call and only activates it afterwards.
        /// </summary>
        internal void Show(MainView mainView, bool reconnectOnError, bool isConnectionFromURL)
        {
            // Set before the try, so the connection counts as opened even if showing the view
            // fails below.
            IsOpened = true;
            _isConnectionFromURL = isConnectionFromURL;
            if (_RemotePlcView == null)
            {
                _RemotePlcView = new RemotePlcView(this, m_WindowSize, isConnectionFromURL);
                _RemotePlcView.ReconnectOnError = reconnectOnError;
                // The Disposed handler clears the reference, which makes a later Show build a
                // fresh view.
                _RemotePlcView.Disposed += new EventHandler(_remotePlcView_Disposed);
                _RemotePlcView.Activated += new EventHandler(_remotePlcView_Activated);
                _RemotePlcView.OnStop += new EventHandler(_RemotePlcView_OnStop);
                // The parent is set before Show so the form opens inside the main window.
                _RemotePlcView.MdiParent = mainView;
                try
                {
                    _RemotePlcView.Show();
                    _RemotePlcView.Focus();
                    // The saved position is applied after Show, so it replaces whatever placement
                    // the form got on showing.
                    _RemotePlcView.Left = m_WindowLeft;
                    _RemotePlcView.Top = m_WindowTop;

                    // The view takes its refresh interval from application settings, not from this
                    // connection's AutoRefreshInterval.
                    int ari = Properties.Settings.Default.AutoRefreshInterval;
                    _RemotePlcView.remoteDisplay.SetAutoRefreshInterval(ari);

                    // Communication starts only when the main view is online; otherwise the view
                    // opens idle.
                    if (mainView.Online)
                        _RemotePlcView.Run();
                }
                catch (Exception) {
                    }
            }
            else
            {
                // Later calls only bring the existing view to the front.
                _RemotePlcView.Activate();
            }
        }

        internal void Dispose()
        {
            if (_RemotePlcView != null)
            {
                // Closing the form disposes it, and the Disposed handler then sees the field still
                // set and raises OnRemotePlcViewClosed; clearing it again afterwards changes
                // nothing.
                _RemotePlcView.Close();
                _RemotePlcView = null;
            }
        }

        internal void Rename(string newName)
        {
            // Sets the field directly, so OnRemotePlcNameChanged is not raised; an open view takes
            // the new title (a closed one takes it when it opens), and the project is marked dirty
            // only for a real change.
            string oldName = _Name;
            _Name = newName;
            if (_RemotePlcView != null) _RemotePlcView.Rename();
            if(oldName != newName)
                SetDirtyBit();
        }

        internal void SetDirtyBit()
        {
            // Sender and arguments are both null, so handlers learn only that something changed.
            if (OnSetDirtyBit != null) OnSetDirtyBit(null, null);    
        }

        private void _remotePlcView_Disposed(object sender, EventArgs e)
        {
            IsOpened = false;
            // The null check lets the close event fire once per view, and the reference is cleared
            // before the event so a handler that calls Show gets a new view.
            if (_RemotePlcView != null)
            {
                _RemotePlcView = null;
                // The event is invoked without a null check, so the owner must subscribe before
                // any view closes.
                OnRemotePlcViewClosed(this.ID, this.Channel);
            }
        }

        private void _remotePlcView_Activated(object sender, EventArgs e)
        {
            // Also invoked without a null check; a handler must be attached before the view is
            // first activated.
            OnRemotePlcViewActivated(this.ID, this.Channel);
        }

        private void _RemotePlcView_OnStop(object sender, EventArgs e)
        {
            if (OnStop != null) OnStop(sender, null);
        }

        internal void updateComSettingsAsString()
        {
            // Forwards to the open view, so it may be called only while a view exists; the same
            // holds for UpdateInterpolationMode.
            _RemotePlcView.updateComSettingsAsString();
        }

        internal void UpdateInterpolationMode(System.Drawing.Drawing2D.InterpolationMode interpolationMode)
        {
            _RemotePlcView.UpdateInterpolationMode(interpolationMode);
        }
    }
}
