using System;
using System.Windows.Forms;

namespace DaltaBex {
    partial class FormRock {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.GroupBox groupBoxRock;

        public TextBox textBoxDescription;

        private GroupBox groupBoxDetails;

        #region GroupBox groupBoxRock

        private GroupBox groupBoxStorage;
        private GroupBox groupBoxImages;
        private Label labelWeight;
        private Label labelDimension;
        private TextBox textBoxPrice;
        private Label labelPrice;
        private CheckBox checkBoxForSale;
        private CheckBox checkBoxForTrade;
        private CheckBox checkBoxGift;
        private CheckBox checkBoxBought;
        private CheckBox checkBoxTrade;
        private CheckBox checkBoxFound;
        private Label labelAcquisitionDate;

        private TextBox textBoxNbrSpecimen;
        private Label labelNbrSpecimen;

         #endregion;

        public Label labelId_Item;
        public Label labelNumber;

        private myRating myRating1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBoxGroups;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelGroups;
        private System.Windows.Forms.Label labelDragDropImages;
        private System.Windows.Forms.Label labelDragDropSite;
        private System.Windows.Forms.Button buttonInfo;
        private System.Windows.Forms.Label labelDragDropGroups;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMenu;

        public TextBox textBoxCollectingSite;
        private GroupBox groupBoxCollectingSite;
        private FlowLayoutPanel flowLayoutPanel1;
        private OpenFileDialog openFileDialog1;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelBibliography;
        private System.Windows.Forms.Label labelDragDropBibliography;

        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelcollectingsite;
        public Label labelID_Site;

