/*
 * Provides the printer preferences page: a DevExpress backstage view whose tabs let the user pick
 * orientation, card type, card size and print mode, read ink level and cartridge details from the
 * printer, and open help, video and supply links. The constructor fills the combo boxes from the
 * shared PrinterProperties, and each combo's EditValueChanging handler writes the new choice
 * straight back into that same object, asking MainForm to refresh its other view. The supplies tab
 * queries the printer, checks its status and error fields with the static validators, and turns
 * the reply into a level bar, warnings and a reorder label. Help, video and ordering links come
 * from per-model registry keys under HKLM.
 */
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm.Dialogs;
using INK1000.DriverUI.frm.Properties;
using INK1000.DriverUI.utl.PrinterControls;
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Utils;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Win32;
using System.Drawing;
using System.Threading;

namespace INK1000.DriverUI.frm.PrinterControls
{
	/// <summary>
	/// Diplay the SimpleTab frame.
	/// </summary>
	public partial class BasicSetup : System.Windows.Forms.UserControl
	{
		#region Constructors
		/// <summary>
		/// Shared with MainForm; every combo handler writes into this object as soon as its value
		/// changes.
		/// </summary>
		PrinterProperties _printerProps;
		/// <summary>
		/// Supplies the tooltip text used for two section headers and receives UpdateView calls
		/// when this page leaves or changes a setting.
		/// </summary>
		MainForm _mainForm;
        /// <summary>
        /// Base registry path under HKLM; the printer model name is appended to reach that model's
        /// help, video and supplies entries.
        /// </summary>
        private readonly string _regSubkey = @"SOFTWARE\QuaroFen\Drivers";
        /// <summary>
        /// Base value name for help files; button_help_Click appends a language suffix such as _FR.
        /// </summary>
        private readonly string _regHelpfile = "HelpFile";
        /// <summary>
        /// Subkey of the model key whose own subkeys become video categories in the help tree.
        /// </summary>
        private readonly string _regVideos = "Videos";
        /// <summary>
        /// Value name under the model key holding the link opened by the order supplies button.
        /// </summary>
        private readonly string _regSupplies = "Supplies";
        /// <summary>
        /// Initializes a new instance of the <see cref="BasicSetup" /> class.
        /// </summary>
        private BasicSetup()
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BasicSetup" /> class.
		/// </summary>
		/// <param name="mainForm">The main form.</param>
		/// <param name="printerProps">The printer props.</param>
		public BasicSetup(MainForm mainForm, PrinterProperties printerProps)
		{
			_mainForm = mainForm;
			_printerProps = printerProps;
			// Must run before any control is touched below, since it creates the controls and
			// attaches their event handlers.
			InitializeComponent();
			// Subscribes to MainForm's rich text change event.
			mainForm.OnRtfTextChanged += new EventHandler(this.RtfTextChangedHandler);
            // Header panels, pictures and labels on three pages take the advanced page's
            // background colour so they match it.
            Color backColor = bvClientControl_advanced.BackColor;
            this.pictureEdit_HID_printSetup.BackColor = backColor;
            this.label_printSetup.BackColor = backColor;
            this.panelControl_printSetup.BackColor = backColor;
            this.label_orderSupplies.BackColor = backColor;
            this.panelControl_orderSupplies.BackColor = backColor;
            this.pictureEdit_HID_orderSupplies.BackColor = backColor;
            this.label_help.BackColor = backColor;
            this.panelControl_help.BackColor = backColor;
            this.pictureEdit_HID_help.BackColor = backColor;
			// Needs _mainForm already set, because two of the headers come from its toolbar
			// tooltips.
			basicSetup_initRtfLabels();

            //print supplies page will have images instead of icons
            ImageCollection printSuppliesImages = new ImageCollection();
            // Images are added in a fixed order, giving indexes 0 cards, 1 portrait, 2 landscape,
            // 3 card size and 4 advanced settings; the card size items below rely on index 3 by
            // number.
            printSuppliesImages.ImageSize = new System.Drawing.Size(32, 32);
            printSuppliesImages.AddImage(Properties.Resources.cards_32x32, "cards_32x32");
            printSuppliesImages.AddImage(Properties.Resources.port_page_32x32, "port_page_32x32");
            printSuppliesImages.AddImage(Properties.Resources.land_page_32x32, "land_page_32x32");
            printSuppliesImages.AddImage(Properties.Resources.cardSize_32x32, "cardSize_32x32");
            printSuppliesImages.AddImage(Properties.Resources.AdvancedSettings_32x32, "AdvancedSettings_32x32");

			//Orientation
			this.imageCBoxEdit_orientation.Properties.Items.Add(new ImageComboBoxItem(Resources.PortraitOrientation, false, GetImageIndex(printSuppliesImages, "port_page_32x32")));
            // Item values are false for portrait and true for landscape, so PrintLandscape can be
            // compared directly against them.
            this.imageCBoxEdit_orientation.Properties.Items.Add(new ImageComboBoxItem(Resources.LandscapeOrientation, true, GetImageIndex(printSuppliesImages, "land_page_32x32")));
			// FirstOrDefault yields null when nothing matches, which leaves the combo with no
			// selection.
			this.imageCBoxEdit_orientation.SelectedItem = (this.imageCBoxEdit_orientation.Properties.Items.FirstOrDefault(x => printerProps.PrintLandscape == (bool)((ComboBoxItem)x).Value));
            this.imageCBoxEdit_orientation.Properties.LargeImages = printSuppliesImages;

			//RipCardType (Format)
			RipCardType curType = RipCardType.Int_Data_Ini;
            // The return value is ignored here; if the call leaves curType unchanged, Int_Data_Ini
            // is matched, and no listed item has that value.
            printerProps.RipConfig.GetPropValue(ref curType);
            this.imageCBoxEdit_cardType.Properties.Items.Add(new ImageComboBoxItem(Resources.CardHIDUltraCard, RipCardType.HID_UltraCard, GetImageIndex(printSuppliesImages, "cards_32x32")));
            this.imageCBoxEdit_cardType.Properties.Items.Add(new ImageComboBoxItem(Resources.CardHIDUltraCardPremium, RipCardType.HID_UltraCardPremium, GetImageIndex(printSuppliesImages, "cards_32x32")));
            this.imageCBoxEdit_cardType.Properties.Items.Add(new ImageComboBoxItem(Resources.CardHIDTechCardPVC, RipCardType.HID_TechCardPVC, GetImageIndex(printSuppliesImages, "cards_32x32")));
            this.imageCBoxEdit_cardType.Properties.Items.Add(new ImageComboBoxItem(Resources.CardOtherCardPVC, RipCardType.Other_CardPVC, GetImageIndex(printSuppliesImages, "cards_32x32")));
            this.imageCBoxEdit_cardType.Properties.Items.Add(new ImageComboBoxItem(Resources.CardPrePrintedCardPVC, RipCardType.PrePrinted_CardPVC, GetImageIndex(printSuppliesImages, "cards_32x32")));
            this.imageCBoxEdit_cardType.SelectedItem = (this.imageCBoxEdit_cardType.Properties.Items.FirstOrDefault(x => curType == (RipCardType)((ComboBoxItem)x).Value));
            this.imageCBoxEdit_cardType.Properties.LargeImages = printSuppliesImages;

			//RipCardSize
            RipCardSize curSize = getDisplayCardSize();

            // Index 3 is cardSize_32x32 in the insertion order above.
            this.imageCBoxEdit_cardSize.Properties.Items.Add(new ImageComboBoxItem(Resources.FormCR80, RipCardSize.FormCR80, 3));
			this.imageCBoxEdit_cardSize.Properties.Items.Add(new ImageComboBoxItem(Resources.FormCR80Magnetic, RipCardSize.FormCR80_Magnetic, 3));
			this.imageCBoxEdit_cardSize.Properties.Items.Add(new ImageComboBoxItem(Resources.FormCR80Perforated, RipCardSize.FormCR80_Perforated, 3));
			this.imageCBoxEdit_cardSize.Properties.Items.Add(new ImageComboBoxItem(Resources.FormCR80SmartAFNOR, RipCardSize.FormCR80SC_AFNOR, 3));
			this.imageCBoxEdit_cardSize.Properties.Items.Add(new ImageComboBoxItem(Resources.FormCR80SmartISO, RipCardSize.FormCR80SC_ISO, 3));
            // curSize has already been folded into one of the five listed sizes by
            // getDisplayCardSize, so subtypes such as a perforated variant still find an item.
            this.imageCBoxEdit_cardSize.SelectedItem = (this.imageCBoxEdit_cardSize.Properties.Items.FirstOrDefault(x => curSize == (RipCardSize)((ComboBoxItem)x).Value));

            this.imageCBoxEdit_cardSize.Properties.LargeImages = printSuppliesImages;

            //RipPrintMode
            this.imageCBoxEdit_printMode.Properties.Items.Add(new ImageComboBoxItem(Resources.Fast, RipPrintMode.Fast, GetImageIndex(printSuppliesImages, "AdvancedSettings_32x32")));
            this.imageCBoxEdit_printMode.Properties.Items.Add(new ImageComboBoxItem(Resources.Normal, RipPrintMode.Normal, GetImageIndex(printSuppliesImages, "AdvancedSettings_32x32")));
            this.imageCBoxEdit_printMode.Properties.Items.Add(new ImageComboBoxItem(Resources.Premium, RipPrintMode.Premium, GetImageIndex(printSuppliesImages, "AdvancedSettings_32x32")));

            // PaintImage is not among the three items, so if the read leaves it unchanged no mode
            // is selected.
            RipPrintMode printMode = RipPrintMode.PaintImage;
            printerProps.RipConfig.GetPropValue(ref printMode);
            this.imageCBoxEdit_printMode.SelectedItem = (this.imageCBoxEdit_printMode.Properties.Items.FirstOrDefault(x => printMode == (RipPrintMode)((ComboBoxItem)x).Value));

            this.imageCBoxEdit_printMode.Properties.LargeImages = printSuppliesImages;
        }

