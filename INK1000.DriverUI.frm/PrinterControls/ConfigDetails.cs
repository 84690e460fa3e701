namespace INK1000.DriverUI.frm.PrinterControls
{
    /// <summary>
    /// The printer details the configuration page lists, in the order it lists them; they run
    /// from DriverVersion to Note without gaps.
    /// </summary>
    public enum ConfigDetails
    {
        DriverVersion,
        Model,
        SerialNumber,
        Firmware,
        CardCount,
        StatusCode,
        ErrorCode,
        Note
    }
}
