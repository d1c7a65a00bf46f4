/*
 * Sets up the main window on load and decides, each time one of its tree context menus is clicked,
 * which menu items are enabled. The load handler sets the title, positions the tab control, loads
 * the language file and logs DPI and screen data. One shared click handler takes the tree name
 * from the menu's Tag and switches every item of that menu to a default state. It then enables
 * items according to what the selected rows are and which editor forms are open. It also refills
 * shared Pub selection state (SelectedSites, SelectedGroups, SelectedBibliographies,
 * SelectedStorage, ItemsToMove, CabinetToMove, DrawerToMove), so that state reflects only the
 * latest selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Xml.XPath;
using FirebirdSql.Data.FirebirdClient;
using static DaltaBex.Pub;
namespace DaltaBex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs once when the form loads, before the user sees it. It only sets layout and language
        /// and writes diagnostics through Pub.ConsoleWriteLine. It reads no data and returns
        /// nothing.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The caption and the log both use the assembly's product version, so the window title
            // shows exactly what was logged.
            this.Text = "ZaltaLix " + Application.ProductVersion.ToString();
            Pub.ConsoleWriteLine("ZaltaLix version: " + Application.ProductVersion.ToString(), true);

            // A negative y places the top 25 pixels of the tab control above the form's client
            // area, where they are clipped. The height comes from the form's outer Size, not
            // ClientSize, less 30 pixels.
            tabControl1.Location = new Point(181, -25);
            tabControl1.Size = new Size(tabControl1.Size.Width, Size.Height - 30);

            Pub.ConsoleWriteLine("Setting Language : " + Pub.Language, true);
            // The language is logged first so the log shows which file was requested even if
            // reading it fails.
            Pub.ReadLanguageFile(Pub.Language);

            int dpi = this.DeviceDpi;
            // 96 DPI is the 100% baseline, and the 96d literal forces floating-point division. At
            // 144 DPI this gives 144 / 96 * 100 = 150. With integer division, 144 / 96 would give
            // 1.
            double mineDisplaySettings = dpi / 96d * 100d;
            Pub.ConsoleWriteLine($"Current DPI : {dpi}", true);
            Pub.ConsoleWriteLine($"Scaling : {mineDisplaySettings}", true);
            // A Graphics for a null window handle measures the desktop's DPI, which can differ
            // from DeviceDpi above when the form sits on a monitor with other scaling. The using
            // block disposes the Graphics handle straight away.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                float dpiX = g.DpiX;
                float dpiY = g.DpiY;
                // Same formula as above, but in float and based on the horizontal DPI only. For
                // example, 120 DPI gives 125.
                float scale = dpiX / 96f * 100f;
                Pub.ConsoleWriteLine($"Primary baseline scale: {scale}%", true);
            }
            // These values go only to the log. Screen bounds, location and size are logged here as
            // they stand when Load runs.
            Pub.ConsoleWriteLine($"Primary Screen bounds: {Screen.PrimaryScreen.Bounds.Width} x {Screen.PrimaryScreen.Bounds.Height}", true);
            Pub.ConsoleWriteLine($"Zaltalix main position: {this.Location.X}, {this.Location.Y}", true);
            Pub.ConsoleWriteLine($"Zaltalix main size: {this.Size.Width}, {this.Size.Height}", true);
        }

        /// <summary>
        /// Shared by several tree context menus. The sender must be a ContextMenu, and its Tag
        /// names the tree. Every case first sets a default state for each of its items and then
        /// enables more from the selection, so no state carries over from an earlier click.
        /// Captions for the "add to open form" items are built from Pub.lll format strings filled
        /// with the target form's Text.
        /// </summary>
        private void contextMenu_Click(object sender, EventArgs e)
        {
            // The open forms are found by Tag ("FormFossil", "FormMineral", "FormArtefact",
            // "FormRock", "FormSite"), which marks which editors can receive the selected entry.
            FormCollection openForms = Application.OpenForms;
            // The counts of selected container rows (sites or groups) and of selected record rows
            // (fossil, mineral, artefact or rock).
            short siteOrGroupCount = 0;
            short recordCount = 0;
            ContextMenu thisCm = sender as ContextMenu;
            // The Tag is compared by its string value. A Tag that matches no case leaves the menu
            // unchanged.
            switch (thisCm.Tag.ToString())
            {
                case "cmFossils":
                    // Adding a fossil to a site is off unless the sites tree holds exactly one
                    // selected row that names a site.
                    Pub.DisableEnableContextMenuItem(thisCm, "AddFossil2Site", false);
                    if (olvSites.SelectedObjects.Count == 1)
                    {
                        string siteIndex = "";

                        foreach (DataRowView l in olvSites.SelectedObjects)
                        {
                            // A site key looks like "Site:<id>". Split(':')[1] keeps the text
                            // between the first and second colon, so "Site:12" gives "12". Column
                            // 1 is checked after column 0, so it wins when both start with
                            // "Site:".
                            if (l[0].ToString().StartsWith("Site:"))
                            {
                                siteIndex = l[0].ToString().Split(':')[1];
                            }
                            if (l[1].ToString().StartsWith("Site:"))
                            {
                                siteIndex = l[1].ToString().Split(':')[1];
                            }
                        }
                        // An empty index means the selected row named no site in either column, so
                        // the item stays disabled.
                        if (siteIndex != "")
                        {
                            TTSite s = new TTSite();
                            // The site record is loaded only to put its SName into the item's
                            // caption through the "drag_fos2site" format string.
                            DB.ReadSite(siteIndex, s);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddFossil2Site", true, string.Format(Pub.lll["drag_fos2site"].ToString(), s.SName));
                        }
                    }
                    break;

                case "cmSites":
                    Pub.DisableEnableContextMenuItem(thisCm, "OpenSite", false);
                    // Adding and importing sites need no selection and stay enabled. All other
                    // items start disabled.
                    Pub.DisableEnableContextMenuItem(thisCm, "AddNewSite", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "RenameSite", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "PrintSite", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "GoogleMapSite", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "BingMapSite", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "ExportSite", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "ImportSite", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Fossil", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Mineral", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Artefact", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Rock", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "DeleteSite", false);
                    // SelectedSites holds the full "Site:<id>" keys, not the bare ids, and is
                    // rebuilt from scratch on each click.
                    Pub.SelectedSites.Clear();
                    foreach (DataRowView l in olvSites.SelectedObjects)
                    {
                        // Rows are sorted by the prefix of column 0. Site rows count as
                        // containers, and Fossil, Mineral, Artefact and Rock rows count as
                        // records. A row with any other prefix adds to neither count.
                        if (l[0].ToString().StartsWith("Site:"))
                        {
                            Pub.SelectedSites.Add(l[0].ToString());
                            siteOrGroupCount++;
                        }
                        if (l[0].ToString().StartsWith("Fossil:"))
                        {
                            recordCount++;
                        }
                        if (l[0].ToString().StartsWith("Mineral:"))
                        {
                            recordCount++;
                        }
                        if (l[0].ToString().StartsWith("Artefact:"))
                        {
                            recordCount++;
                        }
                        if (l[0].ToString().StartsWith("Rock:"))
                        {
                            recordCount++;
                        }
                    }
                    if (siteOrGroupCount > 0)
                    {
                        // Any number of selected sites allows printing, mapping, deleting and
                        // exporting them together.
                        Pub.DisableEnableContextMenuItem(thisCm, "PrintSite", true);
                        Pub.DisableEnableContextMenuItem(thisCm, "GoogleMapSite", true);
                        Pub.DisableEnableContextMenuItem(thisCm, "BingMapSite", true);
                        Pub.DisableEnableContextMenuItem(thisCm, "DeleteSite", true);
                        Pub.DisableEnableContextMenuItem(thisCm, "ExportSite", true);
                    }
                    // Record rows in the sites tree allow printing and deleting (detaching them
                    // from their site) even when no site row itself is selected.
                    if (recordCount > 0)
                    {
                        Pub.DisableEnableContextMenuItem(thisCm, "PrintSite", true);
                        Pub.DisableEnableContextMenuItem(thisCm, "DeleteSite", true);
                    }
                    // Open, rename and the "add site to open form" items need exactly one site,
                    // whatever records are also selected. For example, one site plus two fossils
                    // still enables them.
                    if (siteOrGroupCount == 1)
                    {
                        Pub.DisableEnableContextMenuItem(thisCm, "OpenSite", true);
                        Pub.DisableEnableContextMenuItem(thisCm, "RenameSite", true);
                        foreach (Form f in openForms)
                        {
                            // A form with a null Tag is skipped. If several forms share a Tag,
                            // each one rewrites the same item, so the caption shows the last such
                            // form in OpenForms order.
                            if (f.Tag != null)
                            {
                                if (f.Tag.ToString() == "FormFossil")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Fossil", true, string.Format(Pub.lll["site_add_fos"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormMineral")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Mineral", true, string.Format(Pub.lll["site_add_min"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormArtefact")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Artefact", true, string.Format(Pub.lll["site_add_art"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormRock")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddSite2Rock", true, string.Format(Pub.lll["site_add_roc"].ToString(), f.Text));
                                }
                            }
                        }
                    }
                    break;

                case "cmGroups":
                    // Unlike sites, printing and deleting groups start enabled even with nothing
                    // selected. Renaming and the "add group to open form" items start disabled.
                    Pub.DisableEnableContextMenuItem(thisCm, "AddNewGroup", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "RenameGroup", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "PrintGroup", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Fossil", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Mineral", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Artefact", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Rock", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "DeleteGroup", true);
                    // SelectedGroups holds full "Group:<id>" keys for the rows whose column 0 has
                    // that prefix.
                    Pub.SelectedGroups.Clear();
                    foreach (DataRowView l in olvGroups.SelectedObjects)
                    {
                        if (l[0].ToString().StartsWith("Group:"))
                        {
                            Pub.SelectedGroups.Add(l[0].ToString());
                            siteOrGroupCount++;
                        }
                        if (l[0].ToString().StartsWith("Fossil:"))
                        {
                            recordCount++;
                        }
                        if (l[0].ToString().StartsWith("Mineral:"))
                        {
                            recordCount++;
                        }
                        if (l[0].ToString().StartsWith("Artefact:"))
                        {
                            recordCount++;
                        }
                        if (l[0].ToString().StartsWith("Rock:"))
                        {
                            recordCount++;
                        }
                    }
                    // Renaming needs exactly one group.
                    if (siteOrGroupCount == 1)
                    {
                        Pub.DisableEnableContextMenuItem(thisCm, "RenameGroup", true);
                    }
                    // Groups can be added to an open editor when one or more groups are selected,
                    // unlike sites, which need exactly one.
                    if (siteOrGroupCount >= 1)
                    {
                        foreach (Form f in openForms)
                        {
                            if (f.Tag != null)
                            {
                                if (f.Tag.ToString() == "FormFossil")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Fossil", true, string.Format(Pub.lll["gro_add_fos"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormMineral")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Mineral", true, string.Format(Pub.lll["gro_add_min"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormArtefact")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Artefact", true, string.Format(Pub.lll["gro_add_art"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormRock")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddGroup2Rock", true, string.Format(Pub.lll["gro_add_roc"].ToString(), f.Text));
                                }
                            }
                        }
                    }
                    break;

                case "cmBiblio":
                    // Opening, adding, importing and deleting bibliography entries start enabled
                    // no matter what is selected. Export and the "add to open form" items need a
                    // selection.
                    Pub.DisableEnableContextMenuItem(thisCm, "OpenBibliography", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Fossil", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Mineral", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Artefact", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Rock", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Site", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "ExportBibliography", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "ImportBibliography", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "DeleteBibliography", true);
                    Pub.SelectedBibliographies.Clear();
                    if (olvBibliography.SelectedObjects.Count > 0)
                    {
                        // Column 0 of every selected row is stored as it is, with no prefix check,
                        // unlike the site and group trees.
                        foreach (DataRowView l in olvBibliography.SelectedObjects)
                        {
                            Pub.SelectedBibliographies.Add(l[0].ToString());
                        }
                        Pub.DisableEnableContextMenuItem(thisCm, "ExportBibliography", true);
                        foreach (Form f in openForms)
                        {
                            if (f.Tag != null)
                            {
                                if (f.Tag.ToString() == "FormFossil")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Fossil", true, string.Format(Pub.lll["bib_add_fos"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormMineral")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Mineral", true, string.Format(Pub.lll["bib_add_min"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormArtefact")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Artefact", true, string.Format(Pub.lll["bib_add_art"].ToString(), f.Text));
                                }
                                // Only the bibliography menu can target an open site form. The
                                // other trees offer fossil, mineral, artefact and rock editors
                                // only.
                                if (f.Tag.ToString() == "FormSite")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Site", true, string.Format(Pub.lll["bib_add_site"].ToString(), f.Text));
                                }
                                if (f.Tag.ToString() == "FormRock")
                                {
                                    Pub.DisableEnableContextMenuItem(thisCm, "AddBibliography2Rock", true, string.Format(Pub.lll["bib_add_roc"].ToString(), f.Text));
                                }
                            }
                        }
                    }
                    break;

                case "cmStorage":
                    // Only adding a room and importing start enabled.
                    Pub.DisableEnableContextMenuItem(thisCm, "AddNewRoom", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddNewCabinet", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddNewDrawer", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "RenameStorage", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "DeleteStorage", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "MoveStorage", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "PrintStorage", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "ExportStorage", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "ImportStorage", true);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Fossil", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Mineral", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Artefact", false);
                    Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Rock", false);
                    // The move targets are reset before the selection is read. When nothing is
                    // selected they stay empty and the menu keeps this default state.
                    Pub.CabinetToMove = "";
                    Pub.DrawerToMove = "";
                    Pub.ItemsToMove.Clear();
                    Pub.SelectedStorage.Clear();
                    if (olvStorage.SelectedObjects.Count > 0)
                    {
                        // sc counts every selected row, so the single-container blocks below run
                        // only when that one container is the whole selection.
                        int sc = 0;
                        bool room = false;
                        bool cabinet = false;
                        bool drawer = false;
                        bool item = false;
                        foreach (DataRowView l in olvStorage.SelectedObjects)
                        {
                            sc++;
                            // Storage rows form a three-level tree keyed by column 0, with the
                            // parent in column 1. Parent "0" marks a room. A row whose parent is a
                            // room is a cabinet, and any other storage row is a drawer. For
                            // example, parent "R" where row "R" has parent "0" gives a cabinet.
                            if (l[0].ToString().StartsWith("Storage:"))
                            {
                                Pub.SelectedStorage.Add(l[0].ToString());
                                if (l[1].ToString() == "0")
                                {
                                    room = true;
                                }
                                else
                                {
                                    string parentId = l[1].ToString();
                                    // The row is first taken to be a drawer and recorded in
                                    // DrawerToMove. The scan below switches it to a cabinet if its
                                    // parent turns out to be a room.
                                    drawer = true;
                                    Pub.DrawerToMove = l[0].ToString();
                                    // The scan goes over all objects in the tree, not only the
                                    // selected ones, because the parent row is usually not
                                    // selected.
                                    foreach (DataRowView h in olvStorage.Objects)
                                    {
                                        if (h[0].ToString() == parentId.ToString() && h[1].ToString() == "0")
                                        {
                                            cabinet = true;
                                            Pub.CabinetToMove = l[0].ToString();
                                            drawer = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Any row without the "Storage:" prefix is a stored item. Its
                                // column 2 value is collected, so several items can be moved
                                // together.
                                item = true;
                                Pub.ItemsToMove.Add(l[2].ToString());
                            }
                        }
                        // A single room: cabinets can be added to it and it can be renamed,
                        // deleted, printed or exported, but it cannot be moved. All move targets
                        // are cleared.
                        if (room == true && sc == 1)
                        {
                            Pub.ItemsToMove.Clear();
                            Pub.CabinetToMove = "";
                            Pub.DrawerToMove = "";
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewRoom", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewCabinet", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewDrawer", false);
                            Pub.DisableEnableContextMenuItem(thisCm, "RenameStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "DeleteStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "MoveStorage", false);
                            Pub.DisableEnableContextMenuItem(thisCm, "PrintStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "ExportStorage", true);
                            foreach (Form f in openForms)
                            {
                                if (f.Tag != null)
                                {
                                    if (f.Tag.ToString() == "FormFossil")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Fossil", true, string.Format(Pub.lll["sto_add_fos"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormMineral")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Mineral", true, string.Format(Pub.lll["sto_add_min"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormArtefact")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Artefact", true, string.Format(Pub.lll["sto_add_art"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormRock")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Rock", true, string.Format(Pub.lll["sto_add_roc"].ToString(), f.Text));
                                    }
                                }
                            }
                        }
                        // A single cabinet: it can receive drawers and be moved. DrawerToMove was
                        // set before the parent scan, so it is cleared here, leaving only
                        // CabinetToMove.
                        if (cabinet == true && sc == 1)
                        {
                            Pub.ItemsToMove.Clear();
                            Pub.DrawerToMove = "";
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewRoom", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewCabinet", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewDrawer", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "RenameStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "DeleteStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "MoveStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "PrintStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "ExportStorage", true);
                            foreach (Form f in openForms)
                            {
                                if (f.Tag != null)
                                {
                                    if (f.Tag.ToString() == "FormFossil")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Fossil", true, string.Format(Pub.lll["sto_add_fos"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormMineral")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Mineral", true, string.Format(Pub.lll["sto_add_min"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormArtefact")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Artefact", true, string.Format(Pub.lll["sto_add_art"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormRock")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Rock", true, string.Format(Pub.lll["sto_add_roc"].ToString(), f.Text));
                                    }
                                }
                            }
                        }
                        // A single drawer: new drawers can be added but not cabinets.
                        // CabinetToMove is cleared, leaving DrawerToMove as the move source.
                        if (drawer == true && sc == 1)
                        {
                            Pub.ItemsToMove.Clear();
                            Pub.CabinetToMove = "";
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewRoom", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewCabinet", false);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewDrawer", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "RenameStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "DeleteStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "MoveStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "PrintStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "ExportStorage", true);
                            foreach (Form f in openForms)
                            {
                                if (f.Tag != null)
                                {
                                    if (f.Tag.ToString() == "FormFossil")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Fossil", true, string.Format(Pub.lll["sto_add_fos"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormMineral")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Mineral", true, string.Format(Pub.lll["sto_add_min"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormArtefact")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Artefact", true, string.Format(Pub.lll["sto_add_art"].ToString(), f.Text));
                                    }
                                    if (f.Tag.ToString() == "FormRock")
                                    {
                                        Pub.DisableEnableContextMenuItem(thisCm, "AddStorage2Rock", true, string.Format(Pub.lll["sto_add_roc"].ToString(), f.Text));
                                    }
                                }
                            }
                        }
                        // A selection of items only, of any size, can be deleted, moved, printed
                        // or exported but not renamed. ItemsToMove keeps every collected value. A
                        // mixed selection, such as a cabinet plus an item, matches none of these
                        // blocks, so the default item states stay while the move fields keep what
                        // the loop set.
                        if (item == true && room == false && cabinet == false && drawer == false)
                        {
                            Pub.CabinetToMove = "";
                            Pub.DrawerToMove = "";
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewRoom", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewCabinet", false);
                            Pub.DisableEnableContextMenuItem(thisCm, "AddNewDrawer", false);
                            Pub.DisableEnableContextMenuItem(thisCm, "RenameStorage", false);
                            Pub.DisableEnableContextMenuItem(thisCm, "DeleteStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "MoveStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "PrintStorage", true);
                            Pub.DisableEnableContextMenuItem(thisCm, "ExportStorage", true);
                        }
                    }
                    break;
            }
        }
    }
}
