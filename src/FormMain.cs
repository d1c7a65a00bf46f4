/*
 * Builds the main window in one constructor that runs on the UI thread before the form is shown.
 * It reads the configuration and language file through Pub, copies the stored settings into the
 * option controls, then opens the database through DB and loads fossils, minerals, artefacts,
 * rocks, sites, groups, storage and bibliography into their object list views. A splash form stays
 * open throughout and is repainted by hand after each step, because no message loop is running yet
 * to paint it. Once the data is read, the database is closed and each of the eight lists gets an
 * action drop-down strip and a right-click menu, whose items carry Tag strings and all send Click
 * to the shared menuItem_Click handler. The imaging licence is registered, the splash is disposed
 * and a timer is enabled last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GdPicture9;

namespace DaltaBex
{
    public partial class FormMain : Form
    {
        #region USER VARIABLES
        #endregion

        #region GLOBAL VARIABLES
        // Two global vars for tools graphics
        Color m_StrokingColor = Color.Black;
        /// <summary>
        /// Instance fields with initializers, so every new FormMain starts with a black stroke
        /// colour and a red fill colour before the constructor body runs; nothing in the
        /// constructor changes them.
        /// </summary>
        Color m_FillingColor = Color.Red;

        // Contextual menu for the Fossils Object List View
        ContextMenu cmFossil = new ContextMenu();
        // Contextual menu for the Minerals Object List View
        ContextMenu cmMinerals = new ContextMenu();
        // Contextual menu for the Artefacts Object List View
        ContextMenu cmArtefacts = new ContextMenu();
        // Contextual menu for the Rocks Object List View
        ContextMenu cmRocks = new ContextMenu();
        // Contextual menu for the Sites Object List View
        ContextMenu cmSites = new ContextMenu();
        // Contextual menu for the Groups Object List View
        ContextMenu cmGroups = new ContextMenu();
        // Contextual menu for the Bibliography Object List View
        ContextMenu cmBiblio = new ContextMenu();
        // Contextual menu for the Storage Items Object List View
        ContextMenu cmStorage = new ContextMenu();
        #endregion

        /// <summary>
        /// Does all start-up work in one pass, in a fixed order: designer controls, splash,
        /// configuration, unlock key, languages, settings boxes, database type, then data loading
        /// and menus, which run only when the database opens. Any exception thrown by a step
        /// propagates out of the constructor, so the form is not created.
        /// </summary>
        public FormMain()
        {
            // Must stay first: every designer control used below, including the combo boxes, text
            // boxes, radio buttons, list views and layout panels, is created here, and touching
            // one before this call throws a NullReferenceException.
            InitializeComponent();

            // The splash is created and shown before any slow step, so the user sees a window
            // while configuration and database work block the UI thread.
            FormSplash formSplash = new FormSplash();
            // The label is hidden until it holds its first real message, so the designer's default
            // text is not shown while the splash first appears.
            formSplash.label1.Visible = false;
            // Show is modeless and returns at once, so the constructor carries on while the splash
            // stays on screen; it is closed only by the Dispose call near the end.
            formSplash.Show();

            formSplash.label1.Text = "Starting application... Please wait...";
            // Each splash message is mirrored to Pub.ConsoleWriteLine, so the start-up steps also
            // appear in the console log.
            Pub.ConsoleWriteLine("Starting application...", false);
            formSplash.label1.Visible = true;
            // The constructor runs before Application.Run pumps messages, so paint messages for
            // the splash would wait until it returns; Refresh forces an immediate repaint, and
            // without it the splash would keep blank or stale text during the whole start-up.
            formSplash.Refresh();

            // Load paths where zetafiles are
            formSplash.label1.Text = "Loading application settings... Please wait...";
            // ReadConfiguration, called just after this message, must run before the unlock key
            // check, the language file read and the settings boxes below, because all of them read
            // values it loads into Pub.
            Pub.ConsoleWriteLine("Loading application settings...", true);
            formSplash.label1.Visible = true;
            // Repaints the splash so the settings message is visible while the configuration is
            // being read.
            formSplash.Refresh();

            // Read the configuration file
            Pub.ReadConfiguration();

            // If the regkey is empty and 105 or more zetafiles are in the database, set the validation code
            // to the old version validation code
            if (Pub.UnlockKey == "" && DB.GetNbrOfItems() >= 105L)
                Pub.UnlockKey = "XXXXX - XXXXXXXXX - XX - XX";

            // Show the registration key
            maskedTextBoxUnlockKey.Text = Pub.UnlockKey;

            // Put the serial number if not already done
            if (Pub.UnlockKey.ToString().Trim() != "")
            {
                // Reached only when the key, after Trim, is not empty. A key made only of spaces
                // is skipped by the earlier untrimmed check as well, so neither the replacement
                // nor this branch applies, and the validate button stays visible.
                buttonValidate.Visible = false;
                // Disabling the masked box keeps an accepted key from being edited; together with
                // the hidden validate button, no path to change the key remains on this form.
                maskedTextBoxUnlockKey.Enabled = false;
            }

            // Read the language file
            Pub.ReadLanguageFile(Pub.Language);

            // Populate CB with languages files and set the selected item to the deafult language
            comboBoxLanguage.Items.Clear();
            // Both language lists are cleared before refilling, so designer items are dropped and
            // the combo box and the tool strip drop-down get the same names in the same order.
            toolStripDropDownButtonLanguage.DropDownItems.Clear();

            // The folder is the executable's directory plus a Languages subfolder;
            // Directory.GetFiles throws DirectoryNotFoundException if it is missing. Every file
            // found is listed, whatever its extension, in the order the file system returns, which
            // .NET does not sort.
            foreach (string languageFile in Directory.GetFiles((Path.GetDirectoryName(Application.ExecutablePath)) + @"\Languages\"))
            {
                // Only the name without its extension is shown, so a file named French with any
                // extension appears as French; two files differing only by extension would give
                // two identical entries.
                comboBoxLanguage.Items.Add(Path.GetFileNameWithoutExtension(languageFile));
                // Adding a string to a drop-down's items creates a ToolStripMenuItem, which the
                // loop below relies on when it casts each entry.
                toolStripDropDownButtonLanguage.DropDownItems.Add(Path.GetFileNameWithoutExtension(languageFile));
            }

            // FindString is a case-insensitive prefix search that returns the index of the first
            // matching item or -1. For example, a saved language of Eng would match English, and
            // if English and English-UK both exist, whichever comes first in the list wins.
            if (comboBoxLanguage.FindString(Pub.Language.ToString()) >= 0)
            {
                // The same search is repeated to get the index. Setting SelectedIndex raises the
                // combo box's SelectedIndexChanged event, and this happens after ReadLanguageFile
                // has already loaded the saved language.
                comboBoxLanguage.SelectedIndex = comboBoxLanguage.FindString(Pub.Language.ToString());
            }
            else
            {
                // When the saved language is not found, the second entry is selected, or the only
                // one when the Languages folder holds a single file.
                comboBoxLanguage.SelectedIndex = Math.Min(1, comboBoxLanguage.Items.Count - 1);
            }

            // foreach with an explicit ToolStripMenuItem type casts each drop-down entry and would
            // throw InvalidCastException on any other item type; here every entry comes from the
            // Add(string) calls above.
            foreach (ToolStripMenuItem tsmi in toolStripDropDownButtonLanguage.DropDownItems)
            {
                // Language entries share menuItem_Click with the action menus built further down.
                // The handler receives the clicked item as sender, so the item's Text carries the
                // language name.
                tsmi.Click += menuItem_Click;
                // Every language entry gets the same Tag, so the Tag marks the kind of action
                // while the item's Text tells the languages apart.
                tsmi.Tag = "SetLanguage";
            }

            // Put the settings read in the comboboxes
            textBoxNameCollection.Text = Pub.NameCollection.ToString();
            // ToString is called on each setting, so a null value for any of them would throw a
            // NullReferenceException here and stop the constructor.
            textBoxNameEnterer.Text = Pub.NameEnterer.ToString();

            // The comparison is exact and case-sensitive: only the string True checks the box,
            // while true, TRUE or an empty value leave it unchecked.
            if (Pub.MinimalSize == "True") checkBoxMinimalSize.Checked = true; else checkBoxMinimalSize.Checked = false;

            // Put the setting of the folders text boxes
            textBoxLanguageFolder.Text = Pub.LanguageFolder.ToString();
            // The folder boxes only display the paths loaded by ReadConfiguration; nothing else in
            // this constructor reads them back or checks that the folders exist.
            textBoxTaxonomyFolder.Text = Pub.TaxonomyFolder.ToString();
            textBoxGeologyFolder.Text = Pub.GeologyFolder.ToString();
            textBoxRockFolder.Text = Pub.RockFolder.ToString();
            textBoxSitesFolder.Text = Pub.SitesFolder.ToString();
            textBoxMineralogyFolder.Text = Pub.MineralogyFolder.ToString();
            textBoxPrintFolder.Text = Pub.PrintFolder.ToString();
            textBoxRulersFolder.Text = Pub.RulersFolder.ToString();
            textBoxTempFolder.Text = Pub.TempFolder.ToString();
            textBoxBibliographyFolder.Text = Pub.BibliographyFolder.ToString();

            // Paleontica settings
            textBoxPaleonticaAddress.Text = Pub.PaleonticaAddress.ToString();
            // The Paleontica address, domain and API entries are copied into their boxes as text;
            // no other step in this constructor uses them.
            textBoxPaleonticaDomain.Text = Pub.PaleonticaDomain.ToString();
            textBoxPaleonticaApiLogin.Text = Pub.PaleonticaApiLogin.ToString();
            textBoxPaleonticaApiAdd.Text = Pub.PaleonticaApiAdd.ToString();
            textBoxPaleonticaApiGetPeriod.Text = Pub.PaleonticaApiGetPeriod.ToString();
            textBoxPaleonticaApiLocation.Text = Pub.PaleonticaApiLocation.ToString();
            textBoxPaleonticaApiPutFile.Text = Pub.PaleonticaApiPutFile.ToString();
            textBoxPaleonticaApiTaxonomy.Text = Pub.PaleonticaApiTaxonomy.ToString();

            // Type of DB configuration
            Pub.ConsoleWriteLine("Database type : " + Pub.DataBase_Type, true);

            // The match is exact and case-sensitive, so MySQL, MYSQL or an empty value all fall
            // into the Firebird branch. Both radio buttons are set in each branch, so exactly one
            // ends up checked whatever the designer set.
            if (Pub.DataBase_Type == "mySQL")
            {
                radioButtonFireBird.Checked = false;
                radioButtonmySQL.Checked = true;
                // For mySQL the log gets a fixed marker instead of the connection string; the full
                // string is still placed in its text box below.
                Pub.ConsoleWriteLine("mySQL connection string : (configured)", true);
            }
            else
            {
                radioButtonFireBird.Checked = true;
                radioButtonmySQL.Checked = false;
                // For Firebird the database location itself is written to the log.
                Pub.ConsoleWriteLine("Firebird SQL database : " + Pub.FireBirdLocation.ToString(), true);
            }

            // Both database boxes are filled whichever type is selected, so switching the radio
            // button later shows the stored value of the other type.
            textBoxFireBirdLocation.Text = Pub.FireBirdLocation.ToString();
            textBoxmySQLConnectionString.Text = Pub.mySQLConnectionString.ToString();

            // From here on the steps can be slow, since they contact the database, so the splash
            // is updated before the connection attempt.
            formSplash.label1.Text = "Contacting database... Please wait...";
            formSplash.Refresh();

            // Sets the reference to the form
            Pub.formMain = this;

            // Open the database
            if (DB.openDB())
            {
                // Reached only when DB.openDB returns true; all data loading, menu building and
                // the background worker start sit inside this branch, and a false result goes
                // straight to the error branch.
                formSplash.label1.Text = "Database successfully opened... Please wait...";
                formSplash.Refresh();
                // Two messages are set back to back, so the opened message stays on screen only
                // for the length of one repaint before the check and update message replaces it.
                formSplash.label1.Text = "Checking / Updating database... Please wait...";
                formSplash.Refresh();

                // Script created by the Object ListView wizzard to manage zetafiles
                DB.createDB();

                // Create the fossil, minerals, etc. data tables
                Pub.CreateDataTables();

                // createDB and then Pub.CreateDataTables have both run by this point; the populate
                // calls that follow come after them and fill the collections and tables this form
                // reads.
                formSplash.label1.Text = "Reading fossils... Please wait...";
                formSplash.Refresh();
                // Clears any earlier binding before the list is refilled. The fossil list is then
                // filled through SetObjects from Pub.olvFossils rather than through a DataSource.
                olvFossils2.DataSource = null;
                // Must run before the SetObjects call below, which reads Pub.olvFossils; swapping
                // them would show whatever that collection held before.
                DB.populateFossilList();

                formSplash.label1.Text = "Populating fossil list... Please wait...";
                formSplash.Refresh();
                // SetObjects replaces the whole content of the list with the given collection, so
                // earlier rows do not remain.
                olvFossils2.SetObjects(Pub.olvFossils);

                formSplash.label1.Text = "Reading minerals... Please wait...";
                formSplash.Refresh();
                // Minerals follow the same three steps as fossils: unbind, populate the matching
                // Pub collection, then SetObjects.
                olvMinerals.DataSource = null;
                DB.populateMineralList();

                formSplash.label1.Text = "Populating minerals list... Please wait...";
                formSplash.Refresh();
                // Pub.olvMinerals is read only after DB.populateMineralList has run.
                olvMinerals.SetObjects(Pub.olvMinerals);

                formSplash.label1.Text = "Reading artefacts... Please wait...";
                formSplash.Refresh();
                olvArtefacts.DataSource = null;
                // Artefacts repeat the pattern, with Pub.olvArtefacts as the collection passed to
                // SetObjects.
                DB.populateArtefactList();

                formSplash.label1.Text = "Populating artefacts list... Please wait...";
                formSplash.Refresh();
                olvArtefacts.SetObjects(Pub.olvArtefacts);

                formSplash.label1.Text = "Reading rocks... Please wait...";
                formSplash.Refresh();
                // Rocks repeat the pattern; the list control is olvRocks2 and the collection is
                // Pub.olvRocks.
                olvRocks2.DataSource = null;
                DB.populateRockList();

                formSplash.label1.Text = "Populating rocks list... Please wait...";
                formSplash.Refresh();
                olvRocks2.SetObjects(Pub.olvRocks);

                // ---------------------------------------------------------
                // Sites
                // ---------------------------------------------------------

                formSplash.label1.Text = "Reading collecting sites... Please wait...";
                formSplash.Refresh();

                // Populate the table of collecting sites
                olvSites.DataSource = null;
                // Sites are bound differently: this call fills the DT_Sites table of Pub.DS_Sites,
                // which becomes the DataSource only after the tree keys below are set.
                DB.populateSitesList();

                formSplash.label1.Text = "Populating collecting site list... Please wait...";
                formSplash.Refresh();

                // Link all those rows to images
                SiteImageGetter();

                // Set key Aspect Name and Parent Key Aspect Name. Without setting this, the row link
                // parent will not work and view in a tree view list. 
                olvSites.KeyAspectName = "Id_Site";
                // Rows link by value: a row with ParentId 7 is placed under the row whose Id_Site
                // is 7. Both names must match column names in DT_Sites.
                olvSites.ParentKeyAspectName = "ParentId";

                // Set the root Key values of the tree. Not sure if these are necessary. They might be default anyway.
                olvSites.RootKeyValue = 0;
                // Both root settings give the same value, 0, so a site row whose ParentId is 0 is
                // shown at the top level of the tree.
                olvSites.RootKeyValueString = "0";

                // Keep this false to avoid showing two ID columns.
                olvSites.ShowKeyColumns = false;

                // Set the data!
                olvSites.DataSource = Pub.DS_Sites.Tables["DT_Sites"];

                // ---------------------------------------------------------
                // Groups
                // ---------------------------------------------------------

                formSplash.label1.Text = "Reading groups... Please wait...";
                // From here the splash repaints only its label instead of the whole form; the
                // label is the only part whose text changes.
                formSplash.label1.Refresh();

                // Populate the table of groups
                olvGroups.DataSource = null;
                // Groups use the same tree setup as sites: fill DT_Groups, set keys, then bind.
                DB.populateGroupList();

                formSplash.label1.Text = "Populating groups list... Please wait...";
                formSplash.label1.Refresh();

                // Link all those rows to images
                GroupImageGetter();

                // Set key Aspect Name and Parent Key Aspect Name. Without setting this, the row link
                // parent will not work and view in a tree view list. 
                olvGroups.KeyAspectName = "Id_Group";
                // A group with ParentId 3 sits under the group whose Id_Group is 3; a ParentId of
                // 0 puts it at the root.
                olvGroups.ParentKeyAspectName = "ParentId";

                // Set the root Key values of the tree. Not sure if these are necessary. They might be default anyway.
                olvGroups.RootKeyValue = 0;
                // As with sites, both root key settings are given the value 0.
                olvGroups.RootKeyValueString = "0";

                // Keep this false to avoid showing two ID columns.
                olvGroups.ShowKeyColumns = false;

                // Set the data!
                olvGroups.DataSource = Pub.DS_Groups.Tables["DT_Groups"];

                // ---------------------------------------------------------
                // Storage
                // ---------------------------------------------------------

                formSplash.label1.Text = "Reading storage... Please wait...";
                formSplash.label1.Refresh();

                // Populate the table of storage
                olvStorage.DataSource = null;
                // Storage is the third tree and is filled into DT_Storage of Pub.DS_Storage before
                // binding.
                DB.populateStorageList();

                formSplash.label1.Text = "Populating storage list... Please wait...";
                formSplash.label1.Refresh();

                // Link all those rows to images
                StorageImageGetter();

                // Set key Aspect Name and Parent Key Aspect Name. Without setting this, the row link
                // parent will not work and view in a tree view list. 
                olvStorage.KeyAspectName = "Id_Storage";
                // Storage rows nest by Id_Storage and ParentId; a row with ParentId 0 becomes a
                // top-level node.
                olvStorage.ParentKeyAspectName = "ParentId";

                // Set the root Key values of the tree. Not sure if these are necessary. They might be default anyway.
                olvStorage.RootKeyValue = 0;
                // Root key 0 again, set both as a number and as a string.
                olvStorage.RootKeyValueString = "0";

                // Keep this false to avoid showing two ID columns.
                olvStorage.ShowKeyColumns = false;

                // Set the data!
                olvStorage.DataSource = Pub.DS_Storage.Tables["DT_Storage"];

                // ---------------------------------------------------------
                // Bibliography
                // ---------------------------------------------------------

                formSplash.label1.Text = "Reading bibliography... Please wait...";
                formSplash.label1.Refresh();

                // Populate the table of bibliography
                olvBibliography.DataSource = null;
                // Bibliography has no key or parent settings, so it is bound as a flat list of
                // DT_Bibliography rows.
                DB.populateBibliographyList();

                formSplash.label1.Text = "Populating bibliography list... Please wait...";
                formSplash.label1.Refresh();

                // This is necessary to get things back the way they were - listing all items.
                olvBibliography.DataSource = Pub.DS_Bibliography.Tables["DT_Bibliography"];

                // Image reading is the last database step before the connection is closed.
                formSplash.label1.Text = "Fetching images... Please wait...";
                formSplash.label1.Refresh();

                // Gets the first image
                long ImageNumberInDb = 99999L;

                // A new TTImage is created and handed to ReadFirstImage together with the id value
                // above.
                TTImage img = new TTImage();
                // Runs while the connection is still open; the closeDB call that follows ends the
                // database work in this constructor, and the menus built after it make no DB
                // calls.
                DB.ReadFirstImage(ImageNumberInDb, img);

                // Close the database
                DB.closeDB();

                // Create the Folder Menu Strip dynamically
                // ----------------------------------------------------------------

                MenuStrip ms = new MenuStrip() { Tag = "MenuFossil", BackColor = Color.GreenYellow };
                // All eight action strips send Click to menuStrip_Click; each strip's Tag
                // (MenuFossil here) is the only value set on it that tells them apart.
                ms.Click += new EventHandler(menuStrip_Click);
                // An object initializer runs after the constructor, so its Text replaces the
                // padded constructor text; the fossil button shows the shorter text, while the
                // other strips keep the trailing spaces.
                ToolStripDropDownButton ddb = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", Text = " Select an action...", BackColor = Color.GreenYellow };
                // The Tag string is the action key; the context menu below reuses the same Tag
                // strings, so a strip item and its context menu twin reach menuItem_Click with
                // identical tags.
                ToolStripMenuItem tsi1 = new ToolStripMenuItem("Open fossil") { Tag = "OpenFossil", BackColor = Color.LightGray };
                tsi1.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2 = new ToolStripMenuItem("Add new fossil") { Tag = "AddNewFossil", BackColor = Color.LightGray };
                tsi2.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi3 = new ToolStripMenuItem("Delete selected fossil(s)") { Tag = "DeleteFossil", BackColor = Color.LightGray };
                tsi3.Click += new EventHandler(menuItem_Click);
                // With AutoSize off, Height sets the separator's size; the fossil strip uses 1
                // pixel while the other strips use 2.
                ToolStripSeparator tss1 = new() { BackColor = Color.LightGray, AutoSize = false, Height = 1 };
                // The text keeps a literal {0}; nothing in this constructor formats it.
                ToolStripMenuItem tsi4 = new ToolStripMenuItem("Add selected fossil(s) to the site {0}") { Tag = "AddFossil2Site", BackColor = Color.LightGray };
                tsi4.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5 = new ToolStripMenuItem("Export selected fossil(s) to XLS") { Tag = "ExportFossil", BackColor = Color.LightGray };
                tsi5.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6 = new ToolStripMenuItem("Import fossil(s) from XLS") { Tag = "ImportFossil", BackColor = Color.LightGray };
                tsi6.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss2 = new() { BackColor = Color.LightGray, AutoSize = false, Height = 1 };
                ToolStripMenuItem tsi7 = new ToolStripMenuItem("Add selected fossil(s) to the print queue") { Tag = "PrintFossil", BackColor = Color.LightGray };
                tsi7.Click += new EventHandler(menuItem_Click);

                // Display order follows the order of Add calls, not the order the items were
                // declared; separators go between the open, add and delete group, the site, export
                // and import group, and the print item.
                ms.Items.Add(ddb);
                ddb.DropDownItems.Add(tsi1);
                ddb.DropDownItems.Add(tsi2);
                ddb.DropDownItems.Add(tsi3);
                ddb.DropDownItems.Add(tss1);
                ddb.DropDownItems.Add(tsi4);
                ddb.DropDownItems.Add(tsi5);
                ddb.DropDownItems.Add(tsi6);
                ddb.DropDownItems.Add(tss2);
                ddb.DropDownItems.Add(tsi7);

                // Adding the strip to its layout panel puts it on screen; from then on the panel
                // holds the only reference to the local strip and its items.
                menuFossilLayoutPanel.Controls.Add(ms);

                // Create the contextual menu of the object list view
                // ----------------------------------------------------------------

                MenuItem cMenu1 = new("Open fossil") { Tag = "OpenFossil" };
                cMenu1.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2 = new("Add new fossil") { Tag = "AddNewFossil" };
                cMenu2.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3 = new("Delete selected fossil(s)") { Tag = "DeleteFossil" };
                cMenu3.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4 = new("Export selected fossil(s) to XLS") { Tag = "ExportFossil" };
                cMenu4.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5 = new("Import fossil(s) from XLS") { Tag = "ImportFossil" };
                cMenu5.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6 = new("Add selected fossil(s) to the print queue") { Tag = "PrintFossil" };
                cMenu6.Click += new EventHandler(menuItem_Click);

                cmFossil.MenuItems.Add(cMenu1);
                cmFossil.MenuItems.Add(cMenu2);
                cmFossil.MenuItems.Add(cMenu3);
                cmFossil.MenuItems.Add(cMenu4);
                cmFossil.MenuItems.Add(cMenu5);
                cmFossil.MenuItems.Add(cMenu6);

                // Assigning ContextMenu makes it open on a right-click in the fossil list;
                // cmFossil is a field, so other members of the form can reach the same menu.
                olvFossils2.ContextMenu = cmFossil;
                // ---------------------------------------------------------------

                MenuStrip ms1 = new() { Tag = "MenuMineral", BackColor = Color.GreenYellow };
                // The mineral strip follows the fossil pattern, with Tag MenuMineral and its own
                // item tags.
                ms1.Click += new EventHandler(menuStrip_Click);
                ToolStripDropDownButton ddb1 = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                ToolStripMenuItem tsi1a = new ToolStripMenuItem("Open mineral") { Tag = "OpenMineral", BackColor = Color.LightGray };
                tsi1a.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2a = new ToolStripMenuItem("Add new mineral") { Tag = "AddNewMineral", BackColor = Color.LightGray };
                tsi2a.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi3a = new ToolStripMenuItem("Delete selected mineral(s)") { Tag = "DeleteMineral", BackColor = Color.LightGray };
                tsi3a.Click += new EventHandler(menuItem_Click);
                // Both separators are declared together but added at different places, after
                // Delete and before the print item.
                ToolStripSeparator tss1a = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripSeparator tss2a = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi4a = new ToolStripMenuItem("Add selected mineral(s) to the print queue") { Tag = "PrintMineral", BackColor = Color.LightGray };
                tsi4a.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5a = new ToolStripMenuItem("Add selected mineral(s) to the site {0}") { Tag = "AddMineral2Site", BackColor = Color.LightGray };
                tsi5a.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6a = new ToolStripMenuItem("Export selected mineral(s) to XLS") { Tag = "ExportMineral", BackColor = Color.LightGray };
                tsi6a.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7a = new ToolStripMenuItem("Import mineral(s) from XLS") { Tag = "ImportMineral", BackColor = Color.LightGray };
                tsi7a.Click += new EventHandler(menuItem_Click);

                // The print item is declared fourth but added last, after site, export, import and
                // the second separator.
                ms1.Items.Add(ddb1);
                ddb1.DropDownItems.Add(tsi1a);
                ddb1.DropDownItems.Add(tsi2a);
                ddb1.DropDownItems.Add(tsi3a);
                ddb1.DropDownItems.Add(tss1a);
                ddb1.DropDownItems.Add(tsi5a);
                ddb1.DropDownItems.Add(tsi6a);
                ddb1.DropDownItems.Add(tsi7a);
                ddb1.DropDownItems.Add(tss2a);
                ddb1.DropDownItems.Add(tsi4a);

                menuMineralLayoutPanel.Controls.Add(ms1);

                // The mineral context menu has six items and, like the fossil one, omits the
                // add-to-site action.
                MenuItem cMenu1a = new("Open mineral") { Tag = "OpenMineral" };
                cMenu1a.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2a = new("Add new mineral") { Tag = "AddNewMineral" };
                cMenu2a.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3a = new("Delete selected mineral(s)") { Tag = "DeleteMineral" };
                cMenu3a.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4a = new("Export selected mineral(s) to XLS") { Tag = "ExportMineral" };
                cMenu4a.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5a = new("Import mineral(s) from XLS") { Tag = "ImportMineral" };
                cMenu5a.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6a = new("Add selected mineral(s) to the print queue") { Tag = "PrintMineral" };
                cMenu6a.Click += new EventHandler(menuItem_Click);

                cmMinerals.MenuItems.Add(cMenu1a);
                cmMinerals.MenuItems.Add(cMenu2a);
                cmMinerals.MenuItems.Add(cMenu3a);
                cmMinerals.MenuItems.Add(cMenu4a);
                cmMinerals.MenuItems.Add(cMenu5a);
                cmMinerals.MenuItems.Add(cMenu6a);

                // Attached to the minerals list; this menu gets no Popup handler, unlike the site,
                // bibliography, group and storage menus.
                olvMinerals.ContextMenu = cmMinerals;

                // ---------------------------------------------------------------

                MenuStrip ms2 = new() { Tag = "MenuArtefact", BackColor = Color.GreenYellow };
                // The artefact strip mirrors the mineral strip item for item, with artefact tags.
                ms2.Click += new EventHandler(menuStrip_Click);
                ToolStripDropDownButton ddb2 = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                ToolStripMenuItem tsi1b = new ToolStripMenuItem("Open artefact") { Tag = "OpenArtefact", BackColor = Color.LightGray };
                tsi1b.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2b = new ToolStripMenuItem("Add new artefact") { Tag = "AddNewArtefact", BackColor = Color.LightGray };
                tsi2b.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi3b = new ToolStripMenuItem("Delete selected artefact(s)") { Tag = "DeleteArtefact", BackColor = Color.LightGray };
                tsi3b.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss1b = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripSeparator tss2b = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi4b = new ToolStripMenuItem("Add selected artefact(s) to the print queue") { Tag = "PrintArtefact", BackColor = Color.LightGray };
                tsi4b.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5b = new ToolStripMenuItem("Add selected artefact(s) to the site {0}") { Tag = "AddArtefact2Site", BackColor = Color.LightGray };
                tsi5b.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6b = new ToolStripMenuItem("Export selected artefact(s) to XLS") { Tag = "ExportArtefact", BackColor = Color.LightGray };
                tsi6b.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7b = new ToolStripMenuItem("Import artefact(s) from XLS") { Tag = "ImportArtefact", BackColor = Color.LightGray };
                tsi7b.Click += new EventHandler(menuItem_Click);

                // Same add order as minerals, so the print item is last here too.
                ms2.Items.Add(ddb2);
                ddb2.DropDownItems.Add(tsi1b);
                ddb2.DropDownItems.Add(tsi2b);
                ddb2.DropDownItems.Add(tsi3b);
                ddb2.DropDownItems.Add(tss1b);
                ddb2.DropDownItems.Add(tsi5b);
                ddb2.DropDownItems.Add(tsi6b);
                ddb2.DropDownItems.Add(tsi7b);
                ddb2.DropDownItems.Add(tss2b);
                ddb2.DropDownItems.Add(tsi4b);

                menuArtefactsLayoutPanel.Controls.Add(ms2);

                MenuItem cMenu1b = new("Open artefact") { Tag = "OpenArtefact" };
                cMenu1b.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2b = new("Add new artefact") { Tag = "AddNewArtefact" };
                cMenu2b.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3b = new("Delete selected artefact(s)") { Tag = "DeleteArtefact" };
                cMenu3b.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4b = new("Export selected artefact(s) to XLS") { Tag = "ExportArtefact" };
                cMenu4b.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5b = new("Import artefact(s) from XLS") { Tag = "ImportArtefact" };
                cMenu5b.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6b = new("Add selected artefact(s) to the print queue") { Tag = "PrintArtefact" };
                cMenu6b.Click += new EventHandler(menuItem_Click);

                cmArtefacts.MenuItems.Add(cMenu1b);
                cmArtefacts.MenuItems.Add(cMenu2b);
                cmArtefacts.MenuItems.Add(cMenu3b);
                cmArtefacts.MenuItems.Add(cMenu4b);
                cmArtefacts.MenuItems.Add(cMenu5b);
                cmArtefacts.MenuItems.Add(cMenu6b);

                // Artefact context menu, also without the add-to-site action and without a Popup
                // handler.
                olvArtefacts.ContextMenu = cmArtefacts;

                // ---------------------------------------------------------------

                MenuStrip ms3 = new() { Tag = "MenuRock", BackColor = Color.GreenYellow };
                // The rock strip mirrors the mineral strip; its site item carries the tag
                // AddRock2Site.
                ms3.Click += new EventHandler(menuStrip_Click);
                ToolStripDropDownButton ddb3 = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                ToolStripMenuItem tsi1c = new ToolStripMenuItem("Open rock") { Tag = "OpenRock", BackColor = Color.LightGray };
                tsi1c.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2c = new ToolStripMenuItem("Add new rock") { Tag = "AddNewRock", BackColor = Color.LightGray };
                tsi2c.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi3c = new ToolStripMenuItem("Delete selected rock(s)") { Tag = "DeleteRock", BackColor = Color.LightGray };
                tsi3c.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss1c = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripSeparator tss2c = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi4c = new ToolStripMenuItem("Add selected rock(s) to the print queue") { Tag = "PrintRock", BackColor = Color.LightGray };
                tsi4c.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5c = new ToolStripMenuItem("Export selected rock(s) to the site {0}") { Tag = "AddRock2Site", BackColor = Color.LightGray };
                tsi5c.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6c = new ToolStripMenuItem("Export selected rock(s) to XLS") { Tag = "ExportRock", BackColor = Color.LightGray };
                tsi6c.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7c = new ToolStripMenuItem("Import rock(s) from XLS") { Tag = "ImportRock", BackColor = Color.LightGray };
                tsi7c.Click += new EventHandler(menuItem_Click);

                // Same display order as minerals and artefacts, with the print item last.
                ms3.Items.Add(ddb3);
                ddb3.DropDownItems.Add(tsi1c);
                ddb3.DropDownItems.Add(tsi2c);
                ddb3.DropDownItems.Add(tsi3c);
                ddb3.DropDownItems.Add(tss1c);
                ddb3.DropDownItems.Add(tsi5c);
                ddb3.DropDownItems.Add(tsi6c);
                ddb3.DropDownItems.Add(tsi7c);
                ddb3.DropDownItems.Add(tss2c);
                ddb3.DropDownItems.Add(tsi4c);

                menuRockLayoutPanel.Controls.Add(ms3);

                MenuItem cMenu1c = new("Open rock") { Tag = "OpenRock" };
                cMenu1c.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2c = new("Add new rock") { Tag = "AddNewRock" };
                cMenu2c.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3c = new("Delete selected rock(s)") { Tag = "DeleteRock" };
                cMenu3c.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4c = new("Add selected rock(s) to the print queue") { Tag = "PrintRock" };
                cMenu4c.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5c = new("Export selected rock(s) to XLS") { Tag = "ExportRock" };
                cMenu5c.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6c = new("Import rock(s) from XLS") { Tag = "ImportRock" };
                cMenu6c.Click += new EventHandler(menuItem_Click);

                // Added in the order 1, 2, 3, 5, 6, 4, so the print item appears last, as in the
                // strip.
                cmRocks.MenuItems.Add(cMenu1c);
                cmRocks.MenuItems.Add(cMenu2c);
                cmRocks.MenuItems.Add(cMenu3c);
                cmRocks.MenuItems.Add(cMenu5c);
                cmRocks.MenuItems.Add(cMenu6c);
                cmRocks.MenuItems.Add(cMenu4c);

                olvRocks2.ContextMenu = cmRocks;

                // ---------------------------------------------------------------

                MenuStrip ms4 = new() { Tag = "MenuSite", BackColor = Color.GreenYellow };
                // The site strip has the most actions, including four that link the selected site
                // to a fossil, mineral, artefact or rock.
                ms4.Click += new EventHandler(menuStrip_Click);
                ToolStripDropDownButton ddb4 = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                ToolStripMenuItem tsi1d = new ToolStripMenuItem("Open site") { Tag = "OpenSite", BackColor = Color.LightGray };
                tsi1d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2d = new ToolStripMenuItem("Add new site") { Tag = "AddNewSite", BackColor = Color.LightGray };
                tsi2d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7d = new ToolStripMenuItem("Rename site") { Tag = "RenameSite", BackColor = Color.LightGray };
                tsi7d.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss1d = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi3d = new ToolStripMenuItem("Add selected site(s) to the print queue") { Tag = "PrintSite", BackColor = Color.LightGray };
                tsi3d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi4d = new ToolStripMenuItem("Show selected site(s) in Google Maps") { Tag = "GoogleMapSite", BackColor = Color.LightGray };
                tsi4d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5d = new ToolStripMenuItem("Add selected site to the fossil: {0}") { Tag = "AddSite2Fossil", BackColor = Color.LightGray };
                tsi5d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi8d = new ToolStripMenuItem("Add selected site to the mineral: {0}") { Tag = "AddSite2Mineral", BackColor = Color.LightGray };
                tsi8d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi9d = new ToolStripMenuItem("Add selected site to the artefact: {0}") { Tag = "AddSite2Artefact", BackColor = Color.LightGray };
                tsi9d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi10d = new ToolStripMenuItem("Add selected site to the rock: {0}") { Tag = "AddSite2Rock", BackColor = Color.LightGray };
                tsi10d.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss2d = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripSeparator tss3d = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi6d = new ToolStripMenuItem("Delete selected site(s)") { Tag = "DeleteSite", BackColor = Color.LightGray };
                tsi6d.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss4d = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi11d = new ToolStripMenuItem("Export selected site(s) to XLS") { Tag = "ExportSite", BackColor = Color.LightGray };
                tsi11d.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi12d = new ToolStripMenuItem("Import site(s) from XLS") { Tag = "ImportSite", BackColor = Color.LightGray };
                tsi12d.Click += new EventHandler(menuItem_Click);

                // The delete item is added last, after its own separator, while it was declared in
                // the middle of the list.
                ms4.Items.Add(ddb4);
                ddb4.DropDownItems.Add(tsi1d);
                ddb4.DropDownItems.Add(tsi2d);
                ddb4.DropDownItems.Add(tsi7d);
                ddb4.DropDownItems.Add(tss1d);
                ddb4.DropDownItems.Add(tsi3d);
                ddb4.DropDownItems.Add(tsi4d);
                ddb4.DropDownItems.Add(tss2d);
                ddb4.DropDownItems.Add(tsi5d);
                ddb4.DropDownItems.Add(tsi8d);
                ddb4.DropDownItems.Add(tsi9d);
                ddb4.DropDownItems.Add(tsi10d);
                ddb4.DropDownItems.Add(tss3d);
                ddb4.DropDownItems.Add(tsi11d);
                ddb4.DropDownItems.Add(tsi12d);
                ddb4.DropDownItems.Add(tss4d);
                ddb4.DropDownItems.Add(tsi6d);

                menuSitesLayoutPanel.Controls.Add(ms4);

                // The site context menu carries twelve items with the same tags as the strip; its
                // order differs, with export and import before delete.
                MenuItem cMenu1d = new("Open site") { Tag = "OpenSite" };
                cMenu1d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2d = new("Add new site") { Tag = "AddNewSite" };
                cMenu2d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu7d = new("Rename site") { Tag = "RenameSite" };
                cMenu7d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3d = new("Add selected site(s) to the print queue") { Tag = "PrintSite" };
                cMenu3d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4d = new("Show selected site(s) in Google Maps") { Tag = "GoogleMapSite" };
                cMenu4d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5d = new("Add selected site to the fossil: {0}") { Tag = "AddSite2Fossil" };
                cMenu5d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu8d = new("Add selected site to the mineral: {0}") { Tag = "AddSite2Mineral" };
                cMenu8d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu9d = new("Add selected site to the artefact: {0}") { Tag = "AddSite2Artefact" };
                cMenu9d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu10d = new("Add selected site to the rock: {0}") { Tag = "AddSite2Rock" };
                cMenu10d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6d = new("Delete selected site(s)") { Tag = "DeleteSite" };
                cMenu6d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu11d = new("Export selected site(s) to XLS") { Tag = "ExportSite" };
                cMenu11d.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu12d = new("Import site(s) from XLS") { Tag = "ImportSite" };
                cMenu12d.Click += new EventHandler(menuItem_Click);

                cmSites.MenuItems.Add(cMenu1d);
                cmSites.MenuItems.Add(cMenu2d);
                cmSites.MenuItems.Add(cMenu7d);
                cmSites.MenuItems.Add(cMenu3d);
                cmSites.MenuItems.Add(cMenu4d);
                cmSites.MenuItems.Add(cMenu5d);
                cmSites.MenuItems.Add(cMenu8d);
                cmSites.MenuItems.Add(cMenu9d);
                cmSites.MenuItems.Add(cMenu10d);
                cmSites.MenuItems.Add(cMenu11d);
                cmSites.MenuItems.Add(cMenu12d);
                cmSites.MenuItems.Add(cMenu6d);

                // The Tag and the Popup handler are set only on this menu and on the bibliography,
                // group and storage menus; Popup is raised each time just before the menu opens,
                // so contextMenu_Click runs before the user sees the items.
                cmSites.Tag = "cmSites";
                cmSites.Popup += new EventHandler(contextMenu_Click);

                // Right-clicking a site row opens cmSites.
                olvSites.ContextMenu = cmSites;

                // ---------------------------------------------------------------

                MenuStrip ms5 = new() { Tag = "MenuBibliography", BackColor = Color.GreenYellow };
                // The bibliography strip is placed in flowLayoutPanelBibliography rather than in a
                // panel named like the other menu panels.
                ms5.Click += new EventHandler(menuStrip_Click);
                ToolStripDropDownButton ddb5 = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                ToolStripMenuItem tsi1e = new ToolStripMenuItem("Open bibliography") { Tag = "OpenBibliography", BackColor = Color.LightGray };
                tsi1e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2e = new ToolStripMenuItem("Add new bibliography") { Tag = "AddBibliography", BackColor = Color.LightGray };
                tsi2e.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss1e = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi3e = new ToolStripMenuItem("Add bibliography to this fossil {0}") { Tag = "AddBibliography2Fossil", BackColor = Color.LightGray };
                tsi3e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi4e = new ToolStripMenuItem("Add bibliography to this mineral {0}") { Tag = "AddBibliography2Mineral", BackColor = Color.LightGray };
                tsi4e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5e = new ToolStripMenuItem("Add bibliography to this artefact {0}") { Tag = "AddBibliography2Artefact", BackColor = Color.LightGray };
                tsi5e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6e = new ToolStripMenuItem("Add bibliography to this rock {0}") { Tag = "AddBibliography2Rock", BackColor = Color.LightGray };
                tsi6e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7e = new ToolStripMenuItem("Add bibliography to the site {0}") { Tag = "AddBibliography2Site", BackColor = Color.LightGray };
                tsi7e.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss2e = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripSeparator tss3e = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi8e = new ToolStripMenuItem("Delete selected bibliography(s)") { Tag = "DeleteBibliography", BackColor = Color.LightGray };
                tsi8e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi9e = new ToolStripMenuItem("Export selected bibliography(s) to XLS") { Tag = "ExportBibliography", BackColor = Color.LightGray };
                tsi9e.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi10e = new ToolStripMenuItem("Import bibliography(s) from XLS") { Tag = "ImportBibliography", BackColor = Color.LightGray };
                tsi10e.Click += new EventHandler(menuItem_Click);

                // The delete item, declared before export and import, is added after them and
                // after the third separator, so it shows last.
                ms5.Items.Add(ddb5);
                ddb5.DropDownItems.Add(tsi1e);
                ddb5.DropDownItems.Add(tsi2e);
                ddb5.DropDownItems.Add(tss1e);
                ddb5.DropDownItems.Add(tsi3e);
                ddb5.DropDownItems.Add(tsi4e);
                ddb5.DropDownItems.Add(tsi5e);
                ddb5.DropDownItems.Add(tsi6e);
                ddb5.DropDownItems.Add(tsi7e);
                ddb5.DropDownItems.Add(tss2e);
                ddb5.DropDownItems.Add(tsi9e);
                ddb5.DropDownItems.Add(tsi10e);
                ddb5.DropDownItems.Add(tss3e);
                ddb5.DropDownItems.Add(tsi8e);

                flowLayoutPanelBibliography.Controls.Add(ms5);

                MenuItem cMenu1e = new("Open bibliography") { Tag = "OpenBibliography" };
                cMenu1e.Click += new EventHandler(menuItem_Click);
                // Context texts differ from the strip (for example Add bibliography against Add
                // new bibliography), but the tags match, so both reach menuItem_Click with the
                // same key.
                MenuItem cMenu2e = new("Add bibliography") { Tag = "AddBibliography" };
                cMenu2e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3e = new("Add bibliography to fossil {0}") { Tag = "AddBibliography2Fossil" };
                cMenu3e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4e = new("Add bibliography to mineral {0}") { Tag = "AddBibliography2Mineral" };
                cMenu4e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5e = new("Add bibliography to artefact {0}") { Tag = "AddBibliography2Artefact" };
                cMenu5e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6e = new("Add bibliography to rock {0}") { Tag = "AddBibliography2Rock" };
                cMenu6e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu7e = new("Add bibliography to site {0}") { Tag = "AddBibliography2Site" };
                cMenu7e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu8e = new("Export selected bibliographies to XLSX") { Tag = "ExportBibliography" };
                cMenu8e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu9e = new("Import bibliographies from XLSX") { Tag = "ImportBibliography" };
                cMenu9e.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu10e = new("Delete bibliography") { Tag = "DeleteBibliography" };
                cMenu10e.Click += new EventHandler(menuItem_Click);

                cmBiblio.MenuItems.Add(cMenu1e);
                cmBiblio.MenuItems.Add(cMenu2e);
                cmBiblio.MenuItems.Add(cMenu3e);
                cmBiblio.MenuItems.Add(cMenu4e);
                cmBiblio.MenuItems.Add(cMenu5e);
                cmBiblio.MenuItems.Add(cMenu6e);
                cmBiblio.MenuItems.Add(cMenu7e);
                cmBiblio.MenuItems.Add(cMenu8e);
                cmBiblio.MenuItems.Add(cMenu9e);
                cmBiblio.MenuItems.Add(cMenu10e);

                // As with the site menu, the Tag and Popup handler let contextMenu_Click run
                // before the bibliography menu opens.
                cmBiblio.Tag = "cmBiblio";
                cmBiblio.Popup += new EventHandler(contextMenu_Click);

                olvBibliography.ContextMenu = cmBiblio;

                // ---------------------------------------------------------------

                MenuStrip ms6 = new() { Tag = "MenuGroup", BackColor = Color.GreenYellow };
                // The group strip has no open action; its first item adds a new group.
                ms6.Click += new EventHandler(menuStrip_Click);
                ToolStripDropDownButton ddb6 = new ToolStripDropDownButton(" Select an action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                ToolStripMenuItem tsi1f = new ToolStripMenuItem("Add new group") { Tag = "AddNewGroup", BackColor = Color.LightGray };
                tsi1f.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2f = new ToolStripMenuItem("Rename Group") { Tag = "RenameGroup", BackColor = Color.LightGray };
                tsi2f.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss1f = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi3f = new ToolStripMenuItem("Add selected group(s) to the print queue") { Tag = "PrintGroup", BackColor = Color.LightGray };
                tsi3f.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi4f = new ToolStripMenuItem("Add group to fossil {0}") { Tag = "AddGroup2Fossil", BackColor = Color.LightGray };
                tsi4f.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi5f = new ToolStripMenuItem("Add group to minerall {0}") { Tag = "AddGroup2Mineral", BackColor = Color.LightGray };
                tsi5f.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6f = new ToolStripMenuItem("Add group to artefact {0}") { Tag = "AddGroup2Artefact", BackColor = Color.LightGray };
                tsi6f.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7f = new ToolStripMenuItem("Add group to rock {0}") { Tag = "AddGroup2Rock", BackColor = Color.LightGray };
                tsi7f.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss2f = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi8f = new ToolStripMenuItem("Delete selected group(s)") { Tag = "DeleteGroup", BackColor = Color.LightGray };
                tsi8f.Click += new EventHandler(menuItem_Click);

                // Display order: add and rename, a separator, print and the four add-to-item
                // actions, a separator, then delete.
                ms6.Items.Add(ddb6);
                ddb6.DropDownItems.Add(tsi1f);
                ddb6.DropDownItems.Add(tsi2f);
                ddb6.DropDownItems.Add(tss1f);
                ddb6.DropDownItems.Add(tsi3f);
                ddb6.DropDownItems.Add(tsi4f);
                ddb6.DropDownItems.Add(tsi5f);
                ddb6.DropDownItems.Add(tsi6f);
                ddb6.DropDownItems.Add(tsi7f);
                ddb6.DropDownItems.Add(tss2f);
                ddb6.DropDownItems.Add(tsi8f);

                menuGroupLayoutPanel.Controls.Add(ms6);

                // The group context menu has the same eight actions in the same order, without
                // separators.
                MenuItem cMenu1f = new("Add New Group") { Tag = "AddNewGroup" };
                cMenu1f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2f = new("Rename Group") { Tag = "RenameGroup" };
                cMenu2f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3f = new("Print Group") { Tag = "PrintGroup" };
                cMenu3f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4f = new("Add Group to fossil {0}") { Tag = "AddGroup2Fossil" };
                cMenu4f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5f = new("Add Group to mineral {0}") { Tag = "AddGroup2Mineral" };
                cMenu5f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6f = new("Add Group to artefact {0}") { Tag = "AddGroup2Artefact" };
                cMenu6f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu7f = new("Add Group to rock {0}") { Tag = "AddGroup2Rock" };
                cMenu7f.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu8f = new("Delete Group") { Tag = "DeleteGroup" };
                cMenu8f.Click += new EventHandler(menuItem_Click);

                cmGroups.MenuItems.Add(cMenu1f);
                cmGroups.MenuItems.Add(cMenu2f);
                cmGroups.MenuItems.Add(cMenu3f);
                cmGroups.MenuItems.Add(cMenu4f);
                cmGroups.MenuItems.Add(cMenu5f);
                cmGroups.MenuItems.Add(cMenu6f);
                cmGroups.MenuItems.Add(cMenu7f);
                cmGroups.MenuItems.Add(cMenu8f);

                // The groups menu also gets a Tag and the Popup handler.
                cmGroups.Tag = "cmGroups";
                cmGroups.Popup += new EventHandler(contextMenu_Click);

                olvGroups.ContextMenu = cmGroups;

                // ---------------------------------------------------------------

                MenuStrip ms7 = new() { Tag = "MenuStorage", BackColor = Color.GreenYellow };
                ms7.Click += new EventHandler(menuStrip_Click);
                // The storage button text differs from the other strips and keeps its trailing
                // spaces.
                ToolStripDropDownButton ddb7 = new ToolStripDropDownButton(" Select a storage action...       ") { Tag = "MenuAction", BackColor = Color.GreenYellow };
                // Of the eleven storage strip items, only AddNewRoom starts enabled; nothing in
                // this constructor enables the others, so any change to them happens after the
                // form is built.
                ToolStripMenuItem tsi1g = new ToolStripMenuItem("Add new room") { Tag = "AddNewRoom", BackColor = Color.LightGray, Enabled = true };
                tsi1g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi2g = new ToolStripMenuItem("Add new cabinet") { Tag = "AddNewCabinet", BackColor = Color.LightGray, Enabled = false };
                tsi2g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi3g = new ToolStripMenuItem("Add new drawer") { Tag = "AddNewDrawer", BackColor = Color.LightGray, Enabled = false };
                tsi3g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi4g = new ToolStripMenuItem("Rename") { Tag = "RenameStorage", BackColor = Color.LightGray, Enabled = false };
                tsi4g.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss1g = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi5g = new ToolStripMenuItem("Add selected item(s) to the print queue") { Tag = "PrintStorage", BackColor = Color.LightGray, Enabled = false };
                tsi5g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi6g = new ToolStripMenuItem("Add storage to fossil {0}") { Tag = "AddStorage2Fossil", BackColor = Color.LightGray, Enabled = false };
                tsi6g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi7g = new ToolStripMenuItem("Add storage to mineral {0}") { Tag = "AddStorage2Mineral", BackColor = Color.LightGray, Enabled = false };
                tsi7g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi8g = new ToolStripMenuItem("Add storage to artefact {0}") { Tag = "AddStorage2Artefact", BackColor = Color.LightGray, Enabled = false };
                tsi8g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi9g = new ToolStripMenuItem("Add storage to rock {0}") { Tag = "AddStorage2Rock", BackColor = Color.LightGray, Enabled = false };
                tsi9g.Click += new EventHandler(menuItem_Click);
                ToolStripMenuItem tsi10g = new ToolStripMenuItem("Move storage of selected item(s)") { Tag = "MoveStorage", BackColor = Color.LightGray, Enabled = false };
                tsi10g.Click += new EventHandler(menuItem_Click);
                ToolStripSeparator tss2g = new() { BackColor = Color.LightGray, AutoSize = false, Height = 2 };
                ToolStripMenuItem tsi11g = new ToolStripMenuItem("Delete selected item(s)") { Tag = "DeleteStorage", BackColor = Color.LightGray, Enabled = false };
                tsi11g.Click += new EventHandler(menuItem_Click);

                ms7.Items.Add(ddb7);
                ddb7.DropDownItems.Add(tsi1g);
                ddb7.DropDownItems.Add(tsi2g);
                ddb7.DropDownItems.Add(tsi3g);
                ddb7.DropDownItems.Add(tsi4g);
                ddb7.DropDownItems.Add(tss1g);
                ddb7.DropDownItems.Add(tsi5g);
                ddb7.DropDownItems.Add(tsi6g);
                ddb7.DropDownItems.Add(tsi7g);
                ddb7.DropDownItems.Add(tsi8g);
                ddb7.DropDownItems.Add(tsi9g);
                ddb7.DropDownItems.Add(tss2g);
                // The delete item is added before the move item, so the move item ends the list.
                ddb7.DropDownItems.Add(tsi11g);
                ddb7.DropDownItems.Add(tsi10g);

                menuStorageLayoutPanel1.Controls.Add(ms7);

                // The storage context menu items are created without an Enabled setting, so they
                // start enabled, unlike their strip counterparts.
                MenuItem cMenu1g = new("Add new room") { Tag = "AddNewRoom" };
                cMenu1g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu2g = new("Add new cabinet") { Tag = "AddNewCabinet" };
                cMenu2g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu3g = new("Add new drawer") { Tag = "AddNewDrawer" };
                cMenu3g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu4g = new("Rename") { Tag = "RenameStorage" };
                cMenu4g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu5g = new("Add selected item(s) to the print queue") { Tag = "PrintStorage" };
                cMenu5g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu6g = new("Add storage to fossil {0}") { Tag = "AddStorage2Fossil" };
                cMenu6g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu7g = new("Add storage to mineral {0}") { Tag = "AddStorage2Mineral" };
                cMenu7g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu8g = new("Add storage to artefact {0}") { Tag = "AddStorage2Artefact" };
                cMenu8g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu9g = new("Add storage to rock {0}") { Tag = "AddStorage2Rock" };
                cMenu9g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu10g = new("Move storage of selected item(s)") { Tag = "MoveStorage" };
                cMenu10g.Click += new EventHandler(menuItem_Click);
                MenuItem cMenu11g = new("Delete selected item(s)") { Tag = "DeleteStorage" };
                cMenu11g.Click += new EventHandler(menuItem_Click);

                cmStorage.MenuItems.Add(cMenu1g);
                cmStorage.MenuItems.Add(cMenu2g);
                cmStorage.MenuItems.Add(cMenu3g);
                cmStorage.MenuItems.Add(cMenu4g);
                cmStorage.MenuItems.Add(cMenu5g);
                cmStorage.MenuItems.Add(cMenu6g);
                cmStorage.MenuItems.Add(cMenu7g);
                cmStorage.MenuItems.Add(cMenu8g);
                cmStorage.MenuItems.Add(cMenu9g);
                cmStorage.MenuItems.Add(cMenu10g);
                cmStorage.MenuItems.Add(cMenu11g);

                // The storage menu gets the fourth and last Popup hook, tagged cmStorage.
                cmStorage.Tag = "cmStorage";
                cmStorage.Popup += new EventHandler(contextMenu_Click);

                // This is the last menu; after it the background worker starts, which raises
                // DoWork on a thread-pool thread while the constructor goes on.
                olvStorage.ContextMenu = cmStorage;

                // ---------------------------------------------------------------

                // Launches the background fetch of images to load the biggest ones into cache
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                // When the database does not open, nothing is loaded, no action strips or context
                // menus are built and the background worker is not started; only the log line and
                // splash text record the failure.
                Pub.ConsoleWriteLine("Error opening database", true);
                formSplash.label1.Text = "Error opening database... Please wait...";
                // This message is replaced a few steps later by the licence message, so it stays
                // on screen only briefly.
                formSplash.label1.Refresh();
            }

            // Runs after either branch, repainting the label with whatever text it holds at this
            // point.
            formSplash.label1.Refresh();

            // Licence registration runs whether or not the database opened.
            formSplash.label1.Text = "Setting GDPicture license... Please wait...";
            Pub.ConsoleWriteLine("Setting GDPicture license", true);
            formSplash.label1.Refresh();

            // A single LicenseManager instance registers two keys, one for each edition named in
            // the trailing comments.
            GdPicture9.LicenseManager mylicense = new GdPicture9.LicenseManager();
            mylicense.RegisterKEY("YOUR-GDPICTURE-PRO-LICENSE-KEY");                    // GdPicturePro version
            mylicense.RegisterKEY("YOUR-GDVIEWER-LICENSE-KEY");                         // GdViewer  version

            // Dispose closes the splash and frees it; formSplash is not used after this line. The
            // timer enabled next is a Windows Forms timer, so its first Tick can come only once
            // the message loop runs, after this constructor returns.
            formSplash.Dispose();

            // Start timer to trigger Pub.FormKey
            timerShowFormKey.Enabled = true;
        } // End of FormMain()
    } // End of Class FormMain
} // End of Namespace DaltaBex
