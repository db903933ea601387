using System;
using System.Windows.Forms;

namespace Remote_Operator
{
    /// <summary>
    /// The modal "Closing connections…" box STOP shows. It polls the main window and closes itself
    /// once no connection is still being taken down.
    /// </summary>
    public partial class ConnectionClosingView : Form
    {
        private readonly MainView _mainView;

        public ConnectionClosingView(MainView mainView)
        {
            InitializeComponent();
            _mainView = mainView;
        }

        private void timerCheck_Tick(object sender, EventArgs e)
        {
            if (!_mainView.IsDisconnecting())
            {
                timerCheck.Stop();
                Close();
            }
        }
    }
}
