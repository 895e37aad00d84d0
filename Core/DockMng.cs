using System;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Docking;
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
    /// <summary>
    /// Wraps one DockingManager. Contents are looked up by title, so the title acts as the key.
    /// Bottom pads are also recorded here so that new contents can join the bottom window already
    /// on screen.
    /// </summary>
    public class DockMng
    {
        private DockingManager _dockingManager;
        List<Content> _listBottomWinContent = new List<Content>();

        public DockMng(DockingManager dockingMng)
        {
            _dockingManager = dockingMng;
            _dockingManager.ContextMenu += new DockingManager.ContextMenuHandler(_dockingManager_ContextMenu);
        }

        void _dockingManager_ContextMenu(ContentCollection cc, ContextMenuStrip cms, System.ComponentModel.CancelEventArgs cea)
        {
            // Emptying the strip removes the docking manager's built-in menu entries for every
            // content.
            cms.Items.Clear();

        }

        public  Content ShowLeftPad(Control ctrl, string sTitle)
        {
           return ShowPad(ctrl, sTitle, State.DockLeft);
        }

        private  Content ShowPad(Control ctrl, string sTitle, State state)
        {
            // Lookup by title. If a content with this title already exists, it is reused and ctrl
            // is ignored.
            Content content = _dockingManager.Contents[sTitle];
            if (content == null)
            {
                content = _dockingManager.Contents.Add(ctrl, sTitle, (ImageList)null, 0);
                _dockingManager.AddContentWithState(content, state);
            }
            _dockingManager.ShowContent(content);
            return content;
        }

        public  bool ContainsContent(Content content)
        {
            return _dockingManager.Contents.Contains(content);
        }

        /// <summary>
        /// If a bottom window is visible and not auto-hidden, the content is added to it as another
        /// tab. Otherwise it is shown where AddContentWithState docked it.
        /// </summary>
        public Content ShowBottomPad(Control ctrl, string sTitle)
        {
            Content content = _dockingManager.Contents[sTitle];
            if (content == null)
            {
                content=CreateBottomPad(ctrl, sTitle);
            }

            // Get Bottom win content
            WindowContent wc = GetActiveBottomWinContent();
            if (wc != null)
            {
                _dockingManager.AddContentToWindowContent(content, wc);
            }
            else
            {
                _dockingManager.ShowContent(content);
            }
            content.BringToFront();
            return content;
        }

        public Content CreateBottomPad(Control ctrl,String sTitle)
        {
            Content content = _dockingManager.Contents.Add(ctrl, sTitle, (ImageList)null, 0);
            // The width is fixed at 700 and the height comes from the control. Auto-hide reuses
            // the same size.
            content.DisplaySize = new Size(700, ctrl.Height);

            content.AutoHideSize = content.DisplaySize;
            content.HideButton = false;

            _dockingManager.AddContentWithState(content, State.DockBottom);

           

            // Duplicates are skipped. Entries are never removed here, so hidden pads remain in the
            // list and GetActiveBottomWinContent passes over them by their Visible flag.
            if (!_listBottomWinContent.Contains(content))
            {
                _listBottomWinContent.Add(content);
            }

            return content;
            
        }

        public Content CreateFloatPad(Control ctrl,String sTitle)
        {
            Content content = _dockingManager.Contents.Add(ctrl, sTitle, (ImageList)null, 0);
            // Every floating pad opens at the same point (300,150) and takes the size of its
            // control.
            content.DisplayLocation = new Point(300, 150);
            content.FloatingSize = new Size(ctrl.Width, ctrl.Height);
            _dockingManager.AddContentWithState(content, State.Floating);
            return content;
        }


        /// <summary>
        /// 功能：显示浮动的Pad，只允许有一个！
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="sTitle"></param>
        public Content ShowFlowPad(Control ctrl, string sTitle)
        {
            // Reusing by title keeps at most one floating pad per title, not one in total.
            Content content = _dockingManager.Contents[sTitle];
            if (content == null)
            {
                content = CreateFloatPad(ctrl, sTitle); 
            }

            _dockingManager.ShowContent(content);
            content.BringToFront();
            return content;
        }

        /// <summary>
        /// Returns the window of the first pad in insertion order that is visible and docked (not
        /// auto-hidden). Returns null when there is none.
        /// </summary>
        private  WindowContent GetActiveBottomWinContent()
        {
            WindowContent result = null;

            foreach (Content content in _listBottomWinContent)
            {
                if (content.Visible && !(content.IsAutoHidden))
                {
                    result = content.ParentWindowContent;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 功能：在底部的窗口添加新的Content
        /// </summary>
        /// <param name="gsContent"></param>
        public  void ShowContent(Content gsContent)
        {
            WindowContent winContent = GetActiveBottomWinContent();
            if (null != winContent)
            {
                try
                {
                    _dockingManager.AddContentToWindowContent(gsContent, winContent);
                }
                catch (Exception)
                {
                    // If joining the bottom window throws, the content is shown on its own
                    // instead.
                    _dockingManager.ShowContent(gsContent); //若是出错则直接的添加
                }
            }
            else
            {  
                _dockingManager.ShowContent(gsContent);

            }
            gsContent.BringToFront();         
        }

        /// <summary>
        /// 隐藏已经添加表单的显示
        /// </summary>
        /// <param name="content"></param>
        public void HideContent(Content content)
        {
            _dockingManager.HideContent(content);
        }

        /// <summary>
        /// 功能：隐藏已经添加表单的显示
        /// </summary>
        /// <param name="sTitle"></param>
        public void HideContent(String sTitle)
        {
            foreach (Content gsContent in _dockingManager.Contents)
            {
                // This is a substring match that hides only the first hit in collection order. For
                // example, "Edit" also matches "Edit Device".
                if (gsContent.Title.Contains(sTitle))
                {
                    _dockingManager.HideContent(gsContent);
                    break;
                }

            }
        }
    }
}
