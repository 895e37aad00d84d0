using System;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Docking;
using System.Windows.Forms;
using System.Collections;

namespace Core
{
   /// <summary>
    /// 功能：系统的基类
    /// parent dockingManager contentsCollection contentsCollection(name,windowDock)contentsCollection.add 
    /// </summary>
    public abstract class AbstractTabPage : Crownwood.DotNetMagic.Controls.TabPage, IViewContent
    {
	    #region 成员变量
        bool isViewOnly = false;
	    /// <summary>
	    /// 功能：是否填写为文件
	    /// </summary>
	    bool isCheckForm = false;

        bool isDirty = false;
        string untitledName = "untitledName";
        string fileName = "untitledfile";
        string titleName = "untitledName";

        /// <summary>
        /// Every constructor subscribes SetTitleEvent, so each DirtyChanged refreshes the tab
        /// caption. This constructor keeps the default "untitledName".
        /// </summary>
        public AbstractTabPage()
        {
            DirtyChanged += new EventHandler(SetTitleEvent);
        }

        public AbstractTabPage(string titleName)
            : base(titleName)
        {
            this.titleName = titleName;
            DirtyChanged += new EventHandler(SetTitleEvent);
        }

        public AbstractTabPage(string titleName, Control control)
            : base(titleName, control)
        {
            this.titleName = titleName;
            DirtyChanged += new EventHandler(SetTitleEvent);
        }
    	
	    /// <summary>
	    /// 功能：文件名改变
	    /// </summary>
	    public event System.EventHandler FileNameChanged;

	    protected virtual void OnFileNameChanged(EventArgs e)
	    {
		    if (FileNameChanged != null)
		    {
			    FileNameChanged(this, e);
		    }
	    }

	    /// <summary>
	    /// 功能：是否填写为文件
	    /// </summary>
	    public bool IsCheckForm
	    {
		    get
		    {
			    return isCheckForm;
		    }
		    set
		    {
			    isCheckForm = value;
                // Raises DirtyChanged without changing IsDirty, so the caption marker is
                // refreshed. It fires on every set, even when the value is the same.
                OnDirtyChanged(EventArgs.Empty);
		    }
	    }
        #endregion

	    #region 成员属性
        /// <summary>
        /// 功能：未命名时的默认名称
        /// </summary>
        public virtual string UntitledName
        {
            get
            {
                return untitledName;
            }
            set
            {
                untitledName=value;
            }
        }

        /// <summary>
        /// 功能：标题的名称
        /// </summary>
        public virtual string TitleName
        {
            get
            {
                return titleName;
            }
            set
            {
                titleName = value;
                // Writes the bare name to the tab and drops any "*" marker until the next
                // DirtyChanged.
                base.Title = titleName;
                OnTitleNameChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 功能：文件名改变
        /// </summary>
        public virtual string FileName
        {
            get
            {
                return fileName; 
            }
            set
            {
                fileName = value;
                OnFileNameChanged(EventArgs.Empty);
            }

        }

        /// <summary>
        /// 是否可以创建；
        /// </summary>
        public bool IsUntitled
        {
            get
            {
                // True only when titleName is null. The default values are not null.
                return titleName == null; 
            }
        }

        /// <summary>
        /// 命令没有对应的属性
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false; 
            }
        }

        /// <summary>
        /// 只用于显示的窗口，不参加数据的交互，不需要保存对应的信息
        /// </summary>
        public bool IsViewOnly
        {
            get
            {
                 return isViewOnly;
            }
            set
            {
                isViewOnly = value;
            }
        }
        private System.Collections.IDictionary properties = new System.Collections.Hashtable();

