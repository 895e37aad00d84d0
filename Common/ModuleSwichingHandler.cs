using System.Windows.Forms;
namespace Common
{
      /// <summary>
    ///  九宫格对象点击后的执行动作 
    /// </summary>
    /// <param name="e"></param>
    public delegate void ModuleSwichingHandler(ModuleSwitchingArg e);
}
