namespace INK1000.DriverUI.frm.Properties
{
    /// <summary>
    /// Strongly typed access to the texts and images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("INK1000.DriverUI.frm.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string About
        {
            get { return ResourceManager.GetString("About", Culture); }
        }

        internal static string CardCount
        {
            get { return ResourceManager.GetString("CardCount", Culture); }
        }

        internal static string CardHIDTechCardPVC
        {
            get { return ResourceManager.GetString("CardHIDTechCardPVC", Culture); }
        }

        internal static string CardHIDUltraCard
        {
            get { return ResourceManager.GetString("CardHIDUltraCard", Culture); }
        }

        internal static string CardHIDUltraCardPremium
        {
            get { return ResourceManager.GetString("CardHIDUltraCardPremium", Culture); }
        }

        internal static string CardOtherCardPVC
        {
            get { return ResourceManager.GetString("CardOtherCardPVC", Culture); }
        }

        internal static string CardPrePrintedCardPVC
        {
            get { return ResourceManager.GetString("CardPrePrintedCardPVC", Culture); }
        }

        internal static string CardSize
        {
            get { return ResourceManager.GetString("CardSize", Culture); }
        }

        internal static string Details
        {
            get { return ResourceManager.GetString("Details", Culture); }
        }

        internal static string Driver
        {
            get { return ResourceManager.GetString("Driver", Culture); }
        }

        internal static string ErrorCode
        {
            get { return ResourceManager.GetString("ErrorCode", Culture); }
        }

        internal static string Event_abort_desc
        {
            get { return ResourceManager.GetString("Event_abort_desc", Culture); }
        }

        internal static string Event_booting_desc
        {
            get { return ResourceManager.GetString("Event_booting_desc", Culture); }
        }

        internal static string Event_cardout_desc
        {
            get { return ResourceManager.GetString("Event_cardout_desc", Culture); }
        }

        internal static string Event_cartridge_desc
        {
            get { return ResourceManager.GetString("Event_cartridge_desc", Culture); }
        }

        internal static string Event_encodingsc_desc
        {
            get { return ResourceManager.GetString("Event_encodingsc_desc", Culture); }
        }

        internal static string Event_error_desc
        {
            get { return ResourceManager.GetString("Event_error_desc", Culture); }
        }

        internal static string Event_fwUpgrade_desc
        {
            get { return ResourceManager.GetString("Event_fwUpgrade_desc", Culture); }
        }

        internal static string Event_inkempty_desc
        {
            get { return ResourceManager.GetString("Event_inkempty_desc", Culture); }
        }

        internal static string Event_inkempty_resolve
        {
            get { return ResourceManager.GetString("Event_inkempty_resolve", Culture); }
        }

        internal static string Event_inkexpire150_desc
        {
            get { return ResourceManager.GetString("Event_inkexpire150_desc", Culture); }
        }

        internal static string Event_inkexpire166_desc
        {
            get { return ResourceManager.GetString("Event_inkexpire166_desc", Culture); }
        }

        internal static string Event_inkexpire181_desc
        {
            get { return ResourceManager.GetString("Event_inkexpire181_desc", Culture); }
        }

        internal static string Event_inkexpire191_desc
        {
            get { return ResourceManager.GetString("Event_inkexpire191_desc", Culture); }
        }

        internal static string Event_inkguardian_desc
        {
            get { return ResourceManager.GetString("Event_inkguardian_desc", Culture); }
        }

        internal static string Event_inklow15_desc
        {
            get { return ResourceManager.GetString("Event_inklow15_desc", Culture); }
        }

        internal static string Event_inklow5_desc
        {
            get { return ResourceManager.GetString("Event_inklow5_desc", Culture); }
        }

        internal static string Event_inkmissing_cause
        {
            get { return ResourceManager.GetString("Event_inkmissing_cause", Culture); }
        }

        internal static string Event_inkmissing_desc
        {
            get { return ResourceManager.GetString("Event_inkmissing_desc", Culture); }
        }

        internal static string Event_inkmodel_desc
        {
            get { return ResourceManager.GetString("Event_inkmodel_desc", Culture); }
        }

        internal static string Event_inksecurity_desc
        {
            get { return ResourceManager.GetString("Event_inksecurity_desc", Culture); }
        }

        internal static string Event_invalidtimeanddate_desc
        {
            get { return ResourceManager.GetString("Event_invalidtimeanddate_desc", Culture); }
        }

        internal static string Event_notimeanddate_desc
        {
            get { return ResourceManager.GetString("Event_notimeanddate_desc", Culture); }
        }

        internal static string Event_poweroff_desc
        {
            get { return ResourceManager.GetString("Event_poweroff_desc", Culture); }
        }

