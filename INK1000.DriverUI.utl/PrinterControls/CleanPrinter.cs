/*
 * Provides printer cleaning actions behind a user control that a host drives through
 * IPrinterControl. InitializeView must run first: it stores the printer properties that every
 * button handler reads. Each cleaning button follows the same path. It disables itself and queries
 * readiness through CalibrateSensors.IsPrinterReady. It then either reports a blocking state in
 * label_status or sends command bytes through BidiPrinter.SendBytesToPrinter, and finally
 * re-enables itself. The three links open web pages, and OnClose stops the query timer if one was
 * created.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using INK1000.DriverUI.dvm;
using System.Drawing.Printing;

namespace INK1000.DriverUI.utl.PrinterControls
{
    public partial class CleanPrinter : DevExpress.XtraEditors.XtraUserControl, IPrinterControl
    {
        /// <summary>
        /// Printer settings handed in by InitializeView; every button handler reads PrinterName
        /// from it, so it stays null and a click would throw until InitializeView has run.
        /// </summary>
        private PrinterProperties _printerProps;
        /// <summary>
        /// Windows Forms timer, so its Tick runs on the UI thread; it stays null until created on
        /// demand, which is why OnClose checks it before stopping.
        /// </summary>
        Timer _queryTimer = null;

        public CleanPrinter()
        {
            // add our handler for loading embedded assemblies
            AppDomain.CurrentDomain.AssemblyResolve -= EmbeddedAssemblyLoader.FindAssembly;
            // Unsubscribing first keeps one registration of the resolver however many instances
            // are built, since removing a handler that is not attached does nothing; it is
            // attached before InitializeComponent so assembly loads triggered while the controls
            // are created can reach it.
            AppDomain.CurrentDomain.AssemblyResolve += EmbeddedAssemblyLoader.FindAssembly;

            InitializeComponent();
        }
    
        /// <summary>
        /// Stores the printer and hides both status labels so the page opens with no leftover
        /// message; it always reports true.
        /// </summary>
        public bool InitializeView(PrinterProperties printerProps)
        {
            _printerProps = printerProps;

            label_status.Visible = false;
            label_status_movePlaten.Visible = false;

            return true;
        }

        /// <summary>
        /// Stops polling when the host closes; the timer is only halted here, not disposed or
        /// cleared.
        /// </summary>
        public void OnClose(object sender, EventArgs e)
        {
            if (_queryTimer != null)
            {
                _queryTimer.Stop();
            }
        }

        /// <summary>
        /// Disables the button, asks the printer for its state, and sends the stored reset bytes
        /// only when that state is not negative, 0 or 2 (for example 1 or 3 both go on to send);
        /// each early return re-enables the button, and label_status carries the outcome.
        /// </summary>
        private void button_cleanFeedRoller_Click(object sender, EventArgs e)
        {
        
            button_cleanFeedRoller.Enabled = false;

            // The call returns an int, so the handler waits for the answer on the UI thread before
            // deciding anything.
            int status = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);

            if (status < 0) // Not able to communicate. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
                button_cleanFeedRoller.Enabled = true;
                return;
            }
            else if (0 == status) // Printer is busy. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.PrinterBusyTryAgain;
                label_status.Visible = true;
                button_cleanFeedRoller.Enabled = true;
                return;
            }
            else if (2 == status)
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;
                button_cleanFeedRoller.Enabled = true;
                return;
            }

         
            // Send command to reset the the feed roller cleaning count. 
            if (BidiPrinter.SendBytesToPrinter( _printerProps.PrinterName, Properties.Resources.FeedRollerCleanReset_prn,
                (uint)Properties.Resources.FeedRollerCleanReset_prn.Count()))
            {
                // Success hides any earlier error text; the returned flag is the only
                // confirmation, since nothing is read back from the printer.
                label_status.Visible = false;
            }
            else
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
            }

     
            // Reached after both send outcomes, so the button is usable again whether or not the
            // bytes went out.
            button_cleanFeedRoller.Enabled = true;
        }

        /// <summary>
        /// Same readiness gate as the feed roller handler, but it sends the stored pick roller
        /// cleaning bytes; errors reuse the shared label_status, so a message from another button
        /// is overwritten.
        /// </summary>
        private void button_cleanPickRoller_Click(object sender, EventArgs e)
        {
          button_cleanPickRoller.Enabled = false;

            int status = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);

            if (status < 0) // Not able to communicate. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
                button_cleanPickRoller.Enabled = true;
                return;
            }
            else if (0 == status) // Printer is busy. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.PrinterBusyTryAgain;
                label_status.Visible = true;
                button_cleanPickRoller.Enabled = true;
                return;
            }
            else if (2 == status)
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;
                button_cleanPickRoller.Enabled = true;
                return;
            }


            // Send the card picking roller cleaning command. 
            if (BidiPrinter.SendBytesToPrinter(_printerProps.PrinterName, Properties.Resources.CardPickingFeedRollerCleaning_prn,
                (uint)Properties.Resources.CardPickingFeedRollerCleaning_prn.Count()))
            {
                label_status.Visible = false;
            }
            else
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
            }


            button_cleanPickRoller.Enabled = true;
        }

        /// <summary>
        /// Same readiness gate again, but the command is built inline instead of read from
        /// resources, and success also reveals label_status_movePlaten.
        /// </summary>
        private void btn_cleanPlaten_Click(object sender, EventArgs e)
        {
            btn_cleanPlaten.Enabled = false;

            int status = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);

            if ( status < 0) // Not able to communicate. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
                btn_cleanPlaten.Enabled = true;
                return;
            }
            else if (0 == status) // Printer is busy. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.PrinterBusyTryAgain;
                label_status.Visible = true;
                btn_cleanPlaten.Enabled = true;
                return;
            }
            else if (2 == status)
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.InkCartridgeMissingOrEmpty;
                label_status.Visible = true;
                btn_cleanPlaten.Enabled = true;
                return;
            }

            // ASCII encoding gives one byte per character, so the length passed below equals the
            // string's character count.
            byte[] command = System.Text.Encoding.ASCII.GetBytes("\x1b%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nShutdown\n\x1b%-12345X@PJL EOJ\n");

            if (BidiPrinter.SendBytesToPrinter(_printerProps.PrinterName, command,
                (uint)command.Count()))
            {
                label_status.Visible = false;
                // Nothing in this class hides label_status_movePlaten again except InitializeView,
                // so it stays visible after later clicks on other buttons.
                label_status_movePlaten.Visible = true;
            }
            else
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
                label_status.Visible = true;
            }

            btn_cleanPlaten.Enabled = true;
        }

        private void hyperlink_pinchRoller_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with the default
            // handler; the two links below work the same way, and any exception from the launch
            // leaves the click handler unhandled.
            System.Diagnostics.Process.Start("https://links.example/printer-pinch-roller-clean");
        }

        private void hyperlink_printPlaten_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://links.example/printer-platen-cleaning");
        }

        private void hyperlink_pickRoller_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://links.example/printer-pick-roller-clean");
        }

        private void startQueryTimer()
        {
            if (_queryTimer == null)
            {
                _queryTimer = new Timer();
                _queryTimer.Tick += new EventHandler(queryTimer_Tick);
                _queryTimer.Interval = 5000; // Start out in 5 seconds.
            }

            _queryTimer.Start();
        }
     
        private void queryTimer_Tick(object sender, EventArgs e)
        {
            _queryTimer.Stop();

            int status = CalibrateSensors.IsPrinterReady(_printerProps.PrinterName);

            if (status < 0 ) // Not able to communicate. 
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.UnableCommunicatePrinter;
            }
            else if (1 == status) // Idle
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.TaskCompleted;
                btn_cleanPlaten.Enabled = true;
            }
            else if (2 == status)
            {
                label_status.Text = INK1000.DriverUI.utl.Properties.Resources.Status + ": " + Properties.Resources.InkCartridgeMissingOrEmpty;
                btn_cleanPlaten.Enabled = true;
            }
            else
            {
                _queryTimer.Interval = 5000;                // Now wait 5 seconds before trying again.
                _queryTimer.Start();                        // and see if the printer is finished.
            }
        }
    }
}
