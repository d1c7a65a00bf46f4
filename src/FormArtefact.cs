/*
 * Shows and edits one artefact record, whose item id is read from AccessibleDescription on each
 * activation. FormArtefact_Activated saves any pending edits, reads the new record and fills the
 * controls while IFirstLoad mutes their change handlers. After that, each handler copies its
 * control's value into myItem or myArtefact and raises the shared IIsChanged flag.
 * FormArtefact_Deactivate writes the flagged edits back and queues a refresh key in
 * Pub.dict_refresh. Drops and file choices for images, groups, site, storage and bibliography are
 * passed to RecordWindow helpers, and FormArtefact_Resize rebuilds the layout against the baseline
 * that FormArtefact_Load stores in Pub.ArtefactControls.
 */
using System;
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
        /// <summary>
        /// myStorage is given with myItem to RecordWindow.ShowStorage and RecordWindow.SetStorage,
        /// so loads and storage drops share this one object for the life of the form.
        /// </summary>
        TTStorage myStorage = new TTStorage();

        /// <summary>
        /// The form never reads these arrays itself. Each is passed to its RecordWindow show call
        /// on every refresh, so their length of 100 is fixed here.
        /// </summary>
        myImage[] imagebox = new myImage[100];
        myGroupLabel[] grouplabel = new myGroupLabel[100];
        myBibLabel[] biblabel = new myBibLabel[100];

        public FormArtefact() {
            InitializeComponent();

            // Raises Resize once, so FormArtefact_Resize lays out the controls and loads images,
            // groups and bibliography.
            OnResize(EventArgs.Empty);
        }

        /// <summary>
        /// IFirstLoad is true while FormArtefact_Activated fills the controls, so setting a control
        /// during a load never counts as an edit. The handlers below follow the same pattern.
        /// </summary>
        protected void RatingChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // The rating travels as a string, so a value of "4" is stored as 4. Convert.ToInt16
            // throws on text that is not a number or lies outside -32768..32767.
            myItem.IRating = Convert.ToInt16(myRating1.myValue.ToString());
        }

        /// <summary>
        /// The groups shown are those of myItem.Id_Item, so this method must run after a read has
        /// set that id. Resize and Activated both call it.
        /// </summary>
        public void UpdateGroups() {
            RecordWindow.ShowGroups(flowLayoutPanelGroups, labelDragDropGroups, myItem.Id_Item, grouplabel);
        }

        public void UpdateBibliography() {
            RecordWindow.ShowBibliography(flowLayoutPanelBibliography, labelDragDropBibliography, myItem.Id_Item, biblabel);
        }

        /// <summary>
        /// Passed as the move callback to RecordWindow.ShowImages, so any move redraws the whole
        /// image panel from myItem.
        /// </summary>
        protected void UserControl_ImageMoveClick(object sender, EventArgs e) {
            displayImages();
        }

        public void displayImages() {
            // Receives the whole myItem rather than an id, together with the imagebox array and
            // the placeholder label shown when there are no images.
            RecordWindow.ShowImages(flowLayoutPanel2, labelDragDropImages, myItem, imagebox, UserControl_ImageMoveClick);
        }

        private void flowLayoutPanelGroups_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Group");
        }

        private void flowLayoutPanelGroups_DragDrop(object sender, DragEventArgs e) {
            // The id is read from labelId_Item, which holds the item currently shown, and
            // "Artefact" is passed as the kind of record.
            RecordWindow.DropGroup(this, e, flowLayoutPanelGroups, labelDragDropGroups, myItem, labelId_Item.Text.ToString(), "Artefact");
        }

        private void flowLayoutPanel2_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.ImagesDragEnter(e);
        }

        private void flowLayoutPanel2_DragDrop(object sender, DragEventArgs e) {
            // The image panel is redrawn only when DropImages returns true. Otherwise the panel is
            // left as it was.
            if (RecordWindow.DropImages(e, myItem)) {
                displayImages();
            }
        }

        /// <summary>
        /// The placeholder label's handlers forward to the panel's handlers, so a drop or
        /// double-click on the label acts as if it landed on the panel.
        /// </summary>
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
            // Redrawn only when ChooseImages returns true, for example when the file dialog was
            // cancelled it is not.
            if (RecordWindow.ChooseImages(openFileDialog1, myItem)) {
                displayImages();
            }
        }

        private void labelDragDropGroups_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragDrop(sender, e);
        }

        private void labelDragDropGroups_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragEnter(sender, e);
        }

        /// <summary>
        /// Weight, price, dimensions and count are stored exactly as typed, with no parsing, so any
        /// text is accepted.
        /// </summary>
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

        /// <summary>
        /// One handler serves all six boxes and rewrites all six flags from their current states.
        /// With only Found and Gift checked, IFound and IGift become '1' and the other four become
        /// '0'.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IFound = checkBoxFound.Checked ? '1' : '0';
            myItem.IBought = checkBoxBought.Checked ? '1' : '0';
            myItem.ITraded = checkBoxTrade.Checked ? '1' : '0';
            myItem.IGift = checkBoxGift.Checked ? '1' : '0';
            myItem.IForSale = checkBoxForSale.Checked ? '1' : '0';
            myItem.IForTrade = checkBoxForTrade.Checked ? '1' : '0';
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
            // The trimmed GPS text is appended to a Google Maps place address and opened through
            // the shell, so the default browser handles it. For example, " 48.85,2.35 " becomes
            // ".../place/48.85,2.35".
            Process.Start(new ProcessStartInfo {
                FileName = "https://www.google.com/maps/place/" + textBoxGPS.Text.ToString().Trim(),
                UseShellExecute = true
            });
        }

        private void labelEye_Click(object sender, EventArgs e) {
            // Only the display is masked or unmasked. The text and IGPS stay the same, and the
            // double-click still uses the real text.
            textBoxGPS.UseSystemPasswordChar = !textBoxGPS.UseSystemPasswordChar;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IName = textBoxName.Text;
            // The name suffix beside the number follows each keystroke, while the window title
            // stays the number set at load.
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
            // Both the plain text and the RTF are kept. Activated restores the box from
            // IReferencesRTF only, which also sets its Text.
            myItem.IReferences = richTextBoxReferences.Text;
            myItem.IReferencesRTF = richTextBoxReferences.Rtf;
        }

        private void richTextBoxReferences_LinkClicked(object sender, LinkClickedEventArgs e) {
            // The link text is handed to the shell as it stands, so a web address opens in the
            // browser.
            Process.Start(new ProcessStartInfo {
                FileName = e.LinkText,
                UseShellExecute = true
            });
        }

        private void flowLayoutPanelGroups_ControlRemoved(object sender, ControlEventArgs e) {
            // A count of one means only the placeholder label is left.
            if (flowLayoutPanelGroups.Controls.Count == 1) {
                labelDragDropGroups.Visible = true;

                // The key is added only when absent, so repeated removals leave a single "GRO:1"
                // entry.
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
            // As with groups, a count of one means only the site placeholder label is left in the
            // panel.
            if (flowLayoutPanelcollectingsite.Controls.Count == 1) {
                labelDragDropSite.Visible = true;
                // The placeholder is given back its fixed size of 250 by 20 when it reappears.
                labelDragDropSite.Size = new System.Drawing.Size(250, 20);
                // The site control took the item off its site in the database; the item held here
                // follows, or the next save puts the site back. Not while a reload clears it.
                if (!myItem.IFirstLoad) {
                    myItem.Id_Site = 0;
                }
            }
        }

        private void flowLayoutPanelcollectingsite_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Site");
        }

        private void labelDragDropSite_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragEnter(sender, e);
        }

        private void flowLayoutPanelcollectingsite_DragDrop(object sender, DragEventArgs e) {
            // RefreshSite is run as the callback, with the dropped site's id as a string.
            RecordWindow.Drop(e, "Site", RefreshSite);
        }

        private void labelDragDropSite_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragDrop(sender, e);
        }

        /// <summary>
        /// Also called by the Drop callback. The item, the site panel, its placeholder and the GPS
        /// box are all passed to RecordWindow.SetSite along with the id.
        /// </summary>
        public void RefreshSite(string siteId) {
            RecordWindow.SetSite(this, flowLayoutPanelcollectingsite, labelDragDropSite, textBoxGPS, myItem, siteId, "Artefact");
        }

        private void myStorage1_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Storage");
        }

        private void groupBoxStorage_DragEnter(object sender, DragEventArgs e) {
            myStorage1_DragEnter(sender, e);
        }

        private void myStorage1_DragDrop(object sender, DragEventArgs e) {
            // refreshStorage is the callback and receives the dropped storage id as a string.
            RecordWindow.Drop(e, "Storage", refreshStorage);
        }

        public void refreshStorage(string idStorage) {
            // The same myStorage object is filled again on each drop, and the result is shown in
            // myStorage1.
            RecordWindow.SetStorage(myItem, myStorage, myStorage1, idStorage, "Artefact");
        }

        private void flowLayoutPanelBibliography_ControlRemoved(object sender, ControlEventArgs e) {
            // The bibliography placeholder is a child of this panel.
            if (flowLayoutPanelBibliography.Controls.Count == 1) {
                labelDragDropBibliography.Visible = true;
            }
        }

        private void flowLayoutPanelBibliography_DragDrop(object sender, DragEventArgs e) {
            // Unlike DropGroup, no kind string is passed here, only the form, the panel, its
            // placeholder, the item and its id text.
            RecordWindow.DropBibliography(this, e, flowLayoutPanelBibliography, labelDragDropBibliography, myItem, labelId_Item.Text.ToString());
        }

        private void flowLayoutPanelBibliography_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Bibliography");
        }

        private void labelDragDropBibliography_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelBibliography_DragDrop(sender, e);
        }

        private void labelDragDropBibliography_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelBibliography_DragEnter(sender, e);
        }

        /// <summary>
        /// Also raised once from the constructor, so the first layout and the first image, group
        /// and bibliography display happen there.
        /// </summary>
        private void FormArtefact_Resize(object sender, EventArgs e) {
            // Skipped while minimized, as the collapsed sizes would feed the layout.
            if (WindowState == FormWindowState.Minimized) {
                return;
            }
            // Runs from the last index down because a disposed control leaves its parent's
            // Controls collection. With three images, indexes 2, 1 and 0 go in turn, while
            // counting up would skip every second one. Each removal raises
            // flowLayoutPanel2_ControlRemoved, which shows the placeholder at zero.
            for (int i = flowLayoutPanel2.Controls.Count; i > 0; i--) flowLayoutPanel2.Controls[i - 1].Dispose();
            // Controls are rescaled against the geometry stored in Pub.ArtefactControls at the
            // first load. The images, groups and bibliography are then rebuilt at the new size.
            Rtf.ResizeControls(this, Pub.ArtefactControls);
            displayImages();
            UpdateGroups();
            UpdateBibliography();
        }

        private void FormArtefact_Load(object sender, EventArgs e) {
            // The first open records the size and the control geometry in Pub.ArtefactControls as
            // the baseline; later opens take the size saved in FormClosing and rescale.
            RecordWindow.Load(this, ref Pub.FrmArtefactPosition, ref Pub.FrmArtefactSize, ref Pub.FrmArtefactOriginalSize, Pub.ArtefactControls);

            Rtf.AddMenuItems(richTextBoxReferences);

            // Called after RecordWindow.Load, so captions are set once the geometry has been
            // restored.
            SetLanguage();
        }

        private void FormArtefact_FormClosing(object sender, FormClosingEventArgs e) {
            // Stored in Pub so that the next FormArtefact_Load can restore the window where it was
            // left.
            Pub.FrmArtefactPosition = Location;
            Pub.FrmArtefactSize     = Size;
            // Pub.CloseAllImages runs on every close of this window.
            Pub.CloseAllImages();
        }

        /// <summary>
        /// Reloads only when labelId_Item differs from AccessibleDescription, which holds the id of
        /// the item to show. labelNumber is rewritten first, as in FormRock_Activated.
        /// </summary>
        private void FormArtefact_Activated(object sender, EventArgs e) {
            labelNumber.Text = myItem.INumber.ToString() + ": ";

            // When the id has not changed, activation only refreshes labelNumber, so switching
            // back to the window keeps unsaved control states.
            if (labelId_Item.Text != this.AccessibleDescription.ToString()) {

                // Pending edits belong to the item shown before.
                if (myItem.IIsChanged) {
                    TTItem.Update(myItem, false);
                    TTArtefact.Update(myArtefact, true);
                }

                // The handlers of the controls filled below return early while IFirstLoad is true.
                myItem.IFirstLoad = true;
                // The new id is stored before the read, so the read and the later drop handlers
                // use this text.
                labelId_Item.Text = this.AccessibleDescription.ToString();

                // When the read returns zero or less, no control is touched. labelId_Item still
                // holds the new id, so the next activation with the same AccessibleDescription
                // does not read again.
                if (DB.ReadArtefact(labelId_Item.Text, myItem, myArtefact) > 0) {
                    // The title is the item number alone, while labelNumber adds ": " after the
                    // same number.
                    this.Text = myItem.INumber.ToString();
                    labelNumber.Text = myItem.INumber.ToString() + ": ";
                    labelNameSuffix.Text = myItem.IName.ToString();
                    textBoxDescription.Text = myItem.IDescription.ToString();
                    textBoxDimension.Text = myItem.IDimensions.ToString();
                    textBoxWeight.Text = myItem.IWeight.ToString();
                    textBoxCollectingSite.Text = myItem.ISite.ToString();

                    // A flag shows as checked only when it is exactly '1'. Any other char clears
                    // the box.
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
                    // The rating goes back to the control as text, the reverse of RatingChanged.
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

                    // Run after the fields are filled, so the images come from the newly read
                    // myItem.
                    displayImages();

                    // textBoxGPS is passed as well as the site panel and labels, alongside the
                    // freshly read item.
                    RecordWindow.ShowSite(flowLayoutPanelcollectingsite, labelDragDropSite, labelID_Site, textBoxGPS, myItem);

                    // An Id_Storage of zero means no storage place; the box is emptied then.
                    RecordWindow.ShowStorage(myItem, myStorage, myStorage1);

                    UpdateGroups();

                    UpdateBibliography();
                }
                // Both flags are reset even when the read fails, so the form always leaves load
                // mode. IIsChanged is cleared first, so no handler can run in between.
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
                // Item fields are saved before artefact fields, in the same order as in Activated.
                // The flag is cleared only after both calls.
                TTItem.Update(myItem, false);
                TTArtefact.Update(myArtefact, true);
                myItem.IIsChanged = false;

                // For Id_Item 42 the key is "ART:42" and the value is "42". The check keeps
                // repeated saves from adding the key twice.
                if (!Pub.dict_refresh.ContainsKey("ART:" + myItem.Id_Item.ToString())) {
                    Pub.dict_refresh.Add("ART:" + myItem.Id_Item.ToString(), myItem.Id_Item.ToString());
                }
            }
        }

        /// <summary>
        /// Captions come from Pub.lll by key. Each control keeps its designer text until its key is
        /// looked up.
        /// </summary>
        private void SetLanguage() {

            // Separate blocks, so a failing lookup in one group does not stop the others.
            try {
                // A lookup that fails stops only the rest of its own block. If "main_price"
                // failed, every caption after labelPrice in this block, through labelReferences,
                // would keep its designer text.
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

                // The four tab captions are set by position, so pages 0 to 3 must exist. A missing
                // page throws ArgumentOutOfRangeException, which the empty catch swallows.
                tabControlData.TabPages[0].Text = Pub.lll["main_general"].ToString();
                tabControlData.TabPages[1].Text = Pub.lll["main_comments"].ToString();
                tabControlData.TabPages[2].Text = Pub.lll["main_biblio"].ToString();
                tabControlData.TabPages[3].Text = Pub.lll["main_reference"].ToString();

                labelReferences.Text = Pub.lll["main_ref_info"].ToString();
            } catch { }
            try {
                // These are the texts of the placeholders shown when an image, site, group,
                // storage or bibliography area is empty.
                labelDragDropImages.Text = Pub.lll["drag_images"].ToString();
                labelDragDropSite.Text = Pub.lll["drag_site"].ToString();
                labelDragDropGroups.Text = Pub.lll["drag_group"].ToString();
                myStorage1.LabelEmpty = Pub.lll["drag_storage"].ToString();
                labelDragDropBibliography.Text = Pub.lll["drag_biblio"].ToString();
            } catch { }
            try {
                groupBoxArtefact.Text = Pub.lll["main_artefacts"].ToString();
                // Each artefact label gets " :" appended, so a lookup yielding "Type" shows as
                // "Type :".
                labelType.Text = Pub.lll["art_type"].ToString() + " :";
                labelMaterial.Text = Pub.lll["art_material"].ToString() + " :";
                labelPeriod.Text = Pub.lll["art_period"].ToString() + " :";
                labelCulture.Text = Pub.lll["art_culture"].ToString() + " :";
            } catch { }
        }
    }
}
