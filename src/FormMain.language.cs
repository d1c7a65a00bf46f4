/*
 * Applies the current interface language to the main window: SetLanguage reads display strings
 * from the shared Pub.lll table by key and writes them into button captions, tab and label texts,
 * list column headers, list messages and list menus. Fixed controls are filled first, in a series
 * of independent try blocks, so a failed lookup stops only the rest of its own block. It then
 * walks each section's action menu strip and that section's context menu, matching items by their
 * Tag string and giving both menus the same key for the same action. Pub.lll must already hold the
 * chosen language when this runs.
 */
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace DaltaBex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Only reads Pub.lll and Pub.Language and overwrites control texts, so calling it again
        /// after the table changes relabels everything it reaches. Blocks run top to bottom: the
        /// try blocks come first, then the menu walks, which have no try around them.
        /// </summary>
        public void SetLanguage()
        {
            // Setting Level 1 language items
            try
            {
                // Each lookup result is turned into text with ToString before assignment. If a
                // lookup or ToString throws, the empty catch below swallows it, the captions
                // already set in this block stay, and every later caption in this block keeps its
                // old text.
                this.myButton1.myText = Pub.lll["main_fossils"].ToString();
                this.myButton2.myText = Pub.lll["main_minerals"].ToString();
                this.myButton3.myText = Pub.lll["main_artefacts"].ToString();
                // Button numbering does not follow assignment order: myButton5 takes the
                // collection-sites key and myButton4 the groups key, so match buttons by key, not
                // by number.
                this.myButton5.myText = Pub.lll["main_coll_sites"].ToString();
                this.myButton4.myText = Pub.lll["main_groups"].ToString();
                this.myButton6.myText = Pub.lll["main_biblio"].ToString();
                this.myButton7.myText = Pub.lll["main_rocks"].ToString();
                this.myButton8.myText = Pub.lll["main_storage"].ToString();
            }
            catch { }
            // Setting Level 1 language items
            try
            {
                // Second independent block: an exception here leaves the eight section buttons
                // above untouched, and anything before the failing line in this block has already
                // been applied.
                this.toolStripDropDownButtonSettings.Text = Pub.lll["main_settings"].ToString();
                // The language button shows Pub.Language as stored, with no table lookup, so it
                // displays the language's own name or code rather than a translated word.
                this.toolStripDropDownButtonLanguage.Text = Pub.Language;
                this.tabPageGeneral.Text = Pub.lll["main_general"].ToString();
                this.tabPageDatabase.Text = Pub.lll["main_database"].ToString();
                // The folders tab is the generically named tabPage14; it still gets its caption
                // from the folders key like the other settings tabs.
                this.tabPage14.Text = Pub.lll["main_folders"].ToString();
                this.tabPageImport.Text = Pub.lll["main_import"].ToString();
                this.labelLanguage.Text = Pub.lll["main_language"].ToString();
                this.labelNameCollection.Text = Pub.lll["main_collection"].ToString();
                this.labelNameEnterer.Text = Pub.lll["main_enterer"].ToString();
                // The unlock-key group box and the label inside it read the same key, so both
                // always show identical text.
                this.groupBoxUnlockKey.Text = Pub.lll["main_key"].ToString();
                this.labelUnlockKey.Text = Pub.lll["main_key"].ToString();
                this.buttonValidate.Text = Pub.lll["main_validate"].ToString();
                // The apply button uses a shared generic key rather than one in the main_ family,
                // so it matches apply buttons that use the same key.
                this.buttonSettingsApply.Text = Pub.lll["generic_apply"].ToString();
                // The two database choices each use a pair of keys: the first of each pair for the
                // radio button and the second for the label of the field that goes with it.
                this.radioButtonFireBird.Text = Pub.lll["main_local1"].ToString();
                this.labelFireBirdName.Text = Pub.lll["main_local2"].ToString();
                // Second database choice, labelled the same way: radio button text from one key,
                // the connection-string label from the paired key.
                this.radioButtonmySQL.Text = Pub.lll["main_mysql1"].ToString();
                this.labelConnectionString.Text = Pub.lll["main_mysql2"].ToString();
                // Folder labels each read their own main_fol_ key; one missing key skips every
                // folder label after it and the rest of this block.
                this.labelFolderTaxonomy.Text = Pub.lll["main_fol_taxo"].ToString();
                this.labelGeologyFolder.Text = Pub.lll["main_fol_geo"].ToString();
                this.labelSitesFolder.Text = Pub.lll["main_fol_sites"].ToString();
                this.labelBibliographyFolder.Text = Pub.lll["main_fol_bib"].ToString();
                this.labelLanguageFolder.Text = Pub.lll["main_fol_lan"].ToString();
                this.labelPrintFolder.Text = Pub.lll["main_fol_print"].ToString();
                this.labelRulersFolder.Text = Pub.lll["main_fol_rulers"].ToString();
                this.labelMineralogyFolder.Text = Pub.lll["main_fol_min"].ToString();
                this.labelRocksFolder.Text = Pub.lll["main_fol_roc"].ToString();
                this.labelTempFolder.Text = Pub.lll["main_fol_temp"].ToString();
                this.labelVersion.Text = Application.ProductName.ToString() + " V" + Application.ProductVersion.ToString();
                // The three generically named labels describe the import sources for the legacy
                // database, site and bibliography data.
                this.label1.Text = Pub.lll["main_old_datab"].ToString();
                this.label2.Text = Pub.lll["main_old_site"].ToString();
                this.label3.Text = Pub.lll["main_old_bib"].ToString();
                // The import button reuses the key that also captions the import tab, so both
                // always read the same.
                this.importOldDB.Text = Pub.lll["main_import"].ToString();
            }
            catch { }
            // Setting olvFossils2 language items
            try
            {
                // Headers are addressed by position, so the key order must match the column order
                // of this list. An index beyond the column count throws, which ends this block and
                // leaves the later headers and menu labels unset.
                this.olvFossils2.Columns[0].Text = Pub.lll["fos_number"].ToString();
                this.olvFossils2.Columns[1].Text = Pub.lll["fos_name"].ToString();
                this.olvFossils2.Columns[2].Text = Pub.lll["fos_age"].ToString();
                this.olvFossils2.Columns[3].Text = Pub.lll["fos_taxo"].ToString();
                // The rating header uses a shared main_ key, so every list with a rating column
                // shows the same word.
                this.olvFossils2.Columns[4].Text = Pub.lll["main_rating"].ToString();
                // The filter group box sits beside the list and uses the shared filter key like
                // the other lists' filter boxes.
                this.groupBoxFilterFossils.Text = Pub.lll["main_filter"].ToString();
                // Text the list draws in place of rows when it holds no items; every list here
                // uses the same key for it.
                this.olvFossils2.EmptyListMsg = Pub.lll["main_empty"].ToString();
                // These MenuLabel properties set the entries of the column-header context menu
                // (columns, grouping, sorting); they are the same keys for every list that sets
                // them.
                this.olvFossils2.MenuLabelColumns = Pub.lll["main_columns"].ToString();
                this.olvFossils2.MenuLabelGroupBy = Pub.lll["main_group_by"].ToString();
                this.olvFossils2.MenuLabelLockGroupingOn = Pub.lll["main_lock_on"].ToString();
                this.olvFossils2.MenuLabelSelectColumns = Pub.lll["main_select_col"].ToString();
                this.olvFossils2.MenuLabelSortAscending = Pub.lll["main_sort_asc"].ToString();
                this.olvFossils2.MenuLabelSortDescending = Pub.lll["main_sort_des"].ToString();
                this.olvFossils2.MenuLabelTurnOffGroups = Pub.lll["main_turn_off"].ToString();
                this.olvFossils2.MenuLabelUnlockGroupingOn = Pub.lll["main_lock_off"].ToString();
                this.olvFossils2.MenuLabelUnsort = Pub.lll["main_unsort"].ToString();
                // Format strings for group headers; the list fills in the group title and item
                // count, so the translated text must keep its placeholders or formatting fails
                // when groups are drawn.
                this.olvFossils2.GroupWithItemCountFormat = Pub.lll["fos_count"].ToString();
                // Used instead of the format above when a group holds exactly one item, so a
                // language can word the singular differently.
                this.olvFossils2.GroupWithItemCountSingularFormat = Pub.lll["fos_count_s"].ToString();
            }
            catch { }
            // Setting olvMinerals language items
            try
            {
                // Mineral headers: positions 0 to 3 are set here, and the rating header sits at
                // position 6.
                this.olvMinerals.Columns[0].Text = Pub.lll["min_number"].ToString();
                this.olvMinerals.Columns[1].Text = Pub.lll["min_mineral"].ToString();
                this.olvMinerals.Columns[2].Text = Pub.lll["min_formula"].ToString();
                this.olvMinerals.Columns[3].Text = Pub.lll["min_crystal"].ToString();
                // Positions 4 and 5 are skipped, so those two headers keep whatever text they
                // already had and take no text from the table.
                this.olvMinerals.Columns[6].Text = Pub.lll["main_rating"].ToString();
                this.groupBoxFilterMinerals.Text = Pub.lll["main_filter"].ToString();
                this.olvMinerals.EmptyListMsg = Pub.lll["main_empty"].ToString();
                this.olvMinerals.MenuLabelColumns = Pub.lll["main_columns"].ToString();
                this.olvMinerals.MenuLabelGroupBy = Pub.lll["main_group_by"].ToString();
                this.olvMinerals.MenuLabelLockGroupingOn = Pub.lll["main_lock_on"].ToString();
                this.olvMinerals.MenuLabelSelectColumns = Pub.lll["main_select_col"].ToString();
                this.olvMinerals.MenuLabelSortAscending = Pub.lll["main_sort_asc"].ToString();
                this.olvMinerals.MenuLabelSortDescending = Pub.lll["main_sort_des"].ToString();
                this.olvMinerals.MenuLabelTurnOffGroups = Pub.lll["main_turn_off"].ToString();
                this.olvMinerals.MenuLabelUnlockGroupingOn = Pub.lll["main_lock_off"].ToString();
                this.olvMinerals.MenuLabelUnsort = Pub.lll["main_unsort"].ToString();
                // Mineral group header formats come from min_ keys; the placeholder rule above
                // applies here as well.
                this.olvMinerals.GroupWithItemCountFormat = Pub.lll["min_count"].ToString();
                this.olvMinerals.GroupWithItemCountSingularFormat = Pub.lll["min_count_s"].ToString();
            }
            catch { }
            // Setting olvArtefact language items
            try
            {
                // Artefact headers fill positions 0 to 5 in order, with rating last at position 5.
                this.olvArtefacts.Columns[0].Text = Pub.lll["art_number"].ToString();
                this.olvArtefacts.Columns[1].Text = Pub.lll["art_type"].ToString();
                this.olvArtefacts.Columns[2].Text = Pub.lll["art_material"].ToString();
                this.olvArtefacts.Columns[3].Text = Pub.lll["art_period"].ToString();
                this.olvArtefacts.Columns[4].Text = Pub.lll["art_culture"].ToString();
                // Same shared rating key as the other lists, at this list's own position.
                this.olvArtefacts.Columns[5].Text = Pub.lll["main_rating"].ToString();
                this.groupBoxFilterArtefacts.Text = Pub.lll["main_filter"].ToString();
                this.olvArtefacts.EmptyListMsg = Pub.lll["main_empty"].ToString();
                this.olvArtefacts.MenuLabelColumns = Pub.lll["main_columns"].ToString();
                this.olvArtefacts.MenuLabelGroupBy = Pub.lll["main_group_by"].ToString();
                this.olvArtefacts.MenuLabelLockGroupingOn = Pub.lll["main_lock_on"].ToString();
                this.olvArtefacts.MenuLabelSelectColumns = Pub.lll["main_select_col"].ToString();
                this.olvArtefacts.MenuLabelSortAscending = Pub.lll["main_sort_asc"].ToString();
                this.olvArtefacts.MenuLabelSortDescending = Pub.lll["main_sort_des"].ToString();
                this.olvArtefacts.MenuLabelTurnOffGroups = Pub.lll["main_turn_off"].ToString();
                this.olvArtefacts.MenuLabelUnlockGroupingOn = Pub.lll["main_lock_off"].ToString();
                this.olvArtefacts.MenuLabelUnsort = Pub.lll["main_unsort"].ToString();
                // Artefact-specific group count formats; singular and plural are separate keys.
                this.olvArtefacts.GroupWithItemCountFormat = Pub.lll["art_count"].ToString();
                this.olvArtefacts.GroupWithItemCountSingularFormat = Pub.lll["art_count_s"].ToString();
            }
            catch { }
            // Setting olvRocks language items
            try
            {
                // The rock list has four headers, with rating at position 3.
                this.olvRocks2.Columns[0].Text = Pub.lll["roc_number"].ToString();
                this.olvRocks2.Columns[1].Text = Pub.lll["roc_name"].ToString();
                this.olvRocks2.Columns[2].Text = Pub.lll["roc_group"].ToString();
                // Rating header for rocks, shared key as elsewhere.
                this.olvRocks2.Columns[3].Text = Pub.lll["main_rating"].ToString();
                this.groupBoxFilterRocks.Text = Pub.lll["main_filter"].ToString();
                this.olvRocks2.EmptyListMsg = Pub.lll["main_empty"].ToString();
                this.olvRocks2.MenuLabelColumns = Pub.lll["main_columns"].ToString();
                this.olvRocks2.MenuLabelGroupBy = Pub.lll["main_group_by"].ToString();
                this.olvRocks2.MenuLabelLockGroupingOn = Pub.lll["main_lock_on"].ToString();
                this.olvRocks2.MenuLabelSelectColumns = Pub.lll["main_select_col"].ToString();
                this.olvRocks2.MenuLabelSortAscending = Pub.lll["main_sort_asc"].ToString();
                this.olvRocks2.MenuLabelSortDescending = Pub.lll["main_sort_des"].ToString();
                this.olvRocks2.MenuLabelTurnOffGroups = Pub.lll["main_turn_off"].ToString();
                this.olvRocks2.MenuLabelUnlockGroupingOn = Pub.lll["main_lock_off"].ToString();
                this.olvRocks2.MenuLabelUnsort = Pub.lll["main_unsort"].ToString();
                // Rock group count formats from roc_ keys.
                this.olvRocks2.GroupWithItemCountFormat = Pub.lll["roc_count"].ToString();
                this.olvRocks2.GroupWithItemCountSingularFormat = Pub.lll["roc_count_s"].ToString();
            }
            catch { }
            // Setting Sites language items
            try
            {
                // The sites list gets only headers and the empty message; its header-menu labels
                // and group formats are not set here and keep their existing values.
                this.olvSites.Columns[0].Text = Pub.lll["site_sites"].ToString();
                this.olvSites.Columns[1].Text = Pub.lll["site_country"].ToString();
                // These two headers use a sites_ prefix while their neighbours use site_; the keys
                // are looked up exactly as written, so the table must contain them under these
                // spellings.
                this.olvSites.Columns[2].Text = Pub.lll["sites_department"].ToString();
                this.olvSites.Columns[3].Text = Pub.lll["sites_visited"].ToString();
                // Last site header: count of items linked to a site, from its own key.
                this.olvSites.Columns[4].Text = Pub.lll["site_item"].ToString();
                this.olvSites.EmptyListMsg = Pub.lll["main_empty"].ToString();
            }
            catch { }
            // Setting Groups language items
            try
            {
                // Groups list: two headers and the empty message only, no menu labels or group
                // formats.
                this.olvGroups.Columns[0].Text = Pub.lll["gro_groups"].ToString();
                this.olvGroups.Columns[1].Text = Pub.lll["gro_item"].ToString();
                // The shared empty-list key again, so all lists show the same empty message.
                this.olvGroups.EmptyListMsg = Pub.lll["main_empty"].ToString();
            }
            catch { }
            // Setting olvBibliography language items
            try
            {
                // Bibliography headers fill positions 0 to 3.
                this.olvBibliography.Columns[0].Text = Pub.lll["bib_id"].ToString();
                this.olvBibliography.Columns[1].Text = Pub.lll["bib_author"].ToString();
                this.olvBibliography.Columns[2].Text = Pub.lll["bib_title"].ToString();
                this.olvBibliography.Columns[3].Text = Pub.lll["bib_keywords"].ToString();
                // The bibliography filter box and header menu use the same shared keys as the
                // fossil, mineral, artefact and rock lists.
                this.groupBoxFilterBibliography.Text = Pub.lll["main_filter"].ToString();
                this.olvBibliography.EmptyListMsg = Pub.lll["main_empty"].ToString();
                this.olvBibliography.MenuLabelColumns = Pub.lll["main_columns"].ToString();
                this.olvBibliography.MenuLabelGroupBy = Pub.lll["main_group_by"].ToString();
                this.olvBibliography.MenuLabelLockGroupingOn = Pub.lll["main_lock_on"].ToString();
                this.olvBibliography.MenuLabelSelectColumns = Pub.lll["main_select_col"].ToString();
                this.olvBibliography.MenuLabelSortAscending = Pub.lll["main_sort_asc"].ToString();
                this.olvBibliography.MenuLabelSortDescending = Pub.lll["main_sort_des"].ToString();
                this.olvBibliography.MenuLabelTurnOffGroups = Pub.lll["main_turn_off"].ToString();
                this.olvBibliography.MenuLabelUnlockGroupingOn = Pub.lll["main_lock_off"].ToString();
                this.olvBibliography.MenuLabelUnsort = Pub.lll["main_unsort"].ToString();
                // Bibliography group count formats from bib_ keys.
                this.olvBibliography.GroupWithItemCountFormat = Pub.lll["bib_count"].ToString();
                this.olvBibliography.GroupWithItemCountSingularFormat = Pub.lll["bib_count_s"].ToString();
            }
            catch { }
            // Setting Storage language items
            try
            {
                // Storage list: two headers and the empty message only.
                this.olvStorage.Columns[0].Text = Pub.lll["sto_storage"].ToString();
                this.olvStorage.Columns[1].Text = Pub.lll["sto_item"].ToString();
                // Last try-protected assignment; everything after this point runs without a catch,
                // so an exception there leaves the method and stops all relabelling that follows.
                this.olvStorage.EmptyListMsg = Pub.lll["main_empty"].ToString();
            }
            catch { }
            // The foreach casts every child of the panel to MenuStrip, so each child must be one;
            // any other control type throws an invalid cast out of SetLanguage.
            foreach (MenuStrip MS in this.menuFossilLayoutPanel.Controls)
            {
                // The strip is picked by its Tag string, compared exactly and case-sensitively.
                // Tag must be non-null on every strip in the panel, since ToString is called on it
                // without a check.
                if (MS.Tag.ToString() == "MenuFossil")
                {
                    // Every item on the strip is cast to a drop-down button and its Tag read
                    // without a null check, so each item must be a tagged drop-down button.
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        // Only the button tagged MenuAction is relabelled; other drop-down buttons
                        // on the strip keep their text.
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            // The action button caption is the shared main_action key in every
                            // section.
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            // Walks the drop-down entries by index; nothing is added or removed
                            // during the walk, so the count stays fixed.
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                // Entries without a Tag, for example separators, are skipped here,
                                // unlike the strip and button levels above, which require a Tag.
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    // The tests are independent ifs rather than else-if; since the
                                    // tag strings differ, at most one matches each entry, and an
                                    // entry with an unknown tag keeps its text.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "OpenFossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["fos_open"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewFossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["fos_add"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteFossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["fos_delete"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddFossil2Site")
                                    {
                                        // Linking a fossil to a site uses a drag_ key rather than
                                        // a fos_ key, so this entry shares wording with the
                                        // drag-and-drop texts under that key.
                                        TSDDB.DropDownItems[x].Text = Pub.lll["drag_fos2site"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ExportFossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["fos_export"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ImportFossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["fos_import"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintFossil")
                                    {
                                        // Last fossil strip action; the context menu below uses
                                        // the same seven tags and keys, so both menus show
                                        // matching text.
                                        TSDDB.DropDownItems[x].Text = Pub.lll["fos_print"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Context-menu items are classic MenuItem objects. Unlike the strip entries, their Tag
            // is read with no null check, so every item in this menu needs a Tag or the method
            // throws here.
            foreach (MenuItem MI in this.cmFossil.MenuItems)
            {
                // Same tag-to-key pairing as the fossil strip above; changing a key in one place
                // without the other makes the two menus disagree.
                if (MI.Tag.ToString() == "OpenFossil")
                {
                    MI.Text = Pub.lll["fos_open"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewFossil")
                {
                    MI.Text = Pub.lll["fos_add"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteFossil")
                {
                    MI.Text = Pub.lll["fos_delete"].ToString();
                }
                // Same drag_ key as the matching strip entry.
                if (MI.Tag.ToString() == "AddFossil2Site")
                {
                    MI.Text = Pub.lll["drag_fos2site"].ToString();
                }
                if (MI.Tag.ToString() == "ExportFossil")
                {
                    MI.Text = Pub.lll["fos_export"].ToString();
                }
                if (MI.Tag.ToString() == "ImportFossil")
                {
                    MI.Text = Pub.lll["fos_import"].ToString();
                }
                if (MI.Tag.ToString() == "PrintFossil")
                {
                    MI.Text = Pub.lll["fos_print"].ToString();
                }
            }
            // Mineral section: same walk as the fossil one, matching a strip tagged MenuMineral
            // and mineral tags mapped to min_ keys.
            foreach (MenuStrip MS in this.menuMineralLayoutPanel.Controls)
            {
                if (MS.Tag.ToString() == "MenuMineral")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "OpenMineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["min_open"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewMineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["min_add"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteMineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["min_delete"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddMineral2Site")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["drag_min2site"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ExportMineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["min_export"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ImportMineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["min_import"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintMineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["min_print"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Mineral context menu: same tags and keys as the mineral strip, and every item must
            // carry a Tag.
            foreach (MenuItem MI in this.cmMinerals.MenuItems)
            {
                if (MI.Tag.ToString() == "OpenMineral")
                {
                    MI.Text = Pub.lll["min_open"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewMineral")
                {
                    MI.Text = Pub.lll["min_add"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteMineral")
                {
                    MI.Text = Pub.lll["min_delete"].ToString();
                }
                if (MI.Tag.ToString() == "AddMineral2Site")
                {
                    // The site-link entry uses the drag_ key for minerals, as on the strip.
                    MI.Text = Pub.lll["drag_min2site"].ToString();
                }
                if (MI.Tag.ToString() == "ExportMineral")
                {
                    MI.Text = Pub.lll["min_export"].ToString();
                }
                if (MI.Tag.ToString() == "ImportMineral")
                {
                    MI.Text = Pub.lll["min_import"].ToString();
                }
                if (MI.Tag.ToString() == "PrintMineral")
                {
                    MI.Text = Pub.lll["min_print"].ToString();
                }
            }
            // Artefact section: strip tagged MenuArtefact, entries mapped to art_ keys plus the
            // drag_ key for linking to a site.
            foreach (MenuStrip MS in this.menuArtefactsLayoutPanel.Controls)
            {
                if (MS.Tag.ToString() == "MenuArtefact")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "OpenArtefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["art_open"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewArtefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["art_add"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteArtefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["art_delete"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddArtefact2Site")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["drag_art2site"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ExportArtefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["art_export"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ImportArtefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["art_import"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintArtefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["art_print"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Artefact context menu, mirroring the artefact strip's seven tags.
            foreach (MenuItem MI in this.cmArtefacts.MenuItems)
            {
                if (MI.Tag.ToString() == "OpenArtefact")
                {
                    MI.Text = Pub.lll["art_open"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewArtefact")
                {
                    MI.Text = Pub.lll["art_add"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteArtefact")
                {
                    MI.Text = Pub.lll["art_delete"].ToString();
                }
                if (MI.Tag.ToString() == "AddArtefact2Site")
                {
                    MI.Text = Pub.lll["drag_art2site"].ToString();
                }
                if (MI.Tag.ToString() == "ExportArtefact")
                {
                    MI.Text = Pub.lll["art_export"].ToString();
                }
                if (MI.Tag.ToString() == "ImportArtefact")
                {
                    MI.Text = Pub.lll["art_import"].ToString();
                }
                if (MI.Tag.ToString() == "PrintArtefact")
                {
                    MI.Text = Pub.lll["art_print"].ToString();
                }
            }
            // Rock section: strip tagged MenuRock, entries mapped to roc_ keys.
            foreach (MenuStrip MS in this.menuRockLayoutPanel.Controls)
            {
                if (MS.Tag.ToString() == "MenuRock")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "OpenRock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["roc_open"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewRock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["roc_add"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteRock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["roc_delete"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddRock2Site")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["drag_roc2site"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ExportRock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["roc_export"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ImportRock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["roc_import"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintRock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["roc_print"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Rock context menu, mirroring the rock strip; each item needs a Tag.
            foreach (MenuItem MI in this.cmRocks.MenuItems)
            {
                if (MI.Tag.ToString() == "OpenRock")
                {
                    MI.Text = Pub.lll["roc_open"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewRock")
                {
                    MI.Text = Pub.lll["roc_add"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteRock")
                {
                    MI.Text = Pub.lll["roc_delete"].ToString();
                }
                if (MI.Tag.ToString() == "AddRock2Site")
                {
                    MI.Text = Pub.lll["drag_roc2site"].ToString();
                }
                if (MI.Tag.ToString() == "ExportRock")
                {
                    MI.Text = Pub.lll["roc_export"].ToString();
                }
                if (MI.Tag.ToString() == "ImportRock")
                {
                    MI.Text = Pub.lll["roc_import"].ToString();
                }
                if (MI.Tag.ToString() == "PrintRock")
                {
                    MI.Text = Pub.lll["roc_print"].ToString();
                }
            }
            // Site section: this strip has more actions than the item sections, with rename, two
            // map entries, linking to each of the four item kinds, export, import and delete.
            foreach (MenuStrip MS in this.menuSitesLayoutPanel.Controls)
            {
                if (MS.Tag.ToString() == "MenuSite")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    // Thirteen independent tag tests follow; the order of the
                                    // tests has no effect because each entry matches at most one
                                    // tag.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "OpenSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_open"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_add"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "RenameSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_rename"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_print"].ToString();
                                    }
                                    // The two map entries read separate keys, one per map service.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "GoogleMapSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_googlemap"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "BingMapSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_bingmap"].ToString();
                                    }
                                    // The AddSite2 entries link a site to a fossil, mineral,
                                    // artefact or rock, each with its own site_add_ key.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddSite2Fossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_add_fos"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddSite2Mineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_add_min"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddSite2Artefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_add_art"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddSite2Rock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_add_roc"].ToString();
                                    }
                                    // Export, import and delete for sites follow the linking
                                    // entries; delete is tested last here and in the context menu.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ExportSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_export"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ImportSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_import"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteSite")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["site_delete"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Site context menu with the same thirteen tags and keys as the site strip.
            foreach (MenuItem MI in this.cmSites.MenuItems)
            {
                if (MI.Tag.ToString() == "OpenSite")
                {
                    MI.Text = Pub.lll["site_open"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewSite")
                {
                    MI.Text = Pub.lll["site_add"].ToString();
                }
                if (MI.Tag.ToString() == "RenameSite")
                {
                    MI.Text = Pub.lll["site_rename"].ToString();
                }
                if (MI.Tag.ToString() == "PrintSite")
                {
                    MI.Text = Pub.lll["site_print"].ToString();
                }
                // Map entries as on the strip.
                if (MI.Tag.ToString() == "GoogleMapSite")
                {
                    MI.Text = Pub.lll["site_googlemap"].ToString();
                }
                if (MI.Tag.ToString() == "BingMapSite")
                {
                    MI.Text = Pub.lll["site_bingmap"].ToString();
                }
                if (MI.Tag.ToString() == "AddSite2Fossil")
                {
                    MI.Text = Pub.lll["site_add_fos"].ToString();
                }
                if (MI.Tag.ToString() == "AddSite2Mineral")
                {
                    MI.Text = Pub.lll["site_add_min"].ToString();
                }
                if (MI.Tag.ToString() == "AddSite2Artefact")
                {
                    MI.Text = Pub.lll["site_add_art"].ToString();
                }
                if (MI.Tag.ToString() == "AddSite2Rock")
                {
                    MI.Text = Pub.lll["site_add_roc"].ToString();
                }
                if (MI.Tag.ToString() == "ExportSite")
                {
                    MI.Text = Pub.lll["site_export"].ToString();
                }
                if (MI.Tag.ToString() == "ImportSite")
                {
                    MI.Text = Pub.lll["site_import"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteSite")
                {
                    MI.Text = Pub.lll["site_delete"].ToString();
                }
            }
            // Group section: there is no open, export or import entry; the tags cover add, rename,
            // print, linking to the four item kinds and delete.
            foreach (MenuStrip MS in this.menuGroupLayoutPanel.Controls)
            {
                if (MS.Tag.ToString() == "MenuGroup")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    // Eight tests; entries with other tags keep their text.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewGroup")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_add"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "RenameGroup")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_rename"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintGroup")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_print"].ToString();
                                    }
                                    // AddGroup2 entries link a group to each item kind via
                                    // gro_add_ keys.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddGroup2Fossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_add_fos"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddGroup2Mineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_add_min"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddGroup2Artefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_add_art"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddGroup2Rock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_add_roc"].ToString();
                                    }
                                    // Delete for groups, tested last as in the context menu.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteGroup")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["gro_delete"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Group context menu, same eight tags as the group strip; every item needs a Tag.
            foreach (MenuItem MI in this.cmGroups.MenuItems)
            {
                if (MI.Tag.ToString() == "AddNewGroup")
                {
                    MI.Text = Pub.lll["gro_add"].ToString();
                }
                if (MI.Tag.ToString() == "RenameGroup")
                {
                    MI.Text = Pub.lll["gro_rename"].ToString();
                }
                if (MI.Tag.ToString() == "PrintGroup")
                {
                    MI.Text = Pub.lll["gro_print"].ToString();
                }
                if (MI.Tag.ToString() == "AddGroup2Fossil")
                {
                    MI.Text = Pub.lll["gro_add_fos"].ToString();
                }
                if (MI.Tag.ToString() == "AddGroup2Mineral")
                {
                    MI.Text = Pub.lll["gro_add_min"].ToString();
                }
                if (MI.Tag.ToString() == "AddGroup2Artefact")
                {
                    MI.Text = Pub.lll["gro_add_art"].ToString();
                }
                if (MI.Tag.ToString() == "AddGroup2Rock")
                {
                    MI.Text = Pub.lll["gro_add_roc"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteGroup")
                {
                    MI.Text = Pub.lll["gro_delete"].ToString();
                }
            }
            // Bibliography menus sit in flowLayoutPanelBibliography rather than a panel named like
            // the others; the same rules apply: every child must be a tagged MenuStrip.
            foreach (MenuStrip MS in this.flowLayoutPanelBibliography.Controls)
            {
                if (MS.Tag.ToString() == "MenuBibliography")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "OpenBibliography")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_open"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddBibliography")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_add"].ToString();
                                    }
                                    // Bibliography can be linked to fossils, minerals, artefacts,
                                    // sites and rocks, each with its own bib_add_ key; sites are
                                    // included here, unlike the group and storage sections.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddBibliography2Fossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_add_fos"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddBibliography2Mineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_add_min"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddBibliography2Artefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_add_art"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddBibliography2Site")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_add_site"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddBibliography2Rock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_add_roc"].ToString();
                                    }
                                    // Export, import and delete follow the linking entries.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ExportBibliography")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_export"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "ImportBibliography")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_import"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteBibliography")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["bib_delete"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Bibliography context menu with the same ten tags and keys as the strip.
            foreach (MenuItem MI in this.cmBiblio.MenuItems)
            {
                if (MI.Tag.ToString() == "OpenBibliography")
                {
                    MI.Text = Pub.lll["bib_open"].ToString();
                }
                if (MI.Tag.ToString() == "AddBibliography")
                {
                    MI.Text = Pub.lll["bib_add"].ToString();
                }
                if (MI.Tag.ToString() == "AddBibliography2Fossil")
                {
                    MI.Text = Pub.lll["bib_add_fos"].ToString();
                }
                if (MI.Tag.ToString() == "AddBibliography2Mineral")
                {
                    MI.Text = Pub.lll["bib_add_min"].ToString();
                }
                if (MI.Tag.ToString() == "AddBibliography2Artefact")
                {
                    MI.Text = Pub.lll["bib_add_art"].ToString();
                }
                if (MI.Tag.ToString() == "AddBibliography2Site")
                {
                    MI.Text = Pub.lll["bib_add_site"].ToString();
                }
                if (MI.Tag.ToString() == "AddBibliography2Rock")
                {
                    MI.Text = Pub.lll["bib_add_roc"].ToString();
                }
                if (MI.Tag.ToString() == "ExportBibliography")
                {
                    MI.Text = Pub.lll["bib_export"].ToString();
                }
                if (MI.Tag.ToString() == "ImportBibliography")
                {
                    MI.Text = Pub.lll["bib_import"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteBibliography")
                {
                    MI.Text = Pub.lll["bib_delete"].ToString();
                }
            }
            // Storage section: the strip is matched by the MenuStorage tag inside
            // menuStorageLayoutPanel1.
            foreach (MenuStrip MS in this.menuStorageLayoutPanel1.Controls)
            {
                if (MS.Tag.ToString() == "MenuStorage")
                {
                    foreach (ToolStripDropDownButton TSDDB in MS.Items)
                    {
                        if (TSDDB.Tag.ToString() == "MenuAction")
                        {
                            TSDDB.Text = Pub.lll["main_action"].ToString();
                            for (int x = 0; x < TSDDB.DropDownItems.Count; x++)
                            {
                                if (TSDDB.DropDownItems[x].Tag != null)
                                {
                                    // Storage has three separate add entries, one each for room,
                                    // cabinet and drawer, each with its own key.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewRoom")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_room"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewCabinet")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_cab"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddNewDrawer")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_drawer"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "RenameStorage")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_rename"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "PrintStorage")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_print"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddStorage2Fossil")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_fos"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddStorage2Mineral")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_min"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddStorage2Artefact")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_art"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "AddStorage2Rock")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_add_roc"].ToString();
                                    }
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "DeleteStorage")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_delete"].ToString();
                                    }
                                    // Move is the last storage test; at most one tag matches each
                                    // entry.
                                    if (TSDDB.DropDownItems[x].Tag.ToString() == "MoveStorage")
                                    {
                                        TSDDB.DropDownItems[x].Text = Pub.lll["sto_move"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Storage context menu with the same eleven tags and keys as the storage strip; every
            // item must carry a Tag.
            foreach (MenuItem MI in this.cmStorage.MenuItems)
            {
                if (MI.Tag.ToString() == "AddNewRoom")
                {
                    MI.Text = Pub.lll["sto_add_room"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewCabinet")
                {
                    MI.Text = Pub.lll["sto_add_cab"].ToString();
                }
                if (MI.Tag.ToString() == "AddNewDrawer")
                {
                    MI.Text = Pub.lll["sto_add_drawer"].ToString();
                }
                if (MI.Tag.ToString() == "RenameStorage")
                {
                    MI.Text = Pub.lll["sto_rename"].ToString();
                }
                if (MI.Tag.ToString() == "PrintStorage")
                {
                    MI.Text = Pub.lll["sto_print"].ToString();
                }
                if (MI.Tag.ToString() == "AddStorage2Fossil")
                {
                    MI.Text = Pub.lll["sto_add_fos"].ToString();
                }
                if (MI.Tag.ToString() == "AddStorage2Mineral")
                {
                    MI.Text = Pub.lll["sto_add_min"].ToString();
                }
                if (MI.Tag.ToString() == "AddStorage2Artefact")
                {
                    MI.Text = Pub.lll["sto_add_art"].ToString();
                }
                if (MI.Tag.ToString() == "AddStorage2Rock")
                {
                    MI.Text = Pub.lll["sto_add_roc"].ToString();
                }
                if (MI.Tag.ToString() == "DeleteStorage")
                {
                    MI.Text = Pub.lll["sto_delete"].ToString();
                }
                // Final assignment; when this loop ends without an exception every targeted menu
                // item has been relabelled.
                if (MI.Tag.ToString() == "MoveStorage")
                {
                    MI.Text = Pub.lll["sto_move"].ToString();
                }
            }
        }

        // Multilingual End
    }
}
