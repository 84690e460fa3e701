// Stand-in for the contract of the program that loads printer-model plug-ins (the "model
// extender", which polls printers and shows their events; it does not run here): the interface a
// plug-in exports with MEF and the types it answers with, as the plug-in uses them.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ModelExtenderPlugin
{
    /// <summary>The state of a printer.</summary>
    public enum DeviceStatus
    {
        None,
        Ready,
        Busy,
        Error,
        Offline,
    }

    /// <summary>What an event asks of the user.</summary>
    public enum ResponseType
    {
        Ignore,
        Info,
        Warning,
        NotReady,
        NotResponding,
    }

    /// <summary>One status or error of a printer, with the job it concerns.</summary>
    public class QueryResponse
    {
        public QueryResponse(int jobID, string name, int code, ResponseType response)
        {
            JobID = jobID;
            Name = name;
            Code = code;
            Response = response;
        }

        public int JobID { get; }
        public string Name { get; }
        public int Code { get; }
        public ResponseType Response { get; }
    }

    /// <summary>A plug-in's settings, kept by the plug-in as JSON.</summary>
    public class ModelConfig
    {
        /// <summary>Seconds between two queries of a printer.</summary>
        public int PollingInterval { get; set; }
    }

    /// <summary>A printer model, exported by a plug-in with its "DriverName" metadata.</summary>
    public interface IPrinterModel
    {
        ModelConfig Config { get; set; }
        int CancelPrintJob(string strPrinterName, int nJobID, string strUserID);
        int QueryPrinterStatus(string strPrinterName, out DeviceStatus eDevStatus, out List<QueryResponse> lstJobStatus);
        int QueryPrinterError(string strPrinterName, out List<QueryResponse> lstResponse);
        int ShowHelpTopic(Form parent, int nDeviceID);
        int ShowEventDlg(Form parent, string strPrinterName, int nDeviceID);
        int PromptUserDlg(Form parent, string strPrinterName, int nDeviceID);
        bool GetErrorString(int nError, out string strDesc, out string strCause, out string strResolve);
        bool GetStatusString(int nStatus, out string strDesc);
        int UserDefined<T>(ref T param, string strRequest);
    }
}
