using Common;

namespace VideoWall
{
    public class VDecoderSub
    {
        public VideoDCoder Dec;
        public int CH;
        /// <summary>
        /// Decoder ID followed by channel with no separator: "A" and 3 give "A3".
        /// </summary>
        public string ID { get { return Dec.ID + CH.ToString(); } }

        public VDecoderSub()
        {
        }
    }
}
