using System;
using System.Runtime.InteropServices;
using System.Text;

namespace INK1000.DriverUI.dvm
{
    public static class PrinterDevmode
    {
        // Offsets in the Unicode DEVMODE.
        const int dmSize = 68, dmDriverExtra = 70, dmFields = 72, dmOrientation = 76, dmCopies = 86;
        const int DM_ORIENTATION = 0x1, DM_COPIES = 0x100;
        const short DMORIENT_PORTRAIT = 1, DMORIENT_LANDSCAPE = 2;

        /// <summary>
        /// Writes the orientation and copies into the DEVMODE's public fields, and all the
        /// properties into the driver's private part after it (their length, then their XML in
        /// UTF-8). Returns false when the private part is too small to hold them.
        /// </summary>
        public static bool PropertiesToDevmode(IntPtr pDevmode, PrinterProperties props)
        {
            int fields = Marshal.ReadInt32(pDevmode, dmFields) | DM_ORIENTATION;
            Marshal.WriteInt16(pDevmode, dmOrientation, props.PrintLandscape ? DMORIENT_LANDSCAPE : DMORIENT_PORTRAIT);
            string copies = "";
            if (props.RipConfig.GetPropValue(RipProps.DevOptCopies, ref copies))
            {
                Marshal.WriteInt16(pDevmode, dmCopies, Convert.ToInt16(copies));
                fields |= DM_COPIES;
            }
            Marshal.WriteInt32(pDevmode, dmFields, fields);

            byte[] data = Encoding.UTF8.GetBytes(props.ToXml().ToString());
            IntPtr extra = pDevmode + (ushort)Marshal.ReadInt16(pDevmode, dmSize);
            if (sizeof(int) + data.Length > (ushort)Marshal.ReadInt16(pDevmode, dmDriverExtra))
                return false;
            Marshal.WriteInt32(extra, data.Length);
            Marshal.Copy(data, 0, extra + sizeof(int), data.Length);
            return true;
        }
    }
}