		/// <summary>
		/// Initializes the simple setup.
		/// </summary>
		public void initBasicSetup()
		{
		    //Init settings from _printerProps
			this.imageCBoxEdit_orientation.SelectedItem = (this.imageCBoxEdit_orientation.Properties.Items.FirstOrDefault(x => _printerProps.PrintLandscape == (bool)((ComboBoxItem)x).Value));
            // Re-reads all four settings from _printerProps; called when the backstage view is
            // shown and after defaults are restored, so the page reflects the current object.
            RipCardSize curSize = getDisplayCardSize();
            this.imageCBoxEdit_cardSize.SelectedItem = (this.imageCBoxEdit_cardSize.Properties.Items.FirstOrDefault(x => curSize == (RipCardSize)((ComboBoxItem)x).Value));

            RipCardType curType = RipCardType.Int_Data_Ini;
            // Unlike the constructor, type and mode change the selection only when the read
            // returns true, keeping the previous choice otherwise.
            if (_printerProps.RipConfig.GetPropValue(ref curType))
            {
                this.imageCBoxEdit_cardType.SelectedItem = (this.imageCBoxEdit_cardType.Properties.Items.FirstOrDefault(x => curType == (RipCardType)((ComboBoxItem)x).Value));
            }

            RipPrintMode printMode = RipPrintMode.PaintImage;
            if (_printerProps.RipConfig.GetPropValue(ref printMode))
            {
                this.imageCBoxEdit_printMode.SelectedItem = (this.imageCBoxEdit_printMode.Properties.Items.FirstOrDefault(x => printMode == (RipPrintMode)((ComboBoxItem)x).Value));
            }
		}

