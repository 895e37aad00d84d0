namespace Common.Data
{
    public interface IPlayableTreeNode
    {
        bool bCanPlay { get; }
        /// <summary>
        /// Player can be both read and reassigned, while bCanPlay can only be read.
        /// </summary>
        IVideoPlayer Player { get; set; }
    }
}
