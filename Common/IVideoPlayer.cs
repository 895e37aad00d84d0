using System.Drawing;

namespace Common
{
    public interface IVideoPlayer
    {
        /// <summary>
        /// A Control subclass satisfies this with its inherited public Control.Select().
        /// </summary>
        void Select();
        void CloseRealVideo(bool manual);
        void ChangePlayTitle(Color clr, string sTitle);
    }
}