        /// <summary>
        /// Maps the stored card size onto one of the five sizes offered in the combo: Blocker
        /// becomes Magnetic, Sipped becomes plain CR80, the perforated variants become Perforated,
        /// and transparent smart card forms become their AFNOR or ISO form. Example:
        /// FormCR80_PerforatedATM returns FormCR80_Perforated. Any other value, or
        /// PrePrinted_Unknown when the read fails, is returned unchanged and matches no item.
        /// </summary>
        private RipCardSize getDisplayCardSize()
        {
            RipCardSize curSize = RipCardSize.PrePrinted_Unknown;
            if (_printerProps.RipConfig.GetPropValue(ref curSize))
            {
                switch (curSize)
                {
                    case RipCardSize.FormCR80:
                        curSize = RipCardSize.FormCR80;
                        break;
                    case RipCardSize.FormCR80_Blocker:
                    case RipCardSize.FormCR80_Magnetic:
                        curSize = RipCardSize.FormCR80_Magnetic;
                        break;
                    case RipCardSize.FormCR80_Sipped:
                        curSize = RipCardSize.FormCR80;
                        break;
                    case RipCardSize.FormCR80_Perforated:
                    case RipCardSize.FormCR80_PerforatedATM:
                    case RipCardSize.FormCR80_PerforatedCheck:
                    case RipCardSize.FormCR80_PerforatedNAFNOR:
                        curSize = RipCardSize.FormCR80_Perforated;
                        break;
                    case RipCardSize.FormCR80SC_AFNOR:
                    case RipCardSize.FormCR80SC_AFNOR_Transparent:
                        curSize = RipCardSize.FormCR80SC_AFNOR;
                        break;
                    case RipCardSize.FormCR80SC_ISO:
                    case RipCardSize.FormCR80SC_ISO_Transparent:
                        curSize = RipCardSize.FormCR80SC_ISO;
                        break;
                    default:
                        break;
                }
            }
            return curSize;
        }

		#endregion
		/// <summary>
		/// Rich text has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		public void RtfTextChangedHandler(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Each time the backstage opens, the print setup tab is forced to the front and the combos
        /// are reloaded from _printerProps.
        /// </summary>
        private void backstageView_mainForm_Shown(object sender, EventArgs e)
        {
            this.backstageView_mainForm.SelectedTab = this.bvTabItem_printSetup;
            initBasicSetup();
        }

        /// <summary>
        /// Closes the backstage first, then lets MainForm switch views.
        /// </summary>
        private void backstageView_mainForm_BackButtonClick(object sender, EventArgs e)
        {
            backstageView_mainForm.Close();
            _mainForm.UpdateView(MainForm.PrinterControl.BackButton);
        }

        /// <summary>
        /// This tab acts as a link: selecting it closes the backstage and asks MainForm for the
        /// advanced setup view instead of showing its own content control.
        /// </summary>
        private void bvTabItem_advancedOptions_SelectedChanged(object sender, BackstageViewItemEventArgs e)
        {
            if (this.bvTabItem_advancedOptions.Selected)
            {
                this.backstageView_mainForm.Close();
                _mainForm.UpdateView(MainForm.PrinterControl.AdvancedSetup);
            }
        }

        /// <summary>
        /// Writes the new orientation before the change is committed. A null OldValue means the
        /// editor had no value before, as on a first selection, and then the advanced view is not
        /// refreshed.
        /// </summary>
        private void imageCBoxEdit_orientation_EditValueChanging(object sender, ChangingEventArgs e)
        {
            this._printerProps.PrintLandscape = (bool)e.NewValue;
            if (null != e.OldValue)
            {
                this._mainForm.UpdateView(MainForm.PrinterControl.AdvancedSetup);
            }
        }

        /// <summary>
        /// Same pattern as orientation, storing the RipCardType through RipConfig.
        /// </summary>
        private void imageCBoxEdit_cardType_EditValueChanging(object sender, ChangingEventArgs e)
        {
            this._printerProps.RipConfig.SetPropValue((RipCardType)e.NewValue);
            if (null != e.OldValue)
            {
                this._mainForm.UpdateView(MainForm.PrinterControl.AdvancedSetup);
            }
        }

