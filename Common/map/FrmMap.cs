using System;
using System.Windows.Forms;
using Common.View;

namespace Common.map
{
    /// <summary>
    /// Shows a map control full screen (Max) or in a floating window. The map is given back to
    /// MapOldParent, where it was, when the window closes or when the map ends floating itself
    /// (its MapFloatEnd, raised by its revert button).
    /// </summary>
    public class FrmMap : VMS_Form
    {
        private UCEMap uc;
        private DockStyle oldDock;
        private int oldIndex;

        public FrmMap()
        {
            Name = "FrmMap";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(800, 600);
        }

        public UCEMap UC
        {
            get { return uc; }
            set
            {
                uc = value;
                uc.MapFloatEnd += uc_MapFloatEnd;
            }
        }

        public Control MapOldParent { get; set; }
        public bool Max { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Max)
            {
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            }
            oldDock = uc.Dock;
            oldIndex = MapOldParent.Controls.GetChildIndex(uc);
            uc.Dock = DockStyle.Fill;
            Controls.Add(uc);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            uc.MapFloatEnd -= uc_MapFloatEnd;
            uc.Dock = oldDock;
            MapOldParent.Controls.Add(uc);
            MapOldParent.Controls.SetChildIndex(uc, oldIndex);
            base.OnFormClosed(e);
        }

        private void uc_MapFloatEnd(object sender, EventArgs e)
        {
            Close();
        }
    }
}
