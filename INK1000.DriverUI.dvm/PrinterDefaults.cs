namespace INK1000.DriverUI.dvm
{
    public static class PrinterDefaults
    {
        /// <summary>
        /// Sets the printer's properties back to the defaults (a new instance when there are
        /// none); with keepDeviceConfig the printer's own configuration stays.
        /// </summary>
        public static void GetDefaultDevmode(string printerName, ref PrinterProperties props, bool keepDeviceConfig)
        {
            if (props == null)
                props = new PrinterProperties(printerName);
            props.SetDefaults(keepDeviceConfig);
        }
    }
}
