using System;
using System.Windows.Forms;

namespace DaltaBex {
    partial class FormMineral {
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
        private System.Windows.Forms.GroupBox groupBoxMineral;

        public TextBox textBoxDescription;

        private GroupBox groupBoxDetails;

        #region GroupBox groupBoxMineral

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
        private System.Windows.Forms.Label labelDragDropGroups;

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
            this.groupBoxMineral = new System.Windows.Forms.GroupBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelFormula = new System.Windows.Forms.Label();
            this.textBoxFormula = new System.Windows.Forms.TextBox();
            this.labelCrystal = new System.Windows.Forms.Label();
            this.textBoxCrystal = new System.Windows.Forms.TextBox();
            this.labelDana = new System.Windows.Forms.Label();
            this.textBoxDana = new System.Windows.Forms.TextBox();
            this.labelStrunz = new System.Windows.Forms.Label();
            this.textBoxStrunz = new System.Windows.Forms.TextBox();
            this.labelColor = new System.Windows.Forms.Label();
            this.textBoxColor = new System.Windows.Forms.TextBox();
            this.labelCleavage = new System.Windows.Forms.Label();
            this.textBoxCleavage = new System.Windows.Forms.TextBox();
            this.labelHardness = new System.Windows.Forms.Label();
            this.textBoxHardness = new System.Windows.Forms.TextBox();
            this.labelDensity = new System.Windows.Forms.Label();
            this.textBoxDensity = new System.Windows.Forms.TextBox();
            this.labelLustre = new System.Windows.Forms.Label();
            this.textBoxLustre = new System.Windows.Forms.TextBox();
            this.labelStreak = new System.Windows.Forms.Label();
            this.textBoxStreak = new System.Windows.Forms.TextBox();
            this.labelFracture = new System.Windows.Forms.Label();
            this.textBoxFracture = new System.Windows.Forms.TextBox();
            this.labelIMA_Status = new System.Windows.Forms.Label();
            this.textBoxIMA_Status = new System.Windows.Forms.TextBox();
            this.labelURL = new System.Windows.Forms.Label();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.labelTransparency = new System.Windows.Forms.Label();
            this.textBoxTransparency = new System.Windows.Forms.TextBox();
            this.labelFluorescence = new System.Windows.Forms.Label();
            this.textBoxFluorescence = new System.Windows.Forms.TextBox();
            this.labelCarat = new System.Windows.Forms.Label();
            this.textBoxCarat = new System.Windows.Forms.TextBox();
            this.labelAccompMinerals = new System.Windows.Forms.Label();
            this.textBoxAccompMinerals = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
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
            this.groupBoxMineral.SuspendLayout();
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
            // groupBoxMineral
            // 
            this.groupBoxMineral.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBoxMineral.Controls.Add(this.textBoxName);
            this.groupBoxMineral.Controls.Add(this.labelName);
            this.groupBoxMineral.Controls.Add(this.labelFormula);
            this.groupBoxMineral.Controls.Add(this.textBoxFormula);
            this.groupBoxMineral.Controls.Add(this.labelCrystal);
            this.groupBoxMineral.Controls.Add(this.textBoxCrystal);
            this.groupBoxMineral.Controls.Add(this.labelDana);
            this.groupBoxMineral.Controls.Add(this.textBoxDana);
            this.groupBoxMineral.Controls.Add(this.labelStrunz);
            this.groupBoxMineral.Controls.Add(this.textBoxStrunz);
            this.groupBoxMineral.Controls.Add(this.labelColor);
            this.groupBoxMineral.Controls.Add(this.textBoxColor);
            this.groupBoxMineral.Controls.Add(this.labelCleavage);
            this.groupBoxMineral.Controls.Add(this.textBoxCleavage);
            this.groupBoxMineral.Controls.Add(this.labelHardness);
            this.groupBoxMineral.Controls.Add(this.textBoxHardness);
            this.groupBoxMineral.Controls.Add(this.labelDensity);
            this.groupBoxMineral.Controls.Add(this.textBoxDensity);
            this.groupBoxMineral.Controls.Add(this.labelLustre);
            this.groupBoxMineral.Controls.Add(this.textBoxLustre);
            this.groupBoxMineral.Controls.Add(this.labelStreak);
            this.groupBoxMineral.Controls.Add(this.textBoxStreak);
            this.groupBoxMineral.Controls.Add(this.labelFracture);
            this.groupBoxMineral.Controls.Add(this.textBoxFracture);
            this.groupBoxMineral.Controls.Add(this.labelIMA_Status);
            this.groupBoxMineral.Controls.Add(this.textBoxIMA_Status);
            this.groupBoxMineral.Controls.Add(this.labelURL);
            this.groupBoxMineral.Controls.Add(this.textBoxURL);
            this.groupBoxMineral.Controls.Add(this.labelTransparency);
            this.groupBoxMineral.Controls.Add(this.textBoxTransparency);
            this.groupBoxMineral.Controls.Add(this.labelFluorescence);
            this.groupBoxMineral.Controls.Add(this.textBoxFluorescence);
            this.groupBoxMineral.Controls.Add(this.labelCarat);
            this.groupBoxMineral.Controls.Add(this.textBoxCarat);
            this.groupBoxMineral.Controls.Add(this.labelAccompMinerals);
            this.groupBoxMineral.Controls.Add(this.textBoxAccompMinerals);
            this.groupBoxMineral.Location = new System.Drawing.Point(12, 34);
            this.groupBoxMineral.Name = "groupBoxMineral";
            this.groupBoxMineral.Size = new System.Drawing.Size(291, 502);
            this.groupBoxMineral.TabIndex = 0;
            this.groupBoxMineral.TabStop = false;
            this.groupBoxMineral.Text = "Mineral";
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxName.Location = new System.Drawing.Point(114, 22);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(166, 21);
            this.textBoxName.TabIndex = 13;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelName.Location = new System.Drawing.Point(2, 24);
            this.labelName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(110, 19);
            this.labelName.TabIndex = 11;
            this.labelName.Text = "Name :";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFormula
            // 
            this.labelFormula.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelFormula.Location = new System.Drawing.Point(2, 49);
            this.labelFormula.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFormula.Name = "labelFormula";
            this.labelFormula.Size = new System.Drawing.Size(110, 19);
            this.labelFormula.Text = "Formula :";
            this.labelFormula.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxFormula
            // 
            this.textBoxFormula.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFormula.Location = new System.Drawing.Point(114, 47);
            this.textBoxFormula.Name = "textBoxFormula";
            this.textBoxFormula.Size = new System.Drawing.Size(166, 21);
            this.textBoxFormula.TabIndex = 14;
            this.textBoxFormula.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelCrystal
            // 
            this.labelCrystal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelCrystal.Location = new System.Drawing.Point(2, 74);
            this.labelCrystal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCrystal.Name = "labelCrystal";
            this.labelCrystal.Size = new System.Drawing.Size(110, 19);
            this.labelCrystal.Text = "Crystal system :";
            this.labelCrystal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCrystal
            // 
            this.textBoxCrystal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCrystal.Location = new System.Drawing.Point(114, 72);
            this.textBoxCrystal.Name = "textBoxCrystal";
            this.textBoxCrystal.Size = new System.Drawing.Size(166, 21);
            this.textBoxCrystal.TabIndex = 15;
            this.textBoxCrystal.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelDana
            // 
            this.labelDana.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelDana.Location = new System.Drawing.Point(2, 99);
            this.labelDana.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDana.Name = "labelDana";
            this.labelDana.Size = new System.Drawing.Size(110, 19);
            this.labelDana.Text = "Dana :";
            this.labelDana.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxDana
            // 
            this.textBoxDana.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDana.Location = new System.Drawing.Point(114, 97);
            this.textBoxDana.Name = "textBoxDana";
            this.textBoxDana.Size = new System.Drawing.Size(166, 21);
            this.textBoxDana.TabIndex = 16;
            this.textBoxDana.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelStrunz
            // 
            this.labelStrunz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelStrunz.Location = new System.Drawing.Point(2, 124);
            this.labelStrunz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStrunz.Name = "labelStrunz";
            this.labelStrunz.Size = new System.Drawing.Size(110, 19);
            this.labelStrunz.Text = "Strunz :";
            this.labelStrunz.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxStrunz
            // 
            this.textBoxStrunz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStrunz.Location = new System.Drawing.Point(114, 122);
            this.textBoxStrunz.Name = "textBoxStrunz";
            this.textBoxStrunz.Size = new System.Drawing.Size(166, 21);
            this.textBoxStrunz.TabIndex = 17;
            this.textBoxStrunz.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelColor
            // 
            this.labelColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelColor.Location = new System.Drawing.Point(2, 149);
            this.labelColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(110, 19);
            this.labelColor.Text = "Colour :";
            this.labelColor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxColor
            // 
            this.textBoxColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxColor.Location = new System.Drawing.Point(114, 147);
            this.textBoxColor.Name = "textBoxColor";
            this.textBoxColor.Size = new System.Drawing.Size(166, 21);
            this.textBoxColor.TabIndex = 18;
            this.textBoxColor.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelCleavage
            // 
            this.labelCleavage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelCleavage.Location = new System.Drawing.Point(2, 174);
            this.labelCleavage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCleavage.Name = "labelCleavage";
            this.labelCleavage.Size = new System.Drawing.Size(110, 19);
            this.labelCleavage.Text = "Cleavage :";
            this.labelCleavage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCleavage
            // 
            this.textBoxCleavage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCleavage.Location = new System.Drawing.Point(114, 172);
            this.textBoxCleavage.Name = "textBoxCleavage";
            this.textBoxCleavage.Size = new System.Drawing.Size(166, 21);
            this.textBoxCleavage.TabIndex = 19;
            this.textBoxCleavage.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelHardness
            // 
            this.labelHardness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHardness.Location = new System.Drawing.Point(2, 199);
            this.labelHardness.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelHardness.Name = "labelHardness";
            this.labelHardness.Size = new System.Drawing.Size(110, 19);
            this.labelHardness.Text = "Hardness :";
            this.labelHardness.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxHardness
            // 
            this.textBoxHardness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHardness.Location = new System.Drawing.Point(114, 197);
            this.textBoxHardness.Name = "textBoxHardness";
            this.textBoxHardness.Size = new System.Drawing.Size(166, 21);
            this.textBoxHardness.TabIndex = 20;
            this.textBoxHardness.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelDensity
            // 
            this.labelDensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelDensity.Location = new System.Drawing.Point(2, 224);
            this.labelDensity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDensity.Name = "labelDensity";
            this.labelDensity.Size = new System.Drawing.Size(110, 19);
            this.labelDensity.Text = "Density :";
            this.labelDensity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxDensity
            // 
            this.textBoxDensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDensity.Location = new System.Drawing.Point(114, 222);
            this.textBoxDensity.Name = "textBoxDensity";
            this.textBoxDensity.Size = new System.Drawing.Size(166, 21);
            this.textBoxDensity.TabIndex = 21;
            this.textBoxDensity.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelLustre
            // 
            this.labelLustre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelLustre.Location = new System.Drawing.Point(2, 249);
            this.labelLustre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLustre.Name = "labelLustre";
            this.labelLustre.Size = new System.Drawing.Size(110, 19);
            this.labelLustre.Text = "Lustre :";
            this.labelLustre.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxLustre
            // 
            this.textBoxLustre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLustre.Location = new System.Drawing.Point(114, 247);
            this.textBoxLustre.Name = "textBoxLustre";
            this.textBoxLustre.Size = new System.Drawing.Size(166, 21);
            this.textBoxLustre.TabIndex = 22;
            this.textBoxLustre.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelStreak
            // 
            this.labelStreak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelStreak.Location = new System.Drawing.Point(2, 274);
            this.labelStreak.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStreak.Name = "labelStreak";
            this.labelStreak.Size = new System.Drawing.Size(110, 19);
            this.labelStreak.Text = "Streak :";
            this.labelStreak.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxStreak
            // 
            this.textBoxStreak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStreak.Location = new System.Drawing.Point(114, 272);
            this.textBoxStreak.Name = "textBoxStreak";
            this.textBoxStreak.Size = new System.Drawing.Size(166, 21);
            this.textBoxStreak.TabIndex = 23;
            this.textBoxStreak.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelFracture
            // 
            this.labelFracture.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelFracture.Location = new System.Drawing.Point(2, 299);
            this.labelFracture.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFracture.Name = "labelFracture";
            this.labelFracture.Size = new System.Drawing.Size(110, 19);
            this.labelFracture.Text = "Fracture :";
            this.labelFracture.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxFracture
            // 
            this.textBoxFracture.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFracture.Location = new System.Drawing.Point(114, 297);
            this.textBoxFracture.Name = "textBoxFracture";
            this.textBoxFracture.Size = new System.Drawing.Size(166, 21);
            this.textBoxFracture.TabIndex = 24;
            this.textBoxFracture.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelIMA_Status
            // 
            this.labelIMA_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelIMA_Status.Location = new System.Drawing.Point(2, 324);
            this.labelIMA_Status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIMA_Status.Name = "labelIMA_Status";
            this.labelIMA_Status.Size = new System.Drawing.Size(110, 19);
            this.labelIMA_Status.Text = "IMA status :";
            this.labelIMA_Status.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxIMA_Status
            // 
            this.textBoxIMA_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxIMA_Status.Location = new System.Drawing.Point(114, 322);
            this.textBoxIMA_Status.Name = "textBoxIMA_Status";
            this.textBoxIMA_Status.Size = new System.Drawing.Size(166, 21);
            this.textBoxIMA_Status.TabIndex = 25;
            this.textBoxIMA_Status.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelURL
            // 
            this.labelURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelURL.Location = new System.Drawing.Point(2, 349);
            this.labelURL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(110, 19);
            this.labelURL.Text = "URL :";
            this.labelURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxURL
            // 
            this.textBoxURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxURL.Location = new System.Drawing.Point(114, 347);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(166, 21);
            this.textBoxURL.TabIndex = 26;
            this.textBoxURL.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelTransparency
            // 
            this.labelTransparency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelTransparency.Location = new System.Drawing.Point(2, 374);
            this.labelTransparency.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTransparency.Name = "labelTransparency";
            this.labelTransparency.Size = new System.Drawing.Size(110, 19);
            this.labelTransparency.Text = "Transparency :";
            this.labelTransparency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxTransparency
            // 
            this.textBoxTransparency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTransparency.Location = new System.Drawing.Point(114, 372);
            this.textBoxTransparency.Name = "textBoxTransparency";
            this.textBoxTransparency.Size = new System.Drawing.Size(166, 21);
            this.textBoxTransparency.TabIndex = 27;
            this.textBoxTransparency.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelFluorescence
            // 
            this.labelFluorescence.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelFluorescence.Location = new System.Drawing.Point(2, 399);
            this.labelFluorescence.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFluorescence.Name = "labelFluorescence";
            this.labelFluorescence.Size = new System.Drawing.Size(110, 19);
            this.labelFluorescence.Text = "Fluorescence :";
            this.labelFluorescence.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxFluorescence
            // 
            this.textBoxFluorescence.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFluorescence.Location = new System.Drawing.Point(114, 397);
            this.textBoxFluorescence.Name = "textBoxFluorescence";
            this.textBoxFluorescence.Size = new System.Drawing.Size(166, 21);
            this.textBoxFluorescence.TabIndex = 28;
            this.textBoxFluorescence.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelCarat
            // 
            this.labelCarat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelCarat.Location = new System.Drawing.Point(2, 424);
            this.labelCarat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCarat.Name = "labelCarat";
            this.labelCarat.Size = new System.Drawing.Size(110, 19);
            this.labelCarat.Text = "Carat :";
            this.labelCarat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCarat
            // 
            this.textBoxCarat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCarat.Location = new System.Drawing.Point(114, 422);
            this.textBoxCarat.Name = "textBoxCarat";
            this.textBoxCarat.Size = new System.Drawing.Size(166, 21);
            this.textBoxCarat.TabIndex = 29;
            this.textBoxCarat.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
            // 
            // labelAccompMinerals
            // 
            this.labelAccompMinerals.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelAccompMinerals.Location = new System.Drawing.Point(2, 449);
            this.labelAccompMinerals.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAccompMinerals.Name = "labelAccompMinerals";
            this.labelAccompMinerals.Size = new System.Drawing.Size(110, 19);
            this.labelAccompMinerals.Text = "Accomp. minerals :";
            this.labelAccompMinerals.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxAccompMinerals
            // 
            this.textBoxAccompMinerals.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAccompMinerals.Location = new System.Drawing.Point(114, 447);
            this.textBoxAccompMinerals.Multiline = true;
            this.textBoxAccompMinerals.Name = "textBoxAccompMinerals";
            this.textBoxAccompMinerals.Size = new System.Drawing.Size(166, 45);
            this.textBoxAccompMinerals.TabIndex = 30;
            this.textBoxAccompMinerals.TextChanged += new System.EventHandler(this.textBoxMineral_TextChanged);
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
            this.checkBoxForSale.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            this.checkBoxForTrade.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            this.checkBoxGift.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            this.checkBoxBought.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            this.checkBoxTrade.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            this.checkBoxFound.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            // FormMineral
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // None, not Font: Mono draws "Microsoft Sans Serif" with a larger font, so Font scaling
            // grew the window and its controls, and FormMineral_Load then scaled them once more
            // against 1046 x 700, which put the right-hand controls outside the window. At 96 dpi
            // on Windows the Font scaling factor is 1, so nothing changes there.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1030, 661);
            this.Controls.Add(this.tabControlData);
            this.Controls.Add(this.labelId_Item);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.labelID_Site);
            this.Controls.Add(this.myRating1);

