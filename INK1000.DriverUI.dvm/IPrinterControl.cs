using System;

namespace INK1000.DriverUI.dvm
{
    /// <summary>
    /// A page of the driver UI: shown for one printer's properties, told when the window closes.
    /// </summary>
    public interface IPrinterControl
    {
        bool InitializeView(PrinterProperties printerProps);

        void OnClose(object sender, EventArgs e);
    }
}
