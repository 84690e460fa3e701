/*
 * Pairs one colour separation bitmap with its drop count, panel colour and side, and owns that
 * bitmap.
 */
using System;
using System.Drawing;

namespace INK1000.DriverUI.utl.PrnTools {
    public class ColorPlane:IDisposable {
        public Bitmap Bmp { get; private set; }
        public bool Disposed { get; private set; }
        public Color ImageMask { get; set; }
        public int DropCount { get; private set; }
        public dvm.RipPanelColor PanelColor { get; private set; }
        public int Side { get; private set; }

        public ColorPlane(Bitmap bmp, int cDrops, dvm.RipPanelColor pnlColor, int nSide) {
            Bmp = bmp;
            PanelColor = pnlColor;
            Side = nSide;
            DropCount = cDrops;
        }

        /// <summary>
        /// Only the first call disposes the bitmap; after that the Disposed flag makes every call
        /// return at once.
        /// </summary>
        public void Dispose() {
            if (Disposed) {
                return;
            }

            Disposed = true;

            Bmp.Dispose(); 
        }
    }
}
