/*
 * Drives the Test Print page inside the main window and checks its gallery, drag-and-drop, text
 * overlay and print action. Each test builds PrinterProperties for a printer added through
 * Printers.Add, and Open shows the main window modally. When that window appears, a handler for
 * TestPrint is queued before UpdateView switches to that page, so the action runs on the live
 * page. Private fields and handlers are reached by name through Ui helpers, so renaming them in
 * the form breaks these tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm;
using INK1000.DriverUI.tst.PrinterControls;
using Xunit;

namespace INK1000.Tests
{
    /// <summary>
    /// Joins the UI collection so xUnit does not run these window tests in parallel with other
    /// tests in that collection.
    /// </summary>
    [Collection("UI")]
    public class TestPrintTests
    {
        /// <summary>Test Print as the main window opens it for the printer; the action drives it.</summary>
        static void Open(PrinterProperties props, Action<TestPrint> action)
        {
            using (var window = new MainForm(props))
            {
                Ui.WhenShown<MainForm>(w =>
                {
                    // Registered before UpdateView so the handler is in place when the page is
                    // shown.
                    Ui.WhenShown<TestPrint>(action);
                    w.UpdateView(MainForm.PrinterControl.TestPrint);
                });
                // ShowDialog blocks, so Open returns only after the dialog has closed.
                window.ShowDialog();
            }
        }

        static GalleryItem[] Cards(TestPrint page)
        {
            // Flattens every gallery group into one array in display order, and the tests treat
            // index 0 as the first card.
            return Ui.Field<GalleryControl>(page, "gallery_sampleCards").Gallery.Groups.SelectMany(g => g.Items).ToArray();
        }

        [Fact]
        public void GalleryFollowsTheOrientationAndTheBackShowsForDuplex()
        {
            var props = new PrinterProperties(Printers.Add("STATUS:0;"));
            Open(props, page =>
            {
                // Tags hold resource names, and splitting on "CardImages." keeps the part after
                // it. For example, a tag ending in CardImages.port_sample1.png gives
                // port_sample1.png.
                Assert.Equal(new[] { "port_sample1.png", "port_sample2.png" }, Cards(page).Select(c => c.Tag.ToString().Split(new[] { "CardImages." }, StringSplitOptions.None)[1]));
                Assert.False(Ui.Field<PictureBox>(page, "pictureEdit_back").Visible);
            });
            // Changing props between the two opens makes the second window read landscape
            // orientation and the duplex setting.
            props.PrintLandscape = true;
            props.RipConfig.SetPropValue(RipProps.DevOptDualSided, "True");
            Open(props, page =>
            {
                Assert.All(Cards(page), c => Assert.Contains(".land_", c.Tag.ToString()));
                Assert.True(Ui.Field<PictureBox>(page, "pictureEdit_back").Visible);
            });
        }

        [Fact]
        public void DraggedCardIsPlacedAndTheTextDrawnOnIt()
        {
            Open(new PrinterProperties(Printers.Add("STATUS:0;")), page =>
            {
                var print = Ui.Field<BarButtonItem>(page, "barButton_print");
                // Print stays disabled until a card is placed on the front.
                Assert.False(print.Enabled);
                var gallery = Ui.Field<GalleryControl>(page, "gallery_sampleCards");
                // A left press at (10,10) hits the first card and stores it as the drag source.
                Ui.Call(page, "gallery_MouseDown", gallery, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                var dragged = Ui.Field<RibbonHitInfo>(page, "_dragItemHitInfo");
                Assert.Same(Cards(page)[0], dragged.GalleryItem);

                // Carries the dragged item as data, allows Copy, and starts with an effect of
                // None.
                var drop = new DragEventArgs(new DataObject(dragged.GalleryItem), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                Ui.Call(page, "pictureEdit_DragOver", null, drop);
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                Ui.Call(page, "pictureEdit_front_DragDrop", null, drop);
                var front = Ui.Field<PictureBox>(page, "pictureEdit_front");
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)front.Image).GetPixel(12, 14).ToArgb());
                Assert.True(print.Enabled && Ui.Field<BarEditItem>(page, "barEditItem_showText").Enabled);
                Assert.False(Ui.Field<BarEditItem>(page, "barEdit_font").Enabled);

                // The colour is set before Show text is checked, so the text drawn on checking
                // comes out red.
                Ui.Field<BarEditItem>(page, "barEdit_color").EditValue = Color.Red;
                // This control is found by its caption among all child controls, not by field
                // name.
                var showText = Ui.All(page).OfType<CheckBox>().First(c => c.Text == "Show text");
                showText.Checked = true;
                Assert.True(Ui.Field<BarEditItem>(page, "barEdit_font").Enabled);
                var inked = (Bitmap)front.Image;
                // Scans the 40 by 20 pixel block from (10,10) for a reddish pixel (R above 200, G
                // below 100) as proof the text was drawn.
                Assert.Contains(Enumerable.Range(10, 40).SelectMany(x => Enumerable.Range(10, 20).Select(y => inked.GetPixel(x, y))), p => p.R > 200 && p.G < 100);
            });
        }

        [Fact]
        public void PrintSavesTheSettingsForTheDriver()
        {
            string printer = Printers.Add("STATUS:0;");
            var props = new PrinterProperties(printer);
            string warning = null;
            Open(props, page =>
            {
                var gallery = Ui.Field<GalleryControl>(page, "gallery_sampleCards");
                // Hit-tests the gallery directly rather than going through MouseDown to get the
                // first card.
                var drop = new DragEventArgs(new DataObject(gallery.CalcHitInfo(new Point(10, 10)).GalleryItem), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                Ui.Call(page, "pictureEdit_front_DragDrop", null, drop);
                // Set after the drop, so the saved value comes from props at print time.
                props.PrintLandscape = true;
                var print = Ui.Field<BarButtonItem>(page, "barButton_print");
                // Mono cannot print to the printer stand-in: the print fails, and says so.
                Ui.WhenShown<Form>(box => warning = box.Text);
                // The caption of the box that appears is captured, and the test later expects it
                // to equal the printer name.
                print.PerformClick();
                // Print is enabled again after the failed attempt.
                Assert.True(print.Enabled);
            });
            // A fresh PrinterProperties reads only what was stored, so this proves the print step
            // saved the settings.
            Assert.Equal(printer, warning);
            // The settings are saved for the driver before the document is set up.
            Assert.True(new PrinterProperties(printer).PrintLandscape);
        }
    }
}
