using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Collections;
using Remote_Operator.RemoteConnectionManager;

namespace Remote_Operator
{
    public class MyCreationFilter : IUIElementCreationFilter
    {
        public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
            if (parent is RibbonCaptionAreaUIElement)
            {
                // Walks the child list by index and removes only the first quick-customize element
                // it finds, then returns at once so the loop never continues over a list that has
                // shifted.
                for (int i = 0; i < ((ArrayList)parent.ChildElements).Count; i++)
                {
                    if (parent.ChildElements[i] is QatQuickCustomizeToolUIElement)
                    {
                        ((ArrayList)parent.ChildElements).RemoveAt(i);
                        return;
                    }
                }

            }
        }

        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            // Returning false lets the ribbon build its child elements as usual; the filter only
            // prunes them afterwards.
            return false;
        }
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string connectionFile = "";
            bool? rdpVncMode = null;
            bool? autorun = null;
            string remoteConnectionURL = null;

            foreach (string arg in args)
            {
                // Splits on every '=', so only an argument with exactly one '=' reaches the switch
                // branch. For example, /o=a=b.xml yields three parts and is skipped.
                string[] argPair = arg.Split(new string[] { "=" }, StringSplitOptions.None);

                // URL arguments are checked before switches. An invalid URL is dropped silently,
                // and a later valid URL replaces an earlier one.
                if (arg.StartsWith("remote-operator://", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (ConnectionManager.IsURLValid(arg))
                        remoteConnectionURL = arg;
                }
                else if (argPair.Length == 2)
                {
                    // Switch names compare case-insensitively, and unknown switches are ignored.
                    if (argPair[0].ToLower().Equals("/u"))
                    {
                        // App uninstall
                        string system32folderLocation = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        string productCode = argPair[1];

                        System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo();
                        proc.FileName = system32folderLocation + Path.DirectorySeparatorChar + @"msiexec.exe";
                        // Quotes are stripped from the product code before it is wrapped in
                        // quotes, so msiexec always receives it as a single argument.
                        proc.Arguments = @"/x """ + productCode.Replace("\"", "") + @"""";
                        System.Diagnostics.Process.Start(proc);

                        // Returning here means no form or message loop is started after the
                        // uninstaller is launched.
                        System.Windows.Forms.Application.Exit();
                        return;
                    }
                    else
                    if (argPair[0].ToLower().Equals("/o"))
                    {
                        connectionFile = argPair[1];
                    }
                    else
                    if (argPair[0].ToLower().Equals("/vncmode"))
                    {
                        try
                        {
                            // A value that Boolean.Parse rejects, such as 'yes', leaves the flag
                            // null instead of stopping startup.
                            rdpVncMode = Boolean.Parse(argPair[1]);
                        }
                        catch { }
                    }
                    else
                    if (argPair[0].ToLower().Equals("/autorun"))
                    {
                        try
                        {
                            autorun = Boolean.Parse(argPair[1]);
                        }
                        catch { }
                    }
                }
            }

            // Only an explicit true changes the stored setting; /vncmode=false leaves the saved
            // value as it is.
            if (rdpVncMode.HasValue && rdpVncMode.Value == true)
            {
                Properties.Settings.Default.RdpVncMode = true;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SplashScreen.ShowSplashScreen("Remote Operator  " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // When both a URL and /o= are given, the URL wins, and the file and autorun flag go
            // unused.
            if (string.IsNullOrEmpty(remoteConnectionURL))
            Application.Run(new MainView(connectionFile, autorun));
            else
            Application.Run(new MainView(remoteConnectionURL));


        }
    }
}
