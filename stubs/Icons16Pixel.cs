/*
 * Stand-in for the UI theme's 16-pixel icon set, which cannot be had here: each icon is a blank
 * 16x16 bitmap.
 */
using System.Drawing;

namespace UIThemes
{
    public static class Icons16Pixel
    {
        public static Bitmap ConflictStatus => new Bitmap(16, 16);

        public static Bitmap ErrorStatus => new Bitmap(16, 16);

        public static Bitmap UpdateStatus => new Bitmap(16, 16);

        public static Bitmap EditedStatus => new Bitmap(16, 16);
    }
}
