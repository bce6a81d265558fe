namespace Common
{
    /// <summary>
    /// TipPoint Type. -이건 트라이앵글 피봇을 지칭함.
    /// </summary>
    public enum eToolTipArrowType
    {
        /// <summary>
        /// Values 0 to 7 go clockwise around the box, starting at eBottomRight.
        /// </summary>
        eBottomRight,
        eBottomLeft,
        eLeftBottom,
        eLeftTop,
        eTopLeft,
        eTopRight,
        eRightTop,
        eRughtBottom
    }
}