		/// <summary>
		/// Stores the size but, unlike the other three combos, does not ask MainForm to refresh the
		/// advanced view.
		/// </summary>
		private void imageCBoxEdit_cardSize_EditValueChanging(object sender, ChangingEventArgs e)
		{
			this._printerProps.RipConfig.SetPropValue((RipCardSize)e.NewValue);
		}

		/// <summary>
		/// Same pattern as card type, for the print mode.
		/// </summary>
		private void imageCBoxEdit_printMode_EditValueChanging(object sender, ChangingEventArgs e)
		{
			this._printerProps.RipConfig.SetPropValue((RipPrintMode)e.NewValue);
			if (null != e.OldValue)
			{
				this._mainForm.UpdateView(MainForm.PrinterControl.AdvancedSetup);
			}
		}

        /// <summary>
        /// Looks the image up by its key and returns its position, so items can refer to images by
        /// name instead of a fixed number.
        /// </summary>
        private int GetImageIndex(ImageCollection imgList, string imageName)
        {
            Image img = imgList.Images[imageName];
            return imgList.Images.IndexOf(img);
        }

		/// <summary>
		/// Fills the four read-only rich edit boxes with a large header line and a smaller detail
		/// line each. Orientation and card type borrow their text from MainForm's toolbar tooltip
		/// items; card size and print mode use resource strings.
		/// </summary>
		private void basicSetup_initRtfLabels()
		{
            string strHeader = "";
            string strDetails = "";
            // Background matches the advanced page, like the header panels set in the constructor.
            this.richEdit_orientation.ActiveView.BackColor = bvClientControl_advanced.BackColor;
            this.richEdit_cardType.ActiveView.BackColor = bvClientControl_advanced.BackColor;
            this.richEdit_printMode.ActiveView.BackColor = bvClientControl_advanced.BackColor;
            this.richEdit_cardSize.ActiveView.BackColor = bvClientControl_advanced.BackColor;

            strHeader = "";
            strDetails = "";
            // The first item with non-empty text becomes the header and every later item
            // overwrites strDetails, so with three items the header is item one and the details
            // are item three.
            foreach (DevExpress.Utils.ToolTipItem tipItem in _mainForm.barSubItem_orientation.SuperTip.Items)
            {
                if (0 < strHeader.Length)
                {
                    strDetails = tipItem.Text;
                }
                else
                {
                    strHeader = tipItem.Text;
                }
            }
			// bErasePrev clears any earlier text so rebuilding the labels does not append a second
			// copy.
			AddLabel(this.richEdit_orientation, strHeader, 13F, true);
            // Line breaks become spaces so the details stay in one paragraph under the header.
            strDetails = strDetails.Replace(Environment.NewLine, " ");
			AddLabel(this.richEdit_orientation, strDetails, 8.25F);

            strHeader = "";
            strDetails = "";
            foreach (DevExpress.Utils.ToolTipItem tipItem in _mainForm.barSubItem_card.SuperTip.Items)
            {
                if (0 < strHeader.Length)
                {
                    strDetails = tipItem.Text;
                }
                else
                {
                    strHeader = tipItem.Text;
                }
            }
            AddLabel(this.richEdit_cardType, strHeader, 13F, true);
            strDetails = strDetails.Replace(Environment.NewLine, " ");
            AddLabel(this.richEdit_cardType, strDetails, 8.25F);
          
			// These two sections have no toolbar tooltip to borrow from, so fixed resources supply
			// the text.
			strHeader = Resources.CardSize;
			strDetails = Resources.SelectCardSize;
			AddLabel(this.richEdit_cardSize, strHeader, 13F, true);
			strDetails = strDetails.Replace(Environment.NewLine, " ");
			AddLabel(this.richEdit_cardSize, strDetails, 8.25F);

			strHeader = Resources.PrintMode;
			strDetails = Resources.SelectPrintMode;
			AddLabel(this.richEdit_printMode, strHeader, 13F, true);
			strDetails = strDetails.Replace(Environment.NewLine, " ");
			AddLabel(this.richEdit_printMode, strDetails, 8.25F);
		}

		/// <summary>
		/// Inserts one run of text at the caret and formats only that run. Defaults are one
		/// trailing line break, not bold, and Color.Empty. The start offset is read before
		/// insertion and the range covers strLabel.Length characters, so the appended newlines keep
		/// the default formatting. Example: a 12-character header inserted at offset 0 formats
		/// offsets 0 to 11 at 13 points.
		/// </summary>
		private void AddLabel(RichEditControl richEditControl, string strLabel, float fontSize, bool bErasePrev = false, int nNewLine = 1, bool bBold = false, Color clr = new Color())
		{
            // Resets the document default to the control's font size so newlines and unformatted
            // text use that size.
            richEditControl.Document.DefaultCharacterProperties.FontSize = richEditControl.Font.Size;
			if (bErasePrev)
			{
				// An emptied document puts the caret at the start, so the offset read next is 0.
				richEditControl.Text = "";
			}
			int nCaretPosStart = richEditControl.Document.CaretPosition.ToInt();
			int nLength = strLabel.Length;
            richEditControl.Document.DefaultCharacterProperties.FontSize = richEditControl.Font.Size;
            richEditControl.Document.InsertText(richEditControl.Document.CaretPosition, strLabel);
			for (int i = 0; i < nNewLine; ++i)
			{
				richEditControl.Document.AppendText(Environment.NewLine);
			}
			DocumentRange range = richEditControl.Document.CreateRange(richEditControl.Document.CreatePosition(nCaretPosStart), nLength);
			CharacterProperties characterProp = richEditControl.Document.BeginUpdateCharacters(range);			
			characterProp.FontSize = fontSize;
			characterProp.Bold = bBold;
			characterProp.ForeColor = clr;
			// EndUpdateCharacters applies the size, bold and colour gathered since
			// BeginUpdateCharacters to the range.
			richEditControl.Document.EndUpdateCharacters(characterProp);
		}

