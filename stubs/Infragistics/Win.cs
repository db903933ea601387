// Stand-in for the Infragistics.Win control library, built on Windows Forms: shared types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum Office2007ColorScheme { Blue, Silver, Black }

    public static class Office2007ColorTable
    {
        /// <summary>
        /// The scheme is only stored, so setting it recolours nothing here, whereas the real colour
        /// table restyles the Office 2007 controls.
        /// </summary>
        public static Office2007ColorScheme ColorScheme { get; set; }
    }

    /// <summary>Colours, image and alignment; Changed tells the owner that Image changed.</summary>
    public class Appearance
    {
        private object m_Image;
        internal event EventHandler Changed;

        public object Image
        {
            get { return m_Image; }
            set { m_Image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }

        /// <summary>Gives a label the colours and the text alignment that are set.</summary>
        internal void ApplyTo(System.Windows.Forms.Label label)
        {
            if (!this.BackColor.IsEmpty)
            {
                label.BackColor = this.BackColor;
            }
            if (!this.ForeColor.IsEmpty)
            {
                label.ForeColor = this.ForeColor;
            }
            int h = Math.Max(0, Array.IndexOf(new[] { "Left", "Center", "Right" }, this.TextHAlignAsString));
            int v = Array.IndexOf(new[] { "Top", "Middle", "Bottom" }, this.TextVAlignAsString);
            label.TextAlign = (ContentAlignment)((1 << h) << (4 * (v < 0 ? 1 : v)));
        }
    }

    /// <summary>The appearances of a tool or item; m_Changed fires when an image changes.</summary>
    public class AppearancesHolder
    {
        private Appearance m_Appearance;
        internal EventHandler m_Changed;

        public AppearancesHolder()
        {
            this.Appearance = new Appearance();
        }

        public Appearance Appearance
        {
            get { return m_Appearance; }
            set
            {
                m_Appearance = value;
                value.Changed += (s, e) => m_Changed?.Invoke(this, e);
                m_Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ActiveAppearance and CheckedAppearance are never read, so hot-tracked or checked tools
        /// keep the plain look, unlike the real library.
        /// </summary>
        public Appearance ActiveAppearance { get; set; }
        public Appearance CheckedAppearance { get; set; }
    }

    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
    }

    public class ValueListItemsCollection
    {
        private readonly ValueList m_Owner;
        internal readonly List<ValueListItem> m_List = new List<ValueListItem>();

        internal ValueListItemsCollection(ValueList owner)
        {
            m_Owner = owner;
        }

        public int Count { get { return m_List.Count; } }

        public ValueListItem this[int index] { get { return m_List[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem { DataValue = dataValue, DisplayText = displayText };
            m_List.Add(item);
            m_Owner.m_Changed?.Invoke(false);
            return item;
        }

        public void Clear()
        {
            m_List.Clear();
            m_Owner.m_Changed?.Invoke(true);
        }
    }

    public class ValueList
    {
        // Called with true when the list was cleared.
        internal Action<bool> m_Changed;

        public ValueList(int key)
        {
            this.ValueListItems = new ValueListItemsCollection(this);
        }

        public ValueListItemsCollection ValueListItems { get; }
        public object SelectedItem { get; set; }
    }

    /// <summary>A plain list the designers fill with AddRange; m_Added sees each new member.</summary>
    public class SimpleCollection<T>
    {
        internal readonly List<T> m_List = new List<T>();
        internal Action<T> m_Added;

        public int Count { get { return m_List.Count; } }

        public T this[int index] { get { return m_List[index]; } }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                m_List.Add(item);
                m_Added?.Invoke(item);
            }
        }
    }

    /// <summary>A drawn element; the stand-in never builds any, so a creation filter is not called.</summary>
    public class UIElement
    {
        public ArrayList ChildElements { get; } = new ArrayList();
    }

    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }
}
