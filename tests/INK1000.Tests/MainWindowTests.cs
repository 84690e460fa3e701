/*
 * Drives the driver's MainForm through its controls for a printer that Printers.Add registers with
 * a canned status reply, then checks the saved settings, the commands sent to the printer and the
 * pages filled from registry keys. Run shows the form modally and runs each test's body once the
 * form is shown, so the asserts execute inside the form's own message loop and most bodies end
 * with a backstage item that closes the window. Wait pumps messages while asynchronous printer
 * queries finish. Keys written under HKLM are deleted in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm;
using INK1000.DriverUI.frm.PrinterControls;
using INK1000.DriverUI.utl.PrinterControls;
using Microsoft.Win32;
using Mycos.Controls.WinControls;
using Xunit;

namespace INK1000.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so these modal windows never overlap
    /// with each other.
    /// </summary>
    [Collection("UI")]
    public class MainWindowTests
    {
        const string Reply = "STATUS:0;ERR:;CARDS:1234;SN:A1B2C3;MDL:INK1000;FW:1.2.3;PH0:1,23,12,21,0,202301,202306;GID:7;PSAVE:1,30,1,90;"; // standby 30: outside the standby spin's range (5 to 10)
        const string ModelKey = @"SOFTWARE\QuaroFen\Drivers\INK1000 Card Printer";

        /// <summary>Runs the start's part: the window shown modally for the printer; the action drives it.</summary>
        static DialogResult Run(PrinterProperties props, Action<MainForm, BasicSetup> action)
        {
            using (var window = new MainForm(props))
            {
                Ui.WhenShown<MainForm>(w => action(w, Ui.Field<BasicSetup>(w, "_basicSetup")));
                return window.ShowDialog();
            }
        }

        static void Backstage(BasicSetup basic, string item)
        {
            // Looks up the button by Name among all controls of the backstage view; First throws
            // if no such item exists. DoEvents lets the click's queued work run before the test
            // goes on.
            Ui.All(basic.backstageView_mainForm).OfType<Button>().First(b => b.Name == item).PerformClick();
            Application.DoEvents();
        }

        static void Wait(Func<bool> done)
        {
            // Pumps messages for at most 200 × 20 ms, about 4 s, and returns silently on timeout,
            // so the assert that follows reports the failure.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void BasicSetupChangesTheSettingsAndOnlySaveKeepsThem()
        {
            string printer = Printers.Add(Reply);
            var props = new PrinterProperties(printer);
            var result = Run(props, (window, basic) =>
            {
                Ui.Field<ImageComboBoxEdit>(basic, "imageCBoxEdit_orientation").SelectedIndex = 1;
                Ui.Field<ImageComboBoxEdit>(basic, "imageCBoxEdit_cardType").SelectedIndex = 1;
                Ui.Field<ImageComboBoxEdit>(basic, "imageCBoxEdit_cardSize").SelectedIndex = 1;
                Ui.Field<ImageComboBoxEdit>(basic, "imageCBoxEdit_printMode").SelectedIndex = 2;
                // Save and exit closes the window with OK, which the next assert checks.
                Backstage(basic, "bvTabItem_saveAndExit");
            });
            Assert.Equal(DialogResult.OK, result);
            // The settings are saved and then read back through a new PrinterProperties, so the
            // asserts check what was kept, not the in-memory state.
            props.SaveToCache();

            props = new PrinterProperties(printer);
            // The starting values differ from the expected ones, so the assert proves GetPropValue
            // wrote each of them.
            RipCardType type = RipCardType.Error;
            RipCardSize size = RipCardSize.None;
            RipPrintMode mode = RipPrintMode.Error;
            props.RipConfig.GetPropValue(ref type);
            props.RipConfig.GetPropValue(ref size);
            props.RipConfig.GetPropValue(ref mode);
            // Index 1 of orientation, card type and card size gives landscape, HIDUltraCardPremium
            // and CR80Magnetic; index 2 of print mode gives High.
            Assert.Equal((true, RipCardType.HIDUltraCardPremium, RipCardSize.CR80Magnetic, RipPrintMode.High), (props.PrintLandscape, type, size, mode));

            Run(props, (window, basic) =>
            {
                // Answers the confirmation box that restoring the defaults opens; Replace strips
                // the mnemonic ampersand from the button text.
                Ui.WhenShown<Form>(box => Ui.All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                // Calls the private link handler directly by reflection, with an empty link.
                Ui.Call(basic, "hyperLink_restoreDefaults_OpenLink", null, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));
                Assert.Equal("Portrait", Ui.Field<ComboBox>(basic, "imageCBoxEdit_orientation").Text);
            });
            props.RipConfig.GetPropValue(ref type);
            // Restoring the defaults changes the same props in memory back to portrait and
            // HIDUltraCard.
            Assert.Equal((false, RipCardType.HIDUltraCard), (props.PrintLandscape, type));
        }

        [Fact]
        public void SuppliesShowTheInkAndInstallACartridge()
        {
            string printer = Printers.Add(Reply);
            // The script touches this marker, so its existence proves that ordering supplies ran
            // the command stored in the registry.
            string marker = Path.Combine(Printers.Spool, printer, "supplies-opened");
            string script = Path.Combine(Printers.Spool, printer, "order.sh");
            File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            using (var key = Registry.LocalMachine.CreateSubKey(ModelKey))
                key.SetValue("Supplies", script);
            try
            {
                Run(new PrinterProperties(printer), (window, basic) =>
                {
                    Backstage(basic, "bvTabItem_orderSupplies");
                    // 12 is the ink level from the PH0 field of Reply, and the low-ink warning
                    // must be visible at that level.
                    Assert.Equal(12, Ui.Field<CylinderTrackBar>(basic, "cylinderTrackBar_inkLevel").Value);
                    Assert.True(Ui.Field<Label>(basic, "label_inkWarning").Visible);
                    Assert.EndsWith(": 062100-007", Ui.Field<Label>(basic, "label_inkReorder").Text);

                    Ui.Click(basic, "button_installCartridge");
                    // The command ends with ChangeCartridge and then the PJL exit sequence and EOJ
                    // that close the job.
                    Assert.EndsWith("ChangeCartridge\n\x1B%-12345X@PJL EOJ\n", Printers.Commands(printer));
                    // The next reply is STATUS:2, and the second click must report the printer as
                    // busy.
                    Printers.Reply(printer, "STATUS:2;ERR:;");
                    Ui.Click(basic, "button_installCartridge");
                    Assert.Contains("busy", Ui.Field<Label>(basic, "label_status").Text);

                    Ui.Click(basic, "button_orderSupplies");
                    // The command is started asynchronously, so the test waits for the marker
                    // before closing the window.
                    Wait(() => File.Exists(marker));
                    Backstage(basic, "bvTabItem_cancel");
                });
                Assert.True(File.Exists(marker));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(ModelKey, false);
            }
        }

        [Fact]
        public void HelpListsTheVideoLinksAndOpensTheAboutBox()
        {
            // The subkey name is the category, the value name the link title and its data the URL.
            using (var key = Registry.LocalMachine.CreateSubKey(ModelKey + @"\Videos\Cleaning"))
                key.SetValue("Clean the printer", "http://localhost/clean");
            try
            {
                Run(new PrinterProperties(Printers.Add(Reply)), (window, basic) =>
                {
                    Backstage(basic, "bvTabItem_help");
                    var tree = Ui.Field<DevExpress.XtraTreeList.TreeList>(basic, "treeList_urls");
                    var category = tree.Nodes.FirstNode;
                    Assert.Equal("Cleaning", category.Text, ignoreCase: true); // Mono's registry keeps key names in lower case
                    // A child node's record is a UrlNode, whose Links holds the title.
                    var link = (UrlNode)tree.GetDataRecordByNode((DevExpress.XtraTreeList.Nodes.TreeListNode)category.Nodes[0]);
                    Assert.Equal(("Clean the printer", false, "http://localhost/clean"), (link.Links, link.IsCategory, link.URL));
                    Backstage(basic, "bvTabItem_cancel");
                });
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(ModelKey + @"\Videos\Cleaning", false);
            }
        }

        [Fact]
        public void AdvancedSetupEditsThePrintModeTablesAndSendsPowerSave()
        {
            string printer = Printers.Add(Reply);
            var props = new PrinterProperties(printer);
            Run(props, (window, basic) =>
            {
                // Opening the advanced options hides the basic setup.
                Backstage(basic, "bvTabItem_advancedOptions");
                Assert.False(basic.Visible);
                var advanced = Ui.Field<AdvancedSetup>(window, "_advancedSetup");
                var layerCount = Ui.Field<NumericUpDown>(advanced, "spinEdit_layerCount");
                // Starting values of layer count, layer delay and gamma for the current print
                // mode.
                Assert.Equal((6m, 5m, 1.0m), (layerCount.Value, Ui.Field<NumericUpDown>(advanced, "spinEdit_layerDelay").Value, Ui.Field<NumericUpDown>(advanced, "spinEdit_gamma").Value));

                var tabs = Ui.Field<DevExpress.XtraTab.XtraTabControl>(advanced, "xtraTabControl_advancedSetup");
                tabs.SelectedTabPage = Ui.Field<DevExpress.XtraTab.XtraTabPage>(advanced, "xtraTabPage_printOptions");
                // Changing the spin writes straight into the LayerCount table, whose HIDUltraCard
                // row then holds 9.
                layerCount.Value = 9;
                string table = "";
                props.RipConfig.GetPropValue(RipProps.LayerCount, ref table);
                Assert.Contains("HIDUltraCard,4,9,8", table);
                Ui.Field<ComboBox>(advanced, "comboBox_printMode").SelectedIndex = 2;
                // Switching to print mode index 2 loads that mode's layer count, 8, from the
                // table.
                Assert.Equal(8m, layerCount.Value);
                Ui.Field<ComboBox>(advanced, "comboBox_printMode").SelectedIndex = 1;
                Ui.Click(advanced, "btn_restoreDefaults");
                // Back on mode 1, restoring the defaults puts its layer count back to 6.
                Assert.Equal(6m, layerCount.Value);

                Ui.Field<CheckBox>(advanced, "checkEdit_grayBackground").Checked = true;
                Ui.Field<CheckBox>(advanced, "checkEdit_rotate180").Checked = true;
                string gray = "";
                props.RipConfig.GetPropValue(RipProps.DevOptGrayBackground, ref gray);
                // The gray background option is stored as the string "True", and the rotation
                // lands in RotateImage180[0].
                Assert.Equal(("True", true), (gray, props.RotateImage180[0]));

                tabs.SelectedTabPage = Ui.Field<DevExpress.XtraTab.XtraTabPage>(advanced, "xtraTabPage_deviceOptions");
                // Waits until the device query has loaded the standby time of 30 from PSAVE.
                Wait(() => props.DeviceConfig.StandbyMinutes == 30);
                Ui.Click(advanced, "btn_savePower");
                Backstage(basic, "bvTabItem_cancel");
            });
            string commands = Printers.Commands(printer);
            // The stored 30 is sent although the standby spin's range ends at 10.
            Assert.Contains("SetPowerSaveTimeout, 30\n", commands);
            // The deep power save timeout, 90, comes from the same PSAVE field.
            Assert.Contains("SetDeepPowerSaveTimeout, 90\n", commands);
        }

        [Fact]
        public void ConfigurationReadsThePrinterAndSetsTheModules()
        {
            // The second argument gives the printer the driver version that the page must show.
            string printer = Printers.Add(Reply, "1.0.2.7");
            var props = new PrinterProperties(printer);
            Run(props, (window, basic) =>
            {
                var config = Ui.Field<Configuration>(Ui.Field<AdvancedSetup>(window, "_advancedSetup"), "configuration");
                // A non-empty serial number means the printer query has finished and filled the
                // details.
                Wait(() => config.DetailDescription[ConfigDetails.SerialNumber].Length > 0);
                Assert.Equal(("1.0.2.7", "INK1000", "A1B2C3", "1234"), (config.DetailDescription[ConfigDetails.DriverVersion],
                    config.DetailDescription[ConfigDetails.Model], config.DetailDescription[ConfigDetails.SerialNumber], config.DetailDescription[ConfigDetails.CardCount]));
                Assert.StartsWith("1.2.3", config.DetailDescription[ConfigDetails.Firmware]);
                // The install date 202306 from PH0 is shown as Jun-2023.
                Assert.EndsWith("Jun-2023", Ui.Field<Label>(config, "label_inkInstallDate").Text);
                Assert.Equal((30, 90), (props.DeviceConfig.StandbyMinutes, props.DeviceConfig.SleepMinutes));

                Ui.Field<CheckBox>(config, "checkEdit_flipper").Checked = true;
                Ui.Field<CheckBox>(config, "checkEdit_lam").Checked = true;
                // The module check boxes write straight into DeviceConfig.
                Assert.True(props.DeviceConfig.FlipperModule && props.DeviceConfig.LaminationModule2);

                // A refresh clicked while the query that InitializeView started still runs is not taken.
                config.OnClose(null, EventArgs.Empty);
                config.InitializeView(props);
                Ui.Click(config, "button_refresh");
                Backstage(basic, "bvTabItem_cancel");
            });

            // A printer added with a null reply leaves the query without data, and the page must
            // then fill its Note.
            Run(new PrinterProperties(Printers.Add(null)), (window, basic) =>
            {
                var config = Ui.Field<Configuration>(Ui.Field<AdvancedSetup>(window, "_advancedSetup"), "configuration");
                Wait(() => config.DetailDescription[ConfigDetails.Note].Length > 0);
                Assert.NotEmpty(config.DetailDescription[ConfigDetails.Note]);
                Backstage(basic, "bvTabItem_cancel");
            });
        }

        [Fact]
        public void UtilitiesOpenForThePrinterAndTheFirmwareUpdateShowsItsStage()
        {
            // Every query to this printer answers STATUS:2.
            string printer = Printers.Add("STATUS:2;ERR:;");
            string firmware = Path.Combine(Printers.Spool, "update.bin");
            File.WriteAllText(firmware, "FIRMWARE");
            Run(new PrinterProperties(printer), (window, basic) =>
            {
                Backstage(basic, "bvTabItem_advancedOptions");
                // Each page must open an XtraForm whose first control's type is named as the enum
                // member.
                foreach (var page in new[] { MainForm.PrinterControl.CalibrateSensors, MainForm.PrinterControl.CleanCartridge,
                    MainForm.PrinterControl.CleanPrinter, MainForm.PrinterControl.SelfTest, MainForm.PrinterControl.InkEstimator })
                {
                    Control shown = null;
                    // Registered again on every pass, just before UpdateView opens that page's
                    // window.
                    Ui.WhenShown<XtraForm>(w => shown = w.Controls[0]);
                    window.UpdateView(page);
                    Assert.Equal(page.ToString(), shown.GetType().Name);
                }
                Ui.ChooseFile(firmware);
                window.UpdateView(MainForm.PrinterControl.UpdateFirmware);
                var status = (ToolStripStatusLabel)Ui.Field<StatusStrip>(window, "statusStrip_main").Items[0];
                var button = Ui.Field<ToolStripButton>(window, "toolStripButton_updateFirmware");
                // The update button stays disabled from the moment the busy status shows until it
                // is enabled again.
                Wait(() => status.Text.StartsWith("Printer Busy"));
                Assert.False(button.Enabled);
                Wait(() => button.Enabled);
                // The busy reply ends the firmware update with this exact status text.
                Assert.Equal("Printer Busy... Try Again Later", status.Text);
                Backstage(basic, "bvTabItem_cancel");
            });
        }
    }
}
