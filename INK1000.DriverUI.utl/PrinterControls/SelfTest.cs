/*
 * Hosts printer diagnostics in a user control: the user runs mechanical or printing self tests,
 * watches sensor values in a grid and sees the printer's front display as a picture.
 * InitializeView fills both test lists from the device configuration and starts a one-shot query
 * timer. Each tick runs a BackgroundWorker pass that sends PJL-wrapped queries through
 * BidiPrinter.QueryPrinter and reports raw replies to the UI thread, where they are parsed into
 * the grid or the picture. A completed pass re-arms the timer, _threadEnded keeps passes from
 * overlapping, and OnClose stops timers and worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.utl.Properties;

namespace INK1000.DriverUI.utl.PrinterControls
{
	public partial class SelfTest : XtraUserControl, IPrinterControl
	{
		/// <summary>
		/// Set by InitializeView and read by every command sender here, so InitializeView must run
		/// first: the list builders read its DeviceConfig and the button and link handlers its
		/// PrinterName.
		/// </summary>
		private PrinterProperties _printerProps;
		/// <summary>
		/// Signaled while no query pass is running: it starts signaled, queryTimer_Tick resets it
		/// just before RunWorkerAsync, and workerThread_DoWork sets it as its last step. A tick
		/// that finds it unsignaled retries later instead of restarting the busy worker, and
		/// OnClose waits on it.
		/// </summary>
		private readonly System.Threading.EventWaitHandle _threadEnded = new System.Threading.EventWaitHandle(true, System.Threading.EventResetMode.ManualReset);
		/// <summary>
		/// Reply marker: each reply parser scans for these ASCII bytes and takes the payload as
		/// starting 6 bytes after them.
		/// </summary>
		private readonly string _cmdSuccess = @"USR_CMD_SUCCESSFUL";
		/// <summary>Seconds to wait for a test: a self test prints a card.</summary>
		private const int _selfTestTimeout = 60, _mechanicalTestTimeout = 10;

		/// <summary>
		/// _queryTimer paces the polling passes and _statusTimer re-enables the run link once a
		/// started test has had its time; both are created lazily and stop themselves on their
		/// tick, so each runs one-shot.
		/// </summary>
		private Timer _queryTimer, _statusTimer;
		/// <summary>
		/// Created on the first query tick and reused for every later pass; OnClose sets it back to
		/// null.
		/// </summary>
		private BackgroundWorker _workerThread;

		/// <summary>
		/// Each member's number matters as well as its name: the cast to int travels as the
		/// ProgressPercentage of the report, so workerThread_ProgressChanged can tell replies apart
		/// (Display 0, Sensors 1, LamSensors 2).
		/// </summary>
		private enum QueryType
		{
			Display,
			Sensors,
			LamSensors
		}

		private static readonly byte[] _cmdJobLabel = {Convert.ToByte('J'), Convert.ToByte('O'), Convert.ToByte('B'),
			Convert.ToByte(':')};

		public SelfTest()
		{
			// Removing before adding keeps the resolver registered once however many of these
			// controls are built, and it is hooked before InitializeComponent runs so assemblies
			// first needed there can be resolved by it.
			AppDomain.CurrentDomain.AssemblyResolve -= EmbeddedAssemblyLoader.FindAssembly;
			AppDomain.CurrentDomain.AssemblyResolve += EmbeddedAssemblyLoader.FindAssembly;
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before the control is used. The left and right buttons stay disabled
		/// until a display reply arrives; the first query pass fires about 1 ms later, on the first
		/// timer tick. It always returns true.
		/// </summary>
		public bool InitializeView(PrinterProperties printerProps)
		{
			_printerProps = printerProps;
			button_left.Enabled = false;
			button_right.Enabled = false;
			InitMechanicalTestListBox();
			InitSelfTestListBox();
			startQueryTimer();
			return true;
		}

		/// <summary>
		/// Order matters: timers stop first so no new pass starts, then the worker's handlers are
		/// removed so no late report or completion touches the closing UI, and only then is
		/// cancellation asked for. DoWork checks cancellation between queries, so the wait covers
		/// at most the query in flight; after 5000 ms the worker is dropped whether or not it
		/// ended.
		/// </summary>
		public void OnClose(object sender, EventArgs e)
		{
			if (_statusTimer != null)
				_statusTimer.Stop();
			if (_queryTimer != null)
				_queryTimer.Stop();
			if (_workerThread != null)
			{
				_workerThread.ProgressChanged -= workerThread_ProgressChanged;
				_workerThread.RunWorkerCompleted -= workerThread_RunWorkerCompleted;
				_workerThread.CancelAsync();
				_threadEnded.WaitOne(5000); // wait max 5 sec for thread to terminate
				_workerThread = null;
			}
		}

		/// <summary>
		/// Lists 7 printer tests, plus 1 when a flipper module is configured and 8 more when either
		/// lamination module is, so 7 to 16 items, each waiting _mechanicalTestTimeout seconds.
		/// </summary>
		private void InitMechanicalTestListBox()
		{
			var items = new List<TestItem>();
			foreach (string test in new[] { nameof(Resources.RaiseThePrinthead), nameof(Resources.LowerThePrinthead), nameof(Resources.RunPrintheadLiftMotor),
				nameof(Resources.AdvanceTheStepperMotor), nameof(Resources.ReverseTheStepperMotor), nameof(Resources.CycleTransferLiftMotor), nameof(Resources.RestartThePrinter) })
				items.Add(NewTestItem(test, _mechanicalTestTimeout));
			if (_printerProps.DeviceConfig.FlipperModule)
				items.Add(NewTestItem(nameof(Resources.HomeTheFlipperTable), _mechanicalTestTimeout));
			if (_printerProps.DeviceConfig.LaminationModule1 || _printerProps.DeviceConfig.LaminationModule2)
				foreach (string test in new[] { nameof(Resources.AdvanceLamSteppers), nameof(Resources.ReverseLamSteppers), nameof(Resources.EngageLamHead),
					nameof(Resources.DisengageLamHead), nameof(Resources.HomeLamFlipper), nameof(Resources.InvertLamFlipper), nameof(Resources.RotateLamLandscape), nameof(Resources.RotateLamPortrait) })
					items.Add(NewTestItem(test, _mechanicalTestTimeout));

			// These name TestItem's properties, so the list shows the resource text and its
			// SelectedValue is the TestItem.ItemValue that hyp_runTest_OpenLink casts to.
			listBox_mechanicalTests.DisplayMember = "Name";
			listBox_mechanicalTests.ValueMember = "Value";
			listBox_mechanicalTests.DataSource = items;
		}

		/// <summary>
		/// Lists 5 printing self tests, plus the lamination one when either lamination module is
		/// configured, each waiting _selfTestTimeout seconds; bound the same way as the mechanical
		/// list.
		/// </summary>
		private void InitSelfTestListBox()
		{
			var items = new List<TestItem>();
			foreach (string test in new[] { nameof(Resources.YMCKSelfTest), nameof(Resources.ColorBarsSelfTest), nameof(Resources.AlignmentSelfTest),
				nameof(Resources.DeviceSettingsSelfTest), nameof(Resources.ResinSelfTest) })
				items.Add(NewTestItem(test, _selfTestTimeout));
			if (_printerProps.DeviceConfig.LaminationModule1 || _printerProps.DeviceConfig.LaminationModule2)
				items.Add(NewTestItem(nameof(Resources.LamSelfTest), _selfTestTimeout));

			listBox_selfTests.DisplayMember = "Name";
			listBox_selfTests.ValueMember = "Value";
			listBox_selfTests.DataSource = items;
		}

		/// <summary>
		/// A test named by its resource: the resource's text, and the command line of that name in
		/// one PJL job.
		/// </summary>
		private static TestItem NewTestItem(string name, int nTimeout)
		{
			// The resource name does two jobs: it looks up the shown text in Resources.Culture and
			// it is sent as the command itself, so RaiseThePrinthead shows that resource's text
			// and sends the line RaiseThePrinthead. Renaming a resource therefore changes the
			// command sent.
			return new TestItem(Resources.ResourceManager.GetString(name, Resources.Culture), PjlCommand(name), nTimeout);
		}

		/// <summary>
		/// The command line in one PJL job, as the other utilities send their commands.
		/// </summary>
		private static byte[] PjlCommand(string command)
		{
			// The command sits between two Universal Exit Language sequences (ESC %-12345X): the
			// first opens a PJL job and enters the CMD language, the second closes it with EOJ.
			// Every line ends in a newline and the whole text is encoded as ASCII.
			return Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\n" + command + "\n\x1B%-12345X@PJL EOJ\n");
		}

		/// <summary>
		/// Reuses one timer and one Tick handler however often it is called; nInterval is in
		/// milliseconds.
		/// </summary>
		private void startWaitTimer(int nInterval)
		{
			if (_statusTimer == null)
			{
				_statusTimer = new Timer();
				_statusTimer.Tick += waitTimer_Tick;
			}
			_statusTimer.Interval = nInterval;
			_statusTimer.Start();
		}

		/// <summary>
		/// The timer is stopped before the link is enabled again, so the link comes back once per
		/// started test.
		/// </summary>
		private void waitTimer_Tick(object sender, EventArgs e)
		{
			_statusTimer.Stop();
			hyp_runTest.Enabled = true;
		}

		/// <summary>
		/// The 1 ms interval is set only when the timer is created, so only the first pass starts
		/// at once; later calls restart it with whatever interval was last set, the polling
		/// interval or the 1000 ms retry.
		/// </summary>
		private void startQueryTimer()
		{
			if (_queryTimer == null)
			{
				_queryTimer = new Timer();
				_queryTimer.Tick += queryTimer_Tick;
				_queryTimer.Interval = 1;
			}
			_queryTimer.Start();
		}

		/// <summary>
		/// Stops first so the timer is one-shot; it is re-armed either here on a retry or by
		/// workerThread_RunWorkerCompleted after a pass.
		/// </summary>
		private void queryTimer_Tick(object sender, EventArgs e)
		{
			_queryTimer.Stop();
			if (_workerThread == null)
			{
				_workerThread = new BackgroundWorker();
				_workerThread.WorkerReportsProgress = true;
				_workerThread.WorkerSupportsCancellation = true;
				_workerThread.DoWork += workerThread_DoWork;
				_workerThread.ProgressChanged += workerThread_ProgressChanged;
				_workerThread.RunWorkerCompleted += workerThread_RunWorkerCompleted;
			}
			// ParentForm is null until the control sits on a form, and WaitOne(0) checks without
			// blocking whether the last pass has ended. Reset comes before RunWorkerAsync so a
			// tick arriving during the pass sees it as busy.
			if ((ParentForm != null) && _threadEnded.WaitOne(0))
			{
				_threadEnded.Reset();
				_workerThread.RunWorkerAsync(_printerProps);
			}
			else
			{
				// Not ready yet: retry in a second, until a completed pass sets the polling
				// interval.
				_queryTimer.Interval = 1000;
				_queryTimer.Start();
			}
		}

		/// <summary>
		/// Runs off the UI thread: it sends each query synchronously and hands the raw reply bytes
		/// to the UI thread through ReportProgress, reading only the two check boxes here. Queries
		/// go in the order Sensors, LamSensors, Display; with both boxes off the list is empty and
		/// the pass ends at once.
		/// </summary>
		private void workerThread_DoWork(object sender, DoWorkEventArgs e)
		{
			var printerProps = e.Argument as PrinterProperties;
			var worker = (BackgroundWorker)sender;
			// Each query is a command named after its QueryType ("QuerySensors", ...); its reply is
			// reported with that type.
			var queries = new List<QueryType>();
			if (check_pollPrinter.Checked)
			{
				queries.Add(QueryType.Sensors);
				if (printerProps.DeviceConfig.LaminationModule1 || printerProps.DeviceConfig.LaminationModule2)
					queries.Add(QueryType.LamSensors);
			}
			if (checkEdit_updateDisplay.Checked)
				queries.Add(QueryType.Display);
			// TakeWhile stops before the next query once cancellation is requested, not in the
			// middle of one.
			foreach (var query in queries.TakeWhile(q => !worker.CancellationPending))
				worker.ReportProgress((int)query, BidiPrinter.QueryPrinter(printerProps.PrinterName, PjlCommand("Query" + query), false));
			// Marks the result cancelled so RunWorkerCompleted takes its stop branch instead of
			// re-arming the timer.
			e.Cancel = worker.CancellationPending;
			// Set last, so a waiter on _threadEnded knows this pass will send no further query.
			_threadEnded.Set();
		}

		/// <summary>
		/// Decides whether polling continues: a cancelled pass stops the timer and disables the
		/// display buttons, a pass with either box still checked re-arms it, and otherwise the
		/// timer stays stopped until a box is checked again.
		/// </summary>
		private void workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				_queryTimer.Stop();
				button_left.Enabled = false;
				button_right.Enabled = false;
			}
			else if (check_pollPrinter.Checked || checkEdit_updateDisplay.Checked)
			{
				// The spin edit holds whole seconds from 1 to 30, so the next pass starts 1000 to
				// 30000 ms after this one ended; a value of 5 gives 5000.
				_queryTimer.Interval = (int)(spinEdit_pollingInterval.Value * 1000);
				_queryTimer.Start(); // restart query timer
			}
		}

		/// <summary>
		/// Runs on the UI thread. Reports whose state is not a byte array are ignored; only a
		/// display reply enables the left and right buttons, so they stay disabled until the
		/// printer has answered a display query.
		/// </summary>
		private void workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.UserState is byte[] queryResult)
			{
				switch ((QueryType)e.ProgressPercentage)
				{
				case QueryType.Display:
					UpdateDisplay(queryResult);
					button_left.Enabled = true;
					button_right.Enabled = true;
					break;
				case QueryType.Sensors:
					UpdateSensorState(queryResult);
					break;
				case QueryType.LamSensors:
					UpdateLamSensorState(queryResult);
					break;
				}
			}
		}

		/// <summary>
		/// Finds the first marker, skips it and the 6 header bytes after it, and decodes everything
		/// to the end as an image through ImageConverter; with the 18-byte marker at index 10 the
		/// image starts at index 34. Without a marker the current picture stays. The scan compares
		/// up to 18 bytes at every index.
		/// </summary>
		private void UpdateDisplay(byte[] arInfo)
		{
			var startTagBytes = Encoding.ASCII.GetBytes(_cmdSuccess);
			for (int i = 0; i < arInfo.Length; i++)
			{
				// Is this point the start tag?
				if (arInfo.Skip(i).Take(startTagBytes.Length).SequenceEqual(startTagBytes))
				{
					// need to skip header following the start tag
					int offset = i + 6 + startTagBytes.Length;
					var arBmp = arInfo.Skip(offset).ToArray();
					var ic = new ImageConverter();
					pictureBox_displayLed.Image = (Image)ic.ConvertFrom(arBmp);
					return;
				}
			}
		}

		/// <summary>
		/// One grid row; Name and Value match the grid columns' FieldName, and Value has a setter
		/// so later replies update a row in place.
		/// </summary>
		private sealed class SensorState
		{
			public SensorState(string name, string value)
			{
				Name = name;
				Value = value;
			}
			public string Name { get; set; }
			public string Value { get; set; }
		}

		/// <summary>
		/// Merges one sensor reply into the grid's list: an existing list is reused so rows keep
		/// their place and only get new values. Rows are found by their localized resource text,
		/// not by the reply key.
		/// </summary>
		private void UpdateSensorState(byte[] arInfo)
		{
			var startTagBytes = Encoding.ASCII.GetBytes(_cmdSuccess);
			var sensorStateList = gridControl_sensors.DataSource as List<SensorState>;
			if (sensorStateList == null)
				sensorStateList = new List<SensorState>();

			// Only the first marker counts; the loop breaks once its payload is parsed, and a
			// reply without a marker leaves the rows as they are.
			for (int i = 0; i < arInfo.Length; i++)
			{
				// Is this point the start tag?
				if (arInfo.Skip(i).Take(startTagBytes.Length).SequenceEqual(startTagBytes))
				{
					// need to skip header following the start tag
					int offset = i + 6 + startTagBytes.Length;
					// The payload runs from 6 bytes past the marker to 2 bytes before the end of
					// the reply, so the reply must hold at least those 2 trailing bytes.
					string s = Encoding.ASCII.GetString(arInfo, offset, arInfo.Length - (offset + 2));
					// Everything from the last ';' on is dropped and the rest split into KEY=VALUE
					// entries, so the payload must contain a ';': "PEN=1;PPP=0;" gives "PEN=1" and
					// "PPP=0".
					var values = s.Remove(s.LastIndexOf(';')).Split(';');
					foreach (string value in values)
					{
						SensorState item = null;
						var sensor = value.Split('=');
						// Keys not listed are ignored and DS1 and DS2 get no row; each listed key
						// needs a value after '=', read as sensor[1].
						switch (sensor[0])
						{
							case "DS1":
								continue;
							case "DS2":
								continue;
							case "PEN":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.PrintEngagePositionSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.PrintEngagePositionSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "PPP":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.PrintPlatenPosition);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.PrintPlatenPosition, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "ACE":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.AccumulatorEmptySensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.AccumulatorEmptySensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "CIF":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.CardInfeedSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.CardInfeedSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "FPS":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.FilmPrintSlottedSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.FilmPrintSlottedSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "CFH":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.CardFlipperHomeSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.CardFlipperHomeSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "CFL":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.CardInFlipperSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.CardInFlipperSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "CMG":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.MagneticCardSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.MagneticCardSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "TLP":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.TransferLiftPosition);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.TransferLiftPosition, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "FTS":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.FilmTransferSlotted);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.FilmTransferSlotted, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "FCP":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.CardFlattenerPosition);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.CardFlattenerPosition, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "FTR":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.FilmTransferReflective);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.FilmTransferReflective, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "HPU":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.HopperUp);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.HopperUp, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "HPD":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.HopperDown);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.HopperDown, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "HPP":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.HopperPick);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.HopperPick, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "CSC":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.SmartCardSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.SmartCardSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "CFI":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.CardFlipperInputSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.CardFlipperInputSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "FLP":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.FlipperState);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.FlipperState, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "RIB":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.RibbonColorSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.RibbonColorSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "HFS":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.OutputHopperFullSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.OutputHopperFullSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "FCO":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.FrontCoverOpenSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.FrontCoverOpenSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "TCO":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.TopCoverOpenSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.TopCoverOpenSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
						}
					}
					break;
				}
			}
			// Reassigning the same list and refreshing is needed because changing a plain List
			// sends the grid no change notice.
			gridControl_sensors.DataSource = sensorStateList;
			gridControl_sensors.RefreshDataSource();
		}

		/// <summary>
		/// Same parsing as UpdateSensorState for the lamination keys: L0 keys map to the Lam rows
		/// and L1 keys ending in 1 to the Lam2 rows. They share the one list, so on the first pass
		/// these rows follow the printer sensors, whose query runs first.
		/// </summary>
		private void UpdateLamSensorState(byte[] arInfo)
		{
			var startTagBytes = Encoding.ASCII.GetBytes(_cmdSuccess);
			var sensorStateList = gridControl_sensors.DataSource as List<SensorState>;
			if (sensorStateList == null)
				sensorStateList = new List<SensorState>();

			for (int i = 0; i < arInfo.Length; i++)
			{
				// Is this point the start tag?
				if (arInfo.Skip(i).Take(startTagBytes.Length).SequenceEqual(startTagBytes))
				{
					// need to skip header following the start tag
					int offset = i + 6 + startTagBytes.Length;
					string s = Encoding.ASCII.GetString(arInfo, offset, arInfo.Length - (offset + 2));
					var values = s.Remove(s.LastIndexOf(';')).Split(';');
					foreach (string value in values)
					{
						SensorState item = null;
						var sensor = value.Split('=');
						switch (sensor[0])
						{
							case "L0BH":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.LamBottomHeadSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.LamBottomHeadSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L0BM":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.LamBottomMarkSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.LamBottomMarkSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L0CP":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.LamCardPathSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.LamCardPathSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L0DS":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.LamDoorSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.LamDoorSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L0TH":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.LamTopHeadSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.LamTopHeadSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L0TM":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.LamTopMarkSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.LamTopMarkSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L1BH1":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.Lam2BottomHeadSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.Lam2BottomHeadSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L1BM1":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.Lam2BottomMarkSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.Lam2BottomMarkSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L1CP1":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.Lam2CardPathSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.Lam2CardPathSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L1DS1":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.Lam2DoorSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.Lam2DoorSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L1TH1":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.Lam2TopHeadSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.Lam2TopHeadSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
							case "L1TM1":
								item = sensorStateList.FirstOrDefault(x => x.Name == Resources.Lam2TopMarkSensor);
								if (item == null)
									sensorStateList.Add(new SensorState(Resources.Lam2TopMarkSensor, sensor[1]));
								else
									item.Value = sensor[1];
								break;
						}
					}
					break;
				}
			}
			// As in UpdateSensorState, reassigning and refreshing makes the grid show the changed
			// values.
			gridControl_sensors.DataSource = sensorStateList;
			gridControl_sensors.RefreshDataSource();
		}

		/// <summary>
		/// Press and release go out as separate commands on MouseDown and MouseUp, so the printer
		/// gets them as two events. Each call runs synchronously on the UI thread and its reply is
		/// discarded.
		/// </summary>
		private void button_left_MouseDown(object sender, MouseEventArgs e)
		{
			BidiPrinter.QueryPrinter(_printerProps.PrinterName, PjlCommand("LeftButtonDown"), false);
		}

		private void button_left_MouseUp(object sender, MouseEventArgs e)
		{
			BidiPrinter.QueryPrinter(_printerProps.PrinterName, PjlCommand("LeftButtonUp"), false);
		}

		private void button_right_MouseDown(object sender, MouseEventArgs e)
		{
			BidiPrinter.QueryPrinter(_printerProps.PrinterName, PjlCommand("RightButtonDown"), false);
		}

		private void button_right_MouseUp(object sender, MouseEventArgs e)
		{
			BidiPrinter.QueryPrinter(_printerProps.PrinterName, PjlCommand("RightButtonUp"), false);
		}

		/// <summary>
		/// The timer and the interval controls are switched only when the display box is off, since
		/// while it is on the timer is already polling. Unchecking also clears the grid, so the
		/// next sensor reply builds a fresh list.
		/// </summary>
		private void check_pollPrinter_CheckedChanged(object sender, EventArgs e)
		{
			if (check_pollPrinter.Checked)
			{
				// restart query timer
				if (!checkEdit_updateDisplay.Checked)
				{
					startQueryTimer();
					label_pollingInterval.Enabled = true;
					spinEdit_pollingInterval.Enabled = true;
				}
			}
			else
			{
				// stop query timer
				if (!checkEdit_updateDisplay.Checked)
				{
					label_pollingInterval.Enabled = false;
					spinEdit_pollingInterval.Enabled = false;
					_queryTimer.Stop();
				}
				gridControl_sensors.DataSource = null;
			}
		}

		/// <summary>
		/// Mirrors check_pollPrinter_CheckedChanged for the display: the timer is touched only when
		/// sensor polling is off, and unchecking blanks the picture.
		/// </summary>
		private void checkEdit_updateDisplay_CheckedChanged(object sender, EventArgs e)
		{
			if (checkEdit_updateDisplay.Checked)
			{
				// restart query timer
				if (!check_pollPrinter.Checked)
				{
					startQueryTimer();
					label_pollingInterval.Enabled = true;
					spinEdit_pollingInterval.Enabled = true;
				}
			}
			else
			{
				// stop query timer
				if (!check_pollPrinter.Checked)
				{
					label_pollingInterval.Enabled = false;
					spinEdit_pollingInterval.Enabled = false;
					_queryTimer.Stop();
				}
				pictureBox_displayLed.Image = null;
			}
		}

		/// <summary>
		/// The visible tab's list supplies the test; SelectedValue is null when nothing is
		/// selected, and then nothing is sent. The link is disabled while the command goes out
		/// synchronously on the UI thread.
		/// </summary>
		private void hyp_runTest_OpenLink(object sender, OpenLinkEventArgs e)
		{
			var itemValue = xtraTabControl_selfTest.SelectedTabPage.Equals(xtraTabPage_mechanicalTests)
				? (TestItem.ItemValue)listBox_mechanicalTests.SelectedValue
				: (TestItem.ItemValue)listBox_selfTests.SelectedValue;
			if (itemValue != null)
			{
				hyp_runTest.Enabled = false;
				var arInfo = BidiPrinter.QueryPrinter(_printerProps.PrinterName, itemValue.Command, false);
				// A non-empty reply counts as accepted: the link stays disabled for Timeout
				// seconds, 10000 ms for a mechanical test or 60000 ms for a self test, then
				// waitTimer_Tick enables it. An empty reply enables it at once.
				if (arInfo.Length > 0)
				{
					var nTimeout = itemValue.Timeout * 1000; // self tests don't generate status returns, wait the provided amount for the tests to complete
					startWaitTimer(nTimeout);
				}
				else
					hyp_runTest.Enabled = true;
			}
		}

		/// <summary>
		/// Bound list item: Name is the shown text, and Value groups the command bytes with the
		/// timeout so one SelectedValue carries both to hyp_runTest_OpenLink.
		/// </summary>
		private sealed class TestItem
		{
			public sealed class ItemValue
			{
				public ItemValue(byte[] cmd, int nTimeout)
				{
					Command = cmd;
					Timeout = nTimeout;
				}
				public byte[] Command { get; set; }
				public int Timeout { get; set; }
			}
			public TestItem(string name, byte[] cmd, int nTimeout)
			{
				Name = name;
				Value = new ItemValue(cmd, nTimeout);
			}
			public string Name { get; set; }
			public ItemValue Value { get; set; }
		}
	}
}
