using System.Windows.Forms;

namespace Remote_Operator
{
    /// <summary>
    /// A borderless, maximised window that borrows a view's display and error label, and gives them
    /// back to their old place when it closes. Escape closes it.
    /// </summary>
    public partial class FullScreenModeView : Form
    {
        private readonly Control _display;
        private readonly Control _label;
        private readonly Control _parent;
        private readonly int _displayIndex;
        private readonly int _labelIndex;

        public FullScreenModeView(RemotePlcView view)
        {
            InitializeComponent();
            _display = view.getRemoteDisplay();
            _label = view.getExceptionLabel();
            _parent = _display.Parent;
            _displayIndex = _parent.Controls.GetChildIndex(_display);
            _labelIndex = _parent.Controls.GetChildIndex(_label);
            this.Controls.Add(_label);
            this.Controls.Add(_display);
            // Maximized alone needs a window manager, which an X server may lack.
            this.Bounds = Screen.FromControl(view).Bounds;
        }

        private void FullScreenModeView_FormClosed(object sender, FormClosedEventArgs e)
        {
            _parent.Controls.Add(_label);
            _parent.Controls.Add(_display);
            _parent.Controls.SetChildIndex(_label, _labelIndex);
            _parent.Controls.SetChildIndex(_display, _displayIndex);
        }

        private void FullScreenModeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
