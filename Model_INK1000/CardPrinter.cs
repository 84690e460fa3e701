/*
 * Implements a printer-model plugin, exported through MEF, that turns the printer's bidirectional
 * reply text into status and error responses and shows the matching help and prompt dialogs.
 * QueryPrinterStatus and QueryPrinterError each fetch a fresh reply and split it into
 * ';'-separated fields. They read the numeric codes after STATUS: and ERR: and map them through
 * the two static QueryEvent tables to device states, response types and resource string IDs.
 * QueryPrinterStatus refreshes a per-printer cache of the last job name and ID, which
 * QueryPrinterError then reads, and an empty reply counts as offline only while the spooler still
 * holds jobs. Repeated cartridge warnings pass through a per-cartridge cache that PromptUserDlg
 * can mark so the 5% ink warning stops being listed. Configuration is read as JSON from the user's
 * application data folder, falls back to a resource embedded in the assembly, and is written back
 * only when it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Reflection;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.ComponentModel.Composition;
using ModelExtenderPlugin;

namespace Model_INK1000
{
    // Declare this class to be a card printer plugin.
    [Export(typeof(IPrinterModel))]
    [ExportMetadata("DriverName", "INK1000 Card Printer")]
    public class CardPrinter : IPrinterModel
    {
        /// <summary>
        /// Hooks EmbeddedAssemblyLoader.FindAssembly into the application domain's AssemblyResolve
        /// event, so assembly loads the runtime cannot resolve on its own are passed to that
        /// handler; the subscription is made once per constructed instance.
        /// </summary>
        public CardPrinter()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(EmbeddedAssemblyLoader.FindAssembly);
        }
        #region Device Configuration
        /// <summary>
        /// Suffix that replaces ".dll" in the plugin's own file name to form the configuration file
        /// name, so an assembly file X.dll gives X.config. String.Replace changes every ".dll" in
        /// the name, not just the ending.
        /// </summary>
        private readonly string _configFileExt = ".config";

        /// <summary>
        /// Loads and saves the model configuration as JSON. The getter builds a new ModelConfig on
        /// every access, so changes made to a returned object are kept only by assigning it back
        /// through the setter.
        /// </summary>
        public ModelConfig Config
        {
            get
            {
                // Stays null when neither the user file nor the embedded resource exists.
                ModelConfig result = null;
                // Derived from the executing assembly's file name; the setter builds the name the
                // same way, so reading and writing refer to the same file.
                string configName = System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location).Replace(".dll", _configFileExt);
                // A file in the user's application data folder takes precedence over the embedded
                // default, so a saved configuration replaces the shipped one entirely rather than
                // merging with it.
                if (System.IO.File.Exists(System.Windows.Forms.Application.UserAppDataPath + "\\" + configName))
                {
                    // Malformed JSON in the user file makes JObject.Parse throw out of the getter;
                    // the embedded default is not tried in that case.
                    JObject json_Config = JObject.Parse(System.IO.File.ReadAllText(System.Windows.Forms.Application.UserAppDataPath + "\\" + configName));
                    result = (ModelConfig)json_Config.ToObject(typeof(ModelConfig));
                }
                else
                {
                    // Manifest resource name built from the namespace plus the Json folder, e.g.
                    // Model_INK1000.Json.X.config for an assembly file X.dll.
                    string configResource = typeof(CardPrinter).Namespace + ".Json." + configName;
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(configResource))
                    {
                        // GetManifestResourceStream gives null when no resource has that name; the
                        // result then stays null.
                        if (stream != null)
                        {
                            JObject json_Config = JObject.Parse(new StreamReader(stream).ReadToEnd());
                            result = (ModelConfig)json_Config.ToObject(typeof(ModelConfig));
                        }
                    }
                }
                return result;
            }
            set
            {
                // Round-trips the value through a JObject to check that it converts back to
                // ModelConfig before anything is written.
                JObject json = (JObject)JToken.FromObject(value);
                if ((null == json) || (null == json.ToObject(typeof(ModelConfig))))
                    throw new System.ArgumentException("Invalid  ModelExtenderPlugin.ModelConfig format");

                // Compares against what the getter currently returns, which is the user file if
                // present or the embedded default otherwise; assigning a value equal to the
                // shipped default therefore writes no user file, and only a real change creates or
                // overwrites it.
                if (!JToken.DeepEquals((JObject)JToken.FromObject(Config), json))
                {
                    string configName = System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location).Replace(".dll", _configFileExt);
                    // File.CreateText truncates an existing file, so the whole configuration is
                    // rewritten with the serializer's default settings.
                    using (StreamWriter streamWriter = File.CreateText(System.Windows.Forms.Application.UserAppDataPath + "\\" + configName))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(streamWriter, value);
                    }
                }
            }
        }
        #endregion

        #region Predefined Device Status
        // Return status values from QueryPrinter()
        const int _statusIdle = 0; // Printer ready
        const int _statusPreheating = 1;
        const int _statusPrinting = 2;
        const int _statusMediaJam = 3;
        const int _statusMediaMissing = 4;
        const int _statusBooting = 5;
        const int _statusShuttingDown = 6;
        const int _statusFwUpdate = 7;
        const int _statusServicing = 8;
        const int _statusChangeInk = 9;
        const int _statusCancelPrint = 10;
        const int _statusPowerSave = 11;
        const int _statusEncodingSC = 12;
        /// <summary>
        /// Besides being read directly, this value is produced by QueryPrinterStatus adding
        /// _errorHeating to the ready code when the reply also carries a blocking error: 0 + 100 =
        /// 100.
        /// </summary>
        const int _statusError = 100;
        /// <summary>
        /// Shares the value 101 with _errorOffline, which is why QueryPrinterStatus can find the
        /// offline row of this table using _errorOffline.
        /// </summary>
        const int _statusOffline = 101;
        /// <summary>
        /// Status table searched with FirstOrDefault on DeviceID; each code appears once. The
        /// second argument is the string ID used to build resource keys such as Event_ready_desc in
        /// GetStatusString, and several codes share one ID (3, 4 and 100 all use error), so they
        /// show the same text. The DeviceStatus column is what QueryPrinterStatus hands back to its
        /// caller.
        /// </summary>
        readonly static List<QueryEvent> _lstDeviceStatus = new List<QueryEvent>()
        {
            new QueryEvent(_statusIdle,          "ready",         DeviceStatus.Ready,   "READY"),
            new QueryEvent(_statusPreheating,    "preheating",    DeviceStatus.Busy,    "pre-heating"),
            new QueryEvent(_statusPrinting,      "printing",      DeviceStatus.Busy,    "printing"),
            new QueryEvent(_statusMediaJam,      "error",         DeviceStatus.Error,   "Media-jam"),
            new QueryEvent(_statusMediaMissing,  "error",         DeviceStatus.Error,   "Media-missing"),
            new QueryEvent(_statusBooting,       "booting",       DeviceStatus.Busy,    "booting"),
            new QueryEvent(_statusShuttingDown,  "poweroff",      DeviceStatus.Busy,    "shutting-down"),
            new QueryEvent(_statusFwUpdate,      "fwUpgrade",     DeviceStatus.Busy,    "fw-flashing"),
            new QueryEvent(_statusServicing,     "printhead",     DeviceStatus.Busy,    "printhead-servicing"),
            new QueryEvent(_statusChangeInk,     "cartridge",     DeviceStatus.Busy,    "cartridge change"),
            new QueryEvent(_statusCancelPrint,   "abort",         DeviceStatus.Busy,    "printing-aborting"),
            new QueryEvent(_statusPowerSave,     "powersave",     DeviceStatus.Busy,    "power-save"),
            new QueryEvent(_statusEncodingSC,    "encodingsc",    DeviceStatus.Busy,    "encoding-sc"),
            new QueryEvent(_statusError,         "error",         DeviceStatus.Error,   "ERROR"),
            new QueryEvent(_statusOffline,       "offline",       DeviceStatus.Offline, "offline")
        };
        #endregion Predefined device status.

        #region Predefined Device Errors
        // Device Errors
        // INK1000 sends errors through BIDI in 1284 standard format
        const int _errorInkLow15 = 2;
        /// <summary>
        /// The named error codes are the ones this class branches on; the remaining codes appear in
        /// _lstErrors as literals only.
        /// </summary>
        const int _errorInkLow5 = 3;
        const int _errorDateTime = 8;
        const int _errorInkExpire150 = 11;
        const int _errorInkExpire166 = 12;
        const int _errorInkExpire181 = 13;
        /// <summary>
        /// 100 and 101 are also added by QueryPrinterError itself, for pre-heating and for an empty
        /// reply while jobs are still spooled.
        /// </summary>
        const int _errorHeating = 100;
        const int _errorOffline = 101;
        /// <summary>
        /// Error table keyed by the codes in the reply's ERR list. The ResponseType column drives
        /// behaviour: only NotReady codes make IsPrinterError true and can turn a ready status into
        /// ERROR, while the ink warning codes 2, 3, 11, 12 and 13 pass through ErrorCodeException
        /// so repeats can be hidden. The string ID forms the resource keys read by GetErrorString.
        /// </summary>
        readonly static List<QueryEvent> _lstErrors = new List<QueryEvent>()
        {
            new QueryEvent(1,                 "inkmissing",        ResponseType.NotResponding, "Ink Cartridge Missing"),
            new QueryEvent(_errorInkLow15,    "inklow15",          ResponseType.Warning,       "Ink Cartridge low (<15% ink)"),
            new QueryEvent(_errorInkLow5,     "inklow5",           ResponseType.NotResponding, "Ink Cartridge almost empty (<5% ink)"),
            new QueryEvent(5,                 "inkempty",          ResponseType.NotResponding, "Cartridge deactivated, empty"),
            new QueryEvent(7,                 "settimeanddate",    ResponseType.NotReady,      "Check PC Time and Date Settings (Current Date < 01 Jun2018)"),
            new QueryEvent(_errorDateTime,    "notimeanddate",     ResponseType.NotReady,      "Check PC Time and Date Settings(Bidirectional is turned off and no date is available)"),
            new QueryEvent(9,                 "invalidtimeanddate",ResponseType.NotReady,      "Check PC Time and Date Settings(Delta date < 0)"),
            new QueryEvent(10,                "inkexpired",        ResponseType.NotResponding, "Cartridge Life Exceeded(First Installation and Delta Date > Cartridge Stock Life)"),
            new QueryEvent(_errorInkExpire150, "inkexpire150",     ResponseType.Warning,       "Ink Cartridge Expiration Soon(<=150 days)"),
            new QueryEvent(_errorInkExpire166, "inkexpire166",     ResponseType.Warning,       "Ink Cartridge Expiration Soon(<=166 days)"),
            new QueryEvent(_errorInkExpire181, "inkexpire181",     ResponseType.Warning,       "Ink Cartridge Expiration Soon(<=181 days)"),
            new QueryEvent(14,                "inkexpire191",      ResponseType.NotResponding, "Ink Cartridge Expired(<= 191 days)"),
            new QueryEvent(15,                "inkmodel",          ResponseType.NotReady,      "Model compatibility mismatch between printer and cartridge"),
            new QueryEvent(16,                "inksecurity",       ResponseType.NotReady,      "Security checksum mismatch between printer and cartridge"),
            new QueryEvent(17,                "inkguardian",       ResponseType.NotReady,      "Guardian ID mismatch"),
            new QueryEvent(21,                "cardout",           ResponseType.NotReady,      "Out of cards or misfeed"),
            new QueryEvent(31,                "topcoveropen",      ResponseType.Info,          "Top Cover Open"),
            new QueryEvent(32,                "sidecoveropen",     ResponseType.Info,          "Side Cover Open"),
            new QueryEvent(33,                "frontcoveropen",    ResponseType.Info,          "Front Cover Open"),
            new QueryEvent(41,                "cardjam",           ResponseType.NotReady,      "Card jam"),
            new QueryEvent(42,                "reseterror",        ResponseType.NotReady,      "Picking reset error"),
            new QueryEvent(43,                "noeject",           ResponseType.NotReady,      "Card is not ejected"),
            new QueryEvent(44,                "nocard",            ResponseType.NotReady,      "Card is not detected"),
            new QueryEvent(45,                "pickerror",         ResponseType.NotReady,      "Picking error"),
            new QueryEvent(51,                "homeerror",         ResponseType.NotReady,      "Carriage homing error"),
            new QueryEvent(52,                "carriagejam",       ResponseType.NotReady,      "Carriage jam error"),
            new QueryEvent(53,                "trayjam",           ResponseType.NotReady,      "Tray jam error, or Tray homing error"),
            new QueryEvent(54,                "temperror",         ResponseType.NotReady,      "Cannot reach temperature"),
            new QueryEvent(55,                "vocerror",          ResponseType.NotReady,      "VOC function not working"),
            new QueryEvent(_errorHeating,     "preheating",        ResponseType.Warning,       "pre-heating"),
            new QueryEvent(_errorOffline,     "offline",           ResponseType.Warning,       "offline")
        };

        #endregion Predefined Device Errors
        #region Printer Support Dialogs
        /// <summary>
        /// Cache of cartridge warnings, one entry per printer name plus cartridge install and fill
        /// dates, kept for the life of this instance; entries are added and updated but not removed
        /// in this class.
        /// </summary>
        private List<InkWarning> _lstInkWarning = new List<InkWarning>();

        /// <summary>
        /// Returns true when an error code should be left out of QueryPrinterError's list. Only the
        /// low-ink codes 2 and 3 and the expiration codes 11, 12 and 13 can return true; any other
        /// code returns false. The first report for a cartridge and any change of its code are let
        /// through, and unchanged repeats are hidden. Example: ERR:2 shows, ERR:2 again hides, then
        /// ERR:3 shows, and a further ERR:3 returns that entry's DoNotShow.
        /// </summary>
        public bool ErrorCodeException(string strPrinterName, int nError, string str1284)
        {
            bool retVal = false;
            InkWarning inkWarning = null;
            switch (nError)
            {
                case _errorInkLow15:
                case _errorInkLow5:
                    // Built from the full reply text; its InstallDate and FillDate are what
                    // identify the cartridge in the lookup below.
                    inkWarning = new InkWarning(str1284);
                    inkWarning.PrinterName = strPrinterName;
                    // InkLevel stores the error code itself (2 or 3), not a percentage.
                    inkWarning.InkLevel = nError;
                    break;
                case _errorInkExpire150:
                case _errorInkExpire166:
                case _errorInkExpire181:
                    inkWarning = new InkWarning(str1284);
                    inkWarning.PrinterName = strPrinterName;
                    // Likewise Expiration stores the code 11, 12 or 13.
                    inkWarning.Expiration = nError;
                    break;
            }
            if (null != inkWarning)
            {
                // A different install or fill date yields a new entry, so a freshly installed
                // cartridge starts with its warnings shown again.
                InkWarning knownWarning = _lstInkWarning.FirstOrDefault(x => x.PrinterName == inkWarning.PrinterName        // same printer
                                                                          && x.InstallDate == inkWarning.InstallDate       // same ink install date
                                                                          && x.FillDate == inkWarning.FillDate);           // same ink fill date
                // A code sets only its own field; the entry's other field is kept, so a low-ink and
                // an expiration code in the same reply do not reset each other.
                if (null != knownWarning && 0 == inkWarning.InkLevel)
                    inkWarning.InkLevel = knownWarning.InkLevel;
                if (null != knownWarning && 0 == inkWarning.Expiration)
                    inkWarning.Expiration = knownWarning.Expiration;
                if (null == knownWarning)
                {
                    // First sighting: stored and reported, since retVal stays false.
                    _lstInkWarning.Add(inkWarning);
                }
                else if ((knownWarning.InkLevel != inkWarning.InkLevel) || (knownWarning.Expiration != inkWarning.Expiration))  // NOT same ink % OR new expiration
                {
                    // Changed code: the stored entry is updated in place and the warning is
                    // reported again; its DoNotShow flag is left as it was.
                    knownWarning.InkLevel = inkWarning.InkLevel;
                    knownWarning.Expiration = inkWarning.Expiration;
                }
                else
                {
                    // Unchanged repeat: a 5% warning is hidden only if the user opted out through
                    // PromptUserDlg, while repeats of 2, 11, 12 and 13 are hidden.
                    if (_errorInkLow5 == nError)
                        retVal = knownWarning.DoNotShow;
                    else
                        retVal = true;
                }
            }
            return retVal;
        }

        #endregion Printer Support Dialogs
        #region IPrinterModel API

        /// <summary>
        /// Last job name and ID per printer name. QueryPrinterStatus refreshes it and
        /// QueryPrinterError only reads it, so error responses carry job ID 0 until a status query
        /// has stored a pair for that printer.
        /// </summary>
        private Dictionary<string, Tuple<string, UInt32>> _printJobNameAndID = new Dictionary<string, Tuple<string, UInt32>>();

        /// <summary>
        /// Cancels one spooled job through System.Printing and then sends a query to the printer;
        /// returns 0 on success and -5 if any step throws.
        /// </summary>
        public int CancelPrintJob(string strPrinterName, int nJobID, string strUserID)
        {
            int retVal = 0;
            try
            {
                // The parameterless PrintServer refers to the local print server.
                using (System.Printing.PrintServer localPrintServer = new System.Printing.PrintServer())
                {
                    // Retrieving collection of local printer on user machine
                    using (System.Printing.PrintQueue localPrinterQ = new System.Printing.PrintQueue(localPrintServer,
                                                                                                     strPrinterName,
                                                                                                     System.Printing.PrintSystemDesiredAccess.AdministratePrinter))
                    {
                        // Only the job nJobID is removed; removing another user's job needs
                        // administrator access to the printer.
                        localPrinterQ.GetJob(nJobID).Cancel();
                    }
                }
                byte[] resultBytes = new byte[] { };
                // An empty bidi query is sent after the job is removed. Any exception from the
                // removal or this query is returned as -5.
                INK1000.DriverUI.dvm.BidiPrinter.QueryPrinter(strPrinterName, resultBytes, false);
            }
            catch (Exception)
            {
                retVal = -5; // CancelPrintJob Failed
            }
            return retVal;
        }

        /// <summary>
        /// Reports one device status for the printer. Returns 0 when a status entry was produced or
        /// the STATUS value is empty, -2 when the printer gave no reply and the spooler holds no
        /// jobs, and -4 for a STATUS value that is not an integer; it stays -3 when the reply has
        /// no STATUS field.
        /// </summary>
        public int QueryPrinterStatus(string strPrinterName, out ModelExtenderPlugin.DeviceStatus eDevStatus, out List<QueryResponse> lstJobStatus)
        {
            // Get updated JID, Job Name if exists. Otherwise it was done printing so cached copy makes sense.
            int retVal = -3; // Unknown QueryPrinterStatus Failure
            // Defaults used when neither the job lookup nor the cache has anything for this
            // printer.
            string strJobName = "NA"; UInt32 nLastJobID = 0;
            Tuple<string, UInt32> cachedJobNameID;
            // Fresh job details replace the cached pair; when the lookup fails, the last cached
            // pair is reported instead.
            if (JobInfo.getJobInfo(strPrinterName, out strJobName, out nLastJobID))
            {
                if (_printJobNameAndID.TryGetValue(strPrinterName, out cachedJobNameID))
                {
                    _printJobNameAndID[strPrinterName] = new Tuple<string, UInt32>(strJobName, nLastJobID);
                }
                else
                {
                    _printJobNameAndID.Add(strPrinterName, new Tuple<string, UInt32>(strJobName, nLastJobID));
                }
            }
            else if (_printJobNameAndID.TryGetValue(strPrinterName, out cachedJobNameID))
            {
                strJobName = cachedJobNameID.Item1; nLastJobID = cachedJobNameID.Item2;
            }

            // Both out values are set before any return path; eDevStatus keeps its default unless
            // a known status code is found.
            eDevStatus = default(DeviceStatus); lstJobStatus = new List<QueryResponse>();
            byte[] bidiReply = INK1000.DriverUI.dvm.BidiPrinter.QueryPrinter(strPrinterName);
            // No reply from the printer. If jobs are still queued the printer is reported offline
            // (code 101) against the last known job; otherwise -2 tells the caller there is
            // nothing to report.
            if (0 >= bidiReply.Length)
            {
                if (0 < GetSpoolerJobCount(strPrinterName))
                {
                    // _errorOffline equals _statusOffline (101), so this finds the offline row of
                    // the status table; eDevStatus is not changed on this path.
                    QueryEvent queryEvent = _lstDeviceStatus.FirstOrDefault(x => x.DeviceID == _errorOffline);
                    if (queryEvent != null)
                        lstJobStatus.Add(new QueryResponse((int)nLastJobID, strJobName, _errorOffline, queryEvent.Response));
                    retVal = 0;
                }
                else
                    retVal = -2; // Spooler Job Not Found
            }
            else
            {
                // The reply is treated as UTF-8 text of ';'-separated fields, and Array.Find below
                // takes the first field that contains STATUS: anywhere in it.
                string s1284 = Encoding.UTF8.GetString(bidiReply, 0, bidiReply.Length);

                // Get Status
                string statString = Array.Find(s1284.Split(new char[] { ';' }), s => s.Contains("STATUS:"));
                if (statString != null)
                {
                    int stat = 0;
                    // tokens[1] is the text between the first and second colon, so STATUS:2 gives
                    // "2"; Contains guarantees a colon, hence at least two tokens.
                    string[] tokens = statString.Split(new char[] { ':' });
                    if (1 < tokens.Count())
                    {
                        // An empty value counts as success with no response entry and the default
                        // device status.
                        if (String.IsNullOrEmpty(tokens[1]))
                        {
                            retVal = 0;
                        }
                        else if (!int.TryParse(tokens[1], out stat))
                        {
                            retVal = -4; // QueryPrinterStatus Failure
                        }
                        else
                        {
                            // Escalation example: the reply STATUS:0;ERR:41 has ready status plus
                            // card jam 41, which is NotReady, so stat becomes 0 + 100 = 100 and
                            // the ERROR row with DeviceStatus.Error is used. Warning codes such as
                            // ERR:2 do not escalate.
                            ResponseType userResponse = default(ResponseType);
                            // A ready printer that reports a blocking error is reported as ERROR.
                            if ((stat == _statusIdle) && IsPrinterError(s1284))
                            {
                                // If error 8 is anywhere in the list, the escalation is skipped
                                // even when other NotReady codes are present, so STATUS:0;ERR:8,41
                                // stays ready.
                                if (!IsErrorDateTime(s1284)) // EXCEPTION: Ignore this error until SendData to prevent a spike of print jobs to fail.
                                    stat += _errorHeating;
                            }
                            QueryEvent queryEvent = _lstDeviceStatus.FirstOrDefault(x => x.DeviceID == stat);
                            if (null == queryEvent)
                            {
                                retVal = -4; // QueryPrinterStatus Failure
                            }
                            else
                            {
                                eDevStatus = queryEvent.DevStatus;
                                userResponse = queryEvent.Response;
                            }
                            // The UInt32 job ID is cast to int for QueryResponse, and the name
                            // slot carries the job name here.
                            lstJobStatus.Add(new QueryResponse((int)nLastJobID, strJobName, stat, userResponse));
                            retVal = 0;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Lists the printer's current errors as QueryResponse entries. Returns 0 when the reply
        /// was handled, including the filtered cases that leave the list empty; -2 for no reply and
        /// no queued jobs; and -4 when a code is not an integer or not in _lstErrors. It stays -3
        /// when the reply has no ERR field.
        /// </summary>
        public int QueryPrinterError(string strPrinterName, out List<QueryResponse> lstResponse)
        {
            int retVal = -3; // Unknown QueryPrinterError Failure
            UInt32 nLastJobID = 0;
            lstResponse = new List<QueryResponse>();
            Tuple<string, UInt32> cachedJobNameID;
            // Only the cached job ID is used here; this method never refreshes the cache.
            if (_printJobNameAndID.TryGetValue(strPrinterName, out cachedJobNameID))
            {
                string strJobName = cachedJobNameID.Item1; nLastJobID = cachedJobNameID.Item2;
            }

            byte[] bidiReply = INK1000.DriverUI.dvm.BidiPrinter.QueryPrinter(strPrinterName);
            if (0 >= bidiReply.Length)
            {
                if (0 < GetSpoolerJobCount(strPrinterName))
                {
                    QueryEvent queryEvent = _lstErrors.FirstOrDefault(x => x.DeviceID == _errorOffline);
                    if (queryEvent != null)
                        lstResponse.Add(new QueryResponse((int)nLastJobID, strPrinterName, _errorOffline, queryEvent.Response));
                    retVal = 0;
                }
                else
                    retVal = -2; // Spooler Job Not Found
            }
            else
            {
                string s1284 = Encoding.UTF8.GetString(bidiReply, 0, bidiReply.Length);

                // Filter
                // 1. Booting is not an error and is handled in the status of the printer section
                // 2. InkStatus is handled by StockError callback
                if (IsStatusBooting(s1284))
                {
                    retVal = 0; // skip Booting print
                }
                else if (IsStatusReplacingInk(s1284))
                {
                    retVal = 0; // skip Ink Change print
                }
                else if (IsErrorDateTime(s1284))
                {
                    retVal = 0; // EXCEPTION: Ignore this error until SendData to prevent a spike of print jobs to fail.
                }
                else
                {
                    // Get Errors
                    if (IsStatusPreheating(s1284))
                    {
                        QueryEvent queryEvent = _lstErrors.FirstOrDefault(x => x.DeviceID == _errorHeating);
                        if (queryEvent != null)
                            lstResponse.Add(new QueryResponse((int)nLastJobID, strPrinterName, _errorHeating, queryEvent.Response));
                    }
                    // Get Status
                    string errString = Array.Find(s1284.Split(new char[] { ';' }), s => s.Contains("ERR:"));
                    if (errString != null)
                    {
                        int err = 0;
                        string[] tokens = errString.Split(new char[] { ':' });
                        if (1 < tokens.Count())
                        {
                            if (String.IsNullOrEmpty(tokens[1]))
                            {
                                retVal = 0;
                            }
                            else
                            {
                                // Codes are handled in order; a bad or unknown code stops the loop
                                // with -4 but keeps entries already added. Example: ERR:41,999
                                // adds card jam 41, then returns -4 at 999.
                                foreach (string text in tokens[1].Split(',')) // Driver can send mulitple errors
                                {
                                    if (!int.TryParse(text, out err))
                                    {
                                        retVal = -4; // QueryPrinterError Failure
                                        break;
                                    }
                                    else
                                    {
                                        ResponseType userResponse = default(ResponseType);
                                        QueryEvent queryEvent = _lstErrors.FirstOrDefault(x => x.DeviceID == err);
                                        if (null == queryEvent)
                                        {
                                            retVal = -4; // QueryPrinterError Failure
                                            break;
                                        }
                                        else
                                        {
                                            userResponse = queryEvent.Response;
                                        }
                                        // Every parsed code goes through ErrorCodeException; only
                                        // the ink codes can be filtered there, and the call also
                                        // records them in the ink warning cache.
                                        if (!ErrorCodeException(strPrinterName, err, s1284)) // ink warnings are handled by Error PopUp
                                            lstResponse.Add(new QueryResponse((int)nLastJobID, strPrinterName, err, userResponse));
                                        // Set after each code, so a later failure in the same list
                                        // overrides it with -4.
                                        retVal = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Opens the driver's help file for an error code listed in _lstErrors. The code only
        /// decides whether help is shown, since the file opens at its table of contents rather than
        /// at a topic for that code. Returns 0 when help was shown, and -1 for an unknown code, a
        /// missing registry key or value, or any exception.
        /// </summary>
        public int ShowHelpTopic(System.Windows.Forms.Form parent, int nDeviceID)
        {
            int retVal = -1; // unknown error
            string helpKeyName = "HelpFile";
            QueryEvent queryEvent = _lstErrors.FirstOrDefault(x => x.DeviceID == nDeviceID);
            if (queryEvent != null)
            {
                try
                {
                    // The UI culture's two-letter language picks the registry value that names the
                    // localized help file; any other language falls back to the English value.
                    switch (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                    {
                        case "ar": helpKeyName = "HelpFile_AR"; break;
                        case "de": helpKeyName = "HelpFile_DE"; break;
                        case "fr": helpKeyName = "HelpFile_FR"; break;
                        case "hi": helpKeyName = "HelpFile_HI"; break;
                        case "id": helpKeyName = "HelpFile_ID"; break;
                        case "it": helpKeyName = "HelpFile_IT"; break;
                        case "ja": helpKeyName = "HelpFile_JA"; break;
                        case "ko": helpKeyName = "HelpFile_KO"; break;
                        case "pl": helpKeyName = "HelpFile_PL"; break;
                        case "pt": helpKeyName = "HelpFile_PT"; break;
                        case "ru": helpKeyName = "HelpFile_RU"; break;
                        case "zh": helpKeyName = "HelpFile_ZH"; break;
                        default: helpKeyName = "HelpFile_EN"; break;
                    }
                    // Prepare Help Topic file
                    using (Microsoft.Win32.RegistryKey helpFile = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\QuaroFen\\Drivers\\INK1000 Card Printer"))
                    {
                        // OpenSubKey returns null when the driver's key is absent under HKLM,
                        // which leaves -1.
                        if (null != helpFile)
                        {
                            // A value of another registry type makes the cast throw, which the
                            // catch below turns into -1.
                            String helpKeyValue = (String)helpFile.GetValue(helpKeyName);
                            if (null != helpKeyValue)
                            {
                                System.Windows.Forms.Help.ShowHelp(parent, helpKeyValue, System.Windows.Forms.HelpNavigator.TableOfContents);
                                retVal = 0;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Warning - Failed to read installation path from Windows Registry. Driver might have not been installed properly.
                }
            }

            return retVal;
        }
        /// <summary>
        /// No dialog is shown; every call returns -1.
        /// </summary>
        public int ShowEventDlg(System.Windows.Forms.Form parent, string strPrinterName, int nDeviceID)
        {
            int retVal = -1; // unknown error
            return retVal;
        }
        /// <summary>
        /// Shows the modal cartridge dialog for the ink-related codes in the switch and returns its
        /// DialogResult as an int; any other code returns -1 without a dialog.
        /// </summary>
        public int PromptUserDlg(System.Windows.Forms.Form parent, string strPrinterName, int nDeviceID)
        {
            int retVal = -1; // unknown error
            switch (nDeviceID)
            {
                case 1:  // ink missing
                case _errorInkLow5:  // ink low 5%
                case 4:
                case 5:  // ink empty
                case 10: // ink expired
                case 15: // model mismatch
                case 16: // security checksum mismatch
                case 17: // guardian id mismatch
                    LowInk dlg = new LowInk(this, strPrinterName, nDeviceID);
                    // Only the 5% ink warning offers the do-not-prompt checkbox.
                    if (_errorInkLow5 == nDeviceID)
                        dlg.checkEdit_noPrompt.Visible = true;

                    // check DeviceErrors dictionary for string values to display based on nDeviceID.
                    String desc, cause, resolve;
                    // The dialog is shown only when GetErrorString finds the code in _lstErrors;
                    // otherwise retVal stays -1, yet the checkbox is still read and the dialog
                    // disposed.
                    if (GetErrorString(nDeviceID, out desc, out cause, out resolve))
                    {
                        dlg.TopMost = true;
                        dlg.label_desc.Text = desc;
                        retVal = (int)dlg.ShowDialog();
                    }
                    // Ticking the box marks every cached 5% warning for this printer.
                    // ErrorCodeException then returns true for unchanged repeats of code 3, so
                    // QueryPrinterError stops listing it for those cartridges.
                    if (dlg.checkEdit_noPrompt.Checked)
                    {
                        foreach (InkWarning warning in _lstInkWarning.FindAll(x => (x.PrinterName == strPrinterName) &&
                                                                                   (x.InkLevel == _errorInkLow5)))
                        {
                            warning.DoNotShow = true; // Disable any event for Low Ink 5%
                        }
                    }
                    dlg.Dispose();
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Fills description, cause and resolution text for an error code from the assembly
        /// resources. An unknown code gets the general texts with the code appended, e.g. 999 gives
        /// the general description followed by " (999)", and returns false. A known code uses the
        /// keys Event_&lt;StringID&gt;_desc, _cause and _resolve, e.g. Event_cardjam_desc for 41.
        /// </summary>
        public bool GetErrorString(int nError, out string strDesc, out string strCause, out string strResolve)
        {
            bool retVal = false;
            strDesc = Properties.Resources.ResourceManager.GetString("Event_General_desc") + " (" + nError.ToString() + ")";
            strCause = Properties.Resources.ResourceManager.GetString("Event_General_cause");
            strResolve = Properties.Resources.ResourceManager.GetString("Event_General_resolve");
            var queryEvent = _lstErrors.FirstOrDefault(x => x.DeviceID == nError);
            if (queryEvent != null)
            {
                try
                {
                    // ResourceManager.GetString returns null for a missing key, so a known code
                    // can return true with null strings; an exception keeps whatever was already
                    // assigned and returns false.
                    strDesc = Properties.Resources.ResourceManager.GetString("Event_" + queryEvent.StringID + "_desc");
                    strCause = Properties.Resources.ResourceManager.GetString("Event_" + queryEvent.StringID + "_cause");
                    strResolve = Properties.Resources.ResourceManager.GetString("Event_" + queryEvent.StringID + "_resolve");
                    retVal = true;
                }
                catch (Exception) { }
            }

            return retVal;
        }

        /// <summary>
        /// Looks up the status description under the resource key Event_&lt;StringID&gt;_desc, e.g.
        /// Event_printing_desc for status 2; an unknown code gives an empty string and false.
        /// Statuses that share a string ID, such as 3, 4 and 100, get the same text.
        /// </summary>
        public bool GetStatusString(int nStatus, out string strDesc)
        {
            bool retVal = false;
            strDesc = "";
            var queryEvent = _lstDeviceStatus.FirstOrDefault(x => x.DeviceID == nStatus);
            if (queryEvent == null)
            {
                queryEvent = _lstDeviceStatus.FirstOrDefault(x => x.DeviceID == nStatus);
            }
            if (queryEvent != null)
            {
                try
                {
                    strDesc = Properties.Resources.ResourceManager.GetString("Event_" + queryEvent.StringID + "_desc");
                    retVal = true;
                }
                catch (Exception) { }
            }

            return retVal;
        }

        /// <summary>
        /// Every call returns -1 and leaves param unchanged.
        /// </summary>
        public int UserDefined<T>(ref T param, string strRequest)
        {
            int retVal = -1;
            return retVal;
        }

        #endregion

        /// <summary>
        /// True when the ERR list holds a NotReady code before the first entry that is not an
        /// integer or not in _lstErrors. Example: ERR:2,41 is true because 41 is NotReady, while
        /// ERR:999,41 is false because the scan stops at 999. Warning, Info and NotResponding
        /// codes, such as missing cartridge 1, do not count.
        /// </summary>
        public bool IsPrinterError(string str1284)
        {
            bool rv = false;
            string error = Array.Find(str1284.Split(new char[] { ';' }), s => s.Contains("ERR:"));
            if (error != null)
            {
                int err = 0;
                string[] tokens = error.Split(new char[] { ':' });
                if (1 < tokens.Count())
                {
                    if (!String.IsNullOrEmpty(tokens[1]))
                    {
                        foreach (string text in tokens[1].Split(','))
                        {
                            if (!int.TryParse(text, out err))
                            {
                                break;
                            }
                            QueryEvent queryEvent = _lstErrors.FirstOrDefault(x => x.DeviceID == err);
                            if (queryEvent == null)
                            {
                                break;
                            }
                            if (ResponseType.NotReady == queryEvent.Response)
                            {
                                rv = true;
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Parses the STATUS field the same way as QueryPrinterStatus and is true only for booting
        /// (5); a missing, empty or non-integer value gives false.
        /// </summary>
        private bool IsStatusBooting(string str1284)
        {
            bool rv = false;
            string status = Array.Find(str1284.Split(new char[] { ';' }), s => s.Contains("STATUS:"));
            if (status != null)
            {
                int stat = 0;
                string[] tokens = status.Split(new char[] { ':' });
                if (1 < tokens.Count())
                {
                    if (!String.IsNullOrEmpty(tokens[1]))
                    {
                        if (int.TryParse(tokens[1], out stat))
                        {
                            if (_statusBooting == stat)
                            {
                                rv = true;
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Same parse as above, true only for pre-heating (1).
        /// </summary>
        private bool IsStatusPreheating(string str1284)
        {
            bool rv = false;
            string status = Array.Find(str1284.Split(new char[] { ';' }), s => s.Contains("STATUS:"));
            if (status != null)
            {
                int stat = 0;
                string[] tokens = status.Split(new char[] { ':' });
                if (1 < tokens.Count())
                {
                    if (!String.IsNullOrEmpty(tokens[1]))
                    {
                        if (int.TryParse(tokens[1], out stat))
                        {
                            if (_statusPreheating == stat)
                            {
                                rv = true;
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// True for cartridge change (9) and printhead servicing (8); both make QueryPrinterError
        /// report nothing.
        /// </summary>
        private bool IsStatusReplacingInk(string str1284)
        {
            bool rv = false;
            string status = Array.Find(str1284.Split(new char[] { ';' }), s => s.Contains("STATUS:"));
            if (status != null)
            {
                int stat = 0;
                string[] tokens = status.Split(new char[] { ':' });
                if (1 < tokens.Count())
                {
                    if (!String.IsNullOrEmpty(tokens[1]))
                    {
                        if (int.TryParse(tokens[1], out stat))
                        {
                            if ((_statusChangeInk == stat) || (_statusServicing == stat))
                            {
                                rv = true;
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// True only when error 8 appears in the ERR list before any non-integer entry; codes 7 and
        /// 9, which also concern date and time, are not matched. QueryPrinterStatus and
        /// QueryPrinterError use it to skip their error handling while this code is present.
        /// </summary>
        public bool IsErrorDateTime(string str1284)
        {
            bool rv = false;
            string err = Array.Find(str1284.Split(new char[] { ';' }), s => s.Contains("ERR:"));
            if (err != null)
            {
                int e = 0;
                string[] tokens = err.Split(new char[] { ':' });
                if (1 < tokens.Count())
                {
                    if (!String.IsNullOrEmpty(tokens[1]))
                    {
                        foreach (string text in tokens[1].Split(','))
                        {
                            if (!int.TryParse(text, out e))
                            {
                                break;
                            }
                            if (_errorDateTime == e)
                            {
                                // EXCEPTION: Ignore this error until SendData to prevent a spike of print jobs to fail.
                                rv = true;
                                break;
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Number of jobs in the local print queue for this printer; exceptions from opening the
        /// queue are not caught here or in its two callers.
        /// </summary>
        private int GetSpoolerJobCount(string strPrinterName)
        {
            int retVal = 0;
            using (System.Printing.LocalPrintServer ps = new System.Printing.LocalPrintServer())
            {
                using (System.Printing.PrintQueue pq = new System.Printing.PrintQueue(ps, strPrinterName))
                {
                    retVal =  pq.NumberOfJobs;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Numeric help context IDs grouped by area: settings tabs from 10, toolbox pages from 150,
        /// printer errors from 200, and lamination and other hardware errors from 310.
        /// </summary>
        public enum CHM_HELP_FILE_ID : UInt32 {
            eChmGeneral                     = 10,
            eChmDeviceSettingsTab           = 20,
            eChmCardTab                     = 30,
            eChmDeviceOptionsTab            = 40,
            eChmImageColorTab               = 50,
            eChmImageTransferTab            = 51,
            eChmCalibrateTab                = 60,
            eChmCalibrateSensors            = 61,
            eChmCalibrateSettings           = 62,
            eChmMagEncodingTab              = 70,
            eChmLaminationTab               = 80,
            eChmOverlayPrintAreaTab         = 90,
            eChmKPanelResinTab              = 100,
            eChmPrintAreaTab                = 110,
            eChmSuppliesTab                 = 120,
            eChmInhibitPanelTab             = 130,
            eChmToolBoxConfig               = 150,
            eChmToolBoxCalibLam             = 151,
            eChmToolBoxCalibRibbon          = 152,
            eChmToolBoxCalibFilm            = 153,
            eChmToolBoxCleanPrinter         = 154,
            eChmToolBoxAdvancedSettings     = 155,
            eChmPrinterErrorGeneral         = 200,
            eChmPrinterErrorHeadLift        = 201,
            eChmPrinterErrorCoverOpen       = 202,
            eChmPrinterErrorPassword        = 203,
            eChmPrinterErrorCardFeed        = 210,
            eChmPrinterErrorCardJam         = 211,
            eChmPrinterErrorCardJamFlip     = 212,
            eChmPrinterErrorCardEject       = 213,
            eChmPrinterErrorCardNotFound    = 214,
            eChmPrinterErrorCardJamLam      = 215,
            eChmPrinterErrorCardJamEncoder  = 216,
            eChmPrinterErrorCardHopperEmpty = 217,
            eChmPrinterErrorCardHopperFull  = 218,
            eChmPrinterErrorFlipJam         = 220,
            eChmPrinterErrorFlipNone        = 221,
            eChmPrinterErrorRibbonRFID      = 230,
            eChmPrinterErrorRibbonType      = 231,
            eChmPrinterErrorRibbonNone      = 232,
            eChmPrinterErrorRibbonOut       = 233,
            eChmPrinterErrorRibbonBreak     = 234,
            eChmPrinterErrorRibbonSensor    = 235,
            eChmPrinterErrorRibbonGrade     = 236,
            eChmPrinterErrorRibbonSecurity  = 237,
            eChmPrinterErrorRibbon          = 238,
            eChmPrinterErrorRibbonMiscue    = 239,
            eChmPrinterErrorMagEncoderNone  = 250,
            eChmPrinterErrorMagVerifier     = 251,
            eChmPrinterErrorMagNoData       = 252,
            eChmPrinterErrorSmartCardNone   = 260,
            eChmPrinterErrorProxCardNone    = 270,
            eChmPrinterErrorLam             = 280,
            eChmPrinterErrorLamPower        = 281,
            eChmPrinterErrorLamHeatOff      = 282,
            eChmPrinterErrorLamHeatTimeout  = 283,
            eChmPrinterErrorLamWrongMaterial = 284,
            eChmPrinterErrorLamCheckMaterial = 285,
            eChmPrinterErrorLamNoFilm       = 286,
            eChmPrinterErrorLamType         = 287,
            eChmPrinterErrorLamRemove       = 288,
            eChmPrinterErrorLamJam          = 289,
            eChmPrinterErrorLamSensor       = 290,
            eChmPrinterErrorLamOut          = 291,
            eChmPrinterErrorFilm            = 300,
            eChmPrinterErrorFilmOut         = 301,
            eChmPrinterErrorFilmSensor      = 302,
            eChmPrinterErrorFilmNone        = 303,
            eChmPrinterErrorFilmCalibrate   = 304,
            eChmPrinterErrorFilmType        = 305,
            eChmPrinterErrorFilmSecure      = 306,
            eChmPrinterErrorEngraver        = 307,
            eChm_LAM_LID_OPEN               = 310,
            eChm_LAM_HOPPER_FULL            = 311,
            eChm_LAM_LIFT_RETRACT           = 312,
            eChm_LAM_LIFT_ENGAGE            = 313,
            eChm_LAM_HEATER                 = 314,
            eChm_LAM_HEATER_IR_SNR          = 315,
            eChm_LAM_NO_CARD_INPUT_SNR      = 316,
            eChm_LAM_CARD_JAM_INPUT_SNR     = 317,
            eChm_LAM_CARD_JAM_POS1_SNR      = 318,
            eChm_LAM_CARD_JAM_POS2_SNR      = 319,
            eChm_LAM_CARD_JAM_FLIPPER       = 320,
            eChm_LAM_FLIPPER_JAM            = 321,
            eChm_LAM_CARD_JAM_ROTATOR       = 322,
            eChm_LAM_ROTATOR_JAM            = 323,
            eChm_LAM1_NOT_LOADED            = 324,
            eChm_LAM2_NOT_LOADED            = 325,
            eChm_LAM1_LAMINATION_JAM        = 326,
            eChm_LAM2_LAMINATION_JAM        = 327,
            eChm_LAM1_UNABLE_BREAK_PATCH    = 328,
            eChm_LAM2_UNABLE_BREAK_PATCH    = 329,
            eChm_HEATER_WARMING             = 330,
            eChm_HEATER_COOLING             = 331,
            eChm_LAM1_LAMINATE_LOW          = 332,
            eChm_LAM2_LAMINATE_LOW          = 333,
            eChm_LAM1_LAMINATE_OUT          = 334,
            eChm_LAM2_LAMINATE_OUT          = 335,
            eChm_LAM1_2_LAMINATE_OUT        = 336,
            eChm_MARQUEE_LAM_SEQUENCER      = 337,
            eChm_PATCH_SEQUENCER            = 338,
            eChm_LAM1_NOT_ATTOF             = 339,
            eChm_LAM2_NOT_ATTOF             = 340,
            eChm_LAM1_NOT_ATPOS1            = 341,
            eChm_LAM2_NOT_ATPOS2            = 342,
            eChm_LAM_MARQUEE_GENERIC        = 343,
            eChm_LAM_PATCH_LOAD1_CALIB_ERROR = 344,
            eChm_LAM_PATCH_LOAD2_CALIB_ERROR = 345,
            eChm_LAM_PATCH_POS1_CALIB_ERROR = 346,
            eChm_LAM_PATCH_POS2_CALIB_ERROR = 347,
            eChm_LAM_CARD_POS1_CALIB_ERROR  = 348,
            eChm_LAM_CARD_POS2_CALIB_ERROR  = 349,
            eChm_LAM_HOPPER_FULL_CALIB_ERROR = 350,
            eChm_LAM_CARD_IN_CALIB_ERROR    = 351,
            eChm_LAM1_INVALID_GRADE         = 352,
            eChm_LAM2_INVALID_GRADE         = 353,
            eChm_LAM1_INVALID_OEM           = 354,
            eChm_LAM2_INVALID_OEM           = 355,
            eChm_LAM1_INVALID_REGION        = 356,
            eChm_LAM2_INVALID_REGION        = 357,
            eChm_LAM1_INVALID_PARTNER_ID    = 358,
            eChm_LAM2_INVALID_PARTNER_ID    = 359,
            eChm_I2C_CHECKSUM_ERROR         = 360,
            eChm_PRINTHEAD_RESOLUTION_MISMATCH = 361,
            eChm_PRINTHEAD_CONFIG_MISMATCH  = 362,
            eChm_SHUTTLE_MOVE_TIMEOUT       = 363,
        }
    }
}
