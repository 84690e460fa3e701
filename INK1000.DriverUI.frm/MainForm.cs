using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm.PrinterControls;
using INK1000.DriverUI.utl.PrinterControls;

namespace INK1000.DriverUI.frm
{
    /// <summary>
    /// The driver UI's window for one printer. The printer setup (the backstage view of
    /// BasicSetup) lies over the advanced setup; the tool bar opens the setup, each printer
    /// utility in a window of its own, and the firmware update. The printer driver shows it
    /// modally and keeps the settings when it closes with OK.
    /// </summary>
    public partial class MainForm : XtraForm
    {
        /// <summary>The views the pages ask the window to show or refresh.</summary>
        public enum PrinterControl
        {
            BackButton,
            PrinterSetup,
            AdvancedSetup,
            CalibrateSensors,
            CleanCartridge,
            CleanPrinter,
            SelfTest,
            InkEstimator,
            UpdateFirmware,
            TestPrint
        }

        readonly PrinterProperties _printerProps;
        readonly BasicSetup _basicSetup;
        readonly AdvancedSetup _advancedSetup;
        UpdateFirmware _firmwareUpdate;
        Thread _firmwareThread;

        /// <summary>Raised when the rich text of a page changes.</summary>
        public event EventHandler OnRtfTextChanged;

        public MainForm(PrinterProperties printerProps)
        {
            _printerProps = printerProps;
            InitializeComponent();
            Text = Text + " - " + printerProps.PrinterName;

            _advancedSetup = new AdvancedSetup(this) { Dock = DockStyle.Fill };
            _basicSetup = new BasicSetup(this, printerProps) { Dock = DockStyle.Fill };
            panel_view.Controls.Add(_advancedSetup);
            panel_view.Controls.Add(_basicSetup);
            _basicSetup.BringToFront();
            // Closing the backstage view uncovers the advanced setup.
            _basicSetup.backstageView_mainForm.VisibleChanged += (s, e) => _basicSetup.Visible = _basicSetup.backstageView_mainForm.Visible;
            _advancedSetup.InitializeView(printerProps);
            FormClosed += _advancedSetup.OnClose;
        }

        public void RtfTextChangedHandler(object sender, EventArgs e)
        {
            OnRtfTextChanged?.Invoke(sender, e);
        }

        public void UpdateView(PrinterControl control)
        {
            switch (control)
            {
                case PrinterControl.BackButton:
                case PrinterControl.AdvancedSetup:
                    _advancedSetup.InitializeView(_printerProps);
                    break;
                case PrinterControl.PrinterSetup:
                    _advancedSetup.InitializeView(_printerProps);
                    _basicSetup.Visible = true;
                    _basicSetup.backstageView_mainForm.Visible = true;
                    break;
                case PrinterControl.CalibrateSensors:
                    ShowPage(new CalibrateSensors(), toolStripButton_calibrateSensors.Text);
                    break;
                case PrinterControl.CleanCartridge:
                    ShowPage(new CleanCartridge(), toolStripButton_cleanCartridge.Text);
                    break;
                case PrinterControl.CleanPrinter:
                    ShowPage(new CleanPrinter(), toolStripButton_cleanPrinter.Text);
                    break;
                case PrinterControl.SelfTest:
                    ShowPage(new SelfTest(), toolStripButton_selfTest.Text);
                    break;
                case PrinterControl.InkEstimator:
                    ShowPage(new InkEstimator(), toolStripButton_inkEstimator.Text);
                    break;
                case PrinterControl.UpdateFirmware:
                    StartFirmwareUpdate();
                    break;
                case PrinterControl.TestPrint:
                    ShowPage(new INK1000.DriverUI.tst.PrinterControls.TestPrint(), toolStripButton_testPrint.Text);
                    break;
            }
        }

        /// <summary>Shows a page in a window of its own (a page that is a form is its own window) until the user closes it.</summary>
        void ShowPage(Control page, string title)
        {
            Form window = page as Form;
            if (window == null)
            {
                window = new XtraForm { ClientSize = page.Size };
                page.Dock = DockStyle.Fill;
                window.Controls.Add(page);
            }
            using (window)
            {
                window.Text = title + " - " + _printerProps.PrinterName;
                window.StartPosition = FormStartPosition.CenterParent;
                window.ControlBox = true;
                var printerControl = (IPrinterControl)page;
                printerControl.InitializeView(_printerProps);
                window.FormClosed += printerControl.OnClose;
                window.ShowDialog(this);
            }
        }

        /// <summary>Sends the chosen firmware file to the printer and shows the update's stages until it ends.</summary>
        void StartFirmwareUpdate()
        {
            string file;
            using (var dialog = new OpenFileDialog { Filter = resources.GetString("firmwareFilter"), RestoreDirectory = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                file = dialog.FileName;
            }
            toolStripButton_updateFirmware.Enabled = false;
            _firmwareUpdate = new UpdateFirmware(_printerProps.PrinterName);
            _firmwareThread = new Thread(() => _firmwareUpdate.doUpdate(file)) { IsBackground = true };
            _firmwareThread.Start();
            timer_firmware.Start();
        }

        void timer_firmware_Tick(object sender, EventArgs e)
        {
            label_firmware.Text = _firmwareUpdate.FirmwareUpdateStageDisplay;
            if (_firmwareUpdate.Updating)
                label_firmware.Text += " " + _firmwareUpdate.Elapsed.ToString("HH:mm:ss");
            else if (!_firmwareThread.IsAlive)
            {
                timer_firmware.Stop();
                toolStripButton_updateFirmware.Enabled = true;
            }
        }
    }
}
