/*
 * Drives the program's main window and PLC view the way a user would, by clicking toolbar tools,
 * while a timer from TestUtil.AnswerDialogs answers each modal form that the click opens. Each
 * click blocks inside the modal loop until its dialogs close, so the answering timer must be
 * started before the click and is disposed once the click returns. Handlers and test bodies share
 * local counters, since both run on the UI thread. Every test starts a MainView through
 * TestUtil.StartMainView and closes it in a finally block, along with any settings, files or
 * processes it created, so a failed assert leaves nothing open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Remote_Operator.Properties;
using Unitronics.ComDriver;
using Xunit;

namespace Remote_Operator.Tests
{
    /// <summary>The program's own windows as the main window and the views open them.</summary>
    public class WindowsTests
    {
        [Fact]
        public void StartupSettingsOpenTheChosenProjectAtTheNextStart()
        {
            // A Guid name keeps repeated runs from reusing an earlier project file.
            string project = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ur2");
            // The saved project has one opened PLC named "Chosen", so the second start must show
            // exactly that view (checked at 157).
            new ProjectSerialization { RemotePLCs = new List<RemotePLC> { new RemotePLC { Name = "Chosen", IsOpened = true } } }.Save(project);
            MainView main = TestUtil.StartMainView();
            try
            {
                // The handler answers the startup settings dialog by choosing the selected-project
                // option, entering the file and pressing OK.
                using (TestUtil.AnswerDialogs((form, text) =>
                {
                    TestUtil.Get<RadioButton>(form, "radioSelectedProject").Checked = true;
                    TestUtil.Get<TextBox>(form, "textBoxProject").Text = project;
                    TestUtil.Get<Button>(form, "buttonOK").PerformClick();
                }))
                {
                    TestUtil.Click(main, "ultraToolbarsManagerMain", "toolStartup");
                }
                TestUtil.Close(main);

                // Without reloading, the second window would see the in-memory value, and the test
                // could pass even if nothing was persisted.
                Settings.Default.Reload(); // what the next start reads
                main = TestUtil.StartMainView();
                Assert.StartsWith(Path.GetFileName(project) + " - Remote Operator", main.Text);
                Assert.Equal("Chosen", main.MdiChildren.Single().Text);
            }
            finally
            {
                // main is reassigned at 155, so this closes whichever window is current.
                TestUtil.Close(main);
                // Reset restores the defaults, so later tests do not start with the chosen
                // project.
                Settings.Default.Reset();
                File.Delete(project);
            }
        }

        [Fact]
        public void CommunicationSettingsReachTheStatusBarAndRefuseAMalformedAddress()
        {
            MainView main = TestUtil.StartMainView();
            try
            {
                var view = (RemotePlcView)main.MdiChildren.Single();
                int step = 0; // 1: malformed address sent, 2: its message closed, 3: good address sent
                using (TestUtil.AnswerDialogs((form, text) =>
                {
                    // Any modal form that is not CommunicationSettings is taken as the refusal
                    // message.
                    if (!(form is CommunicationSettings))
                    {
                        if (step == 1) step = 2;
                        form.Close();
                    }
                    else if (step == 0 || step == 2)
                    {
                        step++;
                        TestUtil.Get<ComboBox>(form, "comboChannel").SelectedIndex = 1;
                        TestUtil.Get<TextBox>(form, "textBoxIP").Text = step == 1 ? "127.0.0" : "127.0.0.1";
                        TestUtil.Get<TextBox>(form, "textBoxPort").Text = "20256";
                        TestUtil.Get<NumericUpDown>(form, "numericUnitID").Value = 5;
                        TestUtil.Get<TextBox>(form, "textBoxPlcName").Text = "PANEL";
                        // If the click ran inside the tick, its message would open before the
                        // handler returned; posting it lets a later tick see the message and move
                        // step from 1 to 2.
                        form.BeginInvoke(new Action(TestUtil.Get<Button>(form, "buttonOK").PerformClick)); // its message opens after this tick
                    }
                }))
                {
                    TestUtil.Click(view, "ultraToolbarsManager1", "toolCommunicationSettings");
                }
                // Exactly 3 proves one refusal round followed by one accepted address.
                Assert.Equal(3, step);
                // The status text is built from the values set at 186–189: address:port, unit ID
                // and PLC name in quotes.
                Assert.Equal("Ethernet (Call, TCP): 127.0.0.1:20256, Unit ID:5, PLC Name: 'PANEL'", TestUtil.Get<Control>(view, "ultraStatusBar1").Text);
                Assert.True(main.DirtyBit);
            }
            finally
            {
                TestUtil.Close(main);
            }
        }

        [Fact]
        public void FullScreenTakesTheDisplayAndEscapeGivesItBack()
        {
            MainView main = TestUtil.StartMainView();
            try
            {
                var view = (RemotePlcView)main.MdiChildren.Single();
                // The display's original parent is kept so the test can check that Escape returns
                // it there.
                Control display = view.getRemoteDisplay();
                Control home = display.Parent;
                TestUtil.Click(view, "ultraToolbarsManager1", "toolFullScreenMode");
                FullScreenModeView full = Application.OpenForms.OfType<FullScreenModeView>().Single();
                Assert.Same(full, display.Parent);
                // The exception label moves with the display.
                Assert.Same(full, view.getExceptionLabel().Parent);
                Assert.Equal(Screen.FromControl(view).Bounds, full.Bounds);

                // Escape pressed on the display reaches the window through KeyPreview.
                TestUtil.Call(display, "ProcessKeyMessage", Message.Create(display.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero));
                // The window closes through the message loop, so the test pumps until it is
                // disposed.
                Assert.True(TestUtil.Pump(() => full.IsDisposed));
                Assert.Same(home, display.Parent);
                Assert.Same(home, view.getExceptionLabel().Parent);
            }
            finally
            {
                TestUtil.Close(main);
            }
        }

        [Fact]
        public void CacheFileIsCreatedFromThePlcAndImported()
        {
            // The port is only probed here; nothing listens on it until the simulator starts at
            // 274.
            int port = TestUtil.FreePort();
            string urc = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".urc");
            // A successful creation also copies the file into the program's cache folder under
            // this name.
            string imported = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Kestrelsoft", "Remote Operator", "Resources", "Cache Files", Path.GetFileName(urc));
            MainView main = TestUtil.StartMainView();
            Process simulator = null;
            try
            {
                var view = (RemotePlcView)main.MdiChildren.Single();
                // Nothing listens on the port yet, so the first creation must fail.
                view.RemotePLC.Channel = new Ethernet("127.0.0.1", port, EthProtocol.TCP, 1, 2000);
                var results = new List<bool>();
                int messages = 0;
                // answered stops later ticks from posting a second creation for a creator that is
                // still open.
                Form answered = null;
                using (TestUtil.AnswerDialogs((form, text) =>
                {
                    var creator = form as urcFromPLCCreatorView;
                    if (creator == null)
                    {
                        messages++;
                        form.Close();
                    }
                    else if (creator != answered)
                    {
                        answered = creator;
                        // Deferring the call lets a failure's message reach a later tick, where it
                        // is counted in messages.
                        creator.BeginInvoke(new Action(() => // a failure's message opens after this tick
                        {
                            // The temp path is passed directly, so no file dialog is involved.
                            TestUtil.Call(creator, "createCacheFile", urc);
                            results.Add(creator.Success);
                            creator.Close();
                        }));
                    }
                }))
                {
                    // No PLC yet: the failure is shown and nothing is written.
                    TestUtil.Click(view, "ultraToolbarsManager1", "toolCreateCacheFile");
                    Assert.Equal(new[] { false }, results);
                    Assert.Equal(1, messages);
                    Assert.False(File.Exists(urc));

                    simulator = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcSimulator.exe") + "\" --name PANEL --port " + port)
                    { UseShellExecute = false, RedirectStandardOutput = true });
                    // ReadLine blocks until the simulator reports that it is listening, so the
                    // second click finds the port bound.
                    Assert.Contains("listening", simulator.StandardOutput.ReadLine());
                    TestUtil.Click(view, "ultraToolbarsManager1", "toolCreateCacheFile");
                }
                Assert.Equal(new[] { false, true }, results);
                // Still 1: the successful creation showed no message.
                Assert.Equal(1, messages);
                Assert.Contains("KEY F1", File.ReadAllText(urc));
                Assert.Equal(File.ReadAllText(urc), File.ReadAllText(imported));

                // Importing a file of a name already cached asks first: No keeps the cached file, Yes replaces it.
                string cached = File.ReadAllText(imported);
                // New contents that differ from the cached file make the outcome of each answer
                // visible.
                File.WriteAllText(urc, "KEY F9\n");
                // No comes first, so the cached file is shown to survive before Yes replaces it.
                foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
                {
                    int asked = 0;
                    using (TestUtil.AnswerDialogs((form, text) =>
                    {
                        // Only the file dialog is recognised by its combo box; every other form is
                        // the overwrite question.
                        if (form.Controls.OfType<ComboBox>().Any()) TestUtil.ChooseFile(form, urc); // the file dialog
                        else
                        {
                            asked++;
                            // DialogResult is set before closing, so the question returns this
                            // answer.
                            form.DialogResult = answer;
                            form.Close();
                        }
                    }))
                    {
                        TestUtil.Click(view, "ultraToolbarsManager1", "toolImportCacheFile");
                    }
                    // Each import asks exactly once.
                    Assert.Equal(1, asked);
                    Assert.Equal(answer == DialogResult.Yes ? "KEY F9\n" : cached, File.ReadAllText(imported));
                }
            }
            finally
            {
                TestUtil.Close(main);
                if (simulator != null) simulator.Kill();
                File.Delete(urc);
                File.Delete(imported);
            }
        }
    }
}
