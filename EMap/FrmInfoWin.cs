using System.Drawing;
using System.Windows.Forms;

namespace EMap
{
    /// <summary>
    /// The info window of the MapX map: a small tool window with the text of one marker, placed by
    /// the caller over the marker's screen position. ID names the marker it belongs to.
    /// </summary>
    public class FrmInfoWin : Form
    {
        private readonly Label lblText;

        public FrmInfoWin(string id, string text)
        {
            ID = id;
            lblText = new Label();
            lblText.AutoSize = true;
            lblText.Padding = new Padding(6);
            lblText.Text = text;
            Controls.Add(lblText);
            Text = id;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public string ID { get; private set; }

        public Color TextColor
        {
            get { return lblText.ForeColor; }
            set { lblText.ForeColor = value; }
        }
    }
}
