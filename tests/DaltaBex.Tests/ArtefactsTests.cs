/*
 * Tests for the artefact window, the add and delete windows and the main window's artefact
 * commands. Each test starts a database through Start, creates items, artefacts and linked records
 * with the TT classes and DB calls, then runs form handlers by name through Call, Click, Drop and
 * Menu. It checks the results twice: by reading rows back through DB, and through the controls,
 * the list views and the Pub tables. Where a window is needed, Main() runs first so the
 * DB.populate calls have filled the lists before any window opens. The theories run the same steps
 * on both FireBird and mySQL.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 7: the artefact window, the add and delete windows and the main window's artefact
    /// commands. As in RocksTests, FormMain's constructor is skipped and its handlers are called on
    /// the lists its constructor would bind; Activated and Deactivate are called by hand.
    /// </summary>
    public class ArtefactsTests
    {
        /// <summary>
        /// Creates an artefact in two steps: TestDb.AddItem makes an item of type 'A', then a
        /// TTArtefact row is added under the same id. The item's id is returned for later reads and
        /// links.
        /// </summary>
        static long Artefact(string number, string name)
        {
            long id = TestDb.AddItem('A', number, name);
            TTArtefact.AddNew(new TTArtefact { Id_Artefact = id }, false);
            return id;
        }

        /// <summary>A main window with the artefacts list and the trees bound as its constructor does.</summary>
        static FormMain Main()
        {
            // The five populate calls run before MainWithList, which gets the artefacts list and
            // the six column names its rows are checked against.
            DB.populateArtefactList();
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            return MainWithList("olvArtefacts", Pub.olvArtefacts, "DTNumber", "DTType", "DTMaterial", "DTPeriod", "DTCulture", "DTRating");
        }

        static DataListView List(FormMain main)
        {
            // Reads the window's olvArtefacts field by name, so tests see the list the handlers
            // fill.
            return Field<DataListView>(main, "olvArtefacts");
        }

        static long Bibliography()
        {
            return DB.addBibliography(Entry("Smith", "Flints"));
        }

        /// <summary>
        /// Each name is used twice: the window's TextBox is "textBox" + name and the TTArtefact
        /// field is "A" + name. For example "Type" gives textBoxType and AType.
        /// </summary>
        static readonly string[] Fields = { "Type", "Material", "Period", "Culture", "Discovery", "Coordinates", "ManufactureMethod", "DecorationMethod", "Inscription1", "Inscription2" };

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void EditsOfTheArtefactWindowAreSavedWhenItIsLeftAndTheListShowsThem(string engine)
        {
            Start(engine);
            long id = Artefact("A-1", "arrowhead");
            FormMain main = Main();
            List(main).SelectObject(Pub.olvArtefacts.Single());
            Menu(main, "OpenArtefact");
            FormArtefact f = (FormArtefact)Open("FormArtefact");
            Call(f, "FormArtefact_Activated", f, EventArgs.Empty);
            // When the window activates it shows the selected artefact: its number as the caption
            // and its name in the name box.
            Assert.Equal(("A-1", "arrowhead"), (f.Text, f.textBoxName.Text));

            foreach (string name in Fields)
            {
                // Each box gets its own name in lower case, so a value saved to the wrong field
                // would fail the check below.
                Find<TextBox>(f, "textBox" + name).Text = name.ToLower();
            }
            f.textBoxName.Text = "scraper";
            Find<TextBox>(f, "textBoxComments").Text = "from Spiennes";
            myRating rating = Find<myRating>(f, "myRating1");
            // The click lands at seven tenths of the control's width. The check below expects this
            // to give a rating of 4.
            Call(rating, "myRating_MouseClick", rating, new MouseEventArgs(MouseButtons.Left, 1, rating.Width * 7 / 10, 5, 0));
            // The window's Deactivate handler is the step that must write the edits to the
            // database.
            Call(f, "FormArtefact_Deactivate", f, EventArgs.Empty);

            TTItem item = new TTItem();
            TTArtefact artefact = new TTArtefact();
            DB.ReadArtefact(id.ToString(), item, artefact);
            // Reads each field back by reflection. "Material" is expected as "material" in
            // AMaterial.
            Assert.Equal(Fields.Select(n => n.ToLower()), Fields.Select(n => (string)typeof(TTArtefact).GetField("A" + n).GetValue(artefact)));
            Assert.Equal(("scraper", "from Spiennes", (short)4), (item.IName, item.IComments, item.IRating));

            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            ListViewItem row = List(main).Items.Cast<ListViewItem>().Single();
            // The six expected cells match the six column names passed to MainWithList in Main, in
            // the same order, and the rating column shows "4".
            Assert.Equal(new[] { "A-1", "type", "material", "period", "culture", "4" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Empty(Pub.dict_refresh);
            f.Dispose();
        }

        [Fact]
        public void AnArtefactOfATreeOpensInTheOneArtefactWindow()
        {
            Start("FireBird");
            long a1 = Artefact("A-1", "arrowhead");
            long a2 = Artefact("A-2", "scraper");
            TTArtefact.Update(new TTArtefact { Id_Artefact = a2, AType = "Scraper", AInscription2 = "IVLIVS" }, false);
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = a2, Id_Group = TTGroup.AddNew(new TTGroup { GroupName = "Tools" }, false) }, false);
            FormMain main = Main();
            FormArtefact f = Window<FormArtefact>(a1);

            // ExpandAll opens every branch, so the artefact row under its group is among Items.
            main.olvGroups.ExpandAll();
            // Reading Handle creates the tree's window handle before a row is selected.
            _ = main.olvGroups.Handle;
            // Picks the row whose Id_Group reads "Artefact:" + a2. Single fails if the artefact
            // appears anywhere but once in the open tree.
            main.olvGroups.SelectObject(main.olvGroups.Items.Cast<ListViewItem>().Select(i => i.Tag).Single(m => ((DataRowView)m)["Id_Group"].ToString() == "Artefact:" + a2));
            // Clicks is 2, so this is a double-click passed to the main window's handler.
            Call(main, "olvGroups_MouseDown", main.olvGroups, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            // The window opened for A-1 is reused rather than a second one being opened.
            Assert.Same(f, Open("FormArtefact"));
            Call(f, "FormArtefact_Activated", f, EventArgs.Empty);
            // AType and AInscription2 set through TTArtefact.Update show up in the reused window.
            Assert.Equal(("A-2", "scraper", "Scraper", "IVLIVS"), (f.Text, f.textBoxName.Text, f.textBoxType.Text, f.textBoxInscription2.Text));
            f.Dispose();
        }

        [Fact]
        public void DroppedImagesAreAddedToTheArtefact()
        {
            Start("FireBird");
            long id = Artefact("A-1", "arrowhead");
            FormArtefact f = Window<FormArtefact>(id);
            // A Guid in "N" form (32 hex digits, no hyphens) gives each run its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "daltabex_img_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "a.jpg"), Path.Combine(dir, "b.png") };
            using (Bitmap b = new Bitmap(300, 200))
            {
                // One blank bitmap is saved twice, as JPEG and as PNG, so two file types are
                // dropped.
                b.Save(files[0], ImageFormat.Jpeg);
                b.Save(files[1], ImageFormat.Png);
            }
            DataObject data = new DataObject();
            data.SetData("FileName", files);
            // The same paths are offered under both "FileName" and the FileDrop format.
            data.SetData(DataFormats.FileDrop, files);
            Drop(f, "flowLayoutPanel2_DragDrop", data);

            // Both files are stored as images of the artefact, and the panel shows one myImage for
            // each.
            Assert.Equal("2", DB.GetNbrOfImagesForItem(id.ToString()).ToString());
            Assert.Equal(2, Find<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.OfType<myImage>().Count());
            f.Dispose();
        }

        [Fact]
        public void DroppedGroupSiteStorageAndBibliographyAreLinkedAsArtefactRowsAndEachRemovesItsLink()
        {
            Start("FireBird");
            long id = Artefact("A-1", "arrowhead");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Tools" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Spiennes", SCountry = "Belgium" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            long bib = Bibliography();
            Main();
            FormArtefact f = Window<FormArtefact>(id);

            // Each dropped string starts with the record's kind and id, then the further fields
            // the window reads.
            Drop(f, "flowLayoutPanelGroups_DragDrop", new DataObject("Group:" + group + ":0:Tools"));
            Drop(f, "flowLayoutPanelcollectingsite_DragDrop", new DataObject("Site:" + site + ":0:Spiennes"));
            Drop(f, "myStorage1_DragDrop", new DataObject("Storage:" + place + ":0:D3"));
            Drop(f, "flowLayoutPanelBibliography_DragDrop", new DataObject("Bibliography:" + bib + ":Smith:Flints"));
            TTItem item = new TTItem();
            DB.ReadItem(id.ToString(), item);
            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(id, bibs, "Item");
            // One group link, the site and storage ids on the item, and one bibliography link.
            Assert.Equal((1L, site, place, 1), (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, item.Id_Storage, bibs.Count));
            Assert.Equal("Attic", Find<myStorage>(f, "myStorage1").TextBoxRoom);
            // Each of the three tree tables gains exactly one row whose first column is
            // "Artefact:" + id.
            foreach (DataTable t in new[] { Pub.DT_Groups, Pub.DT_Sites, Pub.DT_Storage })
            {
                Assert.Single(t.Rows.Cast<DataRow>(), r => r[0].ToString() == "Artefact:" + id);
            }

            // Group, site and bibliography links are removed; the storage link is left in place.
            Click(Find<FlowLayoutPanel>(f, "flowLayoutPanelGroups").Controls.OfType<myGroupLabel>().Single(), "buttonRemove_Click");
            Click(f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single(), "buttonRemove_Click");
            Click(Find<FlowLayoutPanel>(f, "flowLayoutPanelBibliography").Controls.OfType<myBibLabel>().Single(), "buttonRemove_Click");
            // A later save of the window must not put the site back.
            f.textBoxType.Text = "point";
            Call(f, "FormArtefact_Deactivate", f, EventArgs.Empty);
            DB.ReadItem(id.ToString(), item);
            bibs.Clear();
            DB.ReadBibliographies(id, bibs, "Item");
            // Storage is not checked here because it was never removed.
            Assert.Equal((0L, 0L, 0), (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, bibs.Count));
            // Only the group and site tables are checked for the removed rows.
            Assert.DoesNotContain(Pub.DT_Groups.Rows.Cast<DataRow>().Concat(Pub.DT_Sites.Rows.Cast<DataRow>()), r => r[0].ToString() == "Artefact:" + id);
            f.Dispose();
        }

        [Fact]
        public void TheMainWindowMenusAttachTheSelectedGroupSiteStorageAndBibliographyToTheOpenArtefact()
        {
            Start("FireBird");
            long id = Artefact("A-1", "arrowhead");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Tools" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Spiennes", SCountry = "Belgium" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            Bibliography();
            FormMain main = Main();
            FormArtefact f = Window<FormArtefact>(id);
            // The main window's selection lists are cleared, then filled with "Group:", "Site:"
            // and "Storage:" keys; the bibliography is chosen by selecting its only row.
            Pub.SelectedGroups.Clear();
            Pub.SelectedGroups.Add("Group:" + group);
            Pub.SelectedSites.Clear();
            Pub.SelectedSites.Add("Site:" + site);
            Pub.SelectedStorage.Clear();
            Pub.SelectedStorage.Add("Storage:" + place);
            main.olvBibliography.Items[0].Selected = true;

            // All four commands run in turn against the artefact window opened above.
            foreach (string tag in new[] { "AddGroup2Artefact", "AddSite2Artefact", "AddStorage2Artefact", "AddBibliography2Artefact" })
            {
                Menu(main, tag);
            }
            TTItem item = new TTItem();
            DB.ReadItem(id.ToString(), item);
            Assert.Equal((1L, site, place), (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, item.Id_Storage));
            // The site label joins name and country with ", ", so it reads "Spiennes, Belgium".
            Assert.Equal(new[] { "Tools", "Spiennes, Belgium", "Smith", "Attic" },
                new[] { Find<FlowLayoutPanel>(f, "flowLayoutPanelGroups").Controls.OfType<myGroupLabel>().Single()._groupName,
                        f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single()._collectingSite,
                        Find<FlowLayoutPanel>(f, "flowLayoutPanelBibliography").Controls.OfType<myBibLabel>().Single()._bibAuthor,
                        Find<myStorage>(f, "myStorage1").TextBoxRoom });
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddArtefactRefusesANumberInUseAndOpensTheNewArtefact(string engine)
        {
            Start(engine);
            Artefact("A-1", "arrowhead");
            // With the last number set to "A-1", the add window offers that number, so the first
            // Add is refused.
            Pub.Last_Artefact_Number = "A-1";
            FormMain main = Main();
            Menu(main, "AddNewArtefact");
            Form add = Open("FormAddArtefact");
            Assert.Equal("A-1", Find<TextBox>(add, "textBoxNumber").Text);

            Click(add, "buttonAdd_Click");
            Assert.Equal("The number A-1 is already in use.", Find<Label>(add, "labelMessage").Text);
            // The refused add leaves the item count at 1.
            Assert.Equal(1, DB.GetNbrOfItems());

            Find<TextBox>(add, "textBoxNumber").Text = "A-2";
            Find<TextBox>(add, "textBoxName").Text = "scraper";
            Click(add, "buttonAdd_Click");
            long id = DB.get_ID_From_INumber("A-2");
            TTItem item = new TTItem();
            DB.ReadArtefact(id.ToString(), item, new TTArtefact());
            Assert.Equal(('A', "scraper"), (item.IType, item.IName));
            // A successful add closes the add window and opens the artefact window for the new id.
            // Its AccessibleDescription holds the id as text.
            Assert.Null(Open("FormAddArtefact"));
            Assert.Equal(id.ToString(), Open("FormArtefact").AccessibleDescription);
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            Assert.Equal(new[] { "A-1", "A-2" }, List(main).Items.Cast<ListViewItem>().Select(i => i.Text));
            Open("FormArtefact").Dispose();
        }

        [Fact]
        public void WithoutAKeyTheHundredAndFirstArtefactIsRefusedAndTheKeyWindowOpens()
        {
            Start("FireBird");
            // A hundred items are created directly through TestDb, so A-101 is the hundred and
            // first.
            for (int i = 1; i <= 100; i++)
            {
                TestDb.AddItem('A', "A-" + i);
            }
            FormAddArtefact add = new FormAddArtefact();
            Find<TextBox>(add, "textBoxNumber").Text = "A-101";
            Click(add, "buttonAdd_Click");

            // The refusal is reported on the label, the count stays at 100 and the key window
            // opens.
            Assert.Equal("The artefact A-101 was not added.", Find<Label>(add, "labelMessage").Text);
            Assert.Equal(100, DB.GetNbrOfItems());
            Assert.NotNull(Open("FormKey"));
            Assert.Empty(Pub.olvArtefacts);
            Assert.Null(Open("FormArtefact"));
            add.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DeletedArtefactsGoWithTheirImagesAndLinksFromTheListTheTreesAndTheirWindow(string engine)
        {
            Start(engine);
            long a1 = Artefact("A-1", "arrowhead");
            Artefact("A-2", "scraper");
            long a3 = Artefact("A-3", "axe");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Tools" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Spiennes" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic" }, false);
            TTItem item = new TTItem();
            DB.ReadItem(a1.ToString(), item);
            item.Id_Site = site;
            item.Id_Storage = place;
            DB.UpdateItem(item);
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = a1, Id_Group = group }, false);
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = a1, Id_Bibliography = Bibliography(), Id_Type = "Item" });
            using (Bitmap b = new Bitmap(20, 20))
            using (MemoryStream png = new MemoryStream())
            {
                b.Save(png, ImageFormat.Png);
                DB.addImage(new TTImage { Id_Item = a1, Image = png.ToArray() });
            }
            FormMain main = Main();
            FormArtefact f = Window<FormArtefact>(a1);

            // Rows 0 and 2 are selected, which picks A-1 and A-3 and leaves A-2.
            List(main).Items[0].Selected = true;
            List(main).Items[2].Selected = true;
            Menu(main, "DeleteArtefact");
            Form delete = Open("FormDeleteArtefact");
            Call(delete, "FormDeleteArtefact_Activated", delete, EventArgs.Empty);
            Assert.Equal(new object[] { "A-1", "A-3" }, Find<ListBox>(delete, "listBoxArtefacts").Items.Cast<object>());
            Click(delete, "buttonDelete_Click");

            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(a1, bibs, "Item");
            // get_ID_From_INumber gives 0 for both deleted numbers, and A-1's images, groups and
            // bibliography links are all gone.
            Assert.Equal((0L, 0L, 0L, 0L, 0), (DB.get_ID_From_INumber("A-1"), DB.get_ID_From_INumber("A-3"), DB.GetNbrOfImagesForItem(a1.ToString()), DB.GetNbrOfGroupsForItem(a1.ToString()), bibs.Count));
            // ReadArtefact returns 0 for the deleted A-3.
            Assert.Equal(0L, DB.ReadArtefact(a3.ToString(), new TTItem(), new TTArtefact()));
            // No row for A-1 is left in the group, site or storage tables.
            Assert.DoesNotContain(Pub.DT_Groups.Rows.Cast<DataRow>().Concat(Pub.DT_Sites.Rows.Cast<DataRow>()).Concat(Pub.DT_Storage.Rows.Cast<DataRow>()), r => r[0].ToString() == "Artefact:" + a1);
            // The artefact window that was open for A-1 is disposed along with it.
            Assert.True(f.IsDisposed);
            Assert.Null(Open("FormDeleteArtefact"));
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            Assert.Equal(new[] { "A-2" }, List(main).Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void SelectedArtefactsArePutOnTheSelectedSite()
        {
            Start("FireBird");
            long a1 = Artefact("A-1", "arrowhead");
            long a2 = Artefact("A-2", "scraper");
            long site = TTSite.AddNew(new TTSite { SName = "Spiennes", SGPS = "50.4, 4.0" }, false);
            FormMain main = Main();
            // menuStrip_Click is given a MenuStrip tagged "MenuArtefact", built here, with a
            // drop-down of items tagged with seven artefact command names. Only toSite is checked.
            ToolStripDropDownButton action = new ToolStripDropDownButton();
            foreach (string tag in new[] { "OpenArtefact", "AddNewArtefact", "DeleteArtefact", "AddArtefact2Site", "ExportArtefact", "ImportArtefact", "PrintArtefact" })
            {
                action.DropDownItems.Add(new ToolStripMenuItem(tag) { Tag = tag });
            }
            MenuStrip strip = new MenuStrip { Tag = "MenuArtefact" };
            strip.Items.Add(action);
            ToolStripItem toSite = action.DropDownItems.Cast<ToolStripItem>().Single(i => "AddArtefact2Site".Equals(i.Tag));

            // Offered only with artefacts and one site selected, and named after the site.
            Call(main, "menuStrip_Click", strip, EventArgs.Empty);
            Assert.False(toSite.Enabled);
            main.olvSites.Items[0].Selected = true;
            foreach (ListViewItem row in List(main).Items)
            {
                row.Selected = true;
            }
            Call(main, "menuStrip_Click", strip, EventArgs.Empty);
            // After one site and every artefact are selected, the item is enabled and its text
            // names the site.
            Assert.Equal((true, "Add selected artefact(s) to the site Spiennes"), (toSite.Enabled, toSite.Text));

            // The command runs inside Answer, whose callback sets Yes as the result of the box
            // passed to it.
            Answer(() => Menu(main, "AddArtefact2Site"), box => box.DialogResult = DialogResult.Yes);
            foreach (long id in new[] { a1, a2 })
            {
                TTItem item = new TTItem();
                DB.ReadItem(id.ToString(), item);
                // Each artefact takes the site's id and copies its SGPS text into IGPS.
                Assert.Equal((site, "50.4, 4.0"), (item.Id_Site, item.IGPS));
                // The site table gains a row pairing "Artefact:" + id in column 0 with "Site:" +
                // site in column 1.
                Assert.Single(Pub.DT_Sites.Rows.Cast<DataRow>(), r => r[0].ToString() == "Artefact:" + id && r[1].ToString() == "Site:" + site);
            }
        }
    }
}
