using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace INK1000.DriverUI.utl.PrnTools {
    /// <summary>
    /// A 32-bit ARGB bitmap whose pixels are read and written one at a time.
    /// </summary>
    public class DirectBitmap : IDisposable {
        public Bitmap Bitmap { get; private set; }
        public int Width { get { return Bitmap.Width; } }
        public int Height { get { return Bitmap.Height; } }

        public DirectBitmap(int width, int height) {
            Bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }

        /// <summary>A copy of the image's pixels.</summary>
        public DirectBitmap(Bitmap source) {
            Bitmap = source.Clone(new Rectangle(0, 0, source.Width, source.Height), PixelFormat.Format32bppArgb);
        }

        public Color GetPixel(int x, int y) {
            return Bitmap.GetPixel(x, y);
        }

        public void SetPixel(int x, int y, Color color) {
            Bitmap.SetPixel(x, y, color);
        }

        public void Dispose() {
            Bitmap?.Dispose();
            Bitmap = null;
        }
    }
}
