// Stand-in for the Infragistics.Win control library, built on Windows Forms: the explorer bar shows
// its first group as a header and a list of items, the checked item selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum ItemDragStyle { Default }
    public enum ItemHotTrackStyle { Default }
    public enum ItemStyle { Default }
    public enum UltraExplorerBarStyle { Default }
    public enum UltraExplorerBarViewStyle { Default }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            this.Item = item;
        }

        public UltraExplorerBarItem Item { get; }
    }

    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs { }

    public delegate void ContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);
    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemExitedEditModeEventHandler(object sender, ItemEventArgs e);

    public class ItemSettings
    {
        public ItemDragStyle AllowDragCopy { get; set; }
        public ItemDragStyle AllowDragMove { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public DefaultableBoolean HotTracking { get; set; }
        public ItemHotTrackStyle HotTrackStyle { get; set; }
        public ItemStyle Style { get; set; }
    }

    public class GroupSettings
    {
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
    }

    public class UltraExplorerBarItem
    {
        internal UltraExplorerBarGroup m_Group;
        internal bool m_Checked;
        private string m_Text;

        public string Key { get; set; }
        public object Tag { get; set; }
        public int Index { get { return m_Group == null ? -1 : m_Group.Items.m_List.IndexOf(this); } }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; m_Group?.Update(); }
        }

        /// <summary>Checking one item of a group unchecks the others; changes raise ItemCheckStateChanged.</summary>
        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Group == null)
                {
                    m_Checked = value;
                }
                else
                {
                    m_Group.SetChecked(this, value);
                }
            }
        }

        /// <summary>Lets the user edit the text in place; ends with ItemExitedEditMode.</summary>
        public void Rename()
        {
            m_Group?.m_Bar?.BeginRename(this);
        }
    }

    public class ItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup m_Group;
        internal readonly List<UltraExplorerBarItem> m_List = new List<UltraExplorerBarItem>();

        internal ItemsCollection(UltraExplorerBarGroup group)
        {
            m_Group = group;
        }

        public int Count { get { return m_List.Count; } }

        public UltraExplorerBarItem this[int index] { get { return m_List[index]; } }

        public UltraExplorerBarItem this[string key] { get { return m_List.Find(i => i.Key == key); } }

        public void Add(UltraExplorerBarItem item)
        {
            if (item.m_Checked)
            {
                m_List.ForEach(i => i.m_Checked = false);
            }
            item.m_Group = m_Group;
            m_List.Add(item);
            m_Group.Update();
        }

        public void RemoveAt(int index)
        {
            m_List[index].m_Group = null;
            m_List.RemoveAt(index);
            m_Group.Update();
        }

        public void Clear()
        {
            m_List.ForEach(i => i.m_Group = null);
            m_List.Clear();
            m_Group.Update();
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_List.GetEnumerator();
        }
    }

    public class UltraExplorerBarGroup
    {
        internal UltraExplorerBar m_Bar;
        private string m_Text;

        public UltraExplorerBarGroup()
        {
            this.Items = new ItemsCollection(this);
        }

        public ItemsCollection Items { get; }
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public GroupSettings Settings { get; } = new GroupSettings();

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; Update(); }
        }

        public UltraExplorerBarItem CheckedItem
        {
            get { return this.Items.m_List.Find(i => i.m_Checked); }
            set
            {
                if (value != null)
                {
                    SetChecked(value, true);
                }
                else if (this.CheckedItem != null)
                {
                    SetChecked(this.CheckedItem, false);
                }
            }
        }

        internal void SetChecked(UltraExplorerBarItem item, bool value)
        {
            if (item.m_Checked != value)
            {
                UltraExplorerBarItem old = value ? this.CheckedItem : null;
                item.m_Checked = value;
                if (old != null)
                {
                    old.m_Checked = false;
                    m_Bar?.OnItemCheckStateChanged(old);
                }
                Update();
                m_Bar?.OnItemCheckStateChanged(item);
            }
        }

        internal void Update()
        {
            m_Bar?.UpdateView();
        }
    }

    /// <summary>
    /// A header with Groups[0]'s text over a list of its items, the checked one selected. A click (left
    /// or right) checks an item; the control's ContextMenuStrip opens on a right click.
    /// </summary>
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private readonly Label m_Header;
        private readonly ListBox m_List;
        private TextBox m_Editor;
        private UltraExplorerBarItem m_Editing;
        private bool m_Updating;

        public UltraExplorerBar()
        {
            m_List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Text" };
            m_List.SelectedIndexChanged += (s, e) => CheckIndex(m_List.SelectedIndex);
            m_List.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    CheckIndex(m_List.IndexFromPoint(e.Location));
                }
            };
            m_Header = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.FromArgb(191, 219, 255) };
            m_Header.Font = new Font(m_Header.Font, FontStyle.Bold);
            this.Controls.Add(m_List);
            this.Controls.Add(m_Header);
            this.Groups.m_Added = g =>
            {
                g.m_Bar = this;
                UpdateView();
            };
        }

        /// <summary>
        /// This stub never raises ContextMenuInitializing, so a handler can neither see nor cancel
        /// the menu; the real UltraExplorerBar raises it before it shows its context menu.
        /// </summary>
        public event ContextMenuInitializingEventHandler ContextMenuInitializing;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public event ItemExitedEditModeEventHandler ItemExitedEditMode;

        public SimpleCollection<UltraExplorerBarGroup> Groups { get; } = new SimpleCollection<UltraExplorerBarGroup>();
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        /// <summary>
        /// Style, UseLargeGroupHeaderImages and ViewStyle are only stored in this stub and change
        /// nothing on screen, while the real control changes its layout and look with them.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            m_List.ContextMenuStrip = this.ContextMenuStrip;
        }

        internal void OnItemCheckStateChanged(UltraExplorerBarItem item)
        {
            ItemCheckStateChanged?.Invoke(this, new ItemEventArgs(item));
        }

        internal void UpdateView()
        {
            // Only Groups[0] is shown here, as one header over a list box, and any other groups
            // are not drawn; the real control shows every group with its own header and items.
            if (this.Groups.Count > 0)
            {
                UltraExplorerBarGroup group = this.Groups[0];
                m_Updating = true;
                m_Header.Text = group.Text;
                m_List.Items.Clear();
                m_List.Items.AddRange(group.Items.m_List.ToArray());
                m_List.SelectedIndex = group.CheckedItem == null ? -1 : group.CheckedItem.Index;
                m_Updating = false;
            }
        }

        private void CheckIndex(int index)
        {
            if (!m_Updating && index >= 0 && index < m_List.Items.Count)
            {
                ((UltraExplorerBarItem)m_List.Items[index]).Checked = true;
            }
        }

        /// <summary>A text box over the item; Enter or leaving it ends the edit.</summary>
        internal void BeginRename(UltraExplorerBarItem item)
        {
            EndRename();
            int index = m_List.Items.IndexOf(item);
            if (index >= 0)
            {
                m_Editing = item;
                m_Editor = new TextBox { Bounds = m_List.GetItemRectangle(index), Text = item.Text };
                m_Editor.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        e.SuppressKeyPress = true;
                        EndRename();
                    }
                };
                m_Editor.LostFocus += (s, e) => EndRename();
                m_List.Controls.Add(m_Editor);
                m_Editor.Focus();
                m_Editor.SelectAll();
            }
        }

        private void EndRename()
        {
            TextBox editor = m_Editor;
            if (editor != null)
            {
                m_Editor = null;
                m_Editing.Text = editor.Text;
                m_List.Controls.Remove(editor);
                editor.Dispose();
                ItemExitedEditMode?.Invoke(this, new ItemEventArgs(m_Editing));
            }
        }
    }
}
