using Common.Data;
using System.Windows.Forms;

namespace Replay
{
    // 图片检索数据结构
    class ImageSearchConfig
    {
        //检索起始时间
        internal string sStartTime;
        //检索结束时间
        internal string sEndTime;
        //是否检索服务器结果
        internal bool bServer;

        /// <summary>
        /// Starts with an empty time range and server results not requested.
        /// </summary>
        internal ImageSearchConfig()
        {
            sStartTime = "";
            sEndTime = "";
            bServer = false;
        }
    }
}
