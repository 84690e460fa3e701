/*
 * Shows a card printer's ink level and cartridge faults by querying the printer over its
 * bidirectional channel. The reply is a semicolon-separated list of "NAME:value" fields.
 * UpdateInkLevel runs on load and on Refresh: it calls ValidateInkLevel to read the ERR field,
 * then reads the PH0 field for levels, and sets labels and the cylinder bar from both. Install
 * Cartridge first asks IsPrinterReady for the STATUS field and only then sends a PJL command.
 * Order Supplies looks up a registry path keyed by the printer class's DriverName export metadata.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DriverUI = INK1000.DriverUI;

namespace Model_INK1000
{
    public class LowInk : XtraForm
    {
        /// <summary>
        /// Used for the help topic, and its runtime type supplies the DriverName metadata that
        /// Order Supplies needs.
        /// </summary>
        private CardPrinter _objPrinter;
        /// <summary>
        /// Passed to the help topic call; -1 only until the constructor stores the real ID.
        /// </summary>
        private int _deviceID = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_inkLevel;
        private DevExpress.XtraEditors.LabelControl label_InkLevel_access;
        private System.Windows.Forms.Label label_lowInk;
        private DevExpress.XtraEditors.LabelControl label_inkLevel2;
        private DevExpress.XtraEditors.LabelControl label_InkLevel1;
        private Mycos.Controls.WinControls.CylinderTrackBar cylinderTrackBar_inkLevel;
        private DevExpress.XtraEditors.LabelControl label_printSupplies1;
        private DevExpress.XtraEditors.SimpleButton button_orderSupplies;
        private System.Windows.Forms.GroupBox groupBox_printSupplies;
        private DevExpress.XtraEditors.SimpleButton button_installCartridge;
        private DevExpress.XtraEditors.LabelControl label_printSupplies2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_notifyLowInk;
        public DevExpress.XtraEditors.LabelControl label_desc;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.SimpleButton btn_help;
        private System.Windows.Forms.Label label_status;
        private DevExpress.XtraEditors.SimpleButton button_refresh;
        public DevExpress.XtraEditors.CheckEdit checkEdit_noPrompt;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl label_inkReorder;
        private DevExpress.XtraEditors.LabelControl label_inkWarning;

        /// <summary>
        /// Set once in the constructor and passed to every printer query the form makes.
        /// </summary>
        private string PrinterName { get; set; }

        #region Registry

        /// <summary>
        /// Per-driver key under HKLM; the supplies URL is read from a value under the driver-name
        /// subkey.
        /// </summary>
        private readonly string _regSubkey = @"SOFTWARE\QuaroFen\Drivers";
        /// <summary>
        /// Name of the registry value under the driver subkey that holds the string Order Supplies
        /// launches.
        /// </summary>
        private readonly string _regSupplies = "Supplies";

        #endregion

        /// <summary>
        /// Stores the printer, device and name before building the controls, so the Load handler
        /// finds them set.
        /// </summary>
        public LowInk(CardPrinter objPrinter, string strPrinterName, int nDeviceID)
        {
            _objPrinter = objPrinter;
            _deviceID = nDeviceID;
            PrinterName = strPrinterName;

            InitializeComponent();

            // Appended after InitializeComponent because that method applies the caption from
            // resources, which would overwrite an earlier change.
            this.Text = this.Text + " - " + strPrinterName;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. The refresh button is still enabled here, so
        /// UpdateInkLevel does not move focus on this first query.
        /// </summary>
        private void LowInk_Load(object sender, EventArgs e)
        {
            UpdateInkLevel(PrinterName);
        }

        #region UI events

        /// <summary>
        /// Show help topic.
        /// </summary>
        private void btn_help_Click(object sender, EventArgs e)
        {
            // The form is passed as the owner of the help display.
            _objPrinter.ShowHelpTopic(this, _deviceID);
        }

        /// <summary>
        /// Show latest supplies information.
        /// </summary>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            // Refresh is disabled while querying; UpdateInkLevel enables it again and gives it
            // focus when done.
            button_refresh.Enabled = false;
            UpdateInkLevel(PrinterName);
        }

        /// <summary>
        /// Launch supplies web page.
        /// </summary>
        private void button_orderSupplies_Click(object sender, EventArgs e)
        {
            try
            {
                // Single throws if the printer class has no DriverName export metadata or has more
                // than one; the catch below then turns the click into a no-op.
                var driverName = (_objPrinter.GetType().GetCustomAttributes(false)).OfType<ExportMetadataAttribute>()
                    .Single(attribute => attribute.Name == "DriverName").Value;

                // The path is the base key, a backslash and the driver name. OpenSubKey gives null
                // when that key is absent, and the using block disposes the key.
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_regSubkey + @"\" + driverName))
                {
                    if (key != null)
                    {
                        // A value that is not a string makes this cast throw; the catch below
                        // absorbs it.
                        var supplies = (string)key.GetValue(_regSupplies);

                        // Whatever string is stored is passed to the shell as is, so a URL opens
                        // in the default browser.
                        if (supplies != null)
                            System.Diagnostics.Process.Start(supplies);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prepare and install new ink cartridge.
        /// </summary>
        private void button_installCartridge_Click(object sender, EventArgs e)
        {
            // Disabled for the whole synchronous query so a second click cannot send the command
            // twice.
            button_installCartridge.Enabled = false;
            // Runs synchronously on the UI thread, so the form does not respond until the query
            // returns.
            int nStatus = IsPrinterReady(PrinterName);
            // A negative result means the printer could not be reached, either because the reply
            // was empty or because the query threw.
            if (nStatus < 0)
            {
                label_status.Text = Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
            }
            else if (nStatus == 0)
            {
                label_status.Text = Properties.Resources.Status + ": " + Properties.Resources.PrinterBusyTryAgain;
                label_status.Visible = true;
            }
            else
            {
                label_status.Visible = false;
                // PJL wrapper: the UEL escape starts and ends the job, and between them the
                // printer switches to its command language to run ChangeCartridge.
                var cmdChangeCartridge = Encoding.ASCII.GetBytes(
                    "\x1b%-12345X@PJL JOB\n" +
                    "@PJL ENTER LANGUAGE = CMD\n" +
                    "ChangeCartridge\n" +
                    "\x1b%-12345X@PJL EOJ\n");
                // The return value is ignored, so the form shows no result after the command is
                // sent.
                DriverUI.dvm.BidiPrinter.QueryPrinter(PrinterName, cmdChangeCartridge, true);
            }
            // Re-enabled on every branch, including the unreachable and busy ones.
            button_installCartridge.Enabled = true;
        }
        #endregion

        #region Command helpers

        /// <summary>
        /// Determine if printer is in a ready state. 
        /// Printer must be idle for this version of the command.
        /// The printer can also service a command during card processing
        /// if the driver supports the interrupt mechanism for the printer.
        /// </summary>
        /// <param name="strPrinterName">printer name</param>
        /// <returns>1 if ready, -1 if the printer cannot be reached, 0 otherwise.</returns>
        public static int IsPrinterReady(string strPrinterName)
        {
            // Starts at 0, so a reply with no usable STATUS field counts as busy.
            int nRet = 0;

            try
            {
                // If this throws, the catch below turns the failure into -1.
                var bQuery = DriverUI.dvm.BidiPrinter.QueryPrinter(strPrinterName);
                // An empty reply means the printer could not be reached; a reply without STATUS or
                // with an unparsable value counts as busy (0).
                if (bQuery.Length < 1)
                {
                    nRet = -1;  // Unable to talk to printer
                }
                else
                {
                    string str1284 = System.Text.Encoding.UTF8.GetString(bQuery, 0, bQuery.Length);
                    // Takes the first field whose text contains "STATUS:" anywhere in it.
                    var strStatus = Array.Find(str1284.Split(';'), s => s.Contains("STATUS:"));
                    if (strStatus != null)
                    {
                        var nStatus = 0;
                        // For example, "STATUS:0" splits into "STATUS" and "0"; 0 parses and gives
                        // 1 (ready). "STATUS:5" parses but is neither 0 nor 11, so the result
                        // stays 0.
                        var statusFields = strStatus.Split(':');
                        if (statusFields.Count() > 1 && !String.IsNullOrEmpty(statusFields[1]))
                        {
                            if (int.TryParse(statusFields[1], out nStatus))
                            {
                                // Status codes 0 and 11 both count as ready.
                                if ((nStatus == 0) || (11 == nStatus))
                                {
                                    nRet = 1; // printer is ready
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                nRet = -1;  // Unable to talk to printer
            }
            return nRet;
        }
        #endregion

        /// <summary>
        /// Queries the printer, records any cartridge error, then parses the PH0 levels, and
        /// finally lets the error path override the display. Nothing here catches exceptions, so a
        /// throwing query or a bad number reaches the caller.
        /// </summary>
        private void UpdateInkLevel(string strPrinterName)
        {
            bool bRet = false;
            string strError = "";

            // Unlike IsPrinterReady, this query has no try/catch around it.
            byte[] bOut = DriverUI.dvm.BidiPrinter.QueryPrinter(strPrinterName);
            // An empty reply shows the "cannot access" label and hides the level bar.
            if (bOut.Length != 0)
            {
                // Resets every indicator to its normal state first, so warnings left by an earlier
                // refresh are cleared before the new reply is parsed.
                label_InkLevel_access.Visible = false;
                label_InkLevel1.Visible = true;
                cylinderTrackBar_inkLevel.Visible = true;
                cylinderTrackBar_inkLevel.ShowValue = false;
                label_lowInk.Visible = false;
                label_inkWarning.Visible = false;

                var strReadUTF8String = Encoding.UTF8.GetString(bOut, 0, bOut.Length);
                // Runs before the level is parsed; a cartridge error found here overrides the
                // level display further down.
                bRet = ValidateInkLevel(strPrinterName, ref strReadUTF8String, out strError);

                // Takes the first field whose text contains "PH0:".
                var inkStatus = Array.Find(strReadUTF8String.Split(';'), s => s.Contains("PH0:"));

                if (inkStatus != null && inkStatus.Length > 0)
                {
                    // For "PH0:P,23,13,21" this gives "PH0" and "P,23,13,21".
                    var attrvalue = inkStatus.Split(':'); //attrvalue[1] needs to split ',' then get the next number, which is the ink level percentage.

                    if (attrvalue.Count() > 1)
                    {
                        var inkLevelArray = (attrvalue[1]).Split(','); //ie PH0:P,23,13,21
                        // With fewer than four items the bar stays visible with whatever value it
                        // already held; on first load that is the designer's 80.
                        if (inkLevelArray.Count() > 3)
                        {
                            // Reports the lowest of the three numbers after the leading tag, e.g.
                            // "PH0:P,23,13,21" gives 13. int.Parse throws on a non-numeric field,
                            // which is not caught here.
                            var minvalue = inkLevelArray.Skip(1).Take(3).Select(int.Parse).ToArray().Min();
                            // The int is converted to the bar's float value.
                            cylinderTrackBar_inkLevel.Value = minvalue;
                            // At 20% or less the low-ink label shows and the bar turns red; above
                            // 20% it stays lime.
                            label_lowInk.Visible = (minvalue > 20) ? false : true;
                            cylinderTrackBar_inkLevel.BarColor = label_lowInk.Visible ? System.Drawing.Color.Red : System.Drawing.Color.Lime;

                            // Show a warning when the lowest ink level drops below 15%.
                            if (15 > minvalue)
                            {
                                // Worked cases: a level of 18 turns the bar red and shows the
                                // low-ink label with no warning. A level of 12 also hides
                                // label_InkLevel1 and shows the 15% warning text. A level of 8
                                // shows the 5% text instead.
                                label_InkLevel1.Visible = false;

                                //Only need to decrease the warning level.
                                if (10 > minvalue)
                                {
                                    // Keeps the caption before the first colon and replaces the
                                    // rest, so repeated refreshes do not pile up text.
                                    label_inkWarning.Text = label_inkWarning.Text.Split(':')[0] + ": " + Properties.Resources.Event_inklow5_desc;
                                }
                                else
                                {
                                    label_inkWarning.Text = label_inkWarning.Text.Split(':')[0] + ": " + Properties.Resources.Event_inklow15_desc;
                                }
                                label_inkWarning.Visible = true;
                            }
                        }
                    }
                }
            }
            else
            {
                label_InkLevel_access.Visible = true;
                label_InkLevel1.Visible = false;
                cylinderTrackBar_inkLevel.Visible = false;
                cylinderTrackBar_inkLevel.ShowValue = false;
                label_lowInk.Visible = false;
                label_inkWarning.Visible = false;
            }

            // Also hit when the reply was empty, because bRet stays false.
            if (!bRet)
            {
                // Hides the level display whenever ValidateInkLevel failed or the reply was empty,
                // even after levels were parsed above.
                label_InkLevel_access.Visible = true;
                label_InkLevel1.Visible = false;
                cylinderTrackBar_inkLevel.Visible = false;
                cylinderTrackBar_inkLevel.ShowValue = false;
                label_lowInk.Visible = false;
                if (strError.Length > 0)
                {
                    // Keeps the caption before the first colon, as the low-level warnings do.
                    label_inkWarning.Text = label_inkWarning.Text.Split(':')[0] + ": " + strError;
                    label_inkWarning.Visible = true;
                    // A known cartridge error shows its text in place of the "cannot access"
                    // label.
                    label_lowInk.Visible = true;
                    label_InkLevel_access.Visible = false;
                }
                else
                {
                    label_inkWarning.Visible = false;
                }
            }
            // Only the Refresh path disables this button, so the first load leaves focus where it
            // is.
            if (!button_refresh.Enabled)
            {
                button_refresh.Enabled = true;
                button_refresh.Focus();
            }
        }

        /// <summary>
        /// This function parse 1284 string to check ink errors.
        /// </summary>
        /// <param name="strPrinterName">printer name</param>
        /// <param name="str1284">1284 string</param>
        /// <param name="strError">error description</param>
        /// <returns>ok if there is no ink error, not ok otherwise.</returns>
        public static bool ValidateInkLevel(string strPrinterName, ref string str1284, out string strError)
        {
            // Returns true when there is no ERR field or it is empty. A non-numeric code fails
            // without any error text.
            bool bRet = true;

            // Starts empty, so a failure from a non-numeric code leaves no text and the form shows
            // the cannot-access label instead.
            strError = "";
            // Codes are a comma list, e.g. "ERR:11,5": 11 is skipped as a retry, then 5 reports
            // empty ink and stops.
            var strErrors = Array.Find(str1284.Split(';'), s => s.Contains("ERR:"));
            // No ERR field at all leaves bRet true.
            if (strErrors != null)
            {
                var nError = 0;
                var errorFields = strErrors.Split(':');
                // "ERR:" with nothing after the colon also leaves bRet true.
                if (errorFields.Count() > 1 && !String.IsNullOrEmpty(errorFields[1]))
                {
                    foreach (var err in errorFields[1].Split(','))
                    {
                        // For example, "ERR:x" fails here and stops the loop at once.
                        if (!int.TryParse(err, out nError))
                        {
                            bRet = false;
                            break;
                        }
                        // Codes not listed here, such as 2 in "ERR:2,1", change nothing, so the
                        // loop moves on and 1 then reports a missing cartridge.
                        switch (nError)
                        {
                            case 1:
                                strError = Properties.Resources.Event_inkmissing_cause;
                                bRet = false;
                                break;
                            case 5:
                                strError = Properties.Resources.Event_inkempty_desc + "-" + Properties.Resources.Event_inkempty_resolve;
                                bRet = false;
                                break;
                            case 10:
                            case 14:
                                strError = Properties.Resources.Event_inkexpire191_desc;
                                bRet = false;
                                break;
                            case 15:
                            case 16:
                            case 17:
                                strError = Properties.Resources.Event_inkmodel_desc;
                                bRet = false;
                                break;
                            // Retry codes 11 to 13 are not ink faults, so checking goes on to the
                            // next code.
                            case 11: // J, motion retry
                                break;
                            case 12: // K, thermal head retry
                                break;
                            case 13: // L, task retry
                                break;
                        }
                        // Only the first failing code's message is kept.
                        if (!bRet)
                            break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// The components container is disposed only when it was created; base.Dispose handles the
        /// form's child controls.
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
        /// Creates the controls, and takes their positions, sizes and captions from the form's
        /// resource file through ApplyResources. label_inkWarning's resource caption supplies the
        /// text before the colon that the warning code keeps. Layout is suspended while the
        /// controls are added and resumed at the end. The Click and Load handlers are wired here.
        /// btn_close has no handler; it closes the form through its Cancel DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Model_INK1000.LowInk));
            this.groupBox_inkLevel = new System.Windows.Forms.GroupBox();
            this.label_inkWarning = new DevExpress.XtraEditors.LabelControl();
            this.button_refresh = new DevExpress.XtraEditors.SimpleButton();
            this.label_InkLevel_access = new DevExpress.XtraEditors.LabelControl();
            this.label_lowInk = new System.Windows.Forms.Label();
            this.label_inkLevel2 = new DevExpress.XtraEditors.LabelControl();
            this.label_InkLevel1 = new DevExpress.XtraEditors.LabelControl();
            this.cylinderTrackBar_inkLevel = new Mycos.Controls.WinControls.CylinderTrackBar();
            this.label_printSupplies1 = new DevExpress.XtraEditors.LabelControl();
            this.button_orderSupplies = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox_printSupplies = new System.Windows.Forms.GroupBox();
            this.label_inkReorder = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.button_installCartridge = new DevExpress.XtraEditors.SimpleButton();
            this.label_printSupplies2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_notifyLowInk = new DevExpress.XtraEditors.CheckEdit();
            this.label_desc = new DevExpress.XtraEditors.LabelControl();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_help = new DevExpress.XtraEditors.SimpleButton();
            this.label_status = new System.Windows.Forms.Label();
            this.checkEdit_noPrompt = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_inkLevel.SuspendLayout();
            this.groupBox_printSupplies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_notifyLowInk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_noPrompt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_inkLevel
            // 
            this.groupBox_inkLevel.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_inkLevel.CausesValidation = false;
            this.groupBox_inkLevel.Controls.Add(this.label_inkWarning);
            this.groupBox_inkLevel.Controls.Add(this.button_refresh);
            this.groupBox_inkLevel.Controls.Add(this.label_InkLevel_access);
            this.groupBox_inkLevel.Controls.Add(this.label_lowInk);
            this.groupBox_inkLevel.Controls.Add(this.label_inkLevel2);
            this.groupBox_inkLevel.Controls.Add(this.label_InkLevel1);
            this.groupBox_inkLevel.Controls.Add(this.cylinderTrackBar_inkLevel);
            resources.ApplyResources(this.groupBox_inkLevel, "groupBox_inkLevel");
            this.groupBox_inkLevel.Name = "groupBox_inkLevel";
            this.groupBox_inkLevel.TabStop = false;
            // 
            // label_inkWarning
            // 
            this.label_inkWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_inkWarning.Appearance.Font")));
            this.label_inkWarning.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_inkWarning, "label_inkWarning");
            this.label_inkWarning.Name = "label_inkWarning";
            this.label_inkWarning.ShowToolTips = false;
            // 
            // button_refresh
            // 
            resources.ApplyResources(this.button_refresh, "button_refresh");
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // label_InkLevel_access
            // 
            this.label_InkLevel_access.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label_InkLevel_access.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.label_InkLevel_access, "label_InkLevel_access");
            this.label_InkLevel_access.Name = "label_InkLevel_access";
            this.label_InkLevel_access.ShowToolTips = false;
            // 
            // label_lowInk
            // 
            resources.ApplyResources(this.label_lowInk, "label_lowInk");
            this.label_lowInk.Name = "label_lowInk";
            // 
            // label_inkLevel2
            // 
            this.label_inkLevel2.Appearance.Options.UseTextOptions = true;
            this.label_inkLevel2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.label_inkLevel2, "label_inkLevel2");
            this.label_inkLevel2.Name = "label_inkLevel2";
            this.label_inkLevel2.ShowToolTips = false;
            // 
            // label_InkLevel1
            // 
            resources.ApplyResources(this.label_InkLevel1, "label_InkLevel1");
            this.label_InkLevel1.Name = "label_InkLevel1";
            this.label_InkLevel1.ShowToolTips = false;
            // 
            // cylinderTrackBar_inkLevel
            // 
            this.cylinderTrackBar_inkLevel.BackColor = System.Drawing.Color.Transparent;
            this.cylinderTrackBar_inkLevel.BarColor = System.Drawing.Color.Lime;
            this.cylinderTrackBar_inkLevel.BorderWidth = 0F;
            this.cylinderTrackBar_inkLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cylinderTrackBar_inkLevel.ForeColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.cylinderTrackBar_inkLevel, "cylinderTrackBar_inkLevel");
            this.cylinderTrackBar_inkLevel.Name = "cylinderTrackBar_inkLevel";
            this.cylinderTrackBar_inkLevel.ShowValue = true;
            this.cylinderTrackBar_inkLevel.Value = 80F;
            // 
            // label_printSupplies1
            // 
            this.label_printSupplies1.Appearance.Options.UseTextOptions = true;
            this.label_printSupplies1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.label_printSupplies1, "label_printSupplies1");
            this.label_printSupplies1.Name = "label_printSupplies1";
            // 
            // button_orderSupplies
            // 
            resources.ApplyResources(this.button_orderSupplies, "button_orderSupplies");
            this.button_orderSupplies.Name = "button_orderSupplies";
            this.button_orderSupplies.Click += new System.EventHandler(this.button_orderSupplies_Click);
            // 
            // groupBox_printSupplies
            // 
            this.groupBox_printSupplies.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_printSupplies.Controls.Add(this.label_inkReorder);
            this.groupBox_printSupplies.Controls.Add(this.labelControl1);
            this.groupBox_printSupplies.Controls.Add(this.button_installCartridge);
            this.groupBox_printSupplies.Controls.Add(this.label_printSupplies2);
            this.groupBox_printSupplies.Controls.Add(this.checkEdit_notifyLowInk);
            resources.ApplyResources(this.groupBox_printSupplies, "groupBox_printSupplies");
            this.groupBox_printSupplies.Name = "groupBox_printSupplies";
            this.groupBox_printSupplies.TabStop = false;
            // 
            // label_inkReorder
            // 
            resources.ApplyResources(this.label_inkReorder, "label_inkReorder");
            this.label_inkReorder.Name = "label_inkReorder";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // button_installCartridge
            // 
            resources.ApplyResources(this.button_installCartridge, "button_installCartridge");
            this.button_installCartridge.Name = "button_installCartridge";
            this.button_installCartridge.Click += new System.EventHandler(this.button_installCartridge_Click);
            // 
            // label_printSupplies2
            // 
            this.label_printSupplies2.Appearance.Options.UseTextOptions = true;
            this.label_printSupplies2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.label_printSupplies2, "label_printSupplies2");
            this.label_printSupplies2.Name = "label_printSupplies2";
            // 
            // checkEdit_notifyLowInk
            // 
            resources.ApplyResources(this.checkEdit_notifyLowInk, "checkEdit_notifyLowInk");
            this.checkEdit_notifyLowInk.Name = "checkEdit_notifyLowInk";
            this.checkEdit_notifyLowInk.Properties.AutoWidth = true;
            this.checkEdit_notifyLowInk.Properties.Caption = resources.GetString("checkEdit_notifyLowInk.Properties.Caption");
            // 
            // label_desc
            // 
            this.label_desc.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_desc.Appearance.Font")));
            this.label_desc.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_desc, "label_desc");
            this.label_desc.Name = "label_desc";
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_close, "btn_close");
            this.btn_close.Name = "btn_close";
            this.btn_close.TabStop = false;
            // 
            // btn_help
            // 
            resources.ApplyResources(this.btn_help, "btn_help");
            this.btn_help.Name = "btn_help";
            this.btn_help.TabStop = false;
            this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // checkEdit_noPrompt
            // 
            resources.ApplyResources(this.checkEdit_noPrompt, "checkEdit_noPrompt");
            this.checkEdit_noPrompt.Name = "checkEdit_noPrompt";
            this.checkEdit_noPrompt.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_noPrompt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit_noPrompt.Properties.AutoWidth = true;
            this.checkEdit_noPrompt.Properties.Caption = resources.GetString("checkEdit_noPrompt.Properties.Caption");
            this.checkEdit_noPrompt.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_noPrompt.Properties.GlyphAlignment")));
            // 
            // LowInk
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEdit_noPrompt);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.btn_help);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.label_desc);
            this.Controls.Add(this.label_printSupplies1);
            this.Controls.Add(this.button_orderSupplies);
            this.Controls.Add(this.groupBox_printSupplies);
            this.Controls.Add(this.groupBox_inkLevel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LowInk";
            this.Load += new System.EventHandler(this.LowInk_Load);
            this.groupBox_inkLevel.ResumeLayout(false);
            this.groupBox_inkLevel.PerformLayout();
            this.groupBox_printSupplies.ResumeLayout(false);
            this.groupBox_printSupplies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_notifyLowInk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_noPrompt.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
