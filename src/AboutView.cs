using System.Reflection;
using System.Windows.Forms;

namespace Remote_Operator
{
    /// <summary>
    /// The program's name, version and copyright, read from this assembly's attributes.
    /// </summary>
    public partial class AboutView : Form
    {
        public AboutView()
        {
            InitializeComponent();
            Assembly assembly = typeof(AboutView).Assembly;
            this.lbName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            this.lbVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.lbCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }
    }
}
