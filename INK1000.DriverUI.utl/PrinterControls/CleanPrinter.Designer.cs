namespace INK1000.DriverUI.utl.PrinterControls
{
    partial class CleanPrinter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CleanPrinter));
            this.label1 = new System.Windows.Forms.Label();
            this.label_status_movePlaten = new System.Windows.Forms.Label();
            this.btn_cleanPlaten = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.label_status = new System.Windows.Forms.Label();
            this.xtraTabControl_cleanPrinter = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_cleanPlaten = new DevExpress.XtraTab.XtraTabPage();
            this.hyperlink_pickRoller = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlink_printPlaten = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlink_pinchRoller = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.label_instructions = new DevExpress.XtraEditors.LabelControl();
            this.button_cleanPickRoller = new DevExpress.XtraEditors.SimpleButton();
            this.label_cardFeed = new System.Windows.Forms.Label();
            this.label_pickInstructions = new DevExpress.XtraEditors.LabelControl();
            this.button_cleanFeedRoller = new DevExpress.XtraEditors.SimpleButton();
            this.label_pickRoller = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_cleanPrinter)).BeginInit();
            this.xtraTabControl_cleanPrinter.SuspendLayout();
            this.xtraTabPage_cleanPlaten.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_status_movePlaten
            // 
            resources.ApplyResources(this.label_status_movePlaten, "label_status_movePlaten");
            this.label_status_movePlaten.Name = "label_status_movePlaten";
            // 
            // btn_cleanPlaten
            // 
            resources.ApplyResources(this.btn_cleanPlaten, "btn_cleanPlaten");
            this.btn_cleanPlaten.Name = "btn_cleanPlaten";
            this.btn_cleanPlaten.Click += new System.EventHandler(this.btn_cleanPlaten_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.ForeColor = System.Drawing.Color.Red;
            this.label_status.Name = "label_status";
            // 
            // xtraTabControl_cleanPrinter
            // 
            resources.ApplyResources(this.xtraTabControl_cleanPrinter, "xtraTabControl_cleanPrinter");
            this.xtraTabControl_cleanPrinter.Name = "xtraTabControl_cleanPrinter";
            this.xtraTabControl_cleanPrinter.SelectedTabPage = this.xtraTabPage_cleanPlaten;
            this.xtraTabControl_cleanPrinter.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_cleanPlaten});
            // 
            // xtraTabPage_cleanPlaten
            // 
            this.xtraTabPage_cleanPlaten.Controls.Add(this.hyperlink_pickRoller);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.hyperlink_printPlaten);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.hyperlink_pinchRoller);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label_instructions);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.button_cleanPickRoller);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label_cardFeed);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label1);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label_pickInstructions);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.button_cleanFeedRoller);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label_status);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label_pickRoller);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.label_status_movePlaten);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.labelControl5);
            this.xtraTabPage_cleanPlaten.Controls.Add(this.btn_cleanPlaten);
            this.xtraTabPage_cleanPlaten.Name = "xtraTabPage_cleanPlaten";
            resources.ApplyResources(this.xtraTabPage_cleanPlaten, "xtraTabPage_cleanPlaten");
            // 
            // hyperlink_pickRoller
            // 
            resources.ApplyResources(this.hyperlink_pickRoller, "hyperlink_pickRoller");
            this.hyperlink_pickRoller.Name = "hyperlink_pickRoller";
            this.hyperlink_pickRoller.Click += new System.EventHandler(this.hyperlink_pickRoller_Click);
            // 
            // hyperlink_printPlaten
            // 
            resources.ApplyResources(this.hyperlink_printPlaten, "hyperlink_printPlaten");
            this.hyperlink_printPlaten.Name = "hyperlink_printPlaten";
            this.hyperlink_printPlaten.Click += new System.EventHandler(this.hyperlink_printPlaten_Click);
            // 
            // hyperlink_pinchRoller
            // 
            resources.ApplyResources(this.hyperlink_pinchRoller, "hyperlink_pinchRoller");
            this.hyperlink_pinchRoller.Name = "hyperlink_pinchRoller";
            this.hyperlink_pinchRoller.Click += new System.EventHandler(this.hyperlink_pinchRoller_Click);
            // 
            // label_instructions
            // 
            this.label_instructions.Appearance.Options.UseTextOptions = true;
            this.label_instructions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label_instructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.label_instructions, "label_instructions");
            this.label_instructions.Name = "label_instructions";
            // 
            // button_cleanPickRoller
            // 
            resources.ApplyResources(this.button_cleanPickRoller, "button_cleanPickRoller");
            this.button_cleanPickRoller.Name = "button_cleanPickRoller";
            this.button_cleanPickRoller.Click += new System.EventHandler(this.button_cleanPickRoller_Click);
            // 
            // label_cardFeed
            // 
            resources.ApplyResources(this.label_cardFeed, "label_cardFeed");
            this.label_cardFeed.Name = "label_cardFeed";
            // 
            // label_pickInstructions
            // 
            this.label_pickInstructions.Appearance.Options.UseTextOptions = true;
            this.label_pickInstructions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label_pickInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.label_pickInstructions, "label_pickInstructions");
            this.label_pickInstructions.Name = "label_pickInstructions";
            // 
            // button_cleanFeedRoller
            // 
            resources.ApplyResources(this.button_cleanFeedRoller, "button_cleanFeedRoller");
            this.button_cleanFeedRoller.Name = "button_cleanFeedRoller";
            this.button_cleanFeedRoller.Click += new System.EventHandler(this.button_cleanFeedRoller_Click);
            // 
            // label_pickRoller
            // 
            resources.ApplyResources(this.label_pickRoller, "label_pickRoller");
            this.label_pickRoller.Name = "label_pickRoller";
            // 
            // CleanPrinter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_cleanPrinter);
            this.Name = "CleanPrinter";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_cleanPrinter)).EndInit();
            this.xtraTabControl_cleanPrinter.ResumeLayout(false);
            this.xtraTabPage_cleanPlaten.ResumeLayout(false);
            this.xtraTabPage_cleanPlaten.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_status_movePlaten;
        private DevExpress.XtraEditors.SimpleButton btn_cleanPlaten;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Label label_status;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_cleanPrinter;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_cleanPlaten;
        private DevExpress.XtraEditors.SimpleButton button_cleanFeedRoller;
        private DevExpress.XtraEditors.LabelControl label_instructions;
        private System.Windows.Forms.Label label_cardFeed;
        private DevExpress.XtraEditors.SimpleButton button_cleanPickRoller;
        private DevExpress.XtraEditors.LabelControl label_pickInstructions;
        private System.Windows.Forms.Label label_pickRoller;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlink_pinchRoller;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlink_pickRoller;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlink_printPlaten;
    }
}
