/*
 * Lets the user start printer sensor calibration for the card sensor and for two lamination
 * modules. InitializeView must run first because it stores the printer properties that every query
 * and job reads. A button click goes to calibrate, which checks the printer through
 * IsPrinterReady, sends the job bytes through BidiPrinter and starts a timer. Each tick queries
 * the printer again and either shows a final status and re-enables the buttons, or rearms the
 * timer. The timer, the status label and the buttons are shared by the click path and the tick
 * path, and OnClose stops the polling.
 */
namespace INK1000.DriverUI.utl.PrinterControls
{
    using INK1000.DriverUI.dvm;
    using INK1000.DriverUI.utl.Properties;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Text;

    public class CalibrateSensors : DevExpress.XtraEditors.XtraUserControl, IPrinterControl
    {
        /// <summary>
        /// Set by InitializeView; calibrate and the tick handler read PrinterName from it, so a
        /// click before InitializeView has no printer to address.
        /// </summary>
        private PrinterProperties _printerProps;

        /// <summary>
        /// Created lazily by startQueryTimer, so it stays null until the first calibration job has
        /// been sent.
        /// </summary>
        private Timer _queryTimer;

        private IContainer components;

        private DevExpress.XtraTab.XtraTabControl xtraTabControlCalibrateSensors;

        private DevExpress.XtraTab.XtraTabPage xtraTabPageCalCard;

        private DevExpress.XtraTab.XtraTabPage xtraTabPageCalFilm;

        private DevExpress.XtraTab.XtraTabPage xtraTabPageCalLam;

        private DevExpress.XtraEditors.LabelControl labelControlCalRibbon;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCalCard;

        private DevExpress.XtraEditors.GroupControl groupControlCalFilm;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCalFilm;

        private DevExpress.XtraEditors.LabelControl labelControlCalFim;

        private DevExpress.XtraEditors.GroupControl groupControlCalLam;

        private DevExpress.XtraEditors.LabelControl labelControlCalLam;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCalLam2;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCalLam1;

        private DevExpress.XtraEditors.GroupControl groupControlCalCard;

        /// <summary>
        /// A plain WinForms label placed inside the card group; every status message from calibrate
        /// and from the tick handler is written here.
        /// </summary>
        private Label label_status;

        public CalibrateSensors()
        {
            // The AssemblyResolve event is process-wide, so removing the handler before adding it
            // keeps one subscription however many panels are built.
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(EmbeddedAssemblyLoader.FindAssembly);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(EmbeddedAssemblyLoader.FindAssembly);
            // The resolver is attached before the controls are built, so any assembly load
            // triggered inside InitializeComponent already passes through it.
            InitializeComponent();
        }

        /// <summary>
        /// Returns true in every case; the return value carries no check result.
        /// </summary>
        public bool InitializeView(PrinterProperties printerProps)
        {
            _printerProps = printerProps;
            // The status label stays hidden until the first calibration attempt.
            label_status.Visible = false;
            // The lamination tab is shown only if either module is configured. The film tab stays
            // hidden as set in InitializeComponent.
            xtraTabPageCalLam.PageVisible = (_printerProps.DeviceConfig.LaminationModule1 ||
                _printerProps.DeviceConfig.LaminationModule2);

            return true;
        }

        /// <summary>
        /// Stopping the timer means no later tick queries the printer or writes to the controls
        /// after the panel closes.
        /// </summary>
        public void OnClose(object sender, EventArgs e)
        {
            // The timer exists only after a calibration has started, so it may still be null here.
            if (_queryTimer != null)
                _queryTimer.Stop();
        }
        /// <summary>
        /// Creates the timer once and reuses it, so the Tick handler is attached only one time.
        /// </summary>
        private void startQueryTimer()
        {
            if (_queryTimer == null)
            {
                // Initialize timer if it is null.	 
                _queryTimer = new Timer();
                _queryTimer.Tick += queryTimer_Tick;
                // 5000 ms, so the printer is queried about every five seconds while a calibration
                // is pending.
                _queryTimer.Interval = 5000;
            }
            // Runs for every calibration, so a later job restarts polling on the existing timer.
            _queryTimer.Start();
        }

        private void queryTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first means the next 5-second wait starts only after this query returns,
            // not on a fixed schedule.
            _queryTimer.Stop();

