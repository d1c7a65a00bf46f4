/*
 * Edits one rock record and writes the edits back through the shared myItem and myRock objects.
 * Activated loads the record whose id is in the window's AccessibleDescription. It fills the
 * fields while myItem.IFirstLoad is set, so the change handlers ignore those writes. After that,
 * the field handlers copy each edit into myItem or myRock and set IIsChanged, and Deactivate or
 * the next reload saves them. Groups, bibliography entries, a collecting site and a storage place
 * are linked by dropping "Kind:id" strings. Each link is written to the database at once, mirrored
 * into the Pub tables and flagged in Pub.dict_refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;

namespace DaltaBex {
    public partial class FormRock : Form {

        /// <summary>
        /// Public so that code outside the form can reach the weight and dimension boxes; the
        /// designer code creates and places them.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxWeight;
        public System.Windows.Forms.TextBox textBoxDimension;

        /// <summary>
        /// Working copies of the shown record. The change handlers write into myItem and myRock,
        /// Activated and Deactivate save them, and refreshStorage and Activated reuse myStorage to
        /// read one storage place.
        /// </summary>
        TTRock myRock   = new TTRock();
        TTItem myItem = new TTItem();
        TTStorage myStorage = new TTStorage();

        /// <summary>
        /// Slot 0 of each array stays unused because displayImages and UpdateGroups count from 1
        /// before storing, so at most 99 images or group labels fit. The same holds for biblabel in
        /// UpdateBibliography.
        /// </summary>
        myImage[] imagebox = new myImage[100];
        myGroupLabel[] grouplabel = new myGroupLabel[100];

        /// <summary>
        /// Holds the last collecting site control built by RefreshSite or Activated; each of them
        /// replaces it with a new instance before use.
        /// </summary>
        myCollectingSite mySite = new myCollectingSite();
        myBibLabel[] biblabel = new myBibLabel[100];

        private myStorage myStorage1;

        /// <summary>
        /// Builds the action menu in code rather than in the designer, so its labels come from the
        /// Pub.lll lookup at construction time. InitializeComponent must run first because the menu
        /// is added to flowLayoutPanelMenu, which it creates.
        /// </summary>
        public FormRock() {
            InitializeComponent();

            // The strip's Tag "MenuRock" is what menuStrip_Click checks before it enables the
            // entries.
            MenuStrip menuRocks = new MenuStrip();
            menuRocks.Tag       = "MenuRock";
            menuRocks.BackColor = Color.GreenYellow;
            menuRocks.Click     += new EventHandler(this.menuStrip_Click);

            ToolStripDropDownButton toolStripDropDownButtonRock = new ToolStripDropDownButton(" Select an action... ");
            toolStripDropDownButtonRock.Text = Pub.lll["main_action"].ToString();
            toolStripDropDownButtonRock.BackColor = Color.GreenYellow;

            ToolStripMenuItem roc_add       = new ToolStripMenuItem("Add new rock");
            ToolStripMenuItem roc_delete    = new ToolStripMenuItem("Delete rock");
            ToolStripMenuItem roc_rename    = new ToolStripMenuItem("Rename rock");

            ToolStripSeparator toolStripSeparator10 = new ToolStripSeparator();

            ToolStripMenuItem roc_print     = new ToolStripMenuItem("Add rock to the print queue");

            ToolStripSeparator toolStripSeparator11 = new ToolStripSeparator();

            ToolStripMenuItem roc_info      = new ToolStripMenuItem("Info");

            // These tags, not the visible texts, drive the switch in menuItem_Click and the enable
            // calls in menuStrip_Click, so the two places must use the same strings.
            roc_add.Tag         = "AddNewRock";
            roc_delete.Tag      = "DeleteRock";
            roc_rename.Tag      = "RenameRock";
            roc_print.Tag       = "PrintRock";
            roc_info.Tag        = "InfoRock";

            roc_add.Text        = Pub.lll["roc_add"].ToString();
            roc_delete.Text     = Pub.lll["roc_deletethis"].ToString();
            // The localized rename text is used as a format string, with the item number as
            // argument {0}. At this point myItem has not been read from the database, so the
            // number is whatever a new TTItem holds.
            roc_rename.Text     = string.Format(Pub.lll["main_rename"].ToString(), myItem.INumber.ToString());
            roc_print.Text      = Pub.lll["roc_printthis"].ToString();
            roc_info.Text       = Pub.lll["info_show"].ToString();

            roc_add.BackColor   = Color.LightGray; ;
            roc_delete.BackColor    = Color.LightGray;
            roc_rename.BackColor    = Color.LightGray;
            roc_print.BackColor     = Color.LightGray;
            roc_info.BackColor      = Color.LightGray;

            // All five entries share one handler that branches on the entry's Tag.
            roc_add.Click       += new EventHandler(this.menuItem_Click);
            roc_delete.Click    += new EventHandler(this.menuItem_Click);
            roc_rename.Click    += new EventHandler(this.menuItem_Click);
            roc_print.Click     += new EventHandler(this.menuItem_Click);
            roc_info.Click      += new EventHandler(this.menuItem_Click);

            toolStripSeparator10.BackColor = Color.LightGray;
            // AutoSize is turned off so that the Height of 2 takes effect and the separator draws
            // as a thin bar.
            toolStripSeparator10.AutoSize = false;
            toolStripSeparator10.Height = 2;

            toolStripSeparator11.BackColor = Color.LightGray;
            toolStripSeparator11.AutoSize = false;
            toolStripSeparator11.Height = 2;

            menuRocks.Items.Add(toolStripDropDownButtonRock);
            toolStripDropDownButtonRock.DropDownItems.Add(roc_add);
            toolStripDropDownButtonRock.DropDownItems.Add(roc_delete);
            toolStripDropDownButtonRock.DropDownItems.Add(roc_rename);
            toolStripDropDownButtonRock.DropDownItems.Add(toolStripSeparator10);
            toolStripDropDownButtonRock.DropDownItems.Add(roc_print);
            toolStripDropDownButtonRock.DropDownItems.Add(toolStripSeparator11);
            toolStripDropDownButtonRock.DropDownItems.Add(roc_info);

            flowLayoutPanelMenu.Controls.Add(menuRocks);

            // Raises Resize once, so FormRock_Resize rescales the controls from Pub.RockControls
            // and rebuilds the image, group and bibliography panels before the form is shown.
            OnResize(EventArgs.Empty);

        }
        /// <summary>
        /// Handles the five menu entries. Most cases follow one pattern: search
        /// Application.OpenForms for a form with the given Tag, activate it if found, or else
        /// create, tag, show and activate a new one, so at most one helper form of each kind is
        /// opened from here.
        /// </summary>
        private void menuItem_Click(Object sender, EventArgs e) {

            FormCollection fc = Application.OpenForms;
            bool lFormExists;

            string sMenuItemTag = (sender as ToolStripMenuItem).Tag.ToString();

            switch (sMenuItemTag) {
                case "AddNewRock":

                    // The window title holds the item number, set by Activated. The add form is
                    // handed that number through Pub.Last_Rock_Number.
                    Pub.Last_Rock_Number = this.Text.ToString();

                    lFormExists = false;
                    foreach (Form f in fc) {
                        if (f.Tag != null && f.Tag.ToString() == "FormAddRock") {
                            lFormExists = true;
                            f.Activate();
                        }
                    }
                    if (!lFormExists) {
                        FormAddRock formAddRock = new FormAddRock();
                        formAddRock.Tag = "FormAddRock";
                        formAddRock.Show();
                        formAddRock.Activate();
                    }
                    return;
                case "DeleteRock":
                    // The delete form works on Pub.SelectedRocks, so the list is reduced to this
                    // one rock's number before the form opens.
                    Pub.SelectedRocks.Clear();
                    Pub.SelectedRocks.Add(this.Text.ToString());

                    lFormExists = false;
                    foreach (Form f in fc) {
                        if (f.Tag != null && f.Tag.ToString() == "FormDeleteRock") {
                            lFormExists = true;
                            f.Activate();
                        }
                    }
                    if (!lFormExists) {
                        FormDeleteRock formDeleteRock = new FormDeleteRock();
                        formDeleteRock.Tag = "FormDeleteRock";
                        formDeleteRock.Show();
                        formDeleteRock.Activate();
                    }
                    return;
                case "RenameRock":
                    // The rename is flagged as a change. Activated then rewrites the number label
                    // from myItem; the title follows too, as the main window finds the window's
                    // item by its title.
                    TTItem.Rename(myItem, true);
                    this.Text = myItem.INumber.ToString();
                    myItem.IIsChanged = true;
                    FormRock_Activated(sender , e);

                    return;
                case "InfoRock":
                    lFormExists = false;
                    foreach (Form f in fc) {
                        if (f.Tag != null && f.Tag.ToString() == "FormInfo") {
                            lFormExists = true;
                            f.Activate();
                        }
                    }
                    if (!lFormExists) {
                        FormInfo formInfo = new FormInfo(myItem);
                        formInfo.Tag = "FormInfo";
                        formInfo.Show();
                        formInfo.Activate();
                    }
                    return;
                case "PrintRock":

                    // The number is added to the print queue only when it is not already there; a
                    // second print request for the same rock leaves the list unchanged.
                    bool lExists = false;

                    foreach (string i in Pub.SelectedPrintItems) {
                        if (i == myItem.INumber.ToString()){
                            lExists = true;
                        }
                    }
                    if (!lExists) {
                        Pub.SelectedPrintItems.Add(myItem.INumber.ToString());
                    }

                    lFormExists = false;
                    foreach (Form f in fc) {
                        if (f.Tag != null && f.Tag.ToString() == "FormPrint") {
                            lFormExists = true;
                            // The print form is given "R" in its AccessibleDescription both when
                            // it is reused and when it is created, so it receives the same marker
                            // either way.
                            f.AccessibleDescription = "R";
                            f.Activate();
                        }
                    }
                    if (!lFormExists) {
                        FormPrint formPrint = new FormPrint();
                        formPrint.Tag = "FormPrint";
                        formPrint.AccessibleDescription = "R";
                        formPrint.Show();
                        formPrint.Activate();
                    }

                    return;
            }
        }

        /// <summary>
        /// Runs when the strip itself is clicked and enables the add, delete, print and info
        /// entries by tag. The rename entry is not touched here.
        /// </summary>
        private void menuStrip_Click(Object sender, EventArgs e) {

            FormCollection fc = Application.OpenForms;

            MenuStrip m = (sender as MenuStrip);

            if (m.Tag.ToString() == "MenuRock") {
                Pub.DisableEnableMenuStrip(m, "AddNewRock", true, "");
                Pub.DisableEnableMenuStrip(m, "DeleteRock", true, "");
                Pub.DisableEnableMenuStrip(m, "PrintRock", true, "");
                Pub.DisableEnableMenuStrip(m, "InfoRock", true, "");
            }
        }
        /// <summary>
        /// The rating control hands its value over as a string; for example "3" becomes 3 through
        /// Convert.ToInt16. Changes made while a record is loading are ignored.
        /// </summary>
        protected void RatingChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IRating = Convert.ToInt16(myRating1.myValue.ToString());
        }
        /// <summary>
        /// Rebuilds the group labels from the database for the current item. When the item has no
        /// groups, the drop hint fills the panel width minus 10 pixels; a 512-pixel panel gives a
        /// 502-pixel hint.
        /// </summary>
        public void UpdateGroups() {

            List<TTGroup> groupobjects = new List<TTGroup>();

            DB.ReadGroups(myItem.Id_Item, groupobjects);

            int grouppos = 0;

            if (groupobjects.Count() == 0){
                labelDragDropGroups.Visible = true;
                Size mSize = flowLayoutPanelGroups.Size;
                mSize.Width = mSize.Width - 10;
                labelDragDropGroups.Size = mSize;
            }

            // The loop walks from the last control to the first because disposing a control
            // removes it from Controls. Going forward would shift the later controls down and skip
            // every other one. Only myGroupLabel controls go; the drop hint stays in the panel.
            for (int i = flowLayoutPanelGroups.Controls.Count; i >0; i--) {

                if (flowLayoutPanelGroups.Controls[i - 1].GetType().Name.ToString() == "myGroupLabel") {
                    flowLayoutPanelGroups.Controls[i - 1].Dispose();
                }
            }
            grouppos = 0;

            foreach (TTGroup k in groupobjects) {
                grouppos = grouppos + 1;
                // Each label's tag is "<Id_Group>:<Id_Item>". The drop handler compares part 0 of
                // this tag to find a group that is already linked.
                grouplabel[grouppos]             = new myGroupLabel();
                grouplabel[grouppos]._groupName  = k.GroupName.ToString();
                grouplabel[grouppos]._tag        = k.Id_Group.ToString() + ":" + myItem.Id_Item.ToString();

                flowLayoutPanelGroups.Controls.Add(grouplabel[grouppos]);
                labelDragDropGroups.Visible = false;
                // The hint is hidden and given zero width so it takes no room next to the labels.
                labelDragDropGroups.Size = new Size(0, 57);
            }

        }
        /// <summary>
        /// Same rebuild as UpdateGroups, for bibliography entries of type "Item". The labels here
        /// also carry the page number, which the drop handler does not set.
        /// </summary>
        public void UpdateBibliography() {

            List<TTbibliography> biblioobjects = new List<TTbibliography>();

            DB.ReadBibliographies(myItem.Id_Item, biblioobjects, "Item");

            int biblopos = 0;

            if (biblioobjects.Count() == 0) {
                labelDragDropBibliography.Visible = true;
                Size mSize = flowLayoutPanelBibliography.Size;
                mSize.Width = mSize.Width - 10;
                labelDragDropBibliography.Size = mSize;
            }

            for (int i = flowLayoutPanelBibliography.Controls.Count; i > 0; i--) {
                if (flowLayoutPanelBibliography.Controls[i - 1].GetType().Name.ToString() == "myBibLabel") {
                    flowLayoutPanelBibliography.Controls[i - 1].Dispose();
                }
            }

            biblopos = 0;
            foreach (TTbibliography k in biblioobjects) {
                biblopos = biblopos + 1;
                biblabel[biblopos]                  = new myBibLabel();
                biblabel[biblopos]._bibAuthor       = k.BAuthor.ToString();
                biblabel[biblopos]._bibTitle        = k.BTitle.ToString();
                biblabel[biblopos]._bibPageNumber   = k.BPageNumber.ToString();
                // Tag layout "Bibliography:<Id_Bibliography>:<Id_Item>:Item". The duplicate check
                // in the drop handler reads the id from part 1.
                biblabel[biblopos]._tag             = "Bibliography:" + k.Id_Bibliography.ToString() + ":" + myItem.Id_Item.ToString() + ":Item";

                flowLayoutPanelBibliography.Controls.Add(biblabel[biblopos]);
                labelDragDropBibliography.Visible = false;
            }
        }

        /// <summary>
        /// Each image control raises ImageMoveClick after a move, and the whole strip is reloaded
        /// from the database to show the new order.
        /// </summary>
        protected void UserControl_ImageMoveClick(object sender, EventArgs e) {
           
            displayImages();
        }
        /// <summary>
        /// Clears the image strip and rebuilds it from the images stored for myItem.Id_Item. The
        /// drop hint shows only when no image was read.
        /// </summary>
        public void displayImages() {
            List<TTImage> imgobjects = new List<TTImage>();
            DB.ReadImages(myItem.Id_Item, imgobjects);
            int ipos = 0;

            // The strip holds only image controls (the drop hint sits in the group box, not in the
            // panel), so all children are disposed, walking backwards for the same reason as in
            // UpdateGroups.
            for (int i = flowLayoutPanel2.Controls.Count; i > 0; i--) flowLayoutPanel2.Controls[i - 1].Dispose();
            flowLayoutPanel2.Refresh();
            
            foreach (TTImage k in imgobjects) {
                ipos = ipos + 1;
                if (ipos == 1) {
                    labelDragDropImages.Visible = false;
                }
                // The stream is not closed. GDI+ needs the source stream to stay open for as long
                // as an Image created by Image.FromStream is in use.
                MemoryStream b = new MemoryStream(k.Image);
                imagebox[ipos] = new myImage();
                imagebox[ipos]._tag = k.Id_Image.ToString();
                imagebox[ipos]._INumber = myItem.INumber.ToString();
                imagebox[ipos]._ItemNumber = myItem.Id_Item.ToString();
                // Box size follows the panel height. For a 164-pixel panel each box is 174 by 154
                // pixels.
                imagebox[ipos]._size = new System.Drawing.Size(Convert.ToInt32(flowLayoutPanel2.Height.ToString()) + 10, Convert.ToInt32(flowLayoutPanel2.Height.ToString()) - 10);
                imagebox[ipos]._image = Image.FromStream(b);
                imagebox[ipos]._order = k.ImageOrder.ToString();
                imagebox[ipos]._sizeMode = PictureBoxSizeMode.Zoom;
               
                imagebox[ipos].ImageMoveClick += UserControl_ImageMoveClick;

                // _lastimage is false for the final image and true for every earlier one. With
                // three images, boxes 1 and 2 get true and box 3 gets false.
                if ( ipos == imgobjects.Count) {
                    imagebox[ipos]._lastimage = false;
                } else {
                    imagebox[ipos]._lastimage = true;
                }
                flowLayoutPanel2.Controls.Add(imagebox[ipos]);
            }

            // No images: the hint covers the panel minus 10 pixels each way, so 702 by 164 becomes
            // 692 by 154.
            if (ipos == 0) {
                Size mSize = flowLayoutPanel2.Size;
                mSize.Width = mSize.Width - 10;
                mSize.Height = mSize.Height - 10;
                labelDragDropImages.Size = mSize;
                labelDragDropImages.Visible = true;
            }
        }

        /// <summary>
        /// Dragged links arrive as strings split on ':'. Only a string whose first part is "Group"
        /// is offered a copy effect; any other data, or none, gets None.
        /// </summary>
        private void flowLayoutPanelGroups_DragEnter(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));
            if (item != null) {
                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Group") {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Links the dropped group to this item. The label is added to the panel before the
        /// database call, and the Pub tables and refresh flag are touched only when
        /// DB.addGroup_Item reports success.
        /// </summary>
        private void flowLayoutPanelGroups_DragDrop(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Group") {

                    foreach (Control c in flowLayoutPanelGroups.Controls) {
                        if (c.GetType().Name.ToString() == "myGroupLabel") {
                            // Part 0 of each label tag is the group id, so a group that is already
                            // linked is refused with a message and nothing is written.
                            if (((myGroupLabel)c)._tag.Split(':')[0] == itemParam[1]) {
                                MessageBox.Show("The item " + this.Text.ToString() + " already belongs to this group.", "Zaltalix", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }

                    if (labelDragDropGroups.Visible) {
                        labelDragDropGroups.Visible = false;
                    }

                    myGroupLabel groupobj = new myGroupLabel();

                    foreach (DataRow r in Pub.DT_Groups_Nbr.Rows) {
                        // The table's Id_Group column holds "<prefix>:<id>", so part 1 is
                        // compared. Only top-level rows (ParentId "0") match, and the first match
                        // ends the handler.
                        if (r["Id_Group"].ToString().Split(':')[1] == itemParam[1].ToString() && r["ParentId"].ToString() == "0") {
                            groupobj._groupName = r["olvColumnGroupName"].ToString();
                            groupobj._tag = itemParam[1].ToString() + ":" + myItem.Id_Item.ToString();

                            flowLayoutPanelGroups.Controls.Add(groupobj);

                            // The item id is parsed from labelId_Item, which Activated sets to the
                            // loaded record's id.
                            if (DB.addGroup_Item(new TTGroup_Item() { Id_Item = Convert.ToInt64(labelId_Item.Text.ToString()), Id_Group = Convert.ToInt64(itemParam[1].ToString()) })){
                                // Rows are added to both the named and the numbered group tables
                                // so that other views can show the new link. "GRO:1" in
                                // Pub.dict_refresh is added at most once and marks the group lists
                                // for a reload.
                                Pub.DT_Groups.Rows.Add(new object[] { "Rock:" + labelId_Item.Text.ToString(), r["Id_Group"].ToString(), myItem.INumber.ToString(), myItem.IName.ToString() });
                                Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Rock:" + labelId_Item.Text.ToString(), r["Id_Group"].ToString(), myItem.INumber.ToString(), "" });

                                if (!Pub.dict_refresh.ContainsKey("GRO:1")) {
                                    Pub.dict_refresh.Add("GRO:1", "1");
                                }
                            }
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }
           
        /// <summary>
        /// This handler and the other field handlers below copy the edit into myItem and set
        /// IIsChanged, except while Activated is filling the fields.
        /// </summary>
        private void textBoxWeight_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IWeight = textBoxWeight.Text;
        }
        /// <summary>
        /// Pub.CheckIfImage decides whether the drag carries something acceptable; the drop handler
        /// repeats the check.
        /// </summary>
        private void flowLayoutPanel2_DragEnter(object sender, DragEventArgs e) {
           if (Pub.CheckIfImage(e)) {
                e.Effect = DragDropEffects.Copy;    
            } else {
                e.Effect = DragDropEffects.None;
            }
        }
        private void flowLayoutPanel2_DragDrop(object sender, DragEventArgs e) {
            if (Pub.CheckIfImage(e)) {
                // Files are read only when the source allows a copy and the "FileName" data is an
                // array. The paths themselves are then taken from the FileDrop format.
                if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) {
                    var item = e.Data.GetData("FileName");
                    if (item is Array) {
                        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                        readFiles(files);
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Imports image files one by one: loads each through GdPicture, shrinks wide images,
        /// gathers its metadata, adds a preview box, and stores the image as JPEG with DB.addImage.
        /// After the loop the strip is rebuilt from the database, so the preview boxes made here
        /// are replaced.
        /// </summary>
        private void readFiles(string[] files) {
            char[] charsToTrim = {' ', '\0'}; ;
            // GdPicture License
            GdPicture9.LicenseManager licensemanager = new GdPicture9.LicenseManager();
            // The keys are registered before any GdPictureImaging object is created or used.
            licensemanager.RegisterKEY("GDPICTURE_LICENSE_KEY_1");
            licensemanager.RegisterKEY("GDPICTURE_LICENSE_KEY_2");
            GdPicture9.GdPictureImaging gdpictureimaging1 = new GdPicture9.GdPictureImaging();
            myImage myImageBox;
            int imageId = 0;

            String ImageComment = "";

            foreach (string file in files) {
                String ImageExif = "";

                string extension = Path.GetExtension(file).ToLower();

                // Returns an image handle. Every later GdPicture call for this file takes this
                // handle.
                imageId = gdpictureimaging1.CreateGdPictureImageFromFile(file);

                // Resize Image
                if (gdpictureimaging1.GetWidth(imageId) > 1200 ) {
                    // Images wider than 1200 pixels are scaled to 1200 wide with the aspect ratio
                    // kept; a 2400 by 1600 picture becomes 1200 by 800.
                    gdpictureimaging1.ResizeWidthRatio(imageId, 1200, InterpolationMode.HighQualityBicubic);
                }

                // Get MetaData
                string tag = "";
                // Metadata tags are numbered from 1 to TagCount, inclusive. Each becomes one "name
                // : value" line with spaces and NUL characters trimmed from the end.
                int metatags = gdpictureimaging1.TagCount(imageId);
                for (int i = 1; i <= metatags; i++) {
                    ImageExif = gdpictureimaging1.TagGetValueString(imageId, i).ToString().TrimEnd(charsToTrim);
                    // Each value is cut to 250 characters, and the whole metadata text is cut to
                    // 4000 further down.
                    if (ImageExif.ToString().Length > 250) {
                        ImageExif = ImageExif.Substring(0, 250);
                    }
                    tag += gdpictureimaging1.TagGetName(imageId, i) + " : "
                             + ImageExif + Environment.NewLine;

                    if (tag.ToString().EndsWith("\\0")) {
                        tag = tag.Substring(0, tag.ToString().Length-1);
                    }
                }
                if (tag.Length > 4000) {
                    tag = tag.Substring(0, 4000);
                }
                myImageBox = new myImage();
                myImageBox._size = new System.Drawing.Size(Convert.ToInt32(flowLayoutPanel2.Height.ToString() )+ 10,
                                                           Convert.ToInt32(flowLayoutPanel2.Height.ToString()) - 10);

                myImageBox._sizeMode = PictureBoxSizeMode.Zoom;
                // The preview shows the resized bitmap.
                myImageBox._image = gdpictureimaging1.GetBitmapFromGdPictureImage(imageId);
                myImageBox.Visible = true;
                flowLayoutPanel2.Controls.Add(myImageBox);

                TTImage img = new TTImage();

                // The image row takes its item id from myRock.Id_Rock, while displayImages reads
                // images by myItem.Id_Item.
                img.Id_Item = myRock.Id_Rock;
                img.ImageExif = tag;
                img.ImageComment = ImageComment;
                // The count is taken after the preview box was added, so a drop onto a strip of
                // three images gives order 3, the next free position counting from 0.
                if (flowLayoutPanel2.Controls.Count > 0) {
                    img.ImageOrder = (Int16)(flowLayoutPanel2.Controls.Count - 1);
                } else {
                    img.ImageOrder = 0;
                }
                Int32 imagesize = 0;


                // Every file is stored as JPEG at quality 100, whatever its original format; the
                // bytes and their length go into img.Image and imagesize.
                gdpictureimaging1.SaveAsByteArray(imageId, ref img.Image, ref imagesize, GdPicture9.DocumentFormat.DocumentFormatJPEG, 100);

                DB.addImage(img);

                // Uses whatever Id_Image img holds after DB.addImage. These boxes live only until
                // displayImages runs at the end of readFiles.
                myImageBox.Tag = img.Id_Image.ToString();
                myImageBox._tag = img.Id_Image.ToString();
                myImageBox._ItemNumber = myItem.IName.ToString();

                myImageBox._order = (flowLayoutPanel2.Controls.Count - 1).ToString();
                myImageBox._INumber = myItem.INumber.ToString();

            }
            // Releases the GdPicture object before the strip is rebuilt from the stored rows.
            gdpictureimaging1.Dispose();

            displayImages();

        }
        /// <summary>
        /// The hint label covers the empty strip, so drops on it are handled exactly like drops on
        /// the strip. The same forwarding is used for the groups, site and bibliography hints.
        /// </summary>
        private void labelDragDropImages_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanel2_DragDrop(sender, e);
        }
        private void labelDragDropImages_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanel2_DragEnter(sender, e);
        }

        private void labelDragDropGroups_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragDrop(sender, e);
        }

        private void labelDragDropGroups_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragEnter(sender, e);
        }

        private void textBoxAcquisitionDate_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IAcquisitionDate = textBoxAcquisitionDate.Text.ToString();
        }
        private void textBoxPrice_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IPrice = textBoxPrice.Text;
        }
        /// <summary>
        /// The flags are kept as the characters '1' and '0'; Activated turns them back into check
        /// states.
        /// </summary>
        private void checkBoxFound_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            if (checkBoxFound.Checked == true) {
                myItem.IFound = '1';
            } else {
                myItem.IFound = '0';
            }
        }

        private void checkBoxTrade_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            if (checkBoxTrade.Checked == true) {
                myItem.ITraded = '1';
            } else {
                myItem.ITraded = '0';
            }
        }

        private void checkBoxGift_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            if (checkBoxGift.Checked == true) {
                myItem.IGift = '1';
            } else {
                myItem.IGift = '0';
            }
        }

        private void checkBoxBought_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            if (checkBoxBought.Checked == true) {
                myItem.IBought = '1';
            } else {
                myItem.IBought = '0';
            }
        }

        private void checkBoxForTrade_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            if (checkBoxForTrade.Checked == true) {
                myItem.IForTrade = '1';
            } else {
                myItem.IForTrade = '0';
            }
        }

        private void checkBoxForSale_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            if (checkBoxForSale.Checked == true) {
                myItem.IForSale = '1';
            } else {
                myItem.IForSale = '0';
            }
        }

        private void textBoxDimension_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IDimensions = textBoxDimension.Text;
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IDescription = textBoxDescription.Text;
        }

        private void textBoxCollectingSite_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.ISite = textBoxCollectingSite.Text;
        }

        private void textBoxNbrSpecimen_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.INbrOfItems = textBoxNbrSpecimen.Text;
        }

        private void labelId_Item_Click(object sender, EventArgs e) {

        }
        /// <summary>
        /// Unlike the Info menu entry, which reuses an open info window, this button disposes the
        /// first open one and opens a new one for the current item.
        /// </summary>
        private void buttonInfo_Click(object sender, EventArgs e) {

            FormCollection fc = Application.OpenForms;

            foreach (Form f in fc) {
                if (f.Tag != null && f.Tag.ToString() == "FormInfo") {
                    f.Dispose();
                    break;
                }
            }

            FormInfo formInfo = new FormInfo(myItem);
            formInfo.Tag = "FormInfo";
            formInfo.Show();
            formInfo.Activate();
        }


        /// <summary>
        /// The drop hint stays in the panel, so a count of 1 means the last group label is gone.
        /// The hint reappears and "GRO:1" is flagged once.
        /// </summary>
        private void flowLayoutPanelGroups_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanelGroups.Controls.Count == 1) {
                labelDragDropGroups.Visible = true;

                if (!Pub.dict_refresh.ContainsKey("GRO:1")) {
                    Pub.dict_refresh.Add("GRO:1", "1");
                }
            }
        }

        /// <summary>
        /// The image strip contains no hint, so here the empty state is a count of 0.
        /// </summary>
        private void flowLayoutPanel2_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanel2.Controls.Count == 0) {
                labelDragDropImages.Visible = true;
            }
        }

        /// <summary>
        /// A count of 1 means only the drop hint is left in the panel.
        /// </summary>
        private void flowLayoutPanelcollectingsite_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanelcollectingsite.Controls.Count == 1) {
                labelDragDropSite.Visible = true;
                labelDragDropSite.Size = new System.Drawing.Size(250, 20);
                // The site control took the item off its site in the database; the item held here
                // must follow, or the next save puts the site back. Not while a reload clears it.
                if (!myItem.IFirstLoad) {
                    myItem.Id_Site = 0;
                }
            }
        }

        private void myRating1_Load_1(object sender, EventArgs e) {

        }

        /// <summary>
        /// Accepts only strings whose first ':' part is "Site".
        /// </summary>
        private void flowLayoutPanelcollectingsite_DragEnter(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));
            if (item != null) {
                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Site") {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void labelDragDropSite_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragEnter(sender, e);
        }

        /// <summary>
        /// Part 1 of the dropped string is the site id handed to RefreshSite.
        /// </summary>
        private void flowLayoutPanelcollectingsite_DragDrop(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Site") {
                    RefreshSite(itemParam[1].ToString());
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Replaces the item's collecting site with the given site id. It writes the item to the
        /// database at once with DB.UpdateItem instead of waiting for Deactivate, and updates the
        /// Pub site tables.
        /// </summary>
        public void RefreshSite(string siteId) {

            // Walks backwards so that disposing does not skip controls; only the site controls go,
            // and the hint label stays.
            for (int i = flowLayoutPanelcollectingsite.Controls.Count; i > 0; i--) {

                if (flowLayoutPanelcollectingsite.Controls[i - 1].GetType().Name.ToString() == "myCollectingSite") {
                    flowLayoutPanelcollectingsite.Controls[i - 1].Dispose();
                }
            }

            // Deletes the first row in each site table whose olvSiteName equals the window title,
            // which holds the item number. These are the rows added for this item by an earlier
            // drop.
            foreach (DataRow r in Pub.DT_Sites.Rows) {
                if (r["olvSiteName"].ToString() == this.Text.ToString()) {
                    r.Delete();
                    break;
                }
            }

            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows) {
                if (r["olvSiteName"].ToString() == this.Text.ToString()) {
                    r.Delete();
                    break;
                }
            }

            // The hint is hidden and squeezed to zero width so it takes no room beside the site
            // label.
            if (labelDragDropSite.Visible) {
                labelDragDropSite.Visible = false;
                labelDragDropSite.Size = new System.Drawing.Size(0, 81);
            }

            mySite = new myCollectingSite();

            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows) {
                // Only top-level site rows (ParentId "0") whose id part 1 equals siteId match, and
                // the loop stops after the first one. If none matches, nothing below runs and the
                // hint stays hidden.
                if (r["Id_Site"].ToString().Split(':')[1] == siteId.ToString() && r["ParentId"].ToString() == "0") {
                    mySite._collectingSite = r["olvSiteName"].ToString();
                    // A non-blank country is appended; "SiteA" with country "CountryB" shows as
                    // "SiteA, CountryB".
                    if (r["SCountry"].ToString().Trim() != "") {
                        mySite._collectingSite = mySite._collectingSite + ", " + r["SCountry"].ToString();
                    }
                    mySite._tag = "CollectingSite:" + siteId.ToString() + ":" + myItem.Id_Item.ToString();
                    flowLayoutPanelcollectingsite.Controls.Add(mySite);

                    // GPS text typed by the user is kept. Only an empty or blank box takes the
                    // site's coordinates.
                    if (textBoxGPS.Text.ToString().Trim() == "") {
                        textBoxGPS.Text = DB.get_SiteGPS_From_Id(Convert.ToInt64(siteId.ToString()));
                        myItem.IGPS = textBoxGPS.Text;
                    }

                    myItem.Id_Site = Convert.ToInt64(siteId.ToString());
                    DB.UpdateItem(myItem);
                    // The numbered site table gets five columns and the named one seven, so each
                    // row must match its table's column layout.
                    Pub.DT_Sites.Rows.Add(new object[] {"Rock:" + myItem.Id_Item.ToString(), 
                                                        "Site:" + myItem.Id_Site.ToString(), 
                                                        myItem.INumber.ToString(),
                                                        "",
                                                        "",
                                                        "",
                                                        myItem.IName.ToString()});
                    Pub.DT_Sites_Nbr.Rows.Add(new object[] { "Rock:" + myItem.Id_Item.ToString(),
                                                                "Site:" + myItem.Id_Site.ToString(),
                                                            myItem.INumber.ToString(),
                                                            "",
                                                            ""});
                    // "SIT:1" is added at most once and marks the site lists for a reload.
                    if (!Pub.dict_refresh.ContainsKey("SIT:1")) {
                        Pub.dict_refresh.Add("SIT:1", "1");
                    }
                    break;
                }
            }
        }

        private void labelDragDropSite_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragDrop(sender, e);
        }

        /// <summary>
        /// Accepts only strings whose first ':' part is "Storage". The group box forwards its drags
        /// here.
        /// </summary>
        private void myStorage1_DragEnter(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Storage") {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void groupBoxStorage_DragEnter(object sender, DragEventArgs e) {
            myStorage1_DragEnter(sender, e);
        }

        /// <summary>
        /// Part 1 of the dropped string is the storage id passed to refreshStorage.
        /// </summary>
        private void myStorage1_DragDrop(object sender, DragEventArgs e) {
            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Storage") {
                    refreshStorage(itemParam[1].ToString());
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Moves the item to the given storage place: removes its old row from both storage tables,
        /// writes the new id to the database, reads the place, fills the storage control and adds
        /// fresh rows to both tables.
        /// </summary>
        public void refreshStorage(string idStorage) {
            // Looks backwards for the row whose first column is not a storage row and whose id
            // part equals this item's id; this is the "Rock:<Id_Item>" row added by an earlier
            // call.
            for (int i = Pub.DT_Storage.Rows.Count - 1; i >= 0; i--) {
                var values = Pub.DT_Storage.Rows[i][0].ToString().Split(':');

                if (values[0].ToString() != "Storage") {
                    if (values[1].ToString() == myItem.Id_Item.ToString()) {
                        Pub.DT_Storage.Rows[i].Delete();
                        // The numbered table's row is deleted at the same index, which requires
                        // both tables to keep their rows in the same order.
                        Pub.DT_Storage_Nbr.Rows[i].Delete();
                        // The break ends the search after the first match.
                        i = 0;
                        break;
                    }
                }
            }

            // A non-numeric id makes Convert.ToInt64 throw before anything is saved.
            myItem.Id_Storage = Convert.ToInt64(idStorage.ToString());
            DB.UpdateItem(myItem);
            myStorage.Id_Storage = myItem.Id_Storage;
            DB.ReadStorage(myStorage);

            myStorage1.TextBoxRoom = myStorage.StorageRoom.ToString();
            myStorage1.TextBoxCabinet = myStorage.StorageCabinet.ToString();
            myStorage1.TextBoxDrawer = myStorage.StorageDrawer.ToString();
            // The storage control's tag is "Storage:<Id_Item>:<Id_Storage>", the same layout
            // Activated builds.
            myStorage1.myStorageTag = "Storage:" + myItem.Id_Item.ToString() + ":" + myStorage.Id_Storage.ToString();

            Pub.DT_Storage.Rows.Add(new object[] { "Rock:" + myItem.Id_Item.ToString(),
                                                "Storage:" + myItem.Id_Storage.ToString(),
                                                myItem.INumber.ToString(), myItem.IName.ToString() });
            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Rock:" + myItem.Id_Item.ToString(),
                                                "Storage:" + myItem.Id_Storage.ToString(),
                                                myItem.INumber.ToString(), myItem.IName.ToString() });
            // "STO:1" is added at most once and marks the storage lists for a reload.
            if (!Pub.dict_refresh.ContainsKey("STO:1")) {
                Pub.dict_refresh.Add("STO:1", "1");
            }
        }

        /// <summary>
        /// This handler has no IFirstLoad check, so loading a record marks it changed here;
        /// Activated clears IIsChanged after loading, which undoes that.
        /// </summary>
        private void textBoxComments_TextChanged_1(object sender, EventArgs e) {
            myItem.IIsChanged = true;
            myItem.IComments = textBoxComments.Text;
        }

        /// <summary>
        /// Replaces the designer texts with texts from Pub.lll. The work is split into three try
        /// blocks: if a lookup or a ToString throws, the rest of that block is skipped and its
        /// controls keep their current texts, while the other blocks still run.
        /// </summary>
        private void SetLanguage() {

            try {
                labelDimension.Text = Pub.lll["main_dimensions"].ToString();
                labelWeight.Text = Pub.lll["main_weight"].ToString();
                labelAcquisitionDate.Text = Pub.lll["main_acq_date"].ToString();
                checkBoxFound.Text = Pub.lll["main_found"].ToString();
                checkBoxTrade.Text = Pub.lll["main_trade"].ToString();
                checkBoxGift.Text = Pub.lll["main_gift"].ToString();
                checkBoxBought.Text = Pub.lll["main_bought"].ToString();
                checkBoxForTrade.Text = Pub.lll["main_fortrade"].ToString();
                checkBoxForSale.Text = Pub.lll["main_forsale"].ToString();               
                labelPrice.Text = Pub.lll["main_price"].ToString();
                labelNbrSpecimen.Text = Pub.lll["main_nbr_spec"].ToString();
                groupBoxImages.Text = Pub.lll["main_images"].ToString();
                groupBoxDescription.Text = Pub.lll["main_descript"].ToString();
                groupBoxCollectingSite.Text = Pub.lll["main_coll_site"].ToString();
                groupBoxGroups.Text = Pub.lll["main_groups"].ToString();
                groupBoxDetails.Text = Pub.lll["main_details"].ToString();
                groupBoxStorage.Text = Pub.lll["main_storage"].ToString();
                myStorage1.LabelRoom = Pub.lll["main_room"].ToString();
                myStorage1.LabelCabinet = Pub.lll["main_cabinet"].ToString();
                myStorage1.LabelDrawer = Pub.lll["main_drawer"].ToString();
                groupBoxGroups.Text = Pub.lll["main_groups"].ToString();

                // Tab pages are addressed by position, so this order must follow the order in
                // which the designer adds them: General, Comments, Bibliography, References.
                tabControlData.TabPages[0].Text = Pub.lll["main_general"].ToString();
                tabControlData.TabPages[1].Text = Pub.lll["main_comments"].ToString();
                tabControlData.TabPages[2].Text = Pub.lll["main_biblio"].ToString();
                tabControlData.TabPages[3].Text = Pub.lll["main_reference"].ToString();

                labelReferences.Text = Pub.lll["main_ref_info"].ToString();


            } catch { }
            try {
                labelDragDropImages.Text = Pub.lll["drag_images"].ToString();
                labelDragDropSite.Text = Pub.lll["drag_site"].ToString();
                labelDragDropGroups.Text = Pub.lll["drag_group"].ToString();
                myStorage1.LabelEmpty = Pub.lll["drag_storage"].ToString();
                labelDragDropBibliography.Text = Pub.lll["drag_biblio"].ToString();
            } catch { }
            try {
                groupBoxRock.Text = Pub.lll["main_rocks"].ToString();
                labelName.Text = Pub.lll["roc_name"].ToString() + ":";
                labelGroup.Text = Pub.lll["roc_group"].ToString() + ":";
                labelProperties.Text = Pub.lll["roc_properties"].ToString() + ":";
            } catch { }
        }
      

        /// <summary>
        /// FileName is cleared before the dialog opens, so a cancelled dialog leaves it empty and
        /// no files are read. Multiselect lets readFiles receive several paths at once.
        /// </summary>
        private void labelDragDropImages_DoubleClick(object sender, EventArgs e) {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.gif,*.jpg,*.jpeg,*.png|*.gif;*.jpg;*.jpeg;*.png";
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "") {
                readFiles(openFileDialog1.FileNames);
            }
        }

        private void flowLayoutPanel2_DoubleClick(object sender, EventArgs e) {

            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.gif,*.jpg,*.jpeg,*.png|*.gif;*.jpg;*.jpeg;*.png";
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "") {
                readFiles(openFileDialog1.FileNames);
            }
        }

        /// <summary>
        /// A count of 1 means only the drop hint remains.
        /// </summary>
        private void flowLayoutPanelBibliography_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanelBibliography.Controls.Count == 1) {
                labelDragDropBibliography.Visible = true;
            }
        }

        /// <summary>
        /// Links a dropped bibliography entry to this item. Unlike the group drop, the database
        /// call's result is not checked, and no refresh flag is set.
        /// </summary>
        private void flowLayoutPanelBibliography_DragDrop(object sender, DragEventArgs e) {
            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Bibliography") {
                    foreach (Control c in flowLayoutPanelBibliography.Controls) {
                        if (c.GetType().Name.ToString() == "myBibLabel") {
                            // The label tag is "Bibliography:<Id_Bibliography>:...", so the id is part 1.
                            if (((myBibLabel)c)._tag.Split(':')[1] == itemParam[1]) {
                                MessageBox.Show("This bibliography is alread linked with this item " + this.Text.ToString() + ".", "Zaltalix", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    if (labelDragDropBibliography.Visible) {
                        labelDragDropBibliography.Visible = false;
                    }
                    myBibLabel bibobj = new myBibLabel();

                    // The first DT_Bibliography row whose Id_Bibliography equals the dropped id
                    // supplies the author and title. If none matches, the hint is already hidden
                    // and nothing is added.
                    foreach (DataRow r in Pub.DT_Bibliography.Rows) {
                        if (r["Id_Bibliography"].ToString() == itemParam[1].ToString()) {
                            bibobj._bibAuthor = r["DTAuthor"].ToString();
                            bibobj._bibTitle = r["DTTitle"].ToString();
                            bibobj._tag = "Bibliography:" + itemParam[1].ToString() + ":" + myItem.Id_Item.ToString() + ":Item";

                            flowLayoutPanelBibliography.Controls.Add(bibobj);

                            DB.addBiblio_Item(new TTBiblio_Item() {
                                Id_Item = Convert.ToInt64(labelId_Item.Text.ToString()),
                                Id_Bibliography = Convert.ToInt64(itemParam[1].ToString()),
                                Id_Type = "Item"
                            });
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanelBibliography_DragEnter(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));
            if (item != null) {
                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Bibliography") {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void labelDragDropBibliography_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelBibliography_DragDrop(sender, e);
        }

        private void labelDragDropBibliography_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelBibliography_DragEnter(sender, e);
        }

        /// <summary>
        /// Skipped while minimized. Otherwise the image boxes are disposed, every control is
        /// rescaled from the layout in Pub.RockControls, and the images, groups and bibliography
        /// are rebuilt to fit the new panel sizes.
        /// </summary>
        private void FormRock_Resize(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                return;
            }
            for (int i = flowLayoutPanel2.Controls.Count; i > 0; i--) flowLayoutPanel2.Controls[i - 1].Dispose();
            Rtf.ResizeControls(this, Pub.RockControls);
            displayImages();
            UpdateGroups();
            UpdateBibliography();
        }
        private void textBoxGPS_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad) {
                return;
            }
            myItem.IIsChanged = true;
            myItem.IGPS = textBoxGPS.Text;
        }

        private void labelDragDropImages_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Opens the trimmed GPS text as a Google Maps place address. UseShellExecute must be true
        /// for Process.Start to open a URL with the default browser on .NET Core and later.
        /// </summary>
        private void textBoxGPS_DoubleClick(object sender, EventArgs e) {

            Process.Start(new ProcessStartInfo {
                FileName = "https://www.google.com/maps/place/" + textBoxGPS.Text.ToString().Trim(),
                UseShellExecute = true
            });
        }

        /// <summary>
        /// The group text belongs to the rock part, but the change is flagged on myItem, which is
        /// the flag Deactivate checks before saving both objects.
        /// </summary>
        private void textBoxGroup_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myRock.RGroup = textBoxGroup.Text;
        }

        /// <summary>
        /// Restores the last window position and size kept in Pub, so later rock windows open where
        /// the last one closed.
        /// </summary>
        private void FormRock_Load(object sender, EventArgs e) {
            this.AllowDrop = true;
            if (Pub.FrmRockPosition.IsEmpty == false) {
                Location = Pub.FrmRockPosition;
            }

            // The first rock window in a session records its own size and each control's size and
            // position in Pub.RockControls. Entry 0 holds the form; when the window is not 1046 by
            // 700, that entry is set to 1046 by 700 and the controls are rescaled from there.
            if (Pub.FrmRockSize.IsEmpty) {
                Pub.FrmRockSize = Size; 
                Pub.FrmRockOriginalSize = new Size(1046, 700);

                Pub.ConsoleWriteLine("FormRock_Load : Pub.FrmRockSize = " + Pub.FrmRockSize.ToString(), true);

                Pub.RockControls.Clear();
                Pub.ControlsGetSizeAndPosition(Pub.RockControls, this);

                if (Pub.FrmRockSize != Pub.FrmRockOriginalSize) {
                    Pub.RockControls[0].size = Pub.FrmRockOriginalSize;
                    Rtf.ResizeControls(this, Pub.RockControls);
                }
            } else {
                // Later windows take the stored size and rescale their controls from the layout
                // recorded by the first window.
                Size = Pub.FrmRockSize;
                Rtf.ResizeControls(this, Pub.RockControls);
            }

            // Both rich text boxes get the formatting menu that the references tab text refers to.
            Rtf.AddMenuItems(richTextBoxProperties);
            Rtf.AddMenuItems(richTextBoxReferences);

            SetLanguage();
        }

        private void FormRock_Leave(object sender, EventArgs e) {

        }

        /// <summary>
        /// Keeps position and size for the next rock window, then asks Pub to close all open
        /// images.
        /// </summary>
        private void FormRock_FormClosing(object sender, FormClosingEventArgs e) {
            Pub.FrmRockPosition = Location; 
            Pub.FrmRockSize     = Size;
            Pub.CloseAllImages();
        }

        /// <summary>
        /// Reloads the form only when the id in labelId_Item differs from the window's
        /// AccessibleDescription, so plain focus changes do not reread the record. The number label
        /// is rewritten on every activation, which keeps it current after a rename.
        /// </summary>
        private void FormRock_Activated(object sender, EventArgs e) {
            labelNumber.Text = myItem.INumber.ToString() + ": ";

            if (labelId_Item.Text != this.AccessibleDescription.ToString()) {

                // Pending edits of the record shown so far are saved before another record
                // replaces it.
                if (myItem.IIsChanged) {
                    TTItem.Update(myItem, false);
                    TTRock.Update(myRock, true);
                }

                // Setting IFirstLoad first makes the change handlers ignore the field writes
                // below.
                myItem.IFirstLoad = true;
                labelId_Item.Text = this.AccessibleDescription.ToString();

                // Fields are filled only when DB.ReadRock returns more than 0. In either case the
                // flags are reset at the end, so a failed read leaves the old field values with no
                // pending change.
                if (DB.ReadRock(labelId_Item.Text, myItem, myRock) > 0) {
                    this.Text = myItem.INumber.ToString();
                    labelNumber.Text = myItem.INumber.ToString() + ": ";
                    labelNameSuffix.Text = myItem.IName.ToString();
                    textBoxDescription.Text = myItem.IDescription.ToString();
                    textBoxDimension.Text = myItem.IDimensions.ToString();
                    textBoxWeight.Text = myItem.IWeight.ToString();
                    textBoxCollectingSite.Text = myItem.ISite.ToString();

                    // '1' checks a box and any other character clears it.
                    if (myItem.IFound == '1') {
                        checkBoxFound.Checked = true;
                    } else {
                        checkBoxFound.Checked = false;
                    }
                    if (myItem.IBought == '1') {
                        checkBoxBought.Checked = true;
                    } else {
                        checkBoxBought.Checked = false;
                    }
                    if (myItem.ITraded == '1') {
                        checkBoxTrade.Checked = true;
                    } else {
                        checkBoxTrade.Checked = false;
                    }
                    if (myItem.IGift == '1') {
                        checkBoxGift.Checked = true;
                    } else {
                        checkBoxGift.Checked = false;
                    }
                    if (myItem.IForSale == '1') {
                        checkBoxForSale.Checked = true;
                    } else {
                        checkBoxForSale.Checked = false;
                    }
                    if (myItem.IForTrade == '1') {
                        checkBoxForTrade.Checked = true;
                    } else {
                        checkBoxForTrade.Checked = false;
                    }
                    textBoxPrice.Text = myItem.IPrice.ToString();
                    textBoxAcquisitionDate.Text = myItem.IAcquisitionDate.ToString();

                    textBoxComments.Text = myItem.IComments.ToString();
                    textBoxNbrSpecimen.Text = myItem.INbrOfItems.ToString();
                    myRating1.myValue = myItem.IRating.ToString();
                    textBoxGPS.Text = myItem.IGPS.ToString();
                    richTextBoxReferences.Rtf = myItem.IReferencesRTF.ToString();
                    textBoxName.Text = myItem.IName.ToString();
                    textBoxGroup.Text = myRock.RGroup.ToString();
                    richTextBoxProperties.Rtf = myRock.RPropertiesRTF.ToString();

                    // displayImages, UpdateGroups and UpdateBibliography all read from the
                    // database by myItem.Id_Item, so they must run after DB.ReadRock has filled
                    // myItem.
                    displayImages();

                    //clears Site

                    foreach (Control c in flowLayoutPanelcollectingsite.Controls) {
                        // Removes any site control left from the previous record and shows the
                        // drop hint again.
                        if (c is myCollectingSite) {
                            c.Dispose();
                            labelDragDropSite.Visible = true;
                            labelDragDropSite.Size = new System.Drawing.Size(250, 20);
                        }
                    }

                    labelID_Site.Text = "";
                    // An Id_Site of 0 means the item has no site, and the hint stays visible.
                    if (myItem.Id_Site != 0) {
                        labelID_Site.Text = myItem.Id_Site.ToString();
                        labelDragDropSite.Visible = false;
                        labelDragDropSite.Size = new System.Drawing.Size(0, 20);
                        mySite = new myCollectingSite();
                        mySite._collectingSite = DB.get_SiteName_From_Id(myItem.Id_Site);
                        mySite._tag = "CollectingSite:" + myItem.Id_Site.ToString() + ":" + myItem.Id_Item.ToString();
                        flowLayoutPanelcollectingsite.Controls.Add(mySite);

                        // Unlike RefreshSite, this fills the GPS box from the site without setting
                        // myItem.IGPS, and IFirstLoad keeps the change handler from doing so.
                        if (textBoxGPS.Text.ToString() == "") {
                            textBoxGPS.Text = DB.get_SiteGPS_From_Id(myItem.Id_Site);
                        }
                    }

                    // An Id_Storage of 0 means no storage place. The control's texts and tag are
                    // then cleared, so nothing from the previous record remains.
                    if (myItem.Id_Storage != 0) {
                        myStorage.Id_Storage = myItem.Id_Storage;
                        DB.ReadStorage(myStorage);
                        myStorage1.TextBoxRoom = myStorage.StorageRoom.ToString();
                        myStorage1.TextBoxCabinet = myStorage.StorageCabinet.ToString();
                        myStorage1.TextBoxDrawer = myStorage.StorageDrawer.ToString();
                        myStorage1.myStorageTag = "Storage:" + myItem.Id_Item.ToString() + ":" + myStorage.Id_Storage.ToString();
                    } else {
                        myStorage1.TextBoxRoom = "";
                        myStorage1.TextBoxCabinet = "";
                        myStorage1.TextBoxDrawer = "";
                        myStorage1.myStorageTag = "";
                    }

                    // clear group
                    UpdateGroups();

                    UpdateBibliography();
                }
                // Both flags are reset whether or not the read succeeded, so the next edit starts
                // a new pending change.
                myItem.IIsChanged = false;
                myItem.IFirstLoad = false;
            }
        }

        /// <summary>
        /// Saves pending edits when the window loses focus and adds "ROC:&lt;Id_Item&gt;" to
        /// Pub.dict_refresh, at most once per item, so other views reload this rock.
        /// </summary>
        private void FormRock_Deactivate(object sender, EventArgs e) {
            if (myItem.IIsChanged) {
                TTItem.Update(myItem, false);
                TTRock.Update(myRock, true);
                myItem.IIsChanged = false;

                if (!Pub.dict_refresh.ContainsKey("ROC:" + myItem.Id_Item.ToString())) {
                    Pub.dict_refresh.Add("ROC:" + myItem.Id_Item.ToString(), myItem.Id_Item.ToString());
                }
            }
        }

        /// <summary>
        /// The name shown next to the number in the title bar follows each keystroke.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IName = textBoxName.Text;
            labelNameSuffix.Text = myItem.IName.ToString();
        }

        /// <summary>
        /// Both the plain text and the RTF are kept: the plain text for RProperties, and the RTF so
        /// that Activated can restore the formatting.
        /// </summary>
        private void richTextBoxProperties_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myRock.RProperties = richTextBoxProperties.Text;
            myRock.RPropertiesRTF = richTextBoxProperties.Rtf;

        }

        private void richTextBoxReferences_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IReferences = richTextBoxReferences.Text;
            myItem.IReferencesRTF = richTextBoxReferences.Rtf;
        }

        /// <summary>
        /// Opens the clicked link with the system's default handler; both rich text boxes use this
        /// same call.
        /// </summary>
        private void richTextBoxReferences_LinkClicked(object sender, LinkClickedEventArgs e) {

            Process.Start(new ProcessStartInfo {
                FileName = e.LinkText,
                UseShellExecute = true
            });
        }

        private void richTextBoxProperties_LinkClicked(object sender, LinkClickedEventArgs e) {
            Process.Start(new ProcessStartInfo {
                FileName = e.LinkText,
                UseShellExecute = true
            });
        }

        /// <summary>
        /// Opens or reuses the single rock list window. It passes the item's name in
        /// AccessibleDescription and its number in AccessibleName, and hands this form to the
        /// list's constructor.
        /// </summary>
        private void buttonMoreRocks_Click(object sender, EventArgs e) {
            FormCollection fc = Application.OpenForms;

            bool lFormExists = false;
            foreach (Form f in fc) {
                if (f.Tag != null && f.Tag.ToString() == "FormRockList") {
                    lFormExists = true;
                    f.AccessibleDescription = myItem.IName.ToString();
                    f.AccessibleName = myItem.INumber.ToString();
                    f.Activate();
                }
            }
            if (!lFormExists) {
                FormRockList formRockList = new FormRockList(this);
                formRockList.AccessibleDescription = myItem.IName.ToString();
                formRockList.AccessibleName = myItem.INumber.ToString();

                formRockList.Tag = "FormRockList";
                formRockList.Show();
                formRockList.Activate();
            }
        }

        /// <summary>
        /// The GPS box starts masked (set in the designer); each click toggles between hidden and
        /// visible text.
        /// </summary>
        private void labelEye_Click(object sender, EventArgs e) {
            textBoxGPS.UseSystemPasswordChar = !textBoxGPS.UseSystemPasswordChar; 
        }
    }
}
