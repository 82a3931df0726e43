/*
 * Stores a rectangle as four edge coordinates and derives its width and height by subtracting
 * opposite edges.
 */
namespace Cydemex.DirectAccess
{
    public struct Rect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public int Width
        {
            get
            {
                // Reversed edges give a negative width: left 10, right 4 gives -6.
                return right - left;
            }
        }

        public int Height
        {
            get {
                return bottom - top;
            }
        }
    }
}
