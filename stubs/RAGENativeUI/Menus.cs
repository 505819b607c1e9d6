// Stand-in for the RAGENativeUI menu library: menus with items, list items and bound sub-menus,
// driven by the world's keys (arrows, Return, Back) in MenuPool.ProcessMenus and printed as text
// when they open or change; timer bars keep their label and value for the host's `hud`.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rage;
using RAGENativeUI.Elements;

namespace RAGENativeUI
{
    public delegate void ItemSelectEvent(UIMenu sender, UIMenuItem selectedItem, int index);
    public delegate void ListChangedEvent(UIMenu sender, UIMenuListItem listItem, int newIndex);
    public delegate void MenuCloseEvent(UIMenu sender);

    public class UIMenu
    {
        private readonly Dictionary<UIMenuItem, UIMenu> _children = new Dictionary<UIMenuItem, UIMenu>();
        private bool _visible;
        internal string Printed;

        public UIMenu(string title, string subtitle)
        {
            Title = title;
            Subtitle = subtitle;
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public List<UIMenuItem> MenuItems { get; } = new List<UIMenuItem>();
        internal int CurrentSelection { get; set; }
        public UIMenu ParentMenu { get; set; }
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value) Printed = null;
            }
        }

        public event ItemSelectEvent OnItemSelect;
        public event ListChangedEvent OnListChange;
        public event MenuCloseEvent OnMenuClose;

        public void AddItem(UIMenuItem item) { MenuItems.Add(item); }
        public void RemoveItemAt(int index)
        {
            MenuItems.RemoveAt(index);
            if (CurrentSelection >= MenuItems.Count) CurrentSelection = Math.Max(0, MenuItems.Count - 1);
        }
        public void RefreshIndex() { CurrentSelection = 0; }

        public void BindMenuToItem(UIMenu menu, UIMenuItem item)
        {
            if (menu == null) return;
            menu.ParentMenu = this;
            _children[item] = menu;
        }

        internal void ProcessControl()
        {
            if (MenuItems.Count == 0)
            {
                if (Game.IsKeyDown(Keys.Back)) GoBack();
                return;
            }
            CurrentSelection = Math.Min(CurrentSelection, MenuItems.Count - 1);
            UIMenuItem item = MenuItems[CurrentSelection];
            if (Game.IsKeyDown(Keys.Up)) CurrentSelection = (CurrentSelection + MenuItems.Count - 1) % MenuItems.Count;
            else if (Game.IsKeyDown(Keys.Down)) CurrentSelection = (CurrentSelection + 1) % MenuItems.Count;
            else if ((Game.IsKeyDown(Keys.Left) || Game.IsKeyDown(Keys.Right)) && item is UIMenuListItem list && item.Enabled && list.Items.Count > 0)
            {
                int step = Game.IsKeyDown(Keys.Left) ? -1 : 1;
                list.Index = (list.Index + step + list.Items.Count) % list.Items.Count;
                OnListChange?.Invoke(this, list, list.Index);
            }
            else if (Game.IsKeyDown(Keys.Return) && item.Enabled)
            {
                OnItemSelect?.Invoke(this, item, CurrentSelection);
                if (_children.TryGetValue(item, out UIMenu child))
                {
                    Visible = false;
                    child.Visible = true;
                }
            }
            else if (Game.IsKeyDown(Keys.Back)) GoBack();
        }

        private void GoBack()
        {
            Visible = false;
            if (ParentMenu != null) ParentMenu.Visible = true;
            OnMenuClose?.Invoke(this);
        }

        internal string Render()
        {
            string text = "[MENU] " + Game.Plain(Title) + (string.IsNullOrEmpty(Subtitle) ? "" : " - " + Subtitle);
            for (int i = 0; i < MenuItems.Count; i++)
            {
                UIMenuItem item = MenuItems[i];
                text += Environment.NewLine + (i == CurrentSelection ? "  > " : "    ") + Game.Plain(item.Text)
                    + (item is UIMenuListItem list ? " < " + list.IndexToItem(list.Index) + " >" : "")
                    + (item.Enabled ? "" : " (disabled)")
                    + (i == CurrentSelection && !string.IsNullOrEmpty(item.Description) ? " -- " + item.Description : "");
            }
            return text;
        }
    }

    public class MenuPool
    {
        private readonly List<UIMenu> _menus = new List<UIMenu>();
        public void Add(UIMenu menu) { _menus.Add(menu); }
        public bool IsAnyMenuOpen() => _menus.Any(m => m.Visible);
        public void CloseAllMenus()
        {
            foreach (UIMenu m in _menus) m.Visible = false;
        }
        /// <summary>Handles the keys of this frame for the open menus, then shows them when changed.</summary>
        public void ProcessMenus()
        {
            foreach (UIMenu m in _menus.Where(m => m.Visible).ToList()) m.ProcessControl();
            foreach (UIMenu m in _menus.Where(m => m.Visible))
            {
                string text = m.Render();
                if (text != m.Printed) Console.WriteLine(text);
                m.Printed = text;
            }
        }
    }
}

namespace RAGENativeUI.Elements
{
    public class UIMenuItem
    {
        public enum BadgeStyle { None, Cash }
        public UIMenuItem(string text) : this(text, "") { }
        public UIMenuItem(string text, string description)
        {
            Text = text;
            Description = description;
        }
        public string Text { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public BadgeStyle LeftBadge { get; private set; }
        public void SetLeftBadge(BadgeStyle badge) { LeftBadge = badge; }
    }

    public class UIMenuListItem : UIMenuItem
    {
        public UIMenuListItem(string text, List<object> items, int index) : base(text)
        {
            Items = items;
            Index = index;
        }
        public List<object> Items { get; }
        public int Index { get; set; }
        public string IndexToItem(int index) => index >= 0 && index < Items.Count ? Items[index].ToString() : "";
    }

    public abstract class TimerBarBase
    {
        protected TimerBarBase(string label) { Label = label; }
        public string Label { get; set; }
    }

    public class TextTimerBar : TimerBarBase
    {
        public TextTimerBar(string label, string text) : base(label) { Text = text; }
        public string Text { get; set; }
        public override string ToString() => Label + ": " + Text;
    }

    public class BarTimerBar : TimerBarBase
    {
        public BarTimerBar(string label) : base(label) { }
        public float Percentage { get; set; }
        public Color ForegroundColor { get; set; }
        public Color BackgroundColor { get; set; }
        public override string ToString() => Label + ": " + Percentage.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
    }

    public class TimerBarPool
    {
        internal static string[] LastDrawn = new string[0];
        internal static long LastDrawnFrame = -1;
        private readonly List<TimerBarBase> _bars = new List<TimerBarBase>();
        public void Add(TimerBarBase bar) { _bars.Add(bar); }
        public void Draw()
        {
            LastDrawn = _bars.Select(b => b.ToString()).ToArray();
            LastDrawnFrame = Game.FrameCount;
        }
    }
}
