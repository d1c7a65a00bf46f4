/*
 * Builds the three Firebird files of the old version in a temporary folder, fills the Import tab
 * of a bare FormMain with their paths and runs the import click. It then reads the result back
 * through DB's read methods, the Pub tables and the window's lists. Each test calls StartImport,
 * then OldDatabases, then Main, and only then Import, which sets the path boxes and captures the
 * text of any message box the click raises. The engine argument sets which database the import
 * writes into; the old files read from are always Firebird.
 */
using BrightIdeasSoftware;
using FirebirdSql.Data.FirebirdClient;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 13: the import of the old version's three databases from the settings page
    /// (importOldDB_Click, DB.importOldDB), on a FormMain whose constructor is skipped; it gets the
    /// controls of the Import tab and the lists that the click unbinds.
    /// </summary>
    public class ImportOldTests
    {
        static void StartImport(string engine)
        {
            // Start runs first so that the folders set below are not left to whatever it sets.
            Start(engine);
            // A new, uniquely named folder per test, so the check that a site picture was copied
            // cannot pass on a file left by an earlier run.
            Pub.SitesFolder = Path.Combine(Path.GetTempPath(), "daltabex_sites_" + Guid.NewGuid().ToString("N"));
            // Points at a Geology folder beside the test binaries; no test here asserts anything
            // about its contents.
            Pub.GeologyFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Geology");
        }

        /// <summary>
        /// The settings page with the three paths filled in, as the browse buttons fill them; the
        /// import is started as its button starts it. A message box it shows is closed and its
        /// text returned.
        /// </summary>
        static string Import(FormMain main, string oldDB, string oldSites, string oldBibliography)
        {
            // The two arrays are parallel: path i goes into the text box named at index i, so the
            // order must match the click's fossils, sites, bibliography order.
            string[] paths = { oldDB, oldSites, oldBibliography };
            string[] boxes = { "textBoxImportOldDB", "textBoxImportOldSites", "textBoxImportOldBibliography" };
            for (int i = 0; i < 3; i++)
            {
                // The boxes are private fields, so new TextBox controls are put in by reflection
                // in place of the designer's controls, which were never created.
                typeof(FormMain).GetField(boxes[i], Any).SetValue(main, new TextBox { Text = paths[i] });
            }
            // Stays null when the click raises no message box, so tests use a null return to mean
            // that the import ran through.
            string message = null;
            Answer(() => Call(main, "importOldDB_Click", null, EventArgs.Empty), box =>
            {
                // The box's text is read before OK is set, because setting DialogResult closes it.
                message = Field<string>(box, "msgbox_text");
                box.DialogResult = DialogResult.OK;
            });
            return message;
        }

        /// <summary>A main window with the Import tab's controls and the lists the import unbinds.</summary>
        static FormMain Main()
        {
            FormMain main = NewMain();
            // Only this list is private and needs reflection; the others below are public fields.
            typeof(FormMain).GetField("olvFossils2", Any).SetValue(main, new DataListView());
            // The trees are bound to the same Pub tables the import fills, so the assertions on
            // Pub.DT_Sites and Pub.DT_Groups also reflect what these lists show.
            main.olvSites = new DataTreeListView { DataSource = Pub.DT_Sites };
            main.olvGroups = new DataTreeListView { DataSource = Pub.DT_Groups };
            main.olvBibliography = new DataListView { DataSource = Pub.DT_Bibliography };
            main.labelImportOldDatabase = new Label();
            main.progressBar1 = new ProgressBar();
            // Starts hidden so the tests can tell whether the import reached the point where it
            // shows this label.
            main.labelImportOldDatabase2 = new Label { Visible = false };
            main.toolStripStatusLabel1 = new ToolStripStatusLabel();
            main.toolStripStatusLabel2 = new ToolStripStatusLabel();
            // Import code that reaches the main window through Pub finds this instance rather than
            // none.
            Pub.formMain = main;
            return main;
        }

        /// <summary>
        /// Looks a fossil up by its number and fills both parts, item and fossil, from one
        /// ReadFossil call.
        /// </summary>
        static (TTItem, TTFossil) Fossil(string number)
        {
            TTItem item = new TTItem();
            TTFossil fossil = new TTFossil();
            // If the number is unknown, whatever get_ID_From_INumber returns is passed on as the
            // id.
            DB.ReadFossil(DB.get_ID_From_INumber(number).ToString(), item, fossil);
            return (item, fossil);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void TheOldDatabasesAreImportedLinkedAsInTheOldFiles(string engine)
        {
            StartImport(engine);
            string dir = OldDatabases();
            FormMain main = Main();

            // A null message means the import ended without showing a box.
            Assert.Null(Import(main, Path.Combine(dir, "fossils.fdb"), Path.Combine(dir, "sites.fdb"), Path.Combine(dir, "bibliography.fdb")));

            Assert.Equal(3, DB.GetNbrOfItems());
            var (f1, fossil1) = Fossil("F1");
            // F1's old period column holds "Toarcian", and the test expects the whole chain from
            // era down to age to be filled from it.
            Assert.Equal(new[] { "Dactylioceras", "Mesozoic", "Jurassic", "Early Jurassic", "Toarcian" }, new[] { f1.IName, fossil1.FEra, fossil1.FPeriod, fossil1.FEpoch, fossil1.FAge });
            // F2's old value "Early Jurassic" is expected as the epoch with the age left empty.
            Assert.Equal(new[] { "Early Jurassic", "" }, new[] { Fossil("F2").Item2.FEpoch, Fossil("F2").Item2.FAge });
            var (f3, fossil3) = Fossil("F3");
            // F3's "Jurassic" is expected as the period with epoch empty: each value lands at its
            // own level and the levels below it stay empty.
            Assert.Equal(new[] { "Jurassic", "" }, new[] { fossil3.FPeriod, fossil3.FEpoch });
            Assert.Equal("Quarry A, UK", DB.get_SiteName_From_Id(f1.Id_Site));
            Assert.Equal("Beach B, UK", DB.get_SiteName_From_Id(f3.Id_Site));
            TTSite site = new TTSite();
            DB.ReadSite(f1.Id_Site.ToString(), site);
            // The old visited column is "1" for Quarry A, and SVisited is compared through
            // ToString, so the expected text is "1".
            Assert.Equal(new[] { "Lyme", "50.72, -2.93", "1" }, new[] { site.STown, site.SGPS, site.SVisited.ToString() });
            // The picture is made under Sites\Quarry A beside the old files by OldDatabases, so
            // this checks that it was copied into the new sites folder.
            Assert.True(File.Exists(Path.Combine(Pub.SitesFolder, "Quarry A", "map.jpg")));
            TTStorage place = new TTStorage { Id_Storage = f1.Id_Storage };
            DB.ReadStorage(place);
            Assert.Equal(new[] { "Room 1", "C1", "D1" }, new[] { place.StorageRoom, place.StorageCabinet, place.StorageDrawer });
            // F1 and F3 share Room 1, C1, D1 in the old rows, so one storage place is expected for
            // both rather than one per fossil.
            Assert.Equal(f1.Id_Storage, f3.Id_Storage);
            List<TTImage> images = new List<TTImage>();
            DB.ReadImages(f3.Id_Item, images);
            // The third byte of each old image is the fossil's index (0, 1, 2), so F3's image
            // ending in 2 shows that images were linked to the right fossil.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 2 }, images.Single().Image);
            List<TTGroup> groups = new List<TTGroup>();
            DB.ReadGroups(f1.Id_Item, groups);
            // Both reads add to the same list: F1 contributes Ammonites and F3 Belemnites, in that
            // order.
            DB.ReadGroups(f3.Id_Item, groups);
            Assert.Equal(new[] { "Ammonites", "Belemnites" }, groups.Select(g => g.GroupName));
            List<TTbibliography> references = new List<TTbibliography>();
            DB.ReadBibliographies(f1.Id_Item, references, "Item");
            DB.ReadBibliographies(f3.Id_Item, references, "Item");
            // The references are linked from each fossil's free-text D_Biblio, for example "Smith,
            // Ammonites of the Lias, p. 12" to the Smith entry.
            Assert.Equal(new[] { "Smith", "Jones" }, references.Select(b => b.BAuthor));
            TTbibliography book = new TTbibliography();
            DB.ReadBibliography(references[0].Id_Bibliography.ToString(), book);
            // The old type "B" is expected as "Book" and the old filename as the URL.
            Assert.Equal(new[] { "Book", "smith.pdf" }, new[] { book.BPublicationType, book.BUrl });
            // Three fossils cite two entries, F1 and F2 both citing Smith, and the table must
            // still hold only two rows.
            Assert.Equal(2, Pub.DT_Bibliography.Rows.Count);
            // The lists show what was imported.
            Assert.Equal(new[] { "F1", "F2", "F3" }, Field<DataListView>(main, "olvFossils2").Objects.Cast<olvFossil>().Select(o => o.DTNumber));
            // The sort puts "Quarry A" before "Beach B", so the comparison does not depend on the
            // order the root rows were added.
            Assert.Equal(new[] { "Quarry A", "Beach B" }, Pub.DT_Sites.Select("ParentId = '0'").Select(r => r["olvSiteName"].ToString()).OrderByDescending(n => n));
            Assert.Equal(2, Pub.DT_Groups.Select("ParentId = '0'").Length);
            // One storage root, because all three fossils are in Room 1.
            Assert.Single(Pub.DT_Storage.Select("ParentId = '0'"));
            Assert.True(main.labelImportOldDatabase2.Visible);
            // The bar is expected to end at 3 for this data.
            Assert.Equal(3, main.progressBar1.Value);
        }

        [Fact]
        public void AnEmptyPathOrAMissingFileStopsTheImport()
        {
            StartImport("FireBird");
            string dir = OldDatabases();
            FormMain main = Main();

            // A path of one space counts as unfilled.
            Assert.Contains("Fill in the names", Import(main, Path.Combine(dir, "fossils.fdb"), " ", Path.Combine(dir, "bibliography.fdb")));
            // Fills all three paths but names a bibliography file that was never made.
            Assert.Contains("does not exist", Import(main, Path.Combine(dir, "fossils.fdb"), Path.Combine(dir, "sites.fdb"), Path.Combine(dir, "none.fdb")));

            // Neither attempt may have written anything: no items, no bibliography rows, and the
            // label stays hidden.
            Assert.Equal(0, DB.GetNbrOfItems());
            Assert.Equal(0, Pub.DT_Bibliography.Rows.Count);
            Assert.False(main.labelImportOldDatabase2.Visible);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AFossilAlreadyThereIsNotAddedTwiceAndWithoutAKeyTheImportStopsAtTheLimit(string engine)
        {
            StartImport(engine);
            string dir = OldDatabases();
            // F1 exists already with the name "older", so the import must leave it as it is.
            TestDb.AddItem('F', "F1", "older");
            // 1 + 98 = 99 items before the import, one below the limit of 100 checked further
            // down.
            for (int i = 1; i <= 98; i++)
            {
                TestDb.AddItem('R', "R-" + i);
            }

            // The return value is not checked here; the message shown at the limit is closed
            // inside Import.
            Import(Main(), Path.Combine(dir, "fossils.fdb"), Path.Combine(dir, "sites.fdb"), Path.Combine(dir, "bibliography.fdb"));

            TTItem f1 = new TTItem();
            DB.ReadItem(DB.get_ID_From_INumber("F1").ToString(), f1);
            Assert.Equal("older", f1.IName);
            // Skipping F1 leaves room for F2, which brings the count to 100.
            Assert.Equal("Hildoceras", Fossil("F2").Item1.IName);
            // F3 would be the 101st item and is refused, so its number is not found.
            Assert.True(DB.get_ID_From_INumber("F3") <= 0);
            Assert.Equal(100, DB.GetNbrOfItems());
            // The key window is found by Tag and is expected to be open after the limit is
            // reached.
            Assert.Contains(Application.OpenForms.Cast<Form>(), form => (string)form.Tag == "FormKey");
            // ToList copies the collection first, because disposing a form removes it from
            // OpenForms while the loop runs; all open forms are disposed so later tests start
            // without them.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void AnImageWithoutItsPictureIsLeftOutAndTheImportGoesOn()
        {
            StartImport("FireBird");
            string dir = OldDatabases();
            using (FbConnection c = new FbConnection(TestDb.Unpooled(Path.Combine(dir, "fossils.fdb"))))
            {
                c.Open();
                // Adds a fourth image row for fossil 1 with a NULL blob, through its own
                // connection that is closed again before the import opens the file.
                new FbCommand("INSERT INTO images VALUES (4, 1, '2', NULL, 'none')", c).ExecuteNonQuery();
            }
            FormMain main = Main();

            Assert.Null(Import(main, Path.Combine(dir, "fossils.fdb"), Path.Combine(dir, "sites.fdb"), Path.Combine(dir, "bibliography.fdb")));

            Assert.Equal(3, DB.GetNbrOfItems());
            List<TTImage> images = new List<TTImage>();
            DB.ReadImages(Fossil("F1").Item1.Id_Item, images);
            // Only fossil 1's real image, ending in 0, is kept; Assert.Single also fails if the
            // row with no picture was imported as an empty image.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0 }, Assert.Single(images).Image);
            Assert.True(main.labelImportOldDatabase2.Visible);
        }

        /// <summary>Makes an old database: its tables, then its rows (values by position).</summary>
        static void OldDb(string file, string[] tables, params object[][] rows)
        {
            // Creates the file itself; the tables are then made on a second connection.
            FbConnection.CreateDatabase(TestDb.Unpooled(file));
            using (FbConnection c = new FbConnection(TestDb.Unpooled(file)))
            {
                c.Open();
                foreach (string t in tables)
                {
                    // Each entry in tables is a full "name (columns)" text, so it is pasted after
                    // CREATE TABLE as is.
                    new FbCommand("CREATE TABLE " + t, c).ExecuteNonQuery();
                }
                foreach (object[] row in rows)
                {
                    // row[0] is the table name and the remaining values fill the columns by
                    // position as @p1, @p2, and so on; for example a row of 1 + 3 values gives
                    // "VALUES (@p1,@p2,@p3)".
                    FbCommand cmd = new FbCommand("INSERT INTO " + row[0] + " VALUES (" + string.Join(",", Enumerable.Range(1, row.Length - 1).Select(i => "@p" + i)) + ")", c);
                    for (int i = 1; i < row.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, row[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Makes the three databases of the old version in a new folder, with the tables and
        /// columns DB.importOldDB reads: two bibliography entries; two sites, the first with a
        /// picture folder (Sites\Quarry A beside the sites file); three fossils, each with an
        /// image, a group (two groups), a site, a storage place and a reference. Returns the
        /// folder; the files are fossils.fdb, sites.fdb and bibliography.fdb.
        /// </summary>
        public static string OldDatabases()
        {
            // A fresh folder per call, so tests that change the files, as the NULL image test
            // does, do not affect each other.
            string dir = Path.Combine(Path.GetTempPath(), "daltabex_old_" + Guid.NewGuid().ToString("N"));
            // The picture folder sits under Sites beside sites.fdb and is named after the first
            // site, so the import can find it from the site's name.
            Directory.CreateDirectory(Path.Combine(dir, "Sites", "Quarry A"));
            File.WriteAllBytes(Path.Combine(dir, "Sites", "Quarry A", "map.jpg"), new byte[] { 1, 2, 3 });
            OldDb(Path.Combine(dir, "bibliography.fdb"),
                new[] { "bibliography (id INTEGER, author VARCHAR(60), title VARCHAR(100), type VARCHAR(2), keywords VARCHAR(60), language VARCHAR(20), filename VARCHAR(100))" },
                new object[] { "bibliography", 1, "Smith", "Ammonites of the Lias", "B", "ammonites", "English", "smith.pdf" },
                new object[] { "bibliography", 2, "Jones", "Belemnites", "P", "belemnites", "English", "" });
            // Columns are in the order the row values below give them; visited is the thirteenth
            // column, "1" for Quarry A and "0" for Beach B.
            string site = "Sites (name VARCHAR(60), town VARCHAR(60), state VARCHAR(60), country VARCHAR(60), nearby VARCHAR(60), type VARCHAR(20), description VARCHAR(200), geology VARCHAR(200), notes VARCHAR(200), route VARCHAR(200), private CHAR(1), public CHAR(1), visited CHAR(1), send CHAR(1), contact VARCHAR(200), gps VARCHAR(40), othergps VARCHAR(40))";
            OldDb(Path.Combine(dir, "sites.fdb"), new[] { site },
                new object[] { "Sites", "Quarry A", "Lyme", "Dorset", "UK", "Charmouth", "Quarry", "Grey cliff", "Lias", "Hammer", "Footpath", "0", "1", "1", "0", "Mr Brown", "50.72, -2.93", "" },
                new object[] { "Sites", "Beach B", "Whitby", "Yorkshire", "UK", "", "Beach", "", "", "", "", "0", "1", "0", "0", "", "54.49, -0.61", "" });
            string fossil = "fossiel (id INTEGER, nummer VARCHAR(20), old_number VARCHAR(20), naam VARCHAR(60), vindplaats_naam VARCHAR(60), room VARCHAR(20), cabinet VARCHAR(20), drawer VARCHAR(20), date_enter VARCHAR(20), date_modif VARCHAR(20), name_enterer VARCHAR(20), description VARCHAR(200), vindplaats VARCHAR(60), found CHAR(1), bought CHAR(1), traded CHAR(1), gift CHAR(1), for_sale CHAR(1), for_trade CHAR(1), price VARCHAR(20), datum VARCHAR(20), notas VARCHAR(200), nbr_of_specimen VARCHAR(10), periode VARCHAR(60), periode_image VARCHAR(60), kingdom VARCHAR(40), phylum VARCHAR(40), subphylum VARCHAR(40), class VARCHAR(40), subclass VARCHAR(40), superorder VARCHAR(40), orders VARCHAR(40), infraorder VARCHAR(40), suborder VARCHAR(40), superfamily VARCHAR(40), family VARCHAR(40), genus VARCHAR(40), species VARCHAR(40), subgenus VARCHAR(40), D_Biblio VARCHAR(200))";
            List<object[]> rows = new List<object[]>();
            // Per fossil: number, name, site, drawer, old period, group and reference text; the
            // three references are written in different forms.
            string[][] f = { new[] { "F1", "Dactylioceras", "Quarry A", "D1", "Toarcian", "Ammonites", "Smith, Ammonites of the Lias, p. 12" },
                             new[] { "F2", "Hildoceras", "Quarry A", "D2", "Early Jurassic", "Ammonites", "Smith: Ammonites of the Lias" },
                             new[] { "F3", "Passaloteuthis", "Beach B", "D1", "Jurassic", "Belemnites", "Jones, Belemnites" } };
            for (int i = 0; i < 3; i++)
            {
                // Values follow the fossiel columns by position; the site name goes into
                // vindplaats_naam and, with " cliff" added, into vindplaats.
                rows.Add(new object[] { "fossiel", i + 1, f[i][0], "", f[i][1], f[i][2], "Room 1", "C1", f[i][3], "25/03/2004 14:05:00", "25/03/2004 14:05:00", "Ann", "", f[i][2] + " cliff", "1", "0", "0", "0", "0", "0", "", "2004", "", "1", f[i][4], "", "Animalia", "Mollusca", "", "Cephalopoda", "", "", "", "", "", "", "", f[i][1], "", "", f[i][6] });
                // Image id and fossil id are both i + 1, so each fossil has exactly one image.
                rows.Add(new object[] { "images", i + 1, i + 1, "1", new byte[] { 0xFF, 0xD8, (byte)i }, "exif " + f[i][0] });
                rows.Add(new object[] { "groups", i + 1, f[i][5] });
            }
            OldDb(Path.Combine(dir, "fossils.fdb"),
                new[] { fossil, "images (id INTEGER, id_fossil INTEGER, volgorde VARCHAR(5), image BLOB, info VARCHAR(200))", "groups (id_fossil INTEGER, group_name VARCHAR(60))" },
                rows.ToArray());
            return dir;
        }
    }
}