            // IsPrinterReady returns only -1, 0, 1 or 2, so the branches below cover every result.
            int status = IsPrinterReady(_printerProps.PrinterName);
            // Results -1, 1 and 2 end polling without restarting the timer, and each of them
            // re-enables all three calibration buttons, not only the one that was clicked.
            if (status < 0)
            {
                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
                simpleButtonCalCard.Enabled = true;
                simpleButtonCalLam1.Enabled = simpleButtonCalLam2.Enabled = true;
                return;
            }
            else if (status == 1)
            {
                label_status.Text = Resources.Status + ": " + Resources.CalibrationCompleted;
                simpleButtonCalCard.Enabled = true;
                simpleButtonCalLam1.Enabled = simpleButtonCalLam2.Enabled = true;
                return;
            }
            else if (status == 2)
            {
                label_status.Text = Resources.Status + ": " + Resources.InkCartridgeMissingOrEmpty;
                simpleButtonCalCard.Enabled = true;
                simpleButtonCalLam1.Enabled = simpleButtonCalLam2.Enabled = true;
                return;
            }
            else
            {
                // Only a status of 0 (busy) reaches this branch, so polling continues until the
                // printer reports something else.
                _queryTimer.Interval = 5000;
                _queryTimer.Start();
            }
        }
        private void simpleButtonCalFilm_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The two lamination handlers send one job each and differ only in the command line inside
        /// it; the group caption fills %SENSOR% in the status text.
        /// </summary>
        private void simpleButtonCalLam1_Click(object sender, EventArgs e)
        {
            calibrate(simpleButtonCalLam1, groupControlCalLam.Text, System.Text.Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nCalibrateLaminator1\n\x1B%-12345X@PJL EOJ\n"));
        }

        private void simpleButtonCalLam2_Click(object sender, EventArgs e)
        {
            calibrate(simpleButtonCalLam2, groupControlCalLam.Text, System.Text.Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nCalibrateLaminator2\n\x1B%-12345X@PJL EOJ\n"));
        }

        private void simpleButtonCalCard_Click(object sender, EventArgs e)
        {
            // The job text is sent as ASCII bytes and goes out before the card sensor data.
            calibrate(simpleButtonCalCard, groupControlCalCard.Text,
                System.Text.Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nForceSpotCalibration\n\x1B%-12345X@PJL EOJ\n"), Resources.CardSensor_prn);
        }

        /// <summary>
        /// Sends a sensor's calibration jobs once the printer is ready, showing the status; the
        /// timer then polls until the printer is ready again.
        /// </summary>
        private void calibrate(DevExpress.XtraEditors.SimpleButton button, string sensor, params byte[][] jobs)
        {
            // Disabled first so a second click cannot send another job; every early return and
            // every final poll result re-enables it.
            button.Enabled = false;

            // Only a status of 1 falls through to sending. The values 0, -1 and 2 each show a
            // message and return with the button enabled again.
            int status = IsPrinterReady(_printerProps.PrinterName);
            if (status < 0)// Unable to communicate with printer
            {
                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
                button.Enabled = true;
                return;
            }
            else if (status == 0) // Printer busy
            {
                
                label_status.Text = Resources.Status + ": " + Resources.PrinterBusyTryAgain;
                label_status.Visible = true;
                button.Enabled = true;
                return;
            }
            else if (status == 2)
            {
                label_status.Text = Resources.Status + ": " + Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;
                button.Enabled = true;
                return;
            }
            // Replace puts the group caption in place of %SENSOR%; for example, with a resource
            // text "Calibrating %SENSOR%" and a caption "Card", the label ends in "Calibrating
            // Card...".
            label_status.Text = Resources.Status + ": " + Resources.CalibratingSensor.Replace("%SENSOR%", sensor) + "...";
            label_status.Visible = true;
            // Jobs go out in argument order, and the byte count passed for each is the array's
            // full length.
            foreach (byte[] job in jobs)
                BidiPrinter.SendBytesToPrinter(_printerProps.PrinterName, job, (uint)job.Count());
            // The label and the button are left to the timer from here on.
            startQueryTimer();
        }

        /// <summary>
        /// Returns -1 when the reply is empty or the query fails, 1 when STATUS is 0 or 11, 2 when
        /// it is also 1 with an ERR code of 1, 5 or 10, and 0 otherwise, including when STATUS is
        /// absent or not a number. For example, "STATUS:11;ERR:3,5" gives 2.
        /// </summary>
        public static int IsPrinterReady(string strPrinterName)
        {
            // Starts at 0, so a reply that has no usable STATUS value ends up reported as busy.
            int nPrinterState = 0;
            try
            {
                // An exception from the query or from parsing lands in the catch and gives -1; a
                // null reply would throw on Length and end the same way.
                byte[] bReply = BidiPrinter.QueryPrinter(strPrinterName);
                if (bReply.Length < 1)
                {
                    nPrinterState = -1;
                }
                else
                {
                    // The reply is decoded as UTF-8 and split into fields such as "STATUS:11" and
                    // "ERR:3,5".
                    string[] values = System.Text.Encoding.UTF8.GetString(bReply, 0, bReply.Length).Split(';');
                    // Takes the first ';'-separated field that contains "STATUS:".
                    string status = Array.Find(values, s => s.Contains("STATUS:"));
                    if (status != null)
                    {
                        int nValue = 0;
                        // "STATUS:11" splits into "STATUS" and "11". "STATUS:" leaves an empty
                        // second part, which skips the parse and keeps 0.
                        string[] statusvals = status.Split(':');
                        if ((statusvals.Count() > 1) &&
                            (!string.IsNullOrEmpty(statusvals[1])))
                        {
                            if (int.TryParse(statusvals[1], out nValue))
                            {
                                // Only 0 and 11 count as ready; any other number, such as 3,
                                // leaves the result at 0.
                                if ((nValue == 0) ||
                                    (nValue == 11))
                                {
                                    nPrinterState = 1;

                                    // The ERR field is searched in the whole reply. When it is
                                    // missing, splitting the empty string gives one element, so
                                    // the code check is skipped and the result stays 1.
                                    string err = Array.Find(values, s => s.Contains("ERR:"));

                                    int nValueErr = 0;
                                    string[] errvals = (err ?? "").Split(':');
                                    if (errvals.Count() > 1)
                                    {
                                        // The codes are read from a comma list, and entries that
                                        // do not parse are skipped. For example, "ERR:x,1" skips
                                        // "x", matches 1 and returns 2.
                                        string[] errvalues = errvals[1].Split(',');
                                        foreach (string errval in errvalues)
                                        {
                                            if (int.TryParse(errval, out nValueErr))
                                            {
                                                if ((1 == nValueErr) || (5 == nValueErr) || (10 == nValueErr))
                                                {
                                                    nPrinterState = 2;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                nPrinterState = -1;
            }


            return nPrinterState;
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose and only when it
        /// exists; the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control takes its text and layout from the resource file by name. The Begin/EndInit
        /// and Suspend/ResumeLayout pairs keep layout from running until every property is set. The
        /// tabs are added in the order card, film, lamination, with the card tab selected. Both the
        /// film and lamination pages start hidden, and InitializeView may show the lamination page
        /// later.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrateSensors));
            xtraTabControlCalibrateSensors = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageCalCard = new DevExpress.XtraTab.XtraTabPage();
            groupControlCalCard = new DevExpress.XtraEditors.GroupControl();
            labelControlCalRibbon = new DevExpress.XtraEditors.LabelControl();
            simpleButtonCalCard = new DevExpress.XtraEditors.SimpleButton();
            xtraTabPageCalFilm = new DevExpress.XtraTab.XtraTabPage();
            groupControlCalFilm = new DevExpress.XtraEditors.GroupControl();
            simpleButtonCalFilm = new DevExpress.XtraEditors.SimpleButton();
            labelControlCalFim = new DevExpress.XtraEditors.LabelControl();
            xtraTabPageCalLam = new DevExpress.XtraTab.XtraTabPage();
            groupControlCalLam = new DevExpress.XtraEditors.GroupControl();
            simpleButtonCalLam1 = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCalLam2 = new DevExpress.XtraEditors.SimpleButton();
            labelControlCalLam = new DevExpress.XtraEditors.LabelControl();
            label_status = new Label();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlCalibrateSensors)).BeginInit();
            xtraTabControlCalibrateSensors.SuspendLayout();
            xtraTabPageCalCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlCalCard)).BeginInit();
            groupControlCalCard.SuspendLayout();
            xtraTabPageCalFilm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlCalFilm)).BeginInit();
            groupControlCalFilm.SuspendLayout();
            xtraTabPageCalLam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlCalLam)).BeginInit();
            groupControlCalLam.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControlCalibrateSensors
            // 
            resources.ApplyResources(xtraTabControlCalibrateSensors, "xtraTabControlCalibrateSensors");
            this.xtraTabControlCalibrateSensors.Name = "xtraTabControlCalibrateSensors";
            this.xtraTabControlCalibrateSensors.SelectedTabPage = xtraTabPageCalCard;
            xtraTabControlCalibrateSensors.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageCalCard,
            this.xtraTabPageCalFilm,
            this.xtraTabPageCalLam});
            // 
            // xtraTabPageCalCard
            // 
            xtraTabPageCalCard.Controls.Add(this.groupControlCalCard);
            resources.ApplyResources(xtraTabPageCalCard, "xtraTabPageCalCard");
            this.xtraTabPageCalCard.Name = "xtraTabPageCalCard";
            // 
            // groupControlCalCard
            // 
            groupControlCalCard.Controls.Add(this.label_status);
            groupControlCalCard.Controls.Add(this.labelControlCalRibbon);
            groupControlCalCard.Controls.Add(this.simpleButtonCalCard);
            resources.ApplyResources(groupControlCalCard, "groupControlCalCard");
            this.groupControlCalCard.Name = "groupControlCalCard";
            // 
            // labelControlCalRibbon
            // 
            resources.ApplyResources(labelControlCalRibbon, "labelControlCalRibbon");
            this.labelControlCalRibbon.Name = "labelControlCalRibbon";
            // 
            // simpleButtonCalCard
            // 
            resources.ApplyResources(simpleButtonCalCard, "simpleButtonCalCard");
            this.simpleButtonCalCard.Name = "simpleButtonCalCard";
            this.simpleButtonCalCard.Click += new System.EventHandler(this.simpleButtonCalCard_Click);
            // 
            // xtraTabPageCalFilm
            // 
            xtraTabPageCalFilm.Controls.Add(groupControlCalFilm);
            resources.ApplyResources(xtraTabPageCalFilm, "xtraTabPageCalFilm");
            this.xtraTabPageCalFilm.Name = "xtraTabPageCalFilm";
            this.xtraTabPageCalFilm.PageVisible = false;
            // 
            // groupControlCalFilm
            // 
            groupControlCalFilm.Controls.Add(this.simpleButtonCalFilm);
            groupControlCalFilm.Controls.Add(this.labelControlCalFim);
            resources.ApplyResources(groupControlCalFilm, "groupControlCalFilm");
            this.groupControlCalFilm.Name = "groupControlCalFilm";
            // 
            // simpleButtonCalFilm
            // 
            resources.ApplyResources(simpleButtonCalFilm, "simpleButtonCalFilm");
            this.simpleButtonCalFilm.Name = "simpleButtonCalFilm";
            this.simpleButtonCalFilm.Click += new System.EventHandler(this.simpleButtonCalFilm_Click);
            // 
            // labelControlCalFim
            // 
            resources.ApplyResources(labelControlCalFim, "labelControlCalFim");
            this.labelControlCalFim.Name = "labelControlCalFim";
            // 
            // xtraTabPageCalLam
            // 
            xtraTabPageCalLam.Controls.Add(groupControlCalLam);
            resources.ApplyResources(xtraTabPageCalLam, "xtraTabPageCalLam");
            this.xtraTabPageCalLam.Name = "xtraTabPageCalLam";
            this.xtraTabPageCalLam.PageVisible = false;
            // 
            // groupControlCalLam
            // 
            groupControlCalLam.Controls.Add(this.simpleButtonCalLam1);
            groupControlCalLam.Controls.Add(this.simpleButtonCalLam2);
            groupControlCalLam.Controls.Add(this.labelControlCalLam);
            resources.ApplyResources(groupControlCalLam, "groupControlCalLam");
            this.groupControlCalLam.Name = "groupControlCalLam";
            // 
            // simpleButtonCalLam1
            // 
            resources.ApplyResources(simpleButtonCalLam1, "simpleButtonCalLam1");
            this.simpleButtonCalLam1.Name = "simpleButtonCalLam1";
            this.simpleButtonCalLam1.Click += new System.EventHandler(this.simpleButtonCalLam1_Click);
            // 
            // simpleButtonCalLam2
            // 
            resources.ApplyResources(simpleButtonCalLam2, "simpleButtonCalLam2");
            this.simpleButtonCalLam2.Name = "simpleButtonCalLam2";
            this.simpleButtonCalLam2.Click += new System.EventHandler(this.simpleButtonCalLam2_Click);
            // 
            // labelControlCalLam
            // 
            resources.ApplyResources(labelControlCalLam, "labelControlCalLam");
            this.labelControlCalLam.Name = "labelControlCalLam";
            // 
            // label_status
            // 
            resources.ApplyResources(label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // CalibrateSensors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            this.Controls.Add(this.xtraTabControlCalibrateSensors);
            this.Name = "CalibrateSensors";                      
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlCalibrateSensors)).EndInit();
            xtraTabControlCalibrateSensors.ResumeLayout(false);
            xtraTabPageCalCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControlCalCard)).EndInit();
            groupControlCalCard.ResumeLayout(false);
            groupControlCalCard.PerformLayout();
            xtraTabPageCalFilm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControlCalFilm)).EndInit();
            groupControlCalFilm.ResumeLayout(false);
            groupControlCalFilm.PerformLayout();
            xtraTabPageCalLam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControlCalLam)).EndInit();
            groupControlCalLam.ResumeLayout(false);
            groupControlCalLam.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
