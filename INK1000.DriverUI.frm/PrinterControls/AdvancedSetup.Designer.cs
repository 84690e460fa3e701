namespace INK1000.DriverUI.frm.PrinterControls
{
    partial class AdvancedSetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSetup));
            this.label_lowpower = new DevExpress.XtraEditors.LabelControl();
            this.label_minmax_standby = new DevExpress.XtraEditors.LabelControl();
            this.label_after_standby = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_minutes_standby = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_standby = new DevExpress.XtraEditors.CheckEdit();
            this.configuration = new Configuration();
            this.btn_restoreDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.label_gamma = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_gamma = new DevExpress.XtraEditors.SpinEdit();
            this.label_layerDelay = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_layerDelay = new DevExpress.XtraEditors.SpinEdit();
            this.label_layerCount = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_layerCount = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabControl_advancedSetup = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_deviceOptions = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox_powerMgmt = new System.Windows.Forms.GroupBox();
            this.label_status = new System.Windows.Forms.Label();
            this.btn_savePower = new DevExpress.XtraEditors.SimpleButton();
            this.label_sleepMode = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_minutes_sleep = new DevExpress.XtraEditors.SpinEdit();
            this.label_minmax_sleep = new DevExpress.XtraEditors.LabelControl();
            this.label_after_sleep = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_sleep = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPage_printOptions = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox_options = new System.Windows.Forms.GroupBox();
            this.checkEdit_darkBackground = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_rotateCutout180 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_rotate180 = new DevExpress.XtraEditors.CheckEdit();
            this.btn_restoreDefaultsOther = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_grayBackground = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_cardOptions = new System.Windows.Forms.GroupBox();
            this.comboBox_printMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.label_printMode = new DevExpress.XtraEditors.LabelControl();
            this.label_applies = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_minutes_standby.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_standby.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_gamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_layerDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_layerCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_advancedSetup)).BeginInit();
            this.xtraTabControl_advancedSetup.SuspendLayout();
            this.xtraTabPage_deviceOptions.SuspendLayout();
            this.groupBox_powerMgmt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_minutes_sleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_sleep.Properties)).BeginInit();
            this.xtraTabPage_printOptions.SuspendLayout();
            this.groupBox_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_darkBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_rotateCutout180.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_rotate180.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_grayBackground.Properties)).BeginInit();
            this.groupBox_cardOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_printMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_lowpower
            // 
            this.label_lowpower.Appearance.Options.UseTextOptions = true;
            this.label_lowpower.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_lowpower.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_lowpower, "label_lowpower");
            this.label_lowpower.Name = "label_lowpower";
            // 
            // label_minmax_standby
            // 
            this.label_minmax_standby.Appearance.Options.UseTextOptions = true;
            this.label_minmax_standby.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_minmax_standby.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_minmax_standby, "label_minmax_standby");
            this.label_minmax_standby.Name = "label_minmax_standby";
            // 
            // label_after_standby
            // 
            resources.ApplyResources(this.label_after_standby, "label_after_standby");
            this.label_after_standby.Appearance.Options.UseTextOptions = true;
            this.label_after_standby.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_after_standby.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_after_standby.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_after_standby.Name = "label_after_standby";
            // 
            // spinEdit_minutes_standby
            // 
            resources.ApplyResources(this.spinEdit_minutes_standby, "spinEdit_minutes_standby");
            this.spinEdit_minutes_standby.Name = "spinEdit_minutes_standby";
            this.spinEdit_minutes_standby.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_minutes_standby.Properties.IsFloatValue = false;
            this.spinEdit_minutes_standby.Properties.Mask.EditMask = resources.GetString("spinEdit_minutes_standby.Properties.Mask.EditMask");
            this.spinEdit_minutes_standby.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_minutes_standby.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // checkEdit_standby
            // 
            resources.ApplyResources(this.checkEdit_standby, "checkEdit_standby");
            this.checkEdit_standby.Name = "checkEdit_standby";
            this.checkEdit_standby.Properties.AutoWidth = true;
            this.checkEdit_standby.Properties.Caption = resources.GetString("checkEdit_standby.Properties.Caption");
            this.checkEdit_standby.CheckedChanged += new System.EventHandler(this.checkEdit_standby_CheckedChanged);
            // 
            // configuration
            // 
            resources.ApplyResources(this.configuration, "configuration");
            this.configuration.Name = "configuration";
            // 
            // btn_restoreDefaults
            // 
            resources.ApplyResources(this.btn_restoreDefaults, "btn_restoreDefaults");
            this.btn_restoreDefaults.Name = "btn_restoreDefaults";
            this.btn_restoreDefaults.Click += new System.EventHandler(this.btn_restoreDefaults_Click);
            // 
            // label_gamma
            // 
            this.label_gamma.Appearance.Options.UseTextOptions = true;
            this.label_gamma.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_gamma.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_gamma, "label_gamma");
            this.label_gamma.Name = "label_gamma";
            // 
            // spinEdit_gamma
            // 
            resources.ApplyResources(this.spinEdit_gamma, "spinEdit_gamma");
            this.spinEdit_gamma.Name = "spinEdit_gamma";
            this.spinEdit_gamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_gamma.Properties.DisplayFormat.FormatString = "#0.0";
            this.spinEdit_gamma.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_gamma.Properties.Mask.EditMask = resources.GetString("spinEdit_gamma.Properties.Mask.EditMask");
            this.spinEdit_gamma.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_gamma.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_gamma.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinEdit_gamma.EditValueChanged += new System.EventHandler(this.spinEdit_gamma_EditValueChanged);
            // 
            // label_layerDelay
            // 
            this.label_layerDelay.Appearance.Options.UseTextOptions = true;
            this.label_layerDelay.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_layerDelay.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_layerDelay, "label_layerDelay");
            this.label_layerDelay.Name = "label_layerDelay";
            // 
            // spinEdit_layerDelay
            // 
            resources.ApplyResources(this.spinEdit_layerDelay, "spinEdit_layerDelay");
            this.spinEdit_layerDelay.Name = "spinEdit_layerDelay";
            this.spinEdit_layerDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_layerDelay.Properties.IsFloatValue = false;
            this.spinEdit_layerDelay.Properties.Mask.EditMask = resources.GetString("spinEdit_layerDelay.Properties.Mask.EditMask");
            this.spinEdit_layerDelay.Properties.MaxLength = 4;
            this.spinEdit_layerDelay.Properties.MaxValue = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.spinEdit_layerDelay.EditValueChanged += new System.EventHandler(this.spinEdit_layerDelay_EditValueChanged);
            // 
            // label_layerCount
            // 
            this.label_layerCount.Appearance.Options.UseTextOptions = true;
            this.label_layerCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_layerCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_layerCount, "label_layerCount");
            this.label_layerCount.Name = "label_layerCount";
            // 
            // spinEdit_layerCount
            // 
            resources.ApplyResources(this.spinEdit_layerCount, "spinEdit_layerCount");
            this.spinEdit_layerCount.Name = "spinEdit_layerCount";
            this.spinEdit_layerCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_layerCount.Properties.IsFloatValue = false;
            this.spinEdit_layerCount.Properties.Mask.EditMask = resources.GetString("spinEdit_layerCount.Properties.Mask.EditMask");
            this.spinEdit_layerCount.Properties.MaxLength = 2;
            this.spinEdit_layerCount.Properties.MaxValue = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.spinEdit_layerCount.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.spinEdit_layerCount.EditValueChanged += new System.EventHandler(this.spinEdit_layerCount_EditValueChanged);
            // 
            // xtraTabControl_advancedSetup
            // 
            resources.ApplyResources(this.xtraTabControl_advancedSetup, "xtraTabControl_advancedSetup");
            this.xtraTabControl_advancedSetup.Name = "xtraTabControl_advancedSetup";
            this.xtraTabControl_advancedSetup.SelectedTabPage = this.xtraTabPage_deviceOptions;
            this.xtraTabControl_advancedSetup.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_deviceOptions,
            this.xtraTabPage_printOptions});
            // 
            // xtraTabPage_deviceOptions
            // 
            this.xtraTabPage_deviceOptions.Controls.Add(this.groupBox_powerMgmt);
            this.xtraTabPage_deviceOptions.Name = "xtraTabPage_deviceOptions";
            resources.ApplyResources(this.xtraTabPage_deviceOptions, "xtraTabPage_deviceOptions");
            // 
            // groupBox_powerMgmt
            // 
            this.groupBox_powerMgmt.Controls.Add(this.label_status);
            this.groupBox_powerMgmt.Controls.Add(this.btn_savePower);
            this.groupBox_powerMgmt.Controls.Add(this.label_sleepMode);
            this.groupBox_powerMgmt.Controls.Add(this.spinEdit_minutes_sleep);
            this.groupBox_powerMgmt.Controls.Add(this.label_minmax_sleep);
            this.groupBox_powerMgmt.Controls.Add(this.label_after_sleep);
            this.groupBox_powerMgmt.Controls.Add(this.checkEdit_sleep);
            this.groupBox_powerMgmt.Controls.Add(this.label_lowpower);
            this.groupBox_powerMgmt.Controls.Add(this.spinEdit_minutes_standby);
            this.groupBox_powerMgmt.Controls.Add(this.label_minmax_standby);
            this.groupBox_powerMgmt.Controls.Add(this.label_after_standby);
            this.groupBox_powerMgmt.Controls.Add(this.checkEdit_standby);
            resources.ApplyResources(this.groupBox_powerMgmt, "groupBox_powerMgmt");
            this.groupBox_powerMgmt.Name = "groupBox_powerMgmt";
            this.groupBox_powerMgmt.TabStop = false;
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // btn_savePower
            // 
            resources.ApplyResources(this.btn_savePower, "btn_savePower");
            this.btn_savePower.Name = "btn_savePower";
            this.btn_savePower.Click += new System.EventHandler(this.button_savePower_Click);
            // 
            // label_sleepMode
            // 
            this.label_sleepMode.Appearance.Options.UseTextOptions = true;
            this.label_sleepMode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_sleepMode.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_sleepMode, "label_sleepMode");
            this.label_sleepMode.Name = "label_sleepMode";
            // 
            // spinEdit_minutes_sleep
            // 
            resources.ApplyResources(this.spinEdit_minutes_sleep, "spinEdit_minutes_sleep");
            this.spinEdit_minutes_sleep.Name = "spinEdit_minutes_sleep";
            this.spinEdit_minutes_sleep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_minutes_sleep.Properties.IsFloatValue = false;
            this.spinEdit_minutes_sleep.Properties.Mask.EditMask = resources.GetString("spinEdit_minutes_sleep.Properties.Mask.EditMask");
            this.spinEdit_minutes_sleep.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinEdit_minutes_sleep.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_minmax_sleep
            // 
            this.label_minmax_sleep.Appearance.Options.UseTextOptions = true;
            this.label_minmax_sleep.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_minmax_sleep.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_minmax_sleep, "label_minmax_sleep");
            this.label_minmax_sleep.Name = "label_minmax_sleep";
            // 
            // label_after_sleep
            // 
            resources.ApplyResources(this.label_after_sleep, "label_after_sleep");
            this.label_after_sleep.Appearance.Options.UseTextOptions = true;
            this.label_after_sleep.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_after_sleep.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_after_sleep.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_after_sleep.Name = "label_after_sleep";
            // 
            // checkEdit_sleep
            // 
            resources.ApplyResources(this.checkEdit_sleep, "checkEdit_sleep");
            this.checkEdit_sleep.Name = "checkEdit_sleep";
            this.checkEdit_sleep.Properties.AutoWidth = true;
            this.checkEdit_sleep.Properties.Caption = resources.GetString("checkEdit_sleep.Properties.Caption");
            this.checkEdit_sleep.CheckedChanged += new System.EventHandler(this.checkEdit_sleep_CheckedChanged);
            // 
            // xtraTabPage_printOptions
            // 
            this.xtraTabPage_printOptions.Controls.Add(this.groupBox_options);
            this.xtraTabPage_printOptions.Controls.Add(this.groupBox_cardOptions);
            this.xtraTabPage_printOptions.Name = "xtraTabPage_printOptions";
            resources.ApplyResources(this.xtraTabPage_printOptions, "xtraTabPage_printOptions");
            // 
            // groupBox_options
            // 
            this.groupBox_options.Controls.Add(this.checkEdit_darkBackground);
            this.groupBox_options.Controls.Add(this.checkEdit_rotateCutout180);
            this.groupBox_options.Controls.Add(this.checkEdit_rotate180);
            this.groupBox_options.Controls.Add(this.btn_restoreDefaultsOther);
            this.groupBox_options.Controls.Add(this.checkEdit_grayBackground);
            resources.ApplyResources(this.groupBox_options, "groupBox_options");
            this.groupBox_options.Name = "groupBox_options";
            this.groupBox_options.TabStop = false;
            // 
            // checkEdit_darkBackground
            // 
            resources.ApplyResources(this.checkEdit_darkBackground, "checkEdit_darkBackground");
            this.checkEdit_darkBackground.Name = "checkEdit_darkBackground";
            this.checkEdit_darkBackground.Properties.AutoWidth = true;
            this.checkEdit_darkBackground.Properties.Caption = resources.GetString("checkEdit_darkBackground.Properties.Caption");
            this.checkEdit_darkBackground.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_darkBackground.Properties.GlyphAlignment")));
            this.checkEdit_darkBackground.CheckedChanged += new System.EventHandler(this.checkEdit_darkBackground_CheckedChanged);
            // 
            // checkEdit_rotateCutout180
            // 
            resources.ApplyResources(this.checkEdit_rotateCutout180, "checkEdit_rotateCutout180");
            this.checkEdit_rotateCutout180.Name = "checkEdit_rotateCutout180";
            this.checkEdit_rotateCutout180.Properties.AutoWidth = true;
            this.checkEdit_rotateCutout180.Properties.Caption = resources.GetString("checkEdit_rotateCutout180.Properties.Caption");
            this.checkEdit_rotateCutout180.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_rotateCutout180.Properties.GlyphAlignment")));
            this.checkEdit_rotateCutout180.CheckedChanged += new System.EventHandler(this.checkEdit_rotateCutout180_CheckedChanged);
            // 
            // checkEdit_rotate180
            // 
            resources.ApplyResources(this.checkEdit_rotate180, "checkEdit_rotate180");
            this.checkEdit_rotate180.Name = "checkEdit_rotate180";
            this.checkEdit_rotate180.Properties.AutoWidth = true;
            this.checkEdit_rotate180.Properties.Caption = resources.GetString("checkEdit_rotate180.Properties.Caption");
            this.checkEdit_rotate180.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_rotate180.Properties.GlyphAlignment")));
            this.checkEdit_rotate180.CheckedChanged += new System.EventHandler(this.checkEdit_rotate180_CheckedChanged);
            // 
            // btn_restoreDefaultsOther
            // 
            resources.ApplyResources(this.btn_restoreDefaultsOther, "btn_restoreDefaultsOther");
            this.btn_restoreDefaultsOther.Name = "btn_restoreDefaultsOther";
            this.btn_restoreDefaultsOther.Click += new System.EventHandler(this.btn_restoreDefaultsOther_Click);
            // 
            // checkEdit_grayBackground
            // 
            resources.ApplyResources(this.checkEdit_grayBackground, "checkEdit_grayBackground");
            this.checkEdit_grayBackground.Name = "checkEdit_grayBackground";
            this.checkEdit_grayBackground.Properties.AutoWidth = true;
            this.checkEdit_grayBackground.Properties.Caption = resources.GetString("checkEdit_grayBackground.Properties.Caption");
            this.checkEdit_grayBackground.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_grayBackground.Properties.GlyphAlignment")));
            this.checkEdit_grayBackground.CheckedChanged += new System.EventHandler(this.checkEdit_grayBackground_CheckedChanged);
            // 
            // groupBox_cardOptions
            // 
            this.groupBox_cardOptions.Controls.Add(this.comboBox_printMode);
            this.groupBox_cardOptions.Controls.Add(this.label_printMode);
            this.groupBox_cardOptions.Controls.Add(this.label_applies);
            this.groupBox_cardOptions.Controls.Add(this.label_layerDelay);
            this.groupBox_cardOptions.Controls.Add(this.spinEdit_gamma);
            this.groupBox_cardOptions.Controls.Add(this.spinEdit_layerDelay);
            this.groupBox_cardOptions.Controls.Add(this.btn_restoreDefaults);
            this.groupBox_cardOptions.Controls.Add(this.spinEdit_layerCount);
            this.groupBox_cardOptions.Controls.Add(this.label_layerCount);
            this.groupBox_cardOptions.Controls.Add(this.label_gamma);
            resources.ApplyResources(this.groupBox_cardOptions, "groupBox_cardOptions");
            this.groupBox_cardOptions.Name = "groupBox_cardOptions";
            this.groupBox_cardOptions.TabStop = false;
            // 
            // comboBox_printMode
            // 
            resources.ApplyResources(this.comboBox_printMode, "comboBox_printMode");
            this.comboBox_printMode.Name = "comboBox_printMode";
            this.comboBox_printMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBox_printMode.Properties.Buttons"))))});
            this.comboBox_printMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_printMode_SelectedIndexChanged);
            // 
            // label_printMode
            // 
            this.label_printMode.Appearance.Options.UseTextOptions = true;
            this.label_printMode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_printMode.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_printMode, "label_printMode");
            this.label_printMode.Name = "label_printMode";
            // 
            // label_applies
            // 
            this.label_applies.Appearance.Options.UseTextOptions = true;
            this.label_applies.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_applies.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label_applies, "label_applies");
            this.label_applies.Name = "label_applies";
            // 
            // AdvancedSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_advancedSetup);
            this.Controls.Add(this.configuration);
            this.Name = "AdvancedSetup";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_minutes_standby.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_standby.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_gamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_layerDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_layerCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_advancedSetup)).EndInit();
            this.xtraTabControl_advancedSetup.ResumeLayout(false);
            this.xtraTabPage_deviceOptions.ResumeLayout(false);
            this.groupBox_powerMgmt.ResumeLayout(false);
            this.groupBox_powerMgmt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_minutes_sleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_sleep.Properties)).EndInit();
            this.xtraTabPage_printOptions.ResumeLayout(false);
            this.groupBox_options.ResumeLayout(false);
            this.groupBox_options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_darkBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_rotateCutout180.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_rotate180.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_grayBackground.Properties)).EndInit();
            this.groupBox_cardOptions.ResumeLayout(false);
            this.groupBox_cardOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_printMode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl label_lowpower;
        private DevExpress.XtraEditors.LabelControl label_minmax_standby;
        private DevExpress.XtraEditors.LabelControl label_after_standby;
        private DevExpress.XtraEditors.SpinEdit spinEdit_minutes_standby;
        private DevExpress.XtraEditors.CheckEdit checkEdit_standby;
        private Configuration configuration;
        private DevExpress.XtraEditors.LabelControl label_layerDelay;
        private DevExpress.XtraEditors.SpinEdit spinEdit_layerDelay;
        private DevExpress.XtraEditors.LabelControl label_layerCount;
        private DevExpress.XtraEditors.SpinEdit spinEdit_layerCount;
        private DevExpress.XtraEditors.LabelControl label_gamma;
        private DevExpress.XtraEditors.SpinEdit spinEdit_gamma;
        private DevExpress.XtraEditors.SimpleButton btn_restoreDefaults;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_deviceOptions;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_printOptions;
        private System.Windows.Forms.GroupBox groupBox_powerMgmt;
        private DevExpress.XtraEditors.LabelControl label_sleepMode;
        private DevExpress.XtraEditors.SpinEdit spinEdit_minutes_sleep;
        private DevExpress.XtraEditors.LabelControl label_minmax_sleep;
        private DevExpress.XtraEditors.LabelControl label_after_sleep;
        private DevExpress.XtraEditors.CheckEdit checkEdit_sleep;
        private DevExpress.XtraEditors.SimpleButton btn_savePower;
        private System.Windows.Forms.Label label_status;
        public DevExpress.XtraTab.XtraTabControl xtraTabControl_advancedSetup;
        private DevExpress.XtraEditors.CheckEdit checkEdit_grayBackground;
        private System.Windows.Forms.GroupBox groupBox_options;
        private System.Windows.Forms.GroupBox groupBox_cardOptions;
        private DevExpress.XtraEditors.SimpleButton btn_restoreDefaultsOther;
        private DevExpress.XtraEditors.CheckEdit checkEdit_rotate180;
        private DevExpress.XtraEditors.LabelControl label_applies;
        private DevExpress.XtraEditors.LabelControl label_printMode;
        private DevExpress.XtraEditors.CheckEdit checkEdit_rotateCutout180;
        private DevExpress.XtraEditors.CheckEdit checkEdit_darkBackground;
        private DevExpress.XtraEditors.ImageComboBoxEdit comboBox_printMode;
    }
}
