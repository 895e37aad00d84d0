using System.Drawing;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace Common.View
{
    public class VMSDataGridView : DataGridViewX
    {
        public VMSDataGridView()
        {
            // Double buffering cuts flicker when the grid repaints. UpdateStyles applies the new
            // styles immediately.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // AllCells widens each column to fit its header and every cell.
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.AllowUserToAddRows = false;//去掉添加行  
            this.AllowUserToResizeRows = false;//不能调整行高，否则会抛出异常  
            this.AllowUserToResizeColumns = true;
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            rowStyle.BackColor = Color.FromArgb(79, 87, 109);
            rowStyle.SelectionBackColor = System.Drawing.Color.Silver;
            rowStyle.SelectionForeColor = Color.Black;
            this.RowsDefaultCellStyle = rowStyle;
        }
    }
}