		/// <summary>
		/// Runs whenever the supplies tab selection flips and also from button_refresh_Click; it
		/// acts only while the tab is selected. It asks the printer for its status string,
		/// validates cartridge and date, then reads the ink level and cartridge id from the
		/// semicolon-separated fields.
		/// </summary>
		private void bvTabItem_orderSupplies_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
            if (this.bvTabItem_orderSupplies.Selected)
            {
                // Stays false unless the reply is non-empty, the cartridge check passes and
                // ValidateInkLevel returns true; every other path ends in the !bLevelOK block
                // below.
                bool bLevelOK = false;
                string strErr = "";
                this.label_inkReorder.Visible = false;
                // An empty reply skips all parsing and falls through to the access-error display.
                byte[] bids = BidiPrinter.QueryPrinter(this._printerProps.PrinterName);
                if (0 < bids.Length)
                {
                    // Shows the level view and hides the warnings first; the parsing below turns
                    // on only what applies.
                    this.label_InkLevel_access.Visible = false;
                    this.label_InkLevel1.Visible = true;
                    this.cylinderTrackBar_inkLevel.Visible = true;
                    this.cylinderTrackBar_inkLevel.ShowValue = false;
                    this.label_lowInk.Visible = false;
                    this.label_inkWarning.Visible = false;
                    string bidiString = Encoding.UTF8.GetString(bids, 0, bids.Length);
                    // May replace bidiString with a fresh reply after resending the date and time,
                    // so later parsing reads that newer text.
                    if (ValidateInkCartridge(this._printerProps.PrinterName, ref bidiString))
                    {
                        bLevelOK = ValidateInkLevel(this._printerProps.PrinterName, ref bidiString, out strErr);
                        string[] properties = bidiString.Split(';');
                        string sLoad = Array.Find(properties, s => s.Contains("PH0:"));
                        if ((null != sLoad) && (0 < sLoad.Length))
                        {
                            string[] loads = sLoad.Split(':');
                            if (1 < loads.Count())
                            {
                                // Needs at least four comma fields: the first is skipped and the
                                // lowest of the next three is shown.
                                string[] levels = loads[1].Split(',');
                                if (3 < levels.Count())
                                {
                                    // Example: PH0:1,80,45,60 gives levels 80, 45 and 60 and a
                                    // displayed level of 45.
                                    int nLevel = ((from s in levels.Skip(1).Take(3) select int.Parse(s)).ToArray()).Min();
                                    this.cylinderTrackBar_inkLevel.Value = nLevel;
                                    // A level of 20 or below shows the low-ink label and turns the
                                    // bar red; above 20 the bar stays lime.
                                    this.label_lowInk.Visible = (20 < nLevel) ? false : true;
                                    this.cylinderTrackBar_inkLevel.BarColor = this.label_lowInk.Visible ? Color.Red : Color.Lime;
                                    // Below 15 the level label is replaced by a warning, and below
                                    // 10 the stronger message is used. Example: 12 gives the
                                    // inklow15 text, 7 gives the inklow5 text.
                                    if (15 > nLevel)
                                    {
                                        this.label_InkLevel1.Visible = false;
                                        if (10 > nLevel)
                                        {
                                            // Split(':')[0] keeps only the caption before the
                                            // first colon, so repeated refreshes replace the
                                            // message instead of stacking it.
                                            this.label_inkWarning.Text = this.label_inkWarning.Text.Split(':')[0] + ": " + Resources.Event_inklow5_desc;
                                        }
                                        else
                                        {
                                            this.label_inkWarning.Text = this.label_inkWarning.Text.Split(':')[0] + ": " + Resources.Event_inklow15_desc;
                                        }
                                        this.label_inkWarning.Visible = true;
                                    }
                                }
                            }
                        }
                        string sGid = Array.Find(properties, s => s.Contains("GID:"));
                        if ((null != sGid) && (0 < sGid.Length))
                        {
                            string[] gids = sGid.Split(':');
                            if ((1 < gids.Count()) && int.TryParse(gids[1], out int gid))
                            {
                                // Example: GID:7 gives the cartridge serial followed by -007; a
                                // value of 1 or less gives the serial alone.
                                if (1 < gid)
                                {
                                    this.label_inkReorder.Text = string.Format("{0}: {1}-{2}", this.label_inkReorder.Text.Split(':')[0], Configuration._inkCartridgeSN, gid.ToString("D3"));
                                }
                                else
                                {
                                    this.label_inkReorder.Text = string.Format("{0}: {1}", this.label_inkReorder.Text.Split(':')[0], Configuration._inkCartridgeSN);
                                }
                                this.label_inkReorder.Visible = true;
                            }
                        }
                    }
                }
                // Reached when the reply was empty, the cartridge check failed, or an ink error
                // was found. With an error message the warning and low-ink labels replace the
                // access label; without one only the access label shows.
                if (!bLevelOK)
                {
                    this.label_InkLevel_access.Visible = true;
                    this.label_InkLevel1.Visible = false;
                    this.cylinderTrackBar_inkLevel.Visible = false;
                    this.cylinderTrackBar_inkLevel.ShowValue = false;
                    this.label_lowInk.Visible = false;
                    if (0 < strErr.Length)
                    {
                        this.label_inkWarning.Text = this.label_inkWarning.Text.Split(':')[0] + ": " + strErr;
                        this.label_inkWarning.Visible = true;
                        this.label_lowInk.Visible = true;
                        this.label_InkLevel_access.Visible = false;
                    }
                    else
                    {
                        this.label_inkWarning.Visible = false;
                    }
                }
                // button_refresh_Click disables the button before calling here, so it is
                // re-enabled and refocused once the query has finished.
                if (!this.button_refresh.Enabled)
                {
                    this.button_refresh.Enabled = true;
                    this.button_refresh.Focus();
                }
      		}
		}

