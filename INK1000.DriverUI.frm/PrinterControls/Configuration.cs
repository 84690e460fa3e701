/*
 * Shows a printer's media, laminate, options and status details, and keeps the printer's device
 * settings in step with what it finds. InitializeView fills the labels from the PrinterProperties
 * it is given. On its first call it also starts a background worker that queries the printer once.
 * The worker passes that single reply back several times, each time tagged with a QueryType. The
 * progress handler then parses one field per report into DetailDescription, the labels and
 * DeviceConfig. When the worker completes, the details panel is redrawn and OnDeviceConfigChanged
 * is raised. The check boxes write straight to DeviceConfig. InitializeView must run before any
 * handler, since every handler uses _printerProps; OnClose stops the worker.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm.Dialogs;
using INK1000.DriverUI.frm.Properties;

namespace INK1000.DriverUI.frm.PrinterControls
{
    public partial class Configuration : UserControl, IPrinterControl
    {
        /// <summary>
        /// Forwarded from the details panel's RtfTextChanged, so a host can react whenever the
        /// rendered details change.
        /// </summary>
        public event EventHandler OnRtfTextChanged;
        /// <summary>
        /// Raised with null event args after a worker run finishes without being cancelled, by
        /// which point the parsed firmware, power-save and similar values have been written to
        /// DeviceConfig.
        /// </summary>
        public event EventHandler OnDeviceConfigChanged;

        /// <summary>
        /// Prefix for the reorder text built in UpdateRibbonInfo; a three-digit count from the GID
        /// token may be appended after a dash.
        /// </summary>
        public static readonly string _inkCartridgeSN = "062100";

        /// <summary>
        /// Set by every InitializeView call and used by all handlers. Each completed worker run
        /// also calls InitializeView again with this same object.
        /// </summary>
        private PrinterProperties _printerProps;
        /// <summary>
        /// Null until the first InitializeView call and again after OnClose. A null worker tells
        /// InitializeView and button_refresh_Click to build a new one.
        /// </summary>
        private BackgroundWorker _workerThread;
        /// <summary>
        /// Manual-reset and initially signalled, meaning no run is in progress. It is reset before
        /// each RunWorkerAsync and set at the end of workerThread_DoWork, so OnClose can wait for a
        /// run to finish.
        /// </summary>
        private EventWaitHandle _threadEnded = new EventWaitHandle(true, EventResetMode.ManualReset);

        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConcurrentDictionary<ConfigDetails, string> DetailDescription { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public Configuration()
        {
            // Must run first, because the controls created here are what every later member reads
            // and writes.
            InitializeComponent();

            // Keyed by detail kind. The value holds the text shown under that kind in the details
            // panel, and an empty string means the entry is skipped.
            DetailDescription = new ConcurrentDictionary<ConfigDetails, string>();
            // Seeds an empty string for every integer from DriverVersion to Note. This lets
            // RefreshDetailView and the parsers read keys with the indexer without a missing-key
            // exception.
            for (int val = (int)ConfigDetails.DriverVersion; val <= (int)ConfigDetails.Note; val++)
            {
                DetailDescription.GetOrAdd((ConfigDetails)val, "");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="printerProps"></param>
        /// <returns></returns>
        public bool InitializeView(PrinterProperties printerProps)
        {
            // Replaced on each call, so a later call can point the control at a different printer
            // while an existing worker keeps the object it was started with.
            _printerProps = printerProps;

            // Start the worker thread if not already running
            if (_workerThread == null)
            {
                // Check boxes are filled only when a new worker is created, that is on the first
                // call or the first after OnClose. A repeat call from a completed run leaves the
                // user's ticks alone.
                InitOptions();

                // Progress reporting carries the parsed data back to the UI thread, and
                // cancellation support lets OnClose stop the run between queries.
                _workerThread = new BackgroundWorker();
                _workerThread.WorkerReportsProgress = true;
                _workerThread.WorkerSupportsCancellation = true;
                _workerThread.DoWork += new DoWorkEventHandler(workerThread_DoWork);
                _workerThread.ProgressChanged += new ProgressChangedEventHandler(workerThread_ProgressChanged);
                _workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerThread_RunWorkerCompleted);

                // Disabled as in button_refresh_Click, so a refresh cannot start the busy worker
                // again; RunWorkerCompleted or OnClose enables it.
                button_refresh.Enabled = false;
                // Cleared before starting so OnClose's wait blocks until workerThread_DoWork sets
                // it again.
                _threadEnded.Reset();
                // The PrinterProperties travels as the worker argument; workerThread_DoWork skips
                // all queries if it is not a PrinterProperties.
                _workerThread.RunWorkerAsync(printerProps);
            }

            // Initialize media info
            tabPage_laminate.PageVisible = (_printerProps.DeviceConfig.LaminationModule1 || _printerProps.DeviceConfig.LaminationModule2);

            // Preloaded with a default, but the label changes only when GetPropValue returns true.
            // An unmatched type such as the default leaves nothing after the colon.
            RipCardType cardType = RipCardType.AtoE;
            if (_printerProps.RipConfig.GetPropValue(ref cardType))
            {
                string sCardType = "";
                switch (cardType)
                {
                    case RipCardType.PVC:
                        sCardType = Resources.CardHIDTechCardPVC;
                        break;
                    case RipCardType.UltraCard:
                        sCardType = Resources.CardHIDUltraCard;
                        break;
                    case RipCardType.Premium:
                        sCardType = Resources.CardHIDUltraCardPremium;
                        break;
                    case RipCardType.Other:
                        sCardType = Resources.CardOtherCardPVC;
                        break;
                    case RipCardType.PrePrinted:
                        sCardType = Resources.CardPrePrintedCardPVC;
                        break;
                }
                // Keeps the designer caption before the first colon and replaces whatever follows
                // it, so repeated calls do not pile up values. For example, "Card Type: PVC"
                // becomes "Card Type: " plus the new text.
                this.label_cardType.Text = this.label_cardType.Text.Split(':')[0] + ": " + sCardType;
            }

            // Unlike the card type, the return value is ignored. The label is always rewritten,
            // and None or any unlisted size shows an empty value.
            RipCardSize cardSize = RipCardSize.None;
            printerProps.RipConfig.GetPropValue(ref cardSize);
            string sCardSize = "";
            switch (cardSize)
            {
                case RipCardSize.CR80:
                    sCardSize = Resources.FormCR80;
                    break;
                case RipCardSize.CR80AFNOR:
                case RipCardSize.CR80ISO:
                    sCardSize = Resources.FormCR80Magnetic;
                    break;
                case RipCardSize.CR8030MilMax:
                    sCardSize = Resources.FormCR80;
                    break;
                case RipCardSize.CR8030MilMaxAFNOR:
                case RipCardSize.CR8030MilMaxISO:
                case RipCardSize.CR8030MilMaxPerforatedAFNOR:
                case RipCardSize.CR8030MilMaxPerforatedISO:
                    sCardSize = Resources.FormCR80Perforated;
                    break;
                case RipCardSize.CR80SmartAFNOR:
                case RipCardSize.CR80SmartAFNOROversized:
                    sCardSize = Resources.FormCR80SmartAFNOR;
                    break;
                case RipCardSize.CR80SmartISO:
                case RipCardSize.CR80SmartISOOversized:
                    sCardSize = Resources.FormCR80SmartISO;
                    break;
            }
            // Same caption-before-colon rewrite as the card type label.
            this.label_cardSize.Text = this.label_cardSize.Text.Split(':')[0] + ": " + sCardSize;

            string sPgWidth = "", sPgHeight = "";
            // Both values must be read. Each is a string parsed as an integer count of microns.
            if (_printerProps.RipConfig.GetPropValue(RipProps.PageWidth, ref sPgWidth)
                && _printerProps.RipConfig.GetPropValue(RipProps.PageHeight, ref sPgHeight))
            {
                // The user's region picks the units. Height is printed before width in both
                // branches.
                if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                {
                    this.label_pageSize.Text = label_pageSize.Text.Split(':')[0] + ": (" + 
                        PageSetup.MicronsToMillimeters(System.Convert.ToInt32(sPgHeight)) + " x " + 
                        PageSetup.MicronsToMillimeters(System.Convert.ToInt32(sPgWidth)) + " mm)";
                }
                else
                {
                    // Inches are formatted with up to three decimals and no forced leading digit,
                    // so whole values drop their fraction.
                    this.label_pageSize.Text = label_pageSize.Text.Split(':')[0] + ": (" + 
                        PageSetup.MicronsToInches(System.Convert.ToInt32(sPgHeight)).ToString("##.###") + "\" x " + 
                        PageSetup.MicronsToInches(System.Convert.ToInt32(sPgWidth)).ToString("##.###") + "\")";
                }
            }

            // Uses the stored driver version first and falls back to the print spooler only when
            // it is empty. UpdateDriverVersion writes the result back to DeviceConfig.
            this.DetailDescription[ConfigDetails.DriverVersion] = printerProps.DeviceConfig.DriverVersion;
            if (this.DetailDescription[ConfigDetails.DriverVersion].Length == 0)
            {
                UpdateDriverVersion();
            }

            // Runs on every call, so the panel shows whatever DetailDescription holds now,
            // including a note set by a cancelled run.
            RefreshDetailView();

            return true;
        }

        /// <summary>
        /// Copies DeviceConfig's module flags onto the check boxes. A box whose value changes
        /// raises its CheckedChanged handler, which writes the same value back to DeviceConfig.
        /// </summary>
        private void InitOptions()
        {
            // Saved and restored around the updates so that pushing stored values into the check
            // boxes leaves the dirty flag as it was.
            bool bIsDirty = _printerProps.IsDirty;

            // One box stands for both lamination modules. It is ticked if either is fitted, and
            // toggling it sets both to the same value.
            this.checkEdit_lam.Checked = (_printerProps.DeviceConfig.LaminationModule1 || _printerProps.DeviceConfig.LaminationModule2);
            this.checkEdit_flipper.Checked = _printerProps.DeviceConfig.FlipperModule;
            this.checkEdit_mag.Checked = _printerProps.DeviceConfig.MagneticEncoder;
            this.checkEdit_smartCard.Checked = _printerProps.DeviceConfig.iClassEncoder;
            this.checkEdit_flattener.Checked = _printerProps.DeviceConfig.Flattener;

            _printerProps.IsDirty = bIsDirty;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClose(object sender, EventArgs e)
        {
            // Stop worker thread if it's running
            if (_workerThread != null)
            {
                // Detached first so a run that is still finishing cannot update this control's
                // fields or labels after it is closed.
                _workerThread.ProgressChanged -= new ProgressChangedEventHandler(workerThread_ProgressChanged);
                _workerThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(workerThread_RunWorkerCompleted);

                // Only asks for cancellation. workerThread_DoWork checks CancellationPending
                // between reports, so a query already in BidiPrinter.QueryPrinter still runs to
                // its end.
                _workerThread.CancelAsync();
                // Waits at most five seconds for the running query to end. If it times out,
                // closing continues anyway.
                _threadEnded.WaitOne(5 * 1000);
                // Dropping the worker makes the next InitializeView or refresh click build a fresh
                // one and reload the check boxes.
                _workerThread = null;

                button_refresh.Enabled = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void RefreshDetailView()
        {
            // Clears the panel so the details are drawn from scratch each time instead of being
            // added after the old text.
            this.richEdit_details.Text = "";

            // The heading also erases any earlier text. The empty line that follows gives a blank
            // line under it.
            AddLabel(Resources.Details, 11, true, true);
            AddLabel("", 8, false);

            AddLabel(Resources.Driver + ":", 8, true);
            string s = "";

            // Walks the detail kinds in enum order. Each non-empty entry prints one indented line,
            // so the panel order follows the enum order.
            for (int val = (int)ConfigDetails.DriverVersion; val <= (int)ConfigDetails.Note; val++)
            {
                bool bPostLabel = false;

                switch ((ConfigDetails)val)
                {
                    case ConfigDetails.DriverVersion:
                        if (this.DetailDescription[ConfigDetails.DriverVersion].Length > 0)
                        {
                            s = Resources.Version + ": " + this.DetailDescription[ConfigDetails.DriverVersion];
                            bPostLabel = true;
                        }
                        break;

                    // A model value also starts a second heading, so the serial, firmware, count
                    // and code lines that follow appear under it.
                    case ConfigDetails.Model:
                        if (this.DetailDescription[ConfigDetails.Model].Length > 0)
                        {
                            s = Resources.Printer + ":";
                            AddLabel(s, 8, true);

                            s = Resources.Model + ": " + this.DetailDescription[ConfigDetails.Model];
                            bPostLabel = true;
                        }
                        break;

                    case ConfigDetails.SerialNumber:
                        if (this.DetailDescription[ConfigDetails.SerialNumber].Length > 0)
                        {
                            s = Resources.SerialNumber + ": " + this.DetailDescription[ConfigDetails.SerialNumber];
                            bPostLabel = true;
                        }
                        break;

                    case ConfigDetails.Firmware:
                        if (this.DetailDescription[ConfigDetails.Firmware].Length > 0)
                        {
                            s = Resources.Printer + " " + Resources.Firmware + ": " + this.DetailDescription[ConfigDetails.Firmware];
                            bPostLabel = true;
                        }
                        break;

                    case ConfigDetails.CardCount:
                        if (this.DetailDescription[ConfigDetails.CardCount].Length > 0)
                        {
                            s = Resources.CardCount + ": " + this.DetailDescription[ConfigDetails.CardCount];
                            bPostLabel = true;
                        }
                        break;

                    // Status and error descriptions go on their own line. The newline and the five
                    // spaces start them under their label, which is itself indented by the four
                    // spaces added below.
                    case ConfigDetails.StatusCode:
                        if (this.DetailDescription[ConfigDetails.StatusCode].Length > 0)
                        {
                            s = Resources.StatusCode + ":\n     " + this.DetailDescription[ConfigDetails.StatusCode];
                            bPostLabel = true;
                        }
                        break;

                    case ConfigDetails.ErrorCode:
                        if (this.DetailDescription[ConfigDetails.ErrorCode].Length > 0)
                        {
                            s = Resources.ErrorCode + ":\n     " + this.DetailDescription[ConfigDetails.ErrorCode];
                            bPostLabel = true;
                        }
                        break;

                    // The note prints at once in red and unindented, with a blank line before it,
                    // so it skips the shared indented print below.
                    case ConfigDetails.Note:
                        if (this.DetailDescription[ConfigDetails.Note].Length > 0)
                        {
                            s = "\n" + Resources.Note + ": " + this.DetailDescription[ConfigDetails.Note];
                            AddLabel(s, 8, false, false, Color.Red);
                            bPostLabel = false;
                        }
                        break;
                }
                // Set only by cases with a value. s keeps its last value between passes, but it is
                // printed only when the current case set this flag.
                if (bPostLabel)
                {
                    AddLabel("    " + s, 8, false);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strLabel"></param>
        /// <param name="fontSize"></param>
        /// <param name="bBold"></param>
        /// <param name="bErasePrev"></param>
        /// <param name="clr"></param>
        public void AddLabel(string strLabel, int fontSize, bool bBold = false, bool bErasePrev = false, Color clr = new Color())
        {
            // Starts from the control's font size before any insertion. The final size is applied
            // afterwards to the new range only.
            richEdit_details.Document.DefaultCharacterProperties.FontSize = richEdit_details.Font.Size;

            // Erasing happens before the caret position is read, so the new text starts at the top
            // of the panel.
            if (bErasePrev)
            {
                this.richEdit_details.Text = "";
            }
            // The caret's offset before inserting marks where this label begins. It is used below
            // to format just these characters.
            int startPos = richEdit_details.Document.CaretPosition.ToInt();
            int length = strLabel.Length;
            richEdit_details.Document.DefaultCharacterProperties.FontSize = richEdit_details.Font.Size;
            // Text is inserted at the caret, while the newline is appended at the document end.
            // The two meet because labels are always added at the end.
            richEdit_details.Document.InsertText(richEdit_details.Document.CaretPosition, strLabel);
            richEdit_details.Document.AppendText(Environment.NewLine);

            // Covers only the label's characters. Size, bold and colour are applied to them in one
            // batched update that EndUpdateCharacters closes.
            DevExpress.XtraRichEdit.API.Native.DocumentRange range = this.richEdit_details.Document.CreateRange(this.richEdit_details.Document.CreatePosition(startPos), length);
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = richEdit_details.Document.BeginUpdateCharacters(range);
            cp.FontSize = fontSize;
            cp.Bold = bBold;
            cp.ForeColor = clr;
            this.richEdit_details.Document.EndUpdateCharacters(cp);

            // If the start of the new line lies fully inside the visible area, the content still
            // fits and the vertical scroll bar is hidden; otherwise it is shown. For example, a
            // label placed below the bottom edge makes the bar visible.
            bool bShowScrollBar = false;
            var doc = richEdit_details.Document;
            DevExpress.XtraRichEdit.API.Native.DocumentPosition posDP = doc.CreatePosition(startPos);
            Rectangle caretRectangle = richEdit_details.GetBoundsFromPosition(posDP);
            // An empty rectangle means no bounds are available for that position, so the flag
            // stays false and the scroll bar is shown.
            if (caretRectangle != Rectangle.Empty)
            {
                Rectangle viewBounds = richEdit_details.ViewBounds;
                bShowScrollBar = viewBounds.Contains(caretRectangle.Left, caretRectangle.Top) && viewBounds.Contains(caretRectangle.Right, caretRectangle.Bottom);
            }

            // Re-evaluated after every label, so the last label added decides the scroll bar's
            // final state.
            this.richEdit_details.Options.VerticalScrollbar.Visibility = bShowScrollBar ? DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden : DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Visible;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strLabel"></param>
        /// <param name="bHeader"></param>
        public void AddLabel(string strLabel, bool bHeader = false)
        {
            // Simpler overload with fixed sizes: a 10-point bold header or 8-point plain text, and
            // no colour change.
            int startPos = richEdit_details.Document.CaretPosition.ToInt();
            int length = strLabel.Length;
            richEdit_details.Document.InsertText(richEdit_details.Document.CaretPosition, strLabel);

            DevExpress.XtraRichEdit.API.Native.DocumentRange range = richEdit_details.Document.CreateRange(richEdit_details.Document.CreatePosition(startPos), length);
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = richEdit_details.Document.BeginUpdateCharacters(range);
            cp.FontSize = bHeader ? 10 : 8;
            cp.Bold = bHeader;
            richEdit_details.Document.EndUpdateCharacters(cp);

            // The newline is appended after formatting, so it keeps the default format. A header
            // gets a second newline to leave a blank line under it.
            richEdit_details.Document.AppendText(Environment.NewLine);
            if (bHeader)
            {
                richEdit_details.Document.AppendText(Environment.NewLine);
            }

            bool bShowScrollBar = false;
            var doc = richEdit_details.Document;
            DevExpress.XtraRichEdit.API.Native.DocumentPosition posDP = doc.CreatePosition(startPos);
            Rectangle caretRectangle = richEdit_details.GetBoundsFromPosition(posDP);
            if (caretRectangle != Rectangle.Empty)
            {
                Rectangle viewBounds = richEdit_details.ViewBounds;
                bShowScrollBar = viewBounds.Contains(caretRectangle.Left, caretRectangle.Top) && viewBounds.Contains(caretRectangle.Right, caretRectangle.Bottom);
            }

            this.richEdit_details.Options.VerticalScrollbar.Visibility = bShowScrollBar ? DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden : DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Visible;
        }

        /// <summary>
        /// Each value is sent as the progress percentage to tell workerThread_ProgressChanged which
        /// field to parse from the shared reply.
        /// </summary>
        private enum QueryType
        {
            CardCount = 0,
            StatusCode,
            ErrorCode,
            FwVersion,
            FwVersionLam,
            LamInfo1,
            LamInfo2,
            Model,
            Options,
            RibbonInfo,
            SerialNumber,
            PowerSave
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls. It fetches one printer reply and hands
        /// it to the UI thread once for each field, with parsing done in
        /// workerThread_ProgressChanged.
        /// </summary>
        private void workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            
            // A missing or wrong-typed argument skips all queries. The run then completes without
            // being cancelled and is treated as a success.
            PrinterProperties printerProps = e.Argument as PrinterProperties;
            if (printerProps != null)
            {
                byte[] arInfo = null;

                if (!e.Cancel && !worker.CancellationPending)
                {
                    // The printer is queried only once. An empty reply marks the run cancelled,
                    // which RunWorkerCompleted shows as a no-connection note.
                    arInfo = BidiPrinter.QueryPrinter(printerProps.PrinterName);
                    if (arInfo.Length == 0)
                    {
                        e.Cancel = true;
                    }
                }

                // Each later block repeats the same test before reporting the next field. A
                // cancellation request stops the remaining reports, and a set e.Cancel skips them
                // all.
                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.CardCount, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.StatusCode, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.ErrorCode, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.SerialNumber, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.Model, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.FwVersion, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.RibbonInfo, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                if (!e.Cancel && !worker.CancellationPending)
                {
                    if (arInfo.Length != 0)
                    {
                        worker.ReportProgress((int)QueryType.PowerSave, arInfo);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }

            // Signalled on every exit path of a valid call, including cancellation, so OnClose's
            // wait ends as soon as the run does.
            _threadEnded.Set();
        }

        /// <summary>
        /// Runs on the UI thread. Cancelled mirrors e.Cancel from workerThread_DoWork, which is set
        /// when the printer reply is empty.
        /// </summary>
        private void workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button_refresh.Enabled = true;
            // On a cancelled run, InitializeView sees the existing worker and does not start it
            // again. It only redraws the media labels and details, now with the red no-connection
            // note.
            if (e.Cancelled)
            {
                this.DetailDescription[ConfigDetails.Note] = Resources.NoPrinterConnection;
                InitializeView(_printerProps);
            }
            else
            {
                // Clears a note left by an earlier failed run before redrawing with the freshly
                // parsed values.
                this.DetailDescription[ConfigDetails.Note] = "";
                RefreshDetailView();

                if (OnDeviceConfigChanged != null)
                {
                    OnDeviceConfigChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker was started from it, so the parsers may update
        /// labels directly.
        /// </summary>
        private void workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            byte[] arInfo = e.UserState as byte[];

            if (arInfo != null)
            {
                try
                {
                    // Any exception thrown by a parser, such as a bad number or date, is caught
                    // here. Fields that parser has not yet written keep their old values.
                    switch ((QueryType)e.ProgressPercentage)
                    {
                        case QueryType.CardCount:
                            UpdateCardCount(arInfo);
                            break;

                        case QueryType.StatusCode:
                            UpdateStatusCode(arInfo);
                            break;

                        case QueryType.ErrorCode:
                            UpdateErrorCode(arInfo);
                            break;

                        case QueryType.FwVersion:
                            UpdateFwVersion(arInfo);
                            break;

                        case QueryType.Model:
                            UpdateModelDescription(arInfo);
                            break;

                        case QueryType.Options:
                            InitOptions();
                            break;

                        case QueryType.RibbonInfo:
                            UpdateRibbonInfo(arInfo);
                            break;

                        case QueryType.SerialNumber:
                            UpdateSerialNumber(arInfo);
                            break;

                        case QueryType.PowerSave:
                            UpdatePowerSave(arInfo);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Each parser decodes the reply as UTF-8, splits it on semicolons and uses the first token
        /// that contains its key. For example, a token "CARDS:1234" stores "1234". A missing key
        /// leaves the old value.
        /// </summary>
        private void UpdateCardCount(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            // Contains matches the key anywhere in a token, and Array.Find returns the first
            // matching token.
            string s = Array.Find(sTokens, s1 => s1.Contains("CARDS:"));
            if (s != null)
            {
                // Only the text between the first and second colon is kept, so "CARDS:12:3" would
                // store "12".
                string[] sCount = s.Split(':');
                if (sCount.Count() > 1)
                {
                    this.DetailDescription[ConfigDetails.CardCount] = sCount[1];
                }
            }
        }

        /// <summary>
        /// Turns the numeric STATUS value into a localized description. For example, "STATUS:2"
        /// gives the printing text and "STATUS:99" shows "99".
        /// </summary>
        private void UpdateStatusCode(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            string s = Array.Find(sTokens, s1 => s1.Contains("STATUS:"));
            if (s != null)
            {
                int statusNum = 0;
                string[] sCode = s.Split(':');
                if (sCode.Count() > 1)
                {
                    // Empty, non-numeric and zero values all clear the entry, so RefreshDetailView
                    // omits the status line.
                    if (string.IsNullOrEmpty(sCode[1]))
                    {
                        this.DetailDescription[ConfigDetails.StatusCode] = "";
                        return;
                    }

                    if (!Int32.TryParse(sCode[1], out statusNum))
                    {
                        this.DetailDescription[ConfigDetails.StatusCode] = "";
                        return;
                    }

                    if (statusNum == 0)
                    {
                        this.DetailDescription[ConfigDetails.StatusCode] = "";
                        return;
                    }

                    // Codes 3 and 4 share one description. Any code not listed is shown as its
                    // plain number.
                    switch (statusNum)
                    {
                        case 1: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_preheating_desc; break;
                        case 2: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_printing_desc; break;
                        case 3:
                        case 4:
                            this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_error_desc; break;
                        case 5: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_booting_desc; break;
                        case 6: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_poweroff_desc; break;
                        case 7: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_fwUpgrade_desc; break;
                        case 8: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_printhead_desc; break;
                        case 9: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_cartridge_desc; break;
                        case 10: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_abort_desc; break;
                        case 11: this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_powersave_desc; break;
                        case 12:
                            this.DetailDescription[ConfigDetails.StatusCode] = Resources.Event_encodingsc_desc; break;
                        default:
                            this.DetailDescription[ConfigDetails.StatusCode] = statusNum.ToString(); break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the ERR value to a localized description. Unlike the status code, zero is not
        /// cleared; it falls to the default and shows "0".
        /// </summary>
        private void UpdateErrorCode(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            string s = Array.Find(sTokens, s1 => s1.Contains("ERR:"));
            if (s != null)
            {
                int errNum = 0;
                string[] sCode = s.Split(':');
                if (sCode.Count() > 1)
                {
                    if (string.IsNullOrEmpty(sCode[1]))
                    {
                        this.DetailDescription[ConfigDetails.ErrorCode] = "";
                        return;
                    }
                    if (!Int32.TryParse(sCode[1], out errNum))
                    {
                        this.DetailDescription[ConfigDetails.ErrorCode] = "";
                        return;
                    }

                    // Several codes share a description. Codes between the listed groups, such as
                    // 4 or 20, display as the plain number.
                    switch (errNum)
                    {
                        case 1: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkmissing_desc; break;
                        case 2: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inklow15_desc; break;
                        case 3: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inklow5_desc; break;
                        case 5: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkempty_desc; break;
                        case 7: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_settimeanddate_desc; break;
                        case 8: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_notimeanddate_desc; break;
                        case 9: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_invalidtimeanddate_desc; break;
                        case 10: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkexpire191_desc; break;
                        case 11: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkexpire150_desc; break;
                        case 12: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkexpire166_desc; break;
                        case 13: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkexpire181_desc; break;
                        case 14: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkexpire191_desc; break;
                        case 15: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkmodel_desc; break;
                        case 16: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inksecurity_desc; break;
                        case 17: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_inkguardian_desc; break;
                        case 21: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_cardout_desc; break;
                        case 31: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_topcoveropen_desc; break;
                        case 32: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_sidecoveropen_desc; break;
                        case 33: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 41: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 42: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 43: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 44: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 45: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 51: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 52: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 53: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 54: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;
                        case 55: this.DetailDescription[ConfigDetails.ErrorCode] = Resources.Event_encodingsc_desc; break;

                        default:
                            this.DetailDescription[ConfigDetails.ErrorCode] = errNum.ToString(); break;
                    }
                }
            }
        }
        /// <summary>
        /// Updates the ink labels on the media tab from the PH0 and GID tokens. Parsing continues
        /// only if BasicSetup.ValidateInkCartridge returns true, and it uses the reply text as that
        /// call leaves it.
        /// </summary>
        private void UpdateRibbonInfo(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            if (BasicSetup.ValidateInkCartridge(_printerProps.PrinterName, ref sInfo))
            {
                string[] sTokens = sInfo.Split(';');

                // The PH0 value is a comma list. Token 0 is a type code, tokens 1–3 are levels,
                // and tokens 5 and 6 are dates.
                string s = Array.Find(sTokens, s1 => s1.Contains("PH0:"));
                if (s != null)
                {
                    string[] sRemaining = s.Split(':');
                    if (sRemaining.Count() > 1)
                    {
                        // At least two items are needed to set the type and reset the
                        // remaining-ink label.
                        string[] sInfoTokens = sRemaining[1].Split(',');
                        if (sInfoTokens.Count() > 1)
                        {
                            // Codes 1 and 2 map to the two listed names. Any other number shows
                            // the default, and a non-numeric code throws and is caught by the
                            // progress handler.
                            string sRibbonType = "Unknown";
                            switch (Convert.ToInt32(sInfoTokens[0]))
                            {
                                case 1: sRibbonType = "Tyche"; break;
                                case 2: sRibbonType = "Croma"; break;
                            }
                            this.label_inkType.Text = label_inkType.Text.Split(':')[0] + ": " + sRibbonType;

                            // Reset to unavailable first, so the text stays that way unless the
                            // level check below passes.
                            this.label_inkRemaining.Text = label_inkRemaining.Text.Split(':')[0] + ": " + Resources.Unavailable;
                            string inkInfo = "";
                            // Needs at least five items and a true result from
                            // BasicSetup.ValidateInkLevel.
                            if (sInfoTokens.Count() > 4 && BasicSetup.ValidateInkLevel(_printerProps.PrinterName, ref sInfo, out inkInfo))
                            {
                                // The lowest of the three levels decides the text. For example,
                                // "1,40,8,55,…" gives 8, which is below 10 and shows the
                                // lowest-ink warning; 12 would show the 15% warning; 40 would show
                                // "40%".
                                int inkLevel = new[] { sInfoTokens[1], sInfoTokens[2], sInfoTokens[3] }.Select(int.Parse).ToArray().Min();
                                if (inkLevel < 10)
                                {
                                    this.label_inkRemaining.Text = label_inkRemaining.Text.Split(':')[0] + ": " + Resources.Event_inklow5_desc;
                                }
                                else if (inkLevel < 15)
                                {
                                    this.label_inkRemaining.Text = label_inkRemaining.Text.Split(':')[0] + ": " + Resources.Event_inklow15_desc;
                                }
                                else
                                {
                                    this.label_inkRemaining.Text = label_inkRemaining.Text.Split(':')[0] + ": " + inkLevel + "%";
                                }
                            }
                        }
                        // Checked on its own, so dates are shown whenever seven or more items are
                        // present, even if the level check failed.
                        if (sInfoTokens.Count() > 6)
                        {
                            // Dates arrive as yearMonth with four and two digits, for example
                            // "202403", and are shown as a short month name and year in the
                            // current culture. A badly formed date throws and ends this update.
                            string sPackDate = DateTime.ParseExact(sInfoTokens[5], "yyyyMM", System.Globalization.CultureInfo.CurrentCulture).ToString("MMM-yyyy");
                            label_inkFillDate.Text = label_inkFillDate.Text.Split(':')[0] + ": " + sPackDate;

                            string sInstDate = DateTime.ParseExact(sInfoTokens[6], "yyyyMM", System.Globalization.CultureInfo.CurrentCulture).ToString("MMM-yyyy");
                            label_inkInstallDate.Text = label_inkInstallDate.Text.Split(':')[0] + ": " + sInstDate;
                        }
                    }
                }

                // Searched in the same reply as PH0. The reorder label changes only when the GID
                // value parses as an integer.
                s = Array.Find(sTokens, s1 => s1.Contains("GID:"));
                if (s != null)
                {
                    string[] sRemaining = s.Split(':');
                    int readCount = 0;
                    if (sRemaining.Count() > 1 && int.TryParse(sRemaining[1], out readCount))
                    {
                        // Counts above 1 add a dash and the count padded to three digits, for
                        // example 3 gives "-003". Counts of 1 or less show the prefix alone.
                        if (1 < readCount)
                        {
                            this.label_inkReorder.Text = String.Format("{0}: {1}-{2}", label_inkReorder.Text.Split(':')[0], _inkCartridgeSN, readCount.ToString("D3"));
                        }
                        else
                        {
                            this.label_inkReorder.Text = String.Format("{0}: {1}", label_inkReorder.Text.Split(':')[0], _inkCartridgeSN);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the FW value for display and copies it into DeviceConfig as the firmware version,
        /// always with at least four dot-separated parts.
        /// </summary>
        private void UpdateFwVersion(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            string s = Array.Find(sTokens, s1 => s1.Contains("FW:"));
            if (s != null)
            {
                string[] sFirmware = s.Split(':');
                if (sFirmware.Count() > 1)
                {
                    this.DetailDescription[ConfigDetails.Firmware] = sFirmware[1];

                    // Saved and restored so that recording the version read from the printer
                    // leaves the dirty flag as it was.
                    bool bIsDirty = _printerProps.IsDirty;
                    _printerProps.DeviceConfig.FirmwareVersion = this.DetailDescription[ConfigDetails.Firmware];
                    if (sFirmware[1].Split('.').Count() < 4)
                    {
                        _printerProps.DeviceConfig.FirmwareVersion += ".0";
                    }
                    _printerProps.IsDirty = bIsDirty;
                }
            }
        }

        /// <summary>
        /// Stores the MDL value. A non-empty model also makes RefreshDetailView print the printer
        /// heading.
        /// </summary>
        private void UpdateModelDescription(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            string s = Array.Find(sTokens, s1 => s1.Contains("MDL:"));
            if (s != null)
            {
                string[] sModel = s.Split(':');
                if (sModel.Count() > 1)
                {
                    this.DetailDescription[ConfigDetails.Model] = sModel[1];
                }
            }
        }

        /// <summary>
        /// Stores the SN value for the details panel only. Unlike firmware, it is not copied to
        /// DeviceConfig.
        /// </summary>
        private void UpdateSerialNumber(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            string s = Array.Find(sTokens, s1 => s1.Contains("SN:"));
            if (s != null)
            {
                string[] sSerialNumber = s.Split(':');
                if (sSerialNumber.Count() > 1)
                {
                    this.DetailDescription[ConfigDetails.SerialNumber] = sSerialNumber[1];
                }
            }
        }

        /// <summary>
        /// Reads standby and sleep timeouts from the PSAVE token into DeviceConfig. This is the
        /// only parser that changes device settings without keeping the dirty flag.
        /// </summary>
        private void UpdatePowerSave(byte[] arInfo)
        {
            string sInfo = Encoding.UTF8.GetString(arInfo, 0, arInfo.Length);
            string[] sTokens = sInfo.Split(';');

            string s = Array.Find(sTokens, s1 => s1.Contains("PSAVE:"));
            if (s != null)
            {
                int standby = 0;
                int sleep = 0;
                string[] sPsaveInfo = s.Split(':');

                // Needs a non-empty value with at least four comma items, a non-empty first item,
                // and integers in items 1 and 3.
                if (sPsaveInfo.Count() > 1 && !string.IsNullOrEmpty(sPsaveInfo[1]))
                {
                    string[] sInfoTokens = sPsaveInfo[1].Split(',');
                    // Items 0 and 2 are not read beyond the first being non-empty.
                    if (sInfoTokens.Count() >= 4 && !string.IsNullOrEmpty(sInfoTokens[0])
                        && Int32.TryParse(sInfoTokens[1], out standby) && Int32.TryParse(sInfoTokens[3], out sleep))
                    {
                        // A negative value disables the mode and keeps the stored minutes. For
                        // example, "a,10,b,-1" enables standby at 10 minutes and disables sleep,
                        // leaving SleepMinutes unchanged.
                        _printerProps.DeviceConfig.StandbyEnabled = (standby < 0 ? false : true);
                        if (standby > -1)
                            _printerProps.DeviceConfig.StandbyMinutes = standby;
                        _printerProps.DeviceConfig.SleepEnabled = (sleep < 0 ? false : true);
                        if (sleep > -1)
                            _printerProps.DeviceConfig.SleepMinutes = sleep;
                    }
                }
            }
        }

        /// <summary>
        /// Managed copy of the spooler's level-6 driver record. The fields must stay in this order
        /// and with these types for Marshal.PtrToStructure to read the buffer correctly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DRIVER_INFO_6
        {
            public uint cVersion;
            [MarshalAs(UnmanagedType.LPTStr)] public string pName;
            public String pEnvironment;
            [MarshalAs(UnmanagedType.LPTStr)] public string pDriverPath;
            [MarshalAs(UnmanagedType.LPTStr)] public string pDataFile;
            [MarshalAs(UnmanagedType.LPTStr)] public string pConfigFile;
            [MarshalAs(UnmanagedType.LPTStr)] public string pHelpFile;
            [MarshalAs(UnmanagedType.LPTStr)] public string pDependentFiles;
            [MarshalAs(UnmanagedType.LPTStr)] public string pMonitorName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pDefaultDataType;
            [MarshalAs(UnmanagedType.LPTStr)] public string pszzPreviousNames;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftDriverDate;
            /// <summary>
            /// Packs four 16-bit version parts, most significant first; UpdateDriverVersion splits
            /// them.
            /// </summary>
            public ulong dwlDriverVersion;
            [MarshalAs(UnmanagedType.LPTStr)] public string pszMfgName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pszOEMUrl;
            [MarshalAs(UnmanagedType.LPTStr)] public string pszHardwareID;
            [MarshalAs(UnmanagedType.LPTStr)] public string pszProvider;
        }

        /// <summary>
        /// Returns zero on failure. SetLastError lets the caller read the Win32 error right after
        /// the call.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern int ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// The buffer must be big enough for level-6 data, including the strings it points to. The
        /// size is learned with a first call that passes no buffer.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetPrinterDriver(IntPtr hPrinter, IntPtr pEnvironment, int dwLevel, IntPtr pDriverInfo, int cbBuf, out int cbNeeded);

        /// <summary>
        /// Reads the installed driver's version from the spooler and stores it as four dotted
        /// numbers in both DetailDescription and DeviceConfig. If any step fails, the entry stays
        /// empty.
        /// </summary>
        private void UpdateDriverVersion()
        {
            IntPtr hPrinter;
            // If the printer cannot be opened, the method returns without a handle to close.
            if (OpenPrinter(_printerProps.PrinterName, out hPrinter, IntPtr.Zero) == 0)
            {
                int errorCode = Marshal.GetLastWin32Error();
                return;
            }

            try
            {
                // when we call to get this object with 0 buffer size, we are going to receive an error code for insufficient buffer size, and the needed count will be got
                int returnCode = 0;     // unneeded 
                int cbNeeded = 0;

                // First call with no buffer only to obtain cbNeeded.
                bool isSucceeded = GetPrinterDriver(hPrinter, IntPtr.Zero, 6, IntPtr.Zero, 0, out cbNeeded);
                int nLastError = Marshal.GetLastWin32Error();

                if ((isSucceeded == true) || (nLastError == 122/*ERROR_INSUFFICIENT_BUFFER*/ ))
                {
                    // A zero size means there is nothing to read, so no buffer is allocated.
                    if (cbNeeded != 0)
                    {
                        // 1. we allocate a suitable buffer for this
                        IntPtr pAddr = Marshal.AllocHGlobal(cbNeeded);

                        // 2. now we call again GetPrinterDriver with this buffer. IT IS OUR RESPONSIBLITY TO CLEAN IT UP
                        if (GetPrinterDriver(hPrinter, IntPtr.Zero, 6, pAddr, cbNeeded, out returnCode))
                        {
                            // The strings in the record point inside the buffer, so they are
                            // copied out here, before the buffer is freed below.
                            DRIVER_INFO_6 driverInfo = (DRIVER_INFO_6)Marshal.PtrToStructure(pAddr, typeof(DRIVER_INFO_6));

                            int verLowPart = (int)driverInfo.dwlDriverVersion;
                            int verHighPart = (int)(driverInfo.dwlDriverVersion >> 32);
                            ushort verWord0 = (ushort)(verHighPart >> 16);
                            ushort verWord1 = (ushort)(verHighPart & 0x0000FFFF);
                            ushort verWord2 = (ushort)(verLowPart >> 16);
                            ushort verWord3 = (ushort)(verLowPart & 0x0000FFFF);

                            this.DetailDescription[ConfigDetails.DriverVersion] = verWord0 + "." + verWord1 + "." + verWord2 + "." + verWord3;

                            // The dirty flag is kept so that storing a value read from the system
                            // does not count as a user change.
                            bool bIsDirty = _printerProps.IsDirty;
                            _printerProps.DeviceConfig.DriverVersion = this.DetailDescription[ConfigDetails.DriverVersion];
                            _printerProps.IsDirty = bIsDirty;
                        }

                        // 3. free it up
                        Marshal.FreeHGlobal(pAddr);
                    }
                }
            }
            catch (Exception e)
            {
            }
            // Runs after both success and a caught exception, so the handle opened above is always
            // released once it was obtained.
            ClosePrinter(hPrinter);
        }

        /// <summary>
        /// The button stays disabled until RunWorkerCompleted or OnClose enables it again.
        /// </summary>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            this.button_refresh.Enabled = false;

            // After OnClose the worker is gone, so InitializeView builds and starts a new one and
            // reloads the check boxes. Otherwise the existing worker is simply run again.
            if (_workerThread == null)
            {
                InitializeView(_printerProps);
            }
            else
            {
                // Start async worker thread to update printer configuration
                _threadEnded.Reset();
                _workerThread.RunWorkerAsync(_printerProps);
            }
        }

        /// <summary>
        /// Writes the flipper flag. Turning it off also switches off all three duplex printing
        /// settings and split ribbon, since those depend on the module.
        /// </summary>
        private void checkEdit_flipper_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.DeviceConfig.FlipperModule = this.checkEdit_flipper.Checked;
            if (_printerProps.DeviceConfig.FlipperModule == false)
            {
                _printerProps.RipConfig.SetPropValue(RipProps.DuplexPrinting, Convert.ToString(false));
                _printerProps.RipConfig.SetPropValue(RipProps.DuplexPrinting2, Convert.ToString(false));
                _printerProps.RipConfig.SetPropValue(RipProps.DuplexPrintingMono, Convert.ToString(false));
                _printerProps.SplitRibbon = false;
            }

            if (_workerThread != null && _threadEnded.WaitOne(0))
            {
                _threadEnded.Set();
            }
        }

        /// <summary>
        /// Writes the flattener flag. Turning it off also switches off the flattener photo control
        /// setting.
        /// </summary>
        private void checkEdit_flattener_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.DeviceConfig.Flattener = this.checkEdit_flattener.Checked;
            if (_printerProps.DeviceConfig.Flattener == false)
            {
                _printerProps.RipConfig.SetPropValue(RipProps.Phot_Control_Flattener, Convert.ToString(false));
            }

            if (_workerThread != null && _threadEnded.WaitOne(0))
            {
                _threadEnded.Set();
            }
        }

        /// <summary>
        /// Copies the tick straight into DeviceConfig, with no other settings affected.
        /// </summary>
        private void checkEdit_mag_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.DeviceConfig.MagneticEncoder = this.checkEdit_mag.Checked;
            if (_workerThread != null && _threadEnded.WaitOne(0))
            {
                _threadEnded.Set();
            }
        }

        /// <summary>
        /// Copies the tick into the iClassEncoder flag.
        /// </summary>
        private void checkEdit_smartCard_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.DeviceConfig.iClassEncoder = this.checkEdit_smartCard.Checked;
            if (_workerThread != null && _threadEnded.WaitOne(0))
            {
                _threadEnded.Set();
            }
        }

        /// <summary>
        /// One box drives both lamination module flags. The laminate tab's visibility is
        /// recalculated only on the next InitializeView call.
        /// </summary>
        private void checkEdit_lam_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.DeviceConfig.LaminationModule1 = this.checkEdit_lam.Checked;
            _printerProps.DeviceConfig.LaminationModule2 = this.checkEdit_lam.Checked;
            if (_workerThread != null && _threadEnded.WaitOne(0))
            {
                _threadEnded.Set();
            }
        }

        /// <summary>
        /// Passes the original sender and args through unchanged.
        /// </summary>
        private void richEdit_details_RtfTextChanged(object sender, EventArgs e)
        {
            if (OnRtfTextChanged != null)
            {
                OnRtfTextChanged(sender, e);
            }
        }
    }
}
