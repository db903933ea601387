// Stand-in for the Infragistics.Win control library, built on Windows Forms: the toolbars manager
// shows its toolbars, ribbon and application menu as ToolStrips docked at the top of its container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Mimics the toolbars manager with Windows Forms ToolStrips. At EndInit the manager turns the
    /// ribbon tabs, the application menu and the visible toolbars into strips, and makes the items
    /// for each placed tool from the root tool that shares its key. Each tool keeps its items, so
    /// changes to its shared properties, checked state or value redraw them, and clicks and value
    /// changes come back as the manager's ToolClick and ToolValueChanged. Unlike the real manager,
    /// which draws its own toolbars, this one ignores docked positions, rows and columns and docks
    /// every strip at the top.
    /// </summary>
    public enum DockedPosition { Left, Right, Top, Bottom }
    public enum ToolbarStyle { Default, Office2007 }
    public enum GrabHandleStyle { Default, None }
    public enum ToolDisplayStyle { DefaultForToolType, ImageAndText, TextOnlyAlways }
    public enum RibbonToolSize { Default, Normal, Large }
    public enum LabelMenuDisplayStyle { Default }
    public enum RuntimeCustomizationOptions { None }
    public enum FormDisplayStyle { Default, RoundedSizable }
    public enum DropDownArrowStyle { Default, Segmented }
    public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            this.Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
    }

    public class BeforeToolbarListDropdownEventArgs : EventArgs
    {
        public bool ShowQuickAccessToolbarAddRemoveMenuItem { get; set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);

    public class RibbonCaptionAreaUIElement : UIElement { }
    public class QatQuickCustomizeToolUIElement : UIElement { }

    /// <summary>
    /// The manager's own tools (the root tools), or the tools placed in a toolbar, ribbon group or
    /// menu; a placed tool stands for the root tool with its key.
    /// </summary>
    public class ToolsCollection
    {
        internal readonly List<ToolBase> m_List = new List<ToolBase>();
        internal UltraToolbarsManager m_Manager;
        private readonly bool m_Root;

        internal ToolsCollection(UltraToolbarsManager root)
        {
            m_Manager = root;
            m_Root = root != null;
        }

        public void AddRange(ToolBase[] tools)
        {
            m_List.AddRange(tools);
            if (m_Root)
            {
                m_List.ForEach(t => t.m_Manager = m_Manager);
            }
        }

        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool = m_List.Find(t => t.Key == key);
                return m_Root || tool == null || m_Manager == null ? tool : m_Manager.Resolve(tool);
            }
        }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        /// <summary>
        /// The two ribbon sizes are only stored. An item's size here follows the strip's image size
        /// alone, while the real ribbon sizes its tools from these settings.
        /// </summary>
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public int Width { get; set; }
    }

    /// <summary>Properties every placement of a tool shows; a change shows on its strip items at once.</summary>
    public class SharedProps
    {
        private readonly ToolBase m_Tool;
        private string m_Caption;
        private string m_ToolTipText;
        private bool m_Enabled = true;
        private bool m_Visible = true;

        internal SharedProps(ToolBase tool)
        {
            m_Tool = tool;
            this.AppearancesLarge = new AppearancesHolder { m_Changed = (s, e) => tool.Refresh() };
            this.AppearancesSmall = new AppearancesHolder { m_Changed = (s, e) => tool.Refresh() };
        }

        public string Caption { get { return m_Caption; } set { m_Caption = value; m_Tool.Refresh(); } }
        public string ToolTipText { get { return m_ToolTipText; } set { m_ToolTipText = value; m_Tool.Refresh(); } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; m_Tool.Refresh(); } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; m_Tool.Refresh(); } }
        public AppearancesHolder AppearancesLarge { get; }
        public AppearancesHolder AppearancesSmall { get; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// Shortcut is only stored, so no key press ever runs the tool, unlike the real tool, whose
        /// shortcut activates it.
        /// </summary>
        public Shortcut Shortcut { get; set; }
    }

    public abstract class ToolBase
    {
        internal UltraToolbarsManager m_Manager;
        internal readonly List<ToolStripItem> m_Items = new List<ToolStripItem>();

        protected ToolBase(string key)
        {
            this.Key = key;
            this.SharedPropsInternal = new SharedProps(this);
        }

        public string Key { get; }
        public object Tag { get; set; }
        public SharedProps SharedProps { get { return this.SharedPropsInternal; } }
        public SharedProps SharedPropsInternal { get; }
        public InstanceProps InstanceProps { get; } = new InstanceProps();

        internal virtual ToolStripItem[] CreateItems(bool inMenu)
        {
            ToolStripItem item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            item.Click += (s, e) => OnItemClick();
            return new[] { item };
        }

        internal virtual void OnItemClick()
        {
            m_Manager?.OnToolClick(this);
        }

        internal void Refresh()
        {
            foreach (ToolStripItem item in m_Items)
            {
                RefreshItem(item);
            }
        }

        internal virtual void RefreshItem(ToolStripItem item)
        {
            SharedProps p = this.SharedProps;
            RibbonGroup group = item.Tag as RibbonGroup;
            item.Available = p.Visible && (group == null || group.Visible);
            item.Enabled = p.Enabled;
            item.ToolTipText = p.ToolTipText;
            if (item is ToolStripControlHost)
            {
                return;
            }
            // A large strip prefers the large image. The caption always shows, so a tool whose art
            // is a blank placeholder is still usable.
            object small = p.AppearancesSmall.Appearance.Image;
            object large = p.AppearancesLarge.Appearance.Image;
            // An image given as anything but an Image shows as no image here, such as an index
            // that the real library looks up in an image list.
            item.Image = (item.Owner.ImageScalingSize.Height > 16 ? large ?? small : small ?? large) as Image;
            item.Text = p.Caption;
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ToolBase
    {
        private bool m_Checked;

        /// <summary>
        /// optionSetKey is ignored, so checking one state button never unchecks the others of its
        /// option set, as the real option sets do.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        /// <summary>A real change, by a click or by code, raises the manager's ToolClick.</summary>
        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Checked != value)
                {
                    m_Checked = value;
                    Refresh();
                    m_Manager?.OnToolClick(this);
                }
            }
        }

        internal override void OnItemClick()
        {
            this.Checked = !m_Checked;
        }

        internal override void RefreshItem(ToolStripItem item)
        {
            base.RefreshItem(item);
            if (item is ToolStripButton button)
            {
                button.Checked = m_Checked;
            }
            else if (item is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = m_Checked;
            }
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        internal override ToolStripItem[] CreateItems(bool inMenu)
        {
            return new ToolStripItem[] { new ToolStripLabel() };
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
            this.Tools = new ToolsCollection(null);
        }

        public ToolsCollection Tools { get; }

        internal override ToolStripItem[] CreateItems(bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            m_Manager.AddTools(this.Tools, item.DropDownItems, true, null);
            return new ToolStripItem[] { item };
        }

        public void ClosePopup()
        {
            foreach (ToolStripItem item in m_Items)
            {
                ((ToolStripDropDownItem)item).HideDropDown();
            }
        }
    }

    /// <summary>Picks through a ColorDialog.</summary>
    public class PopupColorPickerTool : ToolBase
    {
        public PopupColorPickerTool(string key) : base(key) { }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public Color SelectedColor { get; set; }

        internal override void OnItemClick()
        {
            using (ColorDialog dialog = new ColorDialog { Color = this.SelectedColor })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.SelectedColor = dialog.Color;
                    m_Manager?.OnToolValueChanged(this);
                }
            }
        }
    }

    /// <summary>A caption label and a drop-down list of the ValueList items.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList m_ValueList;
        private int m_Index = -1;
        private bool m_Filling;

        public ComboBoxTool(string key) : base(key)
        {
            this.ValueList = new ValueList(0);
        }

        /// <summary>Raised, like the manager's ToolValueChanged, on every change of the value.</summary>
        public event ToolEventHandler ToolValueChanged;

        public ValueList ValueList
        {
            get { return m_ValueList; }
            set
            {
                m_ValueList = value;
                // Clearing the list drops the selection without an event.
                value.m_Changed = cleared =>
                {
                    if (cleared)
                    {
                        m_Index = -1;
                    }
                    Refresh();
                };
                Refresh();
            }
        }

        public int SelectedIndex
        {
            get { return m_Index; }
            set
            {
                if (m_Index != value)
                {
                    m_Index = value;
                    Refresh();
                    ToolValueChanged?.Invoke(this, new ToolEventArgs(this));
                    m_Manager?.OnToolValueChanged(this);
                }
            }
        }

        public object Value
        {
            get { return m_Index >= 0 && m_Index < m_ValueList.ValueListItems.Count ? m_ValueList.ValueListItems[m_Index].DataValue : null; }
            set { this.SelectedIndex = m_ValueList.ValueListItems.m_List.FindIndex(i => Equals(i.DataValue, value)); }
        }

        internal override ToolStripItem[] CreateItems(bool inMenu)
        {
            ToolStripComboBox combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            // Mono's finalizer of a host disposes the combo and lays out a strip whose images are gone.
            GC.SuppressFinalize(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!m_Filling)
                {
                    this.SelectedIndex = combo.SelectedIndex;
                }
            };
            return new ToolStripItem[] { new ToolStripLabel(), combo };
        }

        internal override void RefreshItem(ToolStripItem item)
        {
            base.RefreshItem(item);
            if (item is ToolStripComboBox combo)
            {
                m_Filling = true;
                combo.Items.Clear();
                combo.Items.AddRange(m_ValueList.ValueListItems.m_List.ConvertAll(v => (object)v.DisplayText).ToArray());
                combo.SelectedIndex = m_Index < combo.Items.Count ? m_Index : -1;
                m_Filling = false;
            }
        }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
        public DefaultableBoolean UseLargeImages { get; set; }
    }

    public class UltraToolbar
    {
        /// <summary>
        /// The key is dropped, so unlike the real toolbar this one has no Key.
        /// </summary>
        public UltraToolbar(string key)
        {
            this.NonInheritedTools = new ToolsCollection(null);
        }

        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public ToolsCollection NonInheritedTools { get; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RibbonGroup
    {
        internal UltraToolbarsManager m_Manager;
        internal ToolStripItem m_Separator;
        private bool m_Visible = true;

        /// <summary>
        /// Here too the key is dropped and never stored.
        /// </summary>
        public RibbonGroup(string key)
        {
            this.Tools = new ToolsCollection(null);
        }

        public string Caption { get; set; }
        public ToolsCollection Tools { get; }

        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                if (m_Separator != null)
                {
                    m_Separator.Available = value;
                }
                m_Manager?.RefreshTools();
            }
        }
    }

    public class RibbonTab
    {
        public RibbonTab(string key) { }

        public string Caption { get; set; }
        public SimpleCollection<RibbonGroup> Groups { get; } = new SimpleCollection<RibbonGroup>();
    }

    public class MenuSettings
    {
        public LabelMenuDisplayStyle LabelDisplayStyle { get; set; }
        public DefaultableBoolean ShowIconArea { get; set; }
    }

    public class ApplicationMenuArea
    {
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection(null);
        public MenuSettings Settings { get; } = new MenuSettings();
    }

    public class ApplicationMenu
    {
        public ApplicationMenuArea ToolAreaLeft { get; } = new ApplicationMenuArea();
        public ApplicationMenuArea ToolAreaRight { get; } = new ApplicationMenuArea();
    }

    public class Ribbon
    {
        public ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();
        public Image ApplicationMenuButtonImage { get; set; }
        public SimpleCollection<RibbonTab> NonInheritedRibbonTabs { get; } = new SimpleCollection<RibbonTab>();
        public SimpleCollection<RibbonTab> Tabs { get { return this.NonInheritedRibbonTabs; } }
        public bool Visible { get; set; }
    }

    /// <summary>The strips dock in the container itself, so the designer's dock areas stay hidden.</summary>
    public class UltraToolbarsDockArea : Control
    {
        public UltraToolbarsDockArea()
        {
            this.Visible = false;
        }

        public DockedPosition DockedPosition { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; set; }
        public int InitialResizeAreaExtent { get; set; }
    }

    /// <summary>
    /// Builds its strips at EndInit: the ribbon (application menu "File", then each tab's groups) on
    /// top, then each visible toolbar. Every strip item of a tool refers to the root tool.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            this.Tools = new ToolsCollection(this);
        }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        /// <summary>
        /// BeforeToolbarListDropdown is never raised in this stub, since no toolbar list is ever
        /// shown, unlike the real manager, which raises it before showing that list.
        /// </summary>
        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;

        public ToolsCollection Tools { get; }
        public SimpleCollection<UltraToolbar> Toolbars { get; } = new SimpleCollection<UltraToolbar>();
        public Ribbon Ribbon { get; } = new Ribbon();
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public bool UseLargeImagesOnToolbar { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        /// <summary>
        /// These settings and those below it are only stored and none of them changes the strips,
        /// whereas the real manager takes its style, themes and menu behaviour from them.
        /// </summary>
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public DefaultableBoolean RightAlignedMenus { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool LockToolbars { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public bool MdiMergeable { get; set; }
        public ToolbarStyle Style { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            List<ToolStrip> strips = new List<ToolStrip>();
            if (this.Ribbon.Visible)
            {
                foreach (RibbonTab tab in this.Ribbon.Tabs.m_List)
                {
                    ToolStrip strip = NewStrip(true);
                    if (strips.Count == 0)
                    {
                        strip.Items.Add(NewApplicationMenu());
                    }
                    foreach (RibbonGroup group in tab.Groups.m_List)
                    {
                        group.m_Manager = this;
                        group.m_Separator = new ToolStripSeparator { Available = group.Visible };
                        strip.Items.Add(group.m_Separator);
                        AddTools(group.Tools, strip.Items, false, group);
                    }
                    strips.Add(strip);
                }
            }
            foreach (UltraToolbar bar in this.Toolbars.m_List)
            {
                if (bar.Visible)
                {
                    ToolStrip strip = NewStrip(this.UseLargeImagesOnToolbar || bar.Settings.UseLargeImages == DefaultableBoolean.True);
                    AddTools(bar.NonInheritedTools, strip.Items, false, null);
                    strips.Add(strip);
                }
            }
            // The control added last docks first, so the first strip is added last to sit on top.
            for (int i = strips.Count - 1; i >= 0; i--)
            {
                this.DockWithinContainer?.Controls.Add(strips[i]);
            }
        }

        /// <summary>A strip as tall as its tallest item; Mono's own keeps the default height.</summary>
        private class Strip : ToolStrip
        {
            public override Size GetPreferredSize(Size proposedSize)
            {
                Size size = base.GetPreferredSize(proposedSize);
                foreach (ToolStripItem item in this.Items)
                {
                    size.Height = Math.Max(size.Height, item.GetPreferredSize(Size.Empty).Height + this.Padding.Vertical + 2);
                }
                return size;
            }
        }

        private static ToolStrip NewStrip(bool large)
        {
            return new Strip
            {
                Dock = DockStyle.Top,
                GripStyle = ToolStripGripStyle.Hidden,
                LayoutStyle = ToolStripLayoutStyle.Flow,
                ImageScalingSize = large ? new Size(32, 32) : new Size(16, 16)
            };
        }

        private ToolStripItem NewApplicationMenu()
        {
            ToolStripDropDownButton menu = new ToolStripDropDownButton("File", this.Ribbon.ApplicationMenuButtonImage)
            {
                TextImageRelation = TextImageRelation.ImageAboveText
            };
            AddTools(this.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools, menu.DropDownItems, true, null);
            menu.DropDownItems.Add(new ToolStripSeparator());
            AddTools(this.Ribbon.ApplicationMenu.ToolAreaRight.NonInheritedTools, menu.DropDownItems, true, null);
            return menu;
        }

        /// <summary>Adds strip items for placed tools; the items belong to the root tools.</summary>
        internal void AddTools(ToolsCollection tools, ToolStripItemCollection target, bool inMenu, RibbonGroup group)
        {
            tools.m_Manager = this;
            foreach (ToolBase placed in tools.m_List)
            {
                ToolBase tool = Resolve(placed);
                if (placed.InstanceProps.IsFirstInGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                foreach (ToolStripItem item in tool.CreateItems(inMenu))
                {
                    item.Tag = group;
                    if (group != null)
                    {
                        item.TextImageRelation = TextImageRelation.ImageAboveText;
                    }
                    if (placed.InstanceProps.Width > 0 && item is ToolStripComboBox)
                    {
                        item.Width = placed.InstanceProps.Width;
                    }
                    target.Add(item);
                    tool.m_Items.Add(item);
                    tool.RefreshItem(item);
                }
            }
        }

        internal ToolBase Resolve(ToolBase placed)
        {
            ToolBase root = this.Tools.m_List.Find(t => t.Key == placed.Key);
            if (root != null)
            {
                return root;
            }
            placed.m_Manager = this;
            return placed;
        }

        internal void RefreshTools()
        {
            foreach (ToolBase tool in this.Tools.m_List)
            {
                tool.Refresh();
            }
        }

        internal void OnToolClick(ToolBase tool)
        {
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        internal void OnToolValueChanged(ToolBase tool)
        {
            ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
        }
    }
}
