using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Framework.Tests
{
    // Finding the program's controls in the tests.
    static class Ui
    {
        // The one control of that name below root.
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        // The first control of that type below root, or null.
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Every control of that type below root.
        public static List<T> All<T>(Control root) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control c in root.Controls)
            {
                if (c is T)
                    found.Add((T)c);
                found.AddRange(All<T>(c));
            }
            return found;
        }

        // A running timer that hands each message box the program shows, with its text, to
        // answer, which closes it.
        public static Timer Boxes(int interval, System.Action<Common.MessageBoxes.FrmBox, string> answer)
        {
            Timer timer = new Timer { Interval = interval };
            timer.Tick += (s, e) =>
            {
                foreach (Common.MessageBoxes.FrmBox f in Application.OpenForms.OfType<Common.MessageBoxes.FrmBox>().ToList())
                    answer(f, Find<Control>(f, "rtxbMsg").Text);
            };
            timer.Start();
            return timer;
        }
    }
}
