/*
 * Recomputes which menu items are enabled, and their captions, each time one of the main form's
 * menu strips is clicked. The strip's Tag string picks a section: fossils, minerals, artefacts,
 * rocks, sites, groups, bibliography or storage. Each section first puts every item of that strip
 * into a default state through Pub.DisableEnableMenuStrip, then enables items from what is
 * selected in the matching list on this form and from which record forms are open in
 * Application.OpenForms. The site, group, bibliography and storage sections also rebuild shared
 * selection state in Pub (SelectedSites, SelectedGroups, SelectedBibliographies, SelectedStorage,
 * ItemsToMove, CabinetToMove, DrawerToMove), so those values hold whatever was selected at the
 * last click on that strip.
 */
using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormMain : Form
    {
        // To handle enabling/disabling MenuStrip buttons.
        private void menuStrip_Click(object sender, EventArgs e)
        {
            // The open forms are read later to enable the "add to the open record" items, with the
            // open form's title put into the caption.
            var f = Application.OpenForms;
            // The counts of selected record rows (fossil, mineral, artefact, rock) and of
            // selected site or group rows. The site and group cases both use them.
            short recordCount;
            short siteOrGroupCount;
            MenuStrip me;
            // The handler has to be wired only to MenuStrip controls, because any other sender
            // makes this cast throw InvalidCastException.
            me = (MenuStrip)sender;

            // Each strip wired here needs a non-null Tag: a null Tag throws on ToString. A tag
            // that matches no case falls through the switch, and nothing changes.
            string menu = me.Tag.ToString();
            switch (menu)
            {
                // Every fossil item is first reset to its default, so no enabled state or caption
                // from an earlier click carries over. Only adding and importing stay on when
                // nothing is selected.
                case "MenuFossil":
                    { 
                        // Top-level.
                        Pub.DisableEnableMenuStrip(me, "OpenFossil", false);
                        Pub.DisableEnableMenuStrip(me, "AddNewFossil", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteFossil", false);
                        Pub.DisableEnableMenuStrip(me, "PrintFossil", false);
                        Pub.DisableEnableMenuStrip(me, "AddFossil2Site", false);
                        Pub.DisableEnableMenuStrip(me, "ExportFossil", false);
                        Pub.DisableEnableMenuStrip(me, "ImportFossil", true);
                        // Opening needs exactly one fossil row. A multi-selection leaves Open
                        // disabled but still allows Delete, Print and Export below.
                        if (olvFossils2.SelectedObjects.Count == 1)
                        {
                            Pub.DisableEnableMenuStrip(me, "OpenFossil", true);
                        }

                        // Any fossil selection enables the bulk actions. The add-to-site item also
                        // needs exactly one row selected in the site list.
                        if (olvFossils2.SelectedObjects.Count > 0)
                        {
                            Pub.DisableEnableMenuStrip(me, "DeleteFossil", true);
                            Pub.DisableEnableMenuStrip(me, "PrintFossil", true);
                            Pub.DisableEnableMenuStrip(me, "ExportFossil", true);
                            // The site list holds record rows as well as site rows, so one
                            // selected row is not enough by itself. The loop below checks that it
                            // really is a site.
                            if (olvSites.SelectedObjects.Count == 1)
                            {
                                // Check if site is selected.
                                string siteTitle = "";
                                // With a single selected row this loop runs once. Column 0 is
                                // tested before column 1, so if both start with "Site:" the title
                                // from column 1 wins.
                                foreach (System.Data.DataRowView r in olvSites.SelectedObjects)
                                {
                                    if (r[0].ToString().StartsWith("Site:"))
                                    {
                                        // Split(':')[1] keeps the text between the first and the
                                        // second colon. For example, "Site:North Pit" gives "North
                                        // Pit", while "Site:A:B" gives only "A".
                                        siteTitle = r[0].ToString().Split(':')[1];
                                    }

                                    if (r[1].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[1].ToString().Split(':')[1];
                                    }
                                }

                                // siteTitle stays empty when the selected row is a record row
                                // rather than a site, and then AddFossil2Site stays disabled.
                                if (siteTitle != "")
                                {
                                    TTSite si = new TTSite();
                                    // The site is loaded by its title so that its SName can go
                                    // into the caption, not the raw title text from the list.
                                    DB.ReadSite(siteTitle, si);
                                    // The localized format string for this item is looked up in
                                    // Pub.lll and filled with the site name. The fourth argument
                                    // sets the item's caption while it is enabled.
                                    Pub.DisableEnableMenuStrip(me, "AddFossil2Site", true, String.Format(Pub.lll["drag_fos2site"].ToString(), si.SName));
                                }
                            }
                        }
                    }

                    break;
                // Same pattern as the fossil case, driven by olvMinerals and the drag_min2site
                // caption. Open needs one row, and the bulk actions need at least one.
                case "MenuMineral":
                    {
                        // Top-level.
                        Pub.DisableEnableMenuStrip(me, "OpenMineral", false);
                        Pub.DisableEnableMenuStrip(me, "AddNewMineral", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteMineral", false);
                        Pub.DisableEnableMenuStrip(me, "PrintMineral", false);
                        Pub.DisableEnableMenuStrip(me, "AddMineral2Site", false);
                        Pub.DisableEnableMenuStrip(me, "ExportMineral", false);
                        Pub.DisableEnableMenuStrip(me, "ImportMineral", true);
                        if (olvMinerals.SelectedObjects.Count == 1)
                        {
                            Pub.DisableEnableMenuStrip(me, "OpenMineral", true);
                        }

                        if (olvMinerals.SelectedObjects.Count > 0)
                        {
                            Pub.DisableEnableMenuStrip(me, "DeleteMineral", true);
                            Pub.DisableEnableMenuStrip(me, "PrintMineral", true);
                            Pub.DisableEnableMenuStrip(me, "ExportMineral", true);
                            // The add-to-site item is enabled only when one site-list row is
                            // selected and its column 0 or 1 carries the "Site:" prefix, as in the
                            // fossil case.
                            if (olvSites.SelectedObjects.Count == 1)
                            {
                                // Check if site is selected.
                                string siteTitle = "";
                                foreach (System.Data.DataRowView r in olvSites.SelectedObjects)
                                {
                                    if (r[0].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[0].ToString().Split(':')[1];
                                    }

                                    if (r[1].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[1].ToString().Split(':')[1];
                                    }
                                }

                                if (siteTitle != "")
                                {
                                    TTSite si = new TTSite();
                                    // ReadSite fills si in place, and only si.SName is read
                                    // afterwards, for the caption.
                                    DB.ReadSite(siteTitle, si);
                                    
                                    Pub.DisableEnableMenuStrip(me, "AddMineral2Site", true, String.Format(Pub.lll["drag_min2site"].ToString(), si.SName));
                                }
                            }
                        }
                    }
                    break;
                // Same pattern as the fossil case, driven by olvArtefacts and the drag_art2site
                // caption.
                case "MenuArtefact":
                    {
                        // Top-level.
                        Pub.DisableEnableMenuStrip(me, "OpenArtefact", false);
                        Pub.DisableEnableMenuStrip(me, "AddNewArtefact", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteArtefact", false);
                        Pub.DisableEnableMenuStrip(me, "PrintArtefact", false);
                        Pub.DisableEnableMenuStrip(me, "AddArtefact2Site", false);
                        Pub.DisableEnableMenuStrip(me, "ExportArtefact", false);
                        Pub.DisableEnableMenuStrip(me, "ImportArtefact", true);
                        if (olvArtefacts.SelectedObjects.Count == 1)
                        {
                            Pub.DisableEnableMenuStrip(me, "OpenArtefact", true);
                        }

                        if (olvArtefacts.SelectedObjects.Count > 0)
                        {
                            Pub.DisableEnableMenuStrip(me, "DeleteArtefact", true);
                            Pub.DisableEnableMenuStrip(me, "PrintArtefact", true);
                            Pub.DisableEnableMenuStrip(me, "ExportArtefact", true);
                            // Adding artefacts to a site needs the same single "Site:" row in the
                            // site list as the other record kinds.
                            if (olvSites.SelectedObjects.Count == 1)
                            {
                                // Check if site is selected.
                                string siteTitle = "";
                                foreach (System.Data.DataRowView r in olvSites.SelectedObjects)
                                {
                                    if (r[0].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[0].ToString().Split(':')[1];
                                    }

                                    if (r[1].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[1].ToString().Split(':')[1];
                                    }
                                }

                                if (siteTitle != "")
                                {
                                    TTSite si = new TTSite();
                                    DB.ReadSite(siteTitle, si);
                                    Pub.DisableEnableMenuStrip(me, "AddArtefact2Site", true, String.Format(Pub.lll["drag_art2site"].ToString(), si.SName));
                                }
                            }
                        }
                    }
                    
                    break;
                // Same pattern as the fossil case, driven by olvRocks2 and the drag_roc2site
                // caption.
                case "MenuRock":
                    {
                        // Top-level.
                        Pub.DisableEnableMenuStrip(me, "OpenRock", false);
                        Pub.DisableEnableMenuStrip(me, "AddNewRock", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteRock", false);
                        Pub.DisableEnableMenuStrip(me, "PrintRock", false);
                        Pub.DisableEnableMenuStrip(me, "AddRock2Site", false);
                        Pub.DisableEnableMenuStrip(me, "ExportRock", false);
                        Pub.DisableEnableMenuStrip(me, "ImportRock", true);
                        if (olvRocks2.SelectedObjects.Count == 1)
                        {
                            Pub.DisableEnableMenuStrip(me, "OpenRock", true);
                        }

                        if (olvRocks2.SelectedObjects.Count > 0)
                        {
                            Pub.DisableEnableMenuStrip(me, "DeleteRock", true);
                            Pub.DisableEnableMenuStrip(me, "PrintRock", true);
                            Pub.DisableEnableMenuStrip(me, "ExportRock", true);
                            // Adding rocks to a site likewise needs the single selected site-list
                            // row to be a site row.
                            if (olvSites.SelectedObjects.Count == 1)
                            {
                                // Check if site is selected.
                                string siteTitle = "";
                                foreach (System.Data.DataRowView r in olvSites.SelectedObjects)
                                {
                                    if (r[0].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[0].ToString().Split(':')[1];
                                    }

                                    if (r[1].ToString().StartsWith("Site:"))
                                    {
                                        siteTitle = r[1].ToString().Split(':')[1];
                                    }
                                }

                                if (siteTitle != "")
                                {
                                    TTSite si = new TTSite();
                                    DB.ReadSite(siteTitle, si);
                                    Pub.DisableEnableMenuStrip(me, "AddRock2Site", true, String.Format(Pub.lll["drag_roc2site"].ToString(), si.SName));
                                }
                            }
                        }
                    }
                    
                    break;
                // Site section. The site list mixes site rows with record rows under them, so the
                // selection is counted by kind before any item is enabled.
                case "MenuSite":
                    // Top-level.
                    Pub.DisableEnableMenuStrip(me, "OpenSite", false);
                    Pub.DisableEnableMenuStrip(me, "AddNewSite", true);
                    Pub.DisableEnableMenuStrip(me, "RenameSite", false);
                    Pub.DisableEnableMenuStrip(me, "PrintSite", false);
                    Pub.DisableEnableMenuStrip(me, "GoogleMapSite", false);
                    Pub.DisableEnableMenuStrip(me, "BingMapSite", false);
                    Pub.DisableEnableMenuStrip(me, "ExportSite", false);
                    Pub.DisableEnableMenuStrip(me, "ImportSite", true);

                    Pub.DisableEnableMenuStrip(me, "AddSite2Fossil", false);
                    Pub.DisableEnableMenuStrip(me, "AddSite2Mineral", false);
                    Pub.DisableEnableMenuStrip(me, "AddSite2Artefact", false);
                    Pub.DisableEnableMenuStrip(me, "AddSite2Rock", false);
                    Pub.DisableEnableMenuStrip(me, "DeleteSite", false);
                    // SelectedSites is rebuilt from scratch on each click of this strip. It stores
                    // the whole column-0 text, "Site:" prefix included, for every selected site
                    // row.
                    Pub.SelectedSites.Clear();
                    recordCount = 0;
                    siteOrGroupCount = 0;
                    // The site list mixes site rows and record rows, told apart by the prefix of
                    // column 0. A row whose prefix matches none of the five is counted in neither
                    // count.
                    foreach (System.Data.DataRowView r in olvSites.SelectedObjects)
                    {
                        // The five prefix tests are independent, but a string can start with only
                        // one of these prefixes, so each row adds at most one to one of the
                        // counts.
                        if (r[0].ToString().StartsWith("Site:"))
                        {
                            // Multi-select.
                            Pub.SelectedSites.Add(r[0].ToString());
                            siteOrGroupCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Fossil:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Mineral:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Artefact:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Rock:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }
                    }

                    // Map, export and the other whole-site actions need at least one real site
                    // row. Selecting only record rows never enables them.
                    if (siteOrGroupCount > 0)
                    {
                        Pub.DisableEnableMenuStrip(me, "PrintSite", true);
                        Pub.DisableEnableMenuStrip(me, "GoogleMapSite", true);
                        Pub.DisableEnableMenuStrip(me, "BingMapSite", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteSite", true);
                        Pub.DisableEnableMenuStrip(me, "ExportSite", true);
                    }

                    // Record rows alone enable printing, and deleting, which detaches them from
                    // their site (Pub.DeleteSite).
                    if (recordCount > 0)
                    {
                        Pub.DisableEnableMenuStrip(me, "PrintSite", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteSite", true);
                    }

                    // Open and Rename need exactly one site row, and record rows in the same
                    // selection don't block them. For example, one site plus two fossil rows gives
                    // siteOrGroupCount 1 and recordCount 2, so Open, Rename, Print, Delete, both
                    // maps and Export are all enabled.
                    if (siteOrGroupCount == 1)
                    {
                        Pub.DisableEnableMenuStrip(me, "OpenSite", true);
                        Pub.DisableEnableMenuStrip(me, "RenameSite", true);
                        // Each open form is matched by its Tag string. If two forms with the same
                        // tag are open, both make the call, and the title of the later one in
                        // OpenForms is the one passed last.
                        foreach (Form fr in f)
                        {
                            if (fr.Tag != null)
                            {
                                if (fr.Tag.ToString() == "FormFossil")
                                {
                                    // Fossils is active.
                                    Pub.DisableEnableMenuStrip(me, "AddSite2Fossil", true, String.Format(Pub.lll["site_add_fos"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormMineral")
                                {
                                    // Minerals is active.
                                    Pub.DisableEnableMenuStrip(me, "AddSite2Mineral", true, String.Format(Pub.lll["site_add_min"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormArtefact")
                                {
                                    // Artefact is active.
                                    Pub.DisableEnableMenuStrip(me, "AddSite2Artefact", true, String.Format(Pub.lll["site_add_art"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormRock")
                                {
                                    // Rocks is active.
                                    Pub.DisableEnableMenuStrip(me, "AddSite2Rock", true, String.Format(Pub.lll["site_add_roc"].ToString(), fr.Text));
                                }
                            }
                        }
                    }

                    break;
                // Group section. It has no Open item, and a group is counted by the "Group:"
                // prefix in column 0 of olvGroups rows only.
                case "MenuGroup":
                    // Top-level.
                    Pub.DisableEnableMenuStrip(me, "AddNewGroup", true);
                    Pub.DisableEnableMenuStrip(me, "RenameGroup", false);
                    Pub.DisableEnableMenuStrip(me, "PrintGroup", false);
                    Pub.DisableEnableMenuStrip(me, "ExportGroup", false);
                    Pub.DisableEnableMenuStrip(me, "ImportGroup", true);

                    Pub.DisableEnableMenuStrip(me, "AddGroup2Fossil", false);
                    Pub.DisableEnableMenuStrip(me, "AddGroup2Mineral", false);
                    Pub.DisableEnableMenuStrip(me, "AddGroup2Artefact", false);
                    Pub.DisableEnableMenuStrip(me, "AddGroup2Rock", false);
                    Pub.DisableEnableMenuStrip(me, "DeleteGroup", false);
                    // SelectedGroups is cleared and refilled with the full "Group:..." text of
                    // every selected group row.
                    Pub.SelectedGroups.Clear();
                    recordCount = 0;
                    siteOrGroupCount = 0;
                    foreach (System.Data.DataRowView r in olvGroups.SelectedObjects)
                    {
                        if (r[0].ToString().StartsWith("Group:"))
                        {
                            // Multi-select.
                            Pub.SelectedGroups.Add(r[0].ToString());
                            siteOrGroupCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Fossil:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Mineral:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Artefact:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }

                        if (r[0].ToString().StartsWith("Rock:"))
                        {
                            // Multi-select.
                            recordCount += 1;
                        }
                    }

                    // Renaming needs exactly one group row. Any record rows selected with it are
                    // ignored for this test.
                    if (siteOrGroupCount == 1)
                    {
                        Pub.DisableEnableMenuStrip(me, "RenameGroup", true);
                    }

                    // Unlike the site case, the add-to-open-record items here need only at least
                    // one group row, not exactly one. So several groups can be added to the open
                    // fossil, mineral, artefact or rock form at once.
                    if (siteOrGroupCount > 0)
                    {
                        Pub.DisableEnableMenuStrip(me, "PrintGroup", true);
                        Pub.DisableEnableMenuStrip(me, "ExportGroup", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteGroup", true);
                        foreach (Form fr in f)
                        {
                            if (fr.Tag != null)
                            {
                                if (fr.Tag.ToString() == "FormFossil")
                                {
                                    // Fossils is active.
                                    Pub.DisableEnableMenuStrip(me, "AddGroup2Fossil", true, String.Format(Pub.lll["gro_add_fos"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormMineral")
                                {
                                    // Minerals is active.
                                    Pub.DisableEnableMenuStrip(me, "AddGroup2Mineral", true, String.Format(Pub.lll["gro_add_min"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormArtefact")
                                {
                                    // Artefact is active.
                                    Pub.DisableEnableMenuStrip(me, "AddGroup2Artefact", true, String.Format(Pub.lll["gro_add_art"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormRock")
                                {
                                    // Rocks is active.
                                    Pub.DisableEnableMenuStrip(me, "AddGroup2Rock", true, String.Format(Pub.lll["gro_add_roc"].ToString(), fr.Text));
                                }
                            }
                        }
                    }

                    // Record rows alone enable Export here as well as Print and Delete, which the
                    // site case doesn't do for record rows.
                    if (recordCount > 0)
                    {
                        Pub.DisableEnableMenuStrip(me, "PrintGroup", true);
                        Pub.DisableEnableMenuStrip(me, "ExportGroup", true);
                        Pub.DisableEnableMenuStrip(me, "DeleteGroup", true);
                    }

                    break;
                // Bibliography section. Rows are not filtered by prefix: every selected row
                // counts.
                case "MenuBibliography":
                    // Top-level.
                    Pub.DisableEnableMenuStrip(me, "OpenBibliography", false);
                    Pub.DisableEnableMenuStrip(me, "AddBibliography", true);
                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Fossil", false);
                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Mineral", false);
                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Artefact", false);
                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Site", false);
                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Rock", false);
                    Pub.DisableEnableMenuStrip(me, "DeleteBibliography", false);
                    Pub.DisableEnableMenuStrip(me, "ExportBibliography", false);
                    Pub.DisableEnableMenuStrip(me, "ImportBibliography", true);
                    Pub.SelectedBibliographies.Clear();
                    // Opening needs exactly one selected bibliography entry.
                    if (olvBibliography.SelectedObjects.Count == 1)
                    {
                        Pub.DisableEnableMenuStrip(me, "OpenBibliography", true);
                    }

                    if (olvBibliography.SelectedObjects.Count > 0)
                    {
                        // The list is cleared again before refilling, so it holds exactly the
                        // column-0 values of the current selection, one entry per selected row.
                        Pub.SelectedBibliographies.Clear();
                        foreach (System.Data.DataRowView r in olvBibliography.SelectedObjects)
                        {
                            // Multi-select.
                            Pub.SelectedBibliographies.Add(r[0].ToString());
                        }

                        Pub.DisableEnableMenuStrip(me, "DeleteBibliography", true);
                        Pub.DisableEnableMenuStrip(me, "ExportBibliography", true);
                        // Besides the four record forms, an open site form can also receive the
                        // selected entries. Its item is enabled with that form's title in the
                        // caption.
                        foreach (Form fr in f)
                        {
                            if (fr.Tag != null)
                            {
                                if (fr.Tag.ToString() == "FormFossil")
                                {
                                    // Fossils is active.
                                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Fossil", true, String.Format(Pub.lll["bib_add_fos"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormMineral")
                                {
                                    // Minerals is active.
                                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Mineral", true, String.Format(Pub.lll["bib_add_min"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormArtefact")
                                {
                                    // Artefact is active.
                                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Artefact", true, String.Format(Pub.lll["bib_add_art"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormRock")
                                {
                                    // Rocks is active.
                                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Rock", true, String.Format(Pub.lll["bib_add_roc"].ToString(), fr.Text));
                                }

                                if (fr.Tag.ToString() == "FormSite")
                                {
                                    // Sites is active.
                                    Pub.DisableEnableMenuStrip(me, "AddBibliography2Site", true, String.Format(Pub.lll["bib_add_site"].ToString(), fr.Text));
                                }
                            }
                        }
                    }

                    break;
                // Storage section. The selection decides both which items are enabled and the move
                // state kept in Pub (CabinetToMove, DrawerToMove, ItemsToMove), which is reset
                // here and refilled by the loop below.
                case "MenuStorage":
                    // Top-level.
                    Pub.DisableEnableMenuStrip(me, "AddNewRoom", true);
                    Pub.DisableEnableMenuStrip(me, "AddNewCabinet", false);
                    Pub.DisableEnableMenuStrip(me, "AddNewDrawer", false);
                    Pub.DisableEnableMenuStrip(me, "RenameStorage", false);
                    Pub.DisableEnableMenuStrip(me, "DeleteStorage", false);
                    Pub.DisableEnableMenuStrip(me, "MoveStorage", false);
                    Pub.DisableEnableMenuStrip(me, "PrintStorage", false);
                    Pub.DisableEnableMenuStrip(me, "ExportStorage", false);
                    Pub.DisableEnableMenuStrip(me, "ImportStorage", true);

                    Pub.DisableEnableMenuStrip(me, "AddStorage2Fossil", false);
                    Pub.DisableEnableMenuStrip(me, "AddStorage2Mineral", false);
                    Pub.DisableEnableMenuStrip(me, "AddStorage2Artefact", false);
                    Pub.DisableEnableMenuStrip(me, "AddStorage2Rock", false);
                    Pub.CabinetToMove = "";
                    Pub.DrawerToMove = "";
                    Pub.ItemsToMove.Clear();
                    Pub.SelectedStorage.Clear();
                    // With no selection, only AddNewRoom and ImportStorage stay enabled, and all
                    // move state stays empty.
                    if (olvStorage.SelectedObjects.Count > 0)
                    {
                        // n counts the selected rows, and the four flags record which kinds
                        // appeared. The branches below act only on a single storage row or on
                        // items alone.
                        int n = 0;
                        bool bRoom = false;
                        bool bCab = false;
                        bool bDra = false;
                        bool bItem = false;
                        foreach (System.Data.DataRowView r in olvStorage.SelectedObjects)
                        {
                            n += 1;
                            // Rows whose column 0 starts with "Storage:" are storage nodes, and
                            // they go into SelectedStorage. Any other row is treated as a stored
                            // item.
                            if (r[0].ToString().StartsWith("Storage:"))
                            {
                                Pub.SelectedStorage.Add(r[0].ToString());
                                // A parent value of "0" in column 1 marks a node with no parent,
                                // which is taken as a room.
                                if (r[1].ToString() == "0")
                                {
                                    bRoom = true;
                                }
                                else
                                {
                                    // Any other column-1 value is the parent reference. It is
                                    // compared below with column 0 of the other rows.
                                    string pid = r[1].ToString();

                                    // Check if a Drawer.
                                    bDra = true;
                                    // The node is provisionally taken as a drawer, and
                                    // DrawerToMove is set to it. The scan below may reclassify it
                                    // as a cabinet.
                                    Pub.DrawerToMove = r[0].ToString();
                                    // The scan covers all rows in the list, not just the selected
                                    // ones, because the parent usually isn't selected. If the
                                    // parent row is itself a room (its column 1 is "0"), the node
                                    // is a cabinet. Otherwise it stays a drawer.
                                    foreach (System.Data.DataRowView r2 in olvStorage.Objects)
                                    {
                                        if (r2[0].ToString() == pid.ToString() && r2[1].ToString() == "0")
                                        {
                                            bCab = true;
                                            Pub.CabinetToMove = r[0].ToString();
                                            bDra = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bItem = true;
                                // For items, column 2 is what goes into ItemsToMove, not the
                                // column-0 text used for storage nodes.
                                Pub.ItemsToMove.Add(r[2].ToString());
                            }
                        }

                        // Exactly one room is selected. Cabinets can be added under it but not
                        // drawers, and a room cannot be moved.
                        if (bRoom && n == 1)
                        {
                            // A single room has nothing to move, so all move state is emptied.
                            Pub.ItemsToMove.Clear();
                            Pub.CabinetToMove = "";
                            Pub.DrawerToMove = "";
                            Pub.DisableEnableMenuStrip(me, "AddNewRoom", true);
                            Pub.DisableEnableMenuStrip(me, "AddNewCabinet", true);
                            Pub.DisableEnableMenuStrip(me, "AddNewDrawer", false);
                            Pub.DisableEnableMenuStrip(me, "RenameStorage", true);
                            Pub.DisableEnableMenuStrip(me, "DeleteStorage", true);
                            Pub.DisableEnableMenuStrip(me, "MoveStorage", false);
                            Pub.DisableEnableMenuStrip(me, "PrintStorage", true);
                            Pub.DisableEnableMenuStrip(me, "ExportStorage", true);
                            foreach (Form fr in f)
                            {
                                if (fr.Tag != null)
                                {
                                    if (fr.Tag.ToString() == "FormFossil")
                                    {
                                        // Fossils is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Fossil", true, String.Format(Pub.lll["sto_add_fos"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormMineral")
                                    {
                                        // Minerals is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Mineral", true, String.Format(Pub.lll["sto_add_min"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormArtefact")
                                    {
                                        // Artefact is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Artefact", true, String.Format(Pub.lll["sto_add_art"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormRock")
                                    {
                                        // Rocks is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Rock", true, String.Format(Pub.lll["sto_add_roc"].ToString(), fr.Text));
                                    }
                                }
                            }
                        }

                        // Exactly one cabinet is selected. DrawerToMove is cleared here because
                        // the loop set it before the parent scan reclassified this node as a
                        // cabinet.
                        if (bCab && n == 1)
                        {
                            Pub.ItemsToMove.Clear();
                            Pub.DrawerToMove = "";
                            Pub.DisableEnableMenuStrip(me, "AddNewRoom", true);
                            Pub.DisableEnableMenuStrip(me, "AddNewCabinet", true);
                            // A cabinet allows new drawers under it, and it can be moved, unlike a
                            // room.
                            Pub.DisableEnableMenuStrip(me, "AddNewDrawer", true);
                            Pub.DisableEnableMenuStrip(me, "RenameStorage", true);
                            Pub.DisableEnableMenuStrip(me, "DeleteStorage", true);
                            Pub.DisableEnableMenuStrip(me, "MoveStorage", true);
                            Pub.DisableEnableMenuStrip(me, "PrintStorage", true);
                            Pub.DisableEnableMenuStrip(me, "ExportStorage", true);
                            foreach (Form fr in f)
                            {
                                if (fr.Tag != null)
                                {
                                    if (fr.Tag.ToString() == "FormFossil")
                                    {
                                        // Fossils is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Fossil", true, String.Format(Pub.lll["sto_add_fos"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormMineral")
                                    {
                                        // Minerals is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Mineral", true, String.Format(Pub.lll["sto_add_min"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormArtefact")
                                    {
                                        // Artefact is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Artefact", true, String.Format(Pub.lll["sto_add_art"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormRock")
                                    {
                                        // Rocks is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Rock", true, String.Format(Pub.lll["sto_add_roc"].ToString(), fr.Text));
                                    }
                                }
                            }
                        }

                        // Exactly one drawer is selected, so only DrawerToMove stays set for a
                        // move.
                        if (bDra && n == 1)
                        {
                            Pub.ItemsToMove.Clear();
                            Pub.CabinetToMove = "";
                            Pub.DisableEnableMenuStrip(me, "AddNewRoom", true);
                            // A drawer is the lowest storage level handled here, so no cabinet can
                            // be added under it.
                            Pub.DisableEnableMenuStrip(me, "AddNewCabinet", false);
                            Pub.DisableEnableMenuStrip(me, "AddNewDrawer", true);
                            Pub.DisableEnableMenuStrip(me, "RenameStorage", true);
                            Pub.DisableEnableMenuStrip(me, "DeleteStorage", true);
                            Pub.DisableEnableMenuStrip(me, "MoveStorage", true);
                            Pub.DisableEnableMenuStrip(me, "PrintStorage", true);
                            Pub.DisableEnableMenuStrip(me, "ExportStorage", true);
                            foreach (Form fr in f)
                            {
                                if (fr.Tag != null)
                                {
                                    if (fr.Tag.ToString() == "FormFossil")
                                    {
                                        // Fossils is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Fossil", true, String.Format(Pub.lll["sto_add_fos"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormMineral")
                                    {
                                        // Minerals is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Mineral", true, String.Format(Pub.lll["sto_add_min"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormRock")
                                    {
                                        // Rocks is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Rock", true, String.Format(Pub.lll["sto_add_roc"].ToString(), fr.Text));
                                    }

                                    if (fr.Tag.ToString() == "FormArtefact")
                                    {
                                        // Artefact is active.
                                        Pub.DisableEnableMenuStrip(me, "AddStorage2Artefact", true, String.Format(Pub.lll["sto_add_art"].ToString(), fr.Text));
                                    }
                                }
                            }
                        }

                        // Items only, in any number. They can be deleted, moved, printed or
                        // exported, but not renamed. Mixed or multiple storage selections match no
                        // branch, so the items keep their defaults while the move fields keep what
                        // the loop wrote. For example, selecting two drawers gives n = 2, no
                        // branch runs, and DrawerToMove holds the second drawer's text.
                        if (bItem && ! bRoom && ! bCab && ! bDra)
                        {
                            Pub.CabinetToMove = "";
                            Pub.DrawerToMove = "";
                            Pub.DisableEnableMenuStrip(me, "AddNewRoom", true);
                            Pub.DisableEnableMenuStrip(me, "AddNewCabinet", false);
                            Pub.DisableEnableMenuStrip(me, "AddNewDrawer", false);
                            Pub.DisableEnableMenuStrip(me, "RenameStorage", false);
                            Pub.DisableEnableMenuStrip(me, "DeleteStorage", true);
                            Pub.DisableEnableMenuStrip(me, "MoveStorage", true);
                            Pub.DisableEnableMenuStrip(me, "PrintStorage", true);
                            Pub.DisableEnableMenuStrip(me, "ExportStorage", true);
                        }
                    }

                    break;
            }
        }
    }
}
