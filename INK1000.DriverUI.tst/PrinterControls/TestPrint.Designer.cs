namespace INK1000.DriverUI.tst.PrinterControls
{
    partial class TestPrint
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPrint));
            this.gallery_sampleCards = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.ribbonControl_testPrint = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_showText = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit_showText = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barEdit_font = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemFontEdit = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.barEdit_color = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.barEdit_fontSize = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit_fontSize = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barEdit_fPanel = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit_fpanel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barButton_print = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit_printToFile = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit_printToFile = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barEdit_copies = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit_copies = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ribbonPage_testPrint = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_printingOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_additionalOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_textSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.label_back = new DevExpress.XtraEditors.LabelControl();
            this.label_front = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit_back = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit_front = new DevExpress.XtraEditors.PictureEdit();
            this.label_overExisting = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gallery_sampleCards)).BeginInit();
            this.gallery_sampleCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_testPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_showText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_fontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_fpanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_printToFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_copies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_back.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_front.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gallery_sampleCards
            // 
            this.gallery_sampleCards.Controls.Add(this.galleryControlClient1);
            resources.ApplyResources(this.gallery_sampleCards, "gallery_sampleCards");
            // 
            // 
            // 
            this.gallery_sampleCards.Gallery.DrawImageBackground = false;
            this.gallery_sampleCards.Gallery.FixedHoverImageSize = false;
            this.gallery_sampleCards.Gallery.FixedImageSize = false;
            this.gallery_sampleCards.Gallery.HoverImageSize = new System.Drawing.Size(500, 500);
            this.gallery_sampleCards.Gallery.ImageSize = new System.Drawing.Size(100, 100);
            this.gallery_sampleCards.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            this.gallery_sampleCards.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.Squeeze;
            this.gallery_sampleCards.Gallery.ShowGroupCaption = false;
            this.gallery_sampleCards.Name = "gallery_sampleCards";
            this.gallery_sampleCards.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gallery_MouseDown);
            this.gallery_sampleCards.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gallery_MouseMove);
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.gallery_sampleCards;
            resources.ApplyResources(this.galleryControlClient1, "galleryControlClient1");
            // 
            // ribbonControl_testPrint
            // 
            this.ribbonControl_testPrint.ExpandCollapseItem.Id = 0;
            this.ribbonControl_testPrint.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_testPrint.ExpandCollapseItem,
            this.ribbonControl_testPrint.SearchEditItem,
            this.barEditItem_showText,
            this.barEdit_font,
            this.barEdit_color,
            this.barEdit_fontSize,
            this.barEdit_fPanel,
            this.barButton_print,
            this.barEdit_printToFile,
            this.barEdit_copies});
            resources.ApplyResources(this.ribbonControl_testPrint, "ribbonControl_testPrint");
            this.ribbonControl_testPrint.MaxItemId = 22;
            this.ribbonControl_testPrint.Name = "ribbonControl_testPrint";
            this.ribbonControl_testPrint.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_testPrint});
            this.ribbonControl_testPrint.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_showText,
            this.repositoryItemFontEdit,
            this.repositoryItemColorEdit,
            this.repositoryItemSpinEdit_fontSize,
            this.repositoryItemCheckEdit_fpanel,
            this.repositoryItemCheckEdit_printToFile,
            this.repositoryItemSpinEdit_copies});
            this.ribbonControl_testPrint.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_testPrint.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_testPrint.ShowToolbarCustomizeItem = false;
            this.ribbonControl_testPrint.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_testPrint.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_showText
            // 
            this.barEditItem_showText.AllowRightClickInMenu = false;
            resources.ApplyResources(this.barEditItem_showText, "barEditItem_showText");
            this.barEditItem_showText.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEditItem_showText.Edit = this.repositoryItemCheckEdit_showText;
            this.barEditItem_showText.EditValue = false;
            this.barEditItem_showText.Id = 8;
            this.barEditItem_showText.ItemClickFireMode = DevExpress.XtraBars.BarItemEventFireMode.Immediate;
            this.barEditItem_showText.Name = "barEditItem_showText";
            // 
            // repositoryItemCheckEdit_showText
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_showText, "repositoryItemCheckEdit_showText");
            this.repositoryItemCheckEdit_showText.Name = "repositoryItemCheckEdit_showText";
            this.repositoryItemCheckEdit_showText.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit_showText.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit_showText_CheckStateChanged);
            // 
            // barEdit_font
            // 
            resources.ApplyResources(this.barEdit_font, "barEdit_font");
            this.barEdit_font.Edit = this.repositoryItemFontEdit;
            this.barEdit_font.EditValue = "Arial";
            this.barEdit_font.Id = 9;
            this.barEdit_font.Name = "barEdit_font";
            this.barEdit_font.EditValueChanged += new System.EventHandler(this.barEdit_font_EditValueChanged);
            // 
            // repositoryItemFontEdit
            // 
            resources.ApplyResources(this.repositoryItemFontEdit, "repositoryItemFontEdit");
            this.repositoryItemFontEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemFontEdit.Buttons"))))});
            this.repositoryItemFontEdit.Name = "repositoryItemFontEdit";
            // 
            // barEdit_color
            // 
            resources.ApplyResources(this.barEdit_color, "barEdit_color");
            this.barEdit_color.Edit = this.repositoryItemColorEdit;
            this.barEdit_color.Id = 10;
            this.barEdit_color.Name = "barEdit_color";
            this.barEdit_color.EditValueChanged += new System.EventHandler(this.barEdit_color_EditValueChanged);
            // 
            // repositoryItemColorEdit
            // 
            resources.ApplyResources(this.repositoryItemColorEdit, "repositoryItemColorEdit");
            this.repositoryItemColorEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit.Buttons"))))});
            this.repositoryItemColorEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemColorEdit.Mask.IgnoreMaskBlank")));
            this.repositoryItemColorEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemColorEdit.Mask.SaveLiteral")));
            this.repositoryItemColorEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemColorEdit.Mask.ShowPlaceHolders")));
            this.repositoryItemColorEdit.Name = "repositoryItemColorEdit";
            // 
            // barEdit_fontSize
            // 
            resources.ApplyResources(this.barEdit_fontSize, "barEdit_fontSize");
            this.barEdit_fontSize.Edit = this.repositoryItemSpinEdit_fontSize;
            this.barEdit_fontSize.EditValue = 12;
            this.barEdit_fontSize.Id = 11;
            this.barEdit_fontSize.Name = "barEdit_fontSize";
            // 
            // repositoryItemSpinEdit_fontSize
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit_fontSize, "repositoryItemSpinEdit_fontSize");
            this.repositoryItemSpinEdit_fontSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit_fontSize.IsFloatValue = false;
            this.repositoryItemSpinEdit_fontSize.Mask.EditMask = resources.GetString("repositoryItemSpinEdit_fontSize.Mask.EditMask");
            this.repositoryItemSpinEdit_fontSize.MaxLength = 2;
            this.repositoryItemSpinEdit_fontSize.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_fontSize.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_fontSize.Name = "repositoryItemSpinEdit_fontSize";
            this.repositoryItemSpinEdit_fontSize.EditValueChanged += new System.EventHandler(this.repositoryItemSpinEdit_fontSize_EditValueChanged);
            // 
            // barEdit_fPanel
            // 
            resources.ApplyResources(this.barEdit_fPanel, "barEdit_fPanel");
            this.barEdit_fPanel.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEdit_fPanel.Edit = this.repositoryItemCheckEdit_fpanel;
            this.barEdit_fPanel.EditValue = false;
            this.barEdit_fPanel.Id = 14;
            this.barEdit_fPanel.Name = "barEdit_fPanel";
            // 
            // repositoryItemCheckEdit_fpanel
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_fpanel, "repositoryItemCheckEdit_fpanel");
            this.repositoryItemCheckEdit_fpanel.Name = "repositoryItemCheckEdit_fpanel";
            this.repositoryItemCheckEdit_fpanel.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // barButton_print
            // 
            resources.ApplyResources(this.barButton_print, "barButton_print");
            this.barButton_print.Id = 17;
            this.barButton_print.ImageOptions.LargeImage = global::INK1000.DriverUI.tst.Properties.Resources.Print;
            this.barButton_print.Name = "barButton_print";
            this.barButton_print.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButton_print.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_print_ItemClick);
            // 
            // barEdit_printToFile
            // 
            resources.ApplyResources(this.barEdit_printToFile, "barEdit_printToFile");
            this.barEdit_printToFile.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEdit_printToFile.Edit = this.repositoryItemCheckEdit_printToFile;
            this.barEdit_printToFile.EditValue = false;
            this.barEdit_printToFile.Id = 18;
            this.barEdit_printToFile.Name = "barEdit_printToFile";
            // 
            // repositoryItemCheckEdit_printToFile
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_printToFile, "repositoryItemCheckEdit_printToFile");
            this.repositoryItemCheckEdit_printToFile.Name = "repositoryItemCheckEdit_printToFile";
            this.repositoryItemCheckEdit_printToFile.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit_printToFile_CheckStateChanged);
            // 
            // barEdit_copies
            // 
            resources.ApplyResources(this.barEdit_copies, "barEdit_copies");
            this.barEdit_copies.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEdit_copies.Edit = this.repositoryItemSpinEdit_copies;
            this.barEdit_copies.EditValue = 1;
            this.barEdit_copies.Id = 21;
            this.barEdit_copies.Name = "barEdit_copies";
            // 
            // repositoryItemSpinEdit_copies
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit_copies, "repositoryItemSpinEdit_copies");
            this.repositoryItemSpinEdit_copies.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit_copies.IsFloatValue = false;
            this.repositoryItemSpinEdit_copies.Mask.EditMask = resources.GetString("repositoryItemSpinEdit_copies.Mask.EditMask");
            this.repositoryItemSpinEdit_copies.MaxLength = 2;
            this.repositoryItemSpinEdit_copies.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_copies.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_copies.Name = "repositoryItemSpinEdit_copies";
            // 
            // ribbonPage_testPrint
            // 
            this.ribbonPage_testPrint.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_printingOptions,
            this.ribbonPageGroup_additionalOptions,
            this.ribbonPageGroup_textSettings});
            this.ribbonPage_testPrint.Name = "ribbonPage_testPrint";
            resources.ApplyResources(this.ribbonPage_testPrint, "ribbonPage_testPrint");
            // 
            // ribbonPageGroup_printingOptions
            // 
            this.ribbonPageGroup_printingOptions.ItemLinks.Add(this.barButton_print);
            this.ribbonPageGroup_printingOptions.ItemLinks.Add(this.barEdit_printToFile);
            this.ribbonPageGroup_printingOptions.ItemLinks.Add(this.barEdit_copies);
            this.ribbonPageGroup_printingOptions.Name = "ribbonPageGroup_printingOptions";
            this.ribbonPageGroup_printingOptions.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup_printingOptions, "ribbonPageGroup_printingOptions");
            // 
            // ribbonPageGroup_additionalOptions
            // 
            this.ribbonPageGroup_additionalOptions.AllowTextClipping = false;
            this.ribbonPageGroup_additionalOptions.ItemLinks.Add(this.barEditItem_showText);
            this.ribbonPageGroup_additionalOptions.Name = "ribbonPageGroup_additionalOptions";
            this.ribbonPageGroup_additionalOptions.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup_additionalOptions, "ribbonPageGroup_additionalOptions");
            // 
            // ribbonPageGroup_textSettings
            // 
            this.ribbonPageGroup_textSettings.ItemLinks.Add(this.barEdit_font, true);
            this.ribbonPageGroup_textSettings.ItemLinks.Add(this.barEdit_color);
            this.ribbonPageGroup_textSettings.ItemLinks.Add(this.barEdit_fontSize);
            this.ribbonPageGroup_textSettings.Name = "ribbonPageGroup_textSettings";
            this.ribbonPageGroup_textSettings.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup_textSettings, "ribbonPageGroup_textSettings");
            // 
            // label_back
            // 
            this.label_back.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_back.Appearance.Font")));
            this.label_back.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_back, "label_back");
            this.label_back.Name = "label_back";
            // 
            // label_front
            // 
            this.label_front.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label_front.Appearance.Font")));
            this.label_front.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label_front, "label_front");
            this.label_front.Name = "label_front";
            // 
            // pictureEdit_back
            // 
            this.pictureEdit_back.AllowDrop = true;
            resources.ApplyResources(this.pictureEdit_back, "pictureEdit_back");
            this.pictureEdit_back.Name = "pictureEdit_back";
            this.pictureEdit_back.Properties.AllowFocused = false;
            this.pictureEdit_back.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_back.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pictureEdit_back.Properties.Appearance.Font")));
            this.pictureEdit_back.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_back.Properties.Appearance.Options.UseFont = true;
            this.pictureEdit_back.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pictureEdit_back.Properties.NullText = resources.GetString("pictureEdit_back.Properties.NullText");
            this.pictureEdit_back.Properties.ShowMenu = false;
            this.pictureEdit_back.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_back.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEdit_back_DragDrop);
            this.pictureEdit_back.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureEdit_DragOver);
            // 
            // pictureEdit_front
            // 
            this.pictureEdit_front.AllowDrop = true;
            resources.ApplyResources(this.pictureEdit_front, "pictureEdit_front");
            this.pictureEdit_front.Name = "pictureEdit_front";
            this.pictureEdit_front.Properties.AllowFocused = false;
            this.pictureEdit_front.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_front.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pictureEdit_front.Properties.Appearance.Font")));
            this.pictureEdit_front.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_front.Properties.Appearance.Options.UseFont = true;
            this.pictureEdit_front.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pictureEdit_front.Properties.NullText = resources.GetString("pictureEdit_front.Properties.NullText");
            this.pictureEdit_front.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
            this.pictureEdit_front.Properties.ShowMenu = false;
            this.pictureEdit_front.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_front.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEdit_front_DragDrop);
            this.pictureEdit_front.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureEdit_DragOver);
            // 
            // label_overExisting
            // 
            resources.ApplyResources(this.label_overExisting, "label_overExisting");
            this.label_overExisting.Name = "label_overExisting";
            // 
            // TestPrint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label_overExisting);
            this.Controls.Add(this.label_back);
            this.Controls.Add(this.label_front);
            this.Controls.Add(this.pictureEdit_back);
            this.Controls.Add(this.pictureEdit_front);
            this.Controls.Add(this.gallery_sampleCards);
            this.Controls.Add(this.ribbonControl_testPrint);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestPrint";
            this.Ribbon = this.ribbonControl_testPrint;
            this.RibbonVisibility = DevExpress.XtraBars.Ribbon.RibbonVisibility.Visible;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.gallery_sampleCards)).EndInit();
            this.gallery_sampleCards.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_testPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_showText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_fontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_fpanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_printToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_copies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_back.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_front.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.GalleryControl gallery_sampleCards;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_testPrint;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_testPrint;
        private DevExpress.XtraBars.BarEditItem barEditItem_showText;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_showText;
        private DevExpress.XtraBars.BarEditItem barEdit_font;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit;
        private DevExpress.XtraBars.BarEditItem barEdit_color;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit;
        private DevExpress.XtraBars.BarEditItem barEdit_fontSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_fontSize;
        private DevExpress.XtraBars.BarEditItem barEdit_fPanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_fpanel;
        private DevExpress.XtraBars.BarButtonItem barButton_print;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_textSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_additionalOptions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_printingOptions;
        private DevExpress.XtraBars.BarEditItem barEdit_printToFile;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_printToFile;
        private DevExpress.XtraEditors.LabelControl label_back;
        private DevExpress.XtraEditors.LabelControl label_front;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_back;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_front;
        private DevExpress.XtraBars.BarEditItem barEdit_copies;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_copies;
        private DevExpress.XtraEditors.LabelControl label_overExisting;
    }
}
