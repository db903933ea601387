/*
 * Drives the main window against PlcSimulator.exe processes run under Mono, each on a free port of
 * 127.0.0.1. It checks RUN and STOP, two views sharing one channel, listener mode, error texts,
 * reconnecting, refreshing, and saving or copying the picture. Each test points a view at a port
 * with pointAt, starts it with run(), and waits with TestUtil.Pump until the view reaches the
 * expected state. Private handlers and toolbar tools are reached by name through TestUtil. Dispose
 * stops a running project, kills every simulator started through simulator() and closes the
 * window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Unitronics.ComDriver;
using Xunit;

namespace Remote_Operator.Tests
{
    /// <summary>RUN/STOP against the PLC simulator (stubs/PlcSimulator), listener mode, errors and reconnect, refresh, saving.</summary>
    public class ConnectTests : IDisposable
    {
        /// <summary>
        /// Every simulator process a test started, kept so Dispose can kill it even when an
        /// assertion failed halfway through the test.
        /// </summary>
        private readonly List<Process> _simulators = new List<Process>();
        private readonly MainView _main;

        public ConnectTests()
        {
            // xUnit builds a new instance of the class for each test, so every test gets its own
            // MainView and its own list of simulators.
            _main = TestUtil.StartMainView();
        }

        public void Dispose()
        {
            // Stopping comes first, so the views drop their connections before the simulators they
            // talk to are killed and the window is closed.
            if (_main.Online) stop();
            foreach (Process simulator in _simulators)
            {
                kill(simulator);
            }
            TestUtil.Close(_main);
        }

        [Fact]
        public void RunShowsTheScreenAndStopReturnsTheViewToIdle()
        {
            int port = TestUtil.FreePort();
            simulator("--port " + port + " --name P1");
            RemotePlcView view = pointAt(0, port, "P1");

            run();
            // Both conditions are needed, since IsRunning alone can be true before the first
            // picture has arrived.
            Assert.True(TestUtil.Pump(() => view.IsRunning && view.remoteDisplay.BackgroundImage != null), "no screen");

            stop();
            Assert.False(view.IsRunning);
            Assert.Null(view.remoteDisplay.BackgroundImage);
            Assert.Null(view.remoteDisplay.GetImage(false)); // nothing left for the picture's menu
            // The channel is looked up again in PLCFactory by host and port; a null m_client after
            // STOP shows that its connection was closed, not just left idle.
            Assert.Null(TestUtil.Get<object>(PLCFactory.GetChannel("127.0.0.1", port), "m_client"));
        }

        [Fact]
        public void TwoViewsOnOneChannelKeepItOpenUntilBothStop()
        {
            int port = TestUtil.FreePort();
            simulator("--port " + port);
            // prvAddPLC adds a second PLC with its own view; pointAt then gives both views the
            // same host and port.
            TestUtil.Call(_main, "prvAddPLC");
            Assert.True(TestUtil.Pump(() => _main.MdiChildren.Length == 2));
            RemotePlcView first = pointAt(0, port, ""), second = pointAt(1, port, "");

            run();
            Assert.True(TestUtil.Pump(() => first.IsRunning && second.IsRunning && second.remoteDisplay.BackgroundImage != null));
            // The test takes it that both views share the channel PLCFactory returns for this
            // address, which is why its m_client object is compared across the first view's stop.
            Ethernet channel = PLCFactory.GetChannel("127.0.0.1", port);
            object connection = TestUtil.Get<object>(channel, "m_client");
            Assert.NotNull(connection);

            first.Stop();
            Assert.True(TestUtil.Pump(() => !first.IsRunning));
            byte[] before = png(second);
            // The picture is compared as PNG bytes before and after; a change shows the second
            // view still polls through the shared connection after the first has stopped.
            Assert.True(TestUtil.Pump(() => !png(second).SequenceEqual(before)), "the second view stopped refreshing");
            // The same object, not just a non-null one, so the connection was neither closed nor
            // reopened by the first view's stop.
            Assert.Same(connection, TestUtil.Get<object>(channel, "m_client"));

            stop();
            // The channel gives up its connection only once the last view using it has stopped.
            Assert.Null(TestUtil.Get<object>(channel, "m_client"));
        }

        [Fact]
        public void ListenerModeShowsTheScreenWhenThePlcDialsIn()
        {
            int port = TestUtil.FreePort();
            RemotePlcView view = (RemotePlcView)_main.MdiChildren[0];
            // The channel is replaced by a listener on the port, so the application waits for the
            // PLC to dial in instead of connecting out.
            view.RemotePLC.Channel = new EthernetListener(port, 1, 1000);

            // RUN comes before the simulator starts, because the simulator connects to the
            // listener and needs it open; for the same reason simulator() is told not to wait for
            // a "listening" line.
            run();
            Process plc = simulator("--connect 127.0.0.1:" + port, false);
            // A longer wait than in the other tests, since the dial-in has to be accepted before
            // the first picture can come.
            Assert.True(TestUtil.Pump(() => view.IsRunning && view.remoteDisplay.BackgroundImage != null, 15000), "no screen");

            kill(plc);
            // Killing the dialing process drops the connection, and the view has to notice and
            // stop by itself.
            Assert.True(TestUtil.Pump(() => !view.IsRunning), "the dropped connection did not stop the view");
            // A dropped listener connection ends the run without showing an error text.
            Assert.False(view.getExceptionLabel().Visible);
        }

        [Fact]
        public void ClosedPortAndWrongPlcNameEndInTheErrorText()
        {
            int port = TestUtil.FreePort();
            RemotePlcView view = pointAt(0, port, "P1");

            // Nothing listens on this port yet, so the TCP connect is refused and the refusal
            // reaches the error label.
            run();
            Assert.True(view.getExceptionLabel().Visible);
            Assert.Contains("refused", view.getExceptionLabel().Text);
            stop();

            // A device now answers on the same port under a name other than the view's "P1", so
            // the connection succeeds and the name check fails with the name found quoted in the
            // error.
            simulator("--port " + port + " --name OTHER");
            run();
            Assert.False(view.IsRunning);
            Assert.Contains("'OTHER'", view.getExceptionLabel().Text);
            stop();

            // The asynchronous RUN path must report the same name error; the returned Task is
            // pumped until complete before the view is checked.
            Task running = (Task)TestUtil.Call(_main, "prvRunAsync"); // RUN of the secure link's window
            Assert.True(TestUtil.Pump(() => running.IsCompleted));
            Assert.False(view.IsRunning);
            Assert.Contains("'OTHER'", view.getExceptionLabel().Text);
        }

        [Fact]
        public void ReconnectOnErrorCountsDownAndReconnectsWhenTheDeviceIsBack()
        {
            int port = TestUtil.FreePort();
            Process plc = simulator("--port " + port + " --name P1");
            RemotePlcView view = pointAt(0, port, "P1");
            // With ReconnectOnError set, a lost device starts a countdown in the error label
            // instead of only stopping the view.
            view.ReconnectOnError = true;
            run();
            Assert.True(TestUtil.Pump(() => view.remoteDisplay.BackgroundImage != null));

            kill(plc);
            // countdown() keeps each new digit shown after "Reconnecting in ". Five steps down
            // followed by a fresh 5 means the first retry failed while the simulator was gone and
            // a second countdown began.
            Assert.Equal("5 4 3 2 1 5", countdown(view)); // the failed reconnect's countdown starts at 5 too
            Assert.False(view.IsRunning);

            // A new simulator with the same port and name lets the ongoing countdown reconnect;
            // the wait allows for another full countdown.
            simulator("--port " + port + " --name P1");
            Assert.True(TestUtil.Pump(() => view.IsRunning && !view.getExceptionLabel().Visible, 20000), "no reconnect");
        }

        [Fact]
        public void CtrlRRefreshesThePicture()
        {
            int port = TestUtil.FreePort();
            simulator("--port " + port);
            RemotePlcView view = pointAt(0, port, "");
            run();
            Assert.True(TestUtil.Pump(() => view.remoteDisplay.BackgroundImage != null));
            // A one-minute interval keeps the automatic refresh from changing the picture during
            // the test, so any change after Ctrl+R comes from the key.
            view.remoteDisplay.SetAutoRefreshInterval(60000);
            TestUtil.Pump(() => false, 1500); // the wait begun before ends
            byte[] before = png(view);

            // The KeyUp handler is called directly with Control|R, as a key press on the view
            // would call it.
            TestUtil.Call(view, "RemotePlcView_KeyUp", view, new KeyEventArgs(Keys.Control | Keys.R));
            Assert.True(TestUtil.Pump(() => !png(view).SequenceEqual(before)), "the picture did not change");
        }

        [Fact]
        public void ShowKeysColourInterpolationAndForcedRefreshChangeTheView()
        {
            int port = TestUtil.FreePort();
            simulator("--port " + port);
            RemotePlcView view = pointAt(0, port, "");
            // SCREEN mode gives a picture of the screen alone, whose size is kept to compare
            // against the picture with keys.
            view.remoteDisplay.ViewMode = Unitronics.RemoteOperator.en_ViewMode.SCREEN;
            run();
            Assert.True(TestUtil.Pump(() => view.remoteDisplay.BackgroundImage != null));
            Size screen = view.remoteDisplay.BackgroundImage.Size;

            TestUtil.Click(view, "ultraToolbarsManager1", "toolShowKeys");
            Assert.Equal(Unitronics.RemoteOperator.en_ViewMode.KEYPAD, view.RemotePLC.ViewMode);
            // Showing keys adds the keypad to the picture, so the picture must become taller than
            // the screen-only size.
            Assert.True(TestUtil.Pump(() => view.remoteDisplay.BackgroundImage.Height > screen.Height), "no keys shown");

            var tools = TestUtil.Get<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(view, "ultraToolbarsManager1");
            var picker = (Infragistics.Win.UltraWinToolbars.PopupColorPickerTool)tools.Tools["toolBackgroundColor"];
            picker.SelectedColor = Color.Red;
            TestUtil.Call(tools, "OnToolValueChanged", picker); // as the colour dialog's OK does
            Assert.Equal(Color.Red, view.remoteDisplay.BackColor);
            ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)tools.Tools["toolInterpolationMode"]).SelectedIndex = 2;
            // Index 2 of the interpolation combo maps to InterpolationMode.High on the display.
            Assert.Equal(System.Drawing.Drawing2D.InterpolationMode.High, view.remoteDisplay.InterpolationMode);
            string project = Path.GetTempFileName();
            // The mode must also reach the saved project XML, not only the live view.
            TestUtil.Call(_main, "prvSave", project);
            Assert.Contains("<InterpolationMode>High</InterpolationMode>", File.ReadAllText(project));
            File.Delete(project);
            ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)tools.Tools["toolAutoRefresh"]).SelectedIndex = 1;
            // Index 1 of the auto-refresh combo maps to 10000 ms, and choosing it also has to
            // enable the view's refresh timer.
            Assert.Equal(10000, view.RemotePLC.AutoRefreshInterval);
            Assert.True(TestUtil.Get<Timer>(view, "timerAutoRefresh").Enabled);
        }

        [Fact]
        public void CopyAndSavePictureFromTheToolbarAndThePicturesMenu()
        {
            int port = TestUtil.FreePort();
            simulator("--port " + port);
            RemotePlcView view = pointAt(0, port, "");
            run();
            Assert.True(TestUtil.Pump(() => view.remoteDisplay.BackgroundImage != null));
            // A fresh folder under the temp path holds the four pictures and is deleted with its
            // contents afterwards.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            var menu = TestUtil.Get<ContextMenuStrip>(view, "contextMenuStrip1");
            Action<string> menuClick = item => TestUtil.Call(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[item])); // as a click in the menu does

            // The format follows the chosen file's extension: .jpg gives JPEG, .png gives PNG, and
            // a name without an extension gives a bitmap. The last entry is saved through the
            // picture's context menu instead of the toolbar.
            foreach (var expected in new Dictionary<string, ImageFormat> { { "shot.jpg", ImageFormat.Jpeg }, { "shot.png", ImageFormat.Png }, { "shot", ImageFormat.Bmp }, { "menu.png", ImageFormat.Png } })
            {
                string file = Path.Combine(folder, expected.Key);
                // While the save runs, every dialog that appears is answered with this file's
                // path.
                using (TestUtil.AnswerDialogs((dialog, text) => TestUtil.ChooseFile(dialog, file)))
                {
                    if (expected.Key == "menu.png") menuClick("savePicutreToDiskToolStripMenuItem");
                    else TestUtil.Click(view, "ultraToolbarsManager1", "toolSavePictureToDisk");
                }
                // For "shot" the picture is written as "shot.bmp", so that extension is added
                // before the file is opened.
                string written = expected.Value == ImageFormat.Bmp ? file + ".bmp" : file;
                using (Image image = Image.FromFile(written))
                {
                    // The decoded RawFormat GUID shows the actual encoding of the bytes, whatever
                    // the file is called.
                    Assert.Equal(expected.Value.Guid, image.RawFormat.Guid);
                }
            }
            Directory.Delete(folder, true);

            // Mono's clipboard gives no image back to the process that set it, so only its presence is checked.
            Clipboard.Clear();
            TestUtil.Click(view, "ultraToolbarsManager1", "toolCopyPictureToClipboard");
            Assert.True(Clipboard.ContainsImage());
            Clipboard.Clear();
            menuClick("copyPictureToClipboardToolStripMenuItem");
            Assert.True(Clipboard.ContainsImage());
        }

        /// <summary>Starts the simulator; when listening, waits until it does.</summary>
        private Process simulator(string arguments, bool listening = true)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcSimulator.exe");
            // The simulator runs under Mono with its standard output redirected, so its first line
            // can be read here.
            Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            _simulators.Add(process);
            // ReadLine blocks until the simulator prints its first line, so no view is pointed at
            // the port before something listens there.
            if (listening) Assert.Contains("listening", process.StandardOutput.ReadLine());
            return process;
        }

        private static void kill(Process process)
        {
            if (!process.HasExited) process.Kill();
            // Waiting for the exit leaves the port free before a test starts another simulator on
            // the same port, as the reconnect test does.
            process.WaitForExit();
        }

        private RemotePlcView pointAt(int index, int port, string plcName)
        {
            RemotePlcView view = (RemotePlcView)_main.MdiChildren[index];
            view.RemotePLC.Channel = new Ethernet("127.0.0.1", port, EthProtocol.TCP, 1, 2000);
            // Tests that do not check names pass an empty PLC name.
            view.RemotePLC.PlcName = plcName;
            return view;
        }

        private void run()
        {
            TestUtil.Call(_main, "prvRun");
        }

        /// <summary>STOP; its dialog must close by itself.</summary>
        private void stop()
        {
            Stopwatch watch = Stopwatch.StartNew();
            bool stuck = false;
            using (TestUtil.AnswerDialogs((dialog, text) =>
            {
                // Dialogs get 15 s to close by themselves; a dialog still open after that is
                // closed here and marks the STOP as stuck.
                if (watch.ElapsedMilliseconds > 15000)
                {
                    stuck = true;
                    dialog.Close();
                }
            }))
            {
                TestUtil.Call(_main, "prvStop");
            }
            Assert.False(stuck, "the closing dialog stayed open");
        }

        /// <summary>The seconds the error label counts down, until the second countdown has begun.</summary>
        private static string countdown(RemotePlcView view)
        {
            var seconds = new List<string>();
            Assert.True(TestUtil.Pump(() =>
            {
                string text = view.getExceptionLabel().Text;
                int at = text.IndexOf("Reconnecting in ");
                // Example: in "Reconnecting in 3", at+16 points at the 3, because the prefix has
                // 16 characters. The digit is added only when it differs from the last one kept,
                // so each second of the countdown is recorded once however often the label is
                // polled.
                if (at >= 0 && (seconds.Count == 0 || seconds.Last() != text.Substring(at + 16, 1))) seconds.Add(text.Substring(at + 16, 1));
                // Six digits cover a whole countdown of five and the first digit of the next one.
                return seconds.Count == 6;
            }, 20000), "no countdown");
            return string.Join(" ", seconds);
        }

        private static byte[] png(RemotePlcView view)
        {
            // GetImage(false) gives the view's current picture, and saving it as PNG gives bytes
            // that can be compared for any change.
            using (Bitmap image = view.remoteDisplay.GetImage(false))
            using (MemoryStream data = new MemoryStream())
            {
                image.Save(data, ImageFormat.Png);
                return data.ToArray();
            }
        }
    }
}
