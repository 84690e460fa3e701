namespace Model_INK1000.Properties
{
    /// <summary>
    /// Strongly typed access to the texts of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Model_INK1000.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string Status
        {
            get { return ResourceManager.GetString("Status", Culture); }
        }

        internal static string UnableCommunicatePrinter
        {
            get { return ResourceManager.GetString("UnableCommunicatePrinter", Culture); }
        }

        internal static string PrinterBusyTryAgain
        {
            get { return ResourceManager.GetString("PrinterBusyTryAgain", Culture); }
        }

        internal static string Event_inklow5_desc
        {
            get { return ResourceManager.GetString("Event_inklow5_desc", Culture); }
        }

        internal static string Event_inklow15_desc
        {
            get { return ResourceManager.GetString("Event_inklow15_desc", Culture); }
        }

        internal static string Event_inkmissing_cause
        {
            get { return ResourceManager.GetString("Event_inkmissing_cause", Culture); }
        }

        internal static string Event_inkempty_desc
        {
            get { return ResourceManager.GetString("Event_inkempty_desc", Culture); }
        }

        internal static string Event_inkempty_resolve
        {
            get { return ResourceManager.GetString("Event_inkempty_resolve", Culture); }
        }

        internal static string Event_inkexpire191_desc
        {
            get { return ResourceManager.GetString("Event_inkexpire191_desc", Culture); }
        }

        internal static string Event_inkmodel_desc
        {
            get { return ResourceManager.GetString("Event_inkmodel_desc", Culture); }
        }
    }
}
