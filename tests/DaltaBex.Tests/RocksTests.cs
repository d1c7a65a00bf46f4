/*
 * Drives the rock window, its child controls and the main window against a fresh database in each
 * test, on both FireBird and mySQL where a test is a theory. A test seeds rows through Rock and
 * the TT types and fills the shared Pub lists with the DB.populate calls. It then builds a main
 * window with Main and opens a rock window. Handlers are invoked by name, and each test checks
 * what the database reads back as well as what the lists, trees and panels show afterwards.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 4: the rock window with its user controls, the add, delete and info windows, the
    /// rock catalogue and the main window's refresh. The main window's own handlers run on a
    /// FormMain whose constructor is skipped (it would read the settings beside the test host);
    /// it gets the lists that its constructor would bind. Without a window manager no window is
    /// activated, so the tests call the Activated and Deactivate handlers as activation would.
    /// </summary>
    public class RocksTests
    {
        /// <summary>
        /// Writes an item of type 'R' and a rock row under the same id, with every rock field
        /// empty, and returns that id for windows and links.
        /// </summary>
        static long Rock(string number, string name)
        {
            long id = TestDb.AddItem('R', number, name);
            TTRock.AddNew(new TTRock { Id_Rock = id }, false);
            return id;
        }

        /// <summary>A main window with the rocks list and the trees bound as its constructor does.</summary>
        static FormMain Main()
        {
            // The columns are number, name, group and rating, in the order the row check in the
            // first test reads them.
            return MainWithList("olvRocks2", Pub.olvRocks, "DTNumber", "DTName", "DTGroup", "DTRating");
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void EditsOfTheRockWindowAreSavedWhenItIsLeftAndTheListShowsThem(string engine)
        {
            Start(engine);
            long id = Rock("R-1", "granite");
            DB.populateRockList();
            FormMain main = Main();
            FormRock f = Window<FormRock>(id);
            // The window's title carries the rock number, and the name box carries the name.
            Assert.Equal(("R-1", "granite"), (f.Text, f.textBoxName.Text));

            f.textBoxName.Text = "basalt";
            f.textBoxGroup.Text = "Volcanic";
            f.textBoxDimension.Text = "10 x 8 cm";
            Field<TextBox>(f, "textBoxComments").Text = "from Etna";
            myRating rating = Field<myRating>(f, "myRating1");
            // Clicks the rating control at 70% of its width. The read-back below expects a rating
            // of 4 from this point.
            Call(rating, "myRating_MouseClick", rating, new MouseEventArgs(MouseButtons.Left, 1, rating.Width * 7 / 10, 5, 0));
            // Leaving the window is what writes the edits, so this call must come before the
            // database is read.
            Call(f, "FormRock_Deactivate", f, EventArgs.Empty);

            TTItem item = new TTItem();
            TTRock rock = new TTRock();
            // Fresh objects are filled from the database, which proves the values were stored and
            // not just held by the form.
            DB.ReadRock(id.ToString(), item, rock);
            Assert.Equal(("basalt", "Volcanic", "10 x 8 cm", "from Etna", (short)4), (item.IName, rock.RGroup, item.IDimensions, item.IComments, item.IRating));

            // Activation refreshes the rocks list. The empty dict_refresh checked afterwards shows
            // the pending refresh was used up.
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            ListViewItem row = Field<DataListView>(main, "olvRocks2").Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "R-1", "basalt", "Volcanic", "4" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Empty(Pub.dict_refresh);
            f.Dispose();
        }

        [Fact]
        public void ARockOpensFromTheListAndFromATreeInTheOneRockWindow()
        {
            Start("FireBird");
            long r1 = Rock("R-1", "granite");
            long r2 = Rock("R-2", "basalt");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Igneous" }, false);
            // Only R-2 belongs to the group, so the tree part below opens a different rock than
            // the list part.
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = r2, Id_Group = group }, false);
            DB.populateRockList();
            DB.populateGroupList();
            FormMain main = Main();
            DataListView list = Field<DataListView>(main, "olvRocks2");

            // R-1 is selected in the list, and OpenRock opens the rock window on it; the window's
            // AccessibleDescription holds the rock id.
            list.SelectObject(Pub.olvRocks.Single(o => o.DTNumber == "R-1"));
            Menu(main, "OpenRock");
            FormRock f = (FormRock)Open("FormRock");
            Assert.Equal(r1.ToString(), f.AccessibleDescription);

            // A double click on the rock's row of the groups tree.
            main.olvGroups.ExpandAll();
            // Reading Handle creates the tree's native control, so its expanded rows exist in
            // Items before one is selected.
            _ = main.olvGroups.Handle;
            // In the groups tree, a member row's Id_Group is "Rock:" followed by the item id,
            // which picks out R-2's row.
            main.olvGroups.SelectObject(main.olvGroups.Items.Cast<ListViewItem>().Select(i => i.Tag).Single(m => ((DataRowView)m)["Id_Group"].ToString() == "Rock:" + r2));
            // A click count of 2 stands for a double click.
            Call(main, "olvGroups_MouseDown", main.olvGroups, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            // The double click reuses the rock window already open instead of opening a second
            // one, and activation then loads R-2 into it.
            Assert.Same(f, Open("FormRock"));
            Call(f, "FormRock_Activated", f, EventArgs.Empty);
            Assert.Equal(("R-2", "basalt"), (f.Text, f.textBoxName.Text));
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void ImagesAreDroppedMovedAndRemoved(string engine)
        {
            Start(engine);
            long id = Rock("R-1", "granite");
            FormRock f = Window<FormRock>(id);
            string dir = Path.Combine(Path.GetTempPath(), "daltabex_img_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "a.jpg"), Path.Combine(dir, "b.png") };
            using (Bitmap b = new Bitmap(300, 200))
            {
                b.Save(files[0], ImageFormat.Jpeg);
                b.Save(files[1], ImageFormat.Png);
            }
            DataObject data = new DataObject();
            // The data carries the paths both under "FileName" and as a file drop.
            data.SetData("FileName", files);
            data.SetData(DataFormats.FileDrop, files);
            Drop(f, "flowLayoutPanel2_DragDrop", data);

            FlowLayoutPanel panel = Field<FlowLayoutPanel>(f, "flowLayoutPanel2");
            List<TTImage> images = new List<TTImage>();
            DB.ReadImages(id, images);
            // Both dropped files must be stored and shown, one myImage box each.
            Assert.Equal(2, images.Count);
            Assert.Equal(2, panel.Controls.OfType<myImage>().Count());
            // A resize and a new showing (as on activation) dispose the boxes that they replace.
            myImage[] shown = panel.Controls.OfType<myImage>().ToArray();
            Click(f, "FormRock_Resize");
            myImage[] resized = panel.Controls.OfType<myImage>().ToArray();
            f.displayImages();
            // Both the boxes of the first showing and those made by the resize are disposed once
            // displayImages replaces them.
            Assert.All(shown.Concat(resized), b => Assert.True(b.IsDisposed));

            // The second image moves before the first.
            Click(panel.Controls.OfType<myImage>().Last(), "buttonBefore_Click");
            List<TTImage> moved = new List<TTImage>();
            DB.ReadImages(id, moved);
            Assert.Equal(new[] { images[1].Id_Image, images[0].Id_Image }, moved.Select(i => i.Id_Image));

            // After the move, the first box holds images[1], so removing it leaves images[0] in
            // the database and one box on the panel.
            Call(panel.Controls.OfType<myImage>().First(), "RemoveImage");
            List<TTImage> left = new List<TTImage>();
            DB.ReadImages(id, left);
            Assert.Equal(images[0].Id_Image, left.Single().Id_Image);
            Assert.Single(panel.Controls.OfType<myImage>());
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DroppedGroupSiteStorageAndBibliographyAreLinkedAndEachRemovesItsLink(string engine)
        {
            Start(engine);
            long id = Rock("R-1", "granite");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Igneous" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Quarry", SCountry = "Belgium" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            long bib = DB.addBibliography(Entry("Smith", "Rocks"));
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            FormMain main = Main();
            FormRock f = Window<FormRock>(id);

            // Each drop carries a string of kind, id and further fields separated by colons, as
            // the group, site and storage lists drag them.
            Drop(f, "flowLayoutPanelGroups_DragDrop", new DataObject("Group:" + group + ":0:Igneous"));
            Drop(f, "flowLayoutPanelcollectingsite_DragDrop", new DataObject("Site:" + site + ":0:Quarry"));
            Drop(f, "myStorage1_DragDrop", new DataObject("Storage:" + place + ":0:D3"));
            Drop(f, "flowLayoutPanelBibliography_DragDrop", new DataObject("Bibliography:" + bib + ":Smith:Rocks"));
            // The same entry again is refused with a message.
            Answer(() => Drop(f, "flowLayoutPanelBibliography_DragDrop", new DataObject("Bibliography:" + bib + ":Smith:Rocks")), box => box.DialogResult = DialogResult.OK);
            Assert.Single(f.Controls.Find("flowLayoutPanelBibliography", true)[0].Controls.OfType<myBibLabel>());
            List<TTGroup> groups = new List<TTGroup>();
            DB.ReadGroups(id, groups);
            TTItem item = new TTItem();
            DB.ReadItem(id.ToString(), item);
            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(id, bibs, "Item");
            // The group link, site, storage and bibliography link all come back from the database
            // as dropped.
            Assert.Equal((group, site, place, bib), (groups.Single().Id_Group, item.Id_Site, item.Id_Storage, bibs.Single().Id_Bibliography));
            Assert.Equal(("Attic", "C1", "D3"), (Field<myStorage>(f, "myStorage1").TextBoxRoom, Field<myStorage>(f, "myStorage1").TextBoxCabinet, Field<myStorage>(f, "myStorage1").TextBoxDrawer));
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            // After activation, the group's row in the groups tree shows its member count in
            // parentheses.
            Assert.Equal("Igneous (1)", Pub.DT_Groups.Rows.Cast<DataRow>().Single(r => r["Id_Group"].ToString() == "Group:" + group)["olvColumnGroupName"]);

            Click(f.Controls.Find("flowLayoutPanelGroups", true)[0].Controls.OfType<myGroupLabel>().Single(), "buttonRemove_Click");
            Click(f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single(), "buttonRemove_Click");
            Click(f.Controls.Find("flowLayoutPanelBibliography", true)[0].Controls.OfType<myBibLabel>().Single(), "buttonRemove_Click");
            // A later save of the window must not put the site back.
            f.textBoxName.Text = "basalt";
            Call(f, "FormRock_Deactivate", f, EventArgs.Empty);

            groups.Clear();
            DB.ReadGroups(id, groups);
            DB.ReadItem(id.ToString(), item);
            bibs.Clear();
            DB.ReadBibliographies(id, bibs, "Item");
            // Groups, site and bibliography links are all gone. Storage was not removed, so it is
            // not checked.
            Assert.Equal((0, 0L, 0), (groups.Count, item.Id_Site, bibs.Count));
            // The rock's rows, keyed "Rock:" plus its id in column 0, are gone from the groups and
            // sites trees too.
            Assert.DoesNotContain(Pub.DT_Groups.Rows.Cast<DataRow>().Concat(Pub.DT_Sites.Rows.Cast<DataRow>()), r => r[0].ToString() == "Rock:" + id);
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void TheMainWindowMenusAttachTheSelectedGroupSiteStorageAndBibliographyToTheOpenRock(string engine)
        {
            Start(engine);
            long id = Rock("R-1", "granite");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Igneous" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Quarry", SCountry = "Belgium" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            long bib = DB.addBibliography(Entry("Smith", "Rocks"));
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            FormMain main = Main();
            FormRock f = Window<FormRock>(id);
            // The menu commands take the group, site and storage from these shared selections and
            // the bibliography from the selected row of its list.
            Pub.SelectedGroups.Clear();
            Pub.SelectedGroups.Add("Group:" + group);
            Pub.SelectedSites.Clear();
            Pub.SelectedSites.Add("Site:" + site);
            Pub.SelectedStorage.Clear();
            Pub.SelectedStorage.Add("Storage:" + place);
            main.olvBibliography.Items[0].Selected = true;

            // Each command attaches its selection to the rock of the open rock window.
            foreach (string tag in new[] { "AddGroup2Rock", "AddSite2Rock", "AddStorage2Rock", "AddBibliography2Rock" })
            {
                Menu(main, tag);
            }
            TTItem item = new TTItem();
            DB.ReadItem(id.ToString(), item);
            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(id, bibs, "Item");
            Assert.Equal((1L, site, place, 1), (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, item.Id_Storage, bibs.Count));
            // The site label joins the site name and country with ", ".
            Assert.Equal(new[] { "Igneous", "Quarry, Belgium", "Smith" },
                new[] { f.Controls.Find("flowLayoutPanelGroups", true)[0].Controls.OfType<myGroupLabel>().Single()._groupName,
                        f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single()._collectingSite,
                        f.Controls.Find("flowLayoutPanelBibliography", true)[0].Controls.OfType<myBibLabel>().Single()._bibAuthor });
            Assert.Equal("Attic", Field<myStorage>(f, "myStorage1").TextBoxRoom);
            f.Dispose();
        }

        [Fact]
        public void TheCatalogueIsReadIntoItsTreeAndItsRockIsCopiedIntoTheRockWindow()
        {
            Start("FireBird");
            long id = Rock("R-1", "Basalt");
            // The catalogue comes from the Rocks folder beside the test binaries. English.txt is
            // the remembered file, so it is the one loaded.
            Pub.RockFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rocks");
            Pub.LastRockFile = "English.txt";
            FormRock f = Window<FormRock>(id);

            // The button opens the catalogue window, which is then found among the open forms.
            Click(f, "buttonMoreRocks_Click");
            Form list = Open("FormRockList");
            Assert.Equal("Common rocks", list.Controls.Find("labelTitle", true)[0].Text);
            DataTreeListView tree = (DataTreeListView)list.Controls.Find("olvRocks", true)[0];
            // The root, its four groups and their rocks, opened.
            Assert.Equal(new[] { "Rocks", "Igneous rocks (plutonic)", "Granite" }, tree.Items.Cast<ListViewItem>().Take(3).Select(i => i.Text.Trim(' ', '-')));
            // Group rows are counted as those starting with "- " after trimming and containing
            // "rocks"; there must be exactly four.
            Assert.Equal(4, tree.Items.Cast<ListViewItem>().Count(i => i.Text.Trim().StartsWith("- ") && i.Text.Contains("rocks")));

            // The rock of the window's name is chosen; Copy puts it into the window.
            Assert.Equal("Basalt", list.Controls.Find("textBoxName", true)[0].Text);
            // Copy fills the rock window's name, group and properties, and the properties text
            // includes lines from the catalogue entry.
            Click(list, "buttonCopy_Click");
            Assert.Equal(("Basalt", "Igneous rocks (volcanic)"), (f.textBoxName.Text, f.textBoxGroup.Text));
            Assert.Contains("Calcic plagioclase", f.richTextBoxProperties.Text);
            Assert.Contains("Dark, fine-grained mafic lava", f.richTextBoxProperties.Text);
            list.Dispose();
            f.Dispose();
        }

        [Fact]
        public void PropertiesAfterANewGroupAreTheGroupsAndNotThoseOfTheLastRockBefore()
        {
            Start("FireBird");
            Pub.RockFolder = Path.Combine(Path.GetTempPath(), "daltabex_rocks_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pub.RockFolder);
            // Each line is level;text. Level 0 is the root, 1 a group, 2 a subgroup, 3 a rock and
            // 4 a property. "Layered" follows the group "Sedimentary", so it must belong to that
            // group and not to Granite, the last rock read.
            File.WriteAllLines(Path.Combine(Pub.RockFolder, "Mine.txt"), new[] { "0;Rocks", "1;Igneous", "2;Plutonic", "3;Granite", "4;Quartz", "1;Sedimentary", "4;Layered" });
            Pub.LastRockFile = "Mine.txt";
            using (FormRockList list = new FormRockList(null) { AccessibleDescription = "" })
            {
                Click(list, "FormRockList_Load");
                Dictionary<string, string> properties = Field<Dictionary<string, string>>(list, "dictRocks");
                // Keys are the lowercase path of names, each ending in ";". Values keep the raw
                // property lines, each followed by "|".
                Assert.Equal(("4;Quartz|", "4;Layered|"), (properties["rocks;igneous;plutonic;granite;"], properties["rocks;sedimentary;"]));
            }
        }

        [Fact]
        public void TheRememberedCatalogueIsChosenAlsoWhenItsNameHasMoreDots()
        {
            Start("FireBird");
            Pub.RockFolder = Path.Combine(Path.GetTempPath(), "daltabex_rocks_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pub.RockFolder);
            foreach (string name in new[] { "Mine.v1.txt", "Mine.v2.txt" })
                File.WriteAllLines(Path.Combine(Pub.RockFolder, name), new[] { "0;Rocks", "1;Igneous" });
            // Not the last file listed: when none matches, the last one stays chosen.
            Pub.LastRockFile = new DirectoryInfo(Pub.RockFolder).GetFiles("*.txt")[0].Name;
            using (FormRockList list = new FormRockList(null) { AccessibleDescription = "" })
            {
                Click(list, "FormRockList_Load");
                // Path.GetFileNameWithoutExtension drops only the final ".txt", so "Mine.v1.txt"
                // must show as "Mine.v1" in the combo box.
                Assert.Equal(Path.GetFileNameWithoutExtension(Pub.LastRockFile), Field<ComboBox>(list, "comboBox1").Text);
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddRockRefusesANumberInUseAndOpensTheNewRock(string engine)
        {
            Start(engine);
            Rock("R-1", "granite");
            FormRock f = Window<FormRock>(DB.get_ID_From_INumber("R-1"));
            Menu(f, "AddNewRock");
            Form add = Open("FormAddRock");
            // The add window starts with the current rock's number, so the first add must be
            // refused.
            Assert.Equal("R-1", add.Controls.Find("textBoxNumber", true)[0].Text);

            Click(add, "buttonAdd_Click");
            Assert.Equal("The number R-1 is already in use.", add.Controls.Find("labelMessage", true)[0].Text);
            // The refusal writes nothing: the database still holds one item.
            Assert.Equal(1, DB.GetNbrOfItems());

            // "r-2" differs from "R-1" and is accepted. The lookup below uses the same lowercase
            // number.
            add.Controls.Find("textBoxNumber", true)[0].Text = "r-2";
            add.Controls.Find("textBoxName", true)[0].Text = "basalt";
            Click(add, "buttonAdd_Click");
            long id = DB.get_ID_From_INumber("r-2");
            TTItem item = new TTItem();
            // ReadRock returns a positive value for the new id, so both the item and its rock row
            // exist.
            Assert.True(DB.ReadRock(id.ToString(), item, new TTRock()) > 0);
            Assert.Equal(('R', "basalt"), (item.IType, item.IName));
            Assert.Equal("basalt", Pub.olvRocks.Single(o => o.DTNumber == "r-2").DTName);
            // A successful add closes the add window and moves the open rock window to the new
            // rock, queuing a refresh keyed "ROC:" plus its id.
            Assert.Null(Open("FormAddRock"));
            Assert.Equal(id.ToString(), f.AccessibleDescription);
            Assert.Contains("ROC:" + id, Pub.dict_refresh.Keys);
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DeletedRocksGoWithTheirImagesAndLinksFromTheListTheTreesAndTheirWindow(string engine)
        {
            Start(engine);
            long r1 = Rock("R-1", "granite");
            long r2 = Rock("R-2", "basalt");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Igneous" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Quarry" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            long bib = DB.addBibliography(Entry("Smith", "Rocks"));
            TTItem item = new TTItem();
            // R-1 gets a site, a storage place, a group, a bibliography link and an image, so the
            // delete below must clear each kind.
            DB.ReadItem(r1.ToString(), item);
            item.Id_Site = site;
            item.Id_Storage = place;
            DB.UpdateItem(item);
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = r1, Id_Group = group }, false);
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = r1, Id_Bibliography = bib, Id_Type = "Item" });
            using (Bitmap b = new Bitmap(20, 20))
            using (MemoryStream png = new MemoryStream())
            {
                b.Save(png, ImageFormat.Png);
                DB.addImage(new TTImage { Id_Item = r1, Image = png.ToArray() });
            }
            DB.populateRockList();
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            FormMain main = Main();

            // "Delete this rock" from its window.
            FormRock f = Window<FormRock>(r1);
            Menu(f, "DeleteRock");
            Form delete = Open("FormDeleteRock");
            Call(delete, "FormDeleteRock_Activated", delete, EventArgs.Empty);
            // Opened from the rock window, the delete window lists only that window's rock.
            Assert.Equal(new object[] { "R-1" }, ((ListBox)delete.Controls.Find("listBoxRocks", true)[0]).Items.Cast<object>());
            Click(delete, "buttonDelete_Click");

            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(r1, bibs, "Item");
            // The item, its images, group links and bibliography links are all gone, so every
            // count and the id lookup give 0.
            Assert.Equal((0L, 0L, 0L, 0), (DB.get_ID_From_INumber("R-1"), DB.GetNbrOfImagesForItem(r1.ToString()), DB.GetNbrOfGroupsForItem(r1.ToString()), bibs.Count));
            Assert.DoesNotContain(Pub.DT_Groups.Rows.Cast<DataRow>().Concat(Pub.DT_Sites.Rows.Cast<DataRow>()).Concat(Pub.DT_Storage.Rows.Cast<DataRow>()), r => r[0].ToString() == "Rock:" + r1);
            // Deleting the rock also closes its rock window and the delete window.
            Assert.Null(Open("FormRock"));
            Assert.Null(Open("FormDeleteRock"));

            // The selected rows of the rocks list, from the main window's menu.
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            DataListView list = Field<DataListView>(main, "olvRocks2");
            Assert.Equal(new[] { "R-2" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.Items[0].Selected = true;
            // From the main window, the delete works on the selected rows of the rocks list.
            Menu(main, "DeleteRock");
            delete = Open("FormDeleteRock");
            Click(delete, "buttonDelete_Click");
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            Assert.Equal(0L, DB.get_ID_From_INumber("R-2"));
            // After activation the list is empty, since R-2 was the last rock.
            Assert.Empty(list.Items);
        }

        [Fact]
        public void TheRockWindowRenamesItsRockShowsItsInfoAndQueuesItForPrinting()
        {
            Start("FireBird");
            long id = Rock("R-1", "granite");
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = id, Id_Group = TTGroup.AddNew(new TTGroup { GroupName = "Igneous" }, false) }, false);
            DB.populateRockList();
            DB.populateGroupList();
            FormMain main = Main();
            FormRock f = Window<FormRock>(id);

            Answer(() => Menu(f, "RenameRock"), box =>
            {
                // The input box gets the new number and is closed with OK.
                box.Controls.OfType<TextBox>().Single().Text = "R-9";
                box.DialogResult = DialogResult.OK;
            });
            // The renamed number finds the same id, and the window title follows the rename.
            Assert.Equal(("R-9", id), (f.Text, DB.get_ID_From_INumber("R-9")));
            Call(f, "FormRock_Deactivate", f, EventArgs.Empty);
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            Assert.Equal(new[] { "R-9" }, Field<DataListView>(main, "olvRocks2").Items.Cast<ListViewItem>().Select(i => i.Text));
            // The rock's row in the groups tree shows the new number in its third column.
            Assert.Equal("R-9", Pub.DT_Groups.Rows.Cast<DataRow>().Single(r => r[0].ToString() == "Rock:" + id)[2]);

            Menu(f, "InfoRock");
            Form info = Open("FormInfo");
            Call(info, "FormInfo_Activated", info, EventArgs.Empty);
            // The info window shows the number, the name, 0 images and 1 group, each in a label
            // named "label" plus the field plus "Value".
            Assert.Equal(new[] { "R-9", "granite", "0", "1" }, new[] { "Number", "Name", "Images", "Groups" }.Select(n => info.Controls.Find("label" + n + "Value", true)[0].Text));

            Menu(f, "PrintRock");
            // Queuing the same rock twice leaves it in the queue once.
            Menu(f, "PrintRock");
            Assert.Equal(new[] { "R-9" }, Pub.SelectedPrintItems);
            Assert.Equal("R", Open("FormPrint").AccessibleDescription);
            info.Dispose();
            Open("FormPrint").Dispose();
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void SelectedRocksArePutOnTheSelectedSite(string engine)
        {
            Start(engine);
            long r1 = Rock("R-1", "granite");
            long r2 = Rock("R-2", "basalt");
            long site = TTSite.AddNew(new TTSite { SName = "Quarry", SGPS = "50.6, 4.1" }, false);
            DB.populateRockList();
            DB.populateSitesList();
            FormMain main = Main();
            // A sites tree bound to Pub.DT_Sites replaces the main window's one. Id_Site is the
            // key and ParentId the parent, with "0" at the root.
            main.olvSites = new DataTreeListView { KeyAspectName = "Id_Site", ParentKeyAspectName = "ParentId", RootKeyValueString = "0", DataSource = Pub.DT_Sites };
            // Creating the handle fills the tree, so its first row is the seeded site and can be
            // selected.
            _ = main.olvSites.Handle;
            main.olvSites.Items[0].Selected = true;
            DataListView list = Field<DataListView>(main, "olvRocks2");
            foreach (ListViewItem row in list.Items)
            {
                row.Selected = true;
            }

            // The confirmation is answered Yes, so every selected rock is put on the site.
            Answer(() => Menu(main, "AddRock2Site"), box => box.DialogResult = DialogResult.Yes);
            foreach (long id in new[] { r1, r2 })
            {
                TTItem item = new TTItem();
                DB.ReadItem(id.ToString(), item);
                // Each rock takes both the site's id and the site's GPS text.
                Assert.Equal((site, "50.6, 4.1"), (item.Id_Site, item.IGPS));
            }
            // The sites table then shows both rocks as children of the site's row.
            Assert.Equal(2, Pub.DT_Sites.Rows.Cast<DataRow>().Count(r => r["ParentId"].ToString() == "Site:" + site));
        }
    }
}
