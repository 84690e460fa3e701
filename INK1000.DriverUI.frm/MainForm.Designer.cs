using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace INK1000.DriverUI.frm
{
    partial class MainForm
    {
        /// <summary>The ribbon's orientation and card menus; the printer setup shows their super tips.</summary>
        public BarSubItem barSubItem_orientation;
        public BarSubItem barSubItem_card;
        ToolStrip toolStrip_main;
        Panel panel_view;
        StatusStrip statusStrip_main;
        ToolStripStatusLabel label_firmware;
        System.Windows.Forms.Timer timer_firmware;

        ComponentResourceManager resources;
        ToolStripButton toolStripButton_calibrateSensors;
        ToolStripButton toolStripButton_cleanCartridge;
        ToolStripButton toolStripButton_cleanPrinter;
        ToolStripButton toolStripButton_selfTest;
        ToolStripButton toolStripButton_inkEstimator;
        ToolStripButton toolStripButton_updateFirmware;
        ToolStripButton toolStripButton_testPrint;

        ToolStripButton AddButton(string name, PrinterControl control)
        {
            var button = new ToolStripButton { Name = name };
            resources.ApplyResources(button, name);
            button.Click += (s, e) => UpdateView(control);
            toolStrip_main.Items.Add(button);
            return button;
        }

        static BarSubItem BarSubItem(ComponentResourceManager resources, string name)
        {
            var item = new BarSubItem { Caption = resources.GetString(name + ".Caption") };
            item.SuperTip.Items.Add(new ToolTipTitleItem { Text = resources.GetString(name + ".SuperTip.Title") });
            item.SuperTip.Items.Add(new ToolTipItem { Text = resources.GetString(name + ".SuperTip.Text") });
            return item;
        }

        void InitializeComponent()
        {
            resources = new ComponentResourceManager(typeof(MainForm));
            barSubItem_orientation = BarSubItem(resources, "barSubItem_orientation");
            barSubItem_card = BarSubItem(resources, "barSubItem_card");
            toolStrip_main = new ToolStrip { Name = "toolStrip_main" };
            panel_view = new Panel { Name = "panel_view", Dock = DockStyle.Fill };
            statusStrip_main = new StatusStrip { Name = "statusStrip_main" };
            label_firmware = new ToolStripStatusLabel { Name = "label_firmware" };
            timer_firmware = new System.Windows.Forms.Timer { Interval = 500 };
            timer_firmware.Tick += timer_firmware_Tick;
            SuspendLayout();
            AddButton("toolStripButton_printSetup", PrinterControl.PrinterSetup);
            toolStrip_main.Items.Add(new ToolStripSeparator());
            toolStripButton_calibrateSensors = AddButton("toolStripButton_calibrateSensors", PrinterControl.CalibrateSensors);
            toolStripButton_cleanCartridge = AddButton("toolStripButton_cleanCartridge", PrinterControl.CleanCartridge);
            toolStripButton_cleanPrinter = AddButton("toolStripButton_cleanPrinter", PrinterControl.CleanPrinter);
            toolStripButton_selfTest = AddButton("toolStripButton_selfTest", PrinterControl.SelfTest);
            toolStripButton_inkEstimator = AddButton("toolStripButton_inkEstimator", PrinterControl.InkEstimator);
            toolStripButton_updateFirmware = AddButton("toolStripButton_updateFirmware", PrinterControl.UpdateFirmware);
            toolStripButton_testPrint = AddButton("toolStripButton_testPrint", PrinterControl.TestPrint);
            statusStrip_main.Items.Add(label_firmware);
            Controls.Add(panel_view);
            Controls.Add(toolStrip_main);
            Controls.Add(statusStrip_main);
            resources.ApplyResources(this, "$this");
            Name = "MainForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
