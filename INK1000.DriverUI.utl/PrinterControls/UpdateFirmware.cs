/*
 * Sends a firmware file to a named printer and then polls the printer until it reports completion
 * or a 250-second limit passes. A caller builds the object with a printer name and calls doUpdate,
 * which blocks while it checks the port and the spooler, writes the whole file through
 * BidiPrinter, and queries a numeric status from getPrinterStatus to move a private Stage forward.
 * doUpdate keeps Stage, Updating and Elapsed current as it runs, and FirmwareUpdateStageDisplay
 * turns Stage into a localized resource string.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Text;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.utl;
using INK1000.DriverUI.utl.Properties;

namespace INK1000.DriverUI.utl.PrinterControls
{
    public class UpdateFirmware
    {
        /// <summary>
        /// Stages that doUpdate moves through; UpdateTimedOut, UpdatePortError and
        /// UpdatePrinterBusy are failure outcomes, and each is set together with Updating becoming
        /// false.
        /// </summary>
        private enum UpdateStage
        {
            Downloading,
            PreparingToUpdate,
            BeginningUpdate,
            Updating,
            FinalizingUpdate,
            UpdateComplete,
            UpdateTimedOut,
            UpdatePortError,
            UpdatePrinterBusy
        }

        /// <summary>
        /// The four ASCII bytes J, O, B and colon, held as a byte pattern of the kind IsMatch
        /// compares.
        /// </summary>
        private static readonly byte[] _cmdJobLabel = new byte[]
        {
            Convert.ToByte('J'),
            Convert.ToByte('O'),
            Convert.ToByte('B'),
            Convert.ToByte(':')
        };


        public string PrinterName { get; set; }

        /// <summary>
        /// Any Stage value outside the cases listed throws ArgumentOutOfRangeException instead of
        /// returning text.
        /// </summary>
        public string FirmwareUpdateStageDisplay
        {
            get
            {
                switch (Stage)
                {
                    case UpdateStage.Downloading:
                        return Properties.Resources.Downloading;
                    case UpdateStage.PreparingToUpdate:
                        return Properties.Resources.PreparingToUpdate;
                    case UpdateStage.BeginningUpdate:
                        return Properties.Resources.BeginningUpdate;
                    case UpdateStage.Updating:
                        return Properties.Resources.UpdatingPleaseWait;
                    case UpdateStage.FinalizingUpdate:
                        return Properties.Resources.Finalizing;
                    case UpdateStage.UpdateComplete:
                        return Properties.Resources.UpdateComplete;
                    case UpdateStage.UpdateTimedOut:
                        return Properties.Resources.TimedOutTryAgain;
                    case UpdateStage.UpdatePrinterBusy:
                        return Properties.Resources.PrinterBusyTryAgain;
                    case UpdateStage.UpdatePortError:
                        return Properties.Resources.UnableCommunicatePrinter;
                    default:
                        throw new ArgumentOutOfRangeException("stage");
                }
            }
        }

        /// <summary>
        /// Time since UpdateStartTime, stored as today's date plus that span's hours, minutes and
        /// seconds, so only the time-of-day part carries meaning.
        /// </summary>
        public DateTime Elapsed { get; set; }

        public string Progress { get; set; }

        /// <summary>
        /// Set true at the start of doUpdate, and the polling loop runs for as long as it stays
        /// true; every terminal stage clears it.
        /// </summary>
        public Boolean Updating { get; set; }

        private UpdateStage Stage { get; set; }

        private DateTime UpdateStartTime { get; set; }

        public UpdateFirmware(string strPrinter)
        {
            PrinterName = strPrinter;
            // Starting at BeginningUpdate gives FirmwareUpdateStageDisplay a valid value before
            // doUpdate is ever called.
            Stage = UpdateStage.BeginningUpdate;
            Updating = false;
        }
        

        /// <summary>
        /// Opens the local print server and the named queue only to read NumberOfJobs; the using
        /// blocks dispose both before the count is returned.
        /// </summary>
        public static Int32 GetSpoolerJobCount(string strPrinterName)
        {
            int nJobs = 0;

            //  using - dispose automatically
            using (LocalPrintServer printServer = new LocalPrintServer())
            {
                using (PrintQueue printQueue = new PrintQueue(printServer, strPrinterName))
                {                    
                    nJobs = printQueue.NumberOfJobs;
                }
            }

            return nJobs;
        }

        public Boolean doUpdate(string strUpdateFilePath)
        {
            Stage = UpdateStage.BeginningUpdate;
            // The start time is taken before the readiness checks, so the checks and the file send
            // all count toward the 250-second limit.
            UpdateStartTime = DateTime.UtcNow;
            Updating = true;

            bool result = false;

            // First check for port availability and if a printer busy
            int nPortStatus = CalibrateSensors.IsPrinterReady(PrinterName);
            // The code treats a negative result as a port error, zero as busy and a positive one
            // as ready; each failure branch waits 2 seconds with Updating still true, then clears
            // it, leaving result false.
            if (nPortStatus < 0)
            {
                Stage = UpdateStage.UpdatePortError;
                System.Threading.Thread.Sleep(2000);
                Updating = false;
            }
            else if (nPortStatus == 0)
            {
                Stage = UpdateStage.UpdatePrinterBusy;
                System.Threading.Thread.Sleep(2000);
                Updating = false;
            }
            else if (GetSpoolerJobCount(PrinterName) > 0)   // Check for printer spooler jobs
            {
                Stage = UpdateStage.UpdatePrinterBusy;
                System.Threading.Thread.Sleep(2000);
                Updating = false;
            }
            else
            {
                // Any exception from reading the file or sending leaves result false and ends the
                // update as a failed send does.
                try
                {
                    // The whole file is read into memory and passed to the printer in one call
                    // along with its byte length.
                    byte[] firmware = File.ReadAllBytes(strUpdateFilePath);
                    if (BidiPrinter.SendBytesToPrinter(PrinterName, firmware, (UInt32)firmware.Length) == false)
                    {
                        Stage = UpdateStage.UpdateTimedOut;
                        System.Threading.Thread.Sleep(2000);
                        Updating = false;
                    }
                    else
                    {
                        // The counter only triggers a query once it exceeds 10, so with a 1-second
                        // sleep per pass the status is read on every 11th pass, about every 11
                        // seconds.
                        int nCounter = 0;
                        while (Updating == true)
                        {
                            var elapsed = DateTime.UtcNow - UpdateStartTime;
                            // Elapsed is computed before the sleep, so the displayed time can
                            // trail the real time by up to a second.
                            Elapsed = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, elapsed.Hours, elapsed.Minutes, elapsed.Seconds);

                            // Query the printer about every 10 seconds
                            System.Threading.Thread.Sleep(1000);
                            if (++nCounter > 10)
                            {
                                nCounter = 0;
                                int nStatus = getPrinterStatus(PrinterName);
                                // The code treats 0 as finished and 7 as still updating; any other
                                // value, including -1 from a failed or unparseable query, moves
                                // the stage forward.
                                switch (nStatus)
                                {
                                    case 0:

                                        // A status of 0 means finished only from BeginningUpdate
                                        // or FinalizingUpdate. While the stage is Updating it is
                                        // ignored and polling continues until the 250-second limit.
                                        if (Stage != UpdateStage.FinalizingUpdate && Stage != UpdateStage.BeginningUpdate)
                                        {
                                            if (elapsed.TotalSeconds > 250.0)
                                            {
                                                Stage = UpdateStage.UpdateTimedOut;
                                                Updating = false;
                                            }
                                            break;
                                        }
                                        // The only place result becomes true; for example, a 0 on
                                        // the first query while still in BeginningUpdate ends the
                                        // update as complete.
                                        Stage = UpdateStage.UpdateComplete;
                                        Updating = false;
                                        result = true;
                                        break;
                                    case 7:

                                        Stage = UpdateStage.Updating;
                                        // The 250-second limit counts from UpdateStartTime, so it
                                        // includes the readiness checks and the file send. It is
                                        // checked here, for a 0 while Updating and in FinalizingUpdate.
                                        if (elapsed.TotalSeconds > 250.0)
                                        {
                                            Stage = UpdateStage.UpdateTimedOut;
                                            Updating = false;
                                        }

                                        break;
                                    default:
                                        // Successive other statuses advance the stage one step per
                                        // query: for example -1, -1, 0 over about 33 seconds goes
                                        // BeginningUpdate, Updating, FinalizingUpdate, then
                                        // UpdateComplete. In FinalizingUpdate only the time limit
                                        // can change the stage.
                                        switch (Stage)
                                        {
                                            case UpdateStage.BeginningUpdate:
                                                Stage = UpdateStage.Updating;
                                                break;
                                            case UpdateStage.Updating:
                                                Stage = UpdateStage.FinalizingUpdate;
                                                break;
                                            case UpdateStage.FinalizingUpdate:
                                                if (elapsed.TotalSeconds > 250.0)
                                                {
                                                    Stage = UpdateStage.UpdateTimedOut;
                                                    Updating = false;
                                                }
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A read or send exception is reported as a timeout, not as a port error.
                    Stage = UpdateStage.UpdateTimedOut;
                    System.Threading.Thread.Sleep(2000);
                    Updating = false;
                }


            }

            // True only when the loop ended in UpdateComplete; every failure path returns false.
            return result;
        }        


        private int getPrinterStatus(string szPrinterName)
        {
            // -1 is returned for an empty reply, a reply with no item containing "STATUS:", or a
            // status field that is not an integer.
            int nStatus = -1;

            byte[] byteStatus = BidiPrinter.QueryPrinter(PrinterName);
            if (byteStatus.Length >= 1)
            {
                // The reply is decoded as UTF-8 and split into items on ';'; for example
                // "A;STATUS:7;B" yields the item "STATUS:7" and so the status 7.
                string stringStatus = System.Text.Encoding.UTF8.GetString(byteStatus, 0, byteStatus.Length);
                string[] szDataItems = stringStatus.Split(';');
                string statusItem = System.Array.Find(szDataItems, s => s.Contains("STATUS:"));
                if (statusItem != null)
                {
                    string[] statusFields = statusItem.Split(':');
                    // "STATUS:" with nothing after the colon splits into two fields, the second
                    // empty, and is read as 0; with "STATUS:7:1" only the field "7" is parsed.
                    if (statusFields.Count() > 1)
                    {
                        if (string.IsNullOrEmpty(statusFields[1]))
                            nStatus = 0;
                        else
                        {
                            // TryParse writes 0 to nStatus when it fails, so -1 is assigned again
                            // to keep a parse failure apart from a real 0.
                            if (int.TryParse(statusFields[1], out nStatus) == false)
                                nStatus = -1;
                        }
                    }
                }
            }

            return nStatus;
        }

        /// <summary>
        /// 	<para>Return true/false for whether a portion of the input array is a match for the pattern.</para>
        /// </summary>
        /// <param name="array">
        /// 	<para>An array of bytes to search for a pattern match.</para>
        /// </param>
        /// <param name="position">
        /// 	<para>The position in <paramref name="array">buffer</paramref> at which to begin looking for a pattern match.</para>
        /// </param>
        /// <param name="pattern">
        /// 	<para>A pattern to find within <paramref name="array">buffer</paramref></para>
        /// </param>
        /// <returns>
        /// 	<para>True if <paramref name="pattern"></paramref> is found within <paramref name="array"></paramref>.</para>
        /// 	<para>Otherwise, returns false.</para>
        /// </returns>
        private bool IsMatch(byte[] array, int position, byte[] pattern)
        {
            // Rejects a pattern longer than the bytes left from position on; for example an array
            // of 10, position 8 and a 4-byte pattern gives 4 > 2 and returns false. An empty
            // pattern returns true whenever position is at most the array length.
            if (pattern.Length > (array.Length - position)) return false;

            // Compares only at the given position, byte by byte; it does not search the rest of
            // the array.
            for (int i = 0; i < pattern.Length; i++)
            {
                if (array[position + i] != pattern[i])
                {
                    return false;
                }
            }

            return true;
        }

    }
}
