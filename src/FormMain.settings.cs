/*
 * Drives the main form's navigation buttons, the settings tab and the list interactions. Each of
 * the eight side buttons marks itself red, resets the other seven to white, switches tabControl1
 * to its page and shows that list's item count in the status bar. The folder browse buttons
 * round-trip paths through an <AppPath> token. Apply copies the settings controls into the static
 * Pub fields and saves them, and when the database type or location changed it rebinds the lists
 * by calling the DB methods in a fixed read-then-bind order. The filter, selection and
 * double-click handlers share pictureBoxMain and toolStripStatusLabel3 for image previews and
 * status text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using BrightIdeasSoftware;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Data.Odbc;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using MySqlConnector;

namespace DaltaBex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Button handlers share one pattern: all eight buttons are repainted because any of them
        /// may have been the red one before, so only the clicked button ends up red. The button
        /// number does not always match the tab number: button 4 opens tabPage6 and button 5 opens
        /// tabPage5. The msg argument is not read.
        /// </summary>
        private void myButton1_myClick(string msg)
        {  
            myButton1.myForeGround = Color.Red;
            myButton2.myForeGround = Color.White;
            myButton3.myForeGround=Color.White;
            myButton4.myForeGround=Color.White;
            myButton5.myForeGround = Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            tabControl1.SelectedTab = tabPage2;
			// The count is read from olvFossils2.Items, so it counts rows currently shown, which
			// is fewer than the loaded objects while a text filter is active.
			toolStripStatusLabel3.Text = string.Format("Fossils : {0}", olvFossils2.Items.Count);
        }
        
        private void myButton2_myClick(string msg)
        {
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround = Color.Red;
            myButton3.myForeGround=Color.White;
            myButton4.myForeGround=Color.White;
            myButton5.myForeGround = Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            tabControl1.SelectedTab=tabPage3;
			toolStripStatusLabel3.Text = string.Format("Minerals : {0}", olvMinerals.Items.Count);
        }
        
        private void myButton3_myClick(string msg)
        {
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround = Color.White;
            myButton3.myForeGround = Color.Red;
            myButton4.myForeGround = Color.White;
            myButton5.myForeGround = Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            tabControl1.SelectedTab=tabPage4;
			toolStripStatusLabel3.Text = string.Format("Artefacts : {0}", olvArtefacts.Items.Count);
        }

        private void myButton5_myClick(string msg)
        {
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround = Color.White;
            myButton3.myForeGround =Color.White;
            myButton4.myForeGround =Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            myButton5.myForeGround = Color.Red;
            // Button 5 sets itself red after clearing the others. Since each button is assigned
            // exactly once, the final colours are the same as in the other handlers.
            tabControl1.SelectedTab=tabPage5;
			toolStripStatusLabel3.Text = string.Format("Collecting sites : {0}", olvSites.Items.Count);
        }

        private void myButton4_myClick(string msg)
        {
            myButton1.myForeGround =  Color.White;
            myButton2.myForeGround =  Color.White;
            myButton3.myForeGround =  Color.White;
            myButton4.myForeGround =  Color.Red;
            myButton5.myForeGround =  Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            // Groups live on tabPage6, reached from button 4, while collecting sites are on
            // tabPage5.
            tabControl1.SelectedTab=tabPage6;
			toolStripStatusLabel3.Text = string.Format("Groups : {0}", olvGroups.Items.Count);
        }

        private void myButton6_myClick(string msg)
        {
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround =  Color.White;
            myButton3.myForeGround =  Color.White;
            myButton4.myForeGround =  Color.White;
            myButton5.myForeGround =  Color.White;
            myButton6.myForeGround =  Color.Red;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            tabControl1.SelectedTab=tabPage7;
			toolStripStatusLabel3.Text = string.Format("Bibliography : {0}", olvBibliography.Items.Count);

        }
        private void myButton7_myClick(string msg)
        {
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround =  Color.White;
            myButton3.myForeGround =  Color.White;
            myButton4.myForeGround =  Color.White;
            myButton5.myForeGround =  Color.White;
            myButton6.myForeGround =  Color.White;
            myButton7.myForeGround =  Color.Red;
            myButton8.myForeGround = Color.White;
            // Rocks use tabPage9 and storage (button 8) uses tabPage8, so the button and page
            // numbers cross here as well.
            tabControl1.SelectedTab = tabPage9;
            toolStripStatusLabel3.Text = string.Format("Rocks : {0}", olvRocks2.Items.Count);

        }

        private void myButton8_myClick(string msg)
        {
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround = Color.White;
            myButton3.myForeGround = Color.White;
            myButton4.myForeGround = Color.White;
            myButton5.myForeGround = Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.Red;
            tabControl1.SelectedTab = tabPage8;
			toolStripStatusLabel3.Text = string.Format("Storage : {0}", olvStorage.Items.Count);
        }

        /// <summary>
        /// All browse handlers follow one pattern. The stored text may hold the &lt;AppPath&gt;
        /// token, which is expanded to the executable's folder before the dialog opens. On OK, the
        /// executable folder is put back as the token. Example: with the program in C:\App and
        /// stored text "&lt;AppPath&gt;\Geology", the dialog starts at C:\App\Geology; choosing
        /// C:\App\Geology2 stores "&lt;AppPath&gt;\Geology2".
        /// </summary>
        private void buttonBrowseGeology_Click(object sender, EventArgs e)
        {
            // Expansion uses a case-insensitive regex, so "<apppath>" is also expanded. The token
            // has no regex metacharacters, so it is matched literally.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxGeologyFolder.Text.ToString(), "<AppPath>",
                    Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Geology folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The reverse step uses string.Replace, which matches case-sensitively. A chosen
                // path whose casing differs from Application.StartupPath is stored as an absolute
                // path. A path outside the program folder is always stored unchanged.
                textBoxGeologyFolder.Text = folderBrowserDialog1.SelectedPath.
                    Replace(Application.StartupPath.ToString(), "<AppPath>");
            }
        }

        private void buttonBrowseMineralogy_Click(object sender, EventArgs e)
        {
            // Same expand, browse and collapse steps as the geology browser, for the mineralogy
            // folder text box.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxMineralogyFolder.Text.ToString(), "<AppPath>",
                    Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Mineralogy folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxMineralogyFolder.Text = folderBrowserDialog1.SelectedPath.
                    Replace(Application.StartupPath.ToString(), "<AppPath>");
            }
        }

        private void buttonBrowseSites_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the sites folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxSitesFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Sites folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxSitesFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(), "<AppPath>");
            }
        }

        private void buttonBrowseLanguage_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the language folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxLanguageFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Language folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxLanguageFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(),  "<AppPath>");
            }

        }

        private void buttonBrowsePrint_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the print folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxPrintFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Print folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxPrintFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(), "<AppPath>");
            }

        }

        private void buttonBrowseRulers_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the rulers folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxRulersFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
            folderBrowserDialog1.Description = "Rulers folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxRulersFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(), "<AppPath>");
            }

        }

        private void buttonBrowseTemp_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the temporary folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxTempFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Temporary folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxTempFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(), "<AppPath>");
            }

        }

        private void buttonBrowseTaxonomy_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the taxonomy folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxTaxonomyFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Taxonomy folder";
			
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxTaxonomyFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(), "<AppPath>");
            }
        }

        private void buttonBrowseBibliography_Click(object sender, EventArgs e)
        {
            // Same <AppPath> handling, applied to the bibliography folder.
            folderBrowserDialog1.SelectedPath = Regex.Replace(textBoxBibliographyFolder.Text.ToString(), "<AppPath>",
                   Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
			folderBrowserDialog1.Description = "Bibliography folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxBibliographyFolder.Text = folderBrowserDialog1.SelectedPath.
                   Replace(Application.StartupPath.ToString(), "<AppPath>");
            }
        }

        /// <summary>
        /// The language is applied first, so SetLanguage relabels the form before anything else
        /// changes. All folder and text settings are copied unconditionally. Only the database
        /// type, the FireBird location and the MySQL connection string are compared with their old
        /// values, because only a change to them triggers the full reload.
        /// </summary>
        private void buttonSettingsApply_Click(object sender, EventArgs e)
        {
            Pub.Language = comboBoxLanguage.Text.ToString();
            Pub.ReadLanguageFile(Pub.Language);
            SetLanguage();

            // Folder values are stored exactly as typed, including any <AppPath> token. Expansion
            // is left to whatever reads these Pub fields.
            Pub.LanguageFolder = textBoxLanguageFolder.Text.ToString();
            Pub.BibliographyFolder = textBoxBibliographyFolder.Text.ToString();
            Pub.TaxonomyFolder = textBoxTaxonomyFolder.Text.ToString();
            Pub.GeologyFolder = textBoxGeologyFolder.Text.ToString();
            Pub.RockFolder = textBoxRockFolder.Text.ToString();
            Pub.MineralogyFolder = textBoxMineralogyFolder.Text.ToString();
            Pub.SitesFolder = textBoxSitesFolder.Text.ToString();
            Pub.PrintFolder = textBoxPrintFolder.Text.ToString();
            Pub.RulersFolder = textBoxRulersFolder.Text.ToString();
            Pub.TempFolder = textBoxTempFolder.Text.ToString();
            Pub.NameEnterer = textBoxNameEnterer.Text.ToString();
            Pub.NameCollection = textBoxNameCollection.Text.ToString();
            Pub.PaleonticaAddress = textBoxPaleonticaAddress.Text.ToString();
            Pub.PaleonticaDomain = textBoxPaleonticaDomain.Text.ToString();
            Pub.PaleonticaApiLogin = textBoxPaleonticaApiLogin.Text.ToString();
            Pub.PaleonticaApiAdd =  textBoxPaleonticaApiAdd.Text.ToString();
            Pub.PaleonticaApiGetPeriod = textBoxPaleonticaApiGetPeriod.Text.ToString();
            Pub.PaleonticaApiLocation = textBoxPaleonticaApiLocation.Text.ToString();
            Pub.PaleonticaApiPutFile = textBoxPaleonticaApiPutFile.Text.ToString();
            Pub.PaleonticaApiTaxonomy = textBoxPaleonticaApiTaxonomy.Text.ToString();
            

            // Any of four conditions sets this flag: switching to FireBird, switching to mySQL,
            // editing the FireBird location, or editing the MySQL connection string. Editing the
            // location of the database type that is not selected also sets it.
            bool databaseChanged = false;
            
            // The non-short-circuit & evaluates both sides, which is harmless here because both
            // operands are plain reads with no side effects.
            if (radioButtonFireBird.Checked & Pub.DataBase_Type != "FireBird")
            {
                databaseChanged = true;
                Pub.DataBase_Type = "FireBird";
            }
            if (Pub.FireBirdLocation != textBoxFireBirdLocation.Text.ToString())
            {
                databaseChanged = true;
                Pub.FireBirdLocation = textBoxFireBirdLocation.Text.ToString();
                
            }

            
            if (radioButtonmySQL.Checked & Pub.DataBase_Type != "mySQL")
            {
                databaseChanged = true;
                Pub.DataBase_Type = "mySQL";
            }
            if (Pub.mySQLConnectionString != textBoxmySQLConnectionString.Text.ToString())
            {
                databaseChanged = true;
                Pub.mySQLConnectionString = textBoxmySQLConnectionString.Text.ToString();
             
            }
            

            // MinimalSize is kept as the string "True" or "False" rather than a bool, so readers
            // of Pub.MinimalSize must compare text.
            if(checkBoxMinimalSize.Checked)
            {
                Pub.MinimalSize= "True";
            }
            else
            {
                Pub.MinimalSize = "False";
            }
            // The configuration is written before any reconnect attempt, so the new settings are
            // saved even if the reload below fails or no list data can be read.
            Pub.WriteConfiguration();


            if (databaseChanged)
            {
                // first test if a database is connectable
                Application.UseWaitCursor = true;
                // The reload runs only when DB.openDB() returns true; otherwise the lists keep
                // their previous bindings.
                bool found = false;
                if (DB.openDB())
                {
                    found = true;
                }

                if(found)
                    {
                        // Every data-bound list is detached before the new data is read. olvRocks2
                        // is not cleared here and is later refilled with SetObjects.
                        olvFossils2.DataSource = null;
                        olvArtefacts.DataSource = null;
                        olvMinerals.DataSource = null;
                        olvSites.DataSource = null;
                        olvGroups.DataSource = null;
                        olvStorage.DataSource = null;
                        olvBibliography.DataSource = null;
                        // Each stage sets the label text and then calls Refresh. The whole reload
                        // runs on the UI thread without returning to the message loop, so without
                        // Refresh the label would not repaint until the end.
                        SplashLabel.Visible = true;
                        SplashLabel.Text = "Database successfully opened... Please wait...";
                        SplashLabel.Refresh();
                        SplashLabel.Text = "Checking / Updating database... Please wait...";
                        SplashLabel.Refresh();
                        // DB.createDB() runs before any populate call, so every list is read after
                        // this step has completed.
                        DB.createDB();

                        SplashLabel.Text = "Reading fossils... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateFossilList();
                        SplashLabel.Text = "Populating fossil list... Please wait...";
                        SplashLabel.Refresh();
                        // Plain object lists (fossils, artefacts, minerals, rocks) are filled with
                        // SetObjects from Pub collections that the matching populate call has just
                        // filled.
                        olvFossils2.SetObjects(Pub.olvFossils);
                        
                    SplashLabel.Text = "Reading artefacts... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateArtefactList();
                        SplashLabel.Text = "Populating artefacts list... Please wait...";
                        SplashLabel.Refresh();
                        olvArtefacts.SetObjects(Pub.olvArtefacts);
                        
                        SplashLabel.Text = "Reading minerals... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateMineralList();
                        SplashLabel.Text = "Populating mineral list... Please wait...";
                        SplashLabel.Refresh();
                        olvMinerals.SetObjects(Pub.olvMinerals);


                    SplashLabel.Text = "Reading rocks... Please wait...";
                    SplashLabel.Refresh();
                    DB.populateRockList();
                    SplashLabel.Text = "Populating rock list... Please wait...";
                    SplashLabel.Refresh();
                    olvRocks2.SetObjects(Pub.olvRocks);

                    SplashLabel.Text = "Reading collecting sites... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateSitesList();
                        SplashLabel.Text = "Populating collecting site list... Please wait...";
                        SplashLabel.Refresh();
                        // SiteImageGetter runs before the tree is bound. The tree keys follow:
                        // each row's ParentId points to another row's Id_Site, and rows whose
                        // ParentId is 0 (or "0" when keys are strings) are the roots. Key columns
                        // are hidden from view.
                        SiteImageGetter();
                        olvSites.KeyAspectName = "Id_Site";
                        olvSites.ParentKeyAspectName = "ParentId";
                        olvSites.RootKeyValue = 0;
                        olvSites.RootKeyValueString = "0";
                        olvSites.ShowKeyColumns = false;
                        // Pub.SetDTables is called again before each tree or table binding, after
                        // the matching populate call, so each DataTable is rebuilt from the list
                        // just read before the view binds to it.
                        Pub.SetDTables();
                        olvSites.DataSource = Pub.DS_Sites.Tables["DT_Sites"];

                        SplashLabel.Text = "Reading groups... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateGroupList();
                        SplashLabel.Text = "Populating groups list... Please wait...";
                        SplashLabel.Refresh();
                        // The groups tree uses the same key scheme as sites, with Id_Group as the
                        // key and 0 as the root parent.
                        GroupImageGetter();
                        olvGroups.KeyAspectName = "Id_Group";
                        olvGroups.ParentKeyAspectName = "ParentId";
                        olvGroups.RootKeyValue = 0;
                        olvGroups.RootKeyValueString = "0";
                        olvGroups.ShowKeyColumns = false;
                        Pub.SetDTables();
                        olvGroups.DataSource = Pub.DS_Groups.Tables["DT_Groups"];

                        SplashLabel.Text = "Reading storage... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateStorageList();
                        SplashLabel.Text = "Populating storage list... Please wait...";
                        SplashLabel.Refresh();
                        // The storage tree uses the same key scheme with Id_Storage, and ExpandAll
                        // opens every level once the data is bound.
                        StorageImageGetter();
                        olvStorage.KeyAspectName = "Id_Storage";
                        olvStorage.ParentKeyAspectName = "ParentId";
                        olvStorage.RootKeyValue = 0;
                        olvStorage.RootKeyValueString = "0";
                        olvStorage.ShowKeyColumns = false;
                        Pub.SetDTables();
                        olvStorage.DataSource = Pub.DS_Storage.Tables["DT_Storage"];
                        olvStorage.ExpandAll();

                        SplashLabel.Text = "Reading bibliography... Please wait...";
                        SplashLabel.Refresh();
                        DB.populateBibliographyList();
                        SplashLabel.Text = "Populating bibliography list... Please wait...";
                        SplashLabel.Refresh();
                        Pub.SetDTables();
                        // The bibliography is bound as a flat table, without key or parent
                        // settings.
                        olvBibliography.DataSource = Pub.DS_Bibliography.Tables["DT_Bibliography"];

                        SplashLabel.Visible = false;
                    }
                    // DB.closeDB() is reached whether or not openDB succeeded, and the wait cursor
                    // is turned off afterwards in both cases.
                    DB.closeDB();
                Application.UseWaitCursor = false;
            }
        }

        private void myButton4_Load(object sender, EventArgs e)
        {

        }

        private void textBoxFilterFossils_TextChanged(object sender, EventArgs e)
        {
            // Both filter text boxes route to Filter on every keystroke, so the list is refiltered
            // as the user types.
            Filter(olvFossils2, textBoxFilterFossils.Text);
        }
        private void textBoxfilterRocks_TextChanged(object sender, EventArgs e)
        {
            Filter(olvRocks2, textBoxfilterRocks.Text);
        }

        private void labelDeleteFilterRock_Click(object sender, EventArgs e)
        {
            // Clearing the text raises textBoxfilterRocks_TextChanged, which calls Filter with an
            // empty string and removes the rock filter and its highlighting.
            textBoxfilterRocks.Text = "";
        }

        /// <summary>
        /// With a null or empty txt the filter stays null: the highlight renderer and the
        /// additional filter are both removed, and every row shows again. Otherwise a
        /// contains-match filter is built for the list.
        /// </summary>
        private void Filter(DataListView olv, string txt)
        {
            TextMatchFilter filter = null;
            if (!String.IsNullOrEmpty(txt))
            {
                filter = TextMatchFilter.Contains(olv, txt);
            }

            // Setup a default renderer to draw the filter matches
            if (filter == null)
                olv.DefaultRenderer = null;
            else
                olv.DefaultRenderer = new HighlightTextRenderer(filter);

            // Column 0 may have its own renderer, which would override the default renderer. If
            // that renderer is a HighlightTextRenderer, it gets the same filter so the first
            // column highlights matches too.
            HighlightTextRenderer highlightingRenderer = olv.GetColumn(0).Renderer as HighlightTextRenderer;
            if (highlightingRenderer != null)
            {
                highlightingRenderer.Filter = filter;
            }

            // Also pass the filter to the ObjectListView so it can 
            // draw group headers with highlighted text
            olv.AdditionalFilter = filter;

            // The status compares all model objects with the visible rows. For example, 200 loaded
            // fossils filtered by "amm" down to 12 rows gives "Filtered 200 items down to 12
            // items". If Objects is not an IList, only "No items filtered" is shown.
            if (olv.Objects is IList aList)
            {
                toolStripStatusLabel3.Text = String.Format("Filtered {0} items down to {1} items",aList.Count,olv.Items.Count);
            }
            else
                toolStripStatusLabel3.Text = "No items filtered";
        }

        private void browseOldDB_Click(object sender, EventArgs e)
        {
            // The dialog is preset to a fixed default file and restricted to .fdb files. The sites
            // and bibliography browsers below also require file names starting with "site" and
            // "bib" respectively.
            openFileDialog1.FileName = "c:\\users\\public\\zaltalix_70\\zaltalix.fdb";
            openFileDialog1.Filter = "Zaltalix files|*.fdb";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxImportOldDB.Text = openFileDialog1.FileName;
            }
        }

        private void browseOldSites_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "c:\\users\\public\\zaltalix_70\\Sites.fdb";
            openFileDialog1.Filter = "Zaltalix sites file|site*.fdb";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxImportOldSites.Text = openFileDialog1.FileName;
            }
        }

        private void browseOldBibliography_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "c:\\users\\public\\zaltalix_70\\bibliography.fdb";
            openFileDialog1.Filter = "Zaltalix bibliography file|bib*.fdb";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxImportOldBibliography.Text = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Import needs all three paths to be non-blank after trimming. Otherwise it warns and
        /// returns before any list is touched.
        /// </summary>
        private void importOldDB_Click(object sender, EventArgs e)
        {
            if (textBoxImportOldDB.Text.Trim() == "" ||
                textBoxImportOldSites.Text.Trim() == "" ||
                textBoxImportOldBibliography.Text.Trim() == "")
            {
                MessageBox.Show("ZaltaLix : Error" + Environment.NewLine + "Fill in the names of all the OLD zaltalix databases and try again.",
                    "ZaltaLix", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            // The bound lists are detached before the import so none of them stays bound to data
            // the import replaces.
            if (olvFossils2.DataSource != null)
            {
                olvFossils2.DataSource = null;
            }
            if (olvSites.DataSource != null)
            {
                olvSites.DataSource = null;
            }
            if (olvBibliography.DataSource != null)
            {
                olvBibliography.DataSource = null;
            }
            if (olvGroups.DataSource != null)
            {
                olvGroups.DataSource = null;
            }
            
            DB.importOldDB(textBoxImportOldDB.Text, textBoxImportOldSites.Text, textBoxImportOldBibliography.Text);
            // Read the lists again from the filled database, then bind the unbound ones again.
            DB.populateFossilList();
            // Of the lists refilled after the import, only fossils are reattached here. Sites,
            // groups, storage and bibliography only have their data reread and their tables
            // rebuilt by Pub.SetDTables.
            olvFossils2.SetObjects(Pub.olvFossils);
            DB.populateSitesList();
            DB.populateGroupList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            Pub.SetDTables();
        }

        private void labelImportOldDatabase_Click(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {
            
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {

        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {

        }

        private void olvFossils2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string aNumberSelected;

            // ObjectListView returns null from SelectedObject unless exactly one row is selected.
            // In that case the status shows how many rows are selected, for example "Selected 3 of
            // 120 items", and the preview is hidden.
            olvFossil s = (olvFossil)olvFossils2.SelectedObject;
            if (s == null)
            {
                aNumberSelected = olvFossils2.SelectedIndices.Count.ToString();
                pictureBoxMain.Visible = false;
                pictureBoxMain.Image = null;
            }
            else
            {
                aNumberSelected = s.DTNumber.ToString();
                // The fossil's number is turned into a database id. Values of 0 or below are
                // treated as not found, and the preview is hidden.
                long aId = DB.get_ID_From_INumber(aNumberSelected);
                if (aId > 0)
                {
                    try
                    {
                        // The last selected id and number are stored in Pub before the image is
                        // read, so they are updated even when the image load fails.
                        Pub.Last_Fossil_Id = aId.ToString();
                        Pub.Last_Fossil_Number = aNumberSelected;
                        // ReadFirstImage is called with the fossil id and true. Any exception from
                        // reading or decoding the bytes lands in the catch, which hides the
                        // preview instead of failing the selection.
                        byte[] bytes = TTImage.ReadFirstImage(aId, true);
                        // The stream is left open because Image.FromStream needs its source stream
                        // for as long as the image is in use.
                        MemoryStream ms = new MemoryStream(bytes);
                        pictureBoxMain.Image = System.Drawing.Image.FromStream(ms);
                        toolTipMain.SetToolTip(pictureBoxMain, aNumberSelected);
                        if (pictureBoxMain.Visible == false)
                        {
                            pictureBoxMain.Visible = true;
                        }
                    }
                    catch
                    {
                        pictureBoxMain.Visible = false;
                        pictureBoxMain.Image = null;
                    }
                }
                else
                {
                    pictureBoxMain.Visible = false;
                    toolTipMain.SetToolTip(pictureBoxMain, "");

                }
            }

                toolStripStatusLabel3.Text = string.Format("Selected {0} of {1} items",aNumberSelected, olvFossils2.Items.Count);
        }

        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {

            // The settings drop-down clears the red mark from all eight buttons and blanks the
            // count, since the folders page matches none of the lists.
            myButton1.myForeGround = Color.White;
            myButton2.myForeGround = Color.White;
            myButton3.myForeGround = Color.White;
            myButton4.myForeGround = Color.White;
            myButton5.myForeGround = Color.White;
            myButton6.myForeGround = Color.White;
            myButton7.myForeGround = Color.White;
            myButton8.myForeGround = Color.White;
            tabControl1.SelectedTab = tabPageFolders;
            toolStripStatusLabel3.Text = "";
        }

        private void olvFossils2_DoubleClick(object sender, EventArgs e)
        {
            // The cast assumes the sender is an ObjectListView whose rows are olvFossil objects. A
            // null selection, from none or several selected rows, does nothing.
            olvFossil anOLVFossil = (olvFossil)((ObjectListView)sender).SelectedObject;
            if (anOLVFossil != null)
            {
                   
						long aId = DB.get_ID_From_INumber(anOLVFossil.DTNumber.ToString());
						if (aId > 0)
						{
							// Only one fossil window is kept. The first open form tagged
							// "FormFossil" is reused: open images are closed, its
							// AccessibleDescription is set to the new id, and it is activated. The
							// loop stops at that first match.
							FormCollection fc = Application.OpenForms;
							bool isOpen = false;
							foreach (Form frm in fc)
							{
								if (frm.Tag != null)
								{
									if (frm.Tag.ToString() == "FormFossil")
									{
										isOpen = true;
										Pub.CloseAllImages();
										frm.AccessibleDescription = aId.ToString();
										frm.Activate();
										break;
									}

								}
							}

							if (!isOpen)
							{
								// A new window is tagged "FormFossil" so later double-clicks find
								// and reuse it, and it receives the id through
								// AccessibleDescription.
								var fSpecimen = new FormFossil
								{
									Tag = "FormFossil",
									AccessibleDescription = aId.ToString()
								};
								fSpecimen.Show();
								fSpecimen.Activate();
							}
						}
           }
        }

        private void myButton2_Load_1(object sender, EventArgs e)
        {

        }

        private void olvGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            string aNumberSelected;

            // Group rows are DataRowView objects from the bound DT_Groups table. As with fossils,
            // null means zero or several rows are selected, and the count is shown instead.
            DataRowView s = (DataRowView)olvGroups.SelectedObject;
            if (s == null)
            {
                aNumberSelected = olvGroups.SelectedIndices.Count.ToString();
                pictureBoxMain.Visible = false;
                pictureBoxMain.Image = null;
                toolTipMain.SetToolTip(pictureBoxMain, "");
            }
            else
            {
                pictureBoxMain.Visible = false;
                // Id_Group is split on ':'. A first part of "Group" marks a group node, for
                // example "Group:12" giving ["Group","12"], and only its name is shown with the
                // preview kept hidden. Without a colon the whole value is s1[0].
                String[] s1 = s["Id_Group"].ToString().Split(':');

                if (s1[0] == "Group")
                {
                    aNumberSelected = s["olvColumnGroupName"].ToString();
                }
                else
                {
                    // For non-group rows, the group-name column is used as the specimen number for
                    // the id lookup, and that specimen's first image is shown in the same way as
                    // for a fossil selection.
                    aNumberSelected = s["olvColumnGroupName"].ToString();
                    long aId = DB.get_ID_From_INumber(aNumberSelected);
                    if (aId > 0)
                    
                    {
                        try
                        {
                            byte[] bytes = TTImage.ReadFirstImage(aId, true);
                            MemoryStream ms = new MemoryStream(bytes);
                            pictureBoxMain.Image = System.Drawing.Image.FromStream(ms);
                            toolTipMain.SetToolTip(pictureBoxMain, aNumberSelected);
                            if (pictureBoxMain.Visible == false)
                            {
                                pictureBoxMain.Visible = true;
                            }
                        }
                        catch
                        {
                            pictureBoxMain.Visible = false;
                            pictureBoxMain.Image = null;
                        }
                    }
                }
            }

            toolStripStatusLabel3.Text = string.Format("Selected {0} of {1} items", aNumberSelected, olvGroups.Items.Count);
        }
    }
}
