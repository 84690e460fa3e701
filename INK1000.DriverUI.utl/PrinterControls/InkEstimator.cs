using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.utl.PrnTools;
using INK1000.DriverUI.utl.Properties;

namespace INK1000.DriverUI.utl.PrinterControls
{
    public partial class InkEstimator : XtraUserControl, IPrinterControl
    {
        private PrinterProperties _props;
        private int _pageCount;
        
        public static int PurgeDropsPerLayer { get; private set; } = 48 * 512;
        public static int PurgeDropsIntm_1 { get; private set; } = 52 * 512 + 32 * 8;
        public static int PurgeDropsIntm_5 { get; private set; } = 225 * 512;
        public static int PurgeDropsUncap { get; private set; } = 150 * 512;
        public static int PurgeDropsCap { get; private set; } = 78 * 512;
        // Capacity of a cartridge in drops
        public static decimal CartridgeDropCapacity { get; private set; } = 0.721m * 1000000000;

        #region Win API functions required to open devmode and set orientation etc...
        /// <summary>
        /// The GlobalLock function locks a global memory block
        /// and retrieves a pointer to the first byte of the block's memory
        /// </summary>
        /// <param name="hMem"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        static extern IntPtr GlobalLock(IntPtr hMem);
        /// <summary>
        /// The GlobalUnlock function decrements the lock count
        /// associated with a memory object that was allocated with 
        /// GMEM_MOVEABLE. This function has no effect on memory objects 
        /// allocated with GMEM_FIXED.
        /// </summary>
        /// <param name="hMem"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        static extern bool GlobalUnlock(IntPtr hMem);
        /// <summary>
        /// The GlobalFree function frees the specified global memory object and
        /// invalidates its handle
        /// </summary>
        /// <param name="hMem"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        static extern bool GlobalFree(IntPtr hMem);
        #endregion

        #region local properties
        private Point PictureTopRight { get; set; }
        private Point PictureCenter { get; set; }
        private int PictureWidth { get; set; }
        private int PictureHeight { get; set; }
        #endregion

        #region local data
        //generic images selected from a file
        private Image SelectedImage { get; set; }
        #endregion

        public InkEstimator()
        {
            //we need to do this in the constructor since the sytyem will call for this and the main user control will not get created until later.
            AppDomain.CurrentDomain.AssemblyResolve -= EmbeddedAssemblyLoader.FindAssembly;
            AppDomain.CurrentDomain.AssemblyResolve += EmbeddedAssemblyLoader.FindAssembly;

            InitializeComponent();
            //remember the preview geometry so it can be rotated later
            PictureTopRight = new Point(pictureBox_printImage.Right, pictureBox_printImage.Top);
            PictureCenter = new Point(pictureBox_printImage.Left + pictureBox_printImage.Width / 2,
                    pictureBox_printImage.Top + pictureBox_printImage.Height / 2);
            PictureWidth = pictureBox_printImage.Width;
            PictureHeight = pictureBox_printImage.Height;
        }
        /// <summary>
        /// IPrinterControl Interface
        /// </summary>
        /// <param name="printerProps"></param>
        /// <returns></returns>
        public bool InitializeView(PrinterProperties printerProps)
        {
            // The properties are stored so that printing and the orientation choice use the
            // current driver settings.
            _props = printerProps;
            return true;// no other informaion needed at this time...
        }
        /// <summary>
        /// We want to get cleanup up when the print property dlg is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClose(object sender, EventArgs e)
        {
            //get rid of anything left over!
            if (this.SelectedImage != null)
            {
                // Disposing the loaded image here releases the source file that Image.FromFile
                // keeps open.
                this.SelectedImage.Dispose();
                this.SelectedImage = null;
            }
            if (pictureBox_printImage.Image != null)
            {
                pictureBox_printImage.Image.Dispose();
                pictureBox_printImage.Image = null;
            }
        }

