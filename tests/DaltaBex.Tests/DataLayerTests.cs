/*
 * Tests the data calls directly on both engines. It covers adding, reading, updating and deleting
 * each kind of item record, and linking an item to a site, group, storage place, bibliography
 * entry and image. It also covers search, the item limit without a key, and how failed inserts and
 * updates are reported. Sql runs a statement the program itself does not offer, dropping a column
 * to imitate an older catalogue; the upgrade test closes the program's connection before running
 * it and reopens with createDB afterwards. Messages and Answer run code that may show message
 * boxes and answer each box with OK. Messages also collects each box's text, so a test can assert
 * on the error shown.
 */
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;

namespace DaltaBex.Tests
{
    public class DataLayerTests
    {
        /// <summary>Runs a statement on the test catalogue, beside the program's own connection.</summary>
        static void Sql(string engine, string sql)
        {
            // Any engine name other than "mySQL" goes to FireBird; the theories pass only these
            // two.
            if (engine == "mySQL")
            {
                using (MySqlConnection c = new MySqlConnection(TestDb.MySql))
                {
                    c.Open();
                    new MySqlCommand(sql, c).ExecuteNonQuery();
                }
            }
            else
            {
                // The connection string is built from Pub.FireBirdLocation, the same file location
                // the program uses.
                using (FbConnection c = new FbConnection(TestDb.Unpooled(Pub.FireBirdLocation)))
                {
                    c.Open();
                    new FbCommand(sql, c).ExecuteNonQuery();
                }
            }
        }

        /// <summary>Runs action; the text of each message box it shows is returned, the box closed.</summary>
        static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            // The callback runs for each box shown. It reads the box's msgbox_text field and sets
            // DialogResult to OK, so the action can go on.
            Answer(action, box =>
            {
                texts.Add(Field<string>(box, "msgbox_text"));
                box.DialogResult = DialogResult.OK;
            });
            // The list is empty when the action showed no box.
            return texts;
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void EachKindIsAddedReadUpdatedAndDeleted(string engine)
        {
            TestDb.Use(engine);

            // One item of each kind F, M, A and R is added, each followed by that kind's own
            // record keyed by the item id.
            long f = TestDb.AddItem('F', "F-1", "trilobite");
            TTFossil.AddNew(new TTFossil { Id_Fossil = f, FGenus = "Phacops" }, false);
            long m = TestDb.AddItem('M', "M-1");
            DB.addMineral(new TTMineral { Id_Mineral = m, MName = "Quartz", MFormula = "SiO2" });
            long a = TestDb.AddItem('A', "A-1");
            TTArtefact.AddNew(new TTArtefact { Id_Artefact = a, AType = "Axe" }, false);
            long r = TestDb.AddItem('R', "R-1", "granite");
            TTRock.AddNew(new TTRock { Id_Rock = r, RGroup = "Plutonic" }, false);

            TTItem item = new TTItem();
            TTFossil fossil = new TTFossil();
            // Each read takes the id as a string and fills both the item part and the kind's part.
            // The test treats a positive result as found.
            Assert.True(DB.ReadFossil(f.ToString(), item, fossil) > 0);
            Assert.Equal(("F-1", "trilobite", "Phacops"), (item.INumber, item.IName, fossil.FGenus));
            TTMineral mineral = new TTMineral();
            Assert.True(DB.ReadMineral(m.ToString(), new TTItem(), mineral) > 0);
            Assert.Equal("SiO2", mineral.MFormula);
            TTArtefact artefact = new TTArtefact();
            Assert.True(DB.ReadArtefact(a.ToString(), new TTItem(), artefact) > 0);
            Assert.Equal("Axe", artefact.AType);
            TTItem rockItem = new TTItem();
            TTRock rock = new TTRock();
            Assert.True(DB.ReadRock(r.ToString(), rockItem, rock) > 0);
            Assert.Equal("Plutonic", rock.RGroup);

            // Item fields and rock fields are updated by separate calls, and the re-read below
            // checks that both took effect.
            rockItem.IName = "basalt";
            rockItem.IRating = 4;
            TTItem.Update(rockItem, false);
            rock.RGroup = "Volcanic";
            TTRock.Update(rock, false);
            mineral.MColor = "white";
            DB.UpdateMineral(mineral);
            TTItem back = new TTItem();
            TTRock rockBack = new TTRock();
            DB.ReadRock(r.ToString(), back, rockBack);
            // IRating is a short, so 4 is cast to make the tuple types match.
            Assert.Equal(("basalt", (short)4, "Volcanic"), (back.IName, back.IRating, rockBack.RGroup));
            TTMineral mineralBack = new TTMineral();
            DB.ReadMineral(m.ToString(), new TTItem(), mineralBack);
            Assert.Equal("white", mineralBack.MColor);

            // The rock record is deleted before its item. Afterwards the number resolves to 0, and
            // three of the four items remain.
            DB.DeleteRock(r);
            DB.DeleteItem(r);
            Assert.Equal(0, DB.get_ID_From_INumber("R-1"));
            Assert.Equal(3, DB.GetNbrOfItems());
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void SiteGroupStorageBibliographyAndImageBelongToAnItem(string engine)
        {
            TestDb.Use(engine);
            long id = TestDb.AddItem('F', "F-7");

            long site = TTSite.AddNew(new TTSite { SName = "Quarry", SCountry = "Belgium" }, false);
            TTSite readSite = new TTSite();
            Assert.True(DB.ReadSite(site.ToString(), readSite) > 0);
            Assert.Equal(("Quarry", "Belgium"), (readSite.SName, readSite.SCountry));

            long group = TTGroup.AddNew(new TTGroup { GroupName = "Trilobites" }, false);
            // Linking an item to a group returns a bool, not an id.
            Assert.True(TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = id, Id_Group = group }, false));
            List<TTGroup> groups = new List<TTGroup>();
            DB.ReadGroups(id, groups);
            Assert.Equal("Trilobites", groups.Single().GroupName);

