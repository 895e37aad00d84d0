using Common;
using System;
using System.Windows.Forms;

namespace DevCtrller.View
{
    /// <summary>
    /// 地图标记编辑对话框
    /// </summary>
    public partial class FormMarkerEdit : Common.View.VMS_Form
    {
        /// <summary>
        /// 保存标记数据
        /// </summary>
        private MapMarker _marker;

        /// <summary>
        /// 保存图标文件名
        /// </summary>
        private string _iconFile;

        /// <summary>
        /// 保存图标大小
        /// </summary>
        private int _sizeX;

        /// <summary>
        /// 保存图标大小
        /// </summary>
        private int _sizeY;

        /// <summary>
        /// 新增地图标记对话框
        /// </summary>
        public FormMarkerEdit()
        {
            InitializeComponent();

            _iconFile = String.Empty;
            _marker = new MapMarker();
        }

        /// <summary>
        /// 获取标记数据。
        /// </summary>
        public MapMarker Marker
        {
            get { return _marker; }
        }

        /// <summary>
        /// 获取或设置图标文件名
        /// </summary>
        public string IconFile
        {
            get { return _iconFile; }
            set { _iconFile = value; }
        }

        /// <summary>
        /// 获取或设置图标大小X
        /// </summary>
        public int SizeX
        {
            get { return _sizeX; }
            set { _sizeX = value; }
        }

        /// <summary>
        /// 获取或设置图标大小Y
        /// </summary>
        public int SizeY
        {
            get { return _sizeY; }
            set { _sizeY = value; }
        }
       

        /// <summary>
        /// 验证输入数据
        /// </summary>
        private bool validateData()
        {
            return true;
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.validateData())
            {
                return;
            }

            this._marker.Text = this.txbMarkerName.Text.Trim();
            this._marker.SizeX = this.intInputCtrlSizeX.Value;
            this._marker.SizeY = this.intInputCtrlSizeY.Value;

            // The sizes are copied back so callers can read them either from the properties or
            // from Marker.
            this._sizeX = this._marker.SizeX;
            this._sizeY = this._marker.SizeY;
  
            // 验证图标文件路径有效性
            if (System.IO.File.Exists(this.txbIconFile.Text.Trim()))
            {
                this._marker.IconFile = this.txbIconFile.Text.Trim();
                this._iconFile = this._marker.IconFile;
            }
            else
            {
                // A blank or nonexistent path still confirms the dialog, with an empty IconFile
                // and no icon.
                this._marker.IconFile = String.Empty;
                this._iconFile = String.Empty;
            }

            this._marker.Description = this.txbDesc.Text.Trim();


            // This closes the modal dialog. btnOK has no DialogResult in the designer, so it must
            // be set here.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 点击浏览图标文件按钮
        /// </summary>
        private void btnBrowseIcon_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.RestoreDirectory = true;
            fileDlg.Filter = "(*.png,*.gif)|*.png;*.gif";

            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                this.txbIconFile.Text = fileDlg.FileName;
            }
        }

        /// <summary>
        /// 加载地图标记编辑对话框
        /// </summary>
        private void FormMarkerEdit_Load(object sender, EventArgs e)
        {
            //设置文本框控件
            this.txbIconFile.Text = this._iconFile;
            // Callers set SizeX, SizeY and IconFile before ShowDialog. Load copies them into the
            // controls, which the designer limits to 5 through 512.
            this.intInputCtrlSizeX.Value = this.SizeX;
            this.intInputCtrlSizeY.Value = this.SizeY;

            ///设置语言
            Lang_Changing(null, null);
            // Called directly because clearing an already empty box may raise no TextChanged, and
            // the label would keep its designer text instead of the count.
            this.txbDesc_TextChanged(null,null);
            this.txbDesc.Text = String.Empty;
        }

        /// <summary>
        /// 显示描述字数统计
        /// </summary>
        private void txbDesc_TextChanged(object sender, EventArgs e)
        {
            // A format taken from DictStrForLang may use only {0} and {1}, or string.Format
            // throws. With 15 characters typed the fallback reads 描述（15/200）.
            this.lblDesc.Text = string.Format(
                DictStrForLang.ContainsKey(this.lblDesc.Name) ? DictStrForLang[this.lblDesc.Name] : "描述（{0}/{1}）",
                this.txbDesc.Text.Length, txbDesc.MaxLength);
        }
    }
}