        public Label labelNameSuffix;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent() {
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxWeight = new System.Windows.Forms.TextBox();
            this.textBoxDimension = new System.Windows.Forms.TextBox();
            this.labelWeight = new System.Windows.Forms.Label();
            this.labelDimension = new System.Windows.Forms.Label();
            this.groupBoxRock = new System.Windows.Forms.GroupBox();
            this.buttonMoreRocks = new System.Windows.Forms.Button();
            this.richTextBoxProperties = new System.Windows.Forms.RichTextBox();
            this.textBoxGroup = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelProperties = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelGroup = new System.Windows.Forms.Label();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.checkBoxForSale = new System.Windows.Forms.CheckBox();
            this.checkBoxForTrade = new System.Windows.Forms.CheckBox();
            this.checkBoxGift = new System.Windows.Forms.CheckBox();
            this.checkBoxBought = new System.Windows.Forms.CheckBox();
            this.checkBoxTrade = new System.Windows.Forms.CheckBox();
            this.checkBoxFound = new System.Windows.Forms.CheckBox();
            this.textBoxAcquisitionDate = new System.Windows.Forms.TextBox();
            this.labelAcquisitionDate = new System.Windows.Forms.Label();
            this.groupBoxStorage = new System.Windows.Forms.GroupBox();
            this.myStorage1 = new myStorage();
            this.textBoxNbrSpecimen = new System.Windows.Forms.TextBox();
            this.labelNbrSpecimen = new System.Windows.Forms.Label();
            this.labelDragDropSite = new System.Windows.Forms.Label();
            this.flowLayoutPanelcollectingsite = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxImages = new System.Windows.Forms.GroupBox();
            this.labelDragDropImages = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelID_Site = new System.Windows.Forms.Label();
            this.labelId_Item = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.groupBoxGroups = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.labelDragDropGroups = new System.Windows.Forms.Label();
            this.flowLayoutPanelBibliography = new System.Windows.Forms.FlowLayoutPanel();
            this.labelDragDropBibliography = new System.Windows.Forms.Label();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.flowLayoutPanelMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxCollectingSite = new System.Windows.Forms.TextBox();
            this.groupBoxCollectingSite = new System.Windows.Forms.GroupBox();
            this.labelEye = new System.Windows.Forms.Label();
            this.textBoxGPS = new System.Windows.Forms.TextBox();
            this.labelGPS = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelNameSuffix = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.myRating1 = new myRating();
            this.tabControlData = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.Comments = new System.Windows.Forms.TabPage();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.Bibliography = new System.Windows.Forms.TabPage();
            this.References = new System.Windows.Forms.TabPage();
            this.labelReferences = new System.Windows.Forms.Label();
            this.richTextBoxReferences = new System.Windows.Forms.RichTextBox();
            this.groupBoxDescription.SuspendLayout();
            this.groupBoxRock.SuspendLayout();
            this.groupBoxDetails.SuspendLayout();
            this.groupBoxStorage.SuspendLayout();
            this.flowLayoutPanelcollectingsite.SuspendLayout();
            this.groupBoxImages.SuspendLayout();
            this.groupBoxGroups.SuspendLayout();
            this.flowLayoutPanelGroups.SuspendLayout();
            this.flowLayoutPanelBibliography.SuspendLayout();
            this.groupBoxCollectingSite.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabControlData.SuspendLayout();
            this.General.SuspendLayout();
            this.Comments.SuspendLayout();
            this.Bibliography.SuspendLayout();
            this.References.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDescription
            // 

            this.groupBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
        
            this.groupBoxDescription.Controls.Add(this.textBoxDescription);
            this.groupBoxDescription.Controls.Add(this.textBoxWeight);
            this.groupBoxDescription.Controls.Add(this.textBoxDimension);
            this.groupBoxDescription.Controls.Add(this.labelWeight);
            this.groupBoxDescription.Controls.Add(this.labelDimension);
          
            this.groupBoxDescription.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxDescription.Location = new System.Drawing.Point(5, 3);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(697, 134);
            this.groupBoxDescription.TabIndex = 4;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescription.Location = new System.Drawing.Point(11, 44);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(674, 82);
            this.textBoxDescription.TabIndex = 35;
            this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // textBoxWeight
            // 
            this.textBoxWeight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWeight.Location = new System.Drawing.Point(578, 17);
            this.textBoxWeight.Name = "textBoxWeight";
            this.textBoxWeight.Size = new System.Drawing.Size(107, 21);
            this.textBoxWeight.TabIndex = 34;
            this.textBoxWeight.TextChanged += new System.EventHandler(this.textBoxWeight_TextChanged);
            // 
            // textBoxDimension
            // 
            this.textBoxDimension.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDimension.Location = new System.Drawing.Point(335, 17);
            this.textBoxDimension.Name = "textBoxDimension";
            this.textBoxDimension.Size = new System.Drawing.Size(142, 21);
            this.textBoxDimension.TabIndex = 33;
            this.textBoxDimension.TextChanged += new System.EventHandler(this.textBoxDimension_TextChanged);
            // 
            // labelWeight
            // 
            this.labelWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWeight.Location = new System.Drawing.Point(483, 14);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Size = new System.Drawing.Size(93, 25);
            this.labelWeight.TabIndex = 1;
            this.labelWeight.Text = "Weight :";
            this.labelWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDimension
            // 
            this.labelDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension.Location = new System.Drawing.Point(169, 13);
            this.labelDimension.Name = "labelDimension";
            this.labelDimension.Size = new System.Drawing.Size(160, 25);
            this.labelDimension.TabIndex = 0;
            this.labelDimension.Text = "Dimensions :";
            this.labelDimension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxRock
            // 
            this.groupBoxRock.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBoxRock.Controls.Add(this.buttonMoreRocks);
            this.groupBoxRock.Controls.Add(this.richTextBoxProperties);
            this.groupBoxRock.Controls.Add(this.textBoxGroup);
            this.groupBoxRock.Controls.Add(this.textBoxName);
            this.groupBoxRock.Controls.Add(this.labelProperties);
            this.groupBoxRock.Controls.Add(this.labelName);
            this.groupBoxRock.Controls.Add(this.labelGroup);
            this.groupBoxRock.Location = new System.Drawing.Point(12, 34);
            this.groupBoxRock.Name = "groupBoxRock";
            this.groupBoxRock.Size = new System.Drawing.Size(291, 502);
            this.groupBoxRock.TabIndex = 0;
            this.groupBoxRock.TabStop = false;
            this.groupBoxRock.Text = "Rock";
            // 
            // buttonMoreRocks
            // 
            this.buttonMoreRocks.BackColor = System.Drawing.Color.GreenYellow;
            this.buttonMoreRocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMoreRocks.Location = new System.Drawing.Point(258, 22);
            this.buttonMoreRocks.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonMoreRocks.Name = "buttonMoreRocks";
            this.buttonMoreRocks.Size = new System.Drawing.Size(21, 21);
            this.buttonMoreRocks.TabIndex = 16;
            this.buttonMoreRocks.Text = "...";
            this.buttonMoreRocks.UseVisualStyleBackColor = false;
            this.buttonMoreRocks.Click += new System.EventHandler(this.buttonMoreRocks_Click);
            // 
            // richTextBoxProperties
            // 
            this.richTextBoxProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxProperties.Location = new System.Drawing.Point(9, 114);
            this.richTextBoxProperties.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.richTextBoxProperties.Name = "richTextBoxProperties";
            this.richTextBoxProperties.Size = new System.Drawing.Size(271, 378);
            this.richTextBoxProperties.TabIndex = 15;
            this.richTextBoxProperties.Text = "";
            this.richTextBoxProperties.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxProperties_LinkClicked);
            this.richTextBoxProperties.TextChanged += new System.EventHandler(this.richTextBoxProperties_TextChanged);
            // 
            // textBoxGroup
            // 
            this.textBoxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGroup.Location = new System.Drawing.Point(88, 45);
            this.textBoxGroup.MaxLength = 100;
            this.textBoxGroup.Multiline = true;
            this.textBoxGroup.Name = "textBoxGroup";
            this.textBoxGroup.Size = new System.Drawing.Size(192, 45);
            this.textBoxGroup.TabIndex = 14;
            this.textBoxGroup.TextChanged += new System.EventHandler(this.textBoxGroup_TextChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxName.Location = new System.Drawing.Point(88, 22);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(169, 21);
            this.textBoxName.TabIndex = 13;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelProperties
            // 
            this.labelProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelProperties.Location = new System.Drawing.Point(9, 93);
            this.labelProperties.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelProperties.Name = "labelProperties";
            this.labelProperties.Size = new System.Drawing.Size(111, 19);
            this.labelProperties.TabIndex = 12;
            this.labelProperties.Text = "Properties :";
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelName.Location = new System.Drawing.Point(9, 24);
            this.labelName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(79, 19);
            this.labelName.TabIndex = 11;
            this.labelName.Text = "Name :";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelGroup
            // 
            this.labelGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelGroup.Location = new System.Drawing.Point(9, 47);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(79, 19);
            this.labelGroup.TabIndex = 10;
            this.labelGroup.Text = "Group :";
            this.labelGroup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxDetails
            // 
            this.groupBoxDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxDetails.Controls.Add(this.textBoxPrice);
            this.groupBoxDetails.Controls.Add(this.labelPrice);
            this.groupBoxDetails.Controls.Add(this.checkBoxForSale);
            this.groupBoxDetails.Controls.Add(this.checkBoxForTrade);
            this.groupBoxDetails.Controls.Add(this.checkBoxGift);
            this.groupBoxDetails.Controls.Add(this.checkBoxBought);
            this.groupBoxDetails.Controls.Add(this.checkBoxTrade);
            this.groupBoxDetails.Controls.Add(this.checkBoxFound);
            this.groupBoxDetails.Controls.Add(this.textBoxAcquisitionDate);
            this.groupBoxDetails.Controls.Add(this.labelAcquisitionDate);
            this.groupBoxDetails.Location = new System.Drawing.Point(12, 539);
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.Size = new System.Drawing.Size(236, 117);
            this.groupBoxDetails.TabIndex = 3;
            this.groupBoxDetails.TabStop = false;
            this.groupBoxDetails.Text = "Details";            
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPrice.Location = new System.Drawing.Point(156, 82);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(74, 21);
            this.textBoxPrice.TabIndex = 32;
            this.textBoxPrice.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
            // 
            // labelPrice
            // 
            this.labelPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrice.Location = new System.Drawing.Point(92, 82);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(58, 18);
            this.labelPrice.TabIndex = 9;
            this.labelPrice.Text = "Price :";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxForSale
            // 
            this.checkBoxForSale.AutoSize = true;
            this.checkBoxForSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxForSale.Location = new System.Drawing.Point(126, 59);
            this.checkBoxForSale.Name = "checkBoxForSale";
            this.checkBoxForSale.Size = new System.Drawing.Size(72, 19);
            this.checkBoxForSale.TabIndex = 31;
            this.checkBoxForSale.Text = "For Sale";
            this.checkBoxForSale.UseVisualStyleBackColor = true;
            this.checkBoxForSale.CheckedChanged += new System.EventHandler(this.checkBoxForSale_CheckedChanged);
            // 
            // checkBoxForTrade
            // 
            this.checkBoxForTrade.AutoSize = true;
            this.checkBoxForTrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxForTrade.Location = new System.Drawing.Point(126, 41);
            this.checkBoxForTrade.Name = "checkBoxForTrade";
            this.checkBoxForTrade.Size = new System.Drawing.Size(75, 19);
            this.checkBoxForTrade.TabIndex = 30;
            this.checkBoxForTrade.Text = "For trade";
            this.checkBoxForTrade.UseVisualStyleBackColor = true;
            this.checkBoxForTrade.CheckedChanged += new System.EventHandler(this.checkBoxForTrade_CheckedChanged);
            // 
            // checkBoxGift
            // 
            this.checkBoxGift.AutoSize = true;
            this.checkBoxGift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGift.Location = new System.Drawing.Point(21, 77);
            this.checkBoxGift.Name = "checkBoxGift";
            this.checkBoxGift.Size = new System.Drawing.Size(44, 19);
            this.checkBoxGift.TabIndex = 28;
            this.checkBoxGift.Text = "Gift";
            this.checkBoxGift.UseVisualStyleBackColor = true;
            this.checkBoxGift.CheckedChanged += new System.EventHandler(this.checkBoxGift_CheckedChanged);
            // 
            // checkBoxBought
            // 
            this.checkBoxBought.AutoSize = true;
            this.checkBoxBought.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBought.Location = new System.Drawing.Point(21, 95);
            this.checkBoxBought.Name = "checkBoxBought";
            this.checkBoxBought.Size = new System.Drawing.Size(65, 19);
            this.checkBoxBought.TabIndex = 29;
            this.checkBoxBought.Text = "Bought";
            this.checkBoxBought.UseVisualStyleBackColor = true;
            this.checkBoxBought.CheckedChanged += new System.EventHandler(this.checkBoxBought_CheckedChanged);
            // 
            // checkBoxTrade
            // 
            this.checkBoxTrade.AutoSize = true;
            this.checkBoxTrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTrade.Location = new System.Drawing.Point(21, 59);
            this.checkBoxTrade.Name = "checkBoxTrade";
            this.checkBoxTrade.Size = new System.Drawing.Size(58, 19);
            this.checkBoxTrade.TabIndex = 27;
            this.checkBoxTrade.Text = "Trade";
            this.checkBoxTrade.UseVisualStyleBackColor = true;
            this.checkBoxTrade.CheckedChanged += new System.EventHandler(this.checkBoxTrade_CheckedChanged);
            // 
            // checkBoxFound
            // 
            this.checkBoxFound.AutoSize = true;
            this.checkBoxFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFound.Location = new System.Drawing.Point(21, 41);
            this.checkBoxFound.Name = "checkBoxFound";
            this.checkBoxFound.Size = new System.Drawing.Size(61, 19);
            this.checkBoxFound.TabIndex = 26;
            this.checkBoxFound.Text = "Found";
            this.checkBoxFound.UseVisualStyleBackColor = true;
            this.checkBoxFound.CheckedChanged += new System.EventHandler(this.checkBoxFound_CheckedChanged);
            // 
            // textBoxAcquisitionDate
            // 
            this.textBoxAcquisitionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAcquisitionDate.Location = new System.Drawing.Point(126, 17);
            this.textBoxAcquisitionDate.Name = "textBoxAcquisitionDate";
            this.textBoxAcquisitionDate.Size = new System.Drawing.Size(104, 21);
            this.textBoxAcquisitionDate.TabIndex = 25;
            this.textBoxAcquisitionDate.TextChanged += new System.EventHandler(this.textBoxAcquisitionDate_TextChanged);
            // 
            // labelAcquisitionDate
            // 
            this.labelAcquisitionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAcquisitionDate.Location = new System.Drawing.Point(6, 19);
            this.labelAcquisitionDate.Name = "labelAcquisitionDate";
            this.labelAcquisitionDate.Size = new System.Drawing.Size(114, 18);
            this.labelAcquisitionDate.TabIndex = 1;
            this.labelAcquisitionDate.Text = "Acquisition date :";
            this.labelAcquisitionDate.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // groupBoxStorage
            // 
            this.groupBoxStorage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxStorage.Controls.Add(this.myStorage1);
            this.groupBoxStorage.Controls.Add(this.textBoxNbrSpecimen);
            this.groupBoxStorage.Controls.Add(this.labelNbrSpecimen);
            this.groupBoxStorage.Location = new System.Drawing.Point(254, 539);
            this.groupBoxStorage.Name = "groupBoxStorage";
            this.groupBoxStorage.Size = new System.Drawing.Size(243, 117);
            this.groupBoxStorage.TabIndex = 5;
            this.groupBoxStorage.TabStop = false;
            this.groupBoxStorage.Text = "Storage";
            this.groupBoxStorage.DragEnter += new System.Windows.Forms.DragEventHandler(this.groupBoxStorage_DragEnter);
            // 
            // myStorage1
            // 
            this.myStorage1.AllowDrop = true;
            this.myStorage1.BackColor = System.Drawing.Color.Transparent;
            this.myStorage1.LabelCabinet = "Cabinet :";
            this.myStorage1.LabelDrawer = "Drawer :";
            this.myStorage1.LabelEmpty = "Drag and Drop the Storage here";
            this.myStorage1.LabelRoom = "Room :";
            this.myStorage1.Location = new System.Drawing.Point(6, 17);
            this.myStorage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.myStorage1.myStorageTag = "LabelEmpty";
            this.myStorage1.Name = "myStorage1";
            this.myStorage1.Size = new System.Drawing.Size(230, 72);
            this.myStorage1.TabIndex = 39;
            this.myStorage1.TextBoxCabinet = "";
            this.myStorage1.TextBoxDrawer = "";
            this.myStorage1.TextBoxRoom = "";
            this.myStorage1.DragDrop += new System.Windows.Forms.DragEventHandler(this.myStorage1_DragDrop);
            this.myStorage1.DragEnter += new System.Windows.Forms.DragEventHandler(this.myStorage1_DragEnter);
            // 
            // textBoxNbrSpecimen
            // 
            this.textBoxNbrSpecimen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNbrSpecimen.Location = new System.Drawing.Point(170, 93);
            this.textBoxNbrSpecimen.Name = "textBoxNbrSpecimen";
            this.textBoxNbrSpecimen.Size = new System.Drawing.Size(67, 20);
            this.textBoxNbrSpecimen.TabIndex = 38;
            this.textBoxNbrSpecimen.TextChanged += new System.EventHandler(this.textBoxNbrSpecimen_TextChanged);
            // 
            // labelNbrSpecimen
            // 
            this.labelNbrSpecimen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNbrSpecimen.Location = new System.Drawing.Point(13, 93);
            this.labelNbrSpecimen.Name = "labelNbrSpecimen";
            this.labelNbrSpecimen.Size = new System.Drawing.Size(152, 17);
            this.labelNbrSpecimen.TabIndex = 3;
            this.labelNbrSpecimen.Text = "Nbr Specimen :";
            this.labelNbrSpecimen.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDragDropSite
            // 
            this.labelDragDropSite.AllowDrop = true;
            this.labelDragDropSite.BackColor = System.Drawing.Color.Transparent;
            this.labelDragDropSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDragDropSite.ForeColor = System.Drawing.Color.Brown;
            this.labelDragDropSite.Location = new System.Drawing.Point(3, 0);
            this.labelDragDropSite.Name = "labelDragDropSite";
            this.labelDragDropSite.Size = new System.Drawing.Size(386, 30);
            this.labelDragDropSite.TabIndex = 3;
            this.labelDragDropSite.Text = "Drag and drop collecting site here";
            this.labelDragDropSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDragDropSite.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDragDropSite_DragDrop);
            this.labelDragDropSite.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelDragDropSite_DragEnter);
            // 
            // flowLayoutPanelcollectingsite
            // 
            this.flowLayoutPanelcollectingsite.AllowDrop = true;
            this.flowLayoutPanelcollectingsite.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flowLayoutPanelcollectingsite.AutoScroll = true;
            this.flowLayoutPanelcollectingsite.BackColor = System.Drawing.Color.Silver;
            this.flowLayoutPanelcollectingsite.Controls.Add(this.labelDragDropSite);
            this.flowLayoutPanelcollectingsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanelcollectingsite.Location = new System.Drawing.Point(9, 20);
            this.flowLayoutPanelcollectingsite.Name = "flowLayoutPanelcollectingsite";
            this.flowLayoutPanelcollectingsite.Size = new System.Drawing.Size(411, 30);
            this.flowLayoutPanelcollectingsite.TabIndex = 3;
            this.flowLayoutPanelcollectingsite.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelcollectingsite_ControlRemoved);
            this.flowLayoutPanelcollectingsite.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelcollectingsite_DragDrop);
            this.flowLayoutPanelcollectingsite.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelcollectingsite_DragEnter);
            // 
            // groupBoxImages
            // 
            this.groupBoxImages.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxImages.Controls.Add(this.labelDragDropImages);
            this.groupBoxImages.Controls.Add(this.flowLayoutPanel2);
            this.groupBoxImages.Location = new System.Drawing.Point(309, 34);
            this.groupBoxImages.Name = "groupBoxImages";
            this.groupBoxImages.Size = new System.Drawing.Size(717, 190);

            this.groupBoxImages.TabIndex = 6;
            this.groupBoxImages.TabStop = false;
            this.groupBoxImages.Text = "Images";
            // 
            // labelDragDropImages
            // 
            this.labelDragDropImages.AllowDrop = true;
            this.labelDragDropImages.BackColor = System.Drawing.Color.Transparent;
            this.labelDragDropImages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDragDropImages.ForeColor = System.Drawing.Color.Brown;
            this.labelDragDropImages.Location = new System.Drawing.Point(8, 24);
            this.labelDragDropImages.Name = "labelDragDropImages";
            this.labelDragDropImages.Size = new System.Drawing.Size(686, 148);
            this.labelDragDropImages.TabIndex = 1;
            this.labelDragDropImages.Text = "Drag and drop images here";
            this.labelDragDropImages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDragDropImages.Click += new System.EventHandler(this.labelDragDropImages_Click);
            this.labelDragDropImages.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDragDropImages_DragDrop);
            this.labelDragDropImages.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelDragDropImages_DragEnter);
            this.labelDragDropImages.DoubleClick += new System.EventHandler(this.labelDragDropImages_DoubleClick);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AllowDrop = true;
            this.flowLayoutPanel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Silver;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(9, 19);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(702, 164);
            this.flowLayoutPanel2.TabIndex = 0;
            this.flowLayoutPanel2.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel2_ControlRemoved);
            this.flowLayoutPanel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel2_DragDrop);
            this.flowLayoutPanel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel2_DragEnter);
            this.flowLayoutPanel2.DoubleClick += new System.EventHandler(this.flowLayoutPanel2_DoubleClick);
            // 
            // labelID_Site
            // 
            this.labelID_Site.AutoSize = true;
            this.labelID_Site.Location = new System.Drawing.Point(809, 25);
            this.labelID_Site.Name = "labelID_Site";
            this.labelID_Site.Size = new System.Drawing.Size(64, 13);
            this.labelID_Site.TabIndex = 9;
            this.labelID_Site.Text = "labelID_Site";
            this.labelID_Site.Visible = false;
            // 
            // labelId_Item
            // 
            this.labelId_Item.AutoSize = true;
            this.labelId_Item.Location = new System.Drawing.Point(879, 25);
            this.labelId_Item.Name = "labelId_Item";
            this.labelId_Item.Size = new System.Drawing.Size(66, 13);
            this.labelId_Item.TabIndex = 8;
            this.labelId_Item.Text = "labelID_Item";
            this.labelId_Item.Visible = false;
            this.labelId_Item.Click += new System.EventHandler(this.labelId_Item_Click);
            // 
            // labelNumber
            // 
            this.labelNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNumber.AutoSize = true;
            this.labelNumber.BackColor = System.Drawing.Color.Silver;
            this.labelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber.Location = new System.Drawing.Point(3, 0);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(38, 24);
            this.labelNumber.TabIndex = 10;
            this.labelNumber.Text = "nbr";
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxGroups.Controls.Add(this.flowLayoutPanelGroups);
            this.groupBoxGroups.Location = new System.Drawing.Point(502, 539);
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.Size = new System.Drawing.Size(524, 88);
            this.groupBoxGroups.TabIndex = 11;
            this.groupBoxGroups.TabStop = false;
            this.groupBoxGroups.Text = "Groups";
            // 
            // flowLayoutPanelGroups
            // 
            this.flowLayoutPanelGroups.AllowDrop = true;
            this.flowLayoutPanelGroups.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flowLayoutPanelGroups.AutoScroll = true;
            this.flowLayoutPanelGroups.Controls.Add(this.labelDragDropGroups);
            this.flowLayoutPanelGroups.Location = new System.Drawing.Point(6, 16);
            this.flowLayoutPanelGroups.Name = "flowLayoutPanelGroups";
            this.flowLayoutPanelGroups.Size = new System.Drawing.Size(512, 66);
            this.flowLayoutPanelGroups.TabIndex = 0;
            this.flowLayoutPanelGroups.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelGroups_ControlRemoved);
            this.flowLayoutPanelGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelGroups_DragDrop);
            this.flowLayoutPanelGroups.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelGroups_DragEnter);
            // 
            // labelDragDropGroups
            // 
            this.labelDragDropGroups.AllowDrop = true;
            this.labelDragDropGroups.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelDragDropGroups.BackColor = System.Drawing.Color.Transparent;
            this.labelDragDropGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDragDropGroups.ForeColor = System.Drawing.Color.Brown;
            this.labelDragDropGroups.Location = new System.Drawing.Point(3, 0);
            this.labelDragDropGroups.Name = "labelDragDropGroups";
            this.labelDragDropGroups.Size = new System.Drawing.Size(492, 60);
            this.labelDragDropGroups.TabIndex = 5;
            this.labelDragDropGroups.Text = "Drag and drop groups here";
            this.labelDragDropGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDragDropGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDragDropGroups_DragDrop);
            this.labelDragDropGroups.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelDragDropGroups_DragEnter);
            // 
            // flowLayoutPanelBibliography
            // 
            this.flowLayoutPanelBibliography.AllowDrop = true;
            this.flowLayoutPanelBibliography.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flowLayoutPanelBibliography.AutoScroll = true;
            this.flowLayoutPanelBibliography.Controls.Add(this.labelDragDropBibliography);
            this.flowLayoutPanelBibliography.Location = new System.Drawing.Point(6, 14);
            this.flowLayoutPanelBibliography.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelBibliography.Name = "flowLayoutPanelBibliography";
            this.flowLayoutPanelBibliography.Size = new System.Drawing.Size(691, 260);
            this.flowLayoutPanelBibliography.TabIndex = 22;
            this.flowLayoutPanelBibliography.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelBibliography_ControlRemoved);
            this.flowLayoutPanelBibliography.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelBibliography_DragDrop);
            this.flowLayoutPanelBibliography.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelBibliography_DragEnter);
            // 
            // labelDragDropBibliography
            // 
            this.labelDragDropBibliography.AllowDrop = true;
            this.labelDragDropBibliography.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelDragDropBibliography.BackColor = System.Drawing.Color.Transparent;
            this.labelDragDropBibliography.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDragDropBibliography.ForeColor = System.Drawing.Color.Brown;
            this.labelDragDropBibliography.Location = new System.Drawing.Point(3, 0);
            this.labelDragDropBibliography.Name = "labelDragDropBibliography";
            this.labelDragDropBibliography.Size = new System.Drawing.Size(678, 245);
            this.labelDragDropBibliography.TabIndex = 5;
            this.labelDragDropBibliography.Text = "Drag and drop bibliography here";
            this.labelDragDropBibliography.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDragDropBibliography.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDragDropBibliography_DragDrop);
            this.labelDragDropBibliography.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelDragDropBibliography_DragEnter);
            // 
            // buttonInfo
            // 
            this.buttonInfo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonInfo.BackColor = System.Drawing.Color.RoyalBlue;
            this.buttonInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInfo.Location = new System.Drawing.Point(1174, 2);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(16, 21);
            this.buttonInfo.TabIndex = 13;
            this.buttonInfo.Text = "?";
            this.buttonInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonInfo.UseVisualStyleBackColor = false;
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            // 
            // flowLayoutPanelMenu
            // 
            this.flowLayoutPanelMenu.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.flowLayoutPanelMenu.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanelMenu.Location = new System.Drawing.Point(781, 631);
            this.flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
            this.flowLayoutPanelMenu.Size = new System.Drawing.Size(241, 24);
            this.flowLayoutPanelMenu.TabIndex = 14;
            // 
            // textBoxCollectingSite
            // 
            this.textBoxCollectingSite.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBoxCollectingSite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxCollectingSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectingSite.Location = new System.Drawing.Point(8, 53);
            this.textBoxCollectingSite.Multiline = true;
            this.textBoxCollectingSite.Name = "textBoxCollectingSite";
            this.textBoxCollectingSite.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCollectingSite.Size = new System.Drawing.Size(677, 86);
            this.textBoxCollectingSite.TabIndex = 36;
            this.textBoxCollectingSite.TextChanged += new System.EventHandler(this.textBoxCollectingSite_TextChanged);
            // 
            // groupBoxCollectingSite
            // 
            this.groupBoxCollectingSite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxCollectingSite.Controls.Add(this.labelEye);
            this.groupBoxCollectingSite.Controls.Add(this.labelGPS);
            this.groupBoxCollectingSite.Controls.Add(this.textBoxGPS);
            this.groupBoxCollectingSite.Controls.Add(this.textBoxCollectingSite);
            this.groupBoxCollectingSite.Controls.Add(this.flowLayoutPanelcollectingsite);
            this.groupBoxCollectingSite.Location = new System.Drawing.Point(5, 135);
            this.groupBoxCollectingSite.Name = "groupBoxCollectingSite";
            this.groupBoxCollectingSite.Size = new System.Drawing.Size(697, 145);
            this.groupBoxCollectingSite.TabIndex = 5;
            this.groupBoxCollectingSite.TabStop = false;
            this.groupBoxCollectingSite.Text = "Collecting site";
            // 
            // labelEye
            // 
            this.labelEye.AutoSize = true;
            this.labelEye.BackColor = System.Drawing.Color.White;
            this.labelEye.Location = new System.Drawing.Point(663, 26);
            this.labelEye.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEye.Name = "labelEye";
            this.labelEye.Size = new System.Drawing.Size(22, 15);
            this.labelEye.TabIndex = 41;
            this.labelEye.Text = "👁";
            this.labelEye.Click += new System.EventHandler(this.labelEye_Click);
            // 
            // textBoxGPS
            // 
            this.textBoxGPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGPS.Location = new System.Drawing.Point(463, 26);
            this.textBoxGPS.Name = "textBoxGPS";
            this.textBoxGPS.Size = new System.Drawing.Size(222, 21);
            this.textBoxGPS.TabIndex = 38;
            this.textBoxGPS.UseSystemPasswordChar = true;
            this.textBoxGPS.TextChanged += new System.EventHandler(this.textBoxGPS_TextChanged);
            this.textBoxGPS.DoubleClick += new System.EventHandler(this.textBoxGPS_DoubleClick);
            // 
            // labelGPS
            //         
            this.labelGPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGPS.Location = new System.Drawing.Point(426, 29);
            this.labelGPS.Name = "labelGPS";
            this.labelGPS.Size = new System.Drawing.Size(40, 15);
            this.labelGPS.TabIndex = 40;
            this.labelGPS.Text = "GPS:";
            this.labelGPS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Silver;
            this.flowLayoutPanel1.Controls.Add(this.labelNumber);
            this.flowLayoutPanel1.Controls.Add(this.labelNameSuffix);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 5);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(893, 26);
            this.flowLayoutPanel1.TabIndex = 19;
            // 
            // labelNameSuffix
            // 
            this.labelNameSuffix.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNameSuffix.AutoSize = true;
            this.labelNameSuffix.BackColor = System.Drawing.Color.Silver;
            this.labelNameSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameSuffix.Location = new System.Drawing.Point(44, 0);
            this.labelNameSuffix.Margin = new System.Windows.Forms.Padding(0);
            this.labelNameSuffix.Name = "labelNameSuffix";
            this.labelNameSuffix.Size = new System.Drawing.Size(58, 24);
            this.labelNameSuffix.TabIndex = 14;
            this.labelNameSuffix.Text = "name";
            this.labelNameSuffix.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // myRating1
            // 
            this.myRating1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.myRating1.BackColor = System.Drawing.Color.Transparent;
            this.myRating1.IsChanged = false;
            this.myRating1.Location = new System.Drawing.Point(911, 2);
            this.myRating1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.myRating1.myValue = "label1";
            this.myRating1.Name = "myRating1";
            this.myRating1.Size = new System.Drawing.Size(111, 25);
            this.myRating1.TabIndex = 11;
            this.myRating1.RatingChanged += new System.EventHandler(this.RatingChanged);
            this.myRating1.Load += new System.EventHandler(this.myRating1_Load_1);
            // 
            // tabControlData
            // 
            this.tabControlData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabControlData.Controls.Add(this.General);
            this.tabControlData.Controls.Add(this.Comments);
            this.tabControlData.Controls.Add(this.Bibliography);
            this.tabControlData.Controls.Add(this.References);
            
            this.tabControlData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlData.Location = new System.Drawing.Point(309, 228);
            this.tabControlData.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlData.Name = "tabControlData";
            this.tabControlData.Padding = new System.Drawing.Point(0, 0);
            this.tabControlData.SelectedIndex = 0;
            this.tabControlData.Size = new System.Drawing.Size(715, 308);
            this.tabControlData.TabIndex = 22;
            // 
            // General
            // 
            this.General.BackColor = System.Drawing.Color.Silver;
            this.General.Controls.Add(this.groupBoxDescription);
            this.General.Controls.Add(this.groupBoxCollectingSite);
            this.General.Location = new System.Drawing.Point(4, 24);
            this.General.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.General.Name = "General";
            this.General.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.General.Size = new System.Drawing.Size(707, 280);
            this.General.TabIndex = 0;
            this.General.Text = "General";
            // 
            // Comments
            // 
            this.Comments.BackColor = System.Drawing.Color.Silver;
            this.Comments.Controls.Add(this.textBoxComments);
            this.Comments.Location = new System.Drawing.Point(4, 24);
            this.Comments.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Comments.Name = "Comments";
            this.Comments.Size = new System.Drawing.Size(707, 280);
            this.Comments.TabIndex = 2;
            this.Comments.Text = "Comments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBoxComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxComments.Location = new System.Drawing.Point(15, 14);
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComments.Size = new System.Drawing.Size(689, 260);
            this.textBoxComments.TabIndex = 37;
            this.textBoxComments.TextChanged += new System.EventHandler(this.textBoxComments_TextChanged_1);
            //
            // Bibliography
            // 
            this.Bibliography.BackColor = System.Drawing.Color.Silver;
            this.Bibliography.Controls.Add(this.flowLayoutPanelBibliography);
            this.Bibliography.Location = new System.Drawing.Point(4, 24);
            this.Bibliography.Margin = new System.Windows.Forms.Padding(0);
            this.Bibliography.Name = "Bibliography";
            this.Bibliography.Size = new System.Drawing.Size(707, 280);
            this.Bibliography.TabIndex = 1;
            this.Bibliography.Text = "Bibliography";
            // 
            // References
            // 
            this.References.BackColor = System.Drawing.Color.Silver;
            this.References.Controls.Add(this.labelReferences);
            this.References.Controls.Add(this.richTextBoxReferences);
            this.References.Location = new System.Drawing.Point(4, 24);
            this.References.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.References.Name = "References";
            this.References.Size = new System.Drawing.Size(707, 280);
            this.References.TabIndex = 4;
            this.References.Text = "References";
            // 
            // labelReferences
            // 
            this.labelReferences.Location = new System.Drawing.Point(10, 0);
            this.labelReferences.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReferences.Name = "labelReferences";
            this.labelReferences.Size = new System.Drawing.Size(686, 42);
            this.labelReferences.TabIndex = 2;
            this.labelReferences.Text = "Enter here the references or links to websites, articles, etc... (use right-click" +
    " to format the text).";
            this.labelReferences.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTextBoxReferences
            // 
            this.richTextBoxReferences.Location = new System.Drawing.Point(6, 45);
            this.richTextBoxReferences.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.richTextBoxReferences.Name = "richTextBoxReferences";
            this.richTextBoxReferences.Size = new System.Drawing.Size(690, 229);
            this.richTextBoxReferences.TabIndex = 0;
            this.richTextBoxReferences.Text = "";
            this.richTextBoxReferences.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxReferences_LinkClicked);
            this.richTextBoxReferences.TextChanged += new System.EventHandler(this.richTextBoxReferences_TextChanged);
            // 
            // FormRock
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // None, not Font: Mono draws "Microsoft Sans Serif" with a larger font, so Font scaling
            // grew the window and its controls, and FormRock_Load then scaled them once more
            // against 1046 x 700, which put the right-hand controls outside the window. At 96 dpi
            // on Windows the Font scaling factor is 1, so nothing changes there.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1030, 661);
            this.Controls.Add(this.tabControlData);
            this.Controls.Add(this.labelId_Item);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.labelID_Site);
            this.Controls.Add(this.flowLayoutPanelMenu);
            this.Controls.Add(this.buttonInfo);
            this.Controls.Add(this.myRating1);

            this.Controls.Add(this.groupBoxGroups);
            this.Controls.Add(this.groupBoxImages);
            this.Controls.Add(this.groupBoxStorage);
            this.Controls.Add(this.groupBoxDetails);
            this.Controls.Add(this.groupBoxRock);

            this.MinimumSize = new System.Drawing.Size(754, 576);
            this.Name = "FormRock";
            this.Text = "Rock";
            this.Activated += new System.EventHandler(this.FormRock_Activated);
            this.Deactivate += new System.EventHandler(this.FormRock_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRock_FormClosing);
            this.Load += new System.EventHandler(this.FormRock_Load);
            this.Leave += new System.EventHandler(this.FormRock_Leave);
            this.Resize += new System.EventHandler(this.FormRock_Resize);
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBoxDescription.PerformLayout();
            this.groupBoxRock.ResumeLayout(false);
            this.groupBoxRock.PerformLayout();
            this.groupBoxDetails.ResumeLayout(false);
            this.groupBoxDetails.PerformLayout();

            this.groupBoxStorage.ResumeLayout(false);
            this.groupBoxStorage.PerformLayout();
            this.flowLayoutPanelcollectingsite.ResumeLayout(false);
            this.groupBoxImages.ResumeLayout(false);
            this.groupBoxGroups.ResumeLayout(false);
            this.flowLayoutPanelGroups.ResumeLayout(false);

            this.flowLayoutPanelBibliography.ResumeLayout(false);
            this.groupBoxCollectingSite.ResumeLayout(false);
            this.groupBoxCollectingSite.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabControlData.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.Comments.ResumeLayout(false);
            this.Comments.PerformLayout();
            this.Bibliography.ResumeLayout(false);
            this.References.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public TextBox textBoxAcquisitionDate;

        private TextBox textBoxGPS;
        private Label labelGPS;

        public TextBox textBoxGroup;

        public TextBox textBoxName;

        private Label labelProperties;
        private Label labelName;
        private TabControl tabControlData;
        private TabPage General;
        private TabPage Bibliography;
        private TabPage Comments;
        private TextBox textBoxComments;
        private TabPage References;
        private RichTextBox richTextBoxReferences;
        private Button buttonMoreRocks;

        public RichTextBox richTextBoxProperties;
        private Label labelEye;

        private Label labelReferences;
        private Label labelGroup;
    }
}
