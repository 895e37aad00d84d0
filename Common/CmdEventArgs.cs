using System;
using System.Windows.Forms;
namespace Common
{
    //平台之间通知界面消息来使用的事件消息类
    public class CmdEventArgs : EventArgs
    {
        /// <summary>
        /// Payload fields are untyped objects, so receivers cast them according to cmdType.
        /// </summary>
        public CmdType cmdType;         //消息类型
        public object cmdData;          //消息体数据
        public object cmdDataEx;          //消息体数据扩展
        public object cmdDataReserve;   //预留扩展
    }
}