        /// <summary>
        /// Scans the ERR field's comma-separated codes in order and stops at the first one that
        /// blocks printing: 1 missing, 5 empty, 10 or 14 expired, 15 to 17 wrong model, each
        /// setting strError to matching resource text. Codes 11 to 13 and any others are passed
        /// over. A code that is not an integer returns false with an empty strError. No ERR field,
        /// or an empty value, returns true. Example: ERR:12,5 skips 12, stops at 5 and returns the
        /// empty-cartridge text.
        /// </summary>
        public static bool ValidateInkLevel(string strPrinterName, ref string str1284, out string strError)
        {
            bool bSufficient = true;
            strError = "";
            string[] properties = str1284.Split(';');
            string sError = Array.Find(properties, s => s.Contains("ERR:"));
            if ((null != sError) && (0 < sError.Length))
            {
                int nError = 0;
                string[] errors = sError.Split(':');
                if ((1 < errors.Count()) && (!string.IsNullOrEmpty(errors[1])))
                {
                    foreach (string strCode in errors[1].Split(','))
                    {
                        if (!int.TryParse(strCode, out nError))
                        {
                            bSufficient = false;
                            break;
                        }
                        switch (nError)
                        {
                            case 1://missing
                                strError = Resources.Event_inkmissing_cause;
                                bSufficient = false;
                                break;
                            case 5://CommunayCartridgeEmpty
                                strError = Resources.Event_inkempty_desc + "-" + Resources.Event_inkempty_resolve;
                                bSufficient = false;
                                break;
                            case 10://CommunayCartridgeExpire191
                            case 14://MechaCartridgeExpire191
                                strError = Resources.Event_inkexpire191_desc;
                                bSufficient = false;
                                break;
                            case 15://MechaCartridgeUnsuitable
                            case 16://MechaCartridgeUnsuitable2
                            case 17:
                                strError = Resources.Event_inkmodel_desc;
                                bSufficient = false;
                                break;
                            //following error codes do not indicate insufficientess
                            case 11://CommunayCartridgeWarmWasteEmpty
                            case 12://CommunayCartridgeWarmWasteAlmostFull
                            case 13://CommunayCartridgeWarmWasteFull
                                break;
                            default:
                                break;
                        }
                        if (!bSufficient)
                        {
                            break;
                        }
                    }
                }
            }
            return bSufficient;
        }

        /// <summary>
        /// Returns false while the printer reports it is restarting. Otherwise, if the date check
        /// fails, the date and time are sent, the printer is queried again, and on success the
        /// fresh reply replaces str1284 through ref so the caller parses current data.
        /// </summary>
        public static bool ValidateInkCartridge(string strPrinterName, ref string str1284)
        {
            bool bOK = false;
            if (!IsPrinterRestarting(ref str1284))
            {
                if (IsValidPrinterDateTime(ref str1284))
                {
                    bOK = true;
                }
                else if (SendDateTimeToPrinter(strPrinterName))
                {
                    byte[] bids = BidiPrinter.QueryPrinter(strPrinterName);
                    if (0 < bids.Length)
                    {
                        string strBids = Encoding.UTF8.GetString(bids, 0, bids.Length);
                        if (IsValidPrinterDateTime(ref strBids))
                        {
                            bOK = true;
                            str1284 = strBids;
                        }
                    }
                }
            }
            return bOK;
        }

        /// <summary>
        /// True only when the STATUS field value parses as 5; a missing or non-numeric field counts
        /// as not restarting.
        /// </summary>
        private static bool IsPrinterRestarting(ref string str1284)
        {
            bool bRestarting = false;
            string[] properties = str1284.Split(';');
            string sError = Array.Find(properties, s => s.Contains("STATUS:"));
            if ((null != sError) && (0 < sError.Length))
            {
                int nError = 0;
                string[] errors = sError.Split(':');
                if ((1 < errors.Count()) && (!string.IsNullOrEmpty(errors[1])) && int.TryParse(errors[1], out nError))
                {
                    if (5 == nError)
                    {
                        bRestarting = true;
                    }
                }
            }
            return bRestarting;
        }