        private void InitDisplay(JobContainer job)
        {
            // Color lists 1 and 2 are processed in turn. A later list with data overwrites the
            // preview image and the card count from an earlier one.
            for (int i = 1; i < 3; ++i)
            {
                //this will be a unified image of all the passes rendered into the image in color
                List<ColorPlane> colorList = job.GetColorList(i);
                ColorPlane cyn = null;
                ColorPlane ylw = null;
                ColorPlane mag = null;
                //get the max drop count.
                int dropCount = 0;
                // An empty list leaves the previous card count and preview in place.
                if (colorList.Count > 0)
                {
                    foreach (ColorPlane colorPlane in colorList)
                        switch (colorPlane.PanelColor)
                        {
                            case RipPanelColor.YELLOW:
                                colorPlane.ImageMask = Color.FromArgb(255, 255, 0);
                                ylw = colorPlane;
                                // Only the largest drop count among the three planes is kept, so
                                // the estimate is limited by the color that uses the most drops.
                                dropCount = dropCount < colorPlane.DropCount ? colorPlane.DropCount : dropCount;
                                break;
                            case RipPanelColor.MAGENTA:
                                colorPlane.ImageMask = Color.FromArgb(255, 0, 255);
                                mag = colorPlane;
                                dropCount = dropCount < colorPlane.DropCount ? colorPlane.DropCount : dropCount;
                                break;
                            case RipPanelColor.CYAN:
                                colorPlane.ImageMask = Color.FromArgb(0, 255, 255);
                                cyn = colorPlane;
                                dropCount = dropCount < colorPlane.DropCount ? colorPlane.DropCount : dropCount;
                                break;
                        }
                    //If we have drops we can estimate the cards per cartridge, keeping 10% of the capacity for purging.
                    if (dropCount > 0)
                    {
                        // Ten percent of the capacity is set aside for purging, and the rest is
                        // divided by the largest plane's drop count. For example, 721,000,000 ×
                        // 0.9 = 648,900,000, and 648,900,000 / 100,000 drops gives 6489 cards. The
                        // int cast truncates the result.
                        int estimatedCards = (int)((CartridgeDropCapacity - (CartridgeDropCapacity * 10m / 100m)) / dropCount);
                        textEdit_cardCount.Text = estimatedCards.ToString();
                    }

                    //combine the color planes to a common image
                    if (cyn != null && ylw != null && mag != null)
                        pictureBox_printImage.Image = PrnViewer.CreateCompositeRGB(ylw.Bmp, mag.Bmp, cyn.Bmp);
                    //based on the current settings determine 
                    //what the image orientation should be
                    if (pictureBox_printImage.Image != null)
                    {
                        if (_props.PrintLandscape)
                        {
                            // For landscape, the corner is rotated about the center and width and
                            // height are swapped, which turns the preview area by 90 degrees in
                            // place.
                            Point rotatedTopRight = PrnViewer.RotatePoint(PictureTopRight, PictureCenter, 270.0);
                            pictureBox_printImage.Top = rotatedTopRight.Y;
                            pictureBox_printImage.Left = rotatedTopRight.X;
                            pictureBox_printImage.Width = PictureHeight;
                            pictureBox_printImage.Height = PictureWidth;
                            // looks 180 from what it needs to be - so tweak it
                            pictureBox_printImage.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        }
                        else if (i == 2)
                        {
                            pictureBox_printImage.Top = PictureTopRight.Y;
                            pictureBox_printImage.Left = PictureTopRight.X - PictureWidth;
                            pictureBox_printImage.Width = PictureWidth;
                            pictureBox_printImage.Height = PictureHeight;
                            pictureBox_printImage.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        }
                        else
                        {
                            pictureBox_printImage.Top = PictureTopRight.Y;
                            pictureBox_printImage.Left = PictureTopRight.X - PictureWidth;
                            pictureBox_printImage.Width = PictureWidth;
                            pictureBox_printImage.Height = PictureHeight;
                            pictureBox_printImage.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        }
                    }
                }
            }
        }

