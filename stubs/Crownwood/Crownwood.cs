// Stand-in for the Crownwood DotNetMagic docking library (not served by any registry here).
// Only what Core DockMng.cs and AbstractTabPage.cs call: a docking manager that keeps its
// contents by title and shows or hides their controls, and a tab page with a title.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>
    /// Keeps dock contents by title and docks, shows or hides their controls directly on the host,
    /// with no docking windows, tabs or auto-hide as in DotNetMagic.
    /// </summary>
    public class TabPage : Panel
    {
        public TabPage()
        {
        }

        public TabPage(string title)
        {
            Title = title;
        }

        public TabPage(string title, Control control)
            : this(title)
        {
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }

        public string Title { get; set; }
    }
}

namespace Crownwood.DotNetMagic.Docking
{
    public enum State { DockLeft, DockBottom, Floating }

    public class WindowContent : Panel
    {
    }

    public class Content
    {
        internal Content(Control control, string title)
        {
            Control = control;
            Title = title;
        }

        public Control Control { get; private set; }
        public string Title { get; private set; }
        public Size DisplaySize { get; set; }
        public Size AutoHideSize { get; set; }
        public Size FloatingSize { get; set; }
        public Point DisplayLocation { get; set; }
        public bool HideButton { get; set; }
        /// <summary>
        /// Always false in this stub, whereas DotNetMagic reports whether the content is
        /// auto-hidden.
        /// </summary>
        public bool IsAutoHidden { get { return false; } }
        public bool Visible { get { return Control.Visible; } }
        public WindowContent ParentWindowContent { get { return Control.Parent as WindowContent; } }

        public void BringToFront()
        {
            Control.BringToFront();
        }
    }

    public class ContentCollection : IEnumerable
    {
        private readonly List<Content> _items = new List<Content>();

        public Content this[string title]
        {
            get { return _items.Find(c => c.Title == title); }
        }

        public Content Add(Control control, string title, ImageList imageList, int imageIndex)
        {
            Content content = new Content(control, title);
            _items.Add(content);
            return content;
        }

        public bool Contains(Content content)
        {
            return _items.Contains(content);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class DockingManager
    {
        public delegate void ContextMenuHandler(ContentCollection cc, ContextMenuStrip cms, CancelEventArgs cea);

        private readonly Control _host;
        private readonly ContentCollection _contents = new ContentCollection();

        public DockingManager(Control host)
        {
            _host = host;
        }

        /// <summary>
        /// Never raised in this stub, while DotNetMagic raises it before showing its docking
        /// context menu.
        /// </summary>
        public event ContextMenuHandler ContextMenu;

        public ContentCollection Contents { get { return _contents; } }

        public void AddContentWithState(Content content, State state)
        {
            Control c = content.Control;
            c.Dock = state == State.DockLeft ? DockStyle.Left : state == State.DockBottom ? DockStyle.Bottom : DockStyle.None;
            if (state == State.Floating)
            {
                c.Location = content.DisplayLocation;
                c.Size = content.FloatingSize;
            }
            else if (!content.DisplaySize.IsEmpty)
            {
                c.Size = content.DisplaySize;
            }
            _host.Controls.Add(c);
        }

        public void AddContentToWindowContent(Content content, WindowContent window)
        {
            content.Control.Dock = DockStyle.Fill;
            window.Controls.Add(content.Control);
        }

        public void ShowContent(Content content)
        {
            if (content.Control.Parent == null)
            {
                _host.Controls.Add(content.Control);
            }
            content.Control.Visible = true;
        }

        public void HideContent(Content content)
        {
            content.Control.Visible = false;
        }
    }
}
