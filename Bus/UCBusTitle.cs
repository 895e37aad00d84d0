using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Bus
{
    /// <summary>
    /// The plates of the vehicles at one place of a line view (below a station, or at a road point
    /// between two stations), one plate a row. HeadBtn, the bus mark of a road point, shows only
    /// while vehicles are there.
    /// </summary>
    public class UCBusTitle : Label
    {
        public List<string> Vehicles = new List<string>();
        public ButtonX HeadBtn;

        public UCBusTitle()
        {
            AutoSize = true;
            ForeColor = Color.Yellow;
            Text = "";
        }

        public void In(string plate)
        {
            if (!Vehicles.Contains(plate))
            {
                Vehicles.Add(plate);
            }
            ShowVehicles();
        }

        public void Out(string plate)
        {
            Vehicles.Remove(plate);
            ShowVehicles();
        }

        public void Clear()
        {
            Vehicles.Clear();
            ShowVehicles();
        }

        private void ShowVehicles()
        {
            Text = string.Join("\n", Vehicles.ToArray());
            if (HeadBtn != null)
            {
                HeadBtn.Visible = Vehicles.Count > 0;
            }
        }
    }
}
