/*
 * Holds a rectangle's four integer edges, set together by the constructor without any ordering
 * check.
 */
namespace BravaTia.ThanhphanHecua
{
    public class FrameBounds
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public FrameBounds(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }
}
