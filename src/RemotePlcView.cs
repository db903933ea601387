/*
 * Runs one remote PLC view window. The toolbar edits the settings held in RemotePLC, copies each
 * change onto the remoteDisplay control and calls SetDirtyBit. Run or RunAsync start the display
 * and Stop halts it. Run, RunAsync, runWithListener and Stop switch one set of tools between a
 * running state (communication settings and cache file off, picture and full-screen tools on) and
 * an idle state. Failures show their message in lbException, and with ReconnectOnError a
 * one-second timer counts down from 5 and then connects again. Picture commands take the display
 * image and copy, save or print it, from both the toolbar and the display's context menu.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Remote_Operator
{
    public partial class RemotePlcView : Form
    {
        /// <summary>
        /// Set true only after remoteDisplay.Run returns without throwing. It is cleared on a
        /// connect failure, on a listener start failure and on every stop the display reports.
        /// IsRunning exposes it read-only.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// Source and destination of every setting the toolbar edits. It stays null under the
        /// parameterless constructor, which is why the Resize and Move handlers test it.
        /// </summary>
        public RemotePLC RemotePLC { get; set; }
        /// <summary>
        /// Read only when a failure or an exception stop happens. Turning it off does not halt a
        /// countdown that is already running; only Stop does that.
        /// </summary>
        public bool ReconnectOnError { get; set; }
        /// <summary>
        /// Raised from remoteDisplay_OnStop for every stop reason, with the PLC channel as sender
        /// and null event args. It is raised only while the display has a PLC with a channel.
        /// </summary>
        public event EventHandler OnStop;
        /// <summary>
        /// Set by the listener's closed event before the display is stopped. While it is set, a
        /// stop report shows no error and schedules no reconnect. remoteDisplay_OnStop clears it
        /// after each report.
        /// </summary>
        private bool listenerDisconnectionStop;
        /// <summary>
        /// The open full-screen window, or null. The FormClosed handler resets it, so each view has
        /// at most one such window at a time.
        /// </summary>
        private FullScreenModeView _fullScreenView;
        /// <summary>
        /// Drives the reconnect countdown. Its one-second interval and its Tick handler are set
        /// only in the parameterized constructor.
        /// </summary>
        private System.Windows.Forms.Timer _reconnectOnErrorTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Seconds left before a reconnect. Each tick shows the value and lowers it, and the tick
        /// that finds it at 0 or below reconnects.
        /// </summary>
        private int _reconnectOnErrorCountdown;
        /// <summary>
        /// True when the view was opened for a URL connection. It hides the communication and
        /// cache-file tools and makes countdown reconnects use connectAndRunAsync instead of
        /// connectAndRun.
        /// </summary>
        private bool _isConnectionFromURL;
        /// <summary>
        /// Last failure message, used as the first line of the countdown text. Run and RunAsync
        /// reset it for non-listener channels.
        /// </summary>
        private string _error = string.Empty;

        #region constructor

        /// <summary>
        /// Designer path: RemotePLC stays null and the reconnect timer gets neither an interval nor
        /// a Tick handler.
        /// </summary>
        public RemotePlcView()
        {
            InitializeComponent();
        }

        public RemotePlcView(RemotePLC pPresenter, Size size, bool isConnectionFromURL)
        {
            InitializeComponent();
            // The picture and full-screen tools start disabled; Run, RunAsync or runWithListener
            // enable them and Stop disables them again.
            ultraToolbarsManager1.Tools["toolFullScreenMode"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["toolCopyPictureToClipboard"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["toolSavePictureToDisk"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["toolPrintPicture"].SharedProps.Enabled = false;

            Text = pPresenter.Name;
            RemotePLC = pPresenter;
            Size = size;
            // Each stored setting goes into its toolbar control here and into remoteDisplay below.
            // The fill methods fall back to their first entry when the stored value is not in
            // their list.
            setColorInColorPicker(RemotePLC.BackColor);
            fillInterpolationModeCombo(RemotePLC.InterpolationMode);
            fillAutoRefreshTimer(RemotePLC.AutoRefreshInterval);
            setViewModeCheckbox(RemotePLC.ViewMode);
            setUseCacheFile(RemotePLC.UseCacheFile);
            this.remoteDisplay.BackColor = RemotePLC.BackColor;
            this.remoteDisplay.InterpolationMode = RemotePLC.InterpolationMode;
            this.remoteDisplay.ViewMode = RemotePLC.ViewMode;
            this.remoteDisplay.UseCacheFile = RemotePLC.UseCacheFile;
            // Status bar shows the channel summary. The settings dialog handler and
            // updateComSettingsAsString rebuild it later.
            this.ultraStatusBar1.Text = getComSettingsAsString();
            this._reconnectOnErrorTimer.Interval = 1000;
            this._reconnectOnErrorTimer.Tick += _reconnectOnErrorTimer_Tick;
            _isConnectionFromURL = isConnectionFromURL;

            // These tools are hidden rather than disabled, so the Enabled switching in Run and
            // Stop never shows them again.
            if (_isConnectionFromURL)
            {
                setUiForRemoteSecureConnection();
            }
        }
        #endregion constructor

        /// <summary>
        /// Gives other types in the assembly access to the display control.
        /// </summary>
        internal Unitronics.RemoteOperator.RemoteDisplay getRemoteDisplay()
        {
            return this.remoteDisplay;
        }

        /// <summary>
        /// Gives other types in the assembly access to the error label that covers the display.
        /// </summary>
        internal Infragistics.Win.Misc.UltraLabel getExceptionLabel()
        {
            return this.lbException;
        }

        public bool IsRunning
        {
            get
            {
                return isRunning;
            }
        }

        private void setUiForRemoteSecureConnection()
        {
            this.ultraToolbarsManager1.Tools["toolCommunicationSettings"].SharedProps.Visible = false;
            this.ultraToolbarsManager1.Tools["toolCacheFile"].SharedProps.Visible = false;
        }

        /// <summary>
        /// Sets the Use Cache File checkmark only; remoteDisplay.UseCacheFile is set separately by
        /// the constructor and the click handler.
        /// </summary>
        private void setUseCacheFile(bool useCacheFile)
        {
            ((Infragistics.Win.UltraWinToolbars.StateButtonTool)this.ultraToolbarsManager1.Tools["toolUseCacheFile"]).Checked = useCacheFile;
        }

        /// <summary>
        /// KEYPAD checks Show Keys; any other view mode, SCREEN included, leaves it unchecked.
        /// </summary>
        private void setViewModeCheckbox(Unitronics.RemoteOperator.en_ViewMode viewMode)
        {
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolShowKeys = (Infragistics.Win.UltraWinToolbars.StateButtonTool)this.ultraToolbarsManager1.Tools["toolShowKeys"];

            if (viewMode == Unitronics.RemoteOperator.en_ViewMode.KEYPAD)
            {
                toolShowKeys.Checked = true;
            }
            else
            {
                toolShowKeys.Checked = false;
            }
        }

        private void setColorInColorPicker(Color backColor)
        {
            ((Infragistics.Win.UltraWinToolbars.PopupColorPickerTool)this.ultraToolbarsManager1.Tools["toolBackgroundColor"]).SelectedColor = backColor;
        }

        /// <summary>
        /// Rebuilds the list on every call, so repeated calls never duplicate entries. Example: a
        /// stored HighQualityBicubic matches index 6, while a mode outside the seven listed, such
        /// as Default, selects index 0, Nearest Neighbor.
        /// </summary>
        private void fillInterpolationModeCombo(System.Drawing.Drawing2D.InterpolationMode interploationMode)
        {
            Infragistics.Win.UltraWinToolbars.ComboBoxTool tool = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)this.ultraToolbarsManager1.Tools["toolInterpolationMode"];

            tool.ValueList.ValueListItems.Clear();
            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor, "Nearest Neighbor");

            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.Low, "Low");

            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.High, "High");

            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.Bilinear, "Bilinear");

            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear, "High Quality Bilinear");

            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.Bicubic, "Bicubic");

            tool.ValueList.ValueListItems.Add(System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic, "High Quality Bicubic");

            for (int i = 0; i < tool.ValueList.ValueListItems.Count; i++)
            {
                // DataValue holds the boxed enum added above, so casting it back compares exact
                // modes.
                if ((System.Drawing.Drawing2D.InterpolationMode)tool.ValueList.ValueListItems[i].DataValue == interploationMode)
                {
                    tool.SelectedIndex = i;
                    return;
                }
            }
            tool.SelectedIndex = 0;
        }

        /// <summary>
        /// Values are milliseconds: 0 means disabled, then 10000 to 60000 in steps of 10000,
        /// labelled in seconds. Example: 30000 selects index 3, "Every 30 Sec.", and 15000 matches
        /// nothing and falls back to index 0, "Disabled". This only selects an entry;
        /// timerAutoRefresh is started only in the toolAutoRefresh value-change handler.
        /// </summary>
        private void fillAutoRefreshTimer(int refreshInterval)
        {
            Infragistics.Win.UltraWinToolbars.ComboBoxTool tool = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)this.ultraToolbarsManager1.Tools["toolAutoRefresh"];

            tool.ValueList.ValueListItems.Clear();
            tool.ValueList.ValueListItems.Add(0, "Disabled");

            for (int i = 1; i <= 6; i++)
            {
                tool.ValueList.ValueListItems.Add(i * 10000, "Every " + (i * 10).ToString() + " Sec.");
            }

            for (int i = 0; i < tool.ValueList.ValueListItems.Count; i++)
            {
                // Unboxing to int holds because every DataValue in this list was added as an int.
                if ((int)tool.ValueList.ValueListItems[i].DataValue == refreshInterval)
                {
                    tool.SelectedIndex = i;
                    return;
                }
            }
            tool.SelectedIndex = 0;
        }

        /// <summary>
        /// Starting from a countdown of 5: ticks one to five show "Reconnecting in 5" down to "in
        /// 1" and leave the counter at 0. The sixth tick hides the label, stops the timer and the
        /// display, and connects again. Until the first tick, the label shows the bare error.
        /// </summary>
        private async void _reconnectOnErrorTimer_Tick(object sender, EventArgs e)
        {
            if (_reconnectOnErrorCountdown <= 0)
            {
                lbException.Visible = false;
                _reconnectOnErrorTimer.Stop();
                this.remoteDisplay.Stop();
                if (_isConnectionFromURL)
                {
                    await connectAndRunAsync();
                }
                else
                {
                    connectAndRun();
                }
            }
            else
            {
                // \r\n puts the countdown on a second line under the stored error.
                lbException.Text = string.Format("{0}\r\nReconnecting in {1} Seconds...", _error, _reconnectOnErrorCountdown);
            }
            // This also runs after a reconnect and leaves -1. The counter is read again only after
            // connectFailed or remoteDisplay_OnStop sets it back to 5 and restarts the timer.
            _reconnectOnErrorCountdown--;
        }

        /// <summary>
        /// Dispatches on the tool key strings given in the designer; any other key falls through
        /// the switch with no effect.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                #region communication settings
                case "toolCommunicationSettings":
                    {
                        // The dialog is filled from RemotePLC. On OK only the channel, unit ID,
                        // PLC name and ForceJazz are copied back, and the status bar is rebuilt
                        // from them.
                        CommunicationSettings comSettings = new CommunicationSettings(this.RemotePLC);

                        if (comSettings.ShowDialog() == DialogResult.OK)
                        {
                            Unitronics.ComDriver.PlcComConfig comConfiguration = comSettings.PlcComConfig;

                            RemotePLC.Channel = comConfiguration.Channel;
                            RemotePLC.NetworkID = comConfiguration.UnitID;
                            RemotePLC.PlcName = comConfiguration.PlcName;
                            RemotePLC.ForceJazz = comConfiguration.ForceJazz;
                            this.ultraStatusBar1.Text = getComSettingsAsString();

                            // RemotePLC is marked changed only when the dialog reports its own
                            // DirtyBit.
                            if (comSettings.DirtyBit)
                            {
                                RemotePLC.SetDirtyBit();
                            }
                        }
                    }
                    break;
                #endregion communication settings

                #region import cache files
                case "toolImportCacheFile":
                    {
                        importCacheFile();
                    }
                    break;
                #endregion import cache files

                #region create cache file
                case "toolCreateCacheFile":
                    {
                        createCacheFile();
                    }
                    break;
                #endregion create cache file

                #region use cache file
                case "toolUseCacheFile":
                    {
                        // The stored setting follows the button's Checked state, so the checkmark,
                        // RemotePLC and remoteDisplay stay in step.
                        RemotePLC.UseCacheFile = ((Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool).Checked;
                        this.remoteDisplay.UseCacheFile = RemotePLC.UseCacheFile;
                        RemotePLC.SetDirtyBit();
                    }
                    break;
                #endregion use cache file

                #region Show keys
                case "toolShowKeys":
                    {
                        // Checked maps to KEYPAD and unchecked to SCREEN, the reverse of the
                        // mapping in setViewModeCheckbox.
                        if (((Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool).Checked == true)
                        {
                            RemotePLC.ViewMode = Unitronics.RemoteOperator.en_ViewMode.KEYPAD;
                            this.remoteDisplay.ViewMode = RemotePLC.ViewMode;
                        }
                        else
                        {
                            RemotePLC.ViewMode = Unitronics.RemoteOperator.en_ViewMode.SCREEN;
                            this.remoteDisplay.ViewMode = RemotePLC.ViewMode;
                        }

                        RemotePLC.SetDirtyBit();
                    }
                    break;
                #endregion Show keys

                #region manual refresh
                case "toolManualRefresh":
                    {
                        // Same refresh as Ctrl+R in RemotePlcView_KeyUp and each timerAutoRefresh
                        // tick.
                        this.remoteDisplay.RefreshScreen();
                    }
                    break;
                #endregion manual refresh

                #region full screen mode
                case "toolFullScreenMode":
                    {
                        this.toggleFullScreenMode();
                    }
                    break;
                #endregion full screen mode

                #region copy to clipboard
                case "toolCopyPictureToClipboard":
                    {
                        // Captures the image without the keypad. A null image ends the handler
                        // with no message.
                        Bitmap bitmapToPrint = this.remoteDisplay.GetImage(showKeypad: false);

                        if (bitmapToPrint == null)
                        {
                            return;
                        }

                        try
                        {
                            // Clipboard failures, such as another process holding the clipboard,
                            // end up in the message box below instead of propagating.
                            Clipboard.SetImage(bitmapToPrint);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    break;
                #endregion

                #region save to disk
                case "toolSavePictureToDisk":
                    {
                        Bitmap bitmapToPrint = this.remoteDisplay.GetImage(showKeypad: false);

                        if (bitmapToPrint == null)
                        {
                            return;
                        }

                        try
                        {
                            SaveFileDialog ofd = new SaveFileDialog();

                            ofd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png";

                            // Cancel leaves the switch without saving anything.
                            if (ofd.ShowDialog(this) == DialogResult.Cancel)
                            {
                                break;
                            }

                            string fileName = ofd.FileName;

                            System.Drawing.Imaging.ImageFormat format;

                            // Matching ignores case through ToLower, so "Shot.PNG" saves as PNG,
                            // and ".jpeg" and ".jpg" both save as JPEG. Any other extension keeps
                            // the name and gets ".bmp" appended: "shot.gif" is written as BMP to
                            // "shot.gif.bmp".
                            switch (System.IO.Path.GetExtension(fileName).ToLower())
                            {
                                case ".bmp":
                                    format = System.Drawing.Imaging.ImageFormat.Bmp;
                                    break;
                                case ".jpeg":
                                case ".jpg":
                                    format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                    break;
                                case ".png":
                                    format = System.Drawing.Imaging.ImageFormat.Png;
                                    break;
                                default:
                                    format = System.Drawing.Imaging.ImageFormat.Bmp;
                                    fileName += ".bmp";
                                    break;
                            }

                            bitmapToPrint.Save(fileName, format);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    break;
                #endregion save to disk

                #region print picture
                case "toolPrintPicture":
                    {
                        Bitmap bitmapToPrint = this.remoteDisplay.GetImage(showKeypad: false);

                        if (bitmapToPrint == null)
                        {
                            return;
                        }

                        try
                        {
                            // The object is only constructed; any printing happens inside
                            // BitmapPrinter's constructor, and its exceptions reach the catch
                            // below.
                            BitmapPrinter p = new BitmapPrinter(bitmapToPrint);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    break;
                    #endregion print picture
            }
        }

        /// <summary>
        /// Opens a window when none is open and closes it otherwise. The FormClosed handler clears
        /// the field, so the next call opens a fresh window.
        /// </summary>
        internal void toggleFullScreenMode()
        {
            if (_fullScreenView == null)
            {
                _fullScreenView = new FullScreenModeView(this);
                _fullScreenView.BackColor = RemotePLC.BackColor;
                _fullScreenView.Show();
                // The handler unsubscribes itself and drops the reference, so a closed window is
                // not reused.
                _fullScreenView.FormClosed += _fullScreenView_FormClosed;
            }
            else
            {
                _fullScreenView.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches the form before the focused control.
        /// This key only closes full screen and never opens it.
        /// </summary>
        private void FullScreenEnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (_fullScreenView != null)
                {
                    _fullScreenView.Close();
                }
            }
        }

        /// <summary>
        /// Open-only counterpart of toggleFullScreenMode; it does nothing while a full-screen
        /// window exists.
        /// </summary>
        internal void showInFullScreen()
        {
            if (_fullScreenView == null)
            {
                _fullScreenView = new FullScreenModeView(this);
                _fullScreenView.BackColor = RemotePLC.BackColor;
                _fullScreenView.Show();
                _fullScreenView.FormClosed += _fullScreenView_FormClosed;
            }
        }

        private void _fullScreenView_FormClosed(object sender, FormClosedEventArgs e)
        {
            _fullScreenView.FormClosed -= _fullScreenView_FormClosed;
            _fullScreenView = null;
        }

        /// <summary>
        /// Each value change here writes the tool's new value to RemotePLC, passes it on to the
        /// display or the refresh timer, and flags RemotePLC dirty.
        /// </summary>
        private void ultraToolbarsManager1_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                #region background color center
                case "toolBackgroundColor":
                    {
                        RemotePLC.BackColor = ((Infragistics.Win.UltraWinToolbars.PopupColorPickerTool)e.Tool).SelectedColor;
                        this.remoteDisplay.BackColor = RemotePLC.BackColor;
                        RemotePLC.SetDirtyBit();
                    }
                    break;
                #endregion background color center

                #region interpolation mode
                case "toolInterpolationMode":
                    {
                        // Value is the DataValue of the selected item, the boxed InterpolationMode
                        // added by fillInterpolationModeCombo.
                        RemotePLC.InterpolationMode = (System.Drawing.Drawing2D.InterpolationMode)((Infragistics.Win.UltraWinToolbars.ComboBoxTool)e.Tool).Value;
                        this.remoteDisplay.InterpolationMode = RemotePLC.InterpolationMode;
                        RemotePLC.SetDirtyBit();
                    }
                    break;
                #endregion interpolation mode

                #region auto refresh
                case "toolAutoRefresh":
                    {
                        // Milliseconds from fillAutoRefreshTimer's list. Example: "Every 20 Sec."
                        // gives 20000, so the timer refreshes the screen every 20 s, and
                        // "Disabled" gives 0, which stops it.
                        RemotePLC.AutoRefreshInterval = (int)((Infragistics.Win.UltraWinToolbars.ComboBoxTool)e.Tool).Value;

                        if (RemotePLC.AutoRefreshInterval == 0)
                        {
                            timerAutoRefresh.Stop();
                        }
                        else
                        {
                            timerAutoRefresh.Interval = RemotePLC.AutoRefreshInterval;
                            timerAutoRefresh.Start();
                        }

                        // After saving, the Refresh popup that hosts this combo is closed.
                        RemotePLC.SetDirtyBit();
                        ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)this.ultraToolbarsManager1.Tools["toolRefresh"]).ClosePopup();
                    }
                    break;
                    #endregion auto refresh
            }
        }

        /// <summary>
        /// The first attempt never overwrites. Only a FileExists error brings up the prompt, and
        /// Yes retries with overwriteExistingFile set to true. Any other error from either attempt
        /// is shown in a message box.
        /// </summary>
        private void importCacheFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Both .ura and .urc files are offered.
            ofd.Filter = "PLC Cache Files (*.ura, *.urc)| *.ura;*.urc";

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                this.remoteDisplay.ImportCacheFile(filename: ofd.FileName, overwriteExistingFile: false, copyToCacheFolder: true);
            }
            catch (Unitronics.RemoteOperator.RemoteDisplayException ex)
            {
                if (ex.ErrorCode == Unitronics.RemoteOperator.eRemotePlcException.FileExists)
                {
                    if (MessageBox.Show("The file you are about to import already exists in the Cache files folder.\r\nDo you want to overwrite that file?", "File Overwrite", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        try
                        {
                            this.remoteDisplay.ImportCacheFile(filename: ofd.FileName, overwriteExistingFile: true, copyToCacheFolder: true);

                        }
                        catch (Exception ex1)
                        {
                            MessageBox.Show(ex1.Message);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The creator dialog gets the current channel, unit ID, PLC name and the display. On
        /// Success the created file is imported with overwrite on, so, unlike importCacheFile,
        /// there is no prompt for an existing copy.
        /// </summary>
        private void createCacheFile()
        {
            urcFromPLCCreatorView creatorView = new urcFromPLCCreatorView(RemotePLC.Channel, this.remoteDisplay, this.RemotePLC.NetworkID, this.RemotePLC.PlcName);

            try
            {
                creatorView.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Success is read even when ShowDialog threw and its message was shown.
            if (creatorView.Success)
            {
                try
                {
                    this.remoteDisplay.ImportCacheFile(filename: creatorView.CreatedCacheFilePath, overwriteExistingFile: true, copyToCacheFolder: true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Summarises the channel for the status bar; a channel of none of the three types yields
        /// an empty string. Example: a listener on port 20256 with unit ID 0 gives "Listener, Port:
        /// 20256, Unit ID:0". Serial and Ethernet add the PLC name, "undefined" when it is empty
        /// and quoted otherwise.
        /// </summary>
        private string getComSettingsAsString()
        {
            string plcComSettings = "";

            if (RemotePLC.Channel is Unitronics.ComDriver.Serial)
            {
                Unitronics.ComDriver.Serial ch = RemotePLC.Channel as Unitronics.ComDriver.Serial;

                // Any "BR" and "DB" is removed from the baud rate and data bits names before they
                // are shown.
                plcComSettings = "Serial: " + ch.PortName.ToString() + ", " + ch.BaudRate.ToString().Replace("BR", "") + ", (" + ch.DataBits.ToString().Replace("DB", "") + ", " + ch.Parity.ToString() + ", " + ch.StopBits.ToString() + "), Unit ID:" + RemotePLC.NetworkID.ToString() + ", PLC Name: ";
                if (RemotePLC.PlcName == "")
                    plcComSettings += "undefined";
                else
                    plcComSettings += "'" + RemotePLC.PlcName + "'";

            }
            else if (RemotePLC.Channel is Unitronics.ComDriver.Ethernet)
            {
                Unitronics.ComDriver.Ethernet et = RemotePLC.Channel as Unitronics.ComDriver.Ethernet;

                plcComSettings = "Ethernet (Call, " + et.Protocol.ToString() + "): " + et.RemoteIP + ":" + et.RemotePort.ToString() + ", Unit ID:" + RemotePLC.NetworkID.ToString() + ", PLC Name: ";
                if (RemotePLC.PlcName == "")
                    plcComSettings += "undefined";
                else
                    plcComSettings += "'" + RemotePLC.PlcName + "'";
            }
            else if (RemotePLC.Channel is Unitronics.ComDriver.EthernetListener)
            {
                Unitronics.ComDriver.EthernetListener listener = RemotePLC.Channel as Unitronics.ComDriver.EthernetListener;

                plcComSettings = "Listener, Port: " + listener.LocalPort.ToString() + ", Unit ID:" + RemotePLC.NetworkID.ToString();
            }

            return plcComSettings;
        }

        /// <summary>
        /// Listener channels skip the toolbar switch here because runWithListener does it itself,
        /// and they do not clear _error.
        /// </summary>
        public void Run()
        {
            if (RemotePLC.Channel is Unitronics.ComDriver.EthernetListener)
            {
                runWithListener();
            }
            else
            {
                _error = string.Empty;
                this.ultraToolbarsManager1.Tools["toolCommunicationSettings"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["toolCacheFile"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["toolFullScreenMode"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolCopyPictureToClipboard"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolSavePictureToDisk"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolPrintPicture"].SharedProps.Enabled = true;
                connectAndRun();
            }
        }

        /// <summary>
        /// Same steps as Run, but it awaits the connection. Connection failures are caught inside
        /// connectAndRunAsync and handled by connectFailed.
        /// </summary>
        public async Task RunAsync()
        {
            if (RemotePLC.Channel is Unitronics.ComDriver.EthernetListener)
            {
                runWithListener();
            }
            else
            {
                _error = string.Empty;
                this.ultraToolbarsManager1.Tools["toolCommunicationSettings"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["toolCacheFile"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["toolFullScreenMode"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolCopyPictureToClipboard"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolSavePictureToDisk"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolPrintPicture"].SharedProps.Enabled = true;
                await connectAndRunAsync();
            }
        }

        /// <summary>
        /// Does not start the display. It hooks the accepted and closed events and hands the
        /// listener to GetPLC; the display starts in listener_OnListenerConnectionAccepted.
        /// </summary>
        private void runWithListener()
        {
            try
            {
                this.ultraToolbarsManager1.Tools["toolCommunicationSettings"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["toolCacheFile"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["toolFullScreenMode"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolCopyPictureToClipboard"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolSavePictureToDisk"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["toolPrintPicture"].SharedProps.Enabled = true;

                // A listener already registered for the same local port is reused; otherwise the
                // channel on RemotePLC is used. Stop finds it the same way, so it unhooks the same
                // instance.
                Unitronics.ComDriver.EthernetListener lst = Unitronics.ComDriver.PLCFactory.GetChannel((RemotePLC.Channel as Unitronics.ComDriver.EthernetListener).LocalPort);

                if (lst == null)
                {
                    lst = RemotePLC.Channel as Unitronics.ComDriver.EthernetListener;
                }

                lst.OnListenerConnectionAccepted += new Unitronics.ComDriver.EthernetListener.ListenerConnectionAcceptedDelegate(listener_OnListenerConnectionAccepted);
                lst.OnListenerConnectionClosed += new Unitronics.ComDriver.EthernetListener.ListenerConnectionClosedDelegate(listener_OnListenerConnectionClosed);

                Unitronics.ComDriver.PLCFactory.GetPLC(lst);
            }
            catch (Unitronics.ComDriver.ComDriveExceptions ex)
            {
                // Errors here show in lbException but never schedule a reconnect, unlike
                // connectFailed.
                isRunning = false;
                lbException.Visible = true;
                lbException.Text = ex.Message;
            }
            catch (Exception ex)
            {
                isRunning = false;
                lbException.Visible = true;
                lbException.Text = ex.Message;
            }
        }

        /// <summary>
        /// Connects to the PLC (or reuses the open channel) and starts the display. A failure shows its
        /// message and, with Reconnect On Error, starts the countdown.
        /// </summary>
        private void connectAndRun()
        {
            try
            {
                remoteDisplay.Plc = RemotePLC.PLC;
                remoteDisplay.Run();
                isRunning = true;
                // The dock panes are unpinned once the display runs; Stop pins them back with
                // PinAll.
                ultraDockManager1.UnpinAll();
            }
            catch (Exception ex)
            {
                connectFailed(ex);
            }
        }

        /// <summary>
        /// As connectAndRun, without blocking the window while connecting. The toolbar is already in
        /// running state: RunAsync switches it, and only Stop switches it back (and stops the countdown).
        /// </summary>
        private async Task connectAndRunAsync()
        {
            try
            {
                // The PLC is obtained without blocking the UI thread, and the display starts only
                // after it arrives.
                remoteDisplay.Plc = await RemotePLC.GetPLCAsync();
                remoteDisplay.Run();
                isRunning = true;
                ultraDockManager1.UnpinAll();
            }
            catch (Exception ex)
            {
                connectFailed(ex);
            }
        }

        /// <summary>
        /// Shows the error as remoteDisplay_OnStop does, kept in _error for the countdown text.
        /// </summary>
        private void connectFailed(Exception ex)
        {
            isRunning = false;
            lbException.Visible = true;
            lbException.Text = ex.Message;
            _error = ex.Message;

            if (ReconnectOnError)
            {
                // Started once this message is done, so that a failed reconnect's countdown also
                // starts at 5: _reconnectOnErrorTimer_Tick counts down after its reconnect call.
                BeginInvoke(new Action(() =>
                {
                    if (!lbException.Visible) return; // Stop came in between
                    _reconnectOnErrorCountdown = 5;
                    _reconnectOnErrorTimer.Start();
                }));
            }
        }

        /// <summary>
        /// Order matters. The reconnect timer stops first, so no countdown tick can reconnect after
        /// the display has stopped. Hiding lbException at the end also cancels a restart that
        /// connectFailed posted but that has not yet run.
        /// </summary>
        public void Stop()
        {
            this._reconnectOnErrorTimer.Stop();
            this.remoteDisplay.Stop();

            if (RemotePLC.Channel is Unitronics.ComDriver.EthernetListener)
            {
                Unitronics.ComDriver.EthernetListener lst = Unitronics.ComDriver.PLCFactory.GetChannel((RemotePLC.Channel as Unitronics.ComDriver.EthernetListener).LocalPort);

                if (lst == null)
                {
                    lst = RemotePLC.Channel as Unitronics.ComDriver.EthernetListener;
                }

                // Removing a freshly built delegate works because delegate equality compares
                // target and method, so it matches the one added in runWithListener.
                lst.OnListenerConnectionAccepted -= new Unitronics.ComDriver.EthernetListener.ListenerConnectionAcceptedDelegate(listener_OnListenerConnectionAccepted);
                lst.OnListenerConnectionClosed -= new Unitronics.ComDriver.EthernetListener.ListenerConnectionClosedDelegate(listener_OnListenerConnectionClosed);
                lst.Disconnect();
            }

            // Switches the tools back to the idle state that runWithListener and the Run methods
            // left.
            this.ultraToolbarsManager1.Tools["toolCommunicationSettings"].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools["toolCacheFile"].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools["toolFullScreenMode"].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools["toolCopyPictureToClipboard"].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools["toolSavePictureToDisk"].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools["toolPrintPicture"].SharedProps.Enabled = false;
            remoteDisplay.BackgroundImage = null;
            lbException.Visible = false;
            ultraDockManager1.PinAll();
        }

        /// <summary>
        /// Sets the window title to the current RemotePLC.Name.
        /// </summary>
        public void Rename()
        {
            this.Text = RemotePLC.Name;
        }

        /// <summary>
        /// Every stop clears isRunning. Errors are shown only for EXCEPTION_ON_CLOSE stops that did
        /// not follow a listener disconnect.
        /// </summary>
        private void remoteDisplay_OnStop(object Sender, Unitronics.RemoteOperator.RemoteDisplayStopEventArgs e)
        {
            isRunning = false;

            if (remoteDisplay.Plc != null && remoteDisplay.Plc.PLCChannel != null && OnStop != null)
            {
                OnStop(remoteDisplay.Plc.PLCChannel, null);
            }

            if (e.StopReason == Unitronics.RemoteOperator.StopReason.EXCEPTION_ON_CLOSE)
            {
                if (!listenerDisconnectionStop)
                {
                    // All three branches do the same: show the message and keep it in _error for
                    // the countdown text.
                    switch (e.Exception.GetType().Name)
                    {
                        case "ComDriveExceptions":
                            lbException.Visible = true;
                            lbException.Text = e.Exception.Message;
                            _error = e.Exception.Message;
                            break;
                        case "RemoteDisplayException":
                            lbException.Visible = true;
                            lbException.Text = e.Exception.Message;
                            _error = e.Exception.Message;
                            break;
                        default:
                            lbException.Visible = true;
                            lbException.Text = e.Exception.Message;
                            _error = e.Exception.Message;
                            break;
                    }

                    // Starts the countdown directly at 5, without the BeginInvoke that
                    // connectFailed uses.
                    if (ReconnectOnError)
                    {
                        _reconnectOnErrorCountdown = 5;
                        _reconnectOnErrorTimer.Start();
                    }
                }
            }

            // Cleared on every stop report, so the flag covers only the stop that follows one
            // disconnect.
            listenerDisconnectionStop = false;
        }

        /// <summary>
        /// Context-menu version of the three picture tools. It dispatches on the menu item Name set
        /// in the designer, so renaming an item drops its case.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Bitmap bitmapToPrint = this.remoteDisplay.GetImage(showKeypad: false);

            if (bitmapToPrint == null)
            {
                return;
            }

            try
            {
                // The menu is closed before any dialog opens.
                this.contextMenuStrip1.Close();

                switch (e.ClickedItem.Name)
                {
                    case "copyPictureToClipboardToolStripMenuItem":
                        {
                            Clipboard.SetImage(bitmapToPrint);
                        }
                        break;
                    case "savePicutreToDiskToolStripMenuItem":
                        {
                            SaveFileDialog ofd = new SaveFileDialog();
                            ofd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png";

                            // Cancel here returns from the whole handler.
                            if (ofd.ShowDialog(this) == DialogResult.Cancel)
                            {
                                return;
                            }

                            string fileName = ofd.FileName;

                            System.Drawing.Imaging.ImageFormat format;

                            // Same extension mapping as the toolbar save: unknown extensions get
                            // ".bmp" appended and are saved as BMP.
                            switch (System.IO.Path.GetExtension(fileName).ToLower())
                            {
                                case ".bmp":
                                    format = System.Drawing.Imaging.ImageFormat.Bmp;
                                    break;
                                case ".jpeg":
                                case ".jpg":
                                    format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                    break;
                                case ".png":
                                    format = System.Drawing.Imaging.ImageFormat.Png;
                                    break;
                                default:
                                    format = System.Drawing.Imaging.ImageFormat.Bmp;
                                    fileName += ".bmp";
                                    break;
                            }

                            bitmapToPrint.Save(fileName, format);
                        }
                        break;
                    case "printPictureToolStripMenuItem":
                        {
                            BitmapPrinter p = new BitmapPrinter(bitmapToPrint);

                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A change of size or position counts as a settings change. The null test covers the
        /// parameterless constructor, which never sets RemotePLC.
        /// </summary>
        private void RemotePlcView_Resize(object sender, EventArgs e)
        {
            if (this.RemotePLC != null)
            {
                RemotePLC.SetDirtyBit();
            }
        }

        private void RemotePlcView_Move(object sender, EventArgs e)
        {
            if (this.RemotePLC != null)
            {
                RemotePLC.SetDirtyBit();
            }
        }

        private void RemotePlcView_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts on key release. KeyPreview lets it work whichever child control has focus.
            if (e.Control && e.KeyCode == Keys.R)
            {
                this.remoteDisplay.RefreshScreen();
            }
        }

        /// <summary>
        /// Ticks only after the auto-refresh value handler has started the timer, at the
        /// millisecond interval chosen in that combo.
        /// </summary>
        private void timerAutoRefresh_Tick(object sender, EventArgs e)
        {
            this.remoteDisplay.RefreshScreen();
        }

        /// <summary>
        /// The start goes through UpdateUI, so the display is driven on the UI thread whichever
        /// thread raises the event. The display is given RemotePLC.PLC; plcFromListener is not
        /// used.
        /// </summary>
        private void listener_OnListenerConnectionAccepted(Unitronics.ComDriver.PLC plcFromListener)
        {
            MethodInvoker methodInvokerDelegate = delegate ()
            {
                remoteDisplay.Plc = RemotePLC.PLC;
                remoteDisplay.Run();
                isRunning = true;
                ultraDockManager1.UnpinAll();
            };

            UpdateUI(methodInvokerDelegate);
        }

        private void listener_OnListenerConnectionClosed(Unitronics.ComDriver.EthernetListener ethernetListener)
        {
            // Set on the raising thread before the UI work, so it is already true when the display
            // stop below is reported.
            listenerDisconnectionStop = true;

            MethodInvoker methodInvokerDelegate = delegate ()
            {
                remoteDisplay.Stop();
                lbException.Visible = false;
            };

            UpdateUI(methodInvokerDelegate);// pass it to UpdateUI
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has run the delegate; on the UI
        /// thread the delegate runs directly.
        /// </summary>
        protected void UpdateUI(MethodInvoker uiDelegate)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(uiDelegate);
            }
            else
            {
                uiDelegate();
            }
        }

        internal void updateComSettingsAsString()
        {
            // Rebuilds the status bar text from the current RemotePLC channel settings.
            this.ultraStatusBar1.Text = getComSettingsAsString();
        }

        /// <summary>
        /// Moves the combo and the display to the given mode without writing RemotePLC or setting
        /// its dirty bit. A mode outside the seven listed leaves the combo index as it was but
        /// still reaches the display.
        /// </summary>
        internal void UpdateInterpolationMode(System.Drawing.Drawing2D.InterpolationMode interpolationMode)
        {
            Infragistics.Win.UltraWinToolbars.ComboBoxTool tool = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)this.ultraToolbarsManager1.Tools["toolInterpolationMode"];
            tool.ValueList.SelectedItem = interpolationMode;

            for (int i = 0; i < tool.ValueList.ValueListItems.Count; i++)
            {
                if ((System.Drawing.Drawing2D.InterpolationMode)tool.ValueList.ValueListItems[i].DataValue == interpolationMode)
                {
                    tool.SelectedIndex = i;
                    break;
                }
            }

            remoteDisplay.InterpolationMode = interpolationMode;
        }
    }
}