        private byte[] GetPrnByteArray(string strFileName)
        {
            byte[] fileData = null;
            // A .prn file is already in printer format, so the driver and spooler are not used.
            if (".prn".Equals(Path.GetExtension(strFileName), StringComparison.OrdinalIgnoreCase))
            {
                //open the prn file directly
                fileData = File.ReadAllBytes(strFileName);
            }
            else
            {
                // The wait further down polls the whole queue for this printer. Any job already in
                // the queue would be waited on as well, so the user is asked to clear the queue
                // first.
                if (UpdateFirmware.GetSpoolerJobCount(_props.PrinterName) > 0)
                {
                    MessageBox.Show(this, "Jobs exist in spooler you must delete or wait for jobs to finish to continue", _props.PrinterName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    string fullPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    try
                    {
                        // The previous image is disposed before it is replaced, which releases its
                        // file.
                        if (SelectedImage != null)
                        {
                            SelectedImage.Dispose();
                        }
                        // The image must be loaded before print_to_file, because
                        // printDocument_PrintPage draws SelectedImage while the document is
                        // spooled.
                        SelectedImage = Image.FromFile(strFileName);
                        //craete a prn file
                        print_to_file(fullPath);
                        // Blocks until the spooler has finished the print-to-file job, so the
                        // temporary file is complete before it is read; a job still queued after
                        // a minute has stalled.
                        for (int wait = 0; UpdateFirmware.GetSpoolerJobCount(_props.PrinterName) > 0; wait++)
                        {
                            if (wait == 600)
                                throw new TimeoutException(Resources.TimedOutTryAgain);
                            Thread.Sleep(100);
                        }
                        //open it
                        if (File.Exists(fullPath))
                        {
                            fileData = File.ReadAllBytes(fullPath);
                            // The temporary print file is deleted as soon as its bytes have been
                            // read.
                            File.Delete(fullPath);
                            // Recalculate is enabled only when an image went through the driver. A
                            // .prn file is read as it is and does not depend on the current
                            // settings.
                            button_recalculate.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The reason is shown, and a temporary print file that was written is
                        // deleted where it can be.
                        MessageBox.Show(this, ex.Message, _props.PrinterName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        try { File.Delete(fullPath); } catch (Exception) { }
                    }
                }
            }
            return fileData;
        }

        private void button_selectFile_Click(object sender, EventArgs e)
        {
            var openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = Resources.ImageFiles + "(*.bmp, *.gif, *.jpg, *.jpeg, *.jpe, *.jif, *.jfif, *.jfi, *.png, *.tiff, *.tif) | *.bmp; *.gif; *.jpg; *.jpeg; *.jpe; *.jif; *.jfif; *.jfi; *.png; *.tiff; *.tif|prn files (*.prn)|*.prn|" + Resources.AllFiles + " (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            // Recalculate stays disabled until an image has been printed through the driver
            // successfully.
            button_recalculate.Enabled = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                label_file.Visible = false;
                label_noImage.Visible = false;
                // The previous preview is disposed before a new one is built, so its bitmap does
                // not stay held.
                if (pictureBox_printImage.Image != null)
                {
                    pictureBox_printImage.Image.Dispose();
                    pictureBox_printImage.Image = null;
                }
                byte[] prnBytes = GetPrnByteArray(openFileDialog1.FileName);

                JobContainer job = new JobContainer();
                // Both a failed read and job data that processPrnData cannot use show the no-image
                // label instead of a preview.
                if (prnBytes == null)
                {
                    label_noImage.Visible = true;
                }
                else if (0 == job.processPrnData(prnBytes))
                {
                    label_noImage.Visible = true;
                }
                else
                    InitDisplay(job);
                //some label adjustment
                string[] temp = label_file.Text.Split('-');
                label_file.Text = temp[0] + "- " + openFileDialog1.FileName;
                label_file.Visible = true;
                label_file.ToolTip = label_file.Text;
                Cursor.Current = Cursors.Default;
            }
        }

        private void button_recalculate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (pictureBox_printImage.Image != null)
            {
                pictureBox_printImage.Image.Dispose();
                pictureBox_printImage.Image = null;
            }
            //find the - 
            string[] temp = label_file.Text.Split('-');
            // The filename is read back from the label text after the first '-'. A '-' inside the
            // label prefix would change which text is taken as the path.
            string filename = label_file.Text.Substring(temp[0].Length + 1);
            byte[] prnBytes = GetPrnByteArray(filename);

            JobContainer job = new JobContainer();
            if (prnBytes == null)
            {
                label_noImage.Visible = true;
            }
            else if (0 == job.processPrnData(prnBytes))
            {
                label_noImage.Visible = true;
            }
            else
                InitDisplay(job);
            Cursor.Current = Cursors.Default;
        }

        private void print_to_file(string strPrintFileName)
        {
            try
            {
                // StandardPrintController prints without showing the progress dialog.
                StandardPrintController printController = new StandardPrintController();
                var printDocument = new PrintDocument();
                printDocument.PrintPage += printDocument_PrintPage;

                PrintDialog dialog = new PrintDialog();

                //make sure the settings are saved to the cache
                _props.SaveToCache();

                // Zero margins let the image fill the whole page.
                printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                printDocument.PrinterSettings.PrinterName = _props.PrinterName;
                printDocument.PrintController = printController;
                printDocument.DocumentName = "InkEstimator";
                printDocument.PrinterSettings.PrintToFile = true;
                printDocument.PrinterSettings.PrintFileName = strPrintFileName;
                dialog.Document = printDocument;

                // GetHdevmode returns a copy of the devmode. It is filled from _props while
                // locked, then copied back with SetHdevmode. The copy is freed afterwards because
                // it belongs to the caller.
                IntPtr hDevMode = printDocument.PrinterSettings.GetHdevmode(printDocument.PrinterSettings.DefaultPageSettings);
                IntPtr pDM = GlobalLock(hDevMode);
                PrinterDevmode.PropertiesToDevmode(pDM, _props);
                GlobalUnlock(hDevMode);
                printDocument.PrinterSettings.SetHdevmode(hDevMode);
                GlobalFree(hDevMode);
                if (printDocument.PrinterSettings.IsValid)
                {
                    // _pageCount is reset to 1 before each print.
                    _pageCount = 1;
                    printDocument.Print();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _props.PrinterName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float leftMargin = 0;
            float topMargin = 0;
            float height = e.PageSettings.PaperSize.Height;
            float width = e.PageSettings.PaperSize.Width;
            if (SelectedImage != null)
            {
                // In landscape, width and height are swapped so the image covers the rotated page.
                if (e.PageSettings.Landscape)
                    e.Graphics.DrawImage(SelectedImage, topMargin, leftMargin, height, width);
                else
                    e.Graphics.DrawImage(SelectedImage, leftMargin, topMargin, width, height);
            }
            //we only have 1 page in this spool file.
            e.HasMorePages = false;
        }
    }
}
