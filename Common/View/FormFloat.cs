using System;
using System.Windows.Forms;
using Common.Localizable;
using Common.View;

namespace Common.View
{
	/// <summary>
	/// 控件浮动窗体
	/// </summary>
	public partial class FormFloat : VMS_Form
	{
        private DockStyle    _dockStyle;
        private Control      _ctrl;
        private Control      _oldParent;
        #region Constructor
        /// <summary>
        /// The original dock style and parent are kept so that closing can return the control to
        /// them.
        /// </summary>
        public FormFloat(Control ctrl)
		{
			InitializeComponent();
            _dockStyle = ctrl.Dock;
            _oldParent = ctrl.Parent;
            _ctrl = ctrl;
			ctrl.Dock = DockStyle.Fill;
            pnl.Controls.Clear();
            // Adding the control to the panel takes it out of its former parent.
            pnl.Controls.Add(ctrl);
		}
        #endregion

        #region Public function
        /// <summary>
        /// 替换浮动窗中显示的控件
        /// </summary>
        /// <param name="ctrlModified">新控件</param>
        public void EditControl(Control ctrlModified)
        {
            // The replacement control is returned on close to the first control's original parent.
            _ctrl = ctrlModified;
            _dockStyle = ctrlModified.Dock;
            _ctrl.Dock = DockStyle.Fill;
            pnl.Controls.Clear();
            pnl.Controls.Add(_ctrl);
        }
        #endregion

        #region Private function
        private void FormFullScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            Resume();
        }
        private void Resume()
        {
            // The control is re-added, and EndFloating raised, only when it is not already under
            // the old parent.
            if (false == _oldParent.Contains(_ctrl))
            {
                _ctrl.Dock = _dockStyle;
                _oldParent.Controls.Add(_ctrl);
                if (null != EndFloating)
                    EndFloating(this, null);
            }
        }
        #endregion

        #region public Event
        public event EventHandler EndFloating;
        #endregion
	}
}
