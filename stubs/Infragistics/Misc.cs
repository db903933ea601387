// Stand-in for the Infragistics.Win control library, built on Windows Forms: label, group box,
// status bar, dock manager and tabbed MDI manager as plain controls and components.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default, Office2007 }

    public class UltraLabel : Label
    {
        private Appearance m_Appearance = new Appearance();

        public Appearance Appearance
        {
            get { return m_Appearance; }
            set { m_Appearance = value; value.ApplyTo(this); }
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// ViewStyle is only stored in this stub and the box keeps the plain Windows Forms look,
        /// while the real UltraGroupBox draws itself in the chosen style.
        /// </summary>
        public GroupBoxViewStyle ViewStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum ViewStyle { Default, Office2007 }

    /// <summary>A label docked at the bottom showing Text.</summary>
    public class UltraStatusBar : Misc.UltraLabel
    {
        public UltraStatusBar()
        {
            this.Dock = DockStyle.Bottom;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.BackColor = Color.FromArgb(83, 83, 83);
            this.ForeColor = Color.White;
        }

        public DefaultableBoolean SizeGripVisible { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public bool WrapText { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum ViewStyle { Default, Office2007 }

    /// <summary>
    /// While enabled, the MdiParent's child windows are shown docked: the active one fills the window
    /// area (maximised), also one opened or activated later; disabled, they are normal windows again.
    /// </summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private bool m_Enabled = true;
        private Form m_MdiParent;

        public UltraTabbedMdiManager(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                // One child is maximised at a time, the active one; the others follow when activated.
                Form active = m_MdiParent?.ActiveMdiChild;
                if (active != null) active.WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal;
            }
        }

        public Form MdiParent
        {
            get { return m_MdiParent; }
            set
            {
                m_MdiParent = value;
                // This stub draws no tab strip: it only maximises the active MDI child while
                // enabled. The real UltraTabbedMdiManager shows the children as tabs that can be
                // switched between.
                value.MdiChildActivate += (s, e) =>
                {
                    if (m_Enabled && value.ActiveMdiChild != null) value.ActiveMdiChild.WindowState = FormWindowState.Maximized;
                };
            }
        }

        public ViewStyle ViewStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum WindowStyle { Default, Office2007 }
    public enum CaptionStyle { Default, Office2007 }

    public class DockablePaneBase
    {
        public Size Size { get; set; }
        public string Text { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid groupId, int groupIndex) { }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }

        public SimpleCollection<DockablePaneBase> Panes { get; } = new SimpleCollection<DockablePaneBase>();
    }

    /// <summary>Leaves the panes where the designer put them, each filling its window.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager(IContainer container)
        {
            container.Add(this);
        }

        public SimpleCollection<DockAreaPane> DockAreas { get; } = new SimpleCollection<DockAreaPane>();
        public Control HostControl { get; set; }
        public bool ShowCloseButton { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public CaptionStyle CaptionStyle { get; set; }

        /// <summary>
        /// PinAll and UnpinAll do nothing in this stub, so the panes stay where they are. In the
        /// real UltraDockManager these calls pin or unpin (auto-hide) all its panes.
        /// </summary>
        public void PinAll() { }

        public void UnpinAll() { }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockAreaPane area in this.DockAreas.m_List)
            {
                foreach (DockablePaneBase pane in area.Panes.m_List)
                {
                    Control control = (pane as DockableControlPane)?.Control;
                    if (control != null)
                    {
                        control.Dock = DockStyle.Fill;
                    }
                }
            }
        }
    }

    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Panel
    {
        public DockableWindow()
        {
            this.Dock = DockStyle.Fill;
        }

        public UltraDockManager Owner { get; set; }
    }
}
