namespace INK1000.DriverUI.utl.PrinterControls
{
    partial class InkEstimator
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InkEstimator));
            this.button_loadImage = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox_printImage = new System.Windows.Forms.PictureBox();
            this.label_file = new DevExpress.XtraEditors.LabelControl();
            this.label_noImage = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_cardCount = new DevExpress.XtraEditors.TextEdit();
            this.button_recalculate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_printImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cardCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // button_loadImage
            // 
            resources.ApplyResources(this.button_loadImage, "button_loadImage");
            this.button_loadImage.Name = "button_loadImage";
            this.button_loadImage.Click += new System.EventHandler(this.button_selectFile_Click);
            // 
            // pictureBox_printImage
            // 
            resources.ApplyResources(this.pictureBox_printImage, "pictureBox_printImage");
            this.pictureBox_printImage.Name = "pictureBox_printImage";
            this.pictureBox_printImage.TabStop = false;
            // 
            // label_file
            // 
            resources.ApplyResources(this.label_file, "label_file");
            this.label_file.Name = "label_file";
            // 
            // label_noImage
            // 
            resources.ApplyResources(this.label_noImage, "label_noImage");
            this.label_noImage.Name = "label_noImage";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.textEdit_cardCount);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_cardCount
            // 
            resources.ApplyResources(this.textEdit_cardCount, "textEdit_cardCount");
            this.textEdit_cardCount.Name = "textEdit_cardCount";
            this.textEdit_cardCount.Properties.Mask.EditMask = resources.GetString("textEdit_cardCount.Properties.Mask.EditMask");
            this.textEdit_cardCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_cardCount.Properties.Mask.MaskType")));
            this.textEdit_cardCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_cardCount.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // button_recalculate
            // 
            resources.ApplyResources(this.button_recalculate, "button_recalculate");
            this.button_recalculate.Name = "button_recalculate";
            this.button_recalculate.Click += new System.EventHandler(this.button_recalculate_Click);
            // 
            // InkEstimator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_recalculate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_loadImage);
            this.Controls.Add(this.label_noImage);
            this.Controls.Add(this.label_file);
            this.Controls.Add(this.pictureBox_printImage);
            this.Name = "InkEstimator";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_printImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cardCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton button_loadImage;
        private System.Windows.Forms.PictureBox pictureBox_printImage;
        private DevExpress.XtraEditors.LabelControl label_file;
        private DevExpress.XtraEditors.LabelControl label_noImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit textEdit_cardCount;
        private DevExpress.XtraEditors.SimpleButton button_recalculate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
