using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace DaltaBex {
    /// <summary>
    /// The artefact's record window, built as FormRock: AccessibleDescription holds the Id_Item to
    /// show and is read again on each activation, the title is the item number, and the edits are
    /// saved when the window is left.
    /// </summary>
    public partial class FormArtefact : Form {

        /// <summary>
        /// myItem holds the shared item fields and myArtefact the artefact fields. Both are read by
        /// DB.ReadArtefact and saved together, and myItem.IIsChanged is the one change flag for
        /// both objects.
        /// </summary>
        TTArtefact myArtefact = new TTArtefact();
        TTItem myItem = new TTItem();
        TTStorage myStorage = new TTStorage();

        myImage[] imagebox = new myImage[100];
        myGroupLabel[] grouplabel = new myGroupLabel[100];

        myCollectingSite mySite = new myCollectingSite();
        myBibLabel[] biblabel = new myBibLabel[100];

        public FormArtefact() {
            InitializeComponent();

            // Raises Resize once, so FormArtefact_Resize lays out the controls and loads images,
            // groups and bibliography.
            OnResize(EventArgs.Empty);
        }

        protected void RatingChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IRating = Convert.ToInt16(myRating1.myValue.ToString());
        }

        public void UpdateGroups() {

            List<TTGroup> groupobjects = new List<TTGroup>();

            DB.ReadGroups(myItem.Id_Item, groupobjects);

            int grouppos = 0;

            if (groupobjects.Count() == 0) {
                labelDragDropGroups.Visible = true;
                Size mSize = flowLayoutPanelGroups.Size;
                mSize.Width = mSize.Width - 10;
                labelDragDropGroups.Size = mSize;
            }

            // Backwards, as Dispose removes the control from the collection; the placeholder
            // label inside the panel stays.
            for (int i = flowLayoutPanelGroups.Controls.Count; i > 0; i--) {
                if (flowLayoutPanelGroups.Controls[i - 1].GetType().Name.ToString() == "myGroupLabel") {
                    flowLayoutPanelGroups.Controls[i - 1].Dispose();
                }
            }

            foreach (TTGroup k in groupobjects) {
                grouppos = grouppos + 1;
                grouplabel[grouppos]             = new myGroupLabel();
                grouplabel[grouppos]._groupName  = k.GroupName.ToString();
                grouplabel[grouppos]._tag        = k.Id_Group.ToString() + ":" + myItem.Id_Item.ToString();

                flowLayoutPanelGroups.Controls.Add(grouplabel[grouppos]);
                labelDragDropGroups.Visible = false;
                labelDragDropGroups.Size = new Size(0, 57);
            }
        }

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

            foreach (TTbibliography k in biblioobjects) {
                biblopos = biblopos + 1;
                biblabel[biblopos]                  = new myBibLabel();
                biblabel[biblopos]._bibAuthor       = k.BAuthor.ToString();
                biblabel[biblopos]._bibTitle        = k.BTitle.ToString();
                biblabel[biblopos]._bibPageNumber   = k.BPageNumber.ToString();
                biblabel[biblopos]._tag             = "Bibliography:" + k.Id_Bibliography.ToString() + ":" + myItem.Id_Item.ToString() + ":Item";

                flowLayoutPanelBibliography.Controls.Add(biblabel[biblopos]);
                labelDragDropBibliography.Visible = false;
            }
        }

        protected void UserControl_ImageMoveClick(object sender, EventArgs e) {
            displayImages();
        }

        public void displayImages() {
            List<TTImage> imgobjects = new List<TTImage>();
            DB.ReadImages(myItem.Id_Item, imgobjects);
            int ipos = 0;

            flowLayoutPanel2.Controls.Clear();
            flowLayoutPanel2.Refresh();

            foreach (TTImage k in imgobjects) {
                ipos = ipos + 1;
                if (ipos == 1) {
                    labelDragDropImages.Visible = false;
                }
                // GDI+ needs the stream open for as long as the Image built from it is used.
                MemoryStream b = new MemoryStream(k.Image);
                imagebox[ipos] = new myImage();
                imagebox[ipos]._tag = k.Id_Image.ToString();
                imagebox[ipos]._INumber = myItem.INumber.ToString();
                imagebox[ipos]._ItemNumber = myItem.Id_Item.ToString();
                imagebox[ipos]._size = new System.Drawing.Size(Convert.ToInt32(flowLayoutPanel2.Height.ToString()) + 10, Convert.ToInt32(flowLayoutPanel2.Height.ToString()) - 10);
                imagebox[ipos]._image = Image.FromStream(b);
                imagebox[ipos]._order = k.ImageOrder.ToString();
                imagebox[ipos]._sizeMode = PictureBoxSizeMode.Zoom;

                imagebox[ipos].ImageMoveClick += UserControl_ImageMoveClick;

                if (ipos == imgobjects.Count) {
                    imagebox[ipos]._lastimage = false;
                } else {
                    imagebox[ipos]._lastimage = true;
                }
                flowLayoutPanel2.Controls.Add(imagebox[ipos]);
            }

            if (ipos == 0) {
                Size mSize = flowLayoutPanel2.Size;
                mSize.Width = mSize.Width - 10;
                mSize.Height = mSize.Height - 10;
                labelDragDropImages.Size = mSize;
                labelDragDropImages.Visible = true;
            }
        }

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

        private void flowLayoutPanelGroups_DragDrop(object sender, DragEventArgs e) {

            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Group") {

                    foreach (Control c in flowLayoutPanelGroups.Controls) {
                        if (c.GetType().Name.ToString() == "myGroupLabel") {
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
                        if (r["Id_Group"].ToString().Split(':')[1] == itemParam[1].ToString() && r["ParentId"].ToString() == "0") {
                            groupobj._groupName = r["olvColumnGroupName"].ToString();
                            groupobj._tag = itemParam[1].ToString() + ":" + myItem.Id_Item.ToString();

                            flowLayoutPanelGroups.Controls.Add(groupobj);

                            if (DB.addGroup_Item(new TTGroup_Item() { Id_Item = Convert.ToInt64(labelId_Item.Text.ToString()), Id_Group = Convert.ToInt64(itemParam[1].ToString()) })) {
                                Pub.DT_Groups.Rows.Add(new object[] { "Artefact:" + labelId_Item.Text.ToString(), r["Id_Group"].ToString(), myItem.INumber.ToString(), myItem.IName.ToString() });
                                Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Artefact:" + labelId_Item.Text.ToString(), r["Id_Group"].ToString(), myItem.INumber.ToString(), "" });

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

        private void flowLayoutPanel2_DragEnter(object sender, DragEventArgs e) {
            if (Pub.CheckIfImage(e)) {
                e.Effect = DragDropEffects.Copy;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        private void flowLayoutPanel2_DragDrop(object sender, DragEventArgs e) {
            if (Pub.CheckIfImage(e)) {
                // Pub.CheckIfImage has seen the copy effect and the "FileName" array; the paths
                // are read from FileDrop.
                Pub.readImageFiles((string[])e.Data.GetData(DataFormats.FileDrop), myItem);
                displayImages();
            }
            e.Effect = DragDropEffects.None;
        }

        private void labelDragDropImages_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanel2_DragDrop(sender, e);
        }

        private void labelDragDropImages_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanel2_DragEnter(sender, e);
        }

        private void labelDragDropImages_DoubleClick(object sender, EventArgs e) {
            flowLayoutPanel2_DoubleClick(sender, e);
        }

        private void flowLayoutPanel2_DoubleClick(object sender, EventArgs e) {
            // FileName is cleared before the dialog opens, so a cancelled dialog reads nothing.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.gif,*.jpg,*.jpeg,*.png|*.gif;*.jpg;*.jpeg;*.png";
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "") {
                Pub.readImageFiles(openFileDialog1.FileNames, myItem);
                displayImages();
            }
        }

        private void labelDragDropGroups_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragDrop(sender, e);
        }

        private void labelDragDropGroups_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragEnter(sender, e);
        }

        private void textBoxWeight_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IWeight = textBoxWeight.Text;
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

        private void checkBoxFound_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // Flags are stored as the characters '1' and '0', which Activated reads back.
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

        private void textBoxComments_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IComments = textBoxComments.Text;
        }

        private void textBoxGPS_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IGPS = textBoxGPS.Text;
        }

        private void textBoxGPS_DoubleClick(object sender, EventArgs e) {
            Process.Start(new ProcessStartInfo {
                FileName = "https://www.google.com/maps/place/" + textBoxGPS.Text.ToString().Trim(),
                UseShellExecute = true
            });
        }

        private void labelEye_Click(object sender, EventArgs e) {
            // The GPS box starts masked, and each click switches it between masked and plain.
            textBoxGPS.UseSystemPasswordChar = !textBoxGPS.UseSystemPasswordChar;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IName = textBoxName.Text;
            // The header label follows the name as it is typed.
            labelNameSuffix.Text = myItem.IName.ToString();
        }

        // The artefact fields go to myArtefact; the flag on myItem is the one that is checked
        // before TTArtefact.Update runs.
        private void textBoxType_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.AType = textBoxType.Text;
        }

        private void textBoxMaterial_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.AMaterial = textBoxMaterial.Text;
        }

        private void textBoxPeriod_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.APeriod = textBoxPeriod.Text;
        }

        private void textBoxCulture_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.ACulture = textBoxCulture.Text;
        }

        private void textBoxDiscovery_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.ADiscovery = textBoxDiscovery.Text;
        }

        private void textBoxCoordinates_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.ACoordinates = textBoxCoordinates.Text;
        }

        private void textBoxManufactureMethod_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.AManufactureMethod = textBoxManufactureMethod.Text;
        }

        private void textBoxDecorationMethod_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.ADecorationMethod = textBoxDecorationMethod.Text;
        }

        private void textBoxInscription1_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.AInscription1 = textBoxInscription1.Text;
        }

        private void textBoxInscription2_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myArtefact.AInscription2 = textBoxInscription2.Text;
        }

        private void richTextBoxReferences_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IReferences = richTextBoxReferences.Text;
            myItem.IReferencesRTF = richTextBoxReferences.Rtf;
        }

        private void richTextBoxReferences_LinkClicked(object sender, LinkClickedEventArgs e) {
            Process.Start(new ProcessStartInfo {
                FileName = e.LinkText,
                UseShellExecute = true
            });
        }

        private void flowLayoutPanelGroups_ControlRemoved(object sender, ControlEventArgs e) {
            // A count of one means only the placeholder label is left.
            if (flowLayoutPanelGroups.Controls.Count == 1) {
                labelDragDropGroups.Visible = true;

                if (!Pub.dict_refresh.ContainsKey("GRO:1")) {
                    Pub.dict_refresh.Add("GRO:1", "1");
                }
            }
        }

        private void flowLayoutPanel2_ControlRemoved(object sender, ControlEventArgs e) {
            // The images placeholder sits in groupBoxImages, not in this panel.
            if (flowLayoutPanel2.Controls.Count == 0) {
                labelDragDropImages.Visible = true;
            }
        }

        private void flowLayoutPanelcollectingsite_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanelcollectingsite.Controls.Count == 1) {
                labelDragDropSite.Visible = true;
                labelDragDropSite.Size = new System.Drawing.Size(250, 20);
                // The site control took the item off its site in the database; the item held here
                // follows, or the next save puts the site back. Not while a reload clears it.
                if (!myItem.IFirstLoad) {
                    myItem.Id_Site = 0;
                }
            }
        }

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

        private void labelDragDropSite_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragDrop(sender, e);
        }

        public void RefreshSite(string siteId) {

            for (int i = flowLayoutPanelcollectingsite.Controls.Count; i > 0; i--) {
                if (flowLayoutPanelcollectingsite.Controls[i - 1].GetType().Name.ToString() == "myCollectingSite") {
                    flowLayoutPanelcollectingsite.Controls[i - 1].Dispose();
                }
            }

            // The item's old row in the sites tree is found by the window title (the item
            // number); break, as the delete of a new row takes it out of Rows.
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

            if (labelDragDropSite.Visible) {
                labelDragDropSite.Visible = false;
                labelDragDropSite.Size = new System.Drawing.Size(0, 81);
            }

            mySite = new myCollectingSite();

            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows) {
                if (r["Id_Site"].ToString().Split(':')[1] == siteId.ToString() && r["ParentId"].ToString() == "0") {
                    mySite._collectingSite = r["olvSiteName"].ToString();
                    if (r["SCountry"].ToString().Trim() != "") {
                        mySite._collectingSite = mySite._collectingSite + ", " + r["SCountry"].ToString();
                    }
                    mySite._tag = "CollectingSite:" + siteId.ToString() + ":" + myItem.Id_Item.ToString();
                    flowLayoutPanelcollectingsite.Controls.Add(mySite);

                    // The site GPS is only used when the item has none.
                    if (textBoxGPS.Text.ToString().Trim() == "") {
                        textBoxGPS.Text = DB.get_SiteGPS_From_Id(Convert.ToInt64(siteId.ToString()));
                        myItem.IGPS = textBoxGPS.Text;
                    }

                    // Saved at once, so the site link holds even if the window never loses focus.
                    myItem.Id_Site = Convert.ToInt64(siteId.ToString());
                    DB.UpdateItem(myItem);
                    Pub.DT_Sites.Rows.Add(new object[] {"Artefact:" + myItem.Id_Item.ToString(),
                                                        "Site:" + myItem.Id_Site.ToString(),
                                                        myItem.INumber.ToString(),
                                                        "",
                                                        "",
                                                        "",
                                                        myItem.IName.ToString()});
                    Pub.DT_Sites_Nbr.Rows.Add(new object[] { "Artefact:" + myItem.Id_Item.ToString(),
                                                                "Site:" + myItem.Id_Site.ToString(),
                                                            myItem.INumber.ToString(),
                                                            "",
                                                            ""});
                    if (!Pub.dict_refresh.ContainsKey("SIT:1")) {
                        Pub.dict_refresh.Add("SIT:1", "1");
                    }
                    break;
                }
            }
        }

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

        public void refreshStorage(string idStorage) {
            // DT_Storage and DT_Storage_Nbr stay row-aligned, so the same index goes from both.
            for (int i = Pub.DT_Storage.Rows.Count - 1; i >= 0; i--) {
                var values = Pub.DT_Storage.Rows[i][0].ToString().Split(':');

                if (values[0].ToString() != "Storage") {
                    if (values[1].ToString() == myItem.Id_Item.ToString()) {
                        Pub.DT_Storage.Rows[i].Delete();
                        Pub.DT_Storage_Nbr.Rows[i].Delete();
                        break;
                    }
                }
            }

            // Written to the database at once instead of waiting for Deactivate.
            myItem.Id_Storage = Convert.ToInt64(idStorage.ToString());
            DB.UpdateItem(myItem);
            myStorage.Id_Storage = myItem.Id_Storage;
            DB.ReadStorage(myStorage);

            myStorage1.TextBoxRoom = myStorage.StorageRoom.ToString();
            myStorage1.TextBoxCabinet = myStorage.StorageCabinet.ToString();
            myStorage1.TextBoxDrawer = myStorage.StorageDrawer.ToString();
            myStorage1.myStorageTag = "Storage:" + myItem.Id_Item.ToString() + ":" + myStorage.Id_Storage.ToString();

            Pub.DT_Storage.Rows.Add(new object[] { "Artefact:" + myItem.Id_Item.ToString(),
                                                "Storage:" + myItem.Id_Storage.ToString(),
                                                myItem.INumber.ToString(), myItem.IName.ToString() });
            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Artefact:" + myItem.Id_Item.ToString(),
                                                "Storage:" + myItem.Id_Storage.ToString(),
                                                myItem.INumber.ToString(), myItem.IName.ToString() });
            if (!Pub.dict_refresh.ContainsKey("STO:1")) {
                Pub.dict_refresh.Add("STO:1", "1");
            }
        }

        private void flowLayoutPanelBibliography_ControlRemoved(object sender, ControlEventArgs e) {
            // The bibliography placeholder is a child of this panel.
            if (flowLayoutPanelBibliography.Controls.Count == 1) {
                labelDragDropBibliography.Visible = true;
            }
        }

        private void flowLayoutPanelBibliography_DragDrop(object sender, DragEventArgs e) {
            object item = e.Data.GetData(typeof(System.String));

            if (item != null) {

                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Bibliography") {
                    foreach (Control c in flowLayoutPanelBibliography.Controls) {
                        if (c.GetType().Name.ToString() == "myBibLabel") {
                            if (((myBibLabel)c)._tag.Split(':')[1] == itemParam[1]) {
                                MessageBox.Show("This bibliography is alread linked with this item " + this.Text.ToString() + ".", "Zaltalix", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    if (labelDragDropBibliography.Visible) {
                        labelDragDropBibliography.Visible = false;
                    }
                    myBibLabel groupobj = new myBibLabel();

                    foreach (DataRow r in Pub.DT_Bibliography.Rows) {
                        if (r["Id_Bibliography"].ToString() == itemParam[1].ToString()) {
                            groupobj._bibAuthor = r["DTAuthor"].ToString();
                            groupobj._bibTitle = r["DTTitle"].ToString();
                            groupobj._tag = "Bibliography:" + itemParam[1].ToString() + ":" + myItem.Id_Item.ToString() + ":Item";

                            flowLayoutPanelBibliography.Controls.Add(groupobj);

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

        private void FormArtefact_Resize(object sender, EventArgs e) {
            // Skipped while minimized, as the collapsed sizes would feed the layout.
            if (WindowState == FormWindowState.Minimized) {
                return;
            }
            flowLayoutPanel2.Controls.Clear();
            Rtf.ResizeControls(this, Pub.ArtefactControls);
            displayImages();
            UpdateGroups();
            UpdateBibliography();
        }

        private void FormArtefact_Load(object sender, EventArgs e) {
            this.AllowDrop = true;
            if (Pub.FrmArtefactPosition.IsEmpty == false) {
                Location = Pub.FrmArtefactPosition;
            }

            // The first open records the size and the control geometry in Pub.ArtefactControls as
            // the baseline; later opens take the size saved in FormClosing and rescale.
            if (Pub.FrmArtefactSize.IsEmpty) {
                Pub.FrmArtefactSize = Size;
                Pub.FrmArtefactOriginalSize = new Size(1046, 700);

                Pub.ArtefactControls.Clear();
                Pub.ControlsGetSizeAndPosition(Pub.ArtefactControls, this);

                if (Pub.FrmArtefactSize != Pub.FrmArtefactOriginalSize) {
                    Pub.ArtefactControls[0].size = Pub.FrmArtefactOriginalSize;
                    Rtf.ResizeControls(this, Pub.ArtefactControls);
                }
            } else {
                Size = Pub.FrmArtefactSize;
                Rtf.ResizeControls(this, Pub.ArtefactControls);
            }

            Rtf.AddMenuItems(richTextBoxReferences);

            SetLanguage();
        }

        private void FormArtefact_FormClosing(object sender, FormClosingEventArgs e) {
            // Position and size are kept for the next window of this kind.
            Pub.FrmArtefactPosition = Location;
            Pub.FrmArtefactSize     = Size;
            Pub.CloseAllImages();
        }

        /// <summary>
        /// Reloads only when labelId_Item differs from AccessibleDescription, which holds the id of
        /// the item to show. labelNumber is rewritten first, as in FormRock_Activated.
        /// </summary>
        private void FormArtefact_Activated(object sender, EventArgs e) {
            labelNumber.Text = myItem.INumber.ToString() + ": ";

            if (labelId_Item.Text != this.AccessibleDescription.ToString()) {

                // Pending edits belong to the item shown before.
                if (myItem.IIsChanged) {
                    TTItem.Update(myItem, false);
                    TTArtefact.Update(myArtefact, true);
                }

                // The handlers of the controls filled below return early while IFirstLoad is true.
                myItem.IFirstLoad = true;
                labelId_Item.Text = this.AccessibleDescription.ToString();

                if (DB.ReadArtefact(labelId_Item.Text, myItem, myArtefact) > 0) {
                    this.Text = myItem.INumber.ToString();
                    labelNumber.Text = myItem.INumber.ToString() + ": ";
                    labelNameSuffix.Text = myItem.IName.ToString();
                    textBoxDescription.Text = myItem.IDescription.ToString();
                    textBoxDimension.Text = myItem.IDimensions.ToString();
                    textBoxWeight.Text = myItem.IWeight.ToString();
                    textBoxCollectingSite.Text = myItem.ISite.ToString();

                    checkBoxFound.Checked = myItem.IFound == '1';
                    checkBoxBought.Checked = myItem.IBought == '1';
                    checkBoxTrade.Checked = myItem.ITraded == '1';
                    checkBoxGift.Checked = myItem.IGift == '1';
                    checkBoxForSale.Checked = myItem.IForSale == '1';
                    checkBoxForTrade.Checked = myItem.IForTrade == '1';
                    textBoxPrice.Text = myItem.IPrice.ToString();
                    textBoxAcquisitionDate.Text = myItem.IAcquisitionDate.ToString();

                    textBoxComments.Text = myItem.IComments.ToString();
                    textBoxNbrSpecimen.Text = myItem.INbrOfItems.ToString();
                    myRating1.myValue = myItem.IRating.ToString();
                    textBoxGPS.Text = myItem.IGPS.ToString();
                    richTextBoxReferences.Rtf = myItem.IReferencesRTF.ToString();
                    textBoxName.Text = myItem.IName.ToString();

                    textBoxType.Text = myArtefact.AType.ToString();
                    textBoxMaterial.Text = myArtefact.AMaterial.ToString();
                    textBoxPeriod.Text = myArtefact.APeriod.ToString();
                    textBoxCulture.Text = myArtefact.ACulture.ToString();
                    textBoxDiscovery.Text = myArtefact.ADiscovery.ToString();
                    textBoxCoordinates.Text = myArtefact.ACoordinates.ToString();
                    textBoxManufactureMethod.Text = myArtefact.AManufactureMethod.ToString();
                    textBoxDecorationMethod.Text = myArtefact.ADecorationMethod.ToString();
                    textBoxInscription1.Text = myArtefact.AInscription1.ToString();
                    textBoxInscription2.Text = myArtefact.AInscription2.ToString();

                    displayImages();

                    foreach (Control c in flowLayoutPanelcollectingsite.Controls) {
                        if (c is myCollectingSite) {
                            c.Dispose();
                            labelDragDropSite.Visible = true;
                            labelDragDropSite.Size = new System.Drawing.Size(250, 20);
                        }
                    }

                    labelID_Site.Text = "";
                    // An Id_Site of zero means no collecting site is linked.
                    if (myItem.Id_Site != 0) {
                        labelID_Site.Text = myItem.Id_Site.ToString();
                        labelDragDropSite.Visible = false;
                        labelDragDropSite.Size = new System.Drawing.Size(0, 20);
                        mySite = new myCollectingSite();
                        mySite._collectingSite = DB.get_SiteName_From_Id(myItem.Id_Site);
                        mySite._tag = "CollectingSite:" + myItem.Id_Site.ToString() + ":" + myItem.Id_Item.ToString();
                        flowLayoutPanelcollectingsite.Controls.Add(mySite);

                        // The GPS of the site when the item has none; not an edit, as IFirstLoad
                        // is still true.
                        if (textBoxGPS.Text.ToString() == "") {
                            textBoxGPS.Text = DB.get_SiteGPS_From_Id(myItem.Id_Site);
                        }
                    }

                    // An Id_Storage of zero means no storage place; the box is emptied then.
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

                    UpdateGroups();

                    UpdateBibliography();
                }
                myItem.IIsChanged = false;
                myItem.IFirstLoad = false;
            }
        }

        /// <summary>
        /// Edits are saved when the window loses focus. The "ART:&lt;id&gt;" key has the main
        /// window read the artefact again into its row of the artefacts list.
        /// </summary>
        private void FormArtefact_Deactivate(object sender, EventArgs e) {
            if (myItem.IIsChanged) {
                TTItem.Update(myItem, false);
                TTArtefact.Update(myArtefact, true);
                myItem.IIsChanged = false;

                if (!Pub.dict_refresh.ContainsKey("ART:" + myItem.Id_Item.ToString())) {
                    Pub.dict_refresh.Add("ART:" + myItem.Id_Item.ToString(), myItem.Id_Item.ToString());
                }
            }
        }

        private void SetLanguage() {

            // Separate blocks, so a failing lookup in one group does not stop the others.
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
                groupBoxArtefact.Text = Pub.lll["main_artefacts"].ToString();
                labelType.Text = Pub.lll["art_type"].ToString() + " :";
                labelMaterial.Text = Pub.lll["art_material"].ToString() + " :";
                labelPeriod.Text = Pub.lll["art_period"].ToString() + " :";
                labelCulture.Text = Pub.lll["art_culture"].ToString() + " :";
            } catch { }
        }
    }
}
