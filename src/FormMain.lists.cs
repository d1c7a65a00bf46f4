/*
 * Event handlers for the main form's ObjectListView panes (groups, storage, sites, bibliography,
 * minerals), which share pictureBoxMain, toolStripStatusLabel3 and timer1. A single press starts a
 * drag whose text joins a row's Id, ParentId and name with colons. A double press splits the row's
 * Id on ':' and uses the first part as a kind that picks a detail form by its Tag; an open form is
 * reused or a new one is created, and the second part is passed in through AccessibleDescription.
 * Double-press paths then store that form's Tag in timer1.Tag and enable timer1, whose tick brings
 * the form forward after the mouse handling ends. Selection changes load a preview image and
 * update the status text, and the image getters choose an icon key from the start of a row's first
 * column.
 */
using BrightIdeasSoftware;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region olvGroups

        /// <summary>
        /// Runs on the press itself, so e.Clicks separates a first press, which starts a drag, from
        /// the second press of a double click, which opens the row.
        /// </summary>
        private void olvGroups_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1)
            {
                // The cast assumes the list is bound to DataRowView rows; a null SelectedObject
                // means no drag and no form.
                DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
                if (dr != null)
                {
                    // For a row whose Id_Group is Fossil:42 with ParentId 7 and name Ammonite, the
                    // dragged text is Fossil:42:7:Ammonite.
                    string moveString = dr["Id_Group"].ToString() + ":" + dr["ParentId"].ToString() + ":" + dr["olvColumnGroupName"].ToString();
                    DoDragDrop(moveString, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            else if (e.Clicks == 2)
            {
                DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
                if (dr != null)
                {
                    // Id_Group is read as Kind:Key: Fossil:42 gives kind Fossil and key 42. Index
                    // [1] needs at least one colon in the value.
                    string[] IdGroupGroupName = dr["Id_Group"].ToString().Split(':');
                    // Rows of kind Group open no form.
                    if (IdGroupGroupName[0] == "Group")
                    {
                        return;
                    }
                    FormCollection fc = Application.OpenForms;
                    bool IsOpen = false;
                    // Looks for an open form of the row's kind. The four kinds map to the Tags
                    // FormFossil, FormMineral, FormArtefact and FormRock.
                    foreach (Form frm in fc)
                    {
                        if (frm.Tag != null)
                        {
                            if (((IdGroupGroupName[0].ToString() == "Fossil") && (frm.Tag.ToString() == "FormFossil")) ||
                                ((IdGroupGroupName[0].ToString() == "Mineral") && (frm.Tag.ToString() == "FormMineral")) ||
                                ((IdGroupGroupName[0].ToString() == "Artefact") && (frm.Tag.ToString() == "FormArtefact")) ||
                                ((IdGroupGroupName[0].ToString() == "Rock") && (frm.Tag.ToString() == "FormRock")))
                            {
                                IsOpen = true;
                                // Before a reused form is switched to another record, images are
                                // closed through Pub.CloseAllImages. The new key then goes into
                                // AccessibleDescription, and Refresh and Activate redraw and focus
                                // the form.
                                Pub.CloseAllImages();
                                frm.AccessibleDescription = IdGroupGroupName[1].ToString();
                                frm.Refresh();
                                frm.Activate();
                                timer1.Tag = frm.Tag.ToString();
                                // timer1 is enabled here because the return just below skips the
                                // enable at the end of the method.
                                timer1.Enabled = true;
                                // Only the first matching open form is updated, and the code that
                                // creates a form is skipped.
                                return;
                            }
                        }
                    }
                    // Creates a form for the kind. The Tag is set before Show so that later
                    // searches of Application.OpenForms, including the one in timer1_Tick, can
                    // find the form.
                    if (IsOpen == false)
                    {
                        if (IdGroupGroupName[0].ToString() == "Fossil")
                        {
                            FormFossil frm = new FormFossil();
                            frm.Tag = "FormFossil";
                            frm.AccessibleDescription = IdGroupGroupName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            timer1.Tag = "FormFossil";
                        }
                        if (IdGroupGroupName[0].ToString() == "Mineral")
                        {
                            FormMineral frm = new FormMineral();
                            frm.Tag = "FormMineral";
                            frm.AccessibleDescription = IdGroupGroupName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            frm.BringToFront();
                            timer1.Tag = "FormMineral";
                        }
                        if (IdGroupGroupName[0].ToString() == "Artefact")
                        {
                            FormArtefact frm = new FormArtefact();
                            frm.Tag = "FormArtefact";
                            frm.AccessibleDescription = IdGroupGroupName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            frm.BringToFront();
                            timer1.Tag = "FormArtefact";
                        }
                        if (IdGroupGroupName[0].ToString() == "Rock")
                        {
                            FormRock frm = new FormRock();
                            frm.Tag = "FormRock";
                            frm.AccessibleDescription = IdGroupGroupName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            frm.BringToFront();
                            timer1.Tag = "FormRock";
                        }
                        // Enabled after the kind branches so that timer1_Tick brings the new form
                        // forward once the double-click handling has finished.
                        timer1.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the group column an image key from the start of the row's first column. Mineral:12
        /// gives Mineral16; any other start, such as Group, gives -1, which ObjectListView treats
        /// as no image.
        /// </summary>
        private void GroupImageGetter()
        {
            this.olvColumnGroupName.ImageGetter = delegate (object row)
            {
                try
                {
                    DataRowView dr = (DataRowView)row;
                    if (dr[0].ToString().StartsWith("Fossil")) { return "Fossil16"; }
                    else if (dr[0].ToString().StartsWith("Mineral")) { return "Mineral16"; }
                    else if (dr[0].ToString().StartsWith("Artefact")) { return "Artefact16"; }
                    else if (dr[0].ToString().StartsWith("Rock")) { return "Rock16"; }
                    else
                    {
                        return -1;
                    }
                }
                catch { return -1; }
            };
        }
        #endregion olvGroups

        #region olvStorage

        /// <summary>
        /// Uses the same prefix-to-key mapping for the storage column. The three getters are
        /// identical, so a new kind has to be added to each of them.
        /// </summary>
        private void StorageImageGetter()
        {
            this.olvColumnStorage.ImageGetter = delegate (object row)
            {
                try
                {
                    DataRowView dr = (DataRowView)row;
                    if (dr[0].ToString().StartsWith("Fossil")) { return "Fossil16"; }
                    else if (dr[0].ToString().StartsWith("Mineral")) { return "Mineral16"; }
                    else if (dr[0].ToString().StartsWith("Artefact")) { return "Artefact16"; }
                    else if (dr[0].ToString().StartsWith("Rock")) { return "Rock16"; }
                    else
                    {
                        return -1;
                    }
                }
                catch { return -1; }
            };
        }
        #endregion olvStorage


        #region olvSitee

        /// <summary>
        /// Uses the same prefix-to-key mapping for the site name column.
        /// </summary>
        private void SiteImageGetter()
        {
            this.olvSiteName.ImageGetter = delegate (object row)
            {
                try
                {
                    DataRowView dr = (DataRowView)row;
                    if (dr[0].ToString().StartsWith("Fossil")) { return "Fossil16"; }
                    else if (dr[0].ToString().StartsWith("Mineral")) { return "Mineral16"; }
                    else if (dr[0].ToString().StartsWith("Artefact")) { return "Artefact16"; }
                    else if (dr[0].ToString().StartsWith("Rock")) { return "Rock16"; }
                    else
                    {
                        return -1;
                    }
                }
                catch { return -1; }
            };
        }

        /// <summary>
        /// Shows a preview for the selected site row and reports the selection in the status bar.
        /// Site rows load the first JPEG found in a folder named after the site; item rows look up
        /// a stored image by their number.
        /// </summary>
        private void olvSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)olvSites.SelectedObject;
            string name = "";
            if (dr == null)
            {
                // With no single selected row, name becomes the count of selected indices, so the
                // status reads, for example, "Selected 3 of 40 items".
                name = olvSites.SelectedIndices.Count.ToString();
                pictureBoxMain.Visible = false;

                pictureBoxMain.Image = null;

                toolTipMain.SetToolTip(this.pictureBoxMain, "");

            }
            else

            {
                // Hides and clears the picture first, so a load that fails or finds nothing leaves
                // the box empty instead of showing the previous row's picture.
                pictureBoxMain.Visible = false;
                pictureBoxMain.Image = null;
                string[] IdSiteSiteName = dr["Id_Site"].ToString().Split(':');
                if (IdSiteSiteName[0] == "Site")
                {
                    // A row whose kind is Site uses the folder of site images.
                    name = dr["olvSiteName"].ToString();
                    //Display image from folder - legacy images
                    //--------Display first photo from site from folder----------
                    string ImageFolder = Pub.SitesFolder.ToString();
                    // Pub.SitesFolder may hold the placeholder <AppPath>, which is replaced
                    // case-insensitively with the directory of the running executable.
                    var assyPath = Path.GetDirectoryName(Application.ExecutablePath);
                    ImageFolder = System.Text.RegularExpressions.Regex.Replace(ImageFolder, "<AppPath>", assyPath, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    // A backslash is added only when the folder lacks one, so the folder and the
                    // site name are joined by exactly one separator.
                    if (ImageFolder.EndsWith(@"\"))
                    {
                        ImageFolder = ImageFolder + dr["olvSiteName"].ToString();
                    }
                    else
                    {
                        ImageFolder = ImageFolder + @"\" + dr["olvSiteName"].ToString();
                    };
                    // Everything from the last "(" of the site name onward is cut off, so
                    // "...\Sites\Holzmaden (DE)" becomes "...\Sites\Holzmaden " with the trailing
                    // space kept. A name with no "(" is left unchanged, whatever the folder holds.
                    int pos = ImageFolder.LastIndexOf("(");
                    // ImageFolder.Length minus the name's length is where the name starts, so a
                    // "(" that appears only in the folder part fails this test. Example: C:\Sites\
                    // (9 characters) plus Quarry (N) (10 characters) gives a string of 19 with "("
                    // at 16. Since 16 >= 9, the string is cut to its first 16 characters.
                    if (pos >= ImageFolder.Length - dr["olvSiteName"].ToString().Length)
                    {
                        ImageFolder = ImageFolder.ToString().Substring(0, pos);
                    }
                    // Searches the folder and all its subfolders for .jpg files and shows the
                    // first path returned. A missing folder or an unreadable file throws, and the
                    // empty catch leaves the box hidden.
                    try
                    {
                        //Images
                        string[] files = Directory.GetFiles(ImageFolder, "*.jpg", SearchOption.AllDirectories);
                        if (files.Count() > 0)
                        {
                            pictureBoxMain.Load(files[0]);
                            pictureBoxMain.Visible = true;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // For any other kind, the name is an item number. DB.get_ID_From_INumber turns
                    // it into an id, and only ids above zero load an image.
                    name = dr["olvSiteName"].ToString();
                    long Id_Item = DB.get_ID_From_INumber(name);
                    if (Id_Item > 0)
                    {
                        try
                        {
                            // The bytes from ReadFirstImage are wrapped in a MemoryStream that is
                            // left open, because an Image created by Image.FromStream needs its
                            // stream for as long as the Image exists.
                            var img = TTImage.ReadFirstImage(Id_Item, true);
                            MemoryStream ms = new MemoryStream(img);
                            pictureBoxMain.Image = Image.FromStream(ms);
                            toolTipMain.SetToolTip(this.pictureBoxMain, name);
                            if (pictureBoxMain.Visible == false)
                            {
                                pictureBoxMain.Visible = true;
                            }
                        }
                        catch
                        {
                            // Any failure while reading or decoding the image hides the box and
                            // drops the picture.
                            pictureBoxMain.Visible = false;
                            pictureBoxMain.Image = null;
                        }
                    }
                }
            }
            // name is either the selected row's name or, when no single row is selected, the
            // selection count.
            toolStripStatusLabel3.Text = string.Format("Selected {0} of {1} items", name, olvSites.Items.Count);
        }

        /// <summary>
        /// Uses the same single and double press split as the group list, but the drag text has
        /// SCountry as an extra last part: Id_Site:ParentId:name:SCountry.
        /// </summary>
        private void olvSites_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1)
            {
                DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
                if (dr != null)
                {
                    string moveString = dr["Id_Site"].ToString() + ":" + dr["ParentId"].ToString() + ":" + dr["olvSiteName"].ToString() + ":" + dr["SCountry"].ToString();
                    DoDragDrop(moveString, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            else if (e.Clicks == 2)
            {
                //double click
                FormCollection fc = Application.OpenForms;
                bool IsOpen = false;
                DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
                if (dr != null)
                {
                    // Id_Site is read as Kind:Key. Kind Site opens FormSite; the item kinds open
                    // their own detail forms.
                    string[] IdSiteSiteName = dr["Id_Site"].ToString().Split(':');
                    //the 2 pieces of data from the ID - these are the Sites
                    if (IdSiteSiteName[0] == "Site")
                    {
                        // The loop does not stop at the first match, so every open form tagged
                        // FormSite receives the new key.
                        foreach (Form frm in fc)
                        {
                            if (frm.Tag != null)
                            {
                                if (frm.Tag.ToString() == "FormSite")
                                {
                                    IsOpen = true;
                                    frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                                    frm.Refresh();
                                    frm.Activate();
                                }
                            }
                        }
                        if (IsOpen == false)
                        {
                            FormSite frm = new FormSite();
                            frm.Tag = "FormSite";
                            frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                            frm.Show();
                            frm.Activate();
                        }
                        // timer1 is enabled for FormSite whether that form was reused or just
                        // created.
                        timer1.Tag = "FormSite";
                        timer1.Enabled = true;
                    }
                    else
                    {
                        // Matching forms are updated without returning early, so every open form
                        // of this kind is switched to the key, and timer1.Tag ends up with the Tag
                        // of the last match.
                        foreach (Form frm in fc)
                        {
                            if (frm.Tag != null)
                            {
                                if (((IdSiteSiteName[0].ToString() == "Fossil") && (frm.Tag.ToString() == "FormFossil")) ||
                                    ((IdSiteSiteName[0].ToString() == "Mineral") && (frm.Tag.ToString() == "FormMineral")) ||
                                    ((IdSiteSiteName[0].ToString() == "Artefact") && (frm.Tag.ToString() == "FormArtefact")) ||
                                    ((IdSiteSiteName[0].ToString() == "Rock") && (frm.Tag.ToString() == "FormRock")))
                                {
                                    IsOpen = true;
                                    Pub.CloseAllImages(); //close frIImagecontrol in any open form
                                    frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                                    frm.Refresh();
                                    frm.BringToFront();
                                    frm.Activate();
                                    timer1.Tag = frm.Tag.ToString();
                                }
                            }
                        }
                        if (IsOpen == false)
                        {
                            //Open Form Fossil, Mineral or Artefact
                            if (IdSiteSiteName[0].ToString() == "Fossil") //Fossils
                            {
                                FormFossil frm = new FormFossil();
                                frm.Tag = "FormFossil";
                                frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                                frm.Show();
                                frm.Activate();
                                timer1.Tag = "FormFossil";
                            }
                            if (IdSiteSiteName[0].ToString() == "Mineral") //Minerals
                            {
                                FormMineral frm = new FormMineral();
                                frm.Tag = "FormMineral";
                                frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                                frm.Show();
                                frm.Activate();
                                timer1.Tag = "FormMineral";
                            }
                            if (IdSiteSiteName[0].ToString() == "Artefact") //Artefacts
                            {
                                FormArtefact frm = new FormArtefact();
                                frm.Tag = "FormArtefact";
                                frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                                frm.Show();
                                frm.Activate();
                                timer1.Tag = "FormArtefact";
                            }
                            if (IdSiteSiteName[0].ToString() == "Rock") //Rocks
                            {
                                FormRock frm = new FormRock();
                                frm.Tag = "FormRock";
                                frm.AccessibleDescription = IdSiteSiteName[1].ToString();
                                frm.Show();
                                frm.Activate();
                                timer1.Tag = "FormRock";
                            }
                        }
                        // Enabled for the item branch whether a form was reused or created.
                        timer1.Enabled = true;
                    }
                }
            }
        }
        #endregion olvSites

        #region olvStorage

        /// <summary>
        /// Preview for the storage list. Storage rows only report their name; item rows load their
        /// first stored image, as in the site list.
        /// </summary>
        private void olvStorage_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)olvStorage.SelectedObject;
            string name = "";
            if (dr == null)
            {
                // With no single selected row, the status shows the count of selected indices.
                name = olvStorage.SelectedIndices.Count.ToString();
                pictureBoxMain.Visible = false;
                pictureBoxMain.Image = null;
                toolTipMain.SetToolTip(this.pictureBoxMain, "");

            }
            else

            {
                pictureBoxMain.Visible = false;

                string[] IdStorageStorageName = dr["Id_Storage"].ToString().Split(':');
                // Storage rows get no picture, so the box stays hidden after the step above.
                if (IdStorageStorageName[0] == "Storage")
                {
                    name = dr["olvColumnStorage"].ToString();
                }
                else
                {
                    // Get number from tree, get id from number, read or create image
                    name = dr["olvColumnStorage"].ToString();
                    // The row name is an item number, and only a positive id found for it leads to
                    // an image read.
                    var Id_Item = DB.get_ID_From_INumber(name);
                    if (Id_Item > 0)
                    {
                        try
                        {
                            // The stream stays open for the lifetime of the Image, as in the site
                            // list.
                            var img = TTImage.ReadFirstImage(Id_Item, true);
                            MemoryStream ms = new MemoryStream(img);
                            pictureBoxMain.Image = Image.FromStream(ms);
                            toolTipMain.SetToolTip(this.pictureBoxMain, name);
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
            // Reports the row name or the selection count against the list's item count.
            toolStripStatusLabel3.Text = string.Format("Selected {0} of {1} items", name, olvStorage.Items.Count);
        }

        /// <summary>
        /// A single press drags Id_Storage:ParentId:name; a double press opens the item's form as
        /// in the group list, and Storage rows open nothing.
        /// </summary>
        private void olvStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1)
            {
                DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
                if (dr != null)
                {
                    string moveString = dr["Id_Storage"].ToString() + ":" + dr["ParentId"].ToString() + ":" + dr["olvColumnStorage"].ToString();
                    DoDragDrop(moveString, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            else if (e.Clicks == 2)
            {
                DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
                if (dr != null)
                {
                    // Id_Storage is read as Kind:Key, and the key becomes the form's
                    // AccessibleDescription.
                    string[] IdLocationLocationName = dr["Id_Storage"].ToString().Split(':');
                    if (IdLocationLocationName[0] == "Storage")
                    {
                        return;
                    }
                    FormCollection fc = Application.OpenForms;
                    bool IsOpen = false;
                    foreach (Form frm in fc)
                    {
                        if (frm.Tag != null)
                        {
                            if (((IdLocationLocationName[0].ToString() == "Fossil") && (frm.Tag.ToString() == "FormFossil")) ||
                                ((IdLocationLocationName[0].ToString() == "Mineral") && (frm.Tag.ToString() == "FormMineral")) ||
                                ((IdLocationLocationName[0].ToString() == "Artefact") && (frm.Tag.ToString() == "FormArtefact")) ||
                                ((IdLocationLocationName[0].ToString() == "Rock") && (frm.Tag.ToString() == "FormRock")))
                            {
                                IsOpen = true;
                                Pub.CloseAllImages();
                                frm.AccessibleDescription = IdLocationLocationName[1].ToString();
                                frm.Refresh();
                                frm.Activate();
                                timer1.Tag = frm.Tag.ToString();
                                timer1.Enabled = true;
                                // An early return, as in the group list: the first matching open
                                // form is used, and timer1 has already been enabled.
                                return;
                            }
                        }
                    }
                    if (IsOpen == false)
                    {
                        if (IdLocationLocationName[0].ToString() == "Fossil")  //Specimens
                        {
                            FormFossil frm = new FormFossil();
                            frm.Tag = "FormFossil";
                            frm.AccessibleDescription = IdLocationLocationName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            timer1.Tag = "FormFossil";
                        }
                        if (IdLocationLocationName[0].ToString() == "Mineral")
                        {
                            FormMineral frm = new FormMineral();
                            frm.Tag = "FormMineral";
                            frm.AccessibleDescription = IdLocationLocationName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            timer1.Tag = "FormMineral";
                        }
                        if (IdLocationLocationName[0].ToString() == "Artefact")
                        {
                            FormArtefact frm = new FormArtefact();
                            frm.Tag = "FormArtefact";
                            frm.AccessibleDescription = IdLocationLocationName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            timer1.Tag = "FormArtefact";
                        }
                        if (IdLocationLocationName[0].ToString() == "Rock")
                        {
                            FormRock frm = new FormRock();
                            frm.Tag = "FormRock";
                            frm.AccessibleDescription = IdLocationLocationName[1].ToString();
                            frm.Show();
                            frm.Activate();
                            timer1.Tag = "FormRock";
                        }
                    }
                    // Also runs when the kind matched none of the four branches.
                    timer1.Enabled = true;
                }
            }
        }
        #endregion olvStorage

        #region olvBibliography

        /// <summary>
        /// Filters the bibliography list again on every change to the text, passing the box's whole
        /// text to Filter.
        /// </summary>
        private void textBoxFilterBibliography_TextChanged(object sender, EventArgs e)
        {
            Filter(olvBibliography, textBoxFilterBibliography.Text);
        }

        /// <summary>
        /// Opens the selected bibliography record. Unlike the other lists, the whole
        /// Id_Bibliography value is used without splitting, and the break means only the first open
        /// FormBibliography is reused.
        /// </summary>
        private void olvBibliography_DoubleClick(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool IsOpen = false;
            DataRowView dr = (DataRowView)((ObjectListView)sender).SelectedObject;
            if (dr != null)
            {
                string strAD = dr["Id_Bibliography"].ToString();
                foreach (Form frm in fc)
                {
                    if (frm.Tag != null && frm.Tag.ToString() == "FormBibliography")
                    {
                        IsOpen = true;
                        frm.AccessibleDescription = strAD.ToString();
                        // The caption is set again on a reused form as well as on a new one.
                        frm.Text = "Bibliography";
                        frm.Activate();
                        break;
                    }
                }
                if (IsOpen == false)
                {
                    //FormBibliography
                    FormBibliography frm = new FormBibliography();
                    frm.Tag = "FormBibliography";
                    frm.AccessibleDescription = strAD.ToString();
                    frm.Text = "Bibliography";
                    frm.Show();
                    frm.Activate();
                }
            }
        }

        /// <summary>
        /// Runs on every press. The status first shows the list's row count, for example "40
        /// bibliographies", and a drag replaces it afterwards.
        /// </summary>
        private void olvBibliography_MouseDown(object sender, MouseEventArgs e)
        {
            ObjectListView objectListView = (ObjectListView)sender;
            DataRowView dr = (DataRowView)objectListView.SelectedObject;
            toolStripStatusLabel3.Text = string.Format("{0} bibliographies", objectListView.Items.Count);
            if (e.Clicks == 1)
            {
                if (dr != null)
                {
                    // The drag text is "Bibliography:" followed by the row's first three columns.
                    // Line breaks in them become spaces so the dragged text stays on one line.
                    string moveString = "Bibliography" + ":" + dr[0].ToString() + ":" + dr[1].ToString() + ":" + dr[2].ToString();
                    moveString = moveString.ToString().Replace(Environment.NewLine, " ");
                    DoDragDrop(moveString, DragDropEffects.Copy | DragDropEffects.Move);
                    // DoDragDrop returns only when the drag ends in a drop or a cancel, so this
                    // status text appears after the drag rather than during it.
                    toolStripStatusLabel3.Text = string.Format("Selected {0} of {1} items", dr[0].ToString(), objectListView.Items.Count);
                }
            }
            else if (e.Clicks == 2)
            {
                // A second press calls the double-click handler directly; timer1 then brings
                // FormBibliography forward.
                olvBibliography_DoubleClick(sender, e);
                timer1.Tag = "FormBibliography";
                timer1.Enabled = true;
            }
        }

        #endregion olvBibliography

        #region timer1, Minerals

        /// <summary>
        /// Works as a one-shot timer: it brings forward the first open form whose Tag equals
        /// timer1.Tag, then disables itself. If no form matches, it only disables itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //we need this because the mouse down changes focus.
            FormCollection fc = Application.OpenForms;
            foreach (Form frm in fc)
            {
                if ((frm.Tag != null) && (timer1.Tag != null))
                {
                    if (frm.Tag.ToString() == timer1.Tag.ToString())
                    {
                        frm.BringToFront();
                        break;
                    }
                }
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// Mineral rows are olvMineral objects, not DataRowView. DTNumber is turned into an id, and
        /// only a positive id opens or reuses FormMineral, with the id in AccessibleDescription.
        /// </summary>
        private void olvMinerals_DoubleClick(object sender, EventArgs e)
        {
            olvMineral dr = (olvMineral)((ObjectListView)sender).SelectedObject;
            if (dr != null)
            {
                string strAD = dr.DTNumber.ToString();
                long Id_Mineral = DB.get_ID_From_INumber(strAD);
                if (Id_Mineral > 0)
                {
                    FormCollection fc = Application.OpenForms;
                    bool IsOpen = false;
                    foreach (Form frm in fc)
                    {
                        if (frm.Tag != null && frm.Tag.ToString() == "FormMineral")
                        {
                            IsOpen = true;
                            Pub.CloseAllImages();   //close frIImagecontrol in any open form 
                            frm.AccessibleDescription = Id_Mineral.ToString();
                            frm.Activate();
                            break;
                        }
                    }
                    if (IsOpen == false)
                    {
                        //FormMineral
                        FormMineral frm = new FormMineral();
                        frm.Tag = "FormMineral";
                        frm.AccessibleDescription = Id_Mineral.ToString();
                        frm.Show();
                        frm.Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Mineral preview. Besides loading the picture, it stores the selected mineral's id and
        /// number in Pub.
        /// </summary>
        private void olvMinerals_SelectedIndexChanged(object sender, EventArgs e)
        {
            olvMineral dr = (olvMineral)olvMinerals.SelectedObject;
            string name = "";
            if (dr == null)
            {
                // With no single selected row, the picture is hidden and the status shows the
                // selection count.
                name = olvMinerals.SelectedIndices.Count.ToString();
                pictureBoxMain.Visible = false;

                pictureBoxMain.Image = null;
            }
            else
            {
                name = dr.DTNumber.ToString();
                var ID_Mineral = DB.get_ID_From_INumber(name);
                if (ID_Mineral > 0)
                {
                    try
                    {
                        Pub.Last_Mineral_Id = ID_Mineral.ToString();   //never zero
                        // These values are stored before the image is read, so they are kept even
                        // when the image read fails in the catch below.
                        Pub.Last_Mineral_Number = name;

                        var img = TTImage.ReadFirstImage(ID_Mineral, true);
                        MemoryStream ms = new MemoryStream(img);
                        pictureBoxMain.Image = Image.FromStream(ms);
                        toolTipMain.SetToolTip(this.pictureBoxMain, name);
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
                    // A number with no positive id hides the box and clears its tooltip.
                    pictureBoxMain.Visible = false;
                    toolTipMain.SetToolTip(this.pictureBoxMain, "");
                }
            }
            toolStripStatusLabel3.Text = string.Format("Selected {0} of {1} items", name, olvMinerals.Items.Count);
        }

        #endregion timer1, Minerals
    }
}
