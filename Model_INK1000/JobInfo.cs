/*
 * Reads the user name and job ID of the first job in a named printer's queue through the Windows
 * spooler API. getJobInfo opens a printer handle and calls EnumJobs twice: first with an empty
 * buffer to learn the size, then with an allocated buffer of that size. It then copies the first
 * JOB_INFO_1 record out of unmanaged memory into the managed struct. It returns false, with an
 * empty name and a zero ID, when the printer cannot be opened or no job is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Model_INK1000
{
    internal class JobInfo
    {
        #region winspool.Drv PInvoke declarations

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = true,
           CallingConvention = CallingConvention.StdCall)]
        private static extern bool OpenPrinter(
           [MarshalAs(UnmanagedType.LPStr)] string szPrinter,
           out IntPtr hPrinter,
           int pDefault);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true,
               CallingConvention = CallingConvention.StdCall)]
        private static extern bool ClosePrinter(
           IntPtr hPrinter);

        [DllImport("Winspool.drv", EntryPoint = "EnumJobsA", SetLastError = true)]
        private static extern bool EnumJobs(
           IntPtr hPrinter,
           uint FirstJob,
           uint NoJobs,
           uint Level,
           IntPtr pJob,
           uint cbBuf,
           out uint pcbNeeded,
           out uint pcReturned);

        #endregion

        #region Sub Structures 

        /// <summary>
        /// Matches the native SYSTEMTIME layout of eight 16-bit fields in this order, so it can sit
        /// inside JOB_INFO_1 when marshalled.
        /// </summary>
        public struct SYSTEMTIME
        {
            [MarshalAs(UnmanagedType.U2)] public short Year;
            [MarshalAs(UnmanagedType.U2)] public short Month;
            [MarshalAs(UnmanagedType.U2)] public short DayOfWeek;
            [MarshalAs(UnmanagedType.U2)] public short Day;
            [MarshalAs(UnmanagedType.U2)] public short Hour;
            [MarshalAs(UnmanagedType.U2)] public short Minute;
            [MarshalAs(UnmanagedType.U2)] public short Second;
            [MarshalAs(UnmanagedType.U2)] public short Milliseconds;

            public SYSTEMTIME(DateTime dt)
            {
                dt = dt.ToUniversalTime();  // SetSystemTime expects the SYSTEMTIME in UTC
                Year = (short)dt.Year;
                Month = (short)dt.Month;
                // DayOfWeek numbers Sunday as 0, which is the same numbering SYSTEMTIME uses.
                DayOfWeek = (short)dt.DayOfWeek;
                Day = (short)dt.Day;
                Hour = (short)dt.Hour;
                Minute = (short)dt.Minute;
                Second = (short)dt.Second;
                Milliseconds = (short)dt.Millisecond;
            }
        }

        /// <summary>
        /// The JOB_INFO_1 data structure specifies information about a print job 
        /// managed by the print spooler. 
        /// </summary>
        public struct JOB_INFO_1
        {
            public uint JobId;
            public string pPrinterName;
            public string pMachineName;
            public string pUserName;
            public string pDocument;
            public string pDatatype;
            public string pStatus;
            public uint Status;
            public uint Priority;
            public uint Position;
            public uint TotalPages;
            public uint PagesPrinted;
            /// <summary>
            /// Fields are read by position from the native record, so their order and types must
            /// stay as declared or later fields would be misread.
            /// </summary>
            public SYSTEMTIME Submitted;
        }
        #endregion

        public static bool getJobInfo(string strPrinterName, out string strUserName, out uint JobID)
        {
            bool bRet = false;

            // The out values are set before any spooler call, so every failure path leaves "" and
            // 0.
            strUserName = "";
            JobID = 0;

            IntPtr hPrinter = IntPtr.Zero;
            IntPtr pJob = IntPtr.Zero;
            uint cbNeeded = 0;
            uint cReturned = 0;

            // Passing 0 as pDefault supplies no PRINTER_DEFAULTS, so the printer is opened with
            // default access.
            if (OpenPrinter(strPrinterName, out hPrinter, 0))
            {
                //The first EnumJobs call passes 0 in the pJob parameter and 0 in the cbBuf parameter to determine the size of the buffer required to contain the job information.
                EnumJobs(hPrinter, 0, 1, 1, pJob, 0, out cbNeeded, out cReturned);
                // A size of zero, as with an empty queue, means there is nothing to read, and no
                // buffer is allocated.
                if (cbNeeded > 0)
                {
                    //The second EnumJobs call uses the buffer size cbNeeded. 
                    try
                    {
                        pJob = Marshal.AllocHGlobal((int)cbNeeded);

                        // FirstJob 0 with NoJobs 1 and Level 1 asks for just the job at queue
                        // position 0 in JOB_INFO_1 form. The buffer is larger than the struct
                        // because the spooler stores the job's strings after it. cReturned greater
                        // than 0 confirms a record was written.
                        if (EnumJobs(hPrinter, 0, 1, 1, pJob, cbNeeded, out cbNeeded, out cReturned) && (cReturned > 0))
                        {
                            // The string pointers are copied into managed strings here, so nothing
                            // refers to the buffer after it is freed.
                            JOB_INFO_1 pji = (JOB_INFO_1)Marshal.PtrToStructure(pJob, typeof(JOB_INFO_1));
                            strUserName = pji.pUserName;
                            JobID = pji.JobId;

                            bRet = true;
                        }

                        Marshal.FreeHGlobal(pJob);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The handle is closed whether or not a job was found.
                ClosePrinter(hPrinter);
            }
            return bRet;
        }
    }
}
