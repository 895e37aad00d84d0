/*
 * A small tool window that describes one device. UpdateGUI fills the title and text from Dev, its
 * GPS data, its vehicle record and the coordinate and PosInfo fields, which the caller sets before
 * calling Show(bool). SetLinkText builds one link per channel node, and clicking a link raises
 * OnStartPlayRealVideo. ChannelEnable and ShowWaitingPic let the caller lock the links and show a
 * busy image while a request runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Data;
using DevComponents.DotNetBar;

namespace Common.View
{
    /// <summary>
    /// The tip shown beside a device on the map: the device, its position and vehicle record, and
    /// one link per channel that asks to play that channel (OnStartPlayRealVideo, sender = the
    /// channel's node).
    /// </summary>
    public class FromBalloonTip : Form
    {
        private readonly Label _lblInfo = new Label();
        private readonly FlowLayoutPanel _pnlChannels = new FlowLayoutPanel();
        private readonly PictureBox _picWaiting = new PictureBox();
        /// <summary>
        /// Kept so that links created later by SetLinkText get the current enabled state, and not
        /// only the links present when ChannelEnable ran.
        /// </summary>
        private bool _channelEnabled = true;

        public string PosInfo;
        public Device Dev;
        public float fLongitude;
        public float fLatitude;
        public eTipPosition TipPosition;

        public event EventHandler OnStartPlayRealVideo;

        public FromBalloonTip()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(280, 200);
            _lblInfo.Dock = DockStyle.Fill;
            _pnlChannels.Dock = DockStyle.Bottom;
            _pnlChannels.Height = 28;
            _picWaiting.Dock = DockStyle.Top;
            _picWaiting.Height = 20;
            _picWaiting.SizeMode = PictureBoxSizeMode.CenterImage;
            _picWaiting.Visible = false;
            // Docked controls are laid out from the last added to the first. The channel panel
            // therefore takes the bottom, the picture takes the top, and the label fills what
            // remains.
            Controls.Add(_lblInfo);
            Controls.Add(_picWaiting);
            Controls.Add(_pnlChannels);
        }

        public void Show(bool autoFocus)
        {
            // The text is refreshed before showing, so the window opens with Dev's current values.
            UpdateGUI();
            Show();
            if (autoFocus)
            {
                Activate();
            }
        }

        public void ChannelEnable(bool enable)
        {
            _channelEnabled = enable;
            foreach (Control c in _pnlChannels.Controls)
            {
                c.Enabled = enable;
            }
        }

        public void SetLinkText(List<ChannelTreeNode> channels)
        {
            // Replaces the links from any earlier call. An empty list leaves the panel empty.
            _pnlChannels.Controls.Clear();
            foreach (ChannelTreeNode node in channels)
            {
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                link.Text = node.Text;
                link.Tag = node;
                link.Enabled = _channelEnabled;
                link.LinkClicked += Link_LinkClicked;
                _pnlChannels.Controls.Add(link);
            }
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnStartPlayRealVideo != null)
            {
                // The sender is the link's Tag, which is the ChannelTreeNode set in SetLinkText,
                // not the LinkLabel.
                OnStartPlayRealVideo(((LinkLabel)sender).Tag, EventArgs.Empty);
            }
        }

        public void ShowWaitingPic(bool show)
        {
            // The image path is fixed under the program folder: Resources, then Images, then
            // running.gif.
            string gif = Path.Combine(Application.StartupPath, Path.Combine("Resources", Path.Combine("Images", "running.gif")));
            // The file is loaded only once, on the first show while Image is still null. If the
            // file is missing, the box is shown empty.
            if (show && _picWaiting.Image == null && File.Exists(gif))
            {
                _picWaiting.Image = Image.FromFile(gif);
            }
            _picWaiting.Visible = show;
        }

        /// <summary>
        /// Shows the device's current data again (after a GPS update or a new vehicle record).
        /// </summary>
        public void UpdateGUI()
        {
            // Nothing is written until Dev is set.
            if (Dev == null)
            {
                return;
            }
            Text = Dev.Name;
            VehicleInfo vi = Dev.DBVehicleInfo;
            // One item per line: ID, GPS time, longitude and latitude, speed and direction, plate
            // and driver, then PosInfo. Dev.DBVehicleInfo must not be null here, or reading
            // PlateNum throws.
            _lblInfo.Text = string.Format("ID: {0}\n{1}\n{2}, {3}\n{4} km/h  {5}\n{6} {7}\n{8}",
                Dev.ID, Dev.GPSInfo.Time, fLongitude, fLatitude, Dev.GPSInfo.Speed, Dev.GPSInfo.DirDesc,
                vi.PlateNum, vi.sDriver, PosInfo);
        }
    }
}
