namespace Remote_Operator
{
    partial class StartupView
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
            this.groupBoxProject = new System.Windows.Forms.GroupBox();
            this.radioNewProject = new System.Windows.Forms.RadioButton();
            this.radioLastProject = new System.Windows.Forms.RadioButton();
            this.radioSelectedProject = new System.Windows.Forms.RadioButton();
            this.textBoxProject = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxProject
            // 
            this.groupBoxProject.Controls.Add(this.radioNewProject);
            this.groupBoxProject.Controls.Add(this.radioLastProject);
            this.groupBoxProject.Controls.Add(this.radioSelectedProject);
            this.groupBoxProject.Controls.Add(this.textBoxProject);
            this.groupBoxProject.Controls.Add(this.buttonBrowse);
            this.groupBoxProject.Location = new System.Drawing.Point(12, 12);
            this.groupBoxProject.Name = "groupBoxProject";
            this.groupBoxProject.Size = new System.Drawing.Size(400, 130);
            this.groupBoxProject.TabIndex = 0;
            this.groupBoxProject.TabStop = false;
            this.groupBoxProject.Text = "On start-up open";
            // 
            // radioNewProject
            // 
            this.radioNewProject.AutoSize = true;
            this.radioNewProject.Location = new System.Drawing.Point(15, 22);
            this.radioNewProject.Name = "radioNewProject";
            this.radioNewProject.Size = new System.Drawing.Size(100, 17);
            this.radioNewProject.TabIndex = 0;
            this.radioNewProject.Text = "A new project";
            this.radioNewProject.UseVisualStyleBackColor = true;
            this.radioNewProject.CheckedChanged += new System.EventHandler(this.updateEnabled);
            // 
            // radioLastProject
            // 
            this.radioLastProject.AutoSize = true;
            this.radioLastProject.Location = new System.Drawing.Point(15, 46);
            this.radioLastProject.Name = "radioLastProject";
            this.radioLastProject.Size = new System.Drawing.Size(100, 17);
            this.radioLastProject.TabIndex = 1;
            this.radioLastProject.Text = "The last project";
            this.radioLastProject.UseVisualStyleBackColor = true;
            this.radioLastProject.CheckedChanged += new System.EventHandler(this.updateEnabled);
            // 
            // radioSelectedProject
            // 
            this.radioSelectedProject.AutoSize = true;
            this.radioSelectedProject.Location = new System.Drawing.Point(15, 70);
            this.radioSelectedProject.Name = "radioSelectedProject";
            this.radioSelectedProject.Size = new System.Drawing.Size(100, 17);
            this.radioSelectedProject.TabIndex = 2;
            this.radioSelectedProject.Text = "This project:";
            this.radioSelectedProject.UseVisualStyleBackColor = true;
            this.radioSelectedProject.CheckedChanged += new System.EventHandler(this.updateEnabled);
            // 
            // textBoxProject
            // 
            this.textBoxProject.Location = new System.Drawing.Point(33, 95);
            this.textBoxProject.Name = "textBoxProject";
            this.textBoxProject.Size = new System.Drawing.Size(275, 20);
            this.textBoxProject.TabIndex = 3;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(314, 93);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 24);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(27, 155);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(150, 17);
            this.checkBoxAutoRun.TabIndex = 1;
            this.checkBoxAutoRun.Text = "Run the project when opened";
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxAutoRun.CheckedChanged += new System.EventHandler(this.updateEnabled);
            // 
            // checkBoxFullScreen
            // 
            this.checkBoxFullScreen.AutoSize = true;
            this.checkBoxFullScreen.Location = new System.Drawing.Point(45, 180);
            this.checkBoxFullScreen.Name = "checkBoxFullScreen";
            this.checkBoxFullScreen.Size = new System.Drawing.Size(150, 17);
            this.checkBoxFullScreen.TabIndex = 2;
            this.checkBoxFullScreen.Text = "Show the default PLC in full screen";
            this.checkBoxFullScreen.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(256, 215);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(337, 215);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // StartupView
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 252);
            this.Controls.Add(this.groupBoxProject);
            this.Controls.Add(this.checkBoxAutoRun);
            this.Controls.Add(this.checkBoxFullScreen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartupView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Startup Settings";
            this.groupBoxProject.ResumeLayout(false);
            this.groupBoxProject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxProject;
        private System.Windows.Forms.RadioButton radioNewProject;
        private System.Windows.Forms.RadioButton radioLastProject;
        private System.Windows.Forms.RadioButton radioSelectedProject;
        private System.Windows.Forms.TextBox textBoxProject;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.CheckBox checkBoxAutoRun;
        private System.Windows.Forms.CheckBox checkBoxFullScreen;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
