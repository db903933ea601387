namespace Remote_Operator
{
    partial class ConnectionClosingView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbClosing = new System.Windows.Forms.Label();
            this.timerCheck = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbClosing
            // 
            this.lbClosing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbClosing.Name = "lbClosing";
            this.lbClosing.TabIndex = 0;
            this.lbClosing.Text = "Closing connections…";
            this.lbClosing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerCheck
            // 
            this.timerCheck.Enabled = true;
            this.timerCheck.Interval = 100;
            this.timerCheck.Tick += new System.EventHandler(this.timerCheck_Tick);
            // 
            // ConnectionClosingView
            // 
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbClosing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConnectionClosingView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remote Operator";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbClosing;
        private System.Windows.Forms.Timer timerCheck;
    }
}
