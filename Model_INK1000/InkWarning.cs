using System;
using System.Linq;

namespace Model_INK1000
{
    /// <summary>
    /// An ink warning shown for one cartridge of one printer: the cartridge is told apart by its
    /// fill and install dates, fields 5 and 6 of the bidi reply's "PH0:" entry (yyyyMM).
    /// </summary>
    public class InkWarning
    {
        public InkWarning(string str1284)
        {
            string ph0 = Array.Find(str1284.Split(';'), s => s.Contains("PH0:"));
            string[] fields = ph0 == null ? new string[0] : ph0.Split(':').Last().Split(',');
            FillDate = fields.Length > 5 ? fields[5] : "";
            InstallDate = fields.Length > 6 ? fields[6] : "";
        }

        public string PrinterName { get; set; }

        public string FillDate { get; }

        public string InstallDate { get; }

        /// <summary>The ink warning's error code (low 15% or low 5%), 0 for none.</summary>
        public int InkLevel { get; set; }

        /// <summary>The expiration warning's error code, 0 for none.</summary>
        public int Expiration { get; set; }

        /// <summary>The user asked not to be prompted again for this cartridge.</summary>
        public bool DoNotShow { get; set; }
    }
}
