namespace IxtaTia.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("IxtaTia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string Waiting
        {
            get { return ResourceManager.GetString("Waiting", Culture); }
        }

        internal static string WindowMigrationCannotUninstall
        {
            get { return ResourceManager.GetString("WindowMigrationCannotUninstall", Culture); }
        }
    }
}