            TTStorage place = new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" };
            // Here the storage place's id is read back from place after AddNew, not taken from a
            // return value.
            TTStorage.AddNew(place, false);
            TTStorage readPlace = new TTStorage { Id_Storage = place.Id_Storage };
            DB.ReadStorage(readPlace);
            Assert.Equal(("Attic", "C1", "D3"), (readPlace.StorageRoom, readPlace.StorageCabinet, readPlace.StorageDrawer));

            long bib = TTbibliography.AddNew(Entry("Barrande", "Systeme silurien"), false);
            // The link carries its page in Biblio_Info and has type "Item", so reading the item's
            // "Item" links returns the entry.
            Assert.True(DB.addBiblio_Item(new TTBiblio_Item { Id_Item = id, Id_Bibliography = bib, Biblio_Info = "p. 12", Id_Type = "Item" }));
            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(id, bibs, "Item");
            Assert.Equal("Barrande", bibs.Single().BAuthor);

            byte[] bytes = { 1, 2, 3, 4, 5 };
            TTImage.AddNew(new TTImage { Id_Item = id, Image = bytes, ImageExif = "", ImageComment = "" }, false);
            // xUnit compares the arrays element by element, so the stored bytes must come back
            // unchanged.
            Assert.Equal(bytes, TTImage.ReadFirstImage(id, false));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AnImageWhoseSaveFailsIsNotMadeTheMainImageAndTheErrorIsShown(string engine)
        {
            TestDb.Use(engine);
            long id = TestDb.AddItem('F', "F-8");
            byte[] first = { 1 }, second = { 2 };
            // There are two images, with orders 0 and 1. The first is the one ReadFirstImage must
            // return after the failed update.
            TTImage.AddNew(new TTImage { Id_Item = id, ImageOrder = 0, Image = first }, false);
            TTImage image = new TTImage { Id_Item = id, ImageOrder = 1, Image = second };
            TTImage.AddNew(image, false);
            // Too long for the column ImageComment varchar(4000).
            image.ImageComment = new string('x', 4001);
            List<string> shown = new List<string>();

            // The comment is too long, so the update fails. The first image must still be read
            // first, and exactly one box with the save error is expected.
            Answer(() => DB.UpdateImage(image, true), box => { shown.Add(Field<string>(box, "msgbox_text")); box.DialogResult = DialogResult.OK; });

            Assert.Equal(first, TTImage.ReadFirstImage(id, false));
            Assert.StartsWith("ZaltaLix : Error saving the image", shown.Single());
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void SearchFindsAnItemByAWordOfItsName(string engine)
        {
            TestDb.Use(engine);
            TestDb.AddItem('R', "R-1", "Pink granite");
            TTRock.AddNew(new TTRock { Id_Rock = DB.get_ID_From_INumber("R-1") }, false);
            long a = TestDb.AddItem('A', "A-1", "Bronze axe");
            TTArtefact.AddNew(new TTArtefact { Id_Artefact = a }, false);
            // Pub.olvSearches is static and keeps results between calls, so it is cleared before
            // searching.
            Pub.olvSearches.Clear();

            // Each word of the query can match a different item: "granite" finds R-1 and "axe"
            // finds A-1.
            DB.Search("granite axe", false, false, true, true);

            // The numbers are sorted before comparing, so the order of results does not matter.
            Assert.Equal(new[] { "A-1", "R-1" }, Pub.olvSearches.Select(s => s.DT_Number).OrderBy(n => n));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void WithoutAKeyTheHundredAndFirstItemIsRefused(string engine)
        {
            TestDb.Use(engine);
            // A hundred items fill the limit, and each must get a positive id.
            for (int i = 1; i <= 100; i++)
            {
                Assert.True(TestDb.AddItem('F', "F-" + i) > 0);
            }

            // The next add returns -1, unlike the 0 of a failed insert. The count stays 100, no
            // unlock key is set, and a FormKey window is expected to be open.
            Assert.Equal(-1, TestDb.AddItem('F', "F-101"));
            Assert.Equal(100, DB.GetNbrOfItems());
            Assert.Equal("", Pub.UnlockKey);
            Assert.Contains(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), form => (string)form.Tag == "FormKey");
            // ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms while the collection is being enumerated.
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
            {
                form.Dispose();
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AnInsertThatFailsGivesNoId(string engine)
        {
            TestDb.Use(engine);
            // 5000 characters exceed the columns used, so every insert below fails.
            string tooLong = new string('x', 5000);
            // A failed item insert is expected to give 0, not an id.
            Assert.Equal(0, TestDb.AddItem('F', "F-1", tooLong));
            long id = TestDb.AddItem('R', "R-1");
            // Boxes shown by the failing inserts are answered with OK, so the test does not block.
            Answer(() =>
            {
                Assert.Equal(0, DB.addFossil(new TTFossil { Id_Fossil = id, FGenus = tooLong }));
                Assert.Equal(0, DB.addMineral(new TTMineral { Id_Mineral = id, MName = tooLong }));
                Assert.Equal(0, DB.addArtefact(new TTArtefact { Id_Artefact = id, AType = tooLong }));
                Assert.Equal(0, DB.addRock(new TTRock { Id_Rock = id, RGroup = tooLong }));
                Assert.Equal(0, TTImage.AddNew(new TTImage { Id_Item = id, Image = new byte[] { 1 }, ImageExif = "", ImageComment = tooLong }, false));
            }, box => box.DialogResult = DialogResult.OK);
            // Only R-1 was stored.
            Assert.Equal(1, DB.GetNbrOfItems());
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AnUpdateThatCannotBeStoredIsShownAndTheRowKept(string engine)
        {
            TestDb.Use(engine);
            // 300 characters are too long for each edited column.
            string tooLong = new string('x', 300);
            long f = TestDb.AddItem('F', "F-1", "trilobite");
            TTFossil.AddNew(new TTFossil { Id_Fossil = f, FEra = "Palaeozoic" }, false);
            long m = TestDb.AddItem('M', "M-1");
            DB.addMineral(new TTMineral { Id_Mineral = m, MName = "Quartz" });
            long r = TestDb.AddItem('R', "R-1");
            TTRock.AddNew(new TTRock { Id_Rock = r, RGroup = "Plutonic" }, false);
            long bib = TTbibliography.AddNew(Entry("Barrande", "Systeme silurien"), false);
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = f, Id_Bibliography = bib, Biblio_Info = "p. 12", Id_Type = "Item" });
            TTItem item = new TTItem();
            TTFossil fossil = new TTFossil();
            DB.ReadFossil(f.ToString(), item, fossil);
            TTMineral mineral = new TTMineral();
            DB.ReadMineral(m.ToString(), new TTItem(), mineral);
            TTRock rock = new TTRock();
            DB.ReadRock(r.ToString(), new TTItem(), rock);
            // A chained assignment puts the same too-long value into all four fields.
            item.IName = fossil.FEra = mineral.MName = rock.RGroup = tooLong;

            // Each update, including the link's Biblio_Info change, must show exactly one box
            // whose text contains "Error".
            foreach (Action update in new Action[] { () => DB.UpdateItem(item), () => DB.UpdateFossil(fossil), () => DB.UpdateMineral(mineral), () => DB.updateRock(rock),
                () => DB.UpdateBiblioItem(new TTBiblio_Item { Id_Item = f, Id_Bibliography = bib, Biblio_Info = tooLong }) })
            {
                Assert.Contains("Error", Assert.Single(Messages(update)));
            }

            // Re-reading shows the old values, so none of the failed updates changed a row.
            DB.ReadFossil(f.ToString(), item, fossil);
            DB.ReadMineral(m.ToString(), new TTItem(), mineral);
            DB.ReadRock(r.ToString(), new TTItem(), rock);
            Assert.Equal(new[] { "trilobite", "Palaeozoic", "Quartz", "Plutonic" }, new[] { item.IName, fossil.FEra, mineral.MName, rock.RGroup });
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void TheUpgradeMarksTheLinksOfAnOlderBibliographyTableAsItemLinks(string engine)
        {
            TestDb.Use(engine);
            long f = TestDb.AddItem('F', "F-1");
            long bib = TTbibliography.AddNew(Entry("Barrande", "Systeme silurien"), false);
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = f, Id_Bibliography = bib, Biblio_Info = "p. 12", Id_Type = "Item" });
            // The program's connection is closed before the outside ALTER. createDB then reopens
            // on a table without Id_Type.
            DB.closeDB();
            // A catalogue of a version before the type column.
            Sql(engine, "ALTER TABLE TTBiblio_Item DROP Id_Type");

            // createDB is expected to add the column back and mark the existing link as an item
            // link, so reading the item's links finds it.
            DB.createDB();

            List<TTBiblio_Item> links = new List<TTBiblio_Item>();
            DB.ReadBiblio_Items(f, links);
            Assert.Equal(bib, Assert.Single(links).Id_Bibliography);
        }
    }
}
