namespace DaltaBex
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerShowFormKey = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDropDownButtonLanguage = new System.Windows.Forms.ToolStripDropDownButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.myButton1 = new DaltaBex.myButton();
            this.myButton2 = new DaltaBex.myButton();
            this.myButton3 = new DaltaBex.myButton();
            this.myButton7 = new DaltaBex.myButton();
            this.myButton5 = new DaltaBex.myButton();
            this.myButton4 = new DaltaBex.myButton();
            this.myButton6 = new DaltaBex.myButton();
            this.myButton8 = new DaltaBex.myButton();
            this.pictureBoxMain = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.menuFossilLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFilterFossils = new System.Windows.Forms.GroupBox();
            this.textBoxFilterFossils = new System.Windows.Forms.TextBox();
            this.olvFossils2 = new BrightIdeasSoftware.DataListView();
            this.olvColumnFossilNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFossilName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFossilAge = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFossilTaxonomy = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFossilRating = new BrightIdeasSoftware.OLVColumn();
            this.menuMineralLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFilterMinerals = new System.Windows.Forms.GroupBox();
            this.olvMinerals = new BrightIdeasSoftware.DataListView();
            this.olvColumnMineralNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMineralName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMineralFormula = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMineralCrystal = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMineralDana = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMineralStrunz = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMineralRating = new BrightIdeasSoftware.OLVColumn();
            this.menuArtefactsLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFilterArtefacts = new System.Windows.Forms.GroupBox();
            this.olvArtefacts = new BrightIdeasSoftware.DataListView();
            this.olvColumnArtefactNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnArtefactType = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnArtefactMaterial = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnArtefactPeriod = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnArtefactCulture = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnArtefactRating = new BrightIdeasSoftware.OLVColumn();
            this.menuRockLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFilterRocks = new System.Windows.Forms.GroupBox();
            this.textBoxfilterRocks = new System.Windows.Forms.TextBox();
            this.labelDeleteFilterRock = new System.Windows.Forms.Label();
            this.olvRocks2 = new BrightIdeasSoftware.DataListView();
            this.olvColumnRockNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRockName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRockGroup = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRockRating = new BrightIdeasSoftware.OLVColumn();
            this.menuSitesLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.olvSites = new BrightIdeasSoftware.DataTreeListView();
            this.olvSiteName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSiteCountry = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSiteDepartment = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSiteVisited = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSiteItem = new BrightIdeasSoftware.OLVColumn();
            this.menuGroupLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.olvGroups = new BrightIdeasSoftware.DataTreeListView();
            this.olvColumnGroupName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnGroupItem = new BrightIdeasSoftware.OLVColumn();
            this.flowLayoutPanelBibliography = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFilterBibliography = new System.Windows.Forms.GroupBox();
            this.textBoxFilterBibliography = new System.Windows.Forms.TextBox();
            this.olvBibliography = new BrightIdeasSoftware.DataListView();
            this.olvColumnBibliographyId = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnBibliographyAuthor = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnBibliographyTitle = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnBibliographyKeywords = new BrightIdeasSoftware.OLVColumn();
            this.menuStorageLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.olvStorage = new BrightIdeasSoftware.DataTreeListView();
            this.olvColumnStorage = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnStorageItem = new BrightIdeasSoftware.OLVColumn();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.buttonSettingsApply = new System.Windows.Forms.Button();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelNameCollection = new System.Windows.Forms.Label();
            this.textBoxNameCollection = new System.Windows.Forms.TextBox();
            this.labelNameEnterer = new System.Windows.Forms.Label();
            this.textBoxNameEnterer = new System.Windows.Forms.TextBox();
            this.checkBoxMinimalSize = new System.Windows.Forms.CheckBox();
            this.labelUnlockKey = new System.Windows.Forms.Label();
            this.maskedTextBoxUnlockKey = new System.Windows.Forms.MaskedTextBox();
            this.buttonValidate = new System.Windows.Forms.Button();
            this.groupBoxUnlockKey = new System.Windows.Forms.GroupBox();
            this.labelPaleontica1 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaAddress = new System.Windows.Forms.TextBox();
            this.labelPaleontica2 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaDomain = new System.Windows.Forms.TextBox();
            this.labelPaleontica3 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaApiLogin = new System.Windows.Forms.TextBox();
            this.labelPaleontica4 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaApiAdd = new System.Windows.Forms.TextBox();
            this.labelPaleontica5 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaApiGetPeriod = new System.Windows.Forms.TextBox();
            this.labelPaleontica6 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaApiLocation = new System.Windows.Forms.TextBox();
            this.labelPaleontica7 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaApiPutFile = new System.Windows.Forms.TextBox();
            this.labelPaleontica8 = new System.Windows.Forms.Label();
            this.textBoxPaleonticaApiTaxonomy = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.radioButtonFireBird = new System.Windows.Forms.RadioButton();
            this.labelFireBirdName = new System.Windows.Forms.Label();
            this.textBoxFireBirdLocation = new System.Windows.Forms.TextBox();
            this.radioButtonmySQL = new System.Windows.Forms.RadioButton();
            this.labelConnectionString = new System.Windows.Forms.Label();
            this.textBoxmySQLConnectionString = new System.Windows.Forms.TextBox();
            this.labelFolderTaxonomy = new System.Windows.Forms.Label();
            this.textBoxTaxonomyFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseTaxonomy = new System.Windows.Forms.Button();
            this.labelGeologyFolder = new System.Windows.Forms.Label();
            this.textBoxGeologyFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseGeology = new System.Windows.Forms.Button();
            this.labelSitesFolder = new System.Windows.Forms.Label();
            this.textBoxSitesFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseSites = new System.Windows.Forms.Button();
            this.labelBibliographyFolder = new System.Windows.Forms.Label();
            this.textBoxBibliographyFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseBibliography = new System.Windows.Forms.Button();
            this.labelLanguageFolder = new System.Windows.Forms.Label();
            this.textBoxLanguageFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseLanguage = new System.Windows.Forms.Button();
            this.labelPrintFolder = new System.Windows.Forms.Label();
            this.textBoxPrintFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowsePrint = new System.Windows.Forms.Button();
            this.labelRulersFolder = new System.Windows.Forms.Label();
            this.textBoxRulersFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseRulers = new System.Windows.Forms.Button();
            this.labelMineralogyFolder = new System.Windows.Forms.Label();
            this.textBoxMineralogyFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseMineralogy = new System.Windows.Forms.Button();
            this.labelRocksFolder = new System.Windows.Forms.Label();
            this.textBoxRockFolder = new System.Windows.Forms.TextBox();
            this.labelTempFolder = new System.Windows.Forms.Label();
            this.textBoxTempFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseTemp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxImportOldDB = new System.Windows.Forms.TextBox();
            this.browseOldDB = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxImportOldSites = new System.Windows.Forms.TextBox();
            this.browseOldSites = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxImportOldBibliography = new System.Windows.Forms.TextBox();
            this.browseOldBibliography = new System.Windows.Forms.Button();
            this.importOldDB = new System.Windows.Forms.Button();
            this.labelImportOldDatabase = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelImportOldDatabase2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPageFolders = new System.Windows.Forms.TabPage();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPageImport = new System.Windows.Forms.TabPage();
            this.SplashLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // folderBrowserDialog1
            // 
            // 
            // openFileDialog1
            // 
            // 
            // toolTipMain
            // 
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerShowFormKey
            // 
            this.timerShowFormKey.Interval = 1000;
            this.timerShowFormKey.Tick += new System.EventHandler(this.timerShowFormKey_Tick);
            // 
            // backgroundWorker1
            // 
            // 
            // imageListTree
            // 
            this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTree.Images.Add("Fossil16", new System.Drawing.Bitmap(16, 16));
            this.imageListTree.Images.Add("Mineral16", new System.Drawing.Bitmap(16, 16));
            this.imageListTree.Images.Add("Artefact16", new System.Drawing.Bitmap(16, 16));
            this.imageListTree.Images.Add("Rock16", new System.Drawing.Bitmap(16, 16));
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripDropDownButtonSettings, this.toolStripDropDownButtonLanguage });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(180, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripDropDownButtonSettings
            // 
            this.toolStripDropDownButtonSettings.Name = "toolStripDropDownButtonSettings";
            this.toolStripDropDownButtonSettings.ShowDropDownArrow = false;
            this.toolStripDropDownButtonSettings.Text = "Settings";
            this.toolStripDropDownButtonSettings.Click += new System.EventHandler(this.toolStripDropDownButton1_Click);
            // 
            // toolStripDropDownButtonLanguage
            // 
            this.toolStripDropDownButtonLanguage.Name = "toolStripDropDownButtonLanguage";
            this.toolStripDropDownButtonLanguage.Text = "Language";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "";
            this.toolStripStatusLabel3.Click += new System.EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(5, 35);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(170, 40);
            this.myButton1.TabIndex = 10;
            this.myButton1.myText = "Fossils";
            this.myButton1.myClick += new DaltaBex.myButton.myClickHandler(this.myButton1_myClick);
            // 
            // myButton2
            // 
            this.myButton2.Location = new System.Drawing.Point(5, 80);
            this.myButton2.Name = "myButton2";
            this.myButton2.Size = new System.Drawing.Size(170, 40);
            this.myButton2.TabIndex = 11;
            this.myButton2.myText = "Minerals";
            this.myButton2.myClick += new DaltaBex.myButton.myClickHandler(this.myButton2_myClick);
            this.myButton2.Load += new System.EventHandler(this.myButton2_Load_1);
            // 
            // myButton3
            // 
            this.myButton3.Location = new System.Drawing.Point(5, 125);
            this.myButton3.Name = "myButton3";
            this.myButton3.Size = new System.Drawing.Size(170, 40);
            this.myButton3.TabIndex = 12;
            this.myButton3.myText = "Artefacts";
            this.myButton3.myClick += new DaltaBex.myButton.myClickHandler(this.myButton3_myClick);
            // 
            // myButton7
            // 
            this.myButton7.Location = new System.Drawing.Point(5, 170);
            this.myButton7.Name = "myButton7";
            this.myButton7.Size = new System.Drawing.Size(170, 40);
            this.myButton7.TabIndex = 13;
            this.myButton7.myText = "Rocks";
            this.myButton7.myClick += new DaltaBex.myButton.myClickHandler(this.myButton7_myClick);
            // 
            // myButton5
            // 
            this.myButton5.Location = new System.Drawing.Point(5, 215);
            this.myButton5.Name = "myButton5";
            this.myButton5.Size = new System.Drawing.Size(170, 40);
            this.myButton5.TabIndex = 14;
            this.myButton5.myText = "Collecting sites";
            this.myButton5.myClick += new DaltaBex.myButton.myClickHandler(this.myButton5_myClick);
            // 
            // myButton4
            // 
            this.myButton4.Location = new System.Drawing.Point(5, 260);
            this.myButton4.Name = "myButton4";
            this.myButton4.Size = new System.Drawing.Size(170, 40);
            this.myButton4.TabIndex = 15;
            this.myButton4.myText = "Groups";
            this.myButton4.myClick += new DaltaBex.myButton.myClickHandler(this.myButton4_myClick);
            this.myButton4.Load += new System.EventHandler(this.myButton4_Load);
            // 
            // myButton6
            // 
            this.myButton6.Location = new System.Drawing.Point(5, 305);
            this.myButton6.Name = "myButton6";
            this.myButton6.Size = new System.Drawing.Size(170, 40);
            this.myButton6.TabIndex = 16;
            this.myButton6.myText = "Bibliography";
            this.myButton6.myClick += new DaltaBex.myButton.myClickHandler(this.myButton6_myClick);
            // 
            // myButton8
            // 
            this.myButton8.Location = new System.Drawing.Point(5, 350);
            this.myButton8.Name = "myButton8";
            this.myButton8.Size = new System.Drawing.Size(170, 40);
            this.myButton8.TabIndex = 17;
            this.myButton8.myText = "Storage";
            this.myButton8.myClick += new DaltaBex.myButton.myClickHandler(this.myButton8_myClick);
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.Location = new System.Drawing.Point(5, 400);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(170, 170);
            this.pictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMain.Visible = false;
            this.pictureBoxMain.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPageFolders);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(181, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 720);
            this.tabControl1.TabIndex = 1;
            // 
            // menuFossilLayoutPanel
            // 
            this.menuFossilLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.menuFossilLayoutPanel.Name = "menuFossilLayoutPanel";
            this.menuFossilLayoutPanel.Size = new System.Drawing.Size(420, 32);
            this.menuFossilLayoutPanel.TabIndex = 0;
            // 
            // groupBoxFilterFossils
            // 
            this.groupBoxFilterFossils.Controls.Add(this.textBoxFilterFossils);
            this.groupBoxFilterFossils.Location = new System.Drawing.Point(430, 0);
            this.groupBoxFilterFossils.Name = "groupBoxFilterFossils";
            this.groupBoxFilterFossils.Size = new System.Drawing.Size(300, 45);
            this.groupBoxFilterFossils.TabIndex = 1;
            this.groupBoxFilterFossils.TabStop = false;
            this.groupBoxFilterFossils.Text = "Filter";
            // 
            // textBoxFilterFossils
            // 
            this.textBoxFilterFossils.Location = new System.Drawing.Point(6, 17);
            this.textBoxFilterFossils.Name = "textBoxFilterFossils";
            this.textBoxFilterFossils.Size = new System.Drawing.Size(260, 20);
            this.textBoxFilterFossils.TabIndex = 0;
            this.textBoxFilterFossils.TextChanged += new System.EventHandler(this.textBoxFilterFossils_TextChanged);
            // 
            // olvFossils2
            // 
            this.olvFossils2.AllowColumnReorder = true;
            this.olvFossils2.FullRowSelect = true;
            this.olvFossils2.HideSelection = false;
            this.olvFossils2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvFossils2.Location = new System.Drawing.Point(3, 50);
            this.olvFossils2.Name = "olvFossils2";
            this.olvFossils2.Size = new System.Drawing.Size(986, 635);
            this.olvFossils2.UseCompatibleStateImageBehavior = false;
            this.olvFossils2.View = System.Windows.Forms.View.Details;
            this.olvFossils2.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnFossilNumber, this.olvColumnFossilName, this.olvColumnFossilAge, this.olvColumnFossilTaxonomy, this.olvColumnFossilRating });
            this.olvFossils2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnFossilNumber, this.olvColumnFossilName, this.olvColumnFossilAge, this.olvColumnFossilTaxonomy, this.olvColumnFossilRating });
            this.olvFossils2.SelectedIndexChanged += new System.EventHandler(this.olvFossils2_SelectedIndexChanged);
            this.olvFossils2.DoubleClick += new System.EventHandler(this.olvFossils2_DoubleClick);
            // 
            // olvColumnFossilNumber
            // 
            this.olvColumnFossilNumber.AspectName = "DTNumber";
            this.olvColumnFossilNumber.Text = "Number";
            this.olvColumnFossilNumber.Width = 250;
            // 
            // olvColumnFossilName
            // 
            this.olvColumnFossilName.AspectName = "DTName";
            this.olvColumnFossilName.Text = "Name";
            this.olvColumnFossilName.Width = 150;
            // 
            // olvColumnFossilAge
            // 
            this.olvColumnFossilAge.AspectName = "DTAge";
            this.olvColumnFossilAge.Text = "Age";
            this.olvColumnFossilAge.Width = 150;
            // 
            // olvColumnFossilTaxonomy
            // 
            this.olvColumnFossilTaxonomy.AspectName = "DTTaxonomy";
            this.olvColumnFossilTaxonomy.Text = "Taxonomy";
            this.olvColumnFossilTaxonomy.Width = 150;
            // 
            // olvColumnFossilRating
            // 
            this.olvColumnFossilRating.AspectName = "DTRating";
            this.olvColumnFossilRating.Text = "Rating";
            this.olvColumnFossilRating.Width = 150;
            // 
            // menuMineralLayoutPanel
            // 
            this.menuMineralLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.menuMineralLayoutPanel.Name = "menuMineralLayoutPanel";
            this.menuMineralLayoutPanel.Size = new System.Drawing.Size(420, 32);
            this.menuMineralLayoutPanel.TabIndex = 0;
            // 
            // groupBoxFilterMinerals
            // 
            this.groupBoxFilterMinerals.Location = new System.Drawing.Point(430, 0);
            this.groupBoxFilterMinerals.Name = "groupBoxFilterMinerals";
            this.groupBoxFilterMinerals.Size = new System.Drawing.Size(300, 45);
            this.groupBoxFilterMinerals.TabStop = false;
            this.groupBoxFilterMinerals.Text = "Filter";
            this.groupBoxFilterMinerals.Visible = false;
            // 
            // olvMinerals
            // 
            this.olvMinerals.AllowColumnReorder = true;
            this.olvMinerals.FullRowSelect = true;
            this.olvMinerals.HideSelection = false;
            this.olvMinerals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvMinerals.Location = new System.Drawing.Point(3, 50);
            this.olvMinerals.Name = "olvMinerals";
            this.olvMinerals.Size = new System.Drawing.Size(986, 635);
            this.olvMinerals.UseCompatibleStateImageBehavior = false;
            this.olvMinerals.View = System.Windows.Forms.View.Details;
            this.olvMinerals.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnMineralNumber, this.olvColumnMineralName, this.olvColumnMineralFormula, this.olvColumnMineralCrystal, this.olvColumnMineralDana, this.olvColumnMineralStrunz, this.olvColumnMineralRating });
            this.olvMinerals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnMineralNumber, this.olvColumnMineralName, this.olvColumnMineralFormula, this.olvColumnMineralCrystal, this.olvColumnMineralDana, this.olvColumnMineralStrunz, this.olvColumnMineralRating });
            this.olvMinerals.SelectedIndexChanged += new System.EventHandler(this.olvMinerals_SelectedIndexChanged);
            this.olvMinerals.DoubleClick += new System.EventHandler(this.olvMinerals_DoubleClick);
            // 
            // olvColumnMineralNumber
            // 
            this.olvColumnMineralNumber.AspectName = "DTNumber";
            this.olvColumnMineralNumber.Text = "Number";
            this.olvColumnMineralNumber.Width = 250;
            // 
            // olvColumnMineralName
            // 
            this.olvColumnMineralName.AspectName = "MName";
            this.olvColumnMineralName.Text = "Mineral";
            this.olvColumnMineralName.Width = 150;
            // 
            // olvColumnMineralFormula
            // 
            this.olvColumnMineralFormula.AspectName = "MFormula";
            this.olvColumnMineralFormula.Text = "Formula";
            this.olvColumnMineralFormula.Width = 150;
            // 
            // olvColumnMineralCrystal
            // 
            this.olvColumnMineralCrystal.AspectName = "MCrystal";
            this.olvColumnMineralCrystal.Text = "Crystal system";
            this.olvColumnMineralCrystal.Width = 150;
            // 
            // olvColumnMineralDana
            // 
            this.olvColumnMineralDana.AspectName = "MDana";
            this.olvColumnMineralDana.Text = "Dana";
            this.olvColumnMineralDana.Width = 150;
            // 
            // olvColumnMineralStrunz
            // 
            this.olvColumnMineralStrunz.AspectName = "MStrunz";
            this.olvColumnMineralStrunz.Text = "Strunz";
            this.olvColumnMineralStrunz.Width = 150;
            // 
            // olvColumnMineralRating
            // 
            this.olvColumnMineralRating.AspectName = "DTRating";
            this.olvColumnMineralRating.Text = "Rating";
            this.olvColumnMineralRating.Width = 150;
            // 
            // menuArtefactsLayoutPanel
            // 
            this.menuArtefactsLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.menuArtefactsLayoutPanel.Name = "menuArtefactsLayoutPanel";
            this.menuArtefactsLayoutPanel.Size = new System.Drawing.Size(420, 32);
            this.menuArtefactsLayoutPanel.TabIndex = 0;
            // 
            // groupBoxFilterArtefacts
            // 
            this.groupBoxFilterArtefacts.Location = new System.Drawing.Point(430, 0);
            this.groupBoxFilterArtefacts.Name = "groupBoxFilterArtefacts";
            this.groupBoxFilterArtefacts.Size = new System.Drawing.Size(300, 45);
            this.groupBoxFilterArtefacts.TabStop = false;
            this.groupBoxFilterArtefacts.Text = "Filter";
            this.groupBoxFilterArtefacts.Visible = false;
            // 
            // olvArtefacts
            // 
            this.olvArtefacts.AllowColumnReorder = true;
            this.olvArtefacts.FullRowSelect = true;
            this.olvArtefacts.HideSelection = false;
            this.olvArtefacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvArtefacts.Location = new System.Drawing.Point(3, 50);
            this.olvArtefacts.Name = "olvArtefacts";
            this.olvArtefacts.Size = new System.Drawing.Size(986, 635);
            this.olvArtefacts.UseCompatibleStateImageBehavior = false;
            this.olvArtefacts.View = System.Windows.Forms.View.Details;
            this.olvArtefacts.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnArtefactNumber, this.olvColumnArtefactType, this.olvColumnArtefactMaterial, this.olvColumnArtefactPeriod, this.olvColumnArtefactCulture, this.olvColumnArtefactRating });
            this.olvArtefacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnArtefactNumber, this.olvColumnArtefactType, this.olvColumnArtefactMaterial, this.olvColumnArtefactPeriod, this.olvColumnArtefactCulture, this.olvColumnArtefactRating });
            this.olvArtefacts.DoubleClick += new System.EventHandler(this.olvArtefacts_DoubleClick);
            // 
            // olvColumnArtefactNumber
            // 
            this.olvColumnArtefactNumber.AspectName = "DTNumber";
            this.olvColumnArtefactNumber.Text = "Number";
            this.olvColumnArtefactNumber.Width = 250;
            // 
            // olvColumnArtefactType
            // 
            this.olvColumnArtefactType.AspectName = "DTType";
            this.olvColumnArtefactType.Text = "Type";
            this.olvColumnArtefactType.Width = 150;
            // 
            // olvColumnArtefactMaterial
            // 
            this.olvColumnArtefactMaterial.AspectName = "DTMaterial";
            this.olvColumnArtefactMaterial.Text = "Material";
            this.olvColumnArtefactMaterial.Width = 150;
            // 
            // olvColumnArtefactPeriod
            // 
            this.olvColumnArtefactPeriod.AspectName = "DTPeriod";
            this.olvColumnArtefactPeriod.Text = "Period";
            this.olvColumnArtefactPeriod.Width = 150;
            // 
            // olvColumnArtefactCulture
            // 
            this.olvColumnArtefactCulture.AspectName = "DTCulture";
            this.olvColumnArtefactCulture.Text = "Culture";
            this.olvColumnArtefactCulture.Width = 150;
            // 
            // olvColumnArtefactRating
            // 
            this.olvColumnArtefactRating.AspectName = "DTRating";
            this.olvColumnArtefactRating.Text = "Rating";
            this.olvColumnArtefactRating.Width = 150;
            // 
            // menuRockLayoutPanel
            // 
            this.menuRockLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.menuRockLayoutPanel.Name = "menuRockLayoutPanel";
            this.menuRockLayoutPanel.Size = new System.Drawing.Size(420, 32);
            this.menuRockLayoutPanel.TabIndex = 0;
            // 
            // groupBoxFilterRocks
            // 
            this.groupBoxFilterRocks.Controls.Add(this.textBoxfilterRocks);
            this.groupBoxFilterRocks.Controls.Add(this.labelDeleteFilterRock);
            this.groupBoxFilterRocks.Location = new System.Drawing.Point(430, 0);
            this.groupBoxFilterRocks.Name = "groupBoxFilterRocks";
            this.groupBoxFilterRocks.Size = new System.Drawing.Size(300, 45);
            this.groupBoxFilterRocks.TabIndex = 1;
            this.groupBoxFilterRocks.TabStop = false;
            this.groupBoxFilterRocks.Text = "Filter";
            // 
            // textBoxfilterRocks
            // 
            this.textBoxfilterRocks.Location = new System.Drawing.Point(6, 17);
            this.textBoxfilterRocks.Name = "textBoxfilterRocks";
            this.textBoxfilterRocks.Size = new System.Drawing.Size(260, 20);
            this.textBoxfilterRocks.TabIndex = 0;
            this.textBoxfilterRocks.TextChanged += new System.EventHandler(this.textBoxfilterRocks_TextChanged);
            // 
            // labelDeleteFilterRock
            // 
            this.labelDeleteFilterRock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDeleteFilterRock.Location = new System.Drawing.Point(272, 19);
            this.labelDeleteFilterRock.Name = "labelDeleteFilterRock";
            this.labelDeleteFilterRock.Size = new System.Drawing.Size(20, 20);
            this.labelDeleteFilterRock.Text = "X";
            this.labelDeleteFilterRock.Click += new System.EventHandler(this.labelDeleteFilterRock_Click);
            // 
            // olvRocks2
            // 
            this.olvRocks2.AllowColumnReorder = true;
            this.olvRocks2.FullRowSelect = true;
            this.olvRocks2.HideSelection = false;
            this.olvRocks2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvRocks2.Location = new System.Drawing.Point(3, 50);
            this.olvRocks2.Name = "olvRocks2";
            this.olvRocks2.Size = new System.Drawing.Size(986, 635);
            this.olvRocks2.UseCompatibleStateImageBehavior = false;
            this.olvRocks2.View = System.Windows.Forms.View.Details;
            this.olvRocks2.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnRockNumber, this.olvColumnRockName, this.olvColumnRockGroup, this.olvColumnRockRating });
            this.olvRocks2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnRockNumber, this.olvColumnRockName, this.olvColumnRockGroup, this.olvColumnRockRating });
            this.olvRocks2.DoubleClick += new System.EventHandler(this.olvRocks2_DoubleClick);
            // 
            // olvColumnRockNumber
            // 
            this.olvColumnRockNumber.AspectName = "DTNumber";
            this.olvColumnRockNumber.Text = "Number";
            this.olvColumnRockNumber.Width = 250;
            // 
            // olvColumnRockName
            // 
            this.olvColumnRockName.AspectName = "DTName";
            this.olvColumnRockName.Text = "Name";
            this.olvColumnRockName.Width = 150;
            // 
            // olvColumnRockGroup
            // 
            this.olvColumnRockGroup.AspectName = "DTGroup";
            this.olvColumnRockGroup.Text = "Group";
            this.olvColumnRockGroup.Width = 150;
            // 
            // olvColumnRockRating
            // 
            this.olvColumnRockRating.AspectName = "DTRating";
            this.olvColumnRockRating.Text = "Rating";
            this.olvColumnRockRating.Width = 150;
            // 
            // menuSitesLayoutPanel
            // 
            this.menuSitesLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.menuSitesLayoutPanel.Name = "menuSitesLayoutPanel";
            this.menuSitesLayoutPanel.Size = new System.Drawing.Size(420, 32);
            this.menuSitesLayoutPanel.TabIndex = 0;
            // 
            // olvSites
            // 
            this.olvSites.AllowColumnReorder = true;
            this.olvSites.FullRowSelect = true;
            this.olvSites.HideSelection = false;
            this.olvSites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvSites.Location = new System.Drawing.Point(3, 40);
            this.olvSites.Name = "olvSites";
            this.olvSites.Size = new System.Drawing.Size(986, 645);
            this.olvSites.UseCompatibleStateImageBehavior = false;
            this.olvSites.View = System.Windows.Forms.View.Details;
            this.olvSites.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvSiteName, this.olvColumnSiteCountry, this.olvColumnSiteDepartment, this.olvColumnSiteVisited, this.olvColumnSiteItem });
            this.olvSites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvSiteName, this.olvColumnSiteCountry, this.olvColumnSiteDepartment, this.olvColumnSiteVisited, this.olvColumnSiteItem });
            this.olvSites.SmallImageList = this.imageListTree;
            this.olvSites.SelectedIndexChanged += new System.EventHandler(this.olvSites_SelectedIndexChanged);
            this.olvSites.MouseDown += new System.Windows.Forms.MouseEventHandler(this.olvSites_MouseDown);
            // 
            // olvSiteName
            // 
            this.olvSiteName.AspectName = "olvSiteName";
            this.olvSiteName.Text = "Sites";
            this.olvSiteName.Width = 250;
            // 
            // olvColumnSiteCountry
            // 
            this.olvColumnSiteCountry.AspectName = "SCountry";
            this.olvColumnSiteCountry.Text = "Country";
            this.olvColumnSiteCountry.Width = 150;
            // 
            // olvColumnSiteDepartment
            // 
            this.olvColumnSiteDepartment.AspectName = "SDepartment";
            this.olvColumnSiteDepartment.Text = "Department";
            this.olvColumnSiteDepartment.Width = 150;
            // 
            // olvColumnSiteVisited
            // 
            this.olvColumnSiteVisited.AspectName = "SVisited";
            this.olvColumnSiteVisited.Text = "Visited";
            this.olvColumnSiteVisited.Width = 150;
            // 
            // olvColumnSiteItem
            // 
            this.olvColumnSiteItem.AspectName = "IName";
            this.olvColumnSiteItem.Text = "Item";
            this.olvColumnSiteItem.Width = 150;
            // 
            // menuGroupLayoutPanel
            // 
            this.menuGroupLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.menuGroupLayoutPanel.Name = "menuGroupLayoutPanel";
            this.menuGroupLayoutPanel.Size = new System.Drawing.Size(420, 32);
            this.menuGroupLayoutPanel.TabIndex = 0;
            // 
            // olvGroups
            // 
            this.olvGroups.AllowColumnReorder = true;
            this.olvGroups.FullRowSelect = true;
            this.olvGroups.HideSelection = false;
            this.olvGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvGroups.Location = new System.Drawing.Point(3, 40);
            this.olvGroups.Name = "olvGroups";
            this.olvGroups.Size = new System.Drawing.Size(986, 645);
            this.olvGroups.UseCompatibleStateImageBehavior = false;
            this.olvGroups.View = System.Windows.Forms.View.Details;
            this.olvGroups.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnGroupName, this.olvColumnGroupItem });
            this.olvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnGroupName, this.olvColumnGroupItem });
            this.olvGroups.SmallImageList = this.imageListTree;
            this.olvGroups.SelectedIndexChanged += new System.EventHandler(this.olvGroups_SelectedIndexChanged);
            this.olvGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.olvGroups_MouseDown);
            // 
            // olvColumnGroupName
            // 
            this.olvColumnGroupName.AspectName = "olvColumnGroupName";
            this.olvColumnGroupName.Text = "Groups";
            this.olvColumnGroupName.Width = 250;
            // 
            // olvColumnGroupItem
            // 
            this.olvColumnGroupItem.AspectName = "IName";
            this.olvColumnGroupItem.Text = "Item";
            this.olvColumnGroupItem.Width = 150;
            // 
            // flowLayoutPanelBibliography
            // 
            this.flowLayoutPanelBibliography.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelBibliography.Name = "flowLayoutPanelBibliography";
            this.flowLayoutPanelBibliography.Size = new System.Drawing.Size(420, 32);
            this.flowLayoutPanelBibliography.TabIndex = 0;
            // 
            // groupBoxFilterBibliography
            // 
            this.groupBoxFilterBibliography.Controls.Add(this.textBoxFilterBibliography);
            this.groupBoxFilterBibliography.Location = new System.Drawing.Point(430, 0);
            this.groupBoxFilterBibliography.Name = "groupBoxFilterBibliography";
            this.groupBoxFilterBibliography.Size = new System.Drawing.Size(300, 45);
            this.groupBoxFilterBibliography.TabIndex = 1;
            this.groupBoxFilterBibliography.TabStop = false;
            this.groupBoxFilterBibliography.Text = "Filter";
            // 
            // textBoxFilterBibliography
            // 
            this.textBoxFilterBibliography.Location = new System.Drawing.Point(6, 17);
            this.textBoxFilterBibliography.Name = "textBoxFilterBibliography";
            this.textBoxFilterBibliography.Size = new System.Drawing.Size(260, 20);
            this.textBoxFilterBibliography.TabIndex = 0;
            this.textBoxFilterBibliography.TextChanged += new System.EventHandler(this.textBoxFilterBibliography_TextChanged);
            // 
            // olvBibliography
            // 
            this.olvBibliography.AllowColumnReorder = true;
            this.olvBibliography.FullRowSelect = true;
            this.olvBibliography.HideSelection = false;
            this.olvBibliography.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvBibliography.Location = new System.Drawing.Point(3, 50);
            this.olvBibliography.Name = "olvBibliography";
            this.olvBibliography.Size = new System.Drawing.Size(986, 635);
            this.olvBibliography.UseCompatibleStateImageBehavior = false;
            this.olvBibliography.View = System.Windows.Forms.View.Details;
            this.olvBibliography.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnBibliographyId, this.olvColumnBibliographyAuthor, this.olvColumnBibliographyTitle, this.olvColumnBibliographyKeywords });
            this.olvBibliography.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnBibliographyId, this.olvColumnBibliographyAuthor, this.olvColumnBibliographyTitle, this.olvColumnBibliographyKeywords });
            this.olvBibliography.DoubleClick += new System.EventHandler(this.olvBibliography_DoubleClick);
            this.olvBibliography.MouseDown += new System.Windows.Forms.MouseEventHandler(this.olvBibliography_MouseDown);
            // 
            // olvColumnBibliographyId
            // 
            this.olvColumnBibliographyId.AspectName = "Id_Bibliography";
            this.olvColumnBibliographyId.Text = "Id";
            this.olvColumnBibliographyId.Width = 250;
            // 
            // olvColumnBibliographyAuthor
            // 
            this.olvColumnBibliographyAuthor.AspectName = "DTAuthor";
            this.olvColumnBibliographyAuthor.Text = "Author";
            this.olvColumnBibliographyAuthor.Width = 150;
            // 
            // olvColumnBibliographyTitle
            // 
            this.olvColumnBibliographyTitle.AspectName = "DTTitle";
            this.olvColumnBibliographyTitle.Text = "Title";
            this.olvColumnBibliographyTitle.Width = 150;
            // 
            // olvColumnBibliographyKeywords
            // 
            this.olvColumnBibliographyKeywords.AspectName = "DTKeywords";
            this.olvColumnBibliographyKeywords.Text = "Keywords";
            this.olvColumnBibliographyKeywords.Width = 150;
            // 
            // menuStorageLayoutPanel1
            // 
            this.menuStorageLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.menuStorageLayoutPanel1.Name = "menuStorageLayoutPanel1";
            this.menuStorageLayoutPanel1.Size = new System.Drawing.Size(420, 32);
            this.menuStorageLayoutPanel1.TabIndex = 0;
            // 
            // olvStorage
            // 
            this.olvStorage.AllowColumnReorder = true;
            this.olvStorage.FullRowSelect = true;
            this.olvStorage.HideSelection = false;
            this.olvStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvStorage.Location = new System.Drawing.Point(3, 40);
            this.olvStorage.Name = "olvStorage";
            this.olvStorage.Size = new System.Drawing.Size(986, 645);
            this.olvStorage.UseCompatibleStateImageBehavior = false;
            this.olvStorage.View = System.Windows.Forms.View.Details;
            this.olvStorage.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnStorage, this.olvColumnStorageItem });
            this.olvStorage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnStorage, this.olvColumnStorageItem });
            this.olvStorage.SmallImageList = this.imageListTree;
            this.olvStorage.SelectedIndexChanged += new System.EventHandler(this.olvStorage_SelectedIndexChanged);
            this.olvStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.olvStorage_MouseDown);
            // 
            // olvColumnStorage
            // 
            this.olvColumnStorage.AspectName = "olvColumnStorage";
            this.olvColumnStorage.Text = "Storage";
            this.olvColumnStorage.Width = 250;
            // 
            // olvColumnStorageItem
            // 
            this.olvColumnStorageItem.AspectName = "IName";
            this.olvColumnStorageItem.Text = "Item";
            this.olvColumnStorageItem.Width = 150;
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageGeneral);
            this.tabControlSettings.Controls.Add(this.tabPageDatabase);
            this.tabControlSettings.Controls.Add(this.tabPage14);
            this.tabControlSettings.Controls.Add(this.tabPageImport);
            this.tabControlSettings.Location = new System.Drawing.Point(6, 6);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(900, 560);
            this.tabControlSettings.TabIndex = 0;
            // 
            // buttonSettingsApply
            // 
            this.buttonSettingsApply.Location = new System.Drawing.Point(6, 575);
            this.buttonSettingsApply.Name = "buttonSettingsApply";
            this.buttonSettingsApply.Size = new System.Drawing.Size(120, 28);
            this.buttonSettingsApply.TabIndex = 1;
            this.buttonSettingsApply.Text = "Apply";
            this.buttonSettingsApply.Click += new System.EventHandler(this.buttonSettingsApply_Click);
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(10, 15);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(200, 20);
            this.labelLanguage.Text = "Language";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new System.Drawing.Point(220, 12);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(200, 21);
            // 
            // labelNameCollection
            // 
            this.labelNameCollection.Location = new System.Drawing.Point(10, 45);
            this.labelNameCollection.Name = "labelNameCollection";
            this.labelNameCollection.Size = new System.Drawing.Size(200, 20);
            this.labelNameCollection.Text = "Name of the collection";
            // 
            // textBoxNameCollection
            // 
            this.textBoxNameCollection.Location = new System.Drawing.Point(220, 42);
            this.textBoxNameCollection.Name = "textBoxNameCollection";
            this.textBoxNameCollection.Size = new System.Drawing.Size(400, 20);
            // 
            // labelNameEnterer
            // 
            this.labelNameEnterer.Location = new System.Drawing.Point(10, 75);
            this.labelNameEnterer.Name = "labelNameEnterer";
            this.labelNameEnterer.Size = new System.Drawing.Size(200, 20);
            this.labelNameEnterer.Text = "Name of the enterer";
            // 
            // textBoxNameEnterer
            // 
            this.textBoxNameEnterer.Location = new System.Drawing.Point(220, 72);
            this.textBoxNameEnterer.Name = "textBoxNameEnterer";
            this.textBoxNameEnterer.Size = new System.Drawing.Size(400, 20);
            // 
            // checkBoxMinimalSize
            // 
            this.checkBoxMinimalSize.Location = new System.Drawing.Point(220, 100);
            this.checkBoxMinimalSize.Name = "checkBoxMinimalSize";
            this.checkBoxMinimalSize.Size = new System.Drawing.Size(200, 24);
            this.checkBoxMinimalSize.Text = "Minimal size";
            // 
            // labelUnlockKey
            // 
            this.labelUnlockKey.Location = new System.Drawing.Point(10, 22);
            this.labelUnlockKey.Name = "labelUnlockKey";
            this.labelUnlockKey.Size = new System.Drawing.Size(120, 20);
            this.labelUnlockKey.Text = "Unlock key";
            // 
            // maskedTextBoxUnlockKey
            // 
            this.maskedTextBoxUnlockKey.Location = new System.Drawing.Point(140, 19);
            this.maskedTextBoxUnlockKey.Name = "maskedTextBoxUnlockKey";
            this.maskedTextBoxUnlockKey.Size = new System.Drawing.Size(260, 20);
            this.maskedTextBoxUnlockKey.Mask = "AAAAA - AAAAAAAAA - AA - AA";
            // 
            // buttonValidate
            // 
            this.buttonValidate.Location = new System.Drawing.Point(410, 17);
            this.buttonValidate.Name = "buttonValidate";
            this.buttonValidate.Size = new System.Drawing.Size(90, 24);
            this.buttonValidate.Text = "Validate";
            this.buttonValidate.Click += new System.EventHandler(this.buttonValidate_Click);
            // 
            // groupBoxUnlockKey
            // 
            this.groupBoxUnlockKey.Controls.Add(this.labelUnlockKey);
            this.groupBoxUnlockKey.Controls.Add(this.maskedTextBoxUnlockKey);
            this.groupBoxUnlockKey.Controls.Add(this.buttonValidate);
            this.groupBoxUnlockKey.Location = new System.Drawing.Point(10, 135);
            this.groupBoxUnlockKey.Name = "groupBoxUnlockKey";
            this.groupBoxUnlockKey.Size = new System.Drawing.Size(520, 55);
            this.groupBoxUnlockKey.TabStop = false;
            this.groupBoxUnlockKey.Text = "Unlock key";
            // 
            // labelPaleontica1
            // 
            this.labelPaleontica1.Location = new System.Drawing.Point(10, 205);
            this.labelPaleontica1.Name = "labelPaleontica1";
            this.labelPaleontica1.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica1.Text = "Paleontica address";
            // 
            // textBoxPaleonticaAddress
            // 
            this.textBoxPaleonticaAddress.Location = new System.Drawing.Point(220, 202);
            this.textBoxPaleonticaAddress.Name = "textBoxPaleonticaAddress";
            this.textBoxPaleonticaAddress.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica2
            // 
            this.labelPaleontica2.Location = new System.Drawing.Point(10, 233);
            this.labelPaleontica2.Name = "labelPaleontica2";
            this.labelPaleontica2.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica2.Text = "Paleontica domain";
            // 
            // textBoxPaleonticaDomain
            // 
            this.textBoxPaleonticaDomain.Location = new System.Drawing.Point(220, 230);
            this.textBoxPaleonticaDomain.Name = "textBoxPaleonticaDomain";
            this.textBoxPaleonticaDomain.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica3
            // 
            this.labelPaleontica3.Location = new System.Drawing.Point(10, 261);
            this.labelPaleontica3.Name = "labelPaleontica3";
            this.labelPaleontica3.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica3.Text = "Paleontica api login";
            // 
            // textBoxPaleonticaApiLogin
            // 
            this.textBoxPaleonticaApiLogin.Location = new System.Drawing.Point(220, 258);
            this.textBoxPaleonticaApiLogin.Name = "textBoxPaleonticaApiLogin";
            this.textBoxPaleonticaApiLogin.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica4
            // 
            this.labelPaleontica4.Location = new System.Drawing.Point(10, 289);
            this.labelPaleontica4.Name = "labelPaleontica4";
            this.labelPaleontica4.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica4.Text = "Paleontica api add";
            // 
            // textBoxPaleonticaApiAdd
            // 
            this.textBoxPaleonticaApiAdd.Location = new System.Drawing.Point(220, 286);
            this.textBoxPaleonticaApiAdd.Name = "textBoxPaleonticaApiAdd";
            this.textBoxPaleonticaApiAdd.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica5
            // 
            this.labelPaleontica5.Location = new System.Drawing.Point(10, 317);
            this.labelPaleontica5.Name = "labelPaleontica5";
            this.labelPaleontica5.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica5.Text = "Paleontica api get period";
            // 
            // textBoxPaleonticaApiGetPeriod
            // 
            this.textBoxPaleonticaApiGetPeriod.Location = new System.Drawing.Point(220, 314);
            this.textBoxPaleonticaApiGetPeriod.Name = "textBoxPaleonticaApiGetPeriod";
            this.textBoxPaleonticaApiGetPeriod.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica6
            // 
            this.labelPaleontica6.Location = new System.Drawing.Point(10, 345);
            this.labelPaleontica6.Name = "labelPaleontica6";
            this.labelPaleontica6.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica6.Text = "Paleontica api location";
            // 
            // textBoxPaleonticaApiLocation
            // 
            this.textBoxPaleonticaApiLocation.Location = new System.Drawing.Point(220, 342);
            this.textBoxPaleonticaApiLocation.Name = "textBoxPaleonticaApiLocation";
            this.textBoxPaleonticaApiLocation.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica7
            // 
            this.labelPaleontica7.Location = new System.Drawing.Point(10, 373);
            this.labelPaleontica7.Name = "labelPaleontica7";
            this.labelPaleontica7.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica7.Text = "Paleontica api put file";
            // 
            // textBoxPaleonticaApiPutFile
            // 
            this.textBoxPaleonticaApiPutFile.Location = new System.Drawing.Point(220, 370);
            this.textBoxPaleonticaApiPutFile.Name = "textBoxPaleonticaApiPutFile";
            this.textBoxPaleonticaApiPutFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelPaleontica8
            // 
            this.labelPaleontica8.Location = new System.Drawing.Point(10, 401);
            this.labelPaleontica8.Name = "labelPaleontica8";
            this.labelPaleontica8.Size = new System.Drawing.Size(200, 20);
            this.labelPaleontica8.Text = "Paleontica api taxonomy";
            // 
            // textBoxPaleonticaApiTaxonomy
            // 
            this.textBoxPaleonticaApiTaxonomy.Location = new System.Drawing.Point(220, 398);
            this.textBoxPaleonticaApiTaxonomy.Name = "textBoxPaleonticaApiTaxonomy";
            this.textBoxPaleonticaApiTaxonomy.Size = new System.Drawing.Size(400, 20);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(10, 440);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(400, 20);
            this.labelVersion.Text = "";
            // 
            // radioButtonFireBird
            // 
            this.radioButtonFireBird.Location = new System.Drawing.Point(10, 15);
            this.radioButtonFireBird.Name = "radioButtonFireBird";
            this.radioButtonFireBird.Size = new System.Drawing.Size(400, 24);
            this.radioButtonFireBird.Text = "Local database (Firebird)";
            // 
            // labelFireBirdName
            // 
            this.labelFireBirdName.Location = new System.Drawing.Point(30, 45);
            this.labelFireBirdName.Name = "labelFireBirdName";
            this.labelFireBirdName.Size = new System.Drawing.Size(200, 20);
            this.labelFireBirdName.Text = "Database file";
            // 
            // textBoxFireBirdLocation
            // 
            this.textBoxFireBirdLocation.Location = new System.Drawing.Point(240, 42);
            this.textBoxFireBirdLocation.Name = "textBoxFireBirdLocation";
            this.textBoxFireBirdLocation.Size = new System.Drawing.Size(500, 20);
            // 
            // radioButtonmySQL
            // 
            this.radioButtonmySQL.Location = new System.Drawing.Point(10, 85);
            this.radioButtonmySQL.Name = "radioButtonmySQL";
            this.radioButtonmySQL.Size = new System.Drawing.Size(400, 24);
            this.radioButtonmySQL.Text = "mySQL database";
            // 
            // labelConnectionString
            // 
            this.labelConnectionString.Location = new System.Drawing.Point(30, 115);
            this.labelConnectionString.Name = "labelConnectionString";
            this.labelConnectionString.Size = new System.Drawing.Size(200, 20);
            this.labelConnectionString.Text = "Connection string";
            // 
            // textBoxmySQLConnectionString
            // 
            this.textBoxmySQLConnectionString.Location = new System.Drawing.Point(240, 112);
            this.textBoxmySQLConnectionString.Name = "textBoxmySQLConnectionString";
            this.textBoxmySQLConnectionString.Size = new System.Drawing.Size(500, 20);
            // 
            // labelFolderTaxonomy
            // 
            this.labelFolderTaxonomy.Location = new System.Drawing.Point(10, 15);
            this.labelFolderTaxonomy.Name = "labelFolderTaxonomy";
            this.labelFolderTaxonomy.Size = new System.Drawing.Size(200, 20);
            this.labelFolderTaxonomy.Text = "Taxonomy folder";
            // 
            // textBoxTaxonomyFolder
            // 
            this.textBoxTaxonomyFolder.Location = new System.Drawing.Point(220, 12);
            this.textBoxTaxonomyFolder.Name = "textBoxTaxonomyFolder";
            this.textBoxTaxonomyFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseTaxonomy
            // 
            this.buttonBrowseTaxonomy.Location = new System.Drawing.Point(730, 10);
            this.buttonBrowseTaxonomy.Name = "buttonBrowseTaxonomy";
            this.buttonBrowseTaxonomy.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseTaxonomy.Text = "Browse";
            this.buttonBrowseTaxonomy.Click += new System.EventHandler(this.buttonBrowseTaxonomy_Click);
            // 
            // labelGeologyFolder
            // 
            this.labelGeologyFolder.Location = new System.Drawing.Point(10, 45);
            this.labelGeologyFolder.Name = "labelGeologyFolder";
            this.labelGeologyFolder.Size = new System.Drawing.Size(200, 20);
            this.labelGeologyFolder.Text = "Geology folder";
            // 
            // textBoxGeologyFolder
            // 
            this.textBoxGeologyFolder.Location = new System.Drawing.Point(220, 42);
            this.textBoxGeologyFolder.Name = "textBoxGeologyFolder";
            this.textBoxGeologyFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseGeology
            // 
            this.buttonBrowseGeology.Location = new System.Drawing.Point(730, 40);
            this.buttonBrowseGeology.Name = "buttonBrowseGeology";
            this.buttonBrowseGeology.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseGeology.Text = "Browse";
            this.buttonBrowseGeology.Click += new System.EventHandler(this.buttonBrowseGeology_Click);
            // 
            // labelSitesFolder
            // 
            this.labelSitesFolder.Location = new System.Drawing.Point(10, 75);
            this.labelSitesFolder.Name = "labelSitesFolder";
            this.labelSitesFolder.Size = new System.Drawing.Size(200, 20);
            this.labelSitesFolder.Text = "Sites folder";
            // 
            // textBoxSitesFolder
            // 
            this.textBoxSitesFolder.Location = new System.Drawing.Point(220, 72);
            this.textBoxSitesFolder.Name = "textBoxSitesFolder";
            this.textBoxSitesFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseSites
            // 
            this.buttonBrowseSites.Location = new System.Drawing.Point(730, 70);
            this.buttonBrowseSites.Name = "buttonBrowseSites";
            this.buttonBrowseSites.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseSites.Text = "Browse";
            this.buttonBrowseSites.Click += new System.EventHandler(this.buttonBrowseSites_Click);
            // 
            // labelBibliographyFolder
            // 
            this.labelBibliographyFolder.Location = new System.Drawing.Point(10, 105);
            this.labelBibliographyFolder.Name = "labelBibliographyFolder";
            this.labelBibliographyFolder.Size = new System.Drawing.Size(200, 20);
            this.labelBibliographyFolder.Text = "Bibliography folder";
            // 
            // textBoxBibliographyFolder
            // 
            this.textBoxBibliographyFolder.Location = new System.Drawing.Point(220, 102);
            this.textBoxBibliographyFolder.Name = "textBoxBibliographyFolder";
            this.textBoxBibliographyFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseBibliography
            // 
            this.buttonBrowseBibliography.Location = new System.Drawing.Point(730, 100);
            this.buttonBrowseBibliography.Name = "buttonBrowseBibliography";
            this.buttonBrowseBibliography.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseBibliography.Text = "Browse";
            this.buttonBrowseBibliography.Click += new System.EventHandler(this.buttonBrowseBibliography_Click);
            // 
            // labelLanguageFolder
            // 
            this.labelLanguageFolder.Location = new System.Drawing.Point(10, 135);
            this.labelLanguageFolder.Name = "labelLanguageFolder";
            this.labelLanguageFolder.Size = new System.Drawing.Size(200, 20);
            this.labelLanguageFolder.Text = "Language folder";
            // 
            // textBoxLanguageFolder
            // 
            this.textBoxLanguageFolder.Location = new System.Drawing.Point(220, 132);
            this.textBoxLanguageFolder.Name = "textBoxLanguageFolder";
            this.textBoxLanguageFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseLanguage
            // 
            this.buttonBrowseLanguage.Location = new System.Drawing.Point(730, 130);
            this.buttonBrowseLanguage.Name = "buttonBrowseLanguage";
            this.buttonBrowseLanguage.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseLanguage.Text = "Browse";
            this.buttonBrowseLanguage.Click += new System.EventHandler(this.buttonBrowseLanguage_Click);
            // 
            // labelPrintFolder
            // 
            this.labelPrintFolder.Location = new System.Drawing.Point(10, 165);
            this.labelPrintFolder.Name = "labelPrintFolder";
            this.labelPrintFolder.Size = new System.Drawing.Size(200, 20);
            this.labelPrintFolder.Text = "Print folder";
            // 
            // textBoxPrintFolder
            // 
            this.textBoxPrintFolder.Location = new System.Drawing.Point(220, 162);
            this.textBoxPrintFolder.Name = "textBoxPrintFolder";
            this.textBoxPrintFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowsePrint
            // 
            this.buttonBrowsePrint.Location = new System.Drawing.Point(730, 160);
            this.buttonBrowsePrint.Name = "buttonBrowsePrint";
            this.buttonBrowsePrint.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowsePrint.Text = "Browse";
            this.buttonBrowsePrint.Click += new System.EventHandler(this.buttonBrowsePrint_Click);
            // 
            // labelRulersFolder
            // 
            this.labelRulersFolder.Location = new System.Drawing.Point(10, 195);
            this.labelRulersFolder.Name = "labelRulersFolder";
            this.labelRulersFolder.Size = new System.Drawing.Size(200, 20);
            this.labelRulersFolder.Text = "Rulers folder";
            // 
            // textBoxRulersFolder
            // 
            this.textBoxRulersFolder.Location = new System.Drawing.Point(220, 192);
            this.textBoxRulersFolder.Name = "textBoxRulersFolder";
            this.textBoxRulersFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseRulers
            // 
            this.buttonBrowseRulers.Location = new System.Drawing.Point(730, 190);
            this.buttonBrowseRulers.Name = "buttonBrowseRulers";
            this.buttonBrowseRulers.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseRulers.Text = "Browse";
            this.buttonBrowseRulers.Click += new System.EventHandler(this.buttonBrowseRulers_Click);
            // 
            // labelMineralogyFolder
            // 
            this.labelMineralogyFolder.Location = new System.Drawing.Point(10, 225);
            this.labelMineralogyFolder.Name = "labelMineralogyFolder";
            this.labelMineralogyFolder.Size = new System.Drawing.Size(200, 20);
            this.labelMineralogyFolder.Text = "Mineralogy folder";
            // 
            // textBoxMineralogyFolder
            // 
            this.textBoxMineralogyFolder.Location = new System.Drawing.Point(220, 222);
            this.textBoxMineralogyFolder.Name = "textBoxMineralogyFolder";
            this.textBoxMineralogyFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseMineralogy
            // 
            this.buttonBrowseMineralogy.Location = new System.Drawing.Point(730, 220);
            this.buttonBrowseMineralogy.Name = "buttonBrowseMineralogy";
            this.buttonBrowseMineralogy.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseMineralogy.Text = "Browse";
            this.buttonBrowseMineralogy.Click += new System.EventHandler(this.buttonBrowseMineralogy_Click);
            // 
            // labelRocksFolder
            // 
            this.labelRocksFolder.Location = new System.Drawing.Point(10, 255);
            this.labelRocksFolder.Name = "labelRocksFolder";
            this.labelRocksFolder.Size = new System.Drawing.Size(200, 20);
            this.labelRocksFolder.Text = "Rocks folder";
            // 
            // textBoxRockFolder
            // 
            this.textBoxRockFolder.Location = new System.Drawing.Point(220, 252);
            this.textBoxRockFolder.Name = "textBoxRockFolder";
            this.textBoxRockFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // labelTempFolder
            // 
            this.labelTempFolder.Location = new System.Drawing.Point(10, 285);
            this.labelTempFolder.Name = "labelTempFolder";
            this.labelTempFolder.Size = new System.Drawing.Size(200, 20);
            this.labelTempFolder.Text = "Temp folder";
            // 
            // textBoxTempFolder
            // 
            this.textBoxTempFolder.Location = new System.Drawing.Point(220, 282);
            this.textBoxTempFolder.Name = "textBoxTempFolder";
            this.textBoxTempFolder.Size = new System.Drawing.Size(500, 20);
            // 
            // buttonBrowseTemp
            // 
            this.buttonBrowseTemp.Location = new System.Drawing.Point(730, 280);
            this.buttonBrowseTemp.Name = "buttonBrowseTemp";
            this.buttonBrowseTemp.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowseTemp.Text = "Browse";
            this.buttonBrowseTemp.Click += new System.EventHandler(this.buttonBrowseTemp_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 20);
            this.label1.Text = "Old database";
            // 
            // textBoxImportOldDB
            // 
            this.textBoxImportOldDB.Location = new System.Drawing.Point(220, 12);
            this.textBoxImportOldDB.Name = "textBoxImportOldDB";
            this.textBoxImportOldDB.Size = new System.Drawing.Size(500, 20);
            // 
            // browseOldDB
            // 
            this.browseOldDB.Location = new System.Drawing.Point(730, 10);
            this.browseOldDB.Name = "browseOldDB";
            this.browseOldDB.Size = new System.Drawing.Size(90, 24);
            this.browseOldDB.Text = "Browse";
            this.browseOldDB.Click += new System.EventHandler(this.browseOldDB_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 20);
            this.label2.Text = "Old sites database";
            // 
            // textBoxImportOldSites
            // 
            this.textBoxImportOldSites.Location = new System.Drawing.Point(220, 42);
            this.textBoxImportOldSites.Name = "textBoxImportOldSites";
            this.textBoxImportOldSites.Size = new System.Drawing.Size(500, 20);
            // 
            // browseOldSites
            // 
            this.browseOldSites.Location = new System.Drawing.Point(730, 40);
            this.browseOldSites.Name = "browseOldSites";
            this.browseOldSites.Size = new System.Drawing.Size(90, 24);
            this.browseOldSites.Text = "Browse";
            this.browseOldSites.Click += new System.EventHandler(this.browseOldSites_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 20);
            this.label3.Text = "Old bibliography database";
            // 
            // textBoxImportOldBibliography
            // 
            this.textBoxImportOldBibliography.Location = new System.Drawing.Point(220, 72);
            this.textBoxImportOldBibliography.Name = "textBoxImportOldBibliography";
            this.textBoxImportOldBibliography.Size = new System.Drawing.Size(500, 20);
            // 
            // browseOldBibliography
            // 
            this.browseOldBibliography.Location = new System.Drawing.Point(730, 70);
            this.browseOldBibliography.Name = "browseOldBibliography";
            this.browseOldBibliography.Size = new System.Drawing.Size(90, 24);
            this.browseOldBibliography.Text = "Browse";
            this.browseOldBibliography.Click += new System.EventHandler(this.browseOldBibliography_Click);
            // 
            // importOldDB
            // 
            this.importOldDB.Location = new System.Drawing.Point(220, 110);
            this.importOldDB.Name = "importOldDB";
            this.importOldDB.Size = new System.Drawing.Size(120, 24);
            this.importOldDB.Text = "Import";
            this.importOldDB.Click += new System.EventHandler(this.importOldDB_Click);
            // 
            // labelImportOldDatabase
            // 
            this.labelImportOldDatabase.Location = new System.Drawing.Point(10, 150);
            this.labelImportOldDatabase.Name = "labelImportOldDatabase";
            this.labelImportOldDatabase.Size = new System.Drawing.Size(800, 20);
            this.labelImportOldDatabase.Text = "";
            this.labelImportOldDatabase.Click += new System.EventHandler(this.labelImportOldDatabase_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 175);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(800, 20);
            // 
            // labelImportOldDatabase2
            // 
            this.labelImportOldDatabase2.Location = new System.Drawing.Point(10, 200);
            this.labelImportOldDatabase2.Name = "labelImportOldDatabase2";
            this.labelImportOldDatabase2.Size = new System.Drawing.Size(800, 20);
            this.labelImportOldDatabase2.Text = "Please wait...";
            this.labelImportOldDatabase2.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.menuFossilLayoutPanel);
            this.tabPage2.Controls.Add(this.groupBoxFilterFossils);
            this.tabPage2.Controls.Add(this.olvFossils2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(992, 694);
            this.tabPage2.Text = "Fossils";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.menuMineralLayoutPanel);
            this.tabPage3.Controls.Add(this.groupBoxFilterMinerals);
            this.tabPage3.Controls.Add(this.olvMinerals);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(992, 694);
            this.tabPage3.Text = "Minerals";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.menuArtefactsLayoutPanel);
            this.tabPage4.Controls.Add(this.groupBoxFilterArtefacts);
            this.tabPage4.Controls.Add(this.olvArtefacts);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(992, 694);
            this.tabPage4.Text = "Artefacts";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.menuSitesLayoutPanel);
            this.tabPage5.Controls.Add(this.olvSites);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(992, 694);
            this.tabPage5.Text = "Sites";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.menuGroupLayoutPanel);
            this.tabPage6.Controls.Add(this.olvGroups);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(992, 694);
            this.tabPage6.Text = "Groups";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.flowLayoutPanelBibliography);
            this.tabPage7.Controls.Add(this.groupBoxFilterBibliography);
            this.tabPage7.Controls.Add(this.olvBibliography);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(992, 694);
            this.tabPage7.Text = "Bibliography";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.menuRockLayoutPanel);
            this.tabPage9.Controls.Add(this.groupBoxFilterRocks);
            this.tabPage9.Controls.Add(this.olvRocks2);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(992, 694);
            this.tabPage9.Text = "Rocks";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.menuStorageLayoutPanel1);
            this.tabPage8.Controls.Add(this.olvStorage);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(992, 694);
            this.tabPage8.Text = "Storage";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPageFolders
            // 
            this.tabPageFolders.Controls.Add(this.tabControlSettings);
            this.tabPageFolders.Controls.Add(this.buttonSettingsApply);
            this.tabPageFolders.Location = new System.Drawing.Point(4, 22);
            this.tabPageFolders.Name = "tabPageFolders";
            this.tabPageFolders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFolders.Size = new System.Drawing.Size(992, 694);
            this.tabPageFolders.Text = "Settings";
            this.tabPageFolders.UseVisualStyleBackColor = true;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.labelLanguage);
            this.tabPageGeneral.Controls.Add(this.comboBoxLanguage);
            this.tabPageGeneral.Controls.Add(this.labelNameCollection);
            this.tabPageGeneral.Controls.Add(this.textBoxNameCollection);
            this.tabPageGeneral.Controls.Add(this.labelNameEnterer);
            this.tabPageGeneral.Controls.Add(this.textBoxNameEnterer);
            this.tabPageGeneral.Controls.Add(this.checkBoxMinimalSize);
            this.tabPageGeneral.Controls.Add(this.groupBoxUnlockKey);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica1);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaAddress);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica2);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaDomain);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica3);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaApiLogin);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica4);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaApiAdd);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica5);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaApiGetPeriod);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica6);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaApiLocation);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica7);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaApiPutFile);
            this.tabPageGeneral.Controls.Add(this.labelPaleontica8);
            this.tabPageGeneral.Controls.Add(this.textBoxPaleonticaApiTaxonomy);
            this.tabPageGeneral.Controls.Add(this.labelVersion);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(892, 534);
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.radioButtonFireBird);
            this.tabPageDatabase.Controls.Add(this.labelFireBirdName);
            this.tabPageDatabase.Controls.Add(this.textBoxFireBirdLocation);
            this.tabPageDatabase.Controls.Add(this.radioButtonmySQL);
            this.tabPageDatabase.Controls.Add(this.labelConnectionString);
            this.tabPageDatabase.Controls.Add(this.textBoxmySQLConnectionString);
            this.tabPageDatabase.Location = new System.Drawing.Point(4, 22);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Size = new System.Drawing.Size(892, 534);
            this.tabPageDatabase.Text = "Database";
            this.tabPageDatabase.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.labelFolderTaxonomy);
            this.tabPage14.Controls.Add(this.textBoxTaxonomyFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseTaxonomy);
            this.tabPage14.Controls.Add(this.labelGeologyFolder);
            this.tabPage14.Controls.Add(this.textBoxGeologyFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseGeology);
            this.tabPage14.Controls.Add(this.labelSitesFolder);
            this.tabPage14.Controls.Add(this.textBoxSitesFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseSites);
            this.tabPage14.Controls.Add(this.labelBibliographyFolder);
            this.tabPage14.Controls.Add(this.textBoxBibliographyFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseBibliography);
            this.tabPage14.Controls.Add(this.labelLanguageFolder);
            this.tabPage14.Controls.Add(this.textBoxLanguageFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseLanguage);
            this.tabPage14.Controls.Add(this.labelPrintFolder);
            this.tabPage14.Controls.Add(this.textBoxPrintFolder);
            this.tabPage14.Controls.Add(this.buttonBrowsePrint);
            this.tabPage14.Controls.Add(this.labelRulersFolder);
            this.tabPage14.Controls.Add(this.textBoxRulersFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseRulers);
            this.tabPage14.Controls.Add(this.labelMineralogyFolder);
            this.tabPage14.Controls.Add(this.textBoxMineralogyFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseMineralogy);
            this.tabPage14.Controls.Add(this.labelRocksFolder);
            this.tabPage14.Controls.Add(this.textBoxRockFolder);
            this.tabPage14.Controls.Add(this.labelTempFolder);
            this.tabPage14.Controls.Add(this.textBoxTempFolder);
            this.tabPage14.Controls.Add(this.buttonBrowseTemp);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(892, 534);
            this.tabPage14.Text = "Folders";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabPageImport
            // 
            this.tabPageImport.Controls.Add(this.label1);
            this.tabPageImport.Controls.Add(this.textBoxImportOldDB);
            this.tabPageImport.Controls.Add(this.browseOldDB);
            this.tabPageImport.Controls.Add(this.label2);
            this.tabPageImport.Controls.Add(this.textBoxImportOldSites);
            this.tabPageImport.Controls.Add(this.browseOldSites);
            this.tabPageImport.Controls.Add(this.label3);
            this.tabPageImport.Controls.Add(this.textBoxImportOldBibliography);
            this.tabPageImport.Controls.Add(this.browseOldBibliography);
            this.tabPageImport.Controls.Add(this.importOldDB);
            this.tabPageImport.Controls.Add(this.labelImportOldDatabase);
            this.tabPageImport.Controls.Add(this.progressBar1);
            this.tabPageImport.Controls.Add(this.labelImportOldDatabase2);
            this.tabPageImport.Location = new System.Drawing.Point(4, 22);
            this.tabPageImport.Name = "tabPageImport";
            this.tabPageImport.Size = new System.Drawing.Size(892, 534);
            this.tabPageImport.Text = "Import";
            this.tabPageImport.UseVisualStyleBackColor = true;
            // 
            // SplashLabel
            // 
            this.SplashLabel.BackColor = System.Drawing.Color.DimGray;
            this.SplashLabel.ForeColor = System.Drawing.Color.White;
            this.SplashLabel.Location = new System.Drawing.Point(400, 300);
            this.SplashLabel.Name = "SplashLabel";
            this.SplashLabel.Size = new System.Drawing.Size(460, 60);
            this.SplashLabel.Text = "";
            this.SplashLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SplashLabel.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.SplashLabel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBoxMain);
            this.Controls.Add(this.myButton1);
            this.Controls.Add(this.myButton2);
            this.Controls.Add(this.myButton3);
            this.Controls.Add(this.myButton7);
            this.Controls.Add(this.myButton5);
            this.Controls.Add(this.myButton4);
            this.Controls.Add(this.myButton6);
            this.Controls.Add(this.myButton8);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FormMain";
            this.Text = "FormMain";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerShowFormKey;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonSettings;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLanguage;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private DaltaBex.myButton myButton1;
        private DaltaBex.myButton myButton2;
        private DaltaBex.myButton myButton3;
        private DaltaBex.myButton myButton7;
        private DaltaBex.myButton myButton5;
        private DaltaBex.myButton myButton4;
        private DaltaBex.myButton myButton6;
        private DaltaBex.myButton myButton8;
        private System.Windows.Forms.PictureBox pictureBoxMain;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.FlowLayoutPanel menuFossilLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxFilterFossils;
        private System.Windows.Forms.TextBox textBoxFilterFossils;
        private BrightIdeasSoftware.DataListView olvFossils2;
        private BrightIdeasSoftware.OLVColumn olvColumnFossilNumber;
        private BrightIdeasSoftware.OLVColumn olvColumnFossilName;
        private BrightIdeasSoftware.OLVColumn olvColumnFossilAge;
        private BrightIdeasSoftware.OLVColumn olvColumnFossilTaxonomy;
        private BrightIdeasSoftware.OLVColumn olvColumnFossilRating;
        private System.Windows.Forms.FlowLayoutPanel menuMineralLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxFilterMinerals;
        private BrightIdeasSoftware.DataListView olvMinerals;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralNumber;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralName;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralFormula;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralCrystal;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralDana;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralStrunz;
        private BrightIdeasSoftware.OLVColumn olvColumnMineralRating;
        private System.Windows.Forms.FlowLayoutPanel menuArtefactsLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxFilterArtefacts;
        private BrightIdeasSoftware.DataListView olvArtefacts;
        private BrightIdeasSoftware.OLVColumn olvColumnArtefactNumber;
        private BrightIdeasSoftware.OLVColumn olvColumnArtefactType;
        private BrightIdeasSoftware.OLVColumn olvColumnArtefactMaterial;
        private BrightIdeasSoftware.OLVColumn olvColumnArtefactPeriod;
        private BrightIdeasSoftware.OLVColumn olvColumnArtefactCulture;
        private BrightIdeasSoftware.OLVColumn olvColumnArtefactRating;
        private System.Windows.Forms.FlowLayoutPanel menuRockLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxFilterRocks;
        private System.Windows.Forms.TextBox textBoxfilterRocks;
        private System.Windows.Forms.Label labelDeleteFilterRock;
        private BrightIdeasSoftware.DataListView olvRocks2;
        private BrightIdeasSoftware.OLVColumn olvColumnRockNumber;
        private BrightIdeasSoftware.OLVColumn olvColumnRockName;
        private BrightIdeasSoftware.OLVColumn olvColumnRockGroup;
        private BrightIdeasSoftware.OLVColumn olvColumnRockRating;
        private System.Windows.Forms.FlowLayoutPanel menuSitesLayoutPanel;
        public BrightIdeasSoftware.DataTreeListView olvSites;
        private BrightIdeasSoftware.OLVColumn olvSiteName;
        private BrightIdeasSoftware.OLVColumn olvColumnSiteCountry;
        private BrightIdeasSoftware.OLVColumn olvColumnSiteDepartment;
        private BrightIdeasSoftware.OLVColumn olvColumnSiteVisited;
        private BrightIdeasSoftware.OLVColumn olvColumnSiteItem;
        private System.Windows.Forms.FlowLayoutPanel menuGroupLayoutPanel;
        public BrightIdeasSoftware.DataTreeListView olvGroups;
        private BrightIdeasSoftware.OLVColumn olvColumnGroupName;
        private BrightIdeasSoftware.OLVColumn olvColumnGroupItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelBibliography;
        private System.Windows.Forms.GroupBox groupBoxFilterBibliography;
        private System.Windows.Forms.TextBox textBoxFilterBibliography;
        public BrightIdeasSoftware.DataListView olvBibliography;
        private BrightIdeasSoftware.OLVColumn olvColumnBibliographyId;
        private BrightIdeasSoftware.OLVColumn olvColumnBibliographyAuthor;
        private BrightIdeasSoftware.OLVColumn olvColumnBibliographyTitle;
        private BrightIdeasSoftware.OLVColumn olvColumnBibliographyKeywords;
        private System.Windows.Forms.FlowLayoutPanel menuStorageLayoutPanel1;
        public BrightIdeasSoftware.DataTreeListView olvStorage;
        private BrightIdeasSoftware.OLVColumn olvColumnStorage;
        private BrightIdeasSoftware.OLVColumn olvColumnStorageItem;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.Button buttonSettingsApply;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelNameCollection;
        private System.Windows.Forms.TextBox textBoxNameCollection;
        private System.Windows.Forms.Label labelNameEnterer;
        private System.Windows.Forms.TextBox textBoxNameEnterer;
        private System.Windows.Forms.CheckBox checkBoxMinimalSize;
        private System.Windows.Forms.Label labelUnlockKey;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxUnlockKey;
        private System.Windows.Forms.Button buttonValidate;
        private System.Windows.Forms.GroupBox groupBoxUnlockKey;
        private System.Windows.Forms.Label labelPaleontica1;
        private System.Windows.Forms.TextBox textBoxPaleonticaAddress;
        private System.Windows.Forms.Label labelPaleontica2;
        private System.Windows.Forms.TextBox textBoxPaleonticaDomain;
        private System.Windows.Forms.Label labelPaleontica3;
        private System.Windows.Forms.TextBox textBoxPaleonticaApiLogin;
        private System.Windows.Forms.Label labelPaleontica4;
        private System.Windows.Forms.TextBox textBoxPaleonticaApiAdd;
        private System.Windows.Forms.Label labelPaleontica5;
        private System.Windows.Forms.TextBox textBoxPaleonticaApiGetPeriod;
        private System.Windows.Forms.Label labelPaleontica6;
        private System.Windows.Forms.TextBox textBoxPaleonticaApiLocation;
        private System.Windows.Forms.Label labelPaleontica7;
        private System.Windows.Forms.TextBox textBoxPaleonticaApiPutFile;
        private System.Windows.Forms.Label labelPaleontica8;
        private System.Windows.Forms.TextBox textBoxPaleonticaApiTaxonomy;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.RadioButton radioButtonFireBird;
        private System.Windows.Forms.Label labelFireBirdName;
        private System.Windows.Forms.TextBox textBoxFireBirdLocation;
        private System.Windows.Forms.RadioButton radioButtonmySQL;
        private System.Windows.Forms.Label labelConnectionString;
        private System.Windows.Forms.TextBox textBoxmySQLConnectionString;
        private System.Windows.Forms.Label labelFolderTaxonomy;
        private System.Windows.Forms.TextBox textBoxTaxonomyFolder;
        private System.Windows.Forms.Button buttonBrowseTaxonomy;
        private System.Windows.Forms.Label labelGeologyFolder;
        private System.Windows.Forms.TextBox textBoxGeologyFolder;
        private System.Windows.Forms.Button buttonBrowseGeology;
        private System.Windows.Forms.Label labelSitesFolder;
        private System.Windows.Forms.TextBox textBoxSitesFolder;
        private System.Windows.Forms.Button buttonBrowseSites;
        private System.Windows.Forms.Label labelBibliographyFolder;
        private System.Windows.Forms.TextBox textBoxBibliographyFolder;
        private System.Windows.Forms.Button buttonBrowseBibliography;
        private System.Windows.Forms.Label labelLanguageFolder;
        private System.Windows.Forms.TextBox textBoxLanguageFolder;
        private System.Windows.Forms.Button buttonBrowseLanguage;
        private System.Windows.Forms.Label labelPrintFolder;
        private System.Windows.Forms.TextBox textBoxPrintFolder;
        private System.Windows.Forms.Button buttonBrowsePrint;
        private System.Windows.Forms.Label labelRulersFolder;
        private System.Windows.Forms.TextBox textBoxRulersFolder;
        private System.Windows.Forms.Button buttonBrowseRulers;
        private System.Windows.Forms.Label labelMineralogyFolder;
        private System.Windows.Forms.TextBox textBoxMineralogyFolder;
        private System.Windows.Forms.Button buttonBrowseMineralogy;
        private System.Windows.Forms.Label labelRocksFolder;
        private System.Windows.Forms.TextBox textBoxRockFolder;
        private System.Windows.Forms.Label labelTempFolder;
        private System.Windows.Forms.TextBox textBoxTempFolder;
        private System.Windows.Forms.Button buttonBrowseTemp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxImportOldDB;
        private System.Windows.Forms.Button browseOldDB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxImportOldSites;
        private System.Windows.Forms.Button browseOldSites;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxImportOldBibliography;
        private System.Windows.Forms.Button browseOldBibliography;
        private System.Windows.Forms.Button importOldDB;
        public System.Windows.Forms.Label labelImportOldDatabase;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label labelImportOldDatabase2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPageFolders;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageDatabase;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPageImport;
        private System.Windows.Forms.Label SplashLabel;
    }
}
