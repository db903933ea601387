/*
 * Main MDI window that keeps a list of remote PLC entries in the left explorer bar, with each
 * item's Tag holding its RemotePLC and each item's Key holding that PLC's ID. Projects are read
 * and written as .ur2 files through ProjectSerialization, and three fields drive the ribbon's
 * enabled states through the DirtyBit setter and prvOnlineEnableState: the open path, the dirty
 * flag and the online flag. RUN and STOP start and stop every RemotePlcView child, and
 * remotePLC_OnStop disconnects a channel only when no running view still uses it. The URL
 * constructor instead maps the device's remote ports to free local TCP ports on a loopback
 * address, opens the secure connection in Load, and points the single PLC's Ethernet channel at
 * the first mapped port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Remote_Operator.RemoteConnectionManager;
using Unitronics.ComDriver;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using Remote_Operator.Properties;
using System.Net.NetworkInformation;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Remote_Operator.HTTP;
using Newtonsoft.Json;
using System.IdentityModel.Tokens.Jwt;
using System.Configuration;
using System.Drawing.Drawing2D;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Remote_Operator
{
    public partial class MainView : System.Windows.Forms.Form
    {
        #region Data Members

        /// <summary>
        /// Path of the current project. An empty string means an untitled project, and the save
        /// prompts and Load's final branch compare against "" for that case.
        /// </summary>
        private string m_OpenedFileName = "";
        /// <summary>
        /// True between prvRun and prvStop, and also after a secure connection succeeds in Load.
        /// Every toolbar enable rule checks it, so set it before calling prvOnlineEnableState.
        /// </summary>
        private bool _Online = false;
        /// <summary>
        /// Set by prvStop. It is cleared by remotePLC_OnStop once no child view is running, or at
        /// once by prvStop when there are no children. IsDisconnecting exposes it to other classes.
        /// </summary>
        private bool isDisconnecting = false;
        /// <summary>
        /// Unsaved-changes flag. Write it through DirtyBit rather than directly, so the Save tool's
        /// enabled state stays in step.
        /// </summary>
        private bool m_DirtyBit;
        /// <summary>
        /// Nullable. In Load, only HasValue with a true value forces a run after the file opens.
        /// Null or false defers to the AutoRun setting.
        /// </summary>
        private bool? _autoRunFromCommandLine;
        /// <summary>
        /// A non-empty value switches the form into secure remote mode. That mode changes how the
        /// form closes, uses prvRunAsync for RUN, keeps Exit enabled while online, and passes true
        /// as the secure flag to RemotePLC.Show.
        /// </summary>
        private string _secureConnectionURL = string.Empty;
        /// <summary>
        /// Created only by the URL constructor and left null by the file constructor, so only
        /// secure-mode paths may touch it.
        /// </summary>
        private ConnectionManager _connectionManager;
        /// <summary>
        /// Computed once in the URL constructor and passed to the connection manager as the local
        /// address that the port mappings bind to.
        /// </summary>
        private string _loopbackAddress = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// File-based constructor. An empty path makes Load fall back to the startup-project
        /// setting. A path opens that file, and autoRun true then runs it regardless of the AutoRun
        /// setting.
        /// </summary>
        public MainView(string ur2FilePath, bool? autoRun = false)
        {
            InitializeComponent();

            // Set through the PLCFactory type itself, so the value applies to every channel
            // created afterwards in the process.
            PLCFactory.WorkWithXmlInternally = true;
            _autoRunFromCommandLine = autoRun;
            bool status = false;
            try
            {
                // Logging is turned on only when the EnableLogger app setting parses as a boolean
                // true. A missing key makes TryParse fail and leaves status false, and any
                // configuration exception is swallowed the same way.
                ConfigurationManager.OpenMachineConfiguration();
                _ = bool.TryParse(ConfigurationManager.AppSettings["EnableLogger"], out status);
            }
            catch { }

            if (status)
            {
                PLCFactory.EnableLogger(new LogTypesConfig(true, true, true, true, true));
            }

            // The designer creates the toolbar manager, so this runs after InitializeComponent and
            // before the form is shown.
            ultraToolbarsManagerMain.CreationFilter = new MyCreationFilter();

            // The handler casts the sender to List<string>, so RecentsManager must raise the event
            // with its list of paths as the sender.
            RecentsManager.OnRecentsUpdate += new EventHandler(RecentsManager_OnRecentsUpdate);

            Infragistics.Win.Office2007ColorTable.ColorScheme = (Infragistics.Win.Office2007ColorScheme)2;
            this.m_OpenedFileName = ur2FilePath;

            // Must run after InitializeComponent, because it looks up the RefreshInterval tool by
            // key and wires its change handler.
            fillAutoRefreshRateCombo();
        }

        /// <summary>
        /// Secure-mode constructor, taking a URL whose host encodes a device GUID and whose query
        /// carries the token and device details. The actual connection is deferred to Load because
        /// it is asynchronous.
        /// </summary>
        public MainView(string secureConnectionURL)
        {
            this.InitializeComponent();
            m_OpenedFileName = string.Empty;
            this._connectionManager = new ConnectionManager();
            // Resolved here, before any connection attempt, so every port mapping uses the same
            // address.
            this._loopbackAddress = this.getLoopbackAddress();
            // Hides the file and run groups and the PLC add/remove tools, leaving the single PLC
            // created in Load.
            this.setUiForRemoteSecureConnection();
            _autoRunFromCommandLine = false;

            bool status = false;
            this._secureConnectionURL = secureConnectionURL;
            try
            {
                ConfigurationManager.OpenMachineConfiguration();
                _ = bool.TryParse(ConfigurationManager.AppSettings["EnableLogger"], out status);
            }
            catch { }

            if (status)
            {
                PLCFactory.EnableLogger(new LogTypesConfig(true, true, true, true, true));
            }

            ultraToolbarsManagerMain.CreationFilter = new MyCreationFilter();

            RecentsManager.OnRecentsUpdate += new EventHandler(RecentsManager_OnRecentsUpdate);

            Infragistics.Win.Office2007ColorTable.ColorScheme = (Infragistics.Win.Office2007ColorScheme)2;
            // Null rather than empty. Load tests it with IsNullOrEmpty, so either value sends
            // control to the secure-connection branch.
            this.m_OpenedFileName = null;

            fillAutoRefreshRateCombo();
        }
        #endregion

        #region Prop

        /// <summary>
        /// Setting the flag also recomputes the Save tool: it is enabled only when offline and
        /// dirty. For example, Online=true with DirtyBit=true leaves Save disabled until STOP, when
        /// prvOnlineEnableState reapplies the same rule.
        /// </summary>
        internal bool DirtyBit
        {
            get { return m_DirtyBit; }
            set
            {
                m_DirtyBit = value;
                ultraToolbarsManagerMain.Tools["toolSave"].SharedProps.Enabled = !_Online && value;
            }
        }

        /// <summary>
        /// Read-only from outside. Only prvRun, prvStop and Load's secure branch change the backing
        /// field.
        /// </summary>
        internal bool Online
        {
            get { return _Online; }
        }

        #endregion

        #region UI Event

        #region Toolbar

        private void ultraToolbarsManagerMain_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Keeps the quick access toolbar's add/remove entry out of the toolbar list menu.
            e.ShowQuickAccessToolbarAddRemoveMenuItem = false;
        }

        private void RecentsManager_OnRecentsUpdate(object sender, EventArgs e)
        {
            // The sender is the recents list itself. Any other sender type makes this cast throw.
            List<string> recents = (List<string>)sender;
            loadRecents(recents);

        }

        /// <summary>
        /// The id is the item Key assigned from RemotePLC.ID in prvAddPLC and prvOpen, so the
        /// lookup finds the matching explorer entry.
        /// </summary>
        private void remotePLC_OnRemotePlcNameChanged(string id, string value)
        {
            ultraExplorerBarLeftSide.Groups[0].Items[id].Text = value;
            DirtyBit = true;
        }

        /// <summary>
        /// Runs when a PLC view closes. If other MDI children remain, the last one is brought
        /// forward. Otherwise the PLC's entry is unchecked, Remove is disabled, and an online
        /// session is stopped. Either way the project is marked dirty and the channel is offered
        /// for disconnection.
        /// </summary>
        private void remotePLC_OnRemotePlcViewClosed(string id, Channel channel)
        {
            // The index is captured first because the else branch unchecks the item by position.
            int remotePLCIndex = ultraExplorerBarLeftSide.Groups[0].Items[id].Index;
            int count = ultraExplorerBarLeftSide.Groups[0].Items.Count;

            if (MdiChildren.Count() > 0)
            {
                this.MdiChildren[MdiChildren.Count() - 1].Show();
            }
            else
            {
                ultraExplorerBarLeftSide.Groups[0].Items[remotePLCIndex].Checked = false;
                prvRemovePlcToolEnableState(false);
                if (_Online) //If PLC channel closes while being online
                {
                    prvStop();
                }
            }

            this.DirtyBit = true;

            // The closed PLC's channel is passed as the sender so that remotePLC_OnStop can decide
            // whether any other running view still needs it.
            remotePLC_OnStop(channel, null); // Fix Channel update when closing a PLC while Online
        }

        private void remotePLC_OnRemotePlcViewActivated(string id, Channel channel)
        {
            // Keeps the explorer bar selection in step with whichever view the user activated.
            ultraExplorerBarLeftSide.Groups[0].Items[id].Checked = true;
        }

        /// <summary>
        /// Decides whether a stopped PLC's channel can be disconnected. Each channel is first
        /// swapped for PLCFactory's instance found by its key, so views configured separately but
        /// on the same port or address compare as the same object.
        /// </summary>
        private void remotePLC_OnStop(object sender, EventArgs e)
        {
            Channel channel = sender as Channel;

            bool disconnectAll = true;

            // Lookup keys by channel kind: the port name for serial, remote IP plus port for
            // Ethernet, and local port for a listener. Other channel kinds stay as passed.
            if (channel is Serial)
            {
                channel = PLCFactory.GetChannel((channel as Serial).PortName);
            }
            else if (channel is Ethernet)
            {
                channel = PLCFactory.GetChannel((channel as Ethernet).RemoteIP, (channel as Ethernet).RemotePort);
            }
            else if (channel is EthernetListener)
            {
                channel = PLCFactory.GetChannel((channel as EthernetListener).LocalPort);
            }

            bool isConnectionInUseByOtherRemote = false;
            //Disconnect channel only if there are no other remote PLCs with the same channel are showing.
            foreach (Form mdiChild in this.MdiChildren)
            {
                // Every MDI child is assumed to be a RemotePlcView. Any other form type makes this
                // cast throw.
                RemotePlcView RemotePlcViewChild = (RemotePlcView)mdiChild;
                // A single running view is enough to keep isDisconnecting set after this call.
                if (RemotePlcViewChild.IsRunning)
                {
                    disconnectAll = false;
                }
                Channel mdiChannel = RemotePlcViewChild.RemotePLC.Channel;

                if (mdiChannel is Serial)
                {
                    mdiChannel = PLCFactory.GetChannel((mdiChannel as Serial).PortName);
                }
                else if (mdiChannel is Ethernet)
                {
                    mdiChannel = PLCFactory.GetChannel((mdiChannel as Ethernet).RemoteIP, (mdiChannel as Ethernet).RemotePort);
                }
                else if (mdiChannel is EthernetListener)
                {
                    mdiChannel = PLCFactory.GetChannel((mdiChannel as EthernetListener).LocalPort);
                }

                if (RemotePlcViewChild.IsRunning && channel == mdiChannel)
                {
                    isConnectionInUseByOtherRemote = true;
                }
            }

            // Listener channels are never disconnected here, and a channel the factory could not
            // resolve (null) is skipped.
            if (!isConnectionInUseByOtherRemote && channel != null && !(channel is EthernetListener))
            {
                channel.Disconnect();
            }
            // The flag clears only after the last running view has stopped, which ends a prvStop
            // cycle.
            if (disconnectAll)
            {
                isDisconnecting = false;
            }
        }

        private void remotePLC_SetDirtyBit(object sender, EventArgs e)
        {
            this.DirtyBit = true;
        }

        #endregion

        #region Form

        /// <summary>
        /// Closing follows four cases. Secure mode stops if online, cleans up, and never cancels.
        /// Online with unsaved changes cancels the close. Offline with unsaved changes asks
        /// Yes/No/Cancel, saving on Yes and cancelling on Cancel. Otherwise the form simply cleans
        /// up.
        /// </summary>
        private void MainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!string.IsNullOrEmpty(_secureConnectionURL))
            {
                if (_Online)
                {
                    prvStop();
                }
                this.cleanEnvironment();
            }
            else if (_Online && this.m_DirtyBit)
            {
                // m_DirtyBit is always true inside this branch, so a close while online with
                // unsaved changes is refused without a prompt.
                e.Cancel = m_DirtyBit;
            }

            else if (this.m_DirtyBit)
            {
                string fileName = this.m_OpenedFileName;
                // An empty path shows as "untitled" in the prompt. Otherwise only the file name,
                // without its folder, is shown.
                if (fileName == "")
                {
                    fileName = "untitled";
                }
                else
                {
                    fileName = System.IO.Path.GetFileName(this.m_OpenedFileName);
                }

                DialogResult result = MessageBox.Show("Do you want to save the changes made to \"" + fileName + "\" ?", "Remote Operator", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    // An empty m_OpenedFileName makes prvSave open a Save As dialog.
                    this.prvSave(this.m_OpenedFileName);
                }
                else
                { }

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Yes (after saving) and No both end here, disposing every PLC before the form
                    // closes.
                    cleanEnvironment();
                }
            }
            else
            {
                cleanEnvironment();
            }
        }

        /// <summary>
        /// Prepares the per-user data folders, loads the recents list and always adds one
        /// placeholder PLC. It then takes one of three routes: open the given file, open a secure
        /// connection from the URL, or open the startup project chosen in settings. Any of these
        /// may auto-run.
        /// </summary>
        private async void MainView_Load(object sender, System.EventArgs e)
        {

            // The folders live under the current user's local application data folder.
            string RemoteOperatorLocalDataPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Kestrelsoft"), "Remote Operator");
            string resourceDir = System.IO.Path.Combine(RemoteOperatorLocalDataPath, "Resources");
            string templatesDir = System.IO.Path.Combine(RemoteOperatorLocalDataPath, "Templates");
            string cacheDirPath = Path.Combine(resourceDir, "Cache Files");
            string imageDirPath = Path.Combine(resourceDir, "Images");
            string xmlDirPath = Path.Combine(resourceDir, "XML");

            string RemoteOperatorCommonDataPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Kestrelsoft"), "Common");
            string favoritesDirPath = Path.Combine(RemoteOperatorCommonDataPath, "Favorites");

            // Six folders are checked. Each one is created and given an access rule only if it
            // does not already exist.
            string[] directories = { resourceDir, templatesDir, cacheDirPath, imageDirPath, xmlDirPath, favoritesDirPath };

            bool hasError = false;

            foreach (string dir in directories)
            {
                if (!Directory.Exists(dir))
                {
                    try
                    {
                        Directory.CreateDirectory(dir);
                        DirectoryInfo dInfo = new DirectoryInfo(dir);
                        DirectorySecurity dSecurity = dInfo.GetAccessControl();
                        // Grants the current user full control, inherited by files and subfolders.
                        // NoPropagateInherit limits the inherited entry to immediate children
                        // only.
                        dSecurity.AddAccessRule(new FileSystemAccessRule(
                            WindowsIdentity.GetCurrent().User,
                            FileSystemRights.FullControl,
                            InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                        PropagationFlags.NoPropagateInherit,
                            AccessControlType.Allow));
                        dInfo.SetAccessControl(dSecurity);
                    }
                    catch
                    {
                        // A failure on one folder does not stop the loop. A single message is
                        // shown afterwards for all failures.
                        hasError = true;
                    }
                }
            }

            if (hasError)
            {
                MessageBox.Show("Failed to set file permissions for one or more folders");
            }

            this.loadRecents(RecentsManager.GetRecents());
            // The placeholder is kept and configured in secure mode. When a file opens, prvOpen's
            // cleanEnvironment disposes it and replaces the list.
            RemotePLC remotePLC = prvAddPLC();

            // prvAddPLC marks the project dirty. This reset keeps the placeholder from triggering
            // a save prompt in prvOpen or when the form closes.
            this.DirtyBit = false;

            if (!string.IsNullOrEmpty(m_OpenedFileName))
            {

                this.DirtyBit = false;
                if (this.prvOpen(this.m_OpenedFileName))
                {
                    // A true command-line flag runs the project immediately. Otherwise the saved
                    // AutoRun setting decides, and only that path can also switch to full screen.
                    if (this._autoRunFromCommandLine.HasValue && this._autoRunFromCommandLine.Value)
                    {
                        this.prvRun();
                    }
                    else
                    {
                        if (Settings.Default.AutoRun == true)
                        {
                            prvRun();
                            if (Settings.Default.FullScreenMode == true)
                            {
                                // Full screen prefers the view whose PLC is marked as the default
                                // connection. Otherwise it uses the first MDI child, if there is
                                // one.
                                Form defaultView = this.MdiChildren.Where(val => (val is RemotePlcView) && (val as RemotePlcView).RemotePLC.IsDefaultConnection).FirstOrDefault();
                                if (defaultView != null)
                                {
                                    (defaultView as RemotePlcView).showInFullScreen();
                                }
                                else if (this.MdiChildren.Any())
                                {
                                    defaultView = this.MdiChildren.First();
                                    if (defaultView is RemotePlcView)
                                    {
                                        (defaultView as RemotePlcView).showInFullScreen();
                                    }
                                }
                            }
                        }
                    }

                }
            }
            else if (!string.IsNullOrEmpty(this._secureConnectionURL))
            {
                // The plc query value gives the PLC a provisional name. If the connection later
                // succeeds, the device name replaces it.
                string plcSerial = this.parseUrlAndGetDeviceSerialNumber(this._secureConnectionURL);
                if (!string.IsNullOrEmpty(plcSerial))
                {
                    remotePLC.Name = plcSerial;
                }

                remotePLC.UpdateInterpolationMode(InterpolationMode.HighQualityBilinear);


                // Returns null when the URL is not in the expected form, when this device is
                // already connected, when the device lookup fails, or when the connection does not
                // come up.
                ConnectionInfo info = await this.parseUrlAndEstablishConnection(this._secureConnectionURL);

                // At least one mapped port is needed, and only the first mapping is used for the
                // channel.
                if (info != null && info.Ports.Any())
                {
                    remotePLC.Name = info.Name;
                    // The channel targets the loopback address and the local end of the first port
                    // mapping, so traffic to that local port reaches the device over the secure
                    // connection.
                    remotePLC.Channel = new Ethernet()
                    {
                        RemoteIP = getLoopbackAddress(),
                        RemotePort = info.Ports.First().LocalPort,
                        TimeOut = 6000,
                        Retry = 3,
                        ConnectTimeOut = 6000,
                        Protocol = EthProtocol.TCP
                    };
                    remotePLC.updateComSettingsAsString();
                    // Marked online directly, without prvRun. prvOnlineEnableState then shows STOP
                    // and locks the file tools.
                    this._Online = true;
                    this.prvOnlineEnableState();
                }

            }
            else
            {
                //Check If user has chosen a startup settings, then open it
                this.setStartupProject();
                if (this.m_OpenedFileName != "")
                {
                    this.DirtyBit = false;
                    if (this.prvOpen(this.m_OpenedFileName))
                    {
                        if (Settings.Default.AutoRun == true)
                        {
                            this.prvRun();

                            if (Settings.Default.FullScreenMode == true)
                            {
                                Form defaultView = this.MdiChildren.Where(val => (val is RemotePlcView) && (val as RemotePlcView).RemotePLC.IsDefaultConnection).FirstOrDefault();
                                if (defaultView != null)
                                {
                                    (defaultView as RemotePlcView).showInFullScreen();
                                }
                                else if (this.MdiChildren.Any())
                                {
                                    defaultView = this.MdiChildren.First();
                                    if (defaultView is RemotePlcView)
                                    {
                                        (defaultView as RemotePlcView).showInFullScreen();
                                    }
                                }
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Builds the refresh-interval list in milliseconds: 100, 1000, 5000, then 10000 to 60000
        /// in steps of 10000, for nine entries. It then selects the saved value. For example, a
        /// saved 20000 is entry 4. A saved value that matches no entry falls back to entry 0 (100
        /// ms).
        /// </summary>
        private void fillAutoRefreshRateCombo()
        {
            ComboBoxTool comboBoxRefreshInterval = (ComboBoxTool)(this.ultraToolbarsManagerMain.Tools["RefreshInterval"]);
            comboBoxRefreshInterval.ToolValueChanged += autoRefreshCombo_ToolValueChanged;
            int savedRate = Settings.Default.AutoRefreshInterval;
            // Clearing first makes the list the same no matter what it held before.
            comboBoxRefreshInterval.ValueList.ValueListItems.Clear();
            comboBoxRefreshInterval.ValueList.ValueListItems.Add(100, "Every 100ms");
            comboBoxRefreshInterval.ValueList.ValueListItems.Add(1000, "Every 1 Sec");
            comboBoxRefreshInterval.ValueList.ValueListItems.Add(5000, "Every 5 Sec");
            for (int i = 10; i <= 60; i += 10)
            {
                comboBoxRefreshInterval.ValueList.ValueListItems.Add(i * 1000, "Every " + i.ToString() + " Sec");
            }

            for (int i = 0; i < comboBoxRefreshInterval.ValueList.ValueListItems.Count; i++)
            {
                // Every DataValue added above is an int, so this unboxing cast holds.
                if ((int)comboBoxRefreshInterval.ValueList.ValueListItems[i].DataValue == savedRate)
                {
                    comboBoxRefreshInterval.SelectedIndex = i;
                    return;
                }
            }

            comboBoxRefreshInterval.SelectedIndex = 0;
        }

        /// <summary>
        /// Stores the new interval in user settings and applies it at once to every open view. Each
        /// MDI child is cast to RemotePlcView.
        /// </summary>
        private void autoRefreshCombo_ToolValueChanged(object sender, ToolEventArgs e)
        {
            int selectedValue = (int)((ComboBoxTool)e.Tool).Value;
            Settings.Default.AutoRefreshInterval = selectedValue;
            Settings.Default.Save();
            foreach (Form window in this.MdiChildren)
            {
                RemotePlcView plcWindow = (RemotePlcView)window;
                plcWindow.remoteDisplay.SetAutoRefreshInterval(selectedValue);
            }
        }

        private string getLoopbackAddress()
        {
            foreach (var item in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback))
            {
                foreach (var addr in item.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                {
                    if (addr.Address.ToString() != "127.0.0.1")
                    {
                        return addr.Address.ToString();
                    }
                }
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// Collects the ports at or above startingPort that active TCP connections, TCP listeners
        /// and UDP listeners are using, plus every port in takenPorts. It then returns the first
        /// number from startingPort upward that is in none of them. Example: start 22 with 22 and
        /// 23 in use gives 24. The scan stops below 65535 and returns 0 when nothing is free.
        /// </summary>
        private static ushort getFreeTcpPort(ushort startingPort, IEnumerable<int> takenPorts)
        {

            List<int> tcpConnInfoArray = new List<int>();
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpConnections = ipGlobalProperties.GetActiveTcpConnections();
            tcpConnInfoArray.AddRange(tcpConnections.Where(n => n.LocalEndPoint.Port >= startingPort).Select(n => n.LocalEndPoint.Port));
            tcpConnInfoArray.AddRange(takenPorts);
            IPEndPoint[] lstnrs = ipGlobalProperties.GetActiveTcpListeners();
            tcpConnInfoArray.AddRange(lstnrs.Where(n => n.Port >= startingPort).Select(n => n.Port));
            lstnrs = ipGlobalProperties.GetActiveUdpListeners();
            tcpConnInfoArray.AddRange(lstnrs.Where(n => n.Port >= startingPort).Select(n => n.Port));
            tcpConnInfoArray.Sort();
            for (ushort i = startingPort; i < ushort.MaxValue; i++)
            {
                if (!tcpConnInfoArray.Contains(i))
                {
                    return i;
                }
            }
            return 0;
        }

        private async Task<DeviceInfo> getDeviceInfo(string deviceUrl, string deviceID, string jwt)
        {

            // Fetches the device record from the host's device API with the token. A failed
            // request reaches the caller through RunRequestAsync's result.
            return await HTTPService.RunRequestAsync<DeviceInfo>(HTTPService.SendGetRequest<DeviceInfo>($"https://{deviceUrl}/my-devices/api/device/{deviceID}/", jwt, true, default(CancellationToken)));
        }

        /// <summary>
        /// Labels a port mapping by its remote port number. Unlisted ports get "Other_" plus the
        /// number, for example 502 becomes "Other_502".
        /// </summary>
        private string getNameByPort(int portNum)
        {
            switch (portNum)
            {
                case 22:
                    return "Download";
                case 3335:
                    return "Online";
                case 8001:
                    return "APIs";
                case 5900:
                    return "VNC";
                default:
                    return $"Other_{portNum}";
            }
        }

        private string parseUrlAndGetDeviceSerialNumber(string url)
        {
            try
            {
                Uri myUri = new Uri(url);
                // Splits the host only at the first dot. The first label must parse as a GUID and
                // at least one more label must follow, otherwise null is returned.
                string[] hostParts = myUri.DnsSafeHost.Split(new char[] { '.' }, 2);
                Guid deviceID;
                if (Guid.TryParse(hostParts[0], out deviceID) && hostParts.Length > 1)
                {
                    return HttpUtility.ParseQueryString(myUri.Query).Get("plc");
                }
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Checks the host the same way as above, reads the token from the jwt query value, and
        /// looks up the device on the part of the host after the GUID. It then builds a mapping
        /// from each remote port to a free local port and connects. It returns the name and ports
        /// only if the connection manager reports connected. Every failure shows a message and
        /// returns null.
        /// </summary>
        private async Task<ConnectionInfo> parseUrlAndEstablishConnection(string url)
        {
            try
            {
                Uri myUri = new Uri(url);
                ConnectionInfo ci = new ConnectionInfo();

                string dns = myUri.DnsSafeHost;

                string[] hostParts = dns.Split(new char[] { '.' }, 2);
                Guid deviceID;
                if (Guid.TryParse(hostParts[0], out deviceID) && hostParts.Length > 1)
                {
                    string token = HttpUtility.ParseQueryString(myUri.Query).Get("jwt");
                    string orgID = HttpUtility.ParseQueryString(myUri.Query).Get("org");
                    string assetId = HttpUtility.ParseQueryString(myUri.Query).Get("asset");
                    string plcSerial = HttpUtility.ParseQueryString(myUri.Query).Get("plc");
                    string type = HttpUtility.ParseQueryString(myUri.Query).Get("type");

                    // When this device is already connected, null is returned so that Load leaves
                    // the current channel as it is.
                    if (this._connectionManager.DeviceID == deviceID && this._connectionManager.Connected)
                    {
                        return null;
                    }
                    DeviceInfo deviceInfo = await this.getDeviceInfo(hostParts[1], hostParts[0], token);
                    // Parsing a malformed or missing token throws, and the catch below shows that
                    // exception's message.
                    JwtSecurityToken jwtToken = new JwtSecurityToken(token);

                    if (deviceInfo != null)
                    {
                        ci.Name = deviceInfo.name;
                        if (!deviceInfo.online)
                        {
                            MessageBox.Show("The Device, you are trying to connect to, appears to be offline.");
                        }
                        List<PortMapping> list = new List<PortMapping>();
                        ushort httpPort;
                        // If httpPort does not parse, it stays 0, and then no mapping is labelled
                        // "Web Server".
                        ushort.TryParse(deviceInfo.httpPort, out httpPort);
                        if (!string.IsNullOrEmpty(deviceInfo.targetPorts))
                        {
                            HashSet<int> localProts = new HashSet<int>();

                            foreach (string s in deviceInfo.targetPorts.Split(new char[] { ',' }))
                            {
                                // Entries are trimmed, unparsable ones are skipped, and a repeated
                                // remote port is mapped only once. Example: "22, 5900,22" yields
                                // mappings for 22 and 5900.
                                if (ushort.TryParse(s.Trim(), out ushort port) && !list.Where(p => p.RemotePort == port).Any())
                                {
                                    PortMapping p = new PortMapping()
                                    {
                                        RemotePort = port,
                                        Name = httpPort != 0 && port == httpPort ? "Web Server" : getNameByPort(port),
                                        LocalPort = getFreeTcpPort(port, localProts)
                                    };
                                    // Local ports already assigned in this loop are not yet in use
                                    // by the system, so they are passed back in to keep two
                                    // mappings from sharing a local port.
                                    localProts.Add(p.LocalPort);
                                    list.Add(p);
                                }
                            }
                        }
                        ci.Ports = list.ToArray();
                        // Any previous session is torn down before connecting, so only one device
                        // is reached at a time.
                        _connectionManager.Disconnect();
                        await this.establishSecureConnection("https://" + dns + "/", deviceID, token, list.ToArray(), _loopbackAddress);

                        return this._connectionManager.Connected ? ci : null;
                    }
                    else
                    {
                        MessageBox.Show("Unable to get Device Info from server. Check that the hyperlink is corrent, that your Internet is working, and that the hyperlink has not expired");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

            return null;
        }

        private async Task establishSecureConnection(string deviceUrl, Guid deviceID, string jwt, PortMapping[] ports, string localIpAddress)
        {
            // The connection manager does the connecting. Afterwards, a warning is shown only when
            // it is neither connected nor holding any ports.
            await this._connectionManager.Connect(deviceUrl, deviceID, jwt, ports, localIpAddress);
            if (!this._connectionManager.Connected && !this._connectionManager.Ports.Any())
            {
                MessageBox.Show("The device does not seem to be configured to be connected to the cloud: No ports has been defined.");
            }
        }

        private void setUiForRemoteSecureConnection()
        {
            this.Text = "Secure Remote Connection - Remote Operator";
            // The group indexes follow the designer's order: New\Open, Save, Run\Stop, View, Misc,
            // Exit. Index 4 is Misc.
            this.ultraToolbarsManagerMain.Ribbon.Tabs[0].Groups[0].Visible = false; // New\Open
            this.ultraToolbarsManagerMain.Ribbon.Tabs[0].Groups[1].Visible = false; // Save
            this.ultraToolbarsManagerMain.Ribbon.Tabs[0].Groups[2].Visible = false; // Run\Stop
            // Misc
            ((StateButtonTool)this.ultraToolbarsManagerMain.Ribbon.Tabs[0].Groups[4].Tools["ButtonReconnectOnError"]).Checked = true; // always true in this Remote mode.
            this.ultraToolbarsManagerMain.Ribbon.Tabs[0].Groups[4].Tools["ButtonReconnectOnError"].SharedProps.Visible = false;

            this.ultraToolbarsManagerMain.Ribbon.Tabs[0].Groups[4].Tools["toolStartup"].SharedProps.Visible = false;

            // Hiding both tools keeps the list at the single PLC that Load configures for the
            // secure connection.
            this.ultraToolbarsManagerLeftSide.Tools["RemovePLC"].SharedProps.Visible = false;
            this.ultraToolbarsManagerLeftSide.Tools["AddPLC"].SharedProps.Visible = false;

        }

        private void setStartupProject()
        {
            // An option with no matching case leaves m_OpenedFileName unchanged.
            switch (Settings.Default.ProjectLoadOption)
            {
                case StartupView.ProjectLoadOption.NewProject:
                    this.m_OpenedFileName = "";
                    return;
                case StartupView.ProjectLoadOption.SelectedProject:
                    this.m_OpenedFileName = Settings.Default.SelectedProjectToLoad;
                    return;
                case StartupView.ProjectLoadOption.LastProject:
                    string lastProjectFilePath = "";
                    try
                    {
                        // Recent1's Tag holds the newest path that loadRecents set earlier in
                        // Load. With no recents it is null, so the current value is kept.
                        lastProjectFilePath = (string)this.ultraToolbarsManagerMain.Tools["Recent1"].Tag;
                    }
                    catch { }

                    if (!string.IsNullOrEmpty(lastProjectFilePath))
                    {
                        this.m_OpenedFileName = lastProjectFilePath;
                    }
                    return;
            }
        }

        #endregion

        #region ToolStripMenu

        private void ultraToolbarsManagerMain_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {

                case "toolRUN":
                    // By the time ToolClick runs, the state button has already toggled, so Checked
                    // means the user asked to run.
                    if (((StateButtonTool)e.Tool).Checked)
                    {
                        if (!string.IsNullOrEmpty(this._secureConnectionURL))
                        {
                            // Not awaited, so this handler returns while the views are still
                            // starting. prvRunAsync updates the toolbar itself when it finishes.
                            prvRunAsync();
                        }
                        else
                        {
                            prvRun();
                        }
                    }
                    else
                    {
                        prvStop();
                    }
                    break;
                case "toolNew":
                    this.prvNew();
                    break;
                case "toolCascade":
                    this.LayoutMdi(MdiLayout.Cascade);
                    this.DirtyBit = true;
                    break;
                case "toolStartup":
                    StartupView startupView = new StartupView();
                    startupView.ShowDialog();
                    break;
                case "toolOpen":
                    this.prvOpen("");
                    break;
                case "toolSave":
                    this.prvSave(this.m_OpenedFileName);
                    break;
                case "toolExit":
                    this.Close();
                    break;
                case "toolHelp":
                    Help.ShowHelp(this, Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Remote Operator.chm");
                    break;
                case "toolDockWindows":
                    // Tabbed docking and the manual layout tools are mutually exclusive: cascade
                    // and tile are enabled only while docking is off.
                    this.ultraTabbedMdiManager1.Enabled = ((StateButtonTool)e.Tool).Checked;
                    this.ultraToolbarsManagerMain.Tools["toolCascade"].SharedProps.Enabled = !((StateButtonTool)e.Tool).Checked;
                    this.ultraToolbarsManagerMain.Tools["toolTileVertical"].SharedProps.Enabled = !((StateButtonTool)e.Tool).Checked;
                    this.ultraToolbarsManagerMain.Tools["toolTileHorizontal"].SharedProps.Enabled = !((StateButtonTool)e.Tool).Checked;

                    this.DirtyBit = true;
                    break;
                case "ButtonReconnectOnError":
                    this.DirtyBit = true;
                    // Pushes the new setting to every open view at once. Views opened later
                    // receive it through RemotePLC.Show.
                    foreach (Form window in this.MdiChildren)
                    {
                        RemotePlcView plcWindow = (RemotePlcView)window;
                        plcWindow.ReconnectOnError = ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["ButtonReconnectOnError"]).Checked;
                    }
                    break;
                case "toolTileVertical":
                    this.LayoutMdi(MdiLayout.TileVertical);
                    this.DirtyBit = true;
                    break;
                case "toolTileHorizontal":
                    this.LayoutMdi(MdiLayout.TileHorizontal);
                    this.DirtyBit = true;
                    break;
                case "toolSaveAs":
                    this.prvSave("");
                    break;
                case "toolAbout":
                    AboutView aboutView = new AboutView();
                    aboutView.ShowDialog();
                    break;
            }

            // For the Recent1 to Recent9 keys, the Tag set by loadRecents holds the full path to
            // open.
            if (e.Tool.Key.Substring(0, 6) == "Recent")
            {
                this.prvOpen((string)this.ultraToolbarsManagerMain.Tools[e.Tool.Key].Tag);
            }
        }

        #endregion

        #region Left Side Panel

        private void ultraToolbarsManagerLeftSide_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Both actions change the PLC list, and each marks the project dirty.
                case "AddPLC":
                    this.prvAddPLC();
                    break;
                case "RemovePLC":
                    this.prvRemovePLC();
                    break;
            }
        }

        #endregion

        #region Left Side Explorer Bar

        private void ultraExplorerBarLeftSide_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Only a newly checked item shows its PLC's view. Unchecking does nothing here. Any
            // exception from Show is swallowed, and Remove is enabled regardless.
            if (e.Item.Checked)
            {
                try
                {
                    RemotePLC plc = (RemotePLC)(e.Item.Tag);
                    plc.Show(this, ((StateButtonTool) this.ultraToolbarsManagerMain.Tools["ButtonReconnectOnError"]).Checked, !string.IsNullOrEmpty(this._secureConnectionURL));
                }
                catch (Exception exc) { }
                this.prvRemovePlcToolEnableState(true);
            }
        }

        private void ultraExplorerBarLeftSide_ContextMenuInitializing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableContextMenuInitializingEventArgs e)
        {
            // Suppresses the explorer bar's built-in menu. The designer-assigned ContextMenuStrip,
            // handled below, is used instead.
            e.Cancel = true;
        }

        private void contextMenuLeftSide_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only when a checked item carries a RemotePLC, so the item handlers
            // below can assume CheckedItem is set.
            if (this.ultraExplorerBarLeftSide.Groups[0].CheckedItem == null)
            {
                e.Cancel = true;
                return;
            }

            RemotePLC plc = ((RemotePLC)ultraExplorerBarLeftSide.Groups[0].CheckedItem.Tag);
            if (plc == null)
            {
                e.Cancel = true;
                return;
            }

            // The check mark shows whether the selected PLC is already the default.
            setAsDefaultConnectionToolStripMenuItem.Checked = plc.IsDefaultConnection;
        }

        private void contextMenuLeftSide_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == renameToolStripMenuItem.Name)
            {
                // Puts the item into edit mode. When editing ends, ItemExitedEditMode passes the
                // new text to the PLC.
                ultraExplorerBarLeftSide.Groups[0].CheckedItem.Rename();
            }
            else if (e.ClickedItem.Name == removeToolStripMenuItem.Name)
            {
                prvRemovePLC();
            }
            else if (e.ClickedItem.Name == setAsDefaultConnectionToolStripMenuItem.Name)
            {
                prvSetAsDefaultPLC();
            }
        }

        private void ultraExplorerBarLeftSide_ItemExitedEditMode(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            ((RemotePLC)e.Item.Tag).Rename(e.Item.Text);
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Fills Recent1 to RecentN from the list, with a numbered caption, the full path as
        /// tooltip and the path in Tag, then hides the rest up to Recent9. Example: three paths
        /// show Recent1 to Recent3 and hide Recent4 to Recent9. The list must hold at most nine
        /// paths, since only those tools exist.
        /// </summary>
        private void loadRecents(List<string> recents)
        {
            int i = 1;
            for (i = 1; i <= recents.Count(); i++)
            {
                this.ultraToolbarsManagerMain.Tools["Recent" + i.ToString()].SharedProps.Caption = "&" + i.ToString() + "   " + System.IO.Path.GetFileName(recents[i - 1]);
                this.ultraToolbarsManagerMain.Tools["Recent" + i.ToString()].SharedProps.ToolTipText = recents[i - 1];
                this.ultraToolbarsManagerMain.Tools["Recent" + i.ToString()].Tag = recents[i - 1];
                this.ultraToolbarsManagerMain.Tools["Recent" + i.ToString()].SharedProps.Visible = true;
            }
            for (; i < 10; i++)
            {
                this.ultraToolbarsManagerMain.Tools["Recent" + i.ToString()].SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Returns the form to an empty project. Every PLC is disposed, ignoring errors, and the
        /// list is cleared. Docking goes back on, reconnect-on-error off, and cascade/tile are
        /// disabled. It does not touch the file name, title or dirty flag.
        /// </summary>
        private void cleanEnvironment()
        {
            foreach (var item in this.ultraExplorerBarLeftSide.Groups[0].Items)
            {
                try
                {
                    ((RemotePLC)item.Tag).Dispose();
                }
                catch { }
                // Clearing the Tag drops the item's reference to the disposed PLC before the items
                // are removed.
                item.Tag = null;
            }
            this.ultraExplorerBarLeftSide.Groups[0].Items.Clear();

            ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["toolDockWindows"]).Checked = true;
            ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["ButtonReconnectOnError"]).Checked = false;

            this.ultraTabbedMdiManager1.Enabled = true;
            this.ultraToolbarsManagerMain.Tools["toolCascade"].SharedProps.Enabled = false;
            this.ultraToolbarsManagerMain.Tools["toolTileVertical"].SharedProps.Enabled = false;
            this.ultraToolbarsManagerMain.Tools["toolTileHorizontal"].SharedProps.Enabled = false;
        }

        #region Left Side Panel

        /// <summary>
        /// Creates a PLC, subscribes this form to its five events, adds it keyed by its ID, and
        /// makes it the checked item. The first PLC in the list also enables Remove and Run. The
        /// project is marked dirty.
        /// </summary>
        private RemotePLC prvAddPLC()
        {
            RemotePLC plc = new RemotePLC();
            plc.OnRemotePlcNameChanged += new RemotePLC.RemotePlcIdNameDelegate(remotePLC_OnRemotePlcNameChanged);
            plc.OnRemotePlcViewClosed += new RemotePLC.RemotePlcIdDelegate(remotePLC_OnRemotePlcViewClosed);
            plc.OnRemotePlcViewActivated += new RemotePLC.RemotePlcIdDelegate(remotePLC_OnRemotePlcViewActivated);
            plc.OnStop += new System.EventHandler(remotePLC_OnStop);
            plc.OnSetDirtyBit += new EventHandler(remotePLC_SetDirtyBit);

            var item = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem
            {
                Text = plc.Name,
                Tag = plc,
                Key = plc.ID
            };

            ultraExplorerBarLeftSide.Groups[0].Items.Add(item);
            // Checking the new item also makes it the target of the context menu and of Remove.
            ultraExplorerBarLeftSide.Groups[0].CheckedItem = item;


            if (ultraExplorerBarLeftSide.Groups[0].Items.Count == 1)
            {
                this.prvRemovePlcToolEnableState(true);
                ultraToolbarsManagerMain.Tools["toolRUN"].SharedProps.Enabled = true;
            }

            this.DirtyBit = true;

            return plc;

        }

        private void prvRemovePLC()
        {
            // Acts on the checked item, so one must be checked before this is called. The ID is
            // read first because the Tag is cleared before the item is removed by key.
            string id = ((RemotePLC)ultraExplorerBarLeftSide.Groups[0].CheckedItem.Tag).ID;
            ((RemotePLC)ultraExplorerBarLeftSide.Groups[0].CheckedItem.Tag).Dispose();

            ultraExplorerBarLeftSide.Groups[0].Items[id].Tag = null;
            ultraExplorerBarLeftSide.Groups[0].Items.RemoveAt(ultraExplorerBarLeftSide.Groups[0].Items[id].Index);

            // An empty list also disables Run, because there is nothing to connect.
            if (ultraExplorerBarLeftSide.Groups[0].Items.Count == 0)
            {
                //If The left side explorer bar is now empty, don't alow to remove PLCs anymore
                this.prvRemovePlcToolEnableState(false);
                ultraToolbarsManagerMain.Tools["toolRUN"].SharedProps.Enabled = false;
            }
            this.DirtyBit = true;

        }

        /// <summary>
        /// Makes the checked PLC the only default connection: it is set to true and every other PLC
        /// in the list to false. Items without a RemotePLC are skipped.
        /// </summary>
        private void prvSetAsDefaultPLC()
        {
            RemotePLC currentDefault = (RemotePLC)ultraExplorerBarLeftSide.Groups[0].CheckedItem.Tag;
            foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ulitem in ultraExplorerBarLeftSide.Groups[0].Items)
            {
                if (ulitem.Tag is RemotePLC)
                {
                    if (ulitem.Tag == currentDefault)
                    {
                        (ulitem.Tag as RemotePLC).IsDefaultConnection = true;
                    }
                    else
                    {
                        (ulitem.Tag as RemotePLC).IsDefaultConnection = false;
                    }
                }
            }
            this.DirtyBit = true;
        }

        private void prvRemovePlcToolEnableState(bool pState)
        {
            // Even when asked to enable, Remove stays disabled while online.
            this.ultraToolbarsManagerLeftSide.Tools["RemovePLC"].SharedProps.Enabled = pState && !_Online;
        }

        #endregion

        #region ToolStripMenu

        /// <summary>
        /// Goes online in two passes. The first clears the password on both the factory's shared
        /// channel and the PLC's own channel and applies the saved refresh interval. The second
        /// starts each view, so every view is configured before any of them runs.
        /// </summary>
        private void prvRun()
        {
            this._Online = true;
            int selectedValue = Settings.Default.AutoRefreshInterval;

            foreach (Form window in this.MdiChildren)
            {
                RemotePlcView plcWindow = (RemotePlcView)window;
                // The factory may not hold this channel, so the shared instance is updated only
                // when found. The PLC's own channel is cleared in every case.
                Channel channel = PLCFactory.GetChannel(plcWindow.RemotePLC.Channel);
                if (channel != null) channel.Password = string.Empty;
                plcWindow.RemotePLC.Channel.Password = string.Empty;
                plcWindow.remoteDisplay.SetAutoRefreshInterval(selectedValue);
            }

            foreach (Form window in this.MdiChildren)
            {
                RemotePlcView plcWindow = (RemotePlcView)window;

                plcWindow.Run();

            }

            this.prvOnlineEnableState();
        }

        /// <summary>
        /// Secure-mode start. It does not set _Online, which Load already set after connecting.
        /// Views are started one after another, each awaited before the next, and then the toolbar
        /// is refreshed.
        /// </summary>
        private async Task prvRunAsync()
        {
            int selectedValue = Settings.Default.AutoRefreshInterval;

            foreach (Form window in this.MdiChildren)
            {
                RemotePlcView plcWindow = (RemotePlcView)window;
                plcWindow.RemotePLC.Channel.Password = string.Empty;
                plcWindow.remoteDisplay.SetAutoRefreshInterval(selectedValue);
            }

            foreach (Form window in this.MdiChildren)
            {
                RemotePlcView plcWindow = (RemotePlcView)window;

                await plcWindow.RunAsync();

            }

            this.prvOnlineEnableState();
        }

        /// <summary>
        /// Goes offline. Both flags are set before the loop, so remotePLC_OnStop sees the new
        /// state. A view that reports it is no longer running has its channel offered for
        /// disconnection. The closing dialog is then shown modally.
        /// </summary>
        private void prvStop()
        {
            this._Online = false;
            isDisconnecting = true;
            // The loop variable's type makes each MDI child an implicit RemotePlcView cast.
            foreach (RemotePlcView window in this.MdiChildren)
            {

                window.Stop();
                if (!window.IsRunning)
                {
                    remotePLC_OnStop(window.RemotePLC.Channel, null);
                }

            }

            this.prvOnlineEnableState();

            // With no children, remotePLC_OnStop is never called, so the flag is cleared here.
            if (MdiChildren.Count() == 0) //If the previous foreach statement had no iteration
            {
                isDisconnecting = false;
            }

            // The dialog is given this form, which exposes IsDisconnecting, and it blocks until it
            // closes.
            var w = new ConnectionClosingView(this);
            w.ShowDialog();
        }

        internal bool IsDisconnecting()
        {
            return this.isDisconnecting;
        }

        /// <summary>
        /// Offers to save unsaved changes, and Cancel aborts. It then clears the project and starts
        /// an untitled one with a single PLC. That PLC leaves the new project dirty.
        /// </summary>
        private void prvNew()
        {
            if (this.m_DirtyBit)
            {
                string fileName = this.m_OpenedFileName;
                if (fileName == "")
                {
                    fileName = "untitled";
                }
                else
                {
                    fileName = System.IO.Path.GetFileName(this.m_OpenedFileName);
                }

                DialogResult result = MessageBox.Show("Do you want to save the changes made to \"" + fileName + "\" ?", "Remote Operator", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    this.prvSave(this.m_OpenedFileName);
                }
                else
                { }

                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            this.cleanEnvironment();
            this.Text = "untitled - Remote Operator";

            this.m_OpenedFileName = "";
            prvAddPLC();
            this.DirtyBit = true;
        }

        /// <summary>
        /// Returns true only when a project was loaded. The save prompt, the file dialog and load
        /// errors can each stop it before anything is cleared, leaving the current project intact.
        /// </summary>
        private bool prvOpen(string filePath)
        {
            ProjectSerialization ps;

            if (this.m_DirtyBit)
            {
                string fileName = this.m_OpenedFileName;
                if (fileName == "")
                {
                    fileName = "untitled";
                }
                else
                {
                    fileName = System.IO.Path.GetFileName(this.m_OpenedFileName);
                }

                DialogResult result = MessageBox.Show("Do you want to save the changes made to \"" + fileName + "\" ?", "Remote Operator", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    this.prvSave(this.m_OpenedFileName);
                }
                else
                { }

                if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }

            // An empty path, as from the Open tool, asks the user to choose a .ur2 file.
            if (filePath == "")
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Remote Access File (*.ur2)|*.ur2";
                if (dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return false;
                }
                filePath = dlg.FileName;
            }
            try
            {
                ps = ProjectSerialization.Load(filePath);
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show("The ur2 file you've tried to open does not exist", "Cannot open selected file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("The ur2 file you've tried to open seem to be corrupted", "Cannot open selected file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // Recorded as recent only after the file has loaded.
            RecentsManager.AddRecent(filePath);

            // Cleanup happens only after a successful load, so a failed open never drops the
            // current project.
            this.cleanEnvironment();

            ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["toolDockWindows"]).Checked = ps.DockEnabled;
            ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["ButtonReconnectOnError"]).Checked = ps.ReconnectOnError;

            // The loaded docking choice also decides whether the manual layout tools are enabled.
            this.ultraTabbedMdiManager1.Enabled = ps.DockEnabled;
            this.ultraToolbarsManagerMain.Tools["toolCascade"].SharedProps.Enabled = !ps.DockEnabled;
            this.ultraToolbarsManagerMain.Tools["toolTileVertical"].SharedProps.Enabled = !ps.DockEnabled;
            this.ultraToolbarsManagerMain.Tools["toolTileHorizontal"].SharedProps.Enabled = !ps.DockEnabled;

            // Deserialized PLCs have no subscribers yet, so the same five handlers as in prvAddPLC
            // are attached here.
            foreach (RemotePLC plc in ps.RemotePLCs)
            {
                plc.OnRemotePlcNameChanged += new RemotePLC.RemotePlcIdNameDelegate(remotePLC_OnRemotePlcNameChanged);
                plc.OnRemotePlcViewClosed += new RemotePLC.RemotePlcIdDelegate(remotePLC_OnRemotePlcViewClosed);
                plc.OnRemotePlcViewActivated += new RemotePLC.RemotePlcIdDelegate(remotePLC_OnRemotePlcViewActivated);
                plc.OnStop += new System.EventHandler(remotePLC_OnStop);
                plc.OnSetDirtyBit += new EventHandler(remotePLC_SetDirtyBit);

                var item = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem
                {
                    Key = plc.ID,
                    Text = plc.Name,
                    Tag = plc,
                    Checked = plc.IsDefaultConnection
                };
                ultraExplorerBarLeftSide.Groups[0].Items.Add(item);

                // Only PLCs saved with an open view are shown again, using the reconnect setting
                // just restored.
                if (plc.IsOpened)
                {
                    plc.Show(this, ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["ButtonReconnectOnError"]).Checked, !string.IsNullOrEmpty(this._secureConnectionURL));
                }
            }

            this.Text = System.IO.Path.GetFileName(filePath) + " - Remote Operator";

            this.m_OpenedFileName = filePath;
            // The reset comes after everything is rebuilt, so the freshly opened project starts
            // clean.
            this.DirtyBit = false;

            return true;
        }

        /// <summary>
        /// An empty name asks for a path first, and cancelling that dialog saves nothing. The PLCs
        /// are saved in list order, together with the docking and reconnect-on-error settings.
        /// </summary>
        private void prvSave(string fileName)
        {
            if (fileName == "")
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Remote Access File (*.ur2)|*.ur2";
                if (dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                fileName = dlg.FileName;
            }

            // The order of the explorer items becomes the order in the file, which prvOpen
            // restores.
            List<RemotePLC> lstPlc = new List<RemotePLC>();

            foreach (var item in ultraExplorerBarLeftSide.Groups[0].Items)
            {
                lstPlc.Add((RemotePLC)item.Tag);
            }

            //Create a ProjectSerialization instance
            ProjectSerialization pr =
                new ProjectSerialization()
                {
                    RemotePLCs = lstPlc,
                    DockEnabled = this.ultraTabbedMdiManager1.Enabled,
                    ReconnectOnError = ((StateButtonTool)(this.ultraToolbarsManagerMain.Tools["ButtonReconnectOnError"])).Checked
                };

            // The recents list and the title are updated only after Save returns, so an exception
            // here leaves them unchanged.
            pr.Save(fileName);
            RecentsManager.AddRecent(fileName);

            this.Text = System.IO.Path.GetFileName(fileName) + " - Remote Operator";

            this.m_OpenedFileName = fileName;
            this.DirtyBit = false;
        }

        /// <summary>
        /// Applies the online state to every tool. Exit stays enabled while online only in secure
        /// mode. Save follows the same offline-and-dirty rule as the DirtyBit setter. Remove also
        /// needs a checked item.
        /// </summary>
        private void prvOnlineEnableState()
        {
            ((StateButtonTool)this.ultraToolbarsManagerMain.Tools["toolRUN"]).Checked = _Online;
            this.ultraToolbarsManagerMain.Tools["toolRUN"].SharedProps.AppearancesLarge.Appearance.Image = _Online ? Resource.Stop : Resource.Run;
            this.ultraToolbarsManagerMain.Tools["toolRUN"].SharedProps.Caption = _Online ? "STOP" : "RUN";

            this.ultraToolbarsManagerMain.Tools["toolExit"].SharedProps.Enabled = !_Online || !string.IsNullOrEmpty(this._secureConnectionURL);

            this.ultraToolbarsManagerMain.Tools["toolNew"].SharedProps.Enabled = !_Online;
            this.ultraToolbarsManagerMain.Tools["toolOpen"].SharedProps.Enabled = !_Online;
            this.ultraToolbarsManagerMain.Tools["toolSaveAs"].SharedProps.Enabled = !_Online;
            this.ultraToolbarsManagerMain.Tools["toolSave"].SharedProps.Enabled = !_Online && this.m_DirtyBit;

            this.ultraToolbarsManagerLeftSide.Tools["AddPLC"].SharedProps.Enabled = !_Online;
            this.ultraToolbarsManagerLeftSide.Tools["RemovePLC"].SharedProps.Enabled = !_Online && this.ultraExplorerBarLeftSide.Groups[0].CheckedItem != null;
        }
        #endregion

        /// <summary>
        /// Runs on every layout pass. It gives the splash form this window as owner, ignoring any
        /// error, then activates this form and closes the splash.
        /// </summary>
        private void MainView_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                if (SplashScreen.SplashForm != null)
                    SplashScreen.SplashForm.Owner = this;
            }
            catch
            {
            }
            Activate();
            SplashScreen.CloseSplashScreen();
        }

        #endregion

    }
}
