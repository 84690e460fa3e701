// Stand-in for System.Printing (the Windows print spooler's managed API, which Mono lacks): the
// print servers, a printer's queue and its jobs, with the members the plug-in calls, over the
// spooler stand-in (stubs/winspool) and so over the same spool folder.
using System.Runtime.InteropServices;

namespace System.Printing
{
    public enum PrintSystemDesiredAccess
    {
        AdministratePrinter = 0x000F000C,
        UsePrinter = 0x00020008,
    }

    public class PrintServer : IDisposable
    {
        public void Dispose() { }
    }

    public class LocalPrintServer : PrintServer
    {
    }

    public class PrintQueue : IDisposable
    {
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EnumJobsA", SetLastError = true, ExactSpelling = true)]
        static extern bool EnumJobs(IntPtr hPrinter, uint FirstJob, uint NoJobs, uint Level, IntPtr pJob, uint cbBuf, out uint pcbNeeded, out uint pcReturned);

        [DllImport("winspool.drv", EntryPoint = "SetJobA", SetLastError = true, ExactSpelling = true)]
        internal static extern bool SetJob(IntPtr hPrinter, uint JobId, uint Level, IntPtr pJob, uint Command);

        internal IntPtr _hPrinter;

        public PrintQueue(PrintServer printServer, string printQueueName)
            : this(printServer, printQueueName, PrintSystemDesiredAccess.UsePrinter)
        {
        }

        /// <summary>
        /// printServer and desiredAccess are ignored and OpenPrinter gets no defaults, unlike
        /// System.Printing, which opens the named queue on the given server with the requested
        /// access.
        /// </summary>
        public PrintQueue(PrintServer printServer, string printQueueName, PrintSystemDesiredAccess desiredAccess)
        {
            if (!OpenPrinter(printQueueName, out _hPrinter, IntPtr.Zero))
                throw new InvalidOperationException("The printer " + printQueueName + " does not exist.");
        }

        public int NumberOfJobs
        {
            get
            {
                uint needed, returned;
                EnumJobs(_hPrinter, 0, uint.MaxValue, 1, IntPtr.Zero, 0, out needed, out returned);
                IntPtr buffer = Marshal.AllocHGlobal((int)needed + 1);
                try
                {
                    EnumJobs(_hPrinter, 0, uint.MaxValue, 1, buffer, needed, out needed, out returned);
                    return (int)returned;
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
        }

        public PrintSystemJobInfo GetJob(int jobId)
        {
            return new PrintSystemJobInfo(this, jobId);
        }

        public void Dispose()
        {
            if (_hPrinter != IntPtr.Zero)
                ClosePrinter(_hPrinter);
            _hPrinter = IntPtr.Zero;
        }
    }

    public class PrintSystemJobInfo
    {
        const uint JOB_CONTROL_DELETE = 5;

        readonly PrintQueue _queue;
        readonly int _jobId;

        internal PrintSystemJobInfo(PrintQueue queue, int jobId)
        {
            _queue = queue;
            _jobId = jobId;
        }

        /// <summary>Removes the job from the queue.</summary>
        public void Cancel()
        {
            if (!PrintQueue.SetJob(_queue._hPrinter, (uint)_jobId, 0, IntPtr.Zero, JOB_CONTROL_DELETE))
                throw new InvalidOperationException("The job " + _jobId + " is not in the queue.");
        }
    }
}
