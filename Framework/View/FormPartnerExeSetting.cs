/*
 * Edits the program launched as the partner program: its file path, its start arguments and
 * whether it is hidden. Loading copies the stored values from ConfigMng.FacConfig.exeConfig into
 * the controls. OK writes them back and saves the configuration. Cancel closes without touching
 * the configuration.
 */
using System;
using System.Windows.Forms;
using Common.View;
using Common.SysConfig;

namespace Framework.View
{
    /// <summary>
    /// 搭档程序设置: the program the start menu's "execute" item starts (FacConfig.exeConfig).
    /// </summary>
    public partial class FormPartnerExeSetting : VMS_Form
    {
        public FormPartnerExeSetting()
        {
            InitializeComponent();
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void FormPartnerExeSetting_Load(object sender, EventArgs e)
        {
            this.Lang_Changing(null, null);
            PartnerExeConfig cfg = ConfigMng.FacConfig.exeConfig;
            txbFileName.Text = cfg.FileName;
            txbArgs.Text = cfg.Args;
            chkbHidePartnerExe.Checked = cfg.HidePartnerExe;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Pairs of label and pattern, so the dialog offers an *.exe filter first and an
                // all-files filter second.
                dlg.Filter = "exe|*.exe|*.*|*.*";
                // Seeding the dialog with the current text opens it on the file already chosen.
                dlg.FileName = txbFileName.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txbFileName.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// The file is not checked here; starting a missing program warns at run time.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            PartnerExeConfig cfg = ConfigMng.FacConfig.exeConfig;
            // Trimming keeps stray leading or trailing spaces out of the stored path and
            // arguments.
            cfg.FileName = txbFileName.Text.Trim();
            cfg.Args = txbArgs.Text.Trim();
            cfg.HidePartnerExe = chkbHidePartnerExe.Checked;
            ConfigMng.SaveFacConfig();
            // Setting DialogResult closes the modal form, only after the save call has run.
            this.DialogResult = DialogResult.OK;
        }
    }
}