            this.Controls.Add(this.groupBoxGroups);
            this.Controls.Add(this.groupBoxImages);
            this.Controls.Add(this.groupBoxStorage);
            this.Controls.Add(this.groupBoxDetails);
            this.Controls.Add(this.groupBoxMineral);

            this.MinimumSize = new System.Drawing.Size(754, 576);
            this.Name = "FormMineral";
            this.Text = "Mineral";
            this.Activated += new System.EventHandler(this.FormMineral_Activated);
            this.Deactivate += new System.EventHandler(this.FormMineral_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMineral_FormClosing);
            this.Load += new System.EventHandler(this.FormMineral_Load);
            this.Resize += new System.EventHandler(this.FormMineral_Resize);
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBoxDescription.PerformLayout();
            this.groupBoxMineral.ResumeLayout(false);
            this.groupBoxMineral.PerformLayout();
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


        public TextBox textBoxName;

        private Label labelName;
        private Label labelFormula;
        public TextBox textBoxFormula;
        private Label labelCrystal;
        public TextBox textBoxCrystal;
        private Label labelDana;
        public TextBox textBoxDana;
        private Label labelStrunz;
        public TextBox textBoxStrunz;
        private Label labelColor;
        public TextBox textBoxColor;
        private Label labelCleavage;
        public TextBox textBoxCleavage;
        private Label labelHardness;
        public TextBox textBoxHardness;
        private Label labelDensity;
        public TextBox textBoxDensity;
        private Label labelLustre;
        public TextBox textBoxLustre;
        private Label labelStreak;
        public TextBox textBoxStreak;
        private Label labelFracture;
        public TextBox textBoxFracture;
        private Label labelIMA_Status;
        public TextBox textBoxIMA_Status;
        private Label labelURL;
        public TextBox textBoxURL;
        private Label labelTransparency;
        public TextBox textBoxTransparency;
        private Label labelFluorescence;
        public TextBox textBoxFluorescence;
        private Label labelCarat;
        public TextBox textBoxCarat;
        private Label labelAccompMinerals;
        public TextBox textBoxAccompMinerals;
        private TabControl tabControlData;
        private TabPage General;
        private TabPage Bibliography;
        private TabPage Comments;
        private TextBox textBoxComments;
        private TabPage References;
        private RichTextBox richTextBoxReferences;

        private Label labelEye;

        private Label labelReferences;
    }
}