        /// <summary>
        /// True when the ERR field is present and either empty or a single integer other than 7 or
        /// 8. Example: ERR:3 is accepted, ERR:7 is not, and ERR:3,7 fails to parse as one integer
        /// and is rejected too. A reply with no ERR field returns false.
        /// </summary>
        private static bool IsValidPrinterDateTime(ref string str1284)
        {
            bool bDateTimeMatched = false;
            string[] properties = str1284.Split(';');
            string sError = Array.Find(properties, s => s.Contains("ERR:"));
            if ((null != sError) && (0 < sError.Length))
            {
                int nError = 0;
                string[] errors = sError.Split(':');
                if (1 < errors.Count())
                {
                    if (string.IsNullOrEmpty(errors[1]))
                    {
                        bDateTimeMatched = true;
                    }
                    else if (int.TryParse(errors[1], out nError))
                    {
                        if ((8 != nError) && (7 != nError))
                        {
                            bDateTimeMatched = true;
                        }
                    }
                }
            }
            return bDateTimeMatched;
        }

        /// <summary>
        /// Calls QueryPrinter with an empty payload and the flag set; a non-empty reply counts as
        /// success and is followed by a 500 ms pause before the caller queries again.
        /// </summary>
        private static bool SendDateTimeToPrinter(string strPrinterName)
        {
            byte[] dest = new byte[0];
            if (0 < BidiPrinter.QueryPrinter(strPrinterName, dest, true).Length)
            {
                System.Threading.Thread.Sleep(500);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the supplies value from the model's registry key and hands it to the shell with
        /// Process.Start. A missing key or value does nothing, and any exception is caught so the
        /// button never raises an error.
        /// </summary>
        private void button_orderSupplies_Click(object sender, EventArgs e)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(_regSubkey + "\\" + this._printerProps.ModelName))
                {
                    if (null != key)
                    {
                        string strQuery = (string)key.GetValue(_regSupplies);
                        if (null != strQuery)
                        {                            
                            System.Diagnostics.Process.Start(strQuery);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// The button is disabled during the readiness check and re-enabled on every path.
		/// IsPrinterReady below zero reports no communication, zero reports busy, and above zero
		/// sends the cartridge change job.
		/// </summary>
		private void button_installCartridge_Click(object sender, EventArgs e)
		{
		    this.button_installCartridge.Enabled = false;
            int status = CalibrateSensors.IsPrinterReady(this._printerProps.PrinterName);
		    if (status < 0)
		    {
		        this.label_status.Text = Resources.Status + ": " + Resources.UnableCommunicatePrinter;
		        this.label_status.Visible = true;
		    }
		    else if (0 == status)
		    {
		        this.label_status.Text = Resources.Status + ": " + Resources.PrinterBusyTryAgain;
		        this.label_status.Visible = true;
		    }
            else
            {
                this.label_status.Visible = false;
                //Let user change the cartridge
                var str = "\x1B%-12345X@PJL JOB\n@PJL ENTER LANGUAGE = CMD\nChangeCartridge\n" +
                          "\x1B%-12345X@PJL EOJ\n";
                // The PJL job text is ASCII-encoded and sent; the returned bytes are not used.
                byte[] cmd = Encoding.ASCII.GetBytes(str);
                BidiPrinter.QueryPrinter(this._printerProps.PrinterName, cmd, true);
            }
		    this.button_installCartridge.Enabled = true;
		    this.button_installCartridge.Focus();
		}

        /// <summary>
        /// Disabling the button lets the supplies handler see that a refresh is under way and
        /// re-enable it; focus moves to the group box so the disabled button does not hold it.
        /// </summary>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            this.button_refresh.Enabled = false;
            this.groupBox_inkLevel.Focus();
            bvTabItem_orderSupplies_SelectedChanged(this, null);
        }

        /// <summary>
        /// The video tree is rebuilt each time the help page becomes visible, so registry changes
        /// appear without reopening the dialog.
        /// </summary>
        private void bvClientControl_help_VisibleChanged(object sender, EventArgs e)
        {
            if (bvClientControl_help.Visible)
            {
                InitUrlTreeList();
            }
        }

        /// <summary>
        /// Builds a two-level tree from the registry: each subkey of the model's Videos key becomes
        /// a category node, and each value inside it becomes a child link whose name is the value
        /// name and whose URL is the value data. An exception stops reading and binds whatever was
        /// collected so far.
        /// </summary>
        private void InitUrlTreeList()
        {
            UrlTreeList urlTreeList = new UrlTreeList();
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(_regSubkey + "\\" + this._printerProps.ModelName + "\\" + _regVideos))
                {
                    if (null != key)
                    {
                        string[] videoLinks = key.GetSubKeyNames();
                        foreach (var urlLink in videoLinks)
                        {
                            using (RegistryKey linksKey = key.OpenSubKey(urlLink))
                            {
                                UrlNode urlNode = new UrlNode(urlLink, true, "");
                                urlTreeList.Add(urlNode);
                                foreach (string valueName in linksKey.GetValueNames())
                                {
                                    urlNode.TreeList.Add(new UrlNode(valueName, false, Convert.ToString(linksKey.GetValue(valueName))));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Binding, expanding and column fitting happen only after the list is complete.
            treeList_urls.DataSource = urlTreeList;
            treeList_urls.RefreshDataSource();
            treeList_urls.ExpandAll();
            treeList_urls.BestFitColumns();
            // Initialize the collection.
            ImageCollection stateImageCollection = new ImageCollection();
            // Specify image size.
            stateImageCollection.ImageSize = new System.Drawing.Size(16, 16);
            // Add images to the collection.
            stateImageCollection.AddImage(Properties.Resources.youtube_32x32, "youtube_32x32");
            // Images are drawn at 16 by 16 here; index 0 marks categories and 1 marks links,
            // matching treeList_urls_GetStateImage.
            stateImageCollection.AddImage(Properties.Resources.clips_32x32, "clips_32x32");
            // Assign the collection as the source of images for the TreeList control.
            treeList_urls.StateImageList = stateImageCollection;
            //Set focus to top node
            TreeListNode node = treeList_urls.Nodes.FirstNode;
            treeList_urls.FocusedNode = node;
        }

        /// <summary>
        /// Chooses state image 0 for category rows and 1 for link rows; nodes without a UrlNode
        /// record keep their default.
        /// </summary>
        private void treeList_urls_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var row = (UrlNode)((TreeList)sender).GetDataRecordByNode(e.Node);
            if (row == null) return;
            e.NodeImageIndex = row.IsCategory ? 0 : 1;
        }

        private void treeList_urls_Click(object sender, EventArgs e)
        {
            // Click carries no position, so the current mouse position is converted to tree
            // coordinates and hit-tested.
            TreeListHitInfo target = (sender as TreeList).CalcHitInfo(((TreeList)sender).PointToClient(System.Windows.Forms.Control.MousePosition));
            if (target.Node != null)
            {
                // Obtain a node's data record.
                var treeListRow = (UrlNode)treeList_urls.GetDataRecordByNode(target.Node);
                // Check whether this node was clicked.
                if (treeListRow.IsCategory == false)
                {
                    // Only link rows open; clicking a category does nothing.
                    System.Diagnostics.Process.Start(treeListRow.URL);
                }
            }
        }

        /// <summary>
        /// Picks a language-specific value name from the UI culture, so fr becomes HelpFile_FR and
        /// any language not listed falls back to _EN. The value read from the model's registry key
        /// is a path passed to Help.ShowHelp; a missing key, a missing value or an exception ends
        /// without a message.
        /// </summary>
        private void button_help_Click(object sender, EventArgs e)
        {
            string sHelpFile = _regHelpfile;
            switch (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "ar":
                    sHelpFile = _regHelpfile + "_AR";
                    break;
                case "de":
                    sHelpFile = _regHelpfile + "_DE";
                    break;
                case "fr":
                    sHelpFile = _regHelpfile + "_FR";
                    break;
                case "hi":
                    sHelpFile = _regHelpfile + "_HI";
                    break;
                case "id":
                    sHelpFile = _regHelpfile + "_ID";
                    break;
                case "it":
                    sHelpFile = _regHelpfile + "_IT";
                    break;
                case "ja":
                    sHelpFile = _regHelpfile + "_JA";
                    break;
                case "ko":
                    sHelpFile = _regHelpfile + "_KO";
                    break;
                case "pl":
                    sHelpFile = _regHelpfile + "_PL";
                    break;
                case "pt":
                    sHelpFile = _regHelpfile + "_PT";
                    break;
                case "ru":
                    sHelpFile = _regHelpfile + "_RU";
                    break;
                case "es":
                    sHelpFile = _regHelpfile + "_ES";
                    break;
                case "zh":
                    sHelpFile = _regHelpfile + "_ZH";
                    break;
                case "en":
                default:
                    sHelpFile = _regHelpfile + "_EN";
                    break;
            }
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(_regSubkey + "\\" + this._printerProps.ModelName))
                {
                    if (null != key)
                    {
                        string strHelpFile = (string)key.GetValue(sHelpFile);
                        if (null != strHelpFile)
                        {
                            System.Windows.Forms.Help.ShowHelp(this, strHelpFile);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The outcome is signalled only through MainForm's DialogResult, since every setting was
        /// already written into _printerProps by the combo handlers.
        /// </summary>
        private void bvTabItem_saveAndExit_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            _mainForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reports Cancel to MainForm; the values already written into _printerProps are not
        /// reverted here.
        /// </summary>
        private void bvTabItem_cancel_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            _mainForm.DialogResult = DialogResult.Cancel;
        }

        private void button_about_Click(object sender, EventArgs e)
        {
            // Shown modally with the help page as owner.
            AboutBox about = new AboutBox();
            about.ShowDialog(this.bvClientControl_help);
        }

        /// <summary>
        /// Asks for Yes or No confirmation; on Yes the default devmode is loaded into
        /// _printerProps, passed by ref so the object may be replaced, then MainForm and this
        /// page's combos are refreshed from it.
        /// </summary>
        private void hyperLink_restoreDefaults_OpenLink(object sender, OpenLinkEventArgs e)
        {
            DialogResult messageResult = MessageBox.Show(this, Resources.RestoreDefaults,
                this._printerProps.PrinterName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (DialogResult.Yes == messageResult)
            {
                PrinterDefaults.GetDefaultDevmode(this._printerProps.PrinterName, ref _printerProps, true);
               _mainForm.UpdateView(MainForm.PrinterControl.PrinterSetup);
                initBasicSetup();
            }
        }

        /// <summary>
        /// Clears any earlier install-cartridge status message whenever the supplies page appears.
        /// </summary>
        private void bvClientControl_order_VisibleChanged(object sender, EventArgs e)
        {
            if (bvClientControl_order.Visible)
            {
                this.label_status.Visible = false;
            }
        }
    }
}
