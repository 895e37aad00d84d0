using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common.ModuleInterface;

namespace Framework
{
    /// <summary>
    /// Ribbon tab that carries a module type and a first-double-click flag.
    /// </summary>
    public class RibbonTabPage : RibbonTabItem
    {
        private ModuleType _moduleType;
        public ModuleType ModuleType
        {
            get { return _moduleType; }
            set { _moduleType = value; }
        }
        public bool bIsFirstDoubleClick
        {
            get { return _bIsFirstDoubleClick; }
            set { _bIsFirstDoubleClick = value; }
        }
        /// <summary>
        /// Starts true for every new tab page until a caller sets it.
        /// </summary>
        private bool _bIsFirstDoubleClick = true;
        public RibbonTabPage()
        {
        }
    }
}
