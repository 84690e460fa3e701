/*
 * Runs the driver's utility pages and print-file tools against registered printers. Each page is
 * shown in a window and given a PrinterProperties through InitializeView. It is then driven by
 * clicking its buttons and by calling its private timer handlers directly, so a polling step
 * happens at once rather than on a timer. Printers.Reply changes what the printer answers, and the
 * jobs a page sends are read back as files whose third line is the command name. JobContainer and
 * PrnViewer split a print file into ink planes and rebuild a picture from them, while
 * UpdateFirmware reports its stages as the printer's status moves through an update.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.utl;
using INK1000.DriverUI.utl.PrinterControls;
using INK1000.DriverUI.utl.PrnTools;
using Xunit;

namespace INK1000.Tests
{
    /// <summary>
    /// Shares the UI collection with the plug-in tests, so xUnit never runs these classes in
    /// parallel and no two tests show windows or change printer files at the same time.
    /// </summary>
    [Collection("UI")]
    public class PrinterUtilitiesTests
    {
        static T Open<T>(string printer, out Form window, Action<PrinterProperties> setUp = null) where T : Control, IPrinterControl, new()
        {
            // The page is shown before InitializeView so it already has a window, and setUp
            // changes the properties before that call, so options such as the lamination or
            // flipper module decide what the page offers.
            var page = new T();
            window = Ui.Show(page);
            var props = new PrinterProperties(printer);
            setUp?.Invoke(props);
            Assert.True(page.InitializeView(props));
            return page;
        }

        /// <summary>
        /// Every page reports its progress in a label named label_status.
        /// </summary>
        static string Status(Control page) { return Ui.Field<Label>(page, "label_status").Text; }

        [Fact]
        public void CalibrateSensorsSendsTheJobsAndPollsUntilReady()
        {
            // STATUS:2 counts as busy, so the click only reports it and no job is written.
            string printer = Printers.Add("STATUS:2;ERR:;");
            Form window;
            var page = Open<CalibrateSensors>(printer, out window);
            var tabs = Ui.Field<DevExpress.XtraTab.XtraTabControl>(page, "xtraTabControlCalibrateSensors");
            Assert.Single(tabs.TabPages);
            Ui.Click(page, "simpleButtonCalCard");
            Assert.Equal("Status: Printer Busy... Try Again Later", Status(page));
            Assert.Empty(Printers.Jobs(printer));

            Printers.Reply(printer, "STATUS:0;ERR:;");
            Ui.Click(page, "simpleButtonCalCard");
            Assert.Equal("Status: Calibrating Card Sensor...", Status(page));
            // A job's third line is its command, after the PJL JOB and ENTER LANGUAGE lines, so
            // one calibration click sends these two jobs in this order.
            Assert.Equal(new[] { "ForceSpotCalibration", "CardSensorCalibration" }, Printers.Jobs(printer).Select(j => j.Split('\n')[2]));
            Assert.False(Ui.Field<Button>(page, "simpleButtonCalCard").Enabled);
            // Calling the timer handler runs one poll now; it sees STATUS:0, ends the calibration
            // and enables the button again.
            Ui.Call(page, "queryTimer_Tick", null, EventArgs.Empty);
            Assert.StartsWith("Status: Calibration", Status(page));
            Assert.True(Ui.Field<Button>(page, "simpleButtonCalCard").Enabled);

            // An ERR code in the reply becomes a message mentioning ink on the next poll.
            Printers.Reply(printer, "STATUS:0;ERR:1;");
            Ui.Call(page, "queryTimer_Tick", null, EventArgs.Empty);
            Assert.Contains("Ink", Status(page));
            // Removing the printer's spool folder leaves the page unable to reach the printer.
            Directory.Delete(Path.Combine(Printers.Spool, printer), true);
            Ui.Click(page, "simpleButtonCalCard");
            Assert.Contains("Unable", Status(page));
            page.OnClose(window, EventArgs.Empty);
            window.Close();
        }

        [Fact]
        public void CalibrateLaminatorSendsItsJobWhenALaminationModuleIsConfigured()
        {
            string printer = Printers.Add("STATUS:0;ERR:;");
            Form window;
            // With LaminationModule2 set the page adds a second tab, whose first button sends
            // CalibrateLaminator1.
            var page = Open<CalibrateSensors>(printer, out window, p => p.DeviceConfig.LaminationModule2 = true);
            var tabs = Ui.Field<DevExpress.XtraTab.XtraTabControl>(page, "xtraTabControlCalibrateSensors");
            Assert.Equal(2, tabs.TabPages.Count);
            tabs.SelectedTabPage = Ui.Field<DevExpress.XtraTab.XtraTabPage>(page, "xtraTabPageCalLam");
            Ui.Click(page, "simpleButtonCalLam1");
            Assert.Equal("Status: Calibrating Laminator Sensors...", Status(page));
            Assert.Equal(new[] { "CalibrateLaminator1" }, Printers.Jobs(printer).Select(j => j.Split('\n')[2]));
            Assert.False(Ui.Field<Button>(page, "simpleButtonCalLam1").Enabled);
            Ui.Call(page, "queryTimer_Tick", null, EventArgs.Empty);
            Assert.True(Ui.Field<Button>(page, "simpleButtonCalLam1").Enabled);
            page.OnClose(window, EventArgs.Empty);
            window.Close();
        }

        [Fact]
        public void CleanCartridgeSendsItsJobsWhenThePrinterIsReady()
        {
            // STATUS:8 is also treated as busy.
            string printer = Printers.Add("STATUS:8;ERR:;");
            Form window;
            var page = Open<CleanCartridge>(printer, out window);
            Ui.Click(page, "btn_cleanCartridge");
            Assert.Contains("Busy", Status(page));
            Printers.Reply(printer, "STATUS:0;ERR:;");
            // Both buttons disable the nozzle-check button while their task runs, and a poll that
            // sees STATUS:0 reports on the task.
            foreach (string button in new[] { "btn_cleanCartridge", "btn_nozzleCheck" })
            {
                Ui.Click(page, button);
                Assert.False(Ui.Field<Button>(page, "btn_nozzleCheck").Enabled);
                Ui.Call(page, "queryTimer_Tick", null, EventArgs.Empty);
                Assert.Contains("Task", Status(page));
            }
            // One click on each button gives one job each, in click order.
            Assert.Equal(new[] { "PrintHeadRecovery", "NozzleTest" }, Printers.Jobs(printer).Select(j => j.Split('\n')[2]));
            page.OnClose(window, EventArgs.Empty);
            window.Close();
        }

        [Fact]
        public void CleanPrinterSendsTheRollerAndPlatenJobs()
        {
            string printer = Printers.Add("STATUS:0;ERR:;");
            Form window;
            var page = Open<CleanPrinter>(printer, out window);
            // Three buttons send three jobs; only the first two command names are checked.
            Ui.Click(page, "button_cleanFeedRoller");
            Ui.Click(page, "button_cleanPickRoller");
            Ui.Click(page, "btn_cleanPlaten");
            string[] jobs = Printers.Jobs(printer);
            Assert.Equal("FeedRollerCleanReset", jobs[0].Split('\n')[2]);
            Assert.Equal("CardPickingFeedRollerCleaning", jobs[1].Split('\n')[2]);
            Assert.Equal(3, jobs.Length);
            page.OnClose(window, EventArgs.Empty);
            window.Close();
        }

        /// <summary>A reply to a command as the printer sends it: the success tag, a 6-byte header, the payload, 2 trailing bytes.</summary>
        static byte[] CommandReply(byte[] payload)
        {
            return Encoding.ASCII.GetBytes("USR_CMD_SUCCESSFUL").Concat(new byte[6]).Concat(payload).Concat(new byte[2]).ToArray();
        }

        [Fact]
        public void SelfTestListsTheTestsRunsThemAndPollsTheSensorsAndDisplay()
        {
            string printer = Printers.Add("STATUS:0;");
            // Files in the replies folder, named after a query command, hold the bytes the printer
            // returns for that query.
            string replies = Path.Combine(Printers.Spool, printer, "replies");
            Directory.CreateDirectory(replies);
            // Sensor replies are key=value pairs separated by semicolons.
            File.WriteAllBytes(Path.Combine(replies, "QuerySensors"), CommandReply(Encoding.ASCII.GetBytes("PEN=1;DS1=0;TCO=0;")));
            File.WriteAllBytes(Path.Combine(replies, "QueryLamSensors"), CommandReply(Encoding.ASCII.GetBytes("L0DS=1;")));
            // The display reply carries a 4 by 2 PNG, which the page shows in
            // pictureBox_displayLed.
            using (var display = new MemoryStream())
            using (var bmp = new Bitmap(4, 2))
            {
                bmp.Save(display, ImageFormat.Png);
                File.WriteAllBytes(Path.Combine(replies, "QueryDisplay"), CommandReply(display.ToArray()));
            }
            Form window;
            // Both options are on, so the lists include the lamination self-test and homing the
            // flipper table.
            var page = Open<SelfTest>(printer, out window, p => p.DeviceConfig.LaminationModule1 = p.DeviceConfig.FlipperModule = true);
            var selfTests = Ui.Field<ListBox>(page, "listBox_selfTests");
            var mechanicalTests = Ui.Field<ListBox>(page, "listBox_mechanicalTests");
            Assert.Equal(new[] { "YMCK Self-Test", "Color Bars Self-Test", "Alignment Self-Test", "Device Settings Self Test", "Resin Self Test", "LAM Self-Test" },
                selfTests.Items.Cast<object>().Select(selfTests.GetItemText));
            Assert.Equal(16, mechanicalTests.Items.Count);
            Assert.Contains("Home The Flipper Table", mechanicalTests.Items.Cast<object>().Select(mechanicalTests.GetItemText));
            // This configuration lists no film or ribbon tests among the 16 mechanical ones.
            Assert.DoesNotContain(mechanicalTests.Items.Cast<object>().Select(mechanicalTests.GetItemText), t => t.Contains("Film") || t.Contains("Ribbon"));

            var tabs = Ui.Field<DevExpress.XtraTab.XtraTabControl>(page, "xtraTabControl_selfTest");
            var runTest = Ui.Field<Control>(page, "hyp_runTest");
            // On each tab the run link sends the selected test and stays disabled until a
            // wait-timer tick enables it again.
            foreach (var tab in new[] { "xtraTabPage_selfTests", "xtraTabPage_mechanicalTests" })
            {
                tabs.SelectedTabPage = Ui.Field<DevExpress.XtraTab.XtraTabPage>(page, tab);
                Ui.Call(page, "hyp_runTest_OpenLink", null, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));
                Assert.False(runTest.Enabled);
                Ui.Call(page, "waitTimer_Tick", null, EventArgs.Empty);
                Assert.True(runTest.Enabled);
            }
            // The self-test tab sends YMCKSelfTest and the mechanical tab RaiseThePrinthead, which
            // is the last job written.
            Assert.Contains("\nYMCKSelfTest\n", Printers.Commands(printer));
            Assert.EndsWith("\nRaiseThePrinthead\n\x1B%-12345X@PJL EOJ\n", Printers.Commands(printer));

            Ui.Field<CheckBox>(page, "check_pollPrinter").Checked = true;
            Ui.Field<CheckBox>(page, "checkEdit_updateDisplay").Checked = true;
            var grid = Ui.Field<DataGridView>(page, "gridControl_sensors");
            var buttonLeft = Ui.Field<Button>(page, "button_left");
            // Polling runs on its own timer, so the loop pumps messages for up to 5 seconds (250
            // times 20 ms) until the sensor grid has three rows and the left button is enabled.
            for (int i = 0; i < 250 && !(buttonLeft.Enabled && grid.Rows.Count == 3); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal(3, grid.Rows.Count);
            Assert.NotNull(Ui.Field<PictureBox>(page, "pictureBox_displayLed").Image);
            // Pressing and releasing the display buttons each send a separate job: LeftButtonDown
            // on mouse down and RightButtonUp on mouse up.
            Ui.Call(page, "button_left_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Call(page, "button_right_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.EndsWith("\nLeftButtonDown\n\x1B%-12345X@PJL EOJ\n\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nRightButtonUp\n\x1B%-12345X@PJL EOJ\n", Printers.Commands(printer));
            // OnClose stops the polling timer, which the next assertion checks.
            page.OnClose(window, EventArgs.Empty);
            Assert.False(Ui.Field<System.Windows.Forms.Timer>(page, "_queryTimer").Enabled);

            // Without a bidi file the printer cannot be read, so the run link starts no test and
            // stays enabled.
            File.Delete(Path.Combine(Printers.Spool, printer, "bidi"));
            Ui.Call(page, "hyp_runTest_OpenLink", null, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));
            Assert.True(runTest.Enabled);
            window.Close();
        }

        /// <summary>A print file as the driver writes it: a header with the layer's vertical position, then the layer's picture.</summary>
        static byte[] PrnFile(params Color[] pixels)
        {
            using (var bmp = new Bitmap(pixels.Length, 2))
            using (var png = new MemoryStream())
            {
                // Each colour fills one 2-pixel column, so four colours give a 4 by 2 picture.
                for (int x = 0; x < pixels.Length; x++)
                    for (int y = 0; y < 2; y++)
                        bmp.SetPixel(x, y, pixels[x]);
                bmp.Save(png, ImageFormat.Png);
                // The PNG bytes follow this header directly, and the 18-byte end-of-job line
                // closes the file.
                byte[] header = Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL SET DATAVERTPOS=0\n");
                byte[] footer = Encoding.ASCII.GetBytes("\x1B%-12345X@PJL EOJ\n");
                return header.Concat(png.ToArray()).Concat(footer).ToArray();
            }
        }

        [Fact]
        public void InkEstimatorShowsThePlanesPictureAndCardCount()
        {
            string prn = Path.Combine(Printers.Spool, "card.prn");
            // Black, cyan, white and yellow columns give every ink plane something to show.
            File.WriteAllBytes(prn, PrnFile(Color.Black, Color.Cyan, Color.White, Color.FromArgb(255, 255, 0)));
            string bad = Path.Combine(Printers.Spool, "bad.prn");
            // This file has PJL text but no picture.
            File.WriteAllBytes(bad, Encoding.ASCII.GetBytes("@PJL JOB\nno picture\n"));
            Form window;
            var page = Open<InkEstimator>(Printers.Add("STATUS:0;"), out window);
            foreach (string file in new[] { prn, bad })
            {
                Ui.ChooseFile(file);
                Ui.Click(page, "button_loadImage");
                // The good file shows a picture and a card count above zero; the bad file loaded
                // afterwards leaves the no-image label showing.
                if (file == prn)
                {
                    Assert.NotNull(Ui.Field<PictureBox>(page, "pictureBox_printImage").Image);
                    Assert.False(Ui.Field<Label>(page, "label_noImage").Visible);
                    Assert.True(int.Parse(Ui.Field<TextBox>(page, "textEdit_cardCount").Text) > 0);
                }
            }
            Assert.True(Ui.Field<Label>(page, "label_noImage").Visible);
            page.OnClose(window, EventArgs.Empty);
            window.Close();
        }

        [Fact]
        public void PrintJobPlanesCountTheDropsOfEachInk()
        {
            var job = new JobContainer();
            byte[] prn = PrnFile(Color.Black, Color.Blue, Color.White, Color.FromArgb(255, 255, 0));
            // processPrnData returns the bytes it consumed, which is everything up to the 18-byte
            // end-of-job line, hence prn.Length - 18.
            Assert.Equal(prn.Length - 18, job.processPrnData(prn));
            var planes = job.GetColorList(1);
            // Each plane's count adds the per-layer, cap and uncap purge drops to the drops in the
            // picture.
            int purge = InkEstimator.PurgeDropsPerLayer + InkEstimator.PurgeDropsCap + InkEstimator.PurgeDropsUncap;
            // 4 picture drops per plane match two inked columns of 2 pixels each: black inks all
            // three planes, white none, blue two and yellow one.
            Assert.Equal(new[] { 4 + purge, 4 + purge, 4 + purge }, planes.Select(p => p.DropCount));
            // Plane 0 shows the blue column in cyan while plane 2 leaves it white, so blue uses
            // plane 0's ink and not plane 2's.
            Assert.Equal(Color.Cyan.ToArgb(), planes[0].Bmp.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), planes[2].Bmp.GetPixel(1, 0).ToArgb());
            // The file holds a single layer, so layer 2 has no planes.
            Assert.Empty(job.GetColorList(2));

            // Passing the planes in reverse order rebuilds the original colours: black in column
            // 0, blue in column 1 and white in column 2.
            using (var picture = PrnViewer.CreateCompositeRGB(planes[2].Bmp, planes[1].Bmp, planes[0].Bmp))
            {
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(2, 1).ToArgb());
            }
            // Rotating (0, 10) about the origin by 270 degrees gives (10, 0).
            Assert.Equal(new Point(10, 0), PrnViewer.RotatePoint(new Point(0, 10), Point.Empty, 270.0));
            // Data without a picture consumes nothing and returns 0.
            Assert.Equal(0, new JobContainer().processPrnData(Encoding.ASCII.GetBytes("no picture")));
        }

        [Fact]
        public void FirmwareIsSentAndTheStagesFollowThePrinter()
        {
            string file = Path.Combine(Printers.Spool, "firmware.bin");
            File.WriteAllText(file, "FIRMWARE");
            // An unknown printer fails at once with the communication message.
            var update = new UpdateFirmware("no such printer");
            Assert.False(update.doUpdate(file));
            Assert.Equal("Unable To Communicate With The Printer..", update.FirmwareUpdateStageDisplay);

            string printer = Printers.Add("STATUS:0;");
            update = new UpdateFirmware(printer);
            bool result = false;
            // doUpdate blocks until the update ends, so it runs on its own thread while this
            // thread changes the printer's reply.
            var run = new Thread(() => result = update.doUpdate(file));
            run.Start();
            // Updating is set before the file is sent: wait for the job to be written.
            for (int i = 0; i < 500 && Printers.Jobs(printer).FirstOrDefault() != "FIRMWARE"; i++) Thread.Sleep(10);
            Assert.Equal(new[] { "FIRMWARE" }, Printers.Jobs(printer));
            // STATUS:7 starts the update stages.
            Printers.Reply(printer, "STATUS:7;");
            string seen = "";
            // Each new stage is recorded once. The reply moves to 2 in the updating stage and to 0
            // when finalizing, which ends the update.
            while (update.Updating)
            {
                string stage = update.FirmwareUpdateStageDisplay;
                if (!seen.EndsWith(stage + "|"))
                    seen += stage + "|";
                if (stage == "Updating...Please Wait....") Printers.Reply(printer, "STATUS:2;");
                if (stage == "Finalizing....") Printers.Reply(printer, "STATUS:0;");
                Thread.Sleep(100);
            }
            run.Join();
            Assert.True(result);
            Assert.Equal("Beginning Update|Updating...Please Wait....|Finalizing....|Update Complete|", seen + update.FirmwareUpdateStageDisplay + "|");
            // Elapsed is checked through its seconds and minutes, so the update must have taken at
            // least one second.
            Assert.True(update.Elapsed.Second > 0 || update.Elapsed.Minute > 0);

            // A file that cannot be read ends the update.
            Directory.Delete(Path.Combine(Printers.Spool, printer, "jobs"), true);
            update = new UpdateFirmware(printer);
            // With the jobs folder gone and a missing file, doUpdate returns false, clears
            // Updating and reports a timeout.
            Assert.False(update.doUpdate(Path.Combine(Printers.Spool, "missing.bin")));
            Assert.Equal((false, "Timed Out... Try Again Later"), (update.Updating, update.FirmwareUpdateStageDisplay));

            // A 0 while Updating is not taken as the end, but the 250-second limit still ends the wait.
            update = new UpdateFirmware(printer);
            // A background thread cannot keep the test process alive if doUpdate does not return.
            run = new Thread(() => result = update.doUpdate(file)) { IsBackground = true };
            run.Start();
            for (int i = 0; i < 500 && Printers.Jobs(printer).Length == 0; i++) Thread.Sleep(10);
            Printers.Reply(printer, "STATUS:7;");
            // Waits up to 30 seconds for the updating stage before answering 0.
            for (int i = 0; i < 300 && update.FirmwareUpdateStageDisplay != "Updating...Please Wait...."; i++) Thread.Sleep(100);
            Printers.Reply(printer, "STATUS:0;");
            // Moving the private UpdateStartTime 251 seconds back passes the 250-second limit
            // without waiting for it.
            typeof(UpdateFirmware).GetProperty("UpdateStartTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(update, DateTime.UtcNow.AddSeconds(-251));
            for (int i = 0; i < 300 && update.Updating; i++) Thread.Sleep(100);
            // The limit ends the wait, doUpdate returns false and the timeout message is shown.
            Assert.Equal((false, false, "Timed Out... Try Again Later"), (update.Updating, result, update.FirmwareUpdateStageDisplay));
        }

        [Fact]
        public void LibraryThatIsNotEmbeddedResolvesToNullOnce()
        {
            // This loader caches the miss under the short name, not under the full assembly name
            // that the plug-in's loader uses.
            var args = new ResolveEventArgs("NotEmbeddedInUtl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
            Assert.Null(INK1000.DriverUI.utl.EmbeddedAssemblyLoader.FindAssembly(null, args));
            var cache = (System.Collections.Generic.Dictionary<string, System.Reflection.Assembly>)typeof(INK1000.DriverUI.utl.EmbeddedAssemblyLoader)
                .GetField("_libs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.True(cache.ContainsKey("NotEmbeddedInUtl"));
        }
    }
}
