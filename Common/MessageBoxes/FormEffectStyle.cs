namespace Common.MessageBoxes
{
    /// <summary>
    /// 窗体以何种方式出现
    /// </summary>
    public struct FormEffectStyle
    {
        /// <summary>
        /// Bit flags meant to be OR-ed, e.g. Slide | LeftToRight = 0x00040001.
        /// </summary>
        public const int LeftToRight = 0X00000001;
        public const int RightToLeft = 0X00000002;
        public const int UpToDown = 0X00000004;
        public const int DownToUp = 0X00000008;
        public const int Center = 0X00000010;
        public const int Hide = 0X00010000;
        public const int Activate = 0X00020000;
        public const int Slide = 0X00040000;
        public const int Blend = 0X00080000;
    }
}
