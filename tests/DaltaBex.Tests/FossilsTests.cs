/*
 * Drives the fossil window, the add, delete and key windows and the main window's fossil commands
 * against FireBird and, in most tests, mySQL, calling their handlers directly as clicks, drops and
 * activation would. Each test seeds the store with TestDb and the TT types, fills the Pub lists
 * and tables, then opens windows through the helpers Window, Open and Menu. It then reads the
 * stored rows back and checks both what was saved and what the main window's list and trees show.
 * Pub state is shared, so each test calls Start first and clears any selection list it relies on.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 5: the fossil window, the add and delete windows and the main window's fossil
    /// commands, driven as RocksTests drives the rock window (a FormMain without its constructor,
    /// Activated and Deactivate called as activation would).
    /// </summary>
    public class FossilsTests
    {
        static long Fossil(string number, string name)
        {
            // Stores a type 'F' item, then a fossil row keyed by that same id, so both reads used
            // below (ReadItem and ReadFossil) find it.
            long id = TestDb.AddItem('F', number, name);
            TTFossil.AddNew(new TTFossil { Id_Fossil = id }, false);
            return id;
        }

        /// <summary>A main window with the fossils list, the trees and the bibliography bound.</summary>
        static FormMain Main()
        {
            // Binds the main window's "olvFossils2" list to Pub.olvFossils with these five columns
            // in this order; the row checks below compare sub-items in exactly this order.
            return MainWithList("olvFossils2", Pub.olvFossils, "DTNumber", "DTName", "DTAge", "DTTaxonomy", "DTRating");
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void EditsOfTheFossilWindowAreSavedWhenItIsLeftAndTheListShowsThem(string engine)
        {
            Start(engine);
            long id = Fossil("F-1", "ammonite");
            DB.populateFossilList();
            FormMain main = Main();
            // The window's title is the item number, and its name box holds the item name, as the
            // assert after this line shows.
            FormFossil f = Window<FormFossil>(id);
            Assert.Equal(("F-1", "ammonite"), (f.Text, f.textBoxName.Text));

            f.textBoxName.Text = "Dactylioceras";
            foreach (var (box, text) in new[] { ("Period", "Jurassic"), ("Age", "Toarcian"), ("Class", "Cephalopoda"), ("Order", "Ammonitida"), ("Species", "commune") })
            {
                // Each field box is named "textBox" plus its field, so ("Period", "Jurassic") sets
                // textBoxPeriod.
                Field<TextBox>(f, "textBox" + box).Text = text;
            }
            Field<CheckBox>(f, "checkBoxFound").Checked = true;
            myRating rating = Field<myRating>(f, "myRating1");
            // A left click at seven tenths of the rating control's width (x = 70 on a 100-pixel
            // control) is expected to store the rating 4.
            Call(rating, "myRating_MouseClick", rating, new MouseEventArgs(MouseButtons.Left, 1, rating.Width * 7 / 10, 5, 0));
            // Leaving the window is what saves it; nothing is written before this call.
            Call(f, "FormFossil_Deactivate", f, EventArgs.Empty);

            TTItem item = new TTItem();
            TTFossil fossil = new TTFossil();
            DB.ReadFossil(id.ToString(), item, fossil);
            // A checked Found box is stored as the char '1', and the rating is stored as a short.
            Assert.Equal(("Dactylioceras", "Jurassic", "Toarcian", "Cephalopoda", "Ammonitida", "commune", '1', (short)4),
                (item.IName, fossil.FPeriod, fossil.FAge, fossil.FClass, fossil.FOrder, fossil.FSpecies, item.IFound, item.IRating));

            // Activation refreshes the list from the saved fossil and must leave Pub.dict_refresh
            // empty.
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            ListViewItem row = Field<DataListView>(main, "olvFossils2").Items.Cast<ListViewItem>().Single();
            // Period and age share one column as "Jurassic - Toarcian", and class and order share
            // another as "Cephalopoda - Ammonitida".
            Assert.Equal(new[] { "F-1", "Dactylioceras", "Jurassic - Toarcian", "Cephalopoda - Ammonitida", "4" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Empty(Pub.dict_refresh);
            f.Dispose();
        }

        [Fact]
        public void AFossilOpensFromTheListAndFromATreeInTheOneFossilWindowWhichSavesTheFossilItLeaves()
        {
            Start("FireBird");
            long f1 = Fossil("F-1", "ammonite");
            long f2 = Fossil("F-2", "trilobite");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Cambrian" }, false);
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = f2, Id_Group = group }, false);
            DB.populateFossilList();
            DB.populateGroupList();
            FormMain main = Main();

            // Selects F-1 in the list so that the OpenFossil command opens that fossil.
            Field<DataListView>(main, "olvFossils2").SelectObject(Pub.olvFossils.Single(o => o.DTNumber == "F-1"));
            Menu(main, "OpenFossil");
            FormFossil f = (FormFossil)Open("FormFossil");
            Activate(f);
            Assert.Equal(("F-1", "ammonite"), (f.Text, f.textBoxName.Text));
            f.textBoxName.Text = "Hildoceras";

            main.olvGroups.ExpandAll();
            // Reading Handle creates the tree's window before the selection is made, as Tree does
            // in the groups tests.
            _ = main.olvGroups.Handle;
            // Each tree row's Tag is a DataRowView whose Id_Group key has the form "Fossil:<id>".
            // This picks F-2's row under the Cambrian group.
            main.olvGroups.SelectObject(main.olvGroups.Items.Cast<ListViewItem>().Select(i => i.Tag).Single(m => ((DataRowView)m)["Id_Group"].ToString() == "Fossil:" + f2));
            // A two-click mouse-down on the tree opens the selected fossil.
            Call(main, "olvGroups_MouseDown", main.olvGroups, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            // The same window instance is reused for F-2 instead of a second FormFossil.
            Assert.Same(f, Open("FormFossil"));
            Activate(f);
            Assert.Equal(("F-2", "trilobite", "Cambrian"), (f.Text, f.textBoxName.Text, Field<FlowLayoutPanel>(f, "flowLayoutPanelGroups").Controls.OfType<myGroupLabel>().Single()._groupName));
            TTItem item = new TTItem();
            // Switching the window to F-2 saved the name edited for F-1, with no Deactivate call
            // needed.
            DB.ReadItem(f1.ToString(), item);
            Assert.Equal("Hildoceras", item.IName);
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void ImageFilesDroppedOnTheFossilWindowAreStoredAndShown(string engine)
        {
            Start(engine);
            long id = Fossil("F-1", "ammonite");
            FormFossil f = Window<FormFossil>(id);
            // A GUID in "N" format gives each run its own folder for the image files.
            string dir = Path.Combine(Path.GetTempPath(), "daltabex_img_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "a.jpg"), Path.Combine(dir, "b.png") };
            using (Bitmap b = new Bitmap(300, 200))
            {
                b.Save(files[0], ImageFormat.Jpeg);
                b.Save(files[1], ImageFormat.Png);
            }
            DataObject data = new DataObject();
            // The same paths are set under both the "FileName" and FileDrop formats.
            data.SetData("FileName", files);
            data.SetData(DataFormats.FileDrop, files);
            Drop(f, "flowLayoutPanel2_DragDrop", data);

            List<TTImage> images = new List<TTImage>();
            DB.ReadImages(id, images);
            Assert.Equal(2, images.Count);
            FlowLayoutPanel panel = Field<FlowLayoutPanel>(f, "flowLayoutPanel2");
            Assert.Equal(2, panel.Controls.OfType<myImage>().Count());
            // A resize and a new showing (as on activation) dispose the boxes that they replace.
            myImage[] shown = panel.Controls.OfType<myImage>().ToArray();
            Click(f, "FormFossil_Resize");
            myImage[] resized = panel.Controls.OfType<myImage>().ToArray();
            // Showing the images again must dispose the boxes that the resize created.
            f.displayImages();
            Assert.All(shown.Concat(resized), b => Assert.True(b.IsDisposed));
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void GroupSiteStorageAndBibliographyAreLinkedByDragAndByTheMainWindowMenusAndRemovedInTheWindow(string engine)
        {
            Start(engine);
            long id = Fossil("F-1", "ammonite");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Jurassic coast" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Lyme Regis", SCountry = "England" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            long bib = DB.addBibliography(Entry("Fortey", "Trilobite"));
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            FormMain main = Main();
            FormFossil f = Window<FormFossil>(id);
            FlowLayoutPanel groups = Field<FlowLayoutPanel>(f, "flowLayoutPanelGroups");
            FlowLayoutPanel bibs = Field<FlowLayoutPanel>(f, "flowLayoutPanelBibliography");
            // Rereads the stored links on every call and returns (group count, site id, storage
            // id, bibliography count) for the fossil.
            Func<(long, long, long, int)> links = () =>
            {
                TTItem item = new TTItem();
                DB.ReadItem(id.ToString(), item);
                List<TTbibliography> b = new List<TTbibliography>();
                DB.ReadBibliographies(id, b, "Item");
                return (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, item.Id_Storage, b.Count);
            };

            // Drag payloads are colon-separated strings: kind, id, a 0 and the display name.
            // Bibliography payloads carry the author and the title instead.
            Drop(f, "flowLayoutPanelGroups_DragDrop", new DataObject("Group:" + group + ":0:Jurassic coast"));
            Drop(f, "flowLayoutPanelcollectingsite_DragDrop", new DataObject("Site:" + site + ":0:Lyme Regis"));
            Drop(f, "myStorage1_DragDrop", new DataObject("Storage:" + place + ":0:D3"));
            Drop(f, "flowLayoutPanelBibliography_DragDrop", new DataObject("Bibliography:" + bib + ":Fortey:Trilobite"));
            Assert.Equal((1L, site, place, 1), links());
            // The storage box shows the room of the dropped place, although the payload named only
            // the drawer D3.
            Assert.Equal("Attic", Field<myStorage>(f, "myStorage1").TextBoxRoom);
            // The site tree gains a row keyed "Fossil:<id>" whose parent is "Site:<id>".
            Assert.Contains(Pub.DT_Sites.Rows.Cast<DataRow>(), r => r[0].ToString() == "Fossil:" + id && r[1].ToString() == "Site:" + site);

            // Each label's own remove button drops its link; storage has no such label here, so
            // place is still expected below.
            Click(groups.Controls.OfType<myGroupLabel>().Single(), "buttonRemove_Click");
            Click(f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single(), "buttonRemove_Click");
            Click(bibs.Controls.OfType<myBibLabel>().Single(), "buttonRemove_Click");
            // A later save of the window must not put the site back.
            f.textBoxName.Text = "Dactylioceras";
            Call(f, "FormFossil_Deactivate", f, EventArgs.Empty);
            // The group, site and bibliography links are gone, and the storage link is kept.
            Assert.Equal((0L, 0L, place, 0), links());

            // The main window's Add...2Fossil commands take their targets from these Pub selection
            // lists. The bibliography is taken from the selected bibliography row.
            Pub.SelectedGroups.Clear();
            Pub.SelectedGroups.Add("Group:" + group);
            Pub.SelectedSites.Clear();
            Pub.SelectedSites.Add("Site:" + site);
            Pub.SelectedStorage.Clear();
            Pub.SelectedStorage.Add("Storage:" + place);
            main.olvBibliography.Items[0].Selected = true;
            foreach (string tag in new[] { "AddGroup2Fossil", "AddSite2Fossil", "AddStorage2Fossil", "AddBibliography2Fossil" })
            {
                Menu(main, tag);
            }
            Assert.Equal((1L, site, place, 1), links());
            // The site label joins name and country as "Lyme Regis, England", and the bibliography
            // label shows the author.
            Assert.Equal(new[] { "Jurassic coast", "Lyme Regis, England", "Fortey" },
                new[] { groups.Controls.OfType<myGroupLabel>().Single()._groupName,
                        f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single()._collectingSite,
                        bibs.Controls.OfType<myBibLabel>().Single()._bibAuthor });
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddFossilRefusesANumberInUseAndOpensTheNewFossil(string engine)
        {
            Start(engine);
            Fossil("F-1", "ammonite");
            // The add window starts with this number, so the first Add uses "F-1", which is
            // already taken.
            Pub.Last_Fossil_Number = "F-1";
            FormMain main = Main();
            Menu(main, "AddNewFossil");
            Form add = Open("FormAddFossil");
            Assert.Equal("F-1", add.Controls.Find("textBoxNumber", true)[0].Text);

            Click(add, "buttonAdd_Click");
            Assert.Equal("The number F-1 is already in use.", add.Controls.Find("labelMessage", true)[0].Text);
            // The refused add leaves the store at one item.
            Assert.Equal(1, DB.GetNbrOfItems());

            add.Controls.Find("textBoxNumber", true)[0].Text = "F-2";
            add.Controls.Find("textBoxName", true)[0].Text = "trilobite";
            Click(add, "buttonAdd_Click");
            long id = DB.get_ID_From_INumber("F-2");
            TTItem item = new TTItem();
            // ReadFossil returns a positive value once both the item row and the fossil row exist.
            Assert.True(DB.ReadFossil(id.ToString(), item, new TTFossil()) > 0);
            Assert.Equal(('F', "trilobite"), (item.IType, item.IName));
            // A successful add closes the add window and opens the fossil window, whose
            // AccessibleDescription holds the new id.
            Assert.Null(Open("FormAddFossil"));
            Assert.Equal(id.ToString(), Open("FormFossil").AccessibleDescription);
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            // The list was never filled from the store in this test, so after activation it holds
            // only the newly added F-2.
            Assert.Equal(new[] { "F-2" }, Field<DataListView>(main, "olvFossils2").Items.Cast<ListViewItem>().Select(i => i.Text));
            Open("FormFossil").Dispose();
        }

        [Fact]
        public void WithoutAKeyTheFossilAfterTheHundredthItemIsRefusedAndTheKeyWindowOpens()
        {
            Start("FireBird");
            // One hundred items fill the allowance used without a key; the 101st add is the one
            // refused.
            for (int i = 1; i <= 100; i++)
            {
                TestDb.AddItem('F', "F-" + i);
            }
            Pub.Last_Fossil_Number = "F-101";
            // The Tag is set by hand because Open finds windows by Tag.
            FormAddFossil add = new FormAddFossil { Tag = "FormAddFossil" };
            add.Show();

            Click(add, "buttonAdd_Click");
            Assert.Equal("The fossil F-101 was not added.", add.Controls.Find("labelMessage", true)[0].Text);
            Assert.Equal(100, DB.GetNbrOfItems());
            // The refusal opens the key window and no fossil window; the key window is disposed so
            // later tests do not find it.
            Assert.NotNull(Open("FormKey"));
            Assert.Null(Open("FormFossil"));
            Open("FormKey").Dispose();
            add.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DeletedFossilsGoWithTheirImagesAndLinksFromTheListTheTreesAndTheirWindow(string engine)
        {
            Start(engine);
            long f1 = Fossil("F-1", "ammonite");
            long f2 = Fossil("F-2", "trilobite");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Jurassic coast" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Lyme Regis" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic" }, false);
            long bib = DB.addBibliography(Entry("Fortey", "Trilobite"));
            TTItem item = new TTItem();
            DB.ReadItem(f1.ToString(), item);
            item.Id_Site = site;
            item.Id_Storage = place;
            DB.UpdateItem(item);
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = f1, Id_Group = group }, false);
            // Id_Type "Item" is the same type that ReadBibliographies is asked for below.
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = f1, Id_Bibliography = bib, Id_Type = "Item" });
            using (Bitmap b = new Bitmap(20, 20))
            using (MemoryStream png = new MemoryStream())
            {
                b.Save(png, ImageFormat.Png);
                DB.addImage(new TTImage { Id_Item = f1, Image = png.ToArray() });
            }
            DB.populateFossilList();
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            FormMain main = Main();
            FormFossil f = Window<FormFossil>(f1);
            DataListView list = Field<DataListView>(main, "olvFossils2");
            // The delete command works on the list's selected rows; F-2 stays unselected.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "F-1").Selected = true;

            Menu(main, "DeleteFossil");
            Form delete = Open("FormDeleteFossil");
            Activate(delete);
            // The delete window lists only the numbers of the selected fossils.
            Assert.Equal(new object[] { "F-1" }, ((ListBox)delete.Controls.Find("listBoxFossils", true)[0]).Items.Cast<object>());
            Click(delete, "buttonDelete_Click");

            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(f1, bibs, "Item");
            // After deletion the number lookup returns 0, and the fossil has no images, groups or
            // bibliographies left.
            Assert.Equal((0L, 0L, 0L, 0), (DB.get_ID_From_INumber("F-1"), DB.GetNbrOfImagesForItem(f1.ToString()), DB.GetNbrOfGroupsForItem(f1.ToString()), bibs.Count));
            Assert.Equal(1L, DB.GetNbrOfFossils());
            // No row keyed "Fossil:<id>" remains in the group, site or storage tables.
            Assert.DoesNotContain(Pub.DT_Groups.Rows.Cast<DataRow>().Concat(Pub.DT_Sites.Rows.Cast<DataRow>()).Concat(Pub.DT_Storage.Rows.Cast<DataRow>()), r => r[0].ToString() == "Fossil:" + f1);
            // The open window of the deleted fossil was disposed, and the delete window has
            // closed.
            Assert.True(f.IsDisposed);
            Assert.Null(Open("FormDeleteFossil"));
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            Assert.Equal(new[] { "F-2" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void SelectedFossilsArePutOnTheSelectedSite(string engine)
        {
            Start(engine);
            long f1 = Fossil("F-1", "ammonite");
            long f2 = Fossil("F-2", "trilobite");
            // The site's GPS text is expected to be copied into each fossil's IGPS.
            long site = TTSite.AddNew(new TTSite { SName = "Lyme Regis", SGPS = "50.72, -2.94" }, false);
            DB.populateFossilList();
            DB.populateSitesList();
            FormMain main = Main();
            main.olvSites.Items[0].Selected = true;
            foreach (ListViewItem row in Field<DataListView>(main, "olvFossils2").Items)
            {
                row.Selected = true;
            }

            // The command asks a question; it is answered Yes so the fossils are moved.
            Answer(() => Menu(main, "AddFossil2Site"), box => box.DialogResult = DialogResult.Yes);
            foreach (long id in new[] { f1, f2 })
            {
                TTItem item = new TTItem();
                DB.ReadItem(id.ToString(), item);
                Assert.Equal((site, "50.72, -2.94"), (item.Id_Site, item.IGPS));
            }
            // Both fossils now appear as child rows whose ParentId is the site key.
            Assert.Equal(2, Pub.DT_Sites.Rows.Cast<DataRow>().Count(r => r["ParentId"].ToString() == "Site:" + site));
        }
    }
}
