/*
 * Tests the main window from start-up on. It covers the single default PLC, saving and opening
 * projects, the recent-file list, and adding, renaming, selecting and removing PLCs. It also
 * covers window layout, the refresh-interval setting, exit, help, about and the command line. Each
 * test gets a new MainView and a project path that does not exist yet. Dispose stops the dialog
 * answerer, closes the window and deletes that file. answer() closes every later message box with
 * one result and records its title in questions, so tests can count and check what the application
 * asked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Unitronics.ComDriver;
using Xunit;

namespace Remote_Operator.Tests
{
    /// <summary>The start, the project files and the main window's own commands.</summary>
    public class StartTests : IDisposable
    {
        readonly MainView main;
        /// <summary>
        /// A fresh .ur2 path under the temp folder for each test; the file exists only once a test
        /// saves to it.
        /// </summary>
        readonly string project = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ur2");
        /// <summary>
        /// Titles of the dialogs answer() closed, in the order they appeared.
        /// </summary>
        readonly List<string> questions = new List<string>();
        /// <summary>
        /// The answerer set by answer(); it stays null in tests that never call answer(), hence the
        /// ?. in Dispose.
        /// </summary>
        Timer answers;

        public StartTests()
        {
            main = TestUtil.StartMainView();
        }

        public void Dispose()
        {
            answers?.Dispose();
            TestUtil.Close(main);
            File.Delete(project);
        }

        /// <summary>
        /// The first group of the left explorer bar lists the project's PLCs; each item's Tag holds
        /// its RemotePLC, and its Checked state marks the selected one.
        /// </summary>
        UltraExplorerBarGroup plcs => TestUtil.Get<UltraExplorerBar>(main, "ultraExplorerBarLeftSide").Groups[0];

        UltraToolbarsManager tools => TestUtil.Get<UltraToolbarsManager>(main, "ultraToolbarsManagerMain");

        /// <summary>Message boxes met from now on are answered with the given button and recorded.</summary>
        void answer(DialogResult result)
        {
            // Each dialog's title is recorded before the dialog is closed with the given result,
            // which the application then reads as the user's choice.
            answers = TestUtil.AnswerDialogs((form, text) =>
            {
                questions.Add(form.Text);
                form.DialogResult = result;
                form.Close();
            });
        }

        [Fact]
        public void StartShowsRemotePlcWithItsViewOpen()
        {
            Assert.Equal("Remote PLC", plcs.Items.Single().Text);
            Assert.True(plcs.Items[0].Checked);
            Assert.Equal("Remote PLC", main.MdiChildren.OfType<RemotePlcView>().Single().Text);
            Assert.StartsWith("untitled - Remote Operator", main.Text);
        }

        [Fact]
        public void NewSaveAsOpenRoundTripsAProjectWithTwoPlcs()
        {
            TestUtil.Click(main, "ultraToolbarsManagerLeftSide", "AddPLC");
            // No declines saving, so the New that follows discards the added PLC and leaves the
            // single default item.
            answer(DialogResult.No);
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolNew");
            Assert.Single(questions); // the added PLC was a change
            Assert.Single(plcs.Items);
            TestUtil.Click(main, "ultraToolbarsManagerLeftSide", "AddPLC");
            var second = (RemotePLC)plcs.Items[1].Tag;
            second.Name = "Press";
            // The object initializer form of Ethernet sets only the address, port and protocol;
            // the round trip then checks that the port survives.
            second.Channel = new Ethernet { RemoteIP = "127.0.0.1", RemotePort = 20256, Protocol = EthProtocol.TCP };
            second.NetworkID = 7;
            second.PlcName = "LINE2";
            second.BackColor = System.Drawing.Color.Red;
            // prvSave is called with the path directly, skipping the file dialog.
            TestUtil.Call(main, "prvSave", project); // Save As with the file the dialog would give

            // Saving clears the dirty flag, names the window after the file, and puts the file
            // first in the recent list and in the Recent1 tool's Tag, from which Recent1 opens it
            // below.
            Assert.False(main.DirtyBit);
            Assert.StartsWith(Path.GetFileName(project) + " - Remote Operator", main.Text);
            Assert.Equal(project, RecentsManager.GetRecents().First());
            Assert.Equal(project, tools.Tools["Recent1"].Tag);

            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolNew");
            Assert.Single(plcs.Items);
            TestUtil.Click(main, "ultraToolbarsManagerMain", "Recent1"); // the recent list opens it
            Assert.Equal(new[] { "Remote PLC", "Press" }, plcs.Items.Select(i => i.Text));
            var loaded = (RemotePLC)plcs.Items[1].Tag;
            var channel = Assert.IsType<Ethernet>(loaded.Channel);
            Assert.Equal(20256, channel.RemotePort);
            Assert.Equal(7, loaded.NetworkID);
            Assert.Equal("LINE2", loaded.PlcName);
            // Colours are compared by ARGB, because a Color read back from the file need not equal
            // Color.Red by name even when the value is the same.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), loaded.BackColor.ToArgb());
            Assert.Equal(2, main.MdiChildren.Length); // both were open when saved
        }

        [Fact]
        public void OpenReportsAMissingAndACorruptFile()
        {
            // With the project unchanged, opening asks no save question, so every recorded dialog
            // comes from a failed open.
            main.DirtyBit = false;
            answer(DialogResult.OK);
            Assert.False((bool)TestUtil.Call(main, "prvOpen", project));
            // An unclosed XML root makes the file unreadable as a project.
            File.WriteAllText(project, "<RemoteAccess2><RemotePLCs>");
            Assert.False((bool)TestUtil.Call(main, "prvOpen", project));
            Assert.Equal(new[] { "Cannot open selected file", "Cannot open selected file" }, questions);
            Assert.Equal("Remote PLC", plcs.Items.Single().Text); // the project in hand stays
        }

        [Fact]
        public void RecentListKeepsNineNewestFirstWithoutDuplicates()
        {
            // Example: p0 to p10 are added, then p5 again. p5 moves to the front instead of
            // appearing twice, and only nine are kept, so p1 and p0 drop off the end.
            for (int i = 0; i < 11; i++)
                RecentsManager.AddRecent("p" + i + ".ur2");
            RecentsManager.AddRecent("p5.ur2");
            Assert.Equal(new[] { "p5", "p10", "p9", "p8", "p7", "p6", "p4", "p3", "p2" }.Select(p => p + ".ur2"), RecentsManager.GetRecents());
            // The Recent1 tool shows the newest path as its tooltip, and the ninth Recent tool is
            // visible once nine entries exist.
            Assert.Equal("p5.ur2", tools.Tools["Recent1"].SharedProps.ToolTipText);
            Assert.True(tools.Tools["Recent9"].SharedProps.Visible);
        }

        [Fact]
        public void AddSelectRenameSetDefaultAndRemovePlcs()
        {
            TestUtil.Click(main, "ultraToolbarsManagerLeftSide", "AddPLC");
            Assert.Equal(2, main.MdiChildren.Length);
            plcs.CheckedItem = plcs.Items[0]; // selecting a PLC brings its open view forward
            Assert.Same(plcs.Items[0].Tag, ((RemotePlcView)main.ActiveMdiChild).RemotePLC);
            plcs.Items[0].Text = "Oven";
            // The edit-end handler is called directly as when label editing ends; after it the
            // active view's title carries the new name.
            TestUtil.Call(main, "ultraExplorerBarLeftSide_ItemExitedEditMode", null, new ItemEventArgs(plcs.Items[0]));
            Assert.Equal("Oven", main.ActiveMdiChild.Text);

            // The second PLC's view is found through its RemotePLC, the same object the item's Tag
            // holds.
            main.MdiChildren.Single(f => ((RemotePlcView)f).RemotePLC == plcs.Items[1].Tag).Close();
            Assert.True(TestUtil.Pump(() => main.MdiChildren.Length == 1));
            plcs.Items[1].Text = "Mixer"; // renamed with no open view
            TestUtil.Call(main, "ultraExplorerBarLeftSide_ItemExitedEditMode", null, new ItemEventArgs(plcs.Items[1]));
            // The reopened view takes the name given while it was closed.
            plcs.CheckedItem = plcs.Items[1]; // selecting a PLC opens its view again
            Assert.Equal("Mixer", main.ActiveMdiChild.Text);

            // prvSetAsDefaultPLC marks the checked PLC, here Mixer, and clears the flag on the
            // other one.
            TestUtil.Call(main, "prvSetAsDefaultPLC");
            Assert.True(((RemotePLC)plcs.Items[1].Tag).IsDefaultConnection);
            Assert.False(((RemotePLC)plcs.Items[0].Tag).IsDefaultConnection);

            // RemovePLC removes the checked PLC, Mixer, together with its view, leaving Oven.
            TestUtil.Click(main, "ultraToolbarsManagerLeftSide", "RemovePLC");
            Assert.Equal("Oven", plcs.Items.Single().Text);
            Assert.True(TestUtil.Pump(() => main.MdiChildren.Length == 1));

            TestUtil.Call(main, "prvRun");
            main.MdiChildren.Single().Close(); // closing the last view while running stops, and no PLC is selected then
            Assert.False(main.Online);
            Assert.Null(plcs.CheckedItem);
            // With no PLC checked, RemovePLC is disabled.
            Assert.False(TestUtil.Get<UltraToolbarsManager>(main, "ultraToolbarsManagerLeftSide").Tools["RemovePLC"].SharedProps.Enabled);
        }

        [Fact]
        public void DockWindowsSwitchesTheLayoutCommands()
        {
            TestUtil.Click(main, "ultraToolbarsManagerLeftSide", "AddPLC");
            Form[] views = main.MdiChildren;
            Assert.Equal(FormWindowState.Maximized, views[1].WindowState); // docked: the view opened later fills the window area
            plcs.CheckedItem = plcs.Items[0];
            Assert.Equal(FormWindowState.Maximized, views[0].WindowState); // and so does the one brought forward
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolDockWindows");
            // Leaving docked mode returns every view to normal size, and toolCascade becomes
            // enabled for arranging them.
            Assert.All(views, v => Assert.Equal(FormWindowState.Normal, v.WindowState));
            Assert.True(tools.Tools["toolCascade"].SharedProps.Enabled);
            // The dirty flag is cleared first, so the test can see that a layout command counts as
            // a project change.
            main.DirtyBit = false;
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolTileVertical");
            Assert.True(main.DirtyBit);
            Assert.True(views[0].Top == views[1].Top && views[0].Left != views[1].Left, "not side by side");
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolTileHorizontal");
            Assert.True(views[0].Left == views[1].Left && views[0].Top != views[1].Top, "not one above the other");
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolCascade");
            Assert.True(views[0].Left != views[1].Left && views[0].Top != views[1].Top, "not cascaded");
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolDockWindows"); // docked again
            Assert.Equal(FormWindowState.Maximized, main.ActiveMdiChild.WindowState);
            // After docking again, the maximized view is the one that belongs to the checked PLC.
            Assert.Same(plcs.CheckedItem.Tag, ((RemotePlcView)main.ActiveMdiChild).RemotePLC);
        }

        [Fact]
        public void RefreshIntervalIsSavedAndHandedToTheViews()
        {
            var combo = (ComboBoxTool)tools.Tools["RefreshInterval"];
            combo.SelectedIndex = 2;
            // Index 2 of the RefreshInterval combo is 5000 ms, handed to the open view's display
            // as well as to the user settings.
            Assert.Equal(5000, TestUtil.Get<int>(((RemotePlcView)main.MdiChildren[0]).remoteDisplay, "m_interval"));
            Assert.Equal(5000, Properties.Settings.Default.AutoRefreshInterval);
            // Reload rereads the stored settings, so an unchanged 5000 shows the value was saved
            // and not only held in memory.
            Properties.Settings.Default.Reload();
            Assert.Equal(5000, Properties.Settings.Default.AutoRefreshInterval);
            // The setting persists past this test, so index 1 is chosen again before the test
            // ends.
            combo.SelectedIndex = 1;
        }

        [Fact]
        public void ExitAsksToSaveAChangedProject()
        {
            main.DirtyBit = true;
            // The dirty project makes Exit ask once; Cancel on that question has to abort exiting,
            // so the window stays visible.
            answer(DialogResult.Cancel);
            TestUtil.Click(main, "ultraToolbarsManagerMain", "toolExit");
            Assert.Single(questions);
            Assert.True(main.Visible);
        }

        [Fact]
        public void HelpOpensTheHelpFileBesideTheProgram()
        {
            string viewer = Path.GetTempFileName(), given = Path.GetTempFileName();
            // The viewer script writes its first argument, the help file's path, into given
            // without a newline, so the content can be compared with a path exactly.
            File.WriteAllText(viewer, "#!/bin/sh\nprintf %s \"$1\" > '" + given + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer); // Mono's Help.ShowHelp starts it with the file
            try
            {
                TestUtil.Click(main, "ultraToolbarsManagerMain", "toolHelp");
                // The viewer runs as its own process, so the test waits until it has written
                // something.
                Assert.True(TestUtil.Pump(() => File.ReadAllText(given) != ""), "no viewer started");
                Assert.Equal(Path.Combine(Application.StartupPath, "Remote Operator.chm"), File.ReadAllText(given));
                // The help file has to exist beside the application assembly as well, not just be
                // passed by name.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(MainView).Assembly.Location), "Remote Operator.chm")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                File.Delete(viewer);
                File.Delete(given);
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersionAndOkClosesIt()
        {
            var shown = new List<string>();
            // The first dialog is the About box, closed by its OK button; any further dialog is
            // closed directly and adds a second entry, which Single rejects.
            using (TestUtil.AnswerDialogs((form, text) =>
            {
                shown.Add(text);
                if (shown.Count == 1) TestUtil.Get<Button>(form, "buttonOK").PerformClick();
                else form.Close();
            }))
            {
                TestUtil.Click(main, "ultraToolbarsManagerMain", "toolAbout");
            }
            Assert.Contains("Remote Operator\nVersion 2.0.0.0", shown.Single());
        }

        [Fact]
        public void CommandLineOpensAndRunsAProjectAndSetsVncMode()
        {
            ((RemotePLC)plcs.Items[0].Tag).Channel = new Ethernet("127.0.0.1", TestUtil.FreePort(), EthProtocol.TCP, 1, 1000);
            // The saved project's only PLC points at a free port on 127.0.0.1.
            TestUtil.Call(main, "prvSave", project);
            MainView started = null;
            bool online = false;
            // Main runs on this thread until its window closes, so a timer does the checks. It
            // finds the MainView other than this test's and waits until that view has its one PLC
            // view. It records Online, clears DirtyBit so closing asks no save question, and
            // closes the window.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                started = Application.OpenForms.OfType<MainView>().FirstOrDefault(f => f != main);
                if (started != null && started.MdiChildren.Length == 1)
                {
                    closer.Stop();
                    online = started.Online;
                    started.DirtyBit = false;
                    started.Close();
                }
            };
            closer.Start();
            // /o= names the project to open, /autorun=true runs it and /vncmode=true sets the
            // RdpVncMode setting checked below.
            TestUtil.Call(typeof(Program), "Main", (object)new[] { "/o=" + project, "/autorun=true", "/vncmode=true" });
            Assert.True(online);
            Assert.StartsWith(Path.GetFileName(project) + " - Remote Operator", started.Text);
            Assert.True(Properties.Settings.Default.RdpVncMode);
        }
    }
}