        internal static string Event_powersave_desc
        {
            get { return ResourceManager.GetString("Event_powersave_desc", Culture); }
        }

        internal static string Event_preheating_desc
        {
            get { return ResourceManager.GetString("Event_preheating_desc", Culture); }
        }

        internal static string Event_printhead_desc
        {
            get { return ResourceManager.GetString("Event_printhead_desc", Culture); }
        }

        internal static string Event_printing_desc
        {
            get { return ResourceManager.GetString("Event_printing_desc", Culture); }
        }

        internal static string Event_settimeanddate_desc
        {
            get { return ResourceManager.GetString("Event_settimeanddate_desc", Culture); }
        }

        internal static string Event_sidecoveropen_desc
        {
            get { return ResourceManager.GetString("Event_sidecoveropen_desc", Culture); }
        }

        internal static string Event_topcoveropen_desc
        {
            get { return ResourceManager.GetString("Event_topcoveropen_desc", Culture); }
        }

        internal static string Fast
        {
            get { return ResourceManager.GetString("Fast", Culture); }
        }

        internal static string Firmware
        {
            get { return ResourceManager.GetString("Firmware", Culture); }
        }

        internal static string FormCR80
        {
            get { return ResourceManager.GetString("FormCR80", Culture); }
        }

        internal static string FormCR80Magnetic
        {
            get { return ResourceManager.GetString("FormCR80Magnetic", Culture); }
        }

        internal static string FormCR80Perforated
        {
            get { return ResourceManager.GetString("FormCR80Perforated", Culture); }
        }

        internal static string FormCR80SmartAFNOR
        {
            get { return ResourceManager.GetString("FormCR80SmartAFNOR", Culture); }
        }

        internal static string FormCR80SmartISO
        {
            get { return ResourceManager.GetString("FormCR80SmartISO", Culture); }
        }

        internal static string LandscapeOrientation
        {
            get { return ResourceManager.GetString("LandscapeOrientation", Culture); }
        }

        internal static string Model
        {
            get { return ResourceManager.GetString("Model", Culture); }
        }

        internal static string NoPrinterConnection
        {
            get { return ResourceManager.GetString("NoPrinterConnection", Culture); }
        }

        internal static string Normal
        {
            get { return ResourceManager.GetString("Normal", Culture); }
        }

        internal static string Note
        {
            get { return ResourceManager.GetString("Note", Culture); }
        }

        internal static string PortraitOrientation
        {
            get { return ResourceManager.GetString("PortraitOrientation", Culture); }
        }

        internal static string Premium
        {
            get { return ResourceManager.GetString("Premium", Culture); }
        }

        internal static string PrintMode
        {
            get { return ResourceManager.GetString("PrintMode", Culture); }
        }

        internal static string Printer
        {
            get { return ResourceManager.GetString("Printer", Culture); }
        }

        internal static string PrinterBusyTryAgain
        {
            get { return ResourceManager.GetString("PrinterBusyTryAgain", Culture); }
        }

        internal static string RestoreDefaults
        {
            get { return ResourceManager.GetString("RestoreDefaults", Culture); }
        }

        internal static string SelectCardSize
        {
            get { return ResourceManager.GetString("SelectCardSize", Culture); }
        }

        internal static string SelectPrintMode
        {
            get { return ResourceManager.GetString("SelectPrintMode", Culture); }
        }

        internal static string SerialNumber
        {
            get { return ResourceManager.GetString("SerialNumber", Culture); }
        }

        internal static string Status
        {
            get { return ResourceManager.GetString("Status", Culture); }
        }

        internal static string StatusCode
        {
            get { return ResourceManager.GetString("StatusCode", Culture); }
        }

        internal static string UnableCommunicatePrinter
        {
            get { return ResourceManager.GetString("UnableCommunicatePrinter", Culture); }
        }

        internal static string Unavailable
        {
            get { return ResourceManager.GetString("Unavailable", Culture); }
        }

        internal static string Version
        {
            get { return ResourceManager.GetString("Version", Culture); }
        }

        internal static global::System.Drawing.Bitmap AdvancedSettings_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AdvancedSettings_32x32", Culture); }
        }

        internal static global::System.Drawing.Bitmap cardSize_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cardSize_32x32", Culture); }
        }

        internal static global::System.Drawing.Bitmap cards_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cards_32x32", Culture); }
        }

        internal static global::System.Drawing.Bitmap clips_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("clips_32x32", Culture); }
        }

        internal static global::System.Drawing.Bitmap land_page_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("land_page_32x32", Culture); }
        }

        internal static global::System.Drawing.Bitmap port_page_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("port_page_32x32", Culture); }
        }

        internal static global::System.Drawing.Bitmap youtube_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("youtube_32x32", Culture); }
        }
    }
}
