using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using Common;
using Common.View;
using Common.Data;
using Common.SysConfig;


namespace ParamSet.View
{
    public partial class AlarmActionCfgCtrl : VMS_Ctrl
    {
        /// <summary>
        /// Maps each alarm type to its grid row. InitDGV fills it, and eNull is never a key.
        /// </summary>
        Dictionary<AlarmType, int> _dictAlarmTypeRowIndex;
        public AlarmActionCfgCtrl()
        {
            InitializeComponent();

            _dictAlarmTypeRowIndex = new Dictionary<AlarmType, int>();
        }

        void InitDGV()
        {
            vmsDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            vmsDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            vmsDGV.Rows.Clear();
            // One row per enum value minus one, because eNull gets no row. This assumes eNull
            // occurs exactly once in AlarmType.
            vmsDGV.Rows.Add(Enum.GetValues(typeof(AlarmType)).Length - 1);
            int iIndex = 0;
            _dictAlarmTypeRowIndex.Clear();
            foreach (AlarmType at in Enum.GetValues(typeof(AlarmType)))
            {
                if (at == AlarmType.AlarmType_Invalid)
                    continue;
                //add record to dgv
                vmsDGV[colAlarmType.Index, iIndex].Value = CommonHelper.GetAlarmDesc(at);
                // Later code reads each row's alarm type back from this Tag, so every row must get
                // one.
                vmsDGV.Rows[iIndex].Tag = AlarmConfig.Cfg.GetCfgByAlarmType(at);
                _dictAlarmTypeRowIndex.Add(at, iIndex);
                vmsDGV[ColBrowseSoundFile.Index, iIndex].Value = "...";
                iIndex++;

            }
            vmsDGV[colOpenVideo.Index, _dictAlarmTypeRowIndex[AlarmType.AlarmType_Input]].ReadOnly = true;//不允许禁用
            vmsDGV[colRecord.Index, _dictAlarmTypeRowIndex[AlarmType.AlarmType_Input]].ReadOnly = true;//不允许禁用

            // This only holds until UpdateGUIP runs, which calls CHEnable again from the saved
            // bOpenVideo.
            CHEnable(false, _dictAlarmTypeRowIndex[AlarmType.AlarmType_Input]);


        }
        /// <summary>
        /// Holds one row's values. CHS is a bit mask: bit 0 is CH1, bit 1 is CH2, bit 2 is CH3, bit
        /// 3 is CH4.
        /// </summary>
        class DgvData
        {
            internal bool bOpenSound;
            internal bool bOpenVedio;
            internal bool bMapWink;
            internal bool bAutoRecord;
            internal bool bEnable;
            internal bool bTTS;
            internal int CHS;
            internal string SoundFile;
        }
        void UpdateRecord(DgvData data, int rowIndex)
        {
            vmsDGV[colPlaySound.Index, rowIndex].Value = data.bOpenSound;
            vmsDGV[colRecord.Index, rowIndex].Value = data.bAutoRecord;
            vmsDGV[colShowOnMap.Index, rowIndex].Value = data.bMapWink;
            vmsDGV[colOpenVideo.Index, rowIndex].Value = data.bOpenVedio;
            vmsDGV[colEnable.Index, rowIndex].Value = data.bEnable;
            vmsDGV[colTTS.Index, rowIndex].Value = data.bTTS;
            // Each channel cell is checked when its bit is set. With CHS = 5, CH1 and CH3 are
            // checked, CH2 and CH4 are not.
            vmsDGV[ColCH1.Index, rowIndex].Value = (data.CHS & 0x00000001) != 0;
            vmsDGV[ColCH2.Index, rowIndex].Value = (data.CHS & 0x00000002) != 0;
            vmsDGV[ColCH3.Index, rowIndex].Value = (data.CHS & 0x00000004) != 0;
            vmsDGV[ColCH4.Index, rowIndex].Value = (data.CHS & 0x00000008) != 0;
            vmsDGV[ColBrowseSoundFile.Index, rowIndex].Value = data.SoundFile;
        }
        public void UpdateGUI()
        {
            // Calls from other threads are marshalled to the UI thread, and Invoke blocks until
            // the refresh finishes.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateGUIP));
                return;
            }
            UpdateGUIP();
        }
        private void UpdateGUIP()
        {
            for (int i = 0; i < vmsDGV.Rows.Count; i++)
            {
                if (vmsDGV.Rows[i].Tag == null)
                    continue;
                AlarmType at = (vmsDGV.Rows[i].Tag as AlarmCfgItem).AlarmType;
                AlarmCfgItem item = AlarmConfig.Cfg.GetCfgByAlarmType(at);
                
                DgvData data = new DgvData();
                data.bOpenSound = item.bOpenSound;
                data.bOpenVedio = item.bOpenVideo;
                data.bMapWink = item.bMapWink;
                data.bAutoRecord = item.bAutoRecord;
                data.bEnable = item.bEnable;
                data.CHS = item.VideoCHEnable;
                data.SoundFile = item.SoundFile;
                data.bTTS = item.bTTS;
                // This must run before UpdateRecord. CHEnable(false) clears the channel cells, and
                // UpdateRecord then writes the stored bits back in.
                CHEnable(data.bOpenVedio, i);
                UpdateRecord(data, _dictAlarmTypeRowIndex[at]);
                // This runs after UpdateRecord so the red highlight reflects the values just
                // loaded.
                SetCHState(i);
            }

            // This can raise CheckedChanged against the old Tag and enable Save. The
            // ParamChanged(false) below must come after it to undo that.
            chkbAlarmEnable.Checked = AlarmConfig.Config.Enable;

            ParamChanged(false);

            // Stores the loaded values as the baseline that the change handlers compare against.
            SaveParamState();
        }
        void SetCHState(int rowIndex)
        {
            // Marks a row red when it opens video but selects no channel. ValidateData uses the
            // same rule to block saving.
            if ((bool)vmsDGV[colOpenVideo.Index, rowIndex].EditedFormattedValue &&
                    (!(bool)vmsDGV[ColCH1.Index, rowIndex].EditedFormattedValue) &&
                     (!(bool)vmsDGV[ColCH2.Index, rowIndex].EditedFormattedValue) &&
                      (!(bool)vmsDGV[ColCH3.Index, rowIndex].EditedFormattedValue) &&
                       (!(bool)vmsDGV[ColCH4.Index, rowIndex].EditedFormattedValue))
            {
                vmsDGV[ColCH1.Index, rowIndex].Style.BackColor = Color.Red;
                vmsDGV[ColCH2.Index, rowIndex].Style.BackColor = Color.Red;
                vmsDGV[ColCH3.Index, rowIndex].Style.BackColor = Color.Red;
                vmsDGV[ColCH4.Index, rowIndex].Style.BackColor = Color.Red;
            }
            else
            {
                vmsDGV[ColCH1.Index, rowIndex].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                vmsDGV[ColCH2.Index, rowIndex].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                vmsDGV[ColCH3.Index, rowIndex].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                vmsDGV[ColCH4.Index, rowIndex].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            }
        }
        private void UpdateCfg()
        {
            try
            {
                // Items are changed in place before SaveConfig. If saving throws, the in-memory
                // config keeps the edits.
                AlarmCfgRoot root = AlarmConfig.Config;
                for(int i=0;i<vmsDGV.Rows.Count;i++)
                {

                    AlarmType at = (vmsDGV.Rows[i].Tag as AlarmCfgItem).AlarmType;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).bOpenSound = (bool)vmsDGV[colPlaySound.Index, i].EditedFormattedValue;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).bTTS = (bool)vmsDGV[colTTS.Index, i].EditedFormattedValue;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).bOpenVideo = (bool)vmsDGV[colOpenVideo.Index, i].EditedFormattedValue;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).bMapWink = (bool)vmsDGV[colShowOnMap.Index, i].EditedFormattedValue;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).bAutoRecord = (bool)vmsDGV[colRecord.Index, i].EditedFormattedValue;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).bEnable = (bool)vmsDGV[colEnable.Index, i].EditedFormattedValue;
                    int iCH1 = (bool)vmsDGV[ColCH1.Index, i].EditedFormattedValue ? 0x00000001 : 0;
                    int iCH2 = (bool)vmsDGV[ColCH2.Index, i].EditedFormattedValue ? 0x00000002 : 0;
                    int iCH3 = (bool)vmsDGV[ColCH3.Index, i].EditedFormattedValue ? 0x00000004 : 0;
                    int iCH4 = (bool)vmsDGV[ColCH4.Index, i].EditedFormattedValue ? 0x00000008 : 0;
                    // The bits never overlap, so the sum equals a bitwise OR. With CH1 and CH3
                    // checked, the mask is 1 + 4 = 5.
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).VideoCHEnable = iCH1 + iCH2 + iCH3 + iCH4;
                    AlarmConfig.Cfg.GetCfgByAlarmType(at).SoundFile = vmsDGV[ColBrowseSoundFile.Index, i].EditedFormattedValue.ToString();
                }

                root.Enable = chkbAlarmEnable.Checked;
                AlarmConfig.SaveConfig();
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
        void CHEnable(bool enable, int rowIndex)
        {
            // Turning a row back on keeps the current checks. Only turning it off clears them.
            vmsDGV[ColCH1.Index, rowIndex].ReadOnly = !enable;
            vmsDGV[ColCH2.Index, rowIndex].ReadOnly = !enable;
            vmsDGV[ColCH3.Index, rowIndex].ReadOnly = !enable;
            vmsDGV[ColCH4.Index, rowIndex].ReadOnly = !enable;
            if (!enable)
            {
                vmsDGV[ColCH1.Index, rowIndex].Value = false;
                vmsDGV[ColCH2.Index, rowIndex].Value = false;
                vmsDGV[ColCH3.Index, rowIndex].Value = false;
                vmsDGV[ColCH4.Index, rowIndex].Value = false;
            }
        }
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            // Columns with no entry in DictStrForLang keep their designer header text.
            for (int i = 0; i < vmsDGV.Columns.Count; i++)
            {
                if (DictStrForLang.ContainsKey(vmsDGV.Columns[i].Name))
                {
                    vmsDGV.Columns[i].HeaderText = DictStrForLang[vmsDGV.Columns[i].Name];
                }
            }
            for (int i = 0; i < vmsDGV.Rows.Count; i++)
            {
                if (vmsDGV.Rows[i].Tag == null)
                    continue;
                AlarmType at = (vmsDGV.Rows[i].Tag as AlarmCfgItem).AlarmType;
                vmsDGV[colAlarmType.Index, i].Value = CommonHelper.GetAlarmDesc(at);
            }
        }
        private void btnSaveAlarmActionCfg_Click(object sender, EventArgs e)
        {
            // ValidateData has already coloured the offending rows, so the save simply stops here.
            if (!ValidateData())
            { 
                return;
            }
            UpdateCfg();
            ParamChanged(false);
            SaveParamState();
        }

        private void btnBrowseSoundFile_Click(object sender, EventArgs e)
        {
            string soundfile = BrowseSoundFile();

            if (soundfile!=null)
                txbAlarmSoundFile.Text = soundfile;
        }
        /// <summary>
        /// Returns null when the dialog is cancelled. Callers leave the current value unchanged in
        /// that case.
        /// </summary>
        string BrowseSoundFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.RestoreDirectory = true;
            ofd.Filter = "(*.mp3,*.wav,*.wma)|*.mp3;*.wav;*.wma";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                return ofd.FileName;
            }
            return null;
        }

        private void txbAlarmSoundFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Until SaveParamState sets a baseline, Tag is null. ToString then throws, and the
                // catch leaves the Save button as it is.
                if (txbAlarmSoundFile.Tag.ToString() != txbAlarmSoundFile.Text)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception exp)
            {
            }
        }

        private void SaveParamState()
        {
            txbAlarmSoundFile.Tag = txbAlarmSoundFile.Text;
            chkbAlarmEnable.Tag = chkbAlarmEnable.Checked;
        }
        void ParamChanged(bool bChanged)
        {
            btnSaveAlarmActionCfg.Enabled = bChanged;
        }

        /// <summary>
        /// EditedFormattedValue already holds the toggled state during this event. That is why the
        /// tests read the new value.
        /// </summary>
        private void vmsDGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colRecord.Index)
            {
                // Recording forces video on, because a row cannot record without opening video.
                if ((bool)vmsDGV[e.ColumnIndex, e.RowIndex].EditedFormattedValue)
                {
                    // Setting Value in code ignores ReadOnly, so the alarm-input row is changed
                    // here too.
                    vmsDGV[colOpenVideo.Index, e.RowIndex].Value = true;
                    CHEnable(true, e.RowIndex);
                }
            }
            else if (e.ColumnIndex == colOpenVideo.Index)
            {
                // Turning video off also clears recording and locks the channel cells.
                if (!(bool)vmsDGV[e.ColumnIndex, e.RowIndex].EditedFormattedValue)
                {
                    vmsDGV[colRecord.Index, e.RowIndex].Value = false;
                    CHEnable(false, e.RowIndex);
                }
                else
                {
                    CHEnable(true, e.RowIndex);
                }
            }
            else if (e.ColumnIndex == ColBrowseSoundFile.Index)
            {
                string strSoundFile = BrowseSoundFile();
                if (strSoundFile != null)
                    vmsDGV[ColBrowseSoundFile.Index, e.RowIndex].Value = strSoundFile;
            }
            // Any click on cell content enables Save, even when nothing actually changed.
            ParamChanged(true);
        }

        private void AlarmActionCfgCtrl_VisibleChanged(object sender, EventArgs e)
        {
            // Every time the panel is shown, it reloads from config and drops unsaved edits.
            if (Visible)
            {
                UpdateGUI();
            }
        }

        private void AlarmActionCfgCtrl_Load(object sender, EventArgs e)
        {
            // InitDGV must run first, because Lang_Changing and UpdateGUI rely on the row Tags and
            // the index map it builds.
            InitDGV();
            Lang_Changing(null, null);
            UpdateGUI();
        }
        private void chkbAlarmEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Before the first baseline, Tag is null and the bool cast throws. The catch
                // ignores that case.
                if (chkbAlarmEnable.Checked != (bool)chkbAlarmEnable.Tag)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception exp)
            {
            }
        }
        bool ValidateData()
        {
            bool bSuccess = true;
            for (int i = 0; i < vmsDGV.Rows.Count; i++)
            {
                // All channel cells are reset to grey first, so rows that were fixed lose their
                // earlier red mark.
                vmsDGV[ColCH1.Index, i].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                vmsDGV[ColCH2.Index, i].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                vmsDGV[ColCH3.Index, i].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                vmsDGV[ColCH4.Index, i].Style.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                if ((bool)vmsDGV[colOpenVideo.Index, i].EditedFormattedValue &&
                    (!(bool)vmsDGV[ColCH1.Index, i].EditedFormattedValue) && (!(bool)vmsDGV[ColCH2.Index, i].EditedFormattedValue)
                     && (!(bool)vmsDGV[ColCH3.Index, i].EditedFormattedValue) && (!(bool)vmsDGV[ColCH4.Index, i].EditedFormattedValue))
                {
                    vmsDGV[ColCH1.Index, i].Style.BackColor = Color.Red;
                    vmsDGV[ColCH2.Index, i].Style.BackColor = Color.Red;
                    vmsDGV[ColCH3.Index, i].Style.BackColor = Color.Red;
                    vmsDGV[ColCH4.Index, i].Style.BackColor = Color.Red;
                    bSuccess = false;
                }
            }
            return bSuccess;
        }
    }
}
