/*
 * Lets a user drag sample card images from a gallery onto front and back preview boxes, optionally
 * draw sample text over them in a chosen font, size and color, and send the result to the
 * configured printer or to a .prn file as a test print. InitializeView must run before anything
 * else, because it stores the printer properties that LoadSampleCards and printing read. It also
 * shows the back box only when duplex is set, and reloads the gallery when the orientation
 * changes. A drop stores the dropped item's resource name as a path, and UpdatePictureView
 * rebuilds each preview from that name. Printing writes the printer properties into the device
 * mode, then prints the front on odd pages and the back on even pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

using INK1000.DriverUI.dvm;

namespace INK1000.DriverUI.tst.PrinterControls
{
    public partial class TestPrint : DevExpress.XtraBars.Ribbon.RibbonForm, IPrinterControl
    {
        // Fields
        private string _frontCardImagePath = string.Empty;
        /// <summary>
        /// Holds the manifest resource name taken from the gallery item dropped on the back box;
        /// when it is empty, previews and printing skip the back image.
        /// </summary>
        private string _backCardImagePath = string.Empty;
        /// <summary>
        /// Set by InitializeView; LoadSampleCards, the print button and the error message box all
        /// read it, so they must not run before it is set.
        /// </summary>
        private PrinterProperties _printerProps;
        /// <summary>
        /// Hit info recorded by gallery_MouseDown when the press lands on a gallery item, and null
        /// otherwise; gallery_MouseMove only starts a drag while it is non-null.
        /// </summary>
        private RibbonHitInfo _dragItemHitInfo;
        /// <summary>
        /// Page counter for one print job. It is reset to 1 before Print and incremented per page,
        /// and its parity picks the front or back image.
        /// </summary>
        private int _pageCount;

        // Native Methods
        [DllImport("kernel32.dll", EntryPoint = "GlobalLock")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        /// <summary>
        /// GetHdevmode returns a global memory handle, so these kernel32 calls lock it to get a
        /// writable pointer, unlock it, and release it once SetHdevmode has taken its contents.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll", EntryPoint = "GlobalFree")]
        private static extern bool GlobalFree(IntPtr hMem);

        // Properties
        private bool ShowText { get; set; }
        /// <summary>
        /// Font size in points used by DrawText; the spin editor keeps it between 1 and 99.
        /// </summary>
        private float FontSize { get; set; }
        /// <summary>
        /// Thumbnail groups are cached per orientation, so switching back and forth does not
        /// rebuild them; OnClose disposes them and sets them to null.
        /// </summary>
        private GalleryItemGroup GroupPortrait { get; set; }
        private GalleryItemGroup GroupLandscape { get; set; }


        // Constructor
        public TestPrint()
        {
            // The designer sets the spin editor's EditValue to the int 12, which is why the cast
            // to int works here.
            InitializeComponent();

            FontSize = (int)barEdit_fontSize.EditValue;
            // DrawText casts this value to Color, so it needs a color before any text is drawn.
            barEdit_color.EditValue = Color.Black;
            // The simple border marks an empty drop target; the drop handlers remove it once the
            // box holds a card.
            pictureEdit_front.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            pictureEdit_back.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        }


        // Interface Methods
        public bool InitializeView(PrinterProperties printerProps)
        {
            // Stored before LoadSampleCards, which reads PrintLandscape from it.
            _printerProps = printerProps;

            // The duplex setting is read as text and converted to a bool. If the property is not
            // found, the back box keeps its current visibility.
            string printDuplex = "";
            if (printerProps.RipConfig.GetPropValue(RipProps.PRINT_DUPLEX, ref printDuplex))
            {
                // Show additional UI that deals with the duplex
                label_back.Visible = Convert.ToBoolean(printDuplex);
                pictureEdit_back.Visible = Convert.ToBoolean(printDuplex);
            }

            // LoadSampleCards returns true only when the gallery's group was replaced, on the
            // first call or after an orientation change. The earlier selections then no longer
            // match the gallery, so they are cleared and printing stays disabled until a new drop.
            if (LoadSampleCards() ) // New Gallery loaded
            {
                _frontCardImagePath = "";
                _backCardImagePath = "";
                if (pictureEdit_front.Image != null)
                    pictureEdit_front.Image.Dispose();

                if (pictureEdit_back.Image != null)
                    pictureEdit_back.Image.Dispose();

                pictureEdit_front.Image = null;
                pictureEdit_back.Image = null;

                label_overExisting.Visible = false;
                DisableRibbonControls();
            }

            return true;
        }

        /// <summary>
        /// Releases the cached thumbnail groups when the form closes; setting them to null makes
        /// the next LoadSampleCards rebuild them from the resources.
        /// </summary>
        public void OnClose(object sender, EventArgs e)
        {
            if (GroupPortrait != null)
            {
                foreach (GalleryItem item in GroupPortrait.Items)
                {
                    item.Image.Dispose();
                }
                GroupPortrait.Dispose();
                GroupPortrait = null;
            }

            if (GroupLandscape != null)
            {
                foreach (GalleryItem item in GroupLandscape.Items)
                {
                    item.Image.Dispose();
                }
                GroupLandscape.Dispose();
                GroupLandscape = null;
            }
        }


        // Methods
        #region Initialize UI

        private void DisableRibbonControls()
        {
            // Font, color and size are disabled on both the bar item and its repository editor,
            // which the show-text handler also toggles as pairs.
            barButton_print.Enabled = false;
            barEdit_fPanel.Enabled = false;
            barEdit_printToFile.Enabled = false;
            barEdit_copies.Enabled = false;
            barEditItem_showText.Enabled = false;
            barEdit_font.Enabled = false;
            barEdit_font.Edit.Enabled = false;
            barEdit_color.Enabled = false;
            barEdit_color.Edit.Enabled = false;
            barEdit_fontSize.Enabled = false;
            barEdit_fontSize.Edit.Enabled = false;
        }

        /// <summary>
        /// The name is a manifest resource name, not a disk path. An empty or null name returns
        /// null.
        /// </summary>
        private Bitmap GetBitmapFromFile(string fileName)
        {
            Bitmap returnBitmap = null;

            if (!string.IsNullOrEmpty(fileName))
            {
                // The pixels are copied into a new Bitmap at the same resolution because an Image
                // from FromStream needs its stream kept open. The copy outlives the disposed
                // stream and can be drawn on, disposed or printed on its own.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName) )
                {
                    using (Image srcImg = Image.FromStream(stream))
                    {
                        returnBitmap = new Bitmap(srcImg.Width, srcImg.Height);
                        returnBitmap.SetResolution(srcImg.HorizontalResolution, srcImg.VerticalResolution);

                        using (Graphics g = Graphics.FromImage(returnBitmap))
                        {
                            g.DrawImage(srcImg, 0, 0);
                        }
                    }
                }
            }

            return returnBitmap;
        }

        /// <summary>
        /// Fills the gallery with thumbnails whose resource names contain the card image namespace
        /// and "land_" or "port_", matching the printer orientation. Names are sorted, so the order
        /// follows the resource names. Any exception is swallowed and the method returns false.
        /// </summary>
        private bool LoadSampleCards()
        {
            bool returnValue = false;
            GalleryItemGroup groupCards = null;
            // Target thumbnail heights in pixels for portrait and landscape cards; each width is
            // scaled to keep the aspect ratio.
            int portraitHeight = 110;
            int landHeight = 70;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (_printerProps.PrintLandscape)
                {
                    if (GroupLandscape == null)
                    {
                        GroupLandscape = new GalleryItemGroup();
                        List<string> sortedResources = Assembly.GetExecutingAssembly().GetManifestResourceNames().Where(fullFileName => fullFileName.Contains("INK1000.DriverUI.tst.CardImages")).ToList();
                        sortedResources.Sort();
                        foreach (string resFile in sortedResources)
                        {
                            if (resFile.ToLower().Contains("land_"))
                            {
                                using (Image img = GetBitmapFromFile(resFile))
                                {
                                    GalleryItem item = new GalleryItem();
                                    item.Tag = resFile;

                                    // Only images at least as wide as they are tall join the
                                    // landscape group. For example, a 1000×630 image gives ratio
                                    // 1.587 and a 111×70 thumbnail.
                                    if (img.Height <= img.Width)
                                    {
                                        double ratio = Convert.ToDouble(img.Width) / Convert.ToDouble(img.Height);
                                        // The abort callback for GetThumbnailImage must be
                                        // supplied but is never asked to stop, so it returns
                                        // false.
                                        item.Image = img.GetThumbnailImage(Convert.ToInt32(landHeight * ratio), landHeight, () => { return false; }, IntPtr.Zero);
                                        GroupLandscape.Items.Add(item);
                                    }
                                }
                            }
                        }
                    }
                    groupCards = GroupLandscape;
                }
                else
                {
                    if (GroupPortrait == null)
                    {
                        GroupPortrait = new GalleryItemGroup();

                        List<string> sortedResources = Assembly.GetExecutingAssembly().GetManifestResourceNames().Where(fullFileName => fullFileName.Contains("INK1000.DriverUI.tst.CardImages")).ToList();
                        sortedResources.Sort();
                        foreach (string resFile in sortedResources)
                        {
                            if (resFile.ToLower().Contains("port_"))
                            {
                                using (Image img = GetBitmapFromFile(resFile))
                                {
                                    GalleryItem item = new GalleryItem();
                                    item.Tag = resFile;

                                    // Only images taller than wide join the portrait group. For
                                    // example, a 630×1000 image gives ratio 1.587, so the
                                    // thumbnail is 110/1.587 ≈ 69 wide and 110 high.
                                    if (img.Height > img.Width)
                                    {
                                        double ratio = Convert.ToDouble(img.Height) / Convert.ToDouble(img.Width);
                                        item.Image = img.GetThumbnailImage(Convert.ToInt32(portraitHeight / ratio), portraitHeight, () => { return false; }, IntPtr.Zero);
                                        GroupPortrait.Items.Add(item);
                                    }
                                }
                            }
                        }
                    }

                    groupCards = GroupPortrait;
                }

                // The group is only swapped when the gallery is empty or shows the other
                // orientation's group, and only a swap reports true.
                if (gallery_sampleCards.Gallery.Groups.Count() < 1 ||
                    gallery_sampleCards.Gallery.Groups[0] != groupCards)
                {
                    gallery_sampleCards.Gallery.Groups.Clear();
                    gallery_sampleCards.Gallery.Groups.Add(groupCards);
                    returnValue = true;
                }
            }
            catch (Exception)
            { }

            Cursor.Current = Cursors.Default;

            return returnValue;
        }

        #endregion

        #region Gallery

        private void pictureEdit_front_DragDrop(object sender, DragEventArgs e)
        {
            // Ignores drops that do not carry a GalleryItem; other data leaves the current
            // selection unchanged.
            if (!e.Data.GetDataPresent(typeof(GalleryItem)))
                return;

            GalleryItem itemSrc = e.Data.GetData(typeof(GalleryItem)) as GalleryItem;

            // The item's Tag holds the resource name set in LoadSampleCards, so the preview and
            // print code can reload the full-size image.
            _frontCardImagePath = itemSrc.Tag.ToString();
            UpdatePictureView();
            // Any drop on either box enables printing, because a single front or back card can be
            // printed.
            barButton_print.Enabled = true;
            barEdit_printToFile.Enabled = true;
            barEdit_copies.Enabled = true;
            barEdit_fPanel.Enabled = true;
            barEditItem_showText.Enabled = true;

            pictureEdit_front.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        private void pictureEdit_back_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(GalleryItem)))
                return;

            GalleryItem itemSrc = e.Data.GetData(typeof(GalleryItem)) as GalleryItem;

            _backCardImagePath = itemSrc.Tag.ToString();
            UpdatePictureView();
            barButton_print.Enabled = true;
            barEdit_printToFile.Enabled = true;
            barEdit_copies.Enabled = true;
            barEdit_fPanel.Enabled = true;
            barEditItem_showText.Enabled = true;

            pictureEdit_back.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        /// <summary>
        /// Shared by both boxes; only a dragged GalleryItem gets the Copy effect, so other data
        /// shows the no-drop cursor.
        /// </summary>
        private void pictureEdit_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(GalleryItem)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void gallery_MouseDown(object sender, MouseEventArgs e)
        {
            RibbonHitInfo info = ((GalleryControl)sender).CalcHitInfo(e.Location);

            if (info.InGalleryItem)
            {
                _dragItemHitInfo = info;
            }
            else
                _dragItemHitInfo = null;
        }

        private void gallery_MouseMove(object sender, MouseEventArgs e)
        {
            // Drags start only with the left button and no modifier keys held, after a press on a
            // gallery item.
            if (e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None || _dragItemHitInfo == null)
                return;

            Size dragSize = SystemInformation.DragSize;

            // Builds a rectangle of the system drag size centered on the press point. With a 4×4
            // size and a press at (50, 50) it spans (48, 48) to (52, 52), and moving outside it
            // starts the drag.
            Rectangle dragRectangle = new Rectangle(new Point(_dragItemHitInfo.HitPoint.X - dragSize.Width / 2,
                   _dragItemHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

            if (!dragRectangle.Contains(e.Location))
                gallery_sampleCards.DoDragDrop(_dragItemHitInfo.GalleryItem, DragDropEffects.Copy);
        }

        #endregion

        #region Printing


        /// <summary>
        /// Each call reloads the images from the resources instead of drawing on the current ones,
        /// so text from an earlier font, color or size is not left under the new text.
        /// </summary>
        private void UpdatePictureView()
        {
            if (!string.IsNullOrEmpty(_frontCardImagePath))
            {
                if (pictureEdit_front.Image != null)
                    pictureEdit_front.Image.Dispose();

                pictureEdit_front.Image = GetBitmapFromFile(_frontCardImagePath);
                if (pictureEdit_front.Image != null)
                {
                    // Shown once a card image is loaded, whether or not text is drawn.
                    label_overExisting.Visible = true;
                    if (ShowText)
                    {
                        using (Graphics g = Graphics.FromImage(pictureEdit_front.Image))
                        {
                            DrawText(g);
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(_backCardImagePath))
            {
                if (pictureEdit_back.Image != null)
                    pictureEdit_back.Image.Dispose();

                pictureEdit_back.Image = GetBitmapFromFile(_backCardImagePath);
                label_overExisting.Visible = true;
                if (ShowText)
                {
                    using (Graphics g = Graphics.FromImage(pictureEdit_back.Image))
                    {
                        DrawText(g);
                    }
                }
            }
        }

        /// <summary>
        /// The button is disabled while a job is prepared and printed so a second click cannot
        /// start another job; every exit path turns it back on.
        /// </summary>
        private void barButton_print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButton_print.Enabled = false;
            try
            {
                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                StandardPrintController spController = new StandardPrintController();
                PrintDocument prtDocument = new PrintDocument();
                prtDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

                PrintDialog pDialog = new PrintDialog();

                // Printer properties are saved before the device mode is built from them.
                _printerProps.SaveToCache();

                // Zero margins let the PrintPage handler draw the card over the whole paper size.
                prtDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                prtDocument.PrinterSettings.PrinterName = _printerProps.PrinterName;
                prtDocument.PrintController = spController;
                prtDocument.DocumentName = "TestPrint";

                if ((bool)barEdit_printToFile.EditValue)
                {
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = "prn files (*.prn)|*.prn|All files (*.*)|*.*";
                    fileDialog.FilterIndex = 1;
                    fileDialog.RestoreDirectory = true;

                    if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        prtDocument.PrinterSettings.PrintToFile = true;
                        prtDocument.PrinterSettings.PrintFileName = fileDialog.FileName;
                    }
                    else    // If Cancel Selected
                    {
                        // Cancelling the file dialog ends the job without printing and re-enables
                        // the button.
                        barButton_print.Enabled = true;
                        return;
                    }
                }

                pDialog.Document = prtDocument;

                // Setting up custom DevmodePointer
                var devmode = prtDocument.PrinterSettings.GetHdevmode(
                    prtDocument.PrinterSettings.DefaultPageSettings);

                // The pointer stays valid only between GlobalLock and GlobalUnlock, so
                // PropertiesToDevmode must write into it before the unlock.
                var pointer = GlobalLock(devmode);

                PrinterDevmode.PropertiesToDevmode(pointer, _printerProps);
                GlobalUnlock(devmode);
                prtDocument.PrinterSettings.SetHdevmode(devmode);
                GlobalFree(devmode);

                if (prtDocument.PrinterSettings.IsValid)
                {
                    _pageCount = 1;
                    // When printing to file only one copy is made, which matches the copies box
                    // being disabled in that mode; otherwise the spin value of 1 to 99 is used.
                    prtDocument.PrinterSettings.Copies = (bool)barEdit_printToFile.EditValue ? (Int16)1 : (Int16)Convert.ToInt32(barEdit_copies.EditValue);
                    Cursor.Current = Cursors.WaitCursor;
                    prtDocument.Print();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with the printer name as the caption rather than being thrown.
                MessageBox.Show(this, ex.Message, _printerProps.PrinterName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            barButton_print.Enabled = true;
        }

        /// <summary>
        /// Odd page counts print the front image and even counts the back. With a back image shown,
        /// page 1 prints the front and asks for another page, and page 2 prints the back and ends
        /// the job. Without one, the job ends after page 1.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float left = 0.0F;
            float top = 0.0F;
            // Uses the full paper size because the margins were set to zero before printing.
            float height = e.PageSettings.PaperSize.Height;
            float width = e.PageSettings.PaperSize.Width;
            var hasMorePages = _pageCount % 2 > 0;

            using (Image img = (hasMorePages ? GetBitmapFromFile(_frontCardImagePath) : GetBitmapFromFile(_backCardImagePath)))
            {
                // A missing image leaves the page blank, for example when only the back card was
                // chosen.
                if (img != null)
                {
                    if (e.PageSettings.Landscape)
                    {
                        // In landscape the height and width arguments are swapped, so the image is
                        // drawn at the paper's height by width.
                        e.Graphics.DrawImage(img, top, left, height, width);
                    }
                    else
                    {
                        e.Graphics.DrawImage(img, left, top, width, height);
                    }

                    if (ShowText)
                    {
                        DrawText(e.Graphics);
                    }
                }
            }

            // A second page is requested only when the back box is visible and holds an image;
            // otherwise HasMorePages stays false and the job ends.
            if (pictureEdit_back.Visible && pictureEdit_back.Image != null)
            {
                e.HasMorePages = hasMorePages;
            }

            _pageCount++;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Draws the resource sample text at (10, 10) in bold, using the selected font name,
        /// FontSize and color. It is used both for previews and for printed pages. Any exception,
        /// such as an unknown font name or a missing color, is swallowed and no text is drawn.
        /// </summary>
        private void DrawText(Graphics g)
        {
            try
            {
                using (Font font = new Font(barEdit_font.EditValue.ToString(), FontSize, FontStyle.Bold))
                using (SolidBrush brush = new SolidBrush((Color)barEdit_color.EditValue))
                {
                    g.DrawString(Properties.Resources.SampleText, font, brush, new PointF(10, 10));
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A new font redraws the previews, which reload their images first.
        /// </summary>
        private void barEdit_font_EditValueChanged(object sender, EventArgs e)
        {
            UpdatePictureView();
        }

        private void barEdit_color_EditValueChanged(object sender, EventArgs e)
        {
            UpdatePictureView();
        }

        /// <summary>
        /// Turning text on or off updates ShowText, enables the font, color and size items with
        /// their editors as pairs, and redraws the previews.
        /// </summary>
        private void repositoryItemCheckEdit_showText_CheckStateChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chkEdit = sender as DevExpress.XtraEditors.CheckEdit;

            ShowText = chkEdit.Checked;
            barEdit_font.Enabled = chkEdit.Checked;
            barEdit_font.Edit.Enabled = chkEdit.Checked;
            barEdit_color.Enabled = chkEdit.Checked;
            barEdit_color.Edit.Enabled = chkEdit.Checked;
            barEdit_fontSize.Enabled = chkEdit.Checked;
            barEdit_fontSize.Edit.Enabled = chkEdit.Checked;
            UpdatePictureView();
        }

        private void repositoryItemSpinEdit_fontSize_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spinEdit = sender as DevExpress.XtraEditors.SpinEdit;

            // The spin editor only allows whole values from 1 to 99, so the float is always a
            // whole number of points.
            FontSize = (float)spinEdit.Value;
            UpdatePictureView();
        }
        private void repositoryItemCheckEdit_printToFile_CheckStateChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chkEdit = sender as DevExpress.XtraEditors.CheckEdit;

            // Copies are forced to 1 when printing to file, so the copies box is disabled while
            // that option is checked.
            barEdit_copies.Enabled = !chkEdit.Checked;
        }

        #endregion
    }
}
