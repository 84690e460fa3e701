/*
 * A printer maintenance panel that lets the user clean the print head or print a nozzle test
 * pattern, then polls the printer until the job ends. Each button handler first asks
 * CalibrateSensors.IsPrinterReady for a state code. On an error, busy or cartridge code it sends
 * nothing; otherwise it sends raw bytes through BidiPrinter and starts a five-second Windows Forms
 * timer. The tick handler asks for the state again and re-enables both buttons once the printer
 * reports ready, a cartridge problem or an error. InitializeView must supply printer properties
 * before any button is clicked, and OnClose stops polling.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using INK1000.DriverUI.dvm;

using INK1000.DriverUI.utl.Properties;

namespace INK1000.DriverUI.utl.PrinterControls
{
    public class CleanCartridge : DevExpress.XtraEditors.XtraUserControl, IPrinterControl
    {
        /// <summary>
        /// Set by InitializeView; its PrinterName is read by every button handler and by the timer
        /// tick.
        /// </summary>
        private INK1000.DriverUI.dvm.PrinterProperties _printerProps;

        /// <summary>
        /// Created on first use and shared by all operations, so only one poll runs at a time.
        /// </summary>
        private System.Windows.Forms.Timer _queryTimer;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btn_cleanCartridge;
        private DevExpress.XtraEditors.SimpleButton btn_nozzleCheck;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label label_status;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Removing the handler before adding it leaves one registration on the app domain however
        /// many of these controls are created. It is done before InitializeComponent so that
        /// assembly loads during control setup reach the handler.
        /// </summary>
        public CleanCartridge()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= EmbeddedAssemblyLoader.FindAssembly;
            AppDomain.CurrentDomain.AssemblyResolve += EmbeddedAssemblyLoader.FindAssembly;

            InitializeComponent();
        }

        /// <summary>
        /// Stores the properties the handlers depend on; a click before this call dereferences a
        /// null field. It always reports success.
        /// </summary>
        public bool InitializeView(PrinterProperties printerProps)
        {

            _printerProps = printerProps;

            return true; // all good!
        }

        /// <summary>
        /// Stops polling once the view closes. The null check covers a view closed before any
        /// operation started the timer.
        /// </summary>
        public void OnClose(object sender, EventArgs e)
        {

            if (_queryTimer != null)
            {
                _queryTimer.Stop();
            }
        }

        private void simpleButtonStartClean_Click(object sender, EventArgs e)
        {
        }

        private void btn_cleanFilm_Click(object sender, EventArgs e)
        {
        }

        private void btn_cleanLaminator_Click(object sender, EventArgs e)
        {
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both buttons are disabled first so that a second operation can't start while this one is
        /// checked or running, and every early return re-enables them. State codes: a negative
        /// value means no communication, 0 means busy and 2 means the cartridge is missing or
        /// empty. Any other value, such as 1, lets the command go out.
        /// </summary>
        private void btn_cleanCartridge_Click(object sender, EventArgs e)
        {
            btn_nozzleCheck.Enabled = false;
            btn_cleanCartridge.Enabled = false;

            var printerState = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);

            if (printerState < 0)
            {
                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
                label_status.Visible = true;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            if (printerState == 0)
            {
                label_status.Text = Resources.Status + ": " + Resources.PrinterBusyTryAgain;
                label_status.Visible = true;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            if (2 == printerState)
            {
                label_status.Text = Resources.Status + ": " + Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            label_status.Text = Resources.Status + ": " + Resources.CleaningPrintHead + "...";
            label_status.Visible = true;

            // The command is wrapped in a PJL job. Each ESC%-12345X Universal Exit Language
            // sequence resets the printer's language context, ENTER LANGUAGE switches to CMD for
            // the single command line, and EOJ closes the job. ASCII encoding gives one byte per
            // character, so the count passed equals the string length.
            var msg = System.Text.Encoding.ASCII.GetBytes(
              "\x1B%-12345X@PJL JOB\n" +
              "@PJL ENTER LANGUAGE = CMD\n" +
              "PrintHeadRecovery\n" +
              "\x1B%-12345X@PJL EOJ\n");

            BidiPrinter.SendBytesToPrinter(_printerProps.PrinterName, msg, (uint)msg.Count());

            // The buttons stay disabled here; only the timer tick re-enables them.
            this.startQueryTimer();
        }

        /// <summary>
        /// Runs the same checks and flow as the cartridge cleaning handler, but sends a Shutdown
        /// command in the same PJL wrapper and shows the same cleaning status text.
        /// </summary>
        private void btn_cleanPlaten_Click(object sender, EventArgs e)
        {
            btn_nozzleCheck.Enabled = false;
            btn_cleanCartridge.Enabled = false;

            int printerState = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);

            if (printerState < 0)
            {
                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
                label_status.Visible = true;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            if (printerState == 0)
            {
                label_status.Text = Resources.Status + ": " + Resources.PrinterBusyTryAgain;
                label_status.Visible = true;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            if (2 == printerState)
            {
                label_status.Text = Resources.Status + ": " + Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            label_status.Text = Resources.Status + ": " + Resources.CleaningPrintHead + "...";
            label_status.Visible = true;

            var msg = System.Text.Encoding.ASCII.GetBytes(
              "\x1B%-12345X@PJL JOB\n" +
              "@PJL ENTER LANGUAGE = CMD\n" +
              "Shutdown\n" +
              "\x1B%-12345X@PJL EOJ\n");

            BidiPrinter.SendBytesToPrinter(_printerProps.PrinterName, msg, (uint)msg.Count());

            this.startQueryTimer();
        }

        /// <summary>
        /// Runs the same readiness checks as the cleaning handler, then sends the nozzle test print
        /// file stored as a byte resource, using its full length.
        /// </summary>
        private void btn_nozzleCheck_Click(object sender, EventArgs e)
        {
            btn_cleanCartridge.Enabled = false;
            btn_nozzleCheck.Enabled = false;

            int printerState = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);


            if (printerState < 0)
            {
                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
                label_status.Visible = true;

                btn_nozzleCheck.Enabled = true;
                btn_cleanCartridge.Enabled = true;

                return;
            }

            if (0 == printerState)
            {
                label_status.Text = Resources.Status + ": " + Resources.PrinterBusyTryAgain;
                label_status.Visible = true;

                btn_nozzleCheck.Enabled = true;
                btn_cleanCartridge.Enabled = true;

                return;
            }

            if (2 == printerState)
            {
                label_status.Text = Resources.Status + ": " + Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;

                btn_nozzleCheck.Enabled = true;
                btn_cleanCartridge.Enabled = true;

                return;
            }

            label_status.Text = Resources.Status + ": " + Resources.PrintingTestPattern + "...";
            label_status.Visible = true;

            BidiPrinter.SendBytesToPrinter(_printerProps.PrinterName, Resources.NozzleTest_prn, (uint)Resources.NozzleTest_prn.Length);

            this.startQueryTimer();
        }

        /// <summary>
        /// The Tick handler is attached only when the timer is created, so repeated operations
        /// never add a second handler. Start begins a fresh five-second wait.
        /// </summary>
        private void startQueryTimer()
        {
            if (_queryTimer == null)
            {
                _queryTimer = new System.Windows.Forms.Timer();
                _queryTimer.Tick += new EventHandler(this.queryTimer_Tick);
                _queryTimer.Interval = 5000;
            }

            _queryTimer.Start();
        }

        /// <summary>
        /// Stopping first means the timer runs again only if the state is still pending at the end.
        /// Example: a cleaning run reports 0 (busy) on the first two ticks and 1 on the third, so
        /// the status reads completed about 15 seconds after the click and both buttons come back.
        /// A code of zero, or any code not handled below, keeps polling with no upper limit.
        /// </summary>
        private void queryTimer_Tick(object sender, EventArgs e)
        {

            _queryTimer.Stop();

            // query printer's status
            int printerState = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);
            // The status label is already visible from the click, so only its text changes here.
            if (printerState < 0)
            { //error

                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            // 1 is the same code that let the click handler send the command; here it is read as
            // the job having finished.
            if (1 == printerState)
            {
                label_status.Text = Resources.Status + ": " + Resources.TaskCompleted;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return;
            }

            if (2 == printerState)
            {
                label_status.Text = Resources.Status + ": " + Resources.InkCartridgeMissingOrEmpty;

                btn_cleanCartridge.Enabled = true;
                btn_nozzleCheck.Enabled = true;

                return; // no action
            }


            // check back in 5secs
            _queryTimer.Interval = 5000;
            // Restarting schedules the next check five seconds from now, with the buttons still
            // disabled.
            _queryTimer.Start();
        }

        /// <summary>
        /// Disposes the component container, which holds behaviorManager1, before the base control
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and takes their text and layout from the control's resources
        /// via ApplyResources. It wires the Click handlers of the two buttons and adds every
        /// control to this panel. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the
        /// setup so layout is computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CleanCartridge));
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cleanCartridge = new DevExpress.XtraEditors.SimpleButton();
            this.btn_nozzleCheck = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label_status = new System.Windows.Forms.Label();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_cleanCartridge
            // 
            resources.ApplyResources(this.btn_cleanCartridge, "btn_cleanCartridge");
            this.btn_cleanCartridge.Name = "btn_cleanCartridge";
            this.btn_cleanCartridge.Click += new System.EventHandler(this.btn_cleanCartridge_Click);
            // 
            // btn_nozzleCheck
            // 
            resources.ApplyResources(this.btn_nozzleCheck, "btn_nozzleCheck");
            this.btn_nozzleCheck.Name = "btn_nozzleCheck";
            this.btn_nozzleCheck.Click += new System.EventHandler(this.btn_nozzleCheck_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // CleanCartridge
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btn_nozzleCheck);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.btn_cleanCartridge);
            this.Controls.Add(this.label1);
            this.Name = "CleanCartridge";
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
