#pragma warning disable 1591

namespace INK1000.DriverUI.frm.PrinterControls
{
    partial class BasicSetup
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicSetup));
            this.bvTabItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvTabItem_saveAndExit = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvTabItem_help = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvClientControl_help = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.button_about = new DevExpress.XtraEditors.SimpleButton();
            this.label_productInfo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_help = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit_HID_help = new DevExpress.XtraEditors.PictureEdit();
            this.label_help = new DevExpress.XtraEditors.LabelControl();
            this.label_videoDetails = new DevExpress.XtraEditors.LabelControl();
            this.label_prefsDetails = new DevExpress.XtraEditors.LabelControl();
            this.label_prefs = new DevExpress.XtraEditors.LabelControl();
            this.button_help = new DevExpress.XtraEditors.SimpleButton();
            this.label_video = new DevExpress.XtraEditors.LabelControl();
            this.treeList_urls = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_links = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bvTabItem_orderSupplies = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvClientControl_order = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.label_printSupplies1 = new DevExpress.XtraEditors.LabelControl();
            this.button_orderSupplies = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_orderSupplies = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit_HID_orderSupplies = new DevExpress.XtraEditors.PictureEdit();
            this.label_orderSupplies = new DevExpress.XtraEditors.LabelControl();
            this.groupBox_inkLevel = new System.Windows.Forms.GroupBox();
            this.label_inkWarning = new DevExpress.XtraEditors.LabelControl();
            this.button_refresh = new DevExpress.XtraEditors.SimpleButton();
            this.label_InkLevel_access = new DevExpress.XtraEditors.LabelControl();
            this.label_lowInk = new System.Windows.Forms.Label();
            this.label_inkLevel2 = new DevExpress.XtraEditors.LabelControl();
            this.label_InkLevel1 = new DevExpress.XtraEditors.LabelControl();
            this.cylinderTrackBar_inkLevel = new Mycos.Controls.WinControls.CylinderTrackBar();
            this.groupBox_printSupplies = new System.Windows.Forms.GroupBox();
            this.label_inkReorder = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_replaceCartridge = new DevExpress.XtraEditors.LabelControl();
            this.label_status = new System.Windows.Forms.Label();
            this.button_installCartridge = new DevExpress.XtraEditors.SimpleButton();
            this.label_printSupplies2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_notifyLowInk = new DevExpress.XtraEditors.CheckEdit();
            this.bvTabItem_printSetup = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvClientControl_basic = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.richEdit_cardSize = new DevExpress.XtraRichEdit.RichEditControl();
            this.imageCBoxEdit_cardSize = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.richEdit_printMode = new DevExpress.XtraRichEdit.RichEditControl();
            this.imageCBoxEdit_printMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.richEdit_cardType = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelControl_printSetup = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit_HID_printSetup = new DevExpress.XtraEditors.PictureEdit();
            this.label_printSetup = new DevExpress.XtraEditors.LabelControl();
            this.hyperLink_restoreDefaults = new DevExpress.XtraEditors.HyperLinkEdit();
            this.imageCBoxEdit_cardType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCBoxEdit_orientation = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.richEdit_orientation = new DevExpress.XtraRichEdit.RichEditControl();
            this.bvTabItem_cancel = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvItem_spacer = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.button_restoreDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBox_restoreDefaults = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.label_selectApply = new DevExpress.XtraEditors.LabelControl();
            this.backstageView_mainForm = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.bvClientControl_advanced = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvTabItem_advancedOptions = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvTabItemSeparator = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvItem_details = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvButtonItem_cancelAndExit = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.backstageViewButtonItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvClientControl_help.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_help)).BeginInit();
            this.panelControl_help.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_HID_help.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_urls)).BeginInit();
            this.bvClientControl_order.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_orderSupplies)).BeginInit();
            this.panelControl_orderSupplies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_HID_orderSupplies.Properties)).BeginInit();
            this.groupBox_inkLevel.SuspendLayout();
            this.groupBox_printSupplies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_notifyLowInk.Properties)).BeginInit();
            this.bvClientControl_basic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_cardSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_printMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_printSetup)).BeginInit();
            this.panelControl_printSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_HID_printSetup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLink_restoreDefaults.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_cardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_orientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBox_restoreDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView_mainForm)).BeginInit();
            this.backstageView_mainForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // bvTabItemSeparator2
            // 
            this.bvTabItemSeparator2.Name = "bvTabItemSeparator2";
            // 
            // bvTabItem_saveAndExit
            // 
            resources.ApplyResources(this.bvTabItem_saveAndExit, "bvTabItem_saveAndExit");
            this.bvTabItem_saveAndExit.CloseBackstageViewOnClick = false;
            this.bvTabItem_saveAndExit.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("bvTabItem_saveAndExit.ImageOptions.ItemNormal.Image")));
            this.bvTabItem_saveAndExit.Name = "bvTabItem_saveAndExit";
            this.bvTabItem_saveAndExit.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bvTabItem_saveAndExit_ItemClick);
            // 
            // bvTabItem_help
            // 
            resources.ApplyResources(this.bvTabItem_help, "bvTabItem_help");
            this.bvTabItem_help.ContentControl = this.bvClientControl_help;
            this.bvTabItem_help.Name = "bvTabItem_help";
            // 
            // bvClientControl_help
            // 
            this.bvClientControl_help.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bvClientControl_help.Appearance.Options.UseBackColor = true;
            this.bvClientControl_help.Controls.Add(this.button_about);
            this.bvClientControl_help.Controls.Add(this.label_productInfo);
            this.bvClientControl_help.Controls.Add(this.panelControl_help);
            this.bvClientControl_help.Controls.Add(this.label_videoDetails);
            this.bvClientControl_help.Controls.Add(this.label_prefsDetails);
            this.bvClientControl_help.Controls.Add(this.label_prefs);
            this.bvClientControl_help.Controls.Add(this.button_help);
            this.bvClientControl_help.Controls.Add(this.label_video);
            this.bvClientControl_help.Controls.Add(this.treeList_urls);
            resources.ApplyResources(this.bvClientControl_help, "bvClientControl_help");
            this.bvClientControl_help.Name = "bvClientControl_help";
            this.bvClientControl_help.VisibleChanged += new System.EventHandler(this.bvClientControl_help_VisibleChanged);
            // 
            // button_about
            // 
            this.button_about.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            resources.ApplyResources(this.button_about, "button_about");
            this.button_about.Name = "button_about";
            this.button_about.Click += new System.EventHandler(this.button_about_Click);
            // 
            // label_productInfo
            // 
            this.label_productInfo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_productInfo.Appearance.Font")));
            this.label_productInfo.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_productInfo, "label_productInfo");
            this.label_productInfo.Name = "label_productInfo";
            this.label_productInfo.ShowToolTips = false;
            // 
            // panelControl_help
            // 
            this.panelControl_help.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl_help.Appearance.Options.UseBackColor = true;
            this.panelControl_help.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_help.Controls.Add(this.pictureEdit_HID_help);
            this.panelControl_help.Controls.Add(this.label_help);
            resources.ApplyResources(this.panelControl_help, "panelControl_help");
            this.panelControl_help.Name = "panelControl_help";
            // 
            // pictureEdit_HID_help
            // 
            resources.ApplyResources(this.pictureEdit_HID_help, "pictureEdit_HID_help");
            this.pictureEdit_HID_help.Name = "pictureEdit_HID_help";
            this.pictureEdit_HID_help.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_HID_help.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_HID_help.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // label_help
            // 
            this.label_help.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_help.Appearance.Font")));
            this.label_help.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_help, "label_help");
            this.label_help.Name = "label_help";
            // 
            // label_videoDetails
            // 
            this.label_videoDetails.Appearance.Options.UseTextOptions = true;
            this.label_videoDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_videoDetails, "label_videoDetails");
            this.label_videoDetails.Name = "label_videoDetails";
            // 
            // label_prefsDetails
            // 
            this.label_prefsDetails.Appearance.Options.UseTextOptions = true;
            this.label_prefsDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_prefsDetails, "label_prefsDetails");
            this.label_prefsDetails.Name = "label_prefsDetails";
            // 
            // label_prefs
            // 
            this.label_prefs.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_prefs.Appearance.Font")));
            this.label_prefs.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_prefs, "label_prefs");
            this.label_prefs.Name = "label_prefs";
            this.label_prefs.ShowToolTips = false;
            // 
            // button_help
            // 
            this.button_help.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            resources.ApplyResources(this.button_help, "button_help");
            this.button_help.Name = "button_help";
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // label_video
            // 
            this.label_video.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_video.Appearance.Font")));
            this.label_video.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_video, "label_video");
            this.label_video.Name = "label_video";
            // 
            // treeList_urls
            // 
            this.treeList_urls.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_links});
            resources.ApplyResources(this.treeList_urls, "treeList_urls");
            this.treeList_urls.Name = "treeList_urls";
            this.treeList_urls.OptionsView.ShowHorzLines = false;
            this.treeList_urls.OptionsView.ShowIndicator = false;
            this.treeList_urls.OptionsView.ShowVertLines = false;
            this.treeList_urls.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList_urls_GetStateImage);
            this.treeList_urls.Click += new System.EventHandler(this.treeList_urls_Click);
            // 
            // treeListColumn_links
            // 
            resources.ApplyResources(this.treeListColumn_links, "treeListColumn_links");
            this.treeListColumn_links.FieldName = "Links";
            this.treeListColumn_links.Name = "treeListColumn_links";
            this.treeListColumn_links.OptionsColumn.AllowEdit = false;
            // 
            // bvTabItem_orderSupplies
            // 
            resources.ApplyResources(this.bvTabItem_orderSupplies, "bvTabItem_orderSupplies");
            this.bvTabItem_orderSupplies.ContentControl = this.bvClientControl_order;
            this.bvTabItem_orderSupplies.Name = "bvTabItem_orderSupplies";
            this.bvTabItem_orderSupplies.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bvTabItem_orderSupplies_SelectedChanged);
            // 
            // bvClientControl_order
            // 
            this.bvClientControl_order.Controls.Add(this.label_printSupplies1);
            this.bvClientControl_order.Controls.Add(this.button_orderSupplies);
            this.bvClientControl_order.Controls.Add(this.panelControl_orderSupplies);
            this.bvClientControl_order.Controls.Add(this.groupBox_inkLevel);
            this.bvClientControl_order.Controls.Add(this.groupBox_printSupplies);
            resources.ApplyResources(this.bvClientControl_order, "bvClientControl_order");
            this.bvClientControl_order.Name = "bvClientControl_order";
            this.bvClientControl_order.VisibleChanged += new System.EventHandler(this.bvClientControl_order_VisibleChanged);
            // 
            // label_printSupplies1
            // 
            this.label_printSupplies1.Appearance.Options.UseTextOptions = true;
            this.label_printSupplies1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_printSupplies1, "label_printSupplies1");
            this.label_printSupplies1.Name = "label_printSupplies1";
            // 
            // button_orderSupplies
            // 
            resources.ApplyResources(this.button_orderSupplies, "button_orderSupplies");
            this.button_orderSupplies.Name = "button_orderSupplies";
            this.button_orderSupplies.Click += new System.EventHandler(this.button_orderSupplies_Click);
            // 
            // panelControl_orderSupplies
            // 
            this.panelControl_orderSupplies.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl_orderSupplies.Appearance.Options.UseBackColor = true;
            this.panelControl_orderSupplies.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_orderSupplies.Controls.Add(this.pictureEdit_HID_orderSupplies);
            this.panelControl_orderSupplies.Controls.Add(this.label_orderSupplies);
            resources.ApplyResources(this.panelControl_orderSupplies, "panelControl_orderSupplies");
            this.panelControl_orderSupplies.Name = "panelControl_orderSupplies";
            // 
            // pictureEdit_HID_orderSupplies
            // 
            resources.ApplyResources(this.pictureEdit_HID_orderSupplies, "pictureEdit_HID_orderSupplies");
            this.pictureEdit_HID_orderSupplies.Name = "pictureEdit_HID_orderSupplies";
            this.pictureEdit_HID_orderSupplies.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_HID_orderSupplies.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_HID_orderSupplies.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // label_orderSupplies
            // 
            this.label_orderSupplies.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_orderSupplies.Appearance.Font")));
            this.label_orderSupplies.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_orderSupplies, "label_orderSupplies");
            this.label_orderSupplies.Name = "label_orderSupplies";
            // 
            // groupBox_inkLevel
            // 
            this.groupBox_inkLevel.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_inkLevel.CausesValidation = false;
            this.groupBox_inkLevel.Controls.Add(this.label_inkWarning);
            this.groupBox_inkLevel.Controls.Add(this.button_refresh);
            this.groupBox_inkLevel.Controls.Add(this.label_InkLevel_access);
            this.groupBox_inkLevel.Controls.Add(this.label_lowInk);
            this.groupBox_inkLevel.Controls.Add(this.label_inkLevel2);
            this.groupBox_inkLevel.Controls.Add(this.label_InkLevel1);
            this.groupBox_inkLevel.Controls.Add(this.cylinderTrackBar_inkLevel);
            resources.ApplyResources(this.groupBox_inkLevel, "groupBox_inkLevel");
            this.groupBox_inkLevel.Name = "groupBox_inkLevel";
            this.groupBox_inkLevel.TabStop = false;
            // 
            // label_inkWarning
            // 
            this.label_inkWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_inkWarning.Appearance.Font")));
            this.label_inkWarning.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_inkWarning, "label_inkWarning");
            this.label_inkWarning.Name = "label_inkWarning";
            this.label_inkWarning.ShowToolTips = false;
            // 
            // button_refresh
            // 
            resources.ApplyResources(this.button_refresh, "button_refresh");
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // label_InkLevel_access
            // 
            this.label_InkLevel_access.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label_InkLevel_access.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.label_InkLevel_access, "label_InkLevel_access");
            this.label_InkLevel_access.Name = "label_InkLevel_access";
            this.label_InkLevel_access.ShowToolTips = false;
            // 
            // label_lowInk
            // 
            resources.ApplyResources(this.label_lowInk, "label_lowInk");
            this.label_lowInk.Name = "label_lowInk";
            // 
            // label_inkLevel2
            // 
            this.label_inkLevel2.Appearance.Options.UseTextOptions = true;
            this.label_inkLevel2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_inkLevel2, "label_inkLevel2");
            this.label_inkLevel2.Name = "label_inkLevel2";
            this.label_inkLevel2.ShowToolTips = false;
            // 
            // label_InkLevel1
            // 
            resources.ApplyResources(this.label_InkLevel1, "label_InkLevel1");
            this.label_InkLevel1.Name = "label_InkLevel1";
            this.label_InkLevel1.ShowToolTips = false;
            // 
            // cylinderTrackBar_inkLevel
            // 
            this.cylinderTrackBar_inkLevel.BackColor = System.Drawing.Color.Transparent;
            this.cylinderTrackBar_inkLevel.BarColor = System.Drawing.Color.Lime;
            this.cylinderTrackBar_inkLevel.BorderWidth = 0F;
            this.cylinderTrackBar_inkLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cylinderTrackBar_inkLevel.ForeColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.cylinderTrackBar_inkLevel, "cylinderTrackBar_inkLevel");
            this.cylinderTrackBar_inkLevel.Name = "cylinderTrackBar_inkLevel";
            this.cylinderTrackBar_inkLevel.ShowValue = true;
            this.cylinderTrackBar_inkLevel.Value = 80F;
            // 
            // groupBox_printSupplies
            // 
            this.groupBox_printSupplies.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_printSupplies.Controls.Add(this.label_inkReorder);
            this.groupBox_printSupplies.Controls.Add(this.labelControl_replaceCartridge);
            this.groupBox_printSupplies.Controls.Add(this.label_status);
            this.groupBox_printSupplies.Controls.Add(this.button_installCartridge);
            this.groupBox_printSupplies.Controls.Add(this.label_printSupplies2);
            this.groupBox_printSupplies.Controls.Add(this.checkEdit_notifyLowInk);
            resources.ApplyResources(this.groupBox_printSupplies, "groupBox_printSupplies");
            this.groupBox_printSupplies.Name = "groupBox_printSupplies";
            this.groupBox_printSupplies.TabStop = false;
            // 
            // label_inkReorder
            // 
            resources.ApplyResources(this.label_inkReorder, "label_inkReorder");
            this.label_inkReorder.Name = "label_inkReorder";
            // 
            // labelControl_replaceCartridge
            // 
            this.labelControl_replaceCartridge.Appearance.Options.UseTextOptions = true;
            this.labelControl_replaceCartridge.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl_replaceCartridge, "labelControl_replaceCartridge");
            this.labelControl_replaceCartridge.Name = "labelControl_replaceCartridge";
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // button_installCartridge
            // 
            resources.ApplyResources(this.button_installCartridge, "button_installCartridge");
            this.button_installCartridge.Name = "button_installCartridge";
            this.button_installCartridge.Click += new System.EventHandler(this.button_installCartridge_Click);
            // 
            // label_printSupplies2
            // 
            this.label_printSupplies2.Appearance.Options.UseTextOptions = true;
            this.label_printSupplies2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_printSupplies2, "label_printSupplies2");
            this.label_printSupplies2.Name = "label_printSupplies2";
            // 
            // checkEdit_notifyLowInk
            // 
            resources.ApplyResources(this.checkEdit_notifyLowInk, "checkEdit_notifyLowInk");
            this.checkEdit_notifyLowInk.Name = "checkEdit_notifyLowInk";
            this.checkEdit_notifyLowInk.Properties.AutoWidth = true;
            this.checkEdit_notifyLowInk.Properties.Caption = resources.GetString("checkEdit_notifyLowInk.Properties.Caption");
            // 
            // bvTabItem_printSetup
            // 
            resources.ApplyResources(this.bvTabItem_printSetup, "bvTabItem_printSetup");
            this.bvTabItem_printSetup.ContentControl = this.bvClientControl_basic;
            this.bvTabItem_printSetup.Name = "bvTabItem_printSetup";
            this.bvTabItem_printSetup.Selected = true;
            // 
            // bvClientControl_basic
            // 
            this.bvClientControl_basic.Appearance.BackColor = System.Drawing.Color.White;
            this.bvClientControl_basic.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.bvClientControl_basic, "bvClientControl_basic");
            this.bvClientControl_basic.Controls.Add(this.richEdit_cardSize);
            this.bvClientControl_basic.Controls.Add(this.imageCBoxEdit_cardSize);
            this.bvClientControl_basic.Controls.Add(this.richEdit_printMode);
            this.bvClientControl_basic.Controls.Add(this.imageCBoxEdit_printMode);
            this.bvClientControl_basic.Controls.Add(this.richEdit_cardType);
            this.bvClientControl_basic.Controls.Add(this.panelControl_printSetup);
            this.bvClientControl_basic.Controls.Add(this.hyperLink_restoreDefaults);
            this.bvClientControl_basic.Controls.Add(this.imageCBoxEdit_cardType);
            this.bvClientControl_basic.Controls.Add(this.imageCBoxEdit_orientation);
            this.bvClientControl_basic.Controls.Add(this.richEdit_orientation);
            this.bvClientControl_basic.Name = "bvClientControl_basic";
            // 
            // richEdit_cardSize
            // 
            this.richEdit_cardSize.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEdit_cardSize.Appearance.Text.Options.UseFont = true;
            this.richEdit_cardSize.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.richEdit_cardSize, "richEdit_cardSize");
            this.richEdit_cardSize.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEdit_cardSize.Name = "richEdit_cardSize";
            this.richEdit_cardSize.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEdit_cardSize.ReadOnly = true;
            this.richEdit_cardSize.ShowCaretInReadOnly = false;
            this.richEdit_cardSize.Views.SimpleView.BackColor = System.Drawing.Color.White;
            this.richEdit_cardSize.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 0, 4, 0);
            // 
            // imageCBoxEdit_cardSize
            // 
            resources.ApplyResources(this.imageCBoxEdit_cardSize, "imageCBoxEdit_cardSize");
            this.imageCBoxEdit_cardSize.Name = "imageCBoxEdit_cardSize";
            this.imageCBoxEdit_cardSize.Properties.AutoHeight = ((bool)(resources.GetObject("imageCBoxEdit_cardSize.Properties.AutoHeight")));
            this.imageCBoxEdit_cardSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageCBoxEdit_cardSize.Properties.Buttons"))))});
            this.imageCBoxEdit_cardSize.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.imageCBoxEdit_cardSize_EditValueChanging);
            // 
            // richEdit_printMode
            // 
            this.richEdit_printMode.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEdit_printMode.Appearance.Text.Options.UseFont = true;
            this.richEdit_printMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.richEdit_printMode, "richEdit_printMode");
            this.richEdit_printMode.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEdit_printMode.Name = "richEdit_printMode";
            this.richEdit_printMode.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEdit_printMode.ReadOnly = true;
            this.richEdit_printMode.Views.SimpleView.BackColor = System.Drawing.Color.White;
            this.richEdit_printMode.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 0, 4, 0);
            // 
            // imageCBoxEdit_printMode
            // 
            resources.ApplyResources(this.imageCBoxEdit_printMode, "imageCBoxEdit_printMode");
            this.imageCBoxEdit_printMode.Name = "imageCBoxEdit_printMode";
            this.imageCBoxEdit_printMode.Properties.AutoHeight = ((bool)(resources.GetObject("imageCBoxEdit_printMode.Properties.AutoHeight")));
            this.imageCBoxEdit_printMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageCBoxEdit_printMode.Properties.Buttons"))))});
            this.imageCBoxEdit_printMode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.imageCBoxEdit_printMode_EditValueChanging);
            // 
            // richEdit_cardType
            // 
            this.richEdit_cardType.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEdit_cardType.Appearance.Text.Options.UseFont = true;
            this.richEdit_cardType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.richEdit_cardType, "richEdit_cardType");
            this.richEdit_cardType.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEdit_cardType.Name = "richEdit_cardType";
            this.richEdit_cardType.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEdit_cardType.ReadOnly = true;
            this.richEdit_cardType.ShowCaretInReadOnly = false;
            this.richEdit_cardType.Views.SimpleView.BackColor = System.Drawing.Color.White;
            this.richEdit_cardType.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 0, 4, 0);
            // 
            // panelControl_printSetup
            // 
            this.panelControl_printSetup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl_printSetup.Appearance.Options.UseBackColor = true;
            this.panelControl_printSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_printSetup.Controls.Add(this.pictureEdit_HID_printSetup);
            this.panelControl_printSetup.Controls.Add(this.label_printSetup);
            resources.ApplyResources(this.panelControl_printSetup, "panelControl_printSetup");
            this.panelControl_printSetup.Name = "panelControl_printSetup";
            // 
            // pictureEdit_HID_printSetup
            // 
            resources.ApplyResources(this.pictureEdit_HID_printSetup, "pictureEdit_HID_printSetup");
            this.pictureEdit_HID_printSetup.Name = "pictureEdit_HID_printSetup";
            this.pictureEdit_HID_printSetup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_HID_printSetup.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_HID_printSetup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // label_printSetup
            // 
            this.label_printSetup.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_printSetup.Appearance.Font")));
            this.label_printSetup.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_printSetup, "label_printSetup");
            this.label_printSetup.Name = "label_printSetup";
            // 
            // hyperLink_restoreDefaults
            // 
            resources.ApplyResources(this.hyperLink_restoreDefaults, "hyperLink_restoreDefaults");
            this.hyperLink_restoreDefaults.Name = "hyperLink_restoreDefaults";
            this.hyperLink_restoreDefaults.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLink_restoreDefaults.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLink_restoreDefaults_OpenLink);
            // 
            // imageCBoxEdit_cardType
            // 
            resources.ApplyResources(this.imageCBoxEdit_cardType, "imageCBoxEdit_cardType");
            this.imageCBoxEdit_cardType.Name = "imageCBoxEdit_cardType";
            this.imageCBoxEdit_cardType.Properties.AutoHeight = ((bool)(resources.GetObject("imageCBoxEdit_cardType.Properties.AutoHeight")));
            this.imageCBoxEdit_cardType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageCBoxEdit_cardType.Properties.Buttons"))))});
            this.imageCBoxEdit_cardType.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.imageCBoxEdit_cardType_EditValueChanging);
            // 
            // imageCBoxEdit_orientation
            // 
            resources.ApplyResources(this.imageCBoxEdit_orientation, "imageCBoxEdit_orientation");
            this.imageCBoxEdit_orientation.Name = "imageCBoxEdit_orientation";
            this.imageCBoxEdit_orientation.Properties.AutoHeight = ((bool)(resources.GetObject("imageCBoxEdit_orientation.Properties.AutoHeight")));
            this.imageCBoxEdit_orientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageCBoxEdit_orientation.Properties.Buttons"))))});
            this.imageCBoxEdit_orientation.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.imageCBoxEdit_orientation_EditValueChanging);
            // 
            // richEdit_orientation
            // 
            this.richEdit_orientation.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEdit_orientation.Appearance.Text.BackColor = System.Drawing.Color.Transparent;
            this.richEdit_orientation.Appearance.Text.Options.UseBackColor = true;
            this.richEdit_orientation.Appearance.Text.Options.UseFont = true;
            this.richEdit_orientation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.richEdit_orientation, "richEdit_orientation");
            this.richEdit_orientation.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEdit_orientation.Name = "richEdit_orientation";
            this.richEdit_orientation.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEdit_orientation.ReadOnly = true;
            this.richEdit_orientation.ShowCaretInReadOnly = false;
            this.richEdit_orientation.Views.SimpleView.BackColor = System.Drawing.Color.White;
            this.richEdit_orientation.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 0, 4, 0);
            // 
            // bvTabItem_cancel
            // 
            resources.ApplyResources(this.bvTabItem_cancel, "bvTabItem_cancel");
            this.bvTabItem_cancel.CloseBackstageViewOnClick = false;
            this.bvTabItem_cancel.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("bvTabItem_cancel.ImageOptions.ItemNormal.Image")));
            this.bvTabItem_cancel.Name = "bvTabItem_cancel";
            this.bvTabItem_cancel.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bvTabItem_cancel_ItemClick);
            // 
            // bvItem_spacer
            // 
            this.bvItem_spacer.AppearanceDisabled.Options.UseFont = true;
            this.bvItem_spacer.Enabled = false;
            this.bvItem_spacer.Name = "bvItem_spacer";
            this.bvItem_spacer.Visible = false;
            // 
            // button_restoreDefaults
            // 
            resources.ApplyResources(this.button_restoreDefaults, "button_restoreDefaults");
            this.button_restoreDefaults.Name = "button_restoreDefaults";
            // 
            // checkedListBox_restoreDefaults
            // 
            resources.ApplyResources(this.checkedListBox_restoreDefaults, "checkedListBox_restoreDefaults");
            this.checkedListBox_restoreDefaults.Name = "checkedListBox_restoreDefaults";
            // 
            // label_selectApply
            // 
            resources.ApplyResources(this.label_selectApply, "label_selectApply");
            this.label_selectApply.Name = "label_selectApply";
            // 
            // backstageView_mainForm
            // 
            this.backstageView_mainForm.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.backstageView_mainForm.Controls.Add(this.bvClientControl_basic);
            this.backstageView_mainForm.Controls.Add(this.bvClientControl_order);
            this.backstageView_mainForm.Controls.Add(this.bvClientControl_advanced);
            this.backstageView_mainForm.Controls.Add(this.bvClientControl_help);
            resources.ApplyResources(this.backstageView_mainForm, "backstageView_mainForm");
            this.backstageView_mainForm.Items.Add(this.bvTabItem_printSetup);
            this.backstageView_mainForm.Items.Add(this.bvTabItem_orderSupplies);
            this.backstageView_mainForm.Items.Add(this.bvTabItem_advancedOptions);
            this.backstageView_mainForm.Items.Add(this.bvTabItem_help);
            this.backstageView_mainForm.Items.Add(this.bvTabItemSeparator);
            this.backstageView_mainForm.Items.Add(this.bvTabItem_saveAndExit);
            this.backstageView_mainForm.Items.Add(this.bvTabItem_cancel);
            this.backstageView_mainForm.Items.Add(this.bvTabItemSeparator2);
            this.backstageView_mainForm.Items.Add(this.bvItem_spacer);
            this.backstageView_mainForm.Items.Add(this.bvItem_details);
            this.backstageView_mainForm.LeftPaneMinWidth = 220;
            this.backstageView_mainForm.Name = "backstageView_mainForm";
            this.backstageView_mainForm.SelectedTab = this.bvTabItem_printSetup;
            this.backstageView_mainForm.SelectedTabIndex = 0;
            this.backstageView_mainForm.Style = DevExpress.XtraBars.Ribbon.BackstageViewStyle.Full;
            this.backstageView_mainForm.BackButtonClick += new System.EventHandler(this.backstageView_mainForm_BackButtonClick);
            this.backstageView_mainForm.Shown += new System.EventHandler(this.backstageView_mainForm_Shown);
            // 
            // bvClientControl_advanced
            // 
            resources.ApplyResources(this.bvClientControl_advanced, "bvClientControl_advanced");
            this.bvClientControl_advanced.Name = "bvClientControl_advanced";
            // 
            // bvTabItem_advancedOptions
            // 
            resources.ApplyResources(this.bvTabItem_advancedOptions, "bvTabItem_advancedOptions");
            this.bvTabItem_advancedOptions.ContentControl = this.bvClientControl_advanced;
            this.bvTabItem_advancedOptions.Name = "bvTabItem_advancedOptions";
            this.bvTabItem_advancedOptions.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bvTabItem_advancedOptions_SelectedChanged);
            // 
            // bvTabItemSeparator
            // 
            this.bvTabItemSeparator.Name = "bvTabItemSeparator";
            // 
            // bvItem_details
            // 
            this.bvItem_details.CloseBackstageViewOnClick = false;
            this.bvItem_details.Name = "bvItem_details";
            this.bvItem_details.Visible = false;
            // 
            // bvButtonItem_cancelAndExit
            // 
            resources.ApplyResources(this.bvButtonItem_cancelAndExit, "bvButtonItem_cancelAndExit");
            this.bvButtonItem_cancelAndExit.CloseBackstageViewOnClick = false;
            this.bvButtonItem_cancelAndExit.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("bvButtonItem_cancelAndExit.ImageOptions.ItemNormal.Image")));
            this.bvButtonItem_cancelAndExit.Name = "bvButtonItem_cancelAndExit";
            // 
            // recentItemControl1
            // 
            this.recentItemControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControl1.DefaultContentPanel = this.recentStackPanel2;
            resources.ApplyResources(this.recentItemControl1, "recentItemControl1");
            this.recentItemControl1.MainPanel = this.recentStackPanel1;
            this.recentItemControl1.Name = "recentItemControl1";
            this.recentItemControl1.SelectedTab = null;
            // 
            // recentStackPanel2
            // 
            this.recentStackPanel2.Name = "recentStackPanel2";
            // 
            // recentStackPanel1
            // 
            this.recentStackPanel1.Name = "recentStackPanel1";
            // 
            // backstageViewButtonItem1
            // 
            this.backstageViewButtonItem1.CloseBackstageViewOnClick = false;
            this.backstageViewButtonItem1.Name = "backstageViewButtonItem1";
            // 
            // BasicSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_restoreDefaults);
            this.Controls.Add(this.checkedListBox_restoreDefaults);
            this.Controls.Add(this.label_selectApply);
            this.Controls.Add(this.backstageView_mainForm);
            this.Name = "BasicSetup";
            this.bvClientControl_help.ResumeLayout(false);
            this.bvClientControl_help.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_help)).EndInit();
            this.panelControl_help.ResumeLayout(false);
            this.panelControl_help.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_HID_help.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_urls)).EndInit();
            this.bvClientControl_order.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_orderSupplies)).EndInit();
            this.panelControl_orderSupplies.ResumeLayout(false);
            this.panelControl_orderSupplies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_HID_orderSupplies.Properties)).EndInit();
            this.groupBox_inkLevel.ResumeLayout(false);
            this.groupBox_inkLevel.PerformLayout();
            this.groupBox_printSupplies.ResumeLayout(false);
            this.groupBox_printSupplies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_notifyLowInk.Properties)).EndInit();
            this.bvClientControl_basic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_cardSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_printMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_printSetup)).EndInit();
            this.panelControl_printSetup.ResumeLayout(false);
            this.panelControl_printSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_HID_printSetup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLink_restoreDefaults.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_cardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCBoxEdit_orientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBox_restoreDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView_mainForm)).EndInit();
            this.backstageView_mainForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        public DevExpress.XtraBars.Ribbon.BackstageViewControl backstageView_mainForm;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator bvTabItemSeparator;
        public DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvTabItem_printSetup;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBox_restoreDefaults;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvClientControl_basic;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvButtonItem_cancelAndExit;
        private DevExpress.XtraEditors.LabelControl label_selectApply;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator bvTabItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvTabItem_saveAndExit;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvItem_details;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_cardSize;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageCBoxEdit_cardSize;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_printMode;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageCBoxEdit_printMode;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_orientation;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_cardType;
        private DevExpress.XtraEditors.PanelControl panelControl_printSetup;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_HID_printSetup;
        private DevExpress.XtraEditors.LabelControl label_printSetup;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLink_restoreDefaults;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageCBoxEdit_cardType;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageCBoxEdit_orientation;
        private DevExpress.XtraEditors.SimpleButton button_restoreDefaults;
        private DevExpress.XtraEditors.SimpleButton button_help;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvTabItem_help;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvClientControl_help;
        private DevExpress.XtraEditors.PanelControl panelControl_help;
        private DevExpress.XtraTreeList.TreeList treeList_urls;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_links;
        private DevExpress.XtraEditors.LabelControl label_help;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_HID_help;
        private DevExpress.XtraEditors.LabelControl label_videoDetails;
        private DevExpress.XtraEditors.LabelControl label_prefsDetails;
        private DevExpress.XtraEditors.LabelControl label_prefs;
        private DevExpress.XtraEditors.LabelControl label_video;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvTabItem_orderSupplies;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvClientControl_order;
        private DevExpress.XtraEditors.LabelControl label_printSupplies1;
        private DevExpress.XtraEditors.SimpleButton button_orderSupplies;
        private DevExpress.XtraEditors.PanelControl panelControl_orderSupplies;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_HID_orderSupplies;
        private DevExpress.XtraEditors.LabelControl label_orderSupplies;
        private System.Windows.Forms.Label label_lowInk;
        private System.Windows.Forms.GroupBox groupBox_inkLevel;
        private DevExpress.XtraEditors.LabelControl label_inkLevel2;
        private DevExpress.XtraEditors.LabelControl label_InkLevel1;
        private Mycos.Controls.WinControls.CylinderTrackBar cylinderTrackBar_inkLevel;
        private System.Windows.Forms.GroupBox groupBox_printSupplies;
        private DevExpress.XtraEditors.LabelControl label_printSupplies2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_notifyLowInk;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvTabItem_cancel;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvItem_spacer;
		private DevExpress.XtraEditors.SimpleButton button_installCartridge;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvTabItem_advancedOptions;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvClientControl_advanced;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        private DevExpress.XtraEditors.LabelControl label_productInfo;
        private DevExpress.XtraEditors.SimpleButton button_about;
        private DevExpress.XtraEditors.SimpleButton button_refresh;
        private DevExpress.XtraEditors.LabelControl label_InkLevel_access;
        private System.Windows.Forms.Label label_status;
        private DevExpress.XtraEditors.LabelControl labelControl_replaceCartridge;
        private DevExpress.XtraEditors.LabelControl label_inkReorder;
        private DevExpress.XtraEditors.LabelControl label_inkWarning;
    }
}
#pragma warning restore 1591
