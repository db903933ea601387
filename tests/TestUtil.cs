using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace Remote_Operator.Tests
{
    /// <summary>Helpers the UI tests share: pumping the message loop, reaching private members, free ports.</summary>
    static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Runs the Windows Forms message loop until the condition holds; false on time-out.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            var m = type.GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Shows a main window as the program starts it and waits for its PLC views. Under Mono the
        /// first start in a new HOME says that folder permissions could not be set; that is closed.
        /// </summary>
        public static MainView StartMainView()
        {
            var main = new MainView("", false);
            using (AnswerDialogs((form, text) => form.Close()))
            {
                main.Show();
                if (!Pump(() => main.MdiChildren.Length == 1)) throw new TimeoutException("no PLC view");
            }
            return main;
        }

        /// <summary>Closes a main window without the question about saving.</summary>
        public static void Close(MainView main)
        {
            main.DirtyBit = false;
            main.Close();
            main.Dispose();
        }

        /// <summary>Clicks a tool of a toolbars manager the way its toolbar item does.</summary>
        public static void Click(Form form, string manager, string key)
        {
            Call(Get<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, manager).Tools[key], "OnItemClick");
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Answers every modal form (message boxes, dialogs) that opens while the returned timer runs:
        /// handler gets the form and the text of its labels, and closes it.
        /// </summary>
        public static Timer AnswerDialogs(Action<Form, string> handler)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible)
                        handler(f, string.Join("\n", Texts(f)));
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers Mono's open or save dialog with a file, as typing its name and pressing the button does.</summary>
        public static void ChooseFile(Form dialog, string file)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        static System.Collections.Generic.IEnumerable<string> Texts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Label) yield return child.Text;
                foreach (var t in Texts(child)) yield return t;
            }
        }
    }
}
