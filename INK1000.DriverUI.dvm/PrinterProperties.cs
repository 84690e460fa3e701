/*
 * Keeps one printer's driver settings and persists them as an XML file named after the printer.
 * The constructor loads that file when present, otherwise applies defaults, then clears IsDirty.
 * The property setters, DeviceConfig through its Owner, and RipConfig through its owner all set
 * IsDirty; SaveToCache writes ToXml and clears it. DeviceConfig goes through XmlSerializer, while
 * RipConfig keeps its own XElement tree that is embedded as it is.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace INK1000.DriverUI.dvm
{
    /// <summary>
    /// The driver settings of one printer. They are kept per printer in the user's application
    /// data: a new instance reads the saved ones, or the defaults when none were saved.
    /// </summary>
    public class PrinterProperties
    {
        public PrinterProperties(string printerName)
        {
            // SaveToCache writes to the file named by PrinterName, so changing it later saves
            // under another name.
            PrinterName = printerName;
            string file = CacheFile(printerName);
            // FromXml throws when the file lacks an attribute or the DeviceConfig element, and the
            // constructor fails with it.
            if (File.Exists(file))
                FromXml(XElement.Load(file));
            else
                SetDefaults(false);
            // Both branches go through setters that set IsDirty, so it is cleared last.
            IsDirty = false;
        }

        public string PrinterName { get; set; }

        public string ModelName { get; set; }

        /// <summary>True once a setting changed since the properties were read or saved.</summary>
        public bool IsDirty { get; set; }

        public bool PrintLandscape
        {
            get { return _printLandscape; }
            // Marks dirty even when the new value equals the old one.
            set { _printLandscape = value; IsDirty = true; }
        }
        bool _printLandscape;

        public bool SplitRibbon
        {
            get { return _splitRibbon; }
            set { _splitRibbon = value; IsDirty = true; }
        }
        bool _splitRibbon;

        /// <summary>One entry per card side.</summary>
        public bool[] RotateImage180 { get; private set; }

        /// <summary>One entry per card side.</summary>
        public bool[] RotateCutout180 { get; private set; }

        public DeviceConfig DeviceConfig { get; private set; }

        public RipConfig RipConfig { get; private set; }

        public void SaveToCache()
        {
            string file = CacheFile(PrinterName);
            // Save fails when the folder is missing, so it is created first; IsDirty is cleared
            // only after Save returns.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            ToXml().Save(file);
            IsDirty = false;
        }

        static string CacheFile(string printerName)
        {
            // For printer "Card1" this gives INK1000\Card1.xml under the roaming application data
            // folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "INK1000", printerName + ".xml");
        }

        /// <summary>
        /// Back to the defaults; with keepDeviceConfig the printer's modules, versions and power
        /// settings stay.
        /// </summary>
        internal void SetDefaults(bool keepDeviceConfig)
        {
            ModelName = "INK1000 Card Printer";
            PrintLandscape = false;
            SplitRibbon = false;
            // Two false entries, one per card side; writing into these arrays does not set
            // IsDirty.
            RotateImage180 = new bool[2];
            RotateCutout180 = new bool[2];
            // The constructor passes false; with true an existing DeviceConfig is kept, and Owner
            // makes its setters mark these properties dirty.
            if (!keepDeviceConfig || DeviceConfig == null)
                DeviceConfig = new DeviceConfig { Owner = this };
            // The XElement copy constructor deep-copies the shipped defaults, so SetPropValue
            // never alters Defaults, which GetDefaultValue reads.
            RipConfig = new RipConfig(this, new XElement(RipConfig.Defaults));
            IsDirty = true;
        }

        internal XElement ToXml()
        {
            // XmlSerializer writes DeviceConfig into a separate document whose root, named after
            // the type, is embedded and found again by FromXml; Owner is not written.
            var deviceConfig = new XDocument();
            using (var writer = deviceConfig.CreateWriter())
                new XmlSerializer(typeof(DeviceConfig)).Serialize(writer, DeviceConfig);
            // string.Join gives "False,True" for {false, true}, which bool.Parse reads back in
            // FromXml.
            return new XElement("PrinterProperties",
                new XAttribute("ModelName", ModelName),
                new XAttribute("PrintLandscape", PrintLandscape),
                new XAttribute("SplitRibbon", SplitRibbon),
                new XAttribute("RotateImage180", string.Join(",", RotateImage180)),
                new XAttribute("RotateCutout180", string.Join(",", RotateCutout180)),
                deviceConfig.Root,
                RipConfig.Root);
        }

        void FromXml(XElement xml)
        {
            ModelName = (string)xml.Attribute("ModelName");
            PrintLandscape = (bool)xml.Attribute("PrintLandscape");
            SplitRibbon = (bool)xml.Attribute("SplitRibbon");
            RotateImage180 = ((string)xml.Attribute("RotateImage180")).Split(',').Select(bool.Parse).ToArray();
            RotateCutout180 = ((string)xml.Attribute("RotateCutout180")).Split(',').Select(bool.Parse).ToArray();
            using (var reader = xml.Element("DeviceConfig").CreateReader())
                DeviceConfig = (DeviceConfig)new XmlSerializer(typeof(DeviceConfig)).Deserialize(reader);
            DeviceConfig.Owner = this;
            // The element is found by the root name of RIP.xml and stays part of the loaded tree.
            RipConfig = new RipConfig(this, xml.Element(RipConfig.Defaults.Name));
        }
    }

    /// <summary>
    /// What the printer has and reports: its modules, versions and power-save timeouts. A change
    /// marks the printer properties dirty.
    /// </summary>
    public class DeviceConfig
    {
        [XmlIgnore]
        internal PrinterProperties Owner;

        /// <summary>
        /// Returns the value so each setter assigns and marks in one expression; a DeviceConfig
        /// without an Owner marks nothing.
        /// </summary>
        T Set<T>(T value)
        {
            if (Owner != null)
                Owner.IsDirty = true;
            return value;
        }

        public bool LaminationModule1 { get { return _lam1; } set { _lam1 = Set(value); } }
        bool _lam1;
        public bool LaminationModule2 { get { return _lam2; } set { _lam2 = Set(value); } }
        bool _lam2;
        public bool FlipperModule { get { return _flipper; } set { _flipper = Set(value); } }
        bool _flipper;
        public bool MagneticEncoder { get { return _mag; } set { _mag = Set(value); } }
        bool _mag;
        public bool iClassEncoder { get { return _iClass; } set { _iClass = Set(value); } }
        bool _iClass;
        public bool Flattener { get { return _flattener; } set { _flattener = Set(value); } }
        bool _flattener;
        public string FirmwareVersion { get { return _firmware; } set { _firmware = Set(value); } }
        /// <summary>
        /// Field defaults of a new DeviceConfig; XmlSerializer starts from them and overwrites only
        /// the values found in the saved XML.
        /// </summary>
        string _firmware = "";
        public string DriverVersion { get { return _driver; } set { _driver = Set(value); } }
        string _driver = "";
        public bool StandbyEnabled { get { return _standby; } set { _standby = Set(value); } }
        bool _standby = true;
        public int StandbyMinutes { get { return _standbyMinutes; } set { _standbyMinutes = Set(value); } }
        int _standbyMinutes = 5;
        public bool SleepEnabled { get { return _sleep; } set { _sleep = Set(value); } }
        bool _sleep = true;
        /// <summary>Minutes from idle to sleep, standby included.</summary>
        public int SleepMinutes { get { return _sleepMinutes; } set { _sleepMinutes = Set(value); } }
        int _sleepMinutes = 20;
    }
}
