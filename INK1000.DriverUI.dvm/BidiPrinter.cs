/*
 * Reaches a printer by name through the Windows spooler in winspool.drv. It either writes bytes
 * and reads back whatever the printer returns, or wraps bytes in a one-page RAW job. Each public
 * method opens its own handle and closes it before returning, so calls share no state and need no
 * order. A printer that cannot be opened gives an empty reply or false rather than an exception.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace INK1000.DriverUI.dvm
{
    /// <summary>
    /// Talks to the printer through the spooler: its bidi reply ("KEY:value;..."), commands sent
    /// straight to it, and raw jobs.
    /// </summary>
    public static class BidiPrinter
    {
        /// <summary>
        /// Marshalled by position as the Win32 DOC_INFO_1 structure, so the fields must keep this
        /// order; a null pOutputFile sends the job to the port, not to a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        /// <summary>
        /// The A entry points take ANSI strings, so a printer name with characters outside the
        /// system code page may fail to open.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// Returns the job id, or 0 on failure.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, uint dwCount, out uint dwWritten);

        [DllImport("winspool.drv", EntryPoint = "ReadPrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool ReadPrinter(IntPtr hPrinter, byte[] pBuf, uint cbBuf, out uint pNoBytesRead);

        /// <summary>The printer's bidi reply, or an empty array when it cannot be reached.</summary>
        public static byte[] QueryPrinter(string printerName)
        {
            // With no data and no date nothing is written, so this only reads what the printer has
            // to send.
            return QueryPrinter(printerName, new byte[0], false);
        }

        /// <summary>
        /// Sends the data (a PJL command) straight to the printer, first the PC's date and time
        /// when addDateTime is set, and returns the printer's reply (empty when it cannot be
        /// reached).
        /// </summary>
        public static byte[] QueryPrinter(string printerName, byte[] data, bool addDateTime)
        {
            IntPtr hPrinter;
            // A zero pDefault asks for default access; an empty result therefore covers both an
            // unreachable printer and one that sent nothing.
            if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                return new byte[0];
            try
            {
                uint written;
                if (addDateTime)
                {
                    // The PC's local time, on a 24-hour clock, goes in its own PJL job framed by
                    // the exit sequence, ahead of the data.
                    byte[] date = Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nSetDateTime, " +
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n\x1B%-12345X@PJL EOJ\n");
                    WritePrinter(hPrinter, date, (uint)date.Length, out written);
                }
                // An empty data array skips the write, which the one-argument overload relies on.
                if (data.Length > 0)
                    WritePrinter(hPrinter, data, (uint)data.Length, out written);

                var reply = new MemoryStream();
                byte[] buffer = new byte[4096];
                uint read;
                // Reads in 4096-byte chunks until ReadPrinter fails or returns no bytes: a
                // 10000-byte reply arrives as 4096, 4096 and 1808, and the fourth call ends the
                // loop.
                while (ReadPrinter(hPrinter, buffer, (uint)buffer.Length, out read) && read > 0)
                    reply.Write(buffer, 0, (int)read);
                return reply.ToArray();
            }
            finally
            {
                ClosePrinter(hPrinter);
            }
        }

        /// <summary>Spools the bytes to the printer as one raw job; true when all were written.</summary>
        public static bool SendBytesToPrinter(string printerName, byte[] bytes, uint count)
        {
            IntPtr hPrinter;
            bool success = false;
            if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                // RAW makes the spooler pass the bytes to the port unchanged; pDocName is the name
                // shown in the queue.
                var di = new DOC_INFO_1 { pDocName = "INK1000 raw job", pDataType = "RAW" };
                if (StartDocPrinter(hPrinter, 1, di) != 0)
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        uint written;
                        // A partial write counts as failure, and the page and document are still
                        // ended so the job is closed either way.
                        success = WritePrinter(hPrinter, bytes, count, out written) && written == count;
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return success;
        }
    }
}
