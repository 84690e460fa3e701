using System;
using System.Drawing;

namespace INK1000.DriverUI.utl.PrnTools {
    /// <summary>
    /// Turns the colour planes of a print job back into a picture.
    /// </summary>
    public static class PrnViewer {
        /// <summary>
        /// Lays the yellow, magenta and cyan planes over each other as inks on white card: each
        /// plane takes away its share of the light, so yellow over cyan gives green.
        /// </summary>
        public static Bitmap CreateCompositeRGB(Bitmap yellow, Bitmap magenta, Bitmap cyan) {
            using (var y = new DirectBitmap(yellow))
            using (var m = new DirectBitmap(magenta))
            using (var c = new DirectBitmap(cyan))
            using (var rgb = new DirectBitmap(y.Width, y.Height)) {
                for (int row = 0; row < rgb.Height; row++) {
                    for (int col = 0; col < rgb.Width; col++) {
                        Color cy = y.GetPixel(col, row), cm = m.GetPixel(col, row), cc = c.GetPixel(col, row);
                        rgb.SetPixel(col, row, Color.FromArgb(
                            cy.R * cm.R * cc.R / (255 * 255),
                            cy.G * cm.G * cc.G / (255 * 255),
                            cy.B * cm.B * cc.B / (255 * 255)));
                    }
                }
                return new Bitmap(rgb.Bitmap);
            }
        }

        /// <summary>The point turned about the centre by the angle, in degrees.</summary>
        public static Point RotatePoint(Point point, Point center, double angle) {
            double radians = angle * Math.PI / 180.0;
            double cos = Math.Cos(radians), sin = Math.Sin(radians);
            int dx = point.X - center.X, dy = point.Y - center.Y;
            return new Point(
                (int)Math.Round(cos * dx - sin * dy + center.X),
                (int)Math.Round(sin * dx + cos * dy + center.Y));
        }
    }
}