        /// <summary>
        /// 功能:属性
        /// </summary>
        public System.Collections.IDictionary Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
            }
        }

        /// <summary>
        /// Reads and writes the same dictionary as Properties. The default Hashtable returns null
        /// for a missing key.
        /// </summary>
        public object this[object key]
        {
            get
            {
                return properties[key];
            }
            set
            {
                properties[key] = value;
            }
        }

        /// <summary>
        /// 功能:是否已经修改
        /// </summary>
        public virtual bool IsDirty
        {
            get
            {
                return isDirty;
            }
            set
            {
                // Only a real change raises DirtyChanged, so setting the same value repeatedly
                // does not retitle the tab.
                if (isDirty != value)
                {
                    isDirty = value;
                    OnDirtyChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 功能:是否存储到文件中
        /// </summary>
        /// <param name="isForce">是否强制保存</param>
        /// <returns></returns>
        public bool Save(bool isForce)
        {
            // Returns false when the user picks Cancel, when the derived Save() fails, or when an
            // exception is caught and shown as a warning.
            try
            {
                // A clean page returns true at once, without asking the user.
                if (!IsDirty)
                    return true;
                if (isForce)
                {
                    if (Save())
                    {
                        // IsDirty is cleared only after the derived Save() reports success.
                        IsDirty = false;
                        return true;
                    }
                    return false;
                }
                else
                {
                    string ask = String.Format("是否保存对{0}的修改?", TitleName);
                    DialogResult result = DialogResult.No;

                    result = MessageService.AskYesNoCancel(ask);
                    if (DialogResult.Yes == result)
                    {
                        if (IsDirty)
                        {
                            if (Save())
                            {
                                IsDirty = false;
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else if (DialogResult.No == result)
                    {
                        // "No" discards through RollBack and counts as handled. IsDirty is left as
                        // it is here.
                        RollBack();
                        return true;
                    }
                    else if (DialogResult.Cancel == result)
                    {
                        return false;
                    }
                }

            }
            catch (Exception ee)
            {
                // Exceptions from Save, RollBack or the prompt are shown to the user and reported
                // as false.
                MessageService.ShowWarning(ee.Message);
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// 保存数据，由派生类重写
        /// </summary>
        /// <returns></returns>
        protected virtual bool Save()
        { 
            // By default this reports success without storing anything. Derived pages override it
            // to persist their data.
            return true;
        }

        /// <summary>
        /// 回滚
        /// </summary>
        /// 
        protected virtual void RollBack()
        { }

        /// <summary>
        /// 功能：强制将内容存到指定的文件中
        /// </summary>
        /// <param name="fileName"></param>
        public virtual void Save(String fileName)
        {
            // This only clears the dirty flag. Nothing is written in this class.
            IsDirty = false; 
        }

        public virtual void Load()
        {
            // Loading is not supported unless a derived class overrides it.
            throw new NotSupportedException(); 
        }


        /// <param name="fileName"></param>
        public virtual void Load(String fileName)
        {
            throw new NotSupportedException(); 
        }

	    #endregion

	    #region 成员事件

	    /// <summary>
	    /// 功能:名称改变事件
	    /// </summary>
	    public event System.EventHandler TitleNameChanged;

	    /// <summary>
	    /// 功能:改变触发事件
	    /// </summary>
	    public event System.EventHandler Saving;

	    public event SaveEventHandler Saved;


	    /// <summary>
	    /// 功能:创建显示窗口内容的事件
	    /// </summary>
	    public event ViewContentEventHandler ViewContentCreate;

	    public event ViewContentEventHandler ViewContentOpened;

	    /// <summary>
	    /// 功能:窗口内容的关闭事件
	    /// </summary>
	    public event ViewContentEventHandler ViewContentClosed;

	    /// <summary>
	    /// 功能:窗口内容的激活事件
	    /// </summary>
	    public event ViewContentEventHandler ViewContentActived;

	    /// <summary>
	    /// 功能:窗口内容的将要关闭事件
	    /// </summary>
	    public event ViewContentClosingEventHandler ViewContentClosing;

        /// <summary>
        /// 功能:修改状态改变事件
        /// </summary>
        public event System.EventHandler DirtyChanged;

	    #endregion

        #region 成员方法
	    /// <summary>
	    /// 功能:名称改变时调用
	    /// </summary>
	    /// <param name="e"></param>
	    protected virtual void OnTitleNameChanged(EventArgs e)
	    {
		    if (TitleNameChanged != null)
		    {
			    TitleNameChanged(this, e);
		    }
	    }


	    /// <param name="e"></param>
	    protected virtual void OnSaving(EventArgs e)
	    {
	    }

	    /// <param name="e"></param>
	    protected virtual void OnSaved(SaveEventArgs e)
	    {
	    }


	    /// <param name="sender"></param>
	    /// <param name="e"></param>
	    public void OnViewContentCreate(Object sender, EventArgs e)
	    {
		    if (ViewContentCreate != null)
		    {
			    ViewContentCreate(sender, e);
		    }
	    }

	    /// <param name="sender"></param>
	    /// <param name="e"></param>
	    public void OnViewContentOpened(Object sender, EventArgs e)
	    {
		    if (ViewContentOpened != null)
		    {
			    ViewContentOpened(sender, e);
		    }
	    }

	    /// <summary>
	    /// Both Closed and Actived pass this page as the sender and as the event content.
	    /// </summary>
	    public void OnViewContentClosed()
	    {
		    if (ViewContentClosed != null)
		    {
			    ViewContentClosed(this, new ViewContentEventArgs(this));
		    }
	    }

	    public void OnViewContentActived()
	    {
		    if (ViewContentActived != null)
		    {
			    ViewContentActived(this, new ViewContentEventArgs(this));
		    }
	    }
        
	    /// <param name="sender"></param>
	    /// <param name="e"></param>
	    public void OnViewContentClosing(Object sender, ViewContentClosingEventArgs e)
	    {
		    if (ViewContentClosing != null)
		    {
			    ViewContentClosing(sender, e);
		    }
	    }

	    public virtual void Close()
	    {
		
	    }

	    /// <summary>
	    /// 功能：设置标题
	    /// </summary>
	    /// <param name="sender"></param>
	    /// <param name="e"></param>
	    public void SetTitleEvent(Object sender, EventArgs e)
	    {
		    // The caption is the name plus "*" when the page is dirty or IsCheckForm is set. For
		    // example, "Device" becomes "Device*".
		    String title = titleName;
    		
		    if (IsDirty)
		    {
			    title += "*";
		    }
		    else if (IsCheckForm)
		    {
			    title += "*";
		    }
		    else if (this.IsReadOnly)
		    {
			    title += "+";
		    }
    		
		    // Title is assigned only when the text differs, which avoids redundant caption
		    // updates.
		    if (title != this.Title)
		    {
			    Title = title;
		    }
	    }

        /// <summary>
        /// An override that skips the base call stops caption refreshes, because SetTitleEvent
        /// listens on DirtyChanged.
        /// </summary>
        protected virtual void OnDirtyChanged(EventArgs e)
        {
            if (DirtyChanged != null)
            {
                DirtyChanged(this, e);
            }
        }

        public virtual void UpdateTitle()
        {
        }

        public virtual void UpdateContent()
        {
        }
        #endregion
    }

    #region 事件定义部分

        internal delegate void EventTopicFireDelegate(Object sender, EventArgs e);

    public delegate void ViewContentEventHandler(object sender, EventArgs e);

    public delegate void ViewContentClosingEventHandler(object sender, ViewContentClosingEventArgs e);

    public class ViewContentEventArgs : EventArgs
    {
	    private IViewContent content;

	    public IViewContent Content
	    {
		    get
		    {
			    return content;
		    }
		    set
		    {
			    content = value;
		    }
	    }

	    public ViewContentEventArgs(IViewContent content)
	    {
		    this.content = content;
	    }
    }

    public class ViewContentClosingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Starts as false. Handlers set it to true to ask that the close be cancelled.
        /// </summary>
        private bool _bCancel = false;

        /// <summary>
        /// Gets/Sets a value indicating whether the close
        /// action should be canceled.
        /// </summary>
        public bool Cancel
        {
            get { return _bCancel; }
            set { _bCancel = value; }
        }

        public ViewContentClosingEventArgs() : base()
        {
        }
    }
    #endregion
}
