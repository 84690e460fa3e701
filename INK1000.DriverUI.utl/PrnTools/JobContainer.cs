/*
 * Splits a job byte buffer into layers, each an embedded image with a vertical offset read from a
 * text field, and turns them into cyan, magenta and yellow separation bitmaps with ink drop
 * counts. processPrnData must run first to fill the layer list. GetColorList then composites every
 * layer onto three planes sized by the first layer, through getColorPlanes and ProcessImgPass.
 * Those two share the per-colour dot counters held in fields. Purge allowances from InkEstimator
 * are added to each count before the planes are wrapped in ColorPlane objects. Only side 1 yields
 * planes; any other side gets an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using INK1000.DriverUI.utl.PrinterControls;

namespace INK1000.DriverUI.utl.PrnTools {
    public class JobContainer {
        /// <summary>
        /// Layers in buffer order. processPrnData appends to this list and nothing here clears it,
        /// so repeated calls accumulate layers.
        /// </summary>
        private readonly List<ImageLayer> _lstLayer = new List<ImageLayer>();
        /// <summary>
        /// Running dot totals, written by ProcessImgPass and read by GetColorList within the same
        /// call.
        /// </summary>
        private int _dotCountCyan;
        private int _dotCountMagenta;
        private int _dotCountYellow;

        /// <summary>
        /// Each pass hands the unconsumed tail to a new ImageLayer. The layer returns how many
        /// bytes of that tail it spans, ending just past its end marker, and the loop advances by
        /// that amount. The return value is the total number of bytes consumed.
        /// </summary>
        public int processPrnData(byte[] arInfo) {
            int nFileLength = 0;
            while (nFileLength < arInfo.Length) {
                ImageLayer cLayer = new ImageLayer();
                int nLayerLength = cLayer.processLayerData(arInfo.Skip(nFileLength).ToArray());
                // A layer that finds no header or end marker returns 0. It is not added, and
                // stopping here keeps the loop from spinning at the same position.
                if (nLayerLength <= 0) {
                    break;
                }
                nFileLength += nLayerLength;
                _lstLayer.Add(cLayer);
            }

            return nFileLength;
        }

        /// <summary>
        /// Requires at least one parsed layer for side 1, because getColorPlanes indexes
        /// _lstLayer[0]; with none, that index throws.
        /// </summary>
        public List<ColorPlane> GetColorList(int nSide) {
            List<ColorPlane> plist = new List<ColorPlane>();
            Bitmap bmpCyan = null;
            Bitmap bmpMagenta = null;
            Bitmap bmpYellow = null;

            // ProcessImgPass adds to these counters across all layers, so they are reset before
            // each call.
            _dotCountCyan = _dotCountMagenta = _dotCountYellow = 0;

            if(1 == nSide) {
                getColorPlanes(out bmpCyan, out bmpMagenta, out bmpYellow);

                int nCount_Cyan = _dotCountCyan;
                int nCount_Magenta = _dotCountMagenta;
                int nCount_Yellow = _dotCountYellow;

                // Example: with 3 layers, each count gains 3 × PurgeDropsPerLayer, then the cap
                // and uncap purges once.
                nCount_Cyan += _lstLayer.Count() * InkEstimator.PurgeDropsPerLayer;
                nCount_Magenta += _lstLayer.Count() * InkEstimator.PurgeDropsPerLayer;
                nCount_Yellow += _lstLayer.Count() * InkEstimator.PurgeDropsPerLayer;

                nCount_Cyan += InkEstimator.PurgeDropsCap + InkEstimator.PurgeDropsUncap;
                nCount_Magenta += InkEstimator.PurgeDropsCap + InkEstimator.PurgeDropsUncap;
                nCount_Yellow += InkEstimator.PurgeDropsCap + InkEstimator.PurgeDropsUncap;

                // Six or more layers add one intermediate purge; exactly five do not.
                if(5 < _lstLayer.Count()) {
                    nCount_Cyan += InkEstimator.PurgeDropsIntm_1;
                    nCount_Magenta += InkEstimator.PurgeDropsIntm_1;
                    nCount_Yellow += InkEstimator.PurgeDropsIntm_1;
                }

                // The ColorPlane objects take over the bitmaps, so disposing a plane releases its
                // bitmap.
                plist.Add(new ColorPlane(bmpCyan, nCount_Cyan, dvm.RipPanelColor.Cyan, nSide));
                plist.Add(new ColorPlane(bmpMagenta, nCount_Magenta, dvm.RipPanelColor.Magenta, nSide));
                plist.Add(new ColorPlane(bmpYellow, nCount_Yellow, dvm.RipPanelColor.Yellow, nSide));
            }

            return plist;
        }

        private void getColorPlanes(out Bitmap dstCyan, out Bitmap dstMagenta, out Bitmap dstYellow) {

            // The first layer fixes the plane size. Any part of a later layer that lies beyond it
            // is skipped by the bounds checks in ProcessImgPass.
            DirectBitmap gcCyan = new DirectBitmap(_lstLayer[0].Image.Width, _lstLayer[0].Image.Height);
            DirectBitmap gcMagenta = new DirectBitmap(_lstLayer[0].Image.Width, _lstLayer[0].Image.Height);
            DirectBitmap gcYellow = new DirectBitmap(_lstLayer[0].Image.Width, _lstLayer[0].Image.Height);

            var rc = new Rectangle(0, 0, _lstLayer[0].Image.Width, _lstLayer[0].Image.Height);

            // Planes start white because ProcessImgPass paints only inked pixels.
            using (Graphics gr = Graphics.FromImage(gcCyan.Bitmap)) {
                gr.FillRectangle(Brushes.White, rc);
            }
            using (Graphics gr = Graphics.FromImage(gcMagenta.Bitmap)) {
                gr.FillRectangle(Brushes.White, rc);
            }
            using (Graphics gr = Graphics.FromImage(gcYellow.Bitmap)) {
                gr.FillRectangle(Brushes.White, rc);
            }


            
            // Every layer paints onto the same three planes. Pixels are only ever set to ink and
            // never reset to white, so overlapping layers combine.
            foreach (var layer in _lstLayer) {
                using (DirectBitmap gcSrc = new DirectBitmap((Bitmap)layer.Image)) {
                    ProcessImgPass(gcSrc, layer.Offset, gcCyan, gcMagenta, gcYellow);
                }
            }

            // Each result is a new Bitmap drawn from the working plane. The working plane is
            // disposed inside the using block once it has been copied.
            dstCyan = new Bitmap(gcCyan.Width, gcCyan.Height);
            using (Graphics gr = Graphics.FromImage(dstCyan)) {
                gr.DrawImage(gcCyan.Bitmap, new Rectangle(0, 0, gcCyan.Width, gcCyan.Height));
                gcCyan.Dispose();
            }
            dstMagenta = new Bitmap(gcMagenta.Width, gcMagenta.Height);
            using (Graphics gr = Graphics.FromImage(dstMagenta)) {
                gr.DrawImage(gcMagenta.Bitmap, new Rectangle(0, 0, gcMagenta.Width, gcMagenta.Height));
                gcMagenta.Dispose();
            }
            dstYellow = new Bitmap(gcYellow.Width, gcYellow.Height);
            using (Graphics gr = Graphics.FromImage(dstYellow)) {
                gr.DrawImage(gcYellow.Bitmap, new Rectangle(0, 0, gcYellow.Width, gcYellow.Height));
                gcYellow.Dispose();
            }
        }

        /// <summary>
        /// Maps plane row yImg to source row yImg − nOffset. For example, offset 10 puts source row
        /// 0 on plane row 10. Each pixel is tested for exact equality against eight colours,
        /// treating the colour as white minus ink: black uses all three inks, red uses magenta and
        /// yellow, and so on. White and any other value add nothing.
        /// </summary>
        private void ProcessImgPass(DirectBitmap gcSrc, int nOffset, DirectBitmap gcCyan, DirectBitmap gcMagenta, DirectBitmap gcYellow) {
            Color imgWhite = Color.FromArgb(255, 255, 255);      // 255, 255, 255
            Color imgBlack = Color.FromArgb(0, 0, 0);           // 0, 0, 0
            Color imgRed = Color.FromArgb(255, 0, 0);           // 255, 0, 0
            Color imgGreen = Color.FromArgb(0, 255, 0);         // 0, 255, 0
            Color imgBlue = Color.FromArgb(0, 0, 255);          // 0, 0, 255
            Color imgCyan = Color.FromArgb(0, 255, 255);        // 0, 255, 255
            Color imgMagenta = Color.FromArgb(255, 0, 255);     // 255, 0, 255
            Color imgYellow = Color.FromArgb(255, 255, 0);      // 255, 255, 0
            // A negative offset starts yImg below zero. Those rows still add to the dot counters
            // but are not painted, because of the yImg >= 0 checks. With offset −4, source rows
            // 0–3 fall on yImg −4 to −1 and are counted only.
            for (int yImg = nOffset; yImg < gcCyan.Height; yImg++) {
                int ySrc = yImg + (-nOffset);
                // Rows past the source's height are skipped, and columns past either image's width
                // are skipped as well.
                if (ySrc < gcSrc.Height) {
                    for (int xImg = 0; xImg < gcCyan.Width; xImg++) {
                        if (xImg < gcSrc.Width) {
                            Color colorSrc = gcSrc.GetPixel(xImg, ySrc);

                            // Matching is exact Color equality, so a pixel whose value differs
                            // even slightly from all eight colours falls through every branch and
                            // uses no ink.
                            if(imgWhite == colorSrc) {

                            } else if (imgBlack == colorSrc) { // CMY
                                _dotCountCyan++;
                                _dotCountMagenta++;
                                _dotCountYellow++;
                                if (yImg >= 0) {
                                    gcCyan.SetPixel(xImg, yImg, Color.Cyan);
                                    gcMagenta.SetPixel(xImg, yImg, Color.Magenta);
                                    gcYellow.SetPixel(xImg, yImg, Color.Yellow);
                                }
                            } else if (imgRed == colorSrc) { // YM
                                _dotCountMagenta++;
                                _dotCountYellow++;
                                if (yImg >= 0) {
                                    gcMagenta.SetPixel(xImg, yImg, Color.Magenta);
                                    gcYellow.SetPixel(xImg, yImg, Color.Yellow);
                                }
                            } else if (imgGreen == colorSrc) { // CY
                                _dotCountCyan++;
                                _dotCountYellow++;
                                if (yImg >= 0) {
                                    gcCyan.SetPixel(xImg, yImg, Color.Cyan);
                                    gcYellow.SetPixel(xImg, yImg, Color.Yellow);
                                }
                            } else if (imgBlue == colorSrc) { // CM
                                _dotCountCyan++;
                                _dotCountMagenta++;
                                if (yImg >= 0) {
                                    gcCyan.SetPixel(xImg, yImg, Color.Cyan);
                                    gcMagenta.SetPixel(xImg, yImg, Color.Magenta);
                                }
                            } else if (imgCyan == colorSrc) { // C
                                _dotCountCyan++;
                                if (yImg >= 0) {
                                    gcCyan.SetPixel(xImg, yImg, Color.Cyan);
                                }
                            } else if (imgMagenta == colorSrc) { // M
                                _dotCountMagenta++;
                                if (yImg >= 0) {
                                    gcMagenta.SetPixel(xImg, yImg, Color.Magenta);
                                }
                            } else if (imgYellow == colorSrc) { // Y
                                _dotCountYellow++;
                                if (yImg >= 0) {
                                    gcYellow.SetPixel(xImg, yImg, Color.Yellow);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pulls one image out of a byte buffer, bounded by start and end marker sequences, along with
    /// the vertical offset given on a DATAVERTPOS text line.
    /// </summary>
    class ImageLayer {
        readonly byte[] _hdr = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
        readonly byte[] _end = new byte[] { 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 };
        readonly string _vertPos = "DATAVERTPOS";

        public Image Image { get; private set; }
        public int Offset { get; private set; }
        public System.Drawing.Color ImageMask { get; set; }
        public int Side { get; set; }

        /// <summary>
        /// The offset is read from the whole buffer first. Then both markers are searched from the
        /// buffer's start, and only positive match indexes proceed. A start marker at index 0 is
        /// therefore handled like a missing one, and the method returns 0.
        /// </summary>
        public int processLayerData(byte[] arInfo) {
            int nEndIndex = 0;
            Offset = findOffset(arInfo);
            BoyerMoore headerSearch = new BoyerMoore(_hdr, arInfo);
            int nLayerStart = headerSearch.Match();
            if (0 < nLayerStart) {
                BoyerMoore endSearch = new BoyerMoore(_end, arInfo);
                int nEnd = endSearch.Match();
                if (0 < nEnd) {
                    // The returned index is one past the end marker. For example, a marker found
                    // at 100 gives 108.
                    nEnd += _end.Length;
                    nEndIndex = nEnd;

                    // GDI+ reads the stream for the image's whole life, so the stream is left open.
                    MemoryStream ms = new MemoryStream(arInfo.Skip(nLayerStart).Take(nEnd - nLayerStart + 1).ToArray());
                    Image = Image.FromStream(ms);
                }
            }
            return nEndIndex;
        }

        /// <summary>
        /// Reads the buffer as ASCII in 1024-character blocks. In the first block where the tag
        /// appears after index 0, it splits the block into lines and takes the first line with the
        /// tag after its first character. It parses the text after the first '=' as an integer, so
        /// "#DATAVERTPOS=12" gives 12. A tag split across two blocks is not seen. Without the tag
        /// the offset is 0.
        /// </summary>
        private int findOffset(byte[] arInfo) {
            int nPos = 0;
            BinaryReader binReader = new BinaryReader(new MemoryStream(arInfo), System.Text.Encoding.ASCII);
            while (binReader.BaseStream.Position < binReader.BaseStream.Length) {
                string block = new string(binReader.ReadChars(1024));
                if (0 < block.IndexOf(_vertPos)) {
                    foreach (string line in block.Split('\n')) {
                        if (0 < line.IndexOf(_vertPos)) {
                            string[] strs = line.Split('=');
                            // A tag line with no '=' leaves the offset at 0.
                            if (2 > strs.Count()) {
                                break;
                            }
                            // A value that is not an integer makes Convert.ToInt32 throw
                            // FormatException; surrounding whitespace such as a trailing '\r' is
                            // accepted.
                            nPos = Convert.ToInt32(strs[1]);
                            break;
                        }
                    }
                    break;
                }
            }
            return nPos;
        }
    }
}
