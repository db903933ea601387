/*
 * The constructor copies Settings.Default into the controls, and updateEnabled disables what does
 * not apply. buttonOK_Click maps the controls back onto the settings and saves them; Cancel leaves
 * the settings untouched.
 */
using System;
using System.Windows.Forms;
using Remote_Operator.Properties;

namespace Remote_Operator
{
    /// <summary>
    /// Edits what MainView_Load does at the next start: which project it opens, and whether it runs
    /// it (and shows it full screen). OK saves the settings.
    /// </summary>
    public partial class StartupView : Form
    {
        /// <summary>
        /// Kept in user settings under the same name, with NewProject as the default.
        /// </summary>
        public enum ProjectLoadOption { NewProject, LastProject, SelectedProject }

        public StartupView()
        {
            InitializeComponent();
            this.radioNewProject.Checked = Settings.Default.ProjectLoadOption == ProjectLoadOption.NewProject;
            this.radioLastProject.Checked = Settings.Default.ProjectLoadOption == ProjectLoadOption.LastProject;
            this.radioSelectedProject.Checked = Settings.Default.ProjectLoadOption == ProjectLoadOption.SelectedProject;
            // The path is loaded even when it is disabled, so choosing "This project" again shows
            // the earlier path.
            this.textBoxProject.Text = Settings.Default.SelectedProjectToLoad;
            this.checkBoxAutoRun.Checked = Settings.Default.AutoRun;
            this.checkBoxFullScreen.Checked = Settings.Default.FullScreenMode;
            // Setting Checked raises CheckedChanged only when the value changes, so this direct
            // call sets the enabled state even when every box keeps its default.
            updateEnabled(null, EventArgs.Empty);
        }

        /// <summary>The project path is used only for a selected project; full screen only with AutoRun.</summary>
        private void updateEnabled(object sender, EventArgs e)
        {
            this.textBoxProject.Enabled = this.radioSelectedProject.Checked;
            this.buttonBrowse.Enabled = this.radioSelectedProject.Checked;
            // A disabled full-screen box keeps its checked state and is saved as it stands.
            this.checkBoxFullScreen.Enabled = this.checkBoxAutoRun.Checked;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Remote Operator Project (*.ur2)|*.ur2";
                // Opens the dialog at the current path.
                dialog.FileName = this.textBoxProject.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.textBoxProject.Text = dialog.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Falls back to NewProject when neither of the other two radios is checked.
            if (this.radioLastProject.Checked)
                Settings.Default.ProjectLoadOption = ProjectLoadOption.LastProject;
            else if (this.radioSelectedProject.Checked)
                Settings.Default.ProjectLoadOption = ProjectLoadOption.SelectedProject;
            else
                Settings.Default.ProjectLoadOption = ProjectLoadOption.NewProject;
            // The path is saved whatever option is chosen, so it survives a switch to another
            // option.
            Settings.Default.SelectedProjectToLoad = this.textBoxProject.Text;
            Settings.Default.AutoRun = this.checkBoxAutoRun.Checked;
            Settings.Default.FullScreenMode = this.checkBoxFullScreen.Checked;
            Settings.Default.Save();
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
