using System.Collections.Generic;
using System.Windows.Forms;

using Common;

namespace VideoWall
{
    //解码器加载完成后，触发该事件
    public delegate void DDecodersLoadedHandle(List<VDecoderSub> decSubs);

    //解码器操作（连接，断开，修改记录等）后调用此回调函数
    public delegate void DVoidDecorder(VideoDCoder decoder);

    //电视墙子画面状态
    public enum WallCellState
    {
        /// <summary>
        /// 正启动
        /// </summary>
        Starting,
        /// <summary>
        /// 启动
        /// </summary>
        Running,
        /// <summary>
        /// 停止
        /// </summary>
        Stoped,
    }

  
}
