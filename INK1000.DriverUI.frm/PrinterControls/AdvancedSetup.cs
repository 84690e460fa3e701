/*
 * Lets the user view and edit a printer's advanced settings: standby and sleep timeouts, the RIP
 * print mode, per-card-type layer count, layer delay and gamma, background flags and 180-degree
 * rotation flags. InitializeView copies values from a PrinterProperties object into the controls
 * and keeps that object in _printerProps, which every handler then reads and writes. Layer count,
 * layer delay and gamma live in RipConfig as text tables: rows split on ';', fields on ',', field
 * 0 is the card type name and fields 1, 2 and 3 belong to Fast, Normal and Premium. Choosing a
 * print mode loads the matching cells, and editing a spin edit writes its cell back. The power
 * button sends the timeouts to the printer as PJL command jobs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Security.Principal;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm.Properties;
using INK1000.DriverUI.utl;
using INK1000.DriverUI.utl.PrinterControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO.Ports;

namespace INK1000.DriverUI.frm.PrinterControls
{
    public partial class AdvancedSetup : UserControl, IPrinterControl
    {
        /// <summary>
        /// Set by InitializeView; every handler dereferences it, so it must be assigned before any
        /// of them runs.
        /// </summary>
        PrinterProperties _printerProps = null;

        AdvancedSetup()
        {
        }

        /// <summary>
        /// The constructor the main form uses. It builds the controls, fills the print mode list,
        /// and wires the embedded configuration control to the main form and to this view.
        /// </summary>
        public AdvancedSetup(MainForm mainForm)
        {
            InitializeComponent();

            // Each item's value is a RipPrintMode; the handlers cast ComboBoxItem.Value back to
            // that enum to pick the table column.
            comboBox_printMode.Properties.Items.Add(new ImageComboBoxItem(Resources.Fast, RipPrintMode.Fast));
            comboBox_printMode.Properties.Items.Add(new ImageComboBoxItem(Resources.Normal, RipPrintMode.Normal));
            comboBox_printMode.Properties.Items.Add(new ImageComboBoxItem(Resources.Premium, RipPrintMode.Premium));

            // RTF text changes in the configuration control go straight to the main form's
            // handler.
            configuration.OnRtfTextChanged += mainForm.RtfTextChangedHandler;
            // When the configuration control reports a device config change, this view reloads all
            // its controls from the same properties.
            configuration.OnDeviceConfigChanged += DeviceConfigChangedHandler;
        }

        /// <summary>
        /// Loads every control from printerProps and returns the result of the configuration
        /// control's own InitializeView.
        /// </summary>
        public bool InitializeView(PrinterProperties printerProps)
        {
            // Stored first because the assignments below can raise CheckedChanged and
            // SelectedIndexChanged handlers, which write through _printerProps.
            _printerProps = printerProps;

            checkEdit_standby.Checked = printerProps.DeviceConfig.StandbyEnabled;
            spinEdit_minutes_standby.Value = printerProps.DeviceConfig.StandbyMinutes;
            checkEdit_sleep.Checked = printerProps.DeviceConfig.SleepEnabled;
            // The device keeps the sleep timeout as total idle minutes, but the spin edit shows
            // minutes after standby. For example, standby 5 and sleep 20 show 15 here;
            // button_savePower_Click adds them back to send 20.
            spinEdit_minutes_sleep.Value = Math.Abs(printerProps.DeviceConfig.SleepMinutes - printerProps.DeviceConfig.StandbyMinutes);

            // Starts as Error so that, if no mode is read, no list item matches, FirstOrDefault
            // gives null and nothing is selected.
            RipPrintMode ePrintMode = RipPrintMode.Error;
            printerProps.RipConfig.GetPropValue(ref ePrintMode);
            // When the selection changes, comboBox_printMode_SelectedIndexChanged runs and loads
            // the layer count, delay and gamma for that mode.
            comboBox_printMode.SelectedItem = comboBox_printMode.Properties.Items.FirstOrDefault(
                x => ePrintMode == (RipPrintMode)((ComboBoxItem)x).Value);

            string value = "";
            // The flags are stored as the text of a bool, which is what the CheckedChanged
            // handlers below write with Checked.ToString(), so Convert.ToBoolean reads them back.
            if (_printerProps.RipConfig.GetPropValue(RipProps.GrayBackground, ref value))
                checkEdit_grayBackground.Checked = Convert.ToBoolean(value);

            if (_printerProps.RipConfig.GetPropValue(RipProps.BlackBackground, ref value))
                checkEdit_darkBackground.Checked = Convert.ToBoolean(value);

            // Only element 0 of each rotation array is shown and edited by this control.
            checkEdit_rotateCutout180.Checked = _printerProps.RotateCutout180[0];
            checkEdit_rotate180.Checked = _printerProps.RotateImage180[0];

            return configuration.InitializeView(printerProps);
        }

        /// <summary>
        /// Stores the chosen print mode, then copies that mode's cells for the current card type
        /// from the three tables into the spin edits.
        /// </summary>
        void comboBox_printMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string value = "";
            string[] fields;
            int nColumn = 0;

            // A negative index means no item is selected, so there is no mode to read.
            if (comboBox_printMode.SelectedIndex < 0)
                return; //not initializing yet

            string cardType = ""; // the name the settings tables use
            _printerProps.RipConfig.GetPropValue(RipProps.CardType, ref cardType);

            // The column follows the mode: Fast 1, Normal 2, Premium 3, and any other value falls
            // back to 2. For example, the row "A,4,6,8" gives 6 for Normal.
            RipPrintMode printMode = (RipPrintMode)((ComboBoxItem)comboBox_printMode.SelectedItem).Value;
            switch (printMode)
            {
                case RipPrintMode.Fast: nColumn = 1; break;
                case RipPrintMode.Normal: nColumn = 2; break;
                case RipPrintMode.Premium: nColumn = 3; break;
                default: nColumn = 2; break;
            }
            // The mode is saved before the tables are read, so it is kept even if no table row
            // matches the card type.
            _printerProps.RipConfig.SetPropValue(printMode);

            if (_printerProps.RipConfig.GetPropValue(RipProps.LayerCount, ref value))
            {
                // Only the first row whose field 0 equals the card type exactly is used; with no
                // match, the spin edit keeps its previous value.
                foreach (string row in value.Split(new char[] { ';' }))
                {
                    fields = row.Split(new char[] { ',' });
                    if (fields[0] == cardType)
                    {
                        // When the value changes, assigning it raises
                        // spinEdit_layerCount_EditValueChanged, which writes the same number back
                        // into its cell.
                        spinEdit_layerCount.Value = Convert.ToInt32(fields[nColumn]);
                        break;
                    }
                }
            }

            if (_printerProps.RipConfig.GetPropValue(RipProps.LayerDelay, ref value))
            {
                foreach (string row in value.Split(new char[] { ';' }))
                {
                    fields = row.Split(new char[] { ',' });
                    if (fields[0] == cardType)
                    {
                        spinEdit_layerDelay.Value = Convert.ToInt32(fields[nColumn]);
                        break;
                    }
                }
            }

            if (_printerProps.RipConfig.GetPropValue(RipProps.GammaTable, ref value))
            {
                foreach (string row in value.Split(new char[] { ';' }))
                {
                    fields = row.Split(new char[] { ',' });
                    if (fields[0] == cardType)
                    {
                        // The table holds 2.0 minus the shown gamma, parsed with en-US rules so
                        // '.' is the decimal point whatever the user's locale. For example, "1.2"
                        // is shown as 0.8.
                        double dGammaTable = 2.0 - Convert.ToDouble(fields[nColumn], CultureInfo.GetCultureInfo("en-US"));
                        spinEdit_gamma.Value = (decimal)dGammaTable;
                        return;
                    }
                }
            }
        }

        public void OnClose(object sender, EventArgs e)
        {
            configuration.OnClose(sender, e);
        }

        /// <summary>
        /// Writes the layer count into the current card type's row, in the column of the selected
        /// mode. Other rows and columns are kept as they are, so "A,4,6,8;B,5,7,9" with card B,
        /// Premium and 10 becomes "A,4,6,8;B,5,7,10".
        /// </summary>
        void spinEdit_layerCount_EditValueChanged(object sender, EventArgs e)
        {
            string value = "";
            string cardType = ""; // the name the settings tables use

            // Nothing is written unless both the card type and the table can be read.
            if (_printerProps.RipConfig.GetPropValue(RipProps.CardType, ref cardType))
            {
                if (_printerProps.RipConfig.GetPropValue(RipProps.LayerCount, ref value))
                {
                    RipPrintMode printMode = (RipPrintMode)((ComboBoxItem)comboBox_printMode.SelectedItem).Value;
                    int nColumn = -1;
                    switch (printMode)
                    {
                        case RipPrintMode.Fast: nColumn = 1; break;
                        case RipPrintMode.Normal: nColumn = 2; break;
                        case RipPrintMode.Premium: nColumn = 3; break;
                        default: nColumn = 2; break;
                    }

                    string[] rows = value.Split(new char[] { ';' });

                    for (int i = 0; i < rows.Count(); i++)
                    {
                        string[] fields = rows[i].Split(new char[] { ',' });
                        if (fields[0] == cardType)
                        {
                            fields[nColumn] = spinEdit_layerCount.Value.ToString();
                            rows[i] = String.Join(",", fields);
                            _printerProps.RipConfig.SetPropValue(
                                RipProps.LayerCount,
                                String.Join(";", rows));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same write-back as the layer count handler, applied to the layer delay table; the
        /// designer limits the value to 0–9000.
        /// </summary>
        void spinEdit_layerDelay_EditValueChanged(object sender, EventArgs e)
        {
            string value = "";
            string cardType = ""; // the name the settings tables use

            if (_printerProps.RipConfig.GetPropValue(RipProps.CardType, ref cardType))
            {
                if (_printerProps.RipConfig.GetPropValue(RipProps.LayerDelay, ref value))
                {
                    RipPrintMode printMode = (RipPrintMode)((ComboBoxItem)comboBox_printMode.SelectedItem).Value;
                    int nColumn = -1;
                    switch (printMode)
                    {
                        case RipPrintMode.Fast: nColumn = 1; break;
                        case RipPrintMode.Normal: nColumn = 2; break;
                        case RipPrintMode.Premium: nColumn = 3; break;
                        default: nColumn = 2; break;
                    }

                    string[] rows = value.Split(new char[] { ';' });

                    for (int i = 0; i < rows.Count(); i++)
                    {
                        string[] fields = rows[i].Split(new char[] { ',' });
                        if (fields[0] == cardType)
                        {
                            fields[nColumn] = spinEdit_layerDelay.Value.ToString();
                            rows[i] = String.Join(",", fields);
                            _printerProps.RipConfig.SetPropValue(
                                RipProps.LayerDelay, String.Join(";", rows));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the gamma back in stored form, which reverses the 2.0-minus conversion used when
        /// loading.
        /// </summary>
        void spinEdit_gamma_EditValueChanged(object sender, EventArgs e)
        {
            string value = "";
            string cardType = ""; // the name the settings tables use

            if (_printerProps.RipConfig.GetPropValue(RipProps.CardType, ref cardType))
            {
                if (_printerProps.RipConfig.GetPropValue(RipProps.GammaTable, ref value))
                {
                    RipPrintMode printMode = (RipPrintMode)((ComboBoxItem)comboBox_printMode.SelectedItem).Value;
                    int nColumn = -1;
                    switch (printMode)
                    {
                        case RipPrintMode.Fast: nColumn = 1; break;
                        case RipPrintMode.Normal: nColumn = 2; break;
                        case RipPrintMode.Premium: nColumn = 3; break;
                        default: nColumn = 2; break;
                    }

                    string[] rows = value.Split(new char[] { ';' });

                    for (int i = 0; i < rows.Count(); i++)
                    {
                        string[] fields = rows[i].Split(new char[] { ',' });
                        if (fields[0] == cardType)
                        {
                            double dGammaTable = (double)spinEdit_gamma.Value;
                            dGammaTable = 2.0 - dGammaTable;
                            // Formatted with one decimal place and en-US rules. The decimal point
                            // must be '.', because a ',' would be read as a field separator; for
                            // example, a shown 0.3 becomes "1.7".
                            fields[nColumn] = String.Format(CultureInfo.GetCultureInfo("en-US"), "{0:0.0}", dGammaTable);
                            rows[i] = String.Join(",", fields);
                            _printerProps.RipConfig.SetPropValue(
                                RipProps.GammaTable, String.Join(";", rows));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the selected mode's cells for the current card type to their defaults in all
        /// three tables, then reloads the spin edits.
        /// </summary>
        void btn_restoreDefaults_Click(object sender, EventArgs e)
        {
            string value = "";
            string defaultValue = "";

            RipPrintMode printMode = (RipPrintMode)((ComboBoxItem)comboBox_printMode.SelectedItem).Value;
            int nColumn = -1;
            switch (printMode)
            {
                case RipPrintMode.Fast: nColumn = 1; break;
                case RipPrintMode.Normal: nColumn = 2; break;
                case RipPrintMode.Premium: nColumn = 3; break;
                default: nColumn = 2; break;
            }

            string cardType = ""; // the name the settings tables use
            _printerProps.RipConfig.GetPropValue(RipProps.CardType, ref cardType);

            if (_printerProps.RipConfig.GetDefaultValue(RipProps.LayerCount, ref defaultValue) &&
                _printerProps.RipConfig.GetPropValue(RipProps.LayerCount, ref value))
            {
                // The row index i is found in the defaults table and then used on the current
                // table. This assumes both tables list the card types in the same order.
                string[] rows = defaultValue.Split(new char[] { ';' });

                for (int i = 0; i < rows.Count(); i++)
                {
                    string[] fields = rows[i].Split(new char[] { ',' });
                    if (fields[0] == cardType)
                    {
                        // Only the one cell is replaced; other modes' cells in the current row are
                        // kept.
                        defaultValue = fields[nColumn];
                        rows = value.Split(new char[] { ';' });
                        fields = rows[i].Split(new char[] { ',' });
                        fields[nColumn] = defaultValue;
                        rows[i] = String.Join(",", fields);
                        if (_printerProps.RipConfig.SetPropValue(
                            RipProps.LayerCount, String.Join(";", rows)))
                            break;
                        else
                            break;
                    }
                }
            }

            if (_printerProps.RipConfig.GetDefaultValue(RipProps.LayerDelay, ref defaultValue) &&
                _printerProps.RipConfig.GetPropValue(RipProps.LayerDelay, ref value))
            {
                string[] rows = defaultValue.Split(new char[] { ';' });

                for (int i = 0; i < rows.Count(); i++)
                {
                    string[] fields = rows[i].Split(new char[] { ',' });
                    if (fields[0] == cardType)
                    {
                        defaultValue = fields[nColumn];
                        rows = value.Split(new char[] { ';' });
                        fields = rows[i].Split(new char[] { ',' });
                        fields[nColumn] = defaultValue;
                        rows[i] = String.Join(",", fields);
                        if (_printerProps.RipConfig.SetPropValue(
                            RipProps.LayerDelay, String.Join(";", rows)))
                            break;
                        else
                            break;
                    }
                }
            }

            if (_printerProps.RipConfig.GetDefaultValue(RipProps.GammaTable, ref defaultValue) &&
                _printerProps.RipConfig.GetPropValue(RipProps.GammaTable, ref value))
            {
                string[] rows = defaultValue.Split(new char[] { ';' });

                for (int i = 0; i < rows.Count(); i++)
                {
                    string[] fields = rows[i].Split(new char[] { ',' });
                    if (fields[0] == cardType)
                    {
                        defaultValue = fields[nColumn];
                        rows = value.Split(new char[] { ';' });
                        fields = rows[i].Split(new char[] { ',' });
                        fields[nColumn] = defaultValue;
                        rows[i] = String.Join(",", fields);
                        if (_printerProps.RipConfig.SetPropValue(
                            RipProps.GammaTable, String.Join(";", rows)))
                            break;
                        else
                            break;
                    }
                }
            }

            // Rereads the updated tables into the spin edits for the selected mode.
            comboBox_printMode_SelectedIndexChanged(sender, e);
        }

        void checkEdit_grayBackground_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "True" or "False", the form InitializeView converts back with
            // Convert.ToBoolean.
            _printerProps.RipConfig.SetPropValue(RipProps.GrayBackground, checkEdit_grayBackground.Checked.ToString());
        }

        void checkEdit_darkBackground_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.RipConfig.SetPropValue(RipProps.BlackBackground, checkEdit_darkBackground.Checked.ToString());
        }

        void checkEdit_rotate180_CheckedChanged(object sender, EventArgs e)
        {
            // Changes the properties object in place; nothing is sent to the printer here.
            _printerProps.RotateImage180[0] = checkEdit_rotate180.Checked;
        }

        void checkEdit_rotateCutout180_CheckedChanged(object sender, EventArgs e)
        {
            _printerProps.RotateCutout180[0] = checkEdit_rotateCutout180.Checked;
        }

        /// <summary>
        /// Sets the background flags from RipConfig defaults and clears both rotation flags.
        /// Setting Checked raises the CheckedChanged handlers above, which save the new values when
        /// they differ.
        /// </summary>
        void btn_restoreDefaultsOther_Click(object sender, EventArgs e)
        {
            string value = "";

            if (_printerProps.RipConfig.GetDefaultValue(RipProps.GrayBackground, ref value))
                checkEdit_grayBackground.Checked = Convert.ToBoolean(value);

            if (_printerProps.RipConfig.GetDefaultValue(RipProps.BlackBackground, ref value))
                checkEdit_darkBackground.Checked = Convert.ToBoolean(value);

            checkEdit_rotateCutout180.Checked = false;
            checkEdit_rotate180.Checked = false;
        }

        /// <summary>
        /// Checks that the printer can take commands, then sends the standby and deep sleep
        /// timeouts as two separate PJL jobs and records them in DeviceConfig. The button is
        /// disabled while this runs and re-enabled on each return path.
        /// </summary>
        void button_savePower_Click(object sender, EventArgs e)
        {
            btn_savePower.Enabled = false;
            // A negative status means the printer could not be reached and 0 means it is busy;
            // either one shows a message and stops before anything is sent or stored.
            int nStatus = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);
            if (nStatus < 0)
            {   //unable to communicate to printer
                label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
                btn_savePower.Enabled = true;
                return;
            }
            if (nStatus == 0)
            {   //printer is busy
                label_status.Text = Resources.Status + ": " + Resources.PrinterBusyTryAgain;
                label_status.Visible = true;
                btn_savePower.Enabled = true;
                return;
            }

            label_status.Visible = false;

            //turn power save mode on or off
            string strSleepMode = "\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nSetPowerSaveTimeout, ";
            // The standby minutes are sent when enabled; when disabled, "-1" is sent instead.
            strSleepMode += (checkEdit_standby.Checked ? Convert.ToString(spinEdit_minutes_standby.Value) : "-1");
            strSleepMode += "\n\x1B%-12345X@PJL EOJ\n";
            _printerProps.DeviceConfig.StandbyEnabled = checkEdit_standby.Checked;
            // The minutes are stored even when standby is disabled, so the value comes back the
            // next time the view is loaded.
            _printerProps.DeviceConfig.StandbyMinutes = (int)spinEdit_minutes_standby.Value;
            // The command is encoded as ASCII bytes before it is handed to
            // BidiPrinter.QueryPrinter.
            byte[] command = System.Text.Encoding.ASCII.GetBytes(strSleepMode);

            BidiPrinter.QueryPrinter(_printerProps.PrinterName, command, true);

            strSleepMode = "\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nSetDeepPowerSaveTimeout, ";
            // The deep timeout counts from idle, so it is standby plus the extra sleep minutes.
            // For example, 5 plus 15 sends 20; if sleep is disabled, "-1" is sent.
            strSleepMode += (checkEdit_sleep.Checked ? Convert.ToString(spinEdit_minutes_sleep.Value + spinEdit_minutes_standby.Value) : "-1");
            strSleepMode += "\n\x1B%-12345X@PJL EOJ\n";
            _printerProps.DeviceConfig.SleepEnabled = checkEdit_sleep.Checked;
            // Stored as the same total that InitializeView later splits back into the two spin
            // edits.
            _printerProps.DeviceConfig.SleepMinutes = (int)(spinEdit_minutes_sleep.Value + spinEdit_minutes_standby.Value);
            command = System.Text.Encoding.ASCII.GetBytes(strSleepMode);

            BidiPrinter.QueryPrinter(_printerProps.PrinterName, command, true);

            btn_savePower.Enabled = true;
        }

        /// <summary>
        /// Only reloads once InitializeView has set _printerProps.
        /// </summary>
        void DeviceConfigChangedHandler(object sender, EventArgs e)
        {
            if (_printerProps != null)
                InitializeView(_printerProps);
        }

        /// <summary>
        /// Keeps the standby minutes editable only while standby is checked.
        /// </summary>
        void checkEdit_standby_CheckedChanged(object sender, EventArgs e)
        {
            spinEdit_minutes_standby.Enabled = checkEdit_standby.Checked;
        }

        /// <summary>
        /// Keeps the sleep minutes editable only while sleep is checked.
        /// </summary>
        void checkEdit_sleep_CheckedChanged(object sender, EventArgs e)
        {
            spinEdit_minutes_sleep.Enabled = checkEdit_sleep.Checked;
        }
    }
}
