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
    }
}
