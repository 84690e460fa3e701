namespace IxtaTia.Models
{
    /// <summary>
    /// An installed application that the migration removes: its uninstall GUID and display name.
    /// </summary>
    public class UninstallApplication
    {
        public UninstallApplication(string guid, string name)
        {
            Guid = guid;
            Name = name;
        }

        public string Guid { get; }

        public string Name { get; }
    }
}
