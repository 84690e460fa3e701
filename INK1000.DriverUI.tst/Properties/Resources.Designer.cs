namespace INK1000.DriverUI.tst.Properties
{
    /// <summary>
    /// Strongly typed access to the text and image of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("INK1000.DriverUI.tst.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string SampleText
        {
            get { return ResourceManager.GetString("SampleText", Culture); }
        }

        internal static global::System.Drawing.Bitmap Print
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Print", Culture); }
        }
    }
}
