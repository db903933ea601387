using System;
using System.Windows.Forms;
using Unitronics.ComDriver;
using Unitronics.RemoteOperator;

namespace Remote_Operator
{
    /// <summary>
    /// Creates a .urc cache file from the PLC: asks where to save it, reads the PLC through the
    /// driver and lets the display write the file. Success and CreatedCacheFilePath tell the caller.
    /// </summary>
    public partial class urcFromPLCCreatorView : Form
    {
        private readonly Channel _channel;
        private readonly RemoteDisplay _remoteDisplay;
        private readonly int _networkId;
        private readonly string _plcName;

        public bool Success { get; private set; }
        public string CreatedCacheFilePath { get; private set; }

        public urcFromPLCCreatorView(Channel channel, RemoteDisplay remoteDisplay, int networkId, string plcName)
        {
            InitializeComponent();
            _channel = channel;
            _remoteDisplay = remoteDisplay;
            _networkId = networkId;
            _plcName = plcName;
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Cache File (*.urc)|*.urc";
                // Cancelling the save dialog reads nothing and leaves this form open.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    createCacheFile(dialog.FileName);
            }
        }

        private void createCacheFile(string path)
        {
            // The read runs on the UI thread. Refresh paints the status and the wait cursor before
            // it blocks.
            this.lbStatus.Text = "Reading from the PLC...";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            try
            {
                PLC plc = PLCFactory.GetPLC(_channel, _networkId, _plcName, false);
                _remoteDisplay.CreateCacheFile(plc, path);
                // Set only after the file is written. On failure Success stays false and the
                // dialog stays open so the user can try again.
                CreatedCacheFilePath = path;
                Success = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.lbStatus.Text = "The cache file was not created.";
                MessageBox.Show(ex.Message, "Create Cache File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restored whether or not the read succeeded.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
