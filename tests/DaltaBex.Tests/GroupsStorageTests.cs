/*
 * Covers groups and storage places on both engines: adding, renaming, merging, deleting, moving
 * and printing, plus putting a selected group or place on an open rock window. Windows are built
 * by hand with the Tag and AccessibleDescription the main window would give them, and their
 * handlers are called directly. Main-window commands go through Menu, which puts freshly bound
 * trees with chosen selections on a new FormMain and answers its message boxes Yes. Results are
 * checked both in the store, through GroupsOf, StorageOf and PathOf, and in the Pub tables,
 * flattened by Rows.
 */
using System.Data;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 9: groups and storage places. The windows are driven as the main window opens them
    /// (Tag, AccessibleDescription, Pub lists) and their handlers called as their buttons would;
    /// the main window's own commands run through FormMain.menuItem_Click with its trees bound to
    /// the Pub tables as in FormMain, its questions answered Yes.
    /// </summary>
    public class GroupsStorageTests
    {
        static GroupsStorageTests()
        {
            // Runs once before the first test of the class, ahead of the English message text
            // checked in the failed-delete test.
            ReadEnglish();
        }

        /// <summary>Runs action; a message box it shows is answered Yes.</summary>
        private static void AnswerYes(Action action)
        {
            Answer(action, box => box.DialogResult = DialogResult.Yes);
        }

        /// <summary>A tree as FormMain binds it, with the rows of the given keys selected.</summary>
        private static DataTreeListView Tree(DataTable table, params string[] selected)
        {
            // Keys come from the first column and parents from ParentId. Rows whose ParentId is
            // "0" become roots, such as "Group:3>0=Trilobites".
            DataTreeListView tree = new DataTreeListView { KeyAspectName = table.Columns[0].ColumnName, ParentKeyAspectName = "ParentId", RootKeyValue = 0, RootKeyValueString = "0", DataSource = table };
            // Mono's ListView keeps a selection only once it has a window handle.
            _ = tree.Handle;
            foreach (ListViewItem item in tree.Items)
            {
                // Every row is set explicitly, so rows that are not listed end up unselected. A
                // key matches the row's first column, such as "Fossil:12".
                item.Selected = selected.Contains(((DataRowView)item.Tag)[0].ToString());
            }
            return tree;
        }

        /// <summary>A command of the main window's menus (FormMain.menuItem_Click) on these trees.</summary>
        private static void Menu(string tag, DataTreeListView groups = null, DataTreeListView storage = null)
        {
            // A new main window each time carries no state from an earlier command. Either tree
            // may be null, which the ?. disposals below allow.
            FormMain main = NewMain();
            main.olvGroups = groups;
            main.olvStorage = storage;
            AnswerYes(() => TestForms.Menu(main, tag));
            groups?.Dispose();
            storage?.Dispose();
        }

        private static long Group(string name, params long[] items)
        {
            // Creates the group first, so its id exists before each item is linked to it.
            long id = TTGroup.AddNew(new TTGroup { GroupName = name }, false);
            foreach (long item in items)
            {
                TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = item, Id_Group = id }, false);
            }
            return id;
        }

        private static long Place(string room, string cabinet = "", string drawer = "")
        {
            // Empty cabinet and drawer give a room and an empty drawer gives a cabinet. Each call
            // stores a new place, even when the names repeat.
            return TTStorage.AddNew(new TTStorage { StorageRoom = room, StorageCabinet = cabinet, StorageDrawer = drawer }, false);
        }

        private static List<string> GroupsOf(long item)
        {
            List<TTGroup> groups = new List<TTGroup>();
            DB.ReadGroups(item, groups);
            return groups.Select(g => g.GroupName).ToList();
        }

        private static long StorageOf(long item)
        {
            TTItem read = new TTItem();
            DB.ReadItem(item.ToString(), read);
            return read.Id_Storage;
        }

        private static TTStorage PathOf(long place)
        {
            TTStorage path = new TTStorage { Id_Storage = place };
            // Fills the room, cabinet and drawer names of the given id into the same object; a
            // deleted place reads back with empty names.
            DB.ReadStorage(path);
            return path;
        }

        /// <summary>Key, parent and name of each row, as "key>parent=name".</summary>
        private static List<string> Rows(DataTable table)
        {
            // A group row with key Group:3, parent 0 and name Trilobites becomes
            // "Group:3>0=Trilobites".
            return table.Rows.Cast<DataRow>().Select(r => r[0] + ">" + r[1] + "=" + r[2]).ToList();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddGroupShowsItAndANameInUseGivesThatGroup(string engine)
        {
            TestDb.Use(engine);
            foreach (string name in new[] { "Trilobites", "TRILOBITES" })
            {
                // The add window is told by its Tag that it adds a group.
                using (FormAddNewRoom add = new FormAddNewRoom { Tag = "FormAddGroup" })
                {
                    Field<TextBox>(add, "textBoxName").Text = name;
                    Field<TextBox>(add, "textBoxDescription").Text = "bugs";
                    Click(add, "buttonAdd_Click");
                }
            }
            // The lowercase lookup finds the group, and the single row expected below keeps the
            // first spelling: the add of "TRILOBITES" made no second group.
            long id = DB.ReadGroup("trilobites");
            Assert.Equal(new[] { "Group:" + id + ">0=Trilobites" }, Rows(Pub.DT_Groups));
            // The count table must have one row for each tree row.
            Assert.Equal(Pub.DT_Groups.Rows.Count, Pub.DT_Groups_Nbr.Rows.Count);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void RenameGroupAlsoByAChangeOfCaseOnly(string engine)
        {
            TestDb.Use(engine);
            long f = TestDb.AddItem('F', "F-1");
            long g = Group("Trilobites", f);
            DB.populateGroupList();
            foreach (string name in new[] { "Agnostida", "AGNOSTIDA" })
            {
                // AccessibleDescription carries the current name, which activation copies into the
                // name box.
                using (FormRenameGroup rename = new FormRenameGroup { Tag = "FormRenameGroup", AccessibleDescription = DB.ReadGroupName(g.ToString()) })
                {
                    Click(rename, "FormRenameGroup_Activated");
                    Assert.Equal(rename.AccessibleDescription, Field<TextBox>(rename, "textBoxName").Text);
                    Field<TextBox>(rename, "textBoxName").Text = name;
                    AnswerYes(() => Click(rename, "buttonRename_Click"));
                }
                // The second pass changes only the case, and that rename must be stored as well.
                Assert.Equal(name, DB.ReadGroupName(g.ToString()));
            }
            Assert.Equal(new[] { "Group:" + g + ">0=AGNOSTIDA", "Fossil:" + f + ">Group:" + g + "=F-1" }, Rows(Pub.DT_Groups));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void RenameToANameInUseMergesTheGroupsAndKeepsASharedItemOnce(string engine)
        {
            TestDb.Use(engine);
            long f1 = TestDb.AddItem('F', "F-1");
            long f2 = TestDb.AddItem('F', "F-2");
            long a = Group("Agnostida", f1, f2);
            long b = Group("Phacopida", f2);
            DB.populateGroupList();
            using (FormRenameGroup rename = new FormRenameGroup { Tag = "FormRenameGroup", AccessibleDescription = "Agnostida" })
            {
                Click(rename, "FormRenameGroup_Activated");
                // A name already in use, in any case, merges this group into that one. The merged
                // group keeps the stored spelling "Phacopida".
                Field<TextBox>(rename, "textBoxName").Text = "phacopida";
                AnswerYes(() => Click(rename, "buttonRename_Click"));
            }
            Assert.Equal(new[] { "Phacopida" }, GroupsOf(f1));
            Assert.Equal(new[] { "Phacopida" }, GroupsOf(f2));
            // F-2 belonged to both groups and is listed once under the surviving group.
            Assert.Equal(new[] { "Group:" + b + ">0=Phacopida", "Fossil:" + f1 + ">Group:" + b + "=F-1", "Fossil:" + f2 + ">Group:" + b + "=F-2" }, Rows(Pub.DT_Groups));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void ARenameThatCannotBeStoredIsShownAndTheNameKept(string engine)
        {
            TestDb.Use(engine);
            long g = Group("Trilobites");
            string message = null;

            // A 150-character name cannot be stored. The message box text is captured before the
            // box is closed with OK.
            Answer(() => DB.UpdateGroupName(g.ToString(), new string('x', 150)), box =>
            {
                message = Field<string>(box, "msgbox_text");
                box.DialogResult = DialogResult.OK;
            });

            Assert.Contains("Error", message);
            Assert.Equal("Trilobites", DB.ReadGroupName(g.ToString()));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DeleteAGroupAndTakeOneItemOutOfAGroup(string engine)
        {
            TestDb.Use(engine);
            long f1 = TestDb.AddItem('F', "F-1");
            long f2 = TestDb.AddItem('F', "F-2");
            long f3 = TestDb.AddItem('F', "F-3");
            long g = Group("Trilobites", f1, f2, f3);
            long h = Group("Ammonites", f1);
            DB.populateGroupList();

            // Selecting an item row under a group takes only that item out of the group.
            Menu("DeleteGroup", Tree(Pub.DT_Groups, "Fossil:" + f2));
            Assert.Empty(GroupsOf(f2));
            Assert.Equal(new[] { "Ammonites", "Trilobites" }, GroupsOf(f1).OrderBy(n => n));

            // Selecting the group row deletes the group and every link to it, but f1 keeps its
            // other group.
            Menu("DeleteGroup", Tree(Pub.DT_Groups, "Group:" + g));
            Assert.Equal(new[] { "Ammonites" }, GroupsOf(f1));
            Assert.Empty(GroupsOf(f3));
            // Every row of the group goes, so a later group given the same id starts empty.
            Assert.Equal(new[] { "Group:" + h + ">0=Ammonites", "Fossil:" + f1 + ">Group:" + h + "=F-1" }, Rows(Pub.DT_Groups));
            // Each count table row matches one of the two remaining tree rows.
            Assert.Equal(2, Pub.DT_Groups_Nbr.Rows.Count);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddARoomACabinetInItAndADrawerInThat(string engine)
        {
            TestDb.Use(engine);
            List<string> keys = new List<string> { "0" };
            foreach (string[] step in new[] { new[] { "AddNewRoom", "Attic" }, new[] { "AddNewCabinet", "C1" }, new[] { "AddNewDrawer", "D1" } })
            {
                // The room step gets just "AddNewRoom". The cabinet and drawer steps append the
                // key of the place added before, for example "AddNewCabinet:Storage:5".
                using (FormAddStorage add = new FormAddStorage { Tag = "FormAddStorage", AccessibleDescription = step[0] + (keys.Count == 1 ? "" : ":" + keys.Last()) })
                {
                    Field<TextBox>(add, "textBoxName").Text = step[1];
                    Click(add, "buttonAdd_Click");
                }
                // The new place is taken to be the last row of the storage table, which holds the
                // key for the next step.
                keys.Add(Pub.DT_Storage.Rows[Pub.DT_Storage.Rows.Count - 1][0].ToString());
            }
            // Keys have the form "Storage:<id>", so the part after the colon is the number.
            TTStorage path = PathOf(Convert.ToInt64(keys[3].Split(':')[1]));
            Assert.Equal(("Attic", "C1", "D1"), (path.StorageRoom, path.StorageCabinet, path.StorageDrawer));
            Assert.Equal(new[] { keys[1] + ">0=Attic", keys[2] + ">" + keys[1] + "=C1", keys[3] + ">" + keys[2] + "=D1" }, Rows(Pub.DT_Storage));
            Assert.Equal(3, Pub.DT_Storage_Nbr.Rows.Count);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void RenameAStoragePlace(string engine)
        {
            TestDb.Use(engine);
            long drawer = Place("Attic", "C1", "D1");
            DB.populateStorageList();
            // A DataTable filter on the name column finds the cabinet's key.
            string cabinet = Pub.DT_Storage.Select("olvColumnStorage = 'C1'")[0][0].ToString();
            using (FormRenameStorage rename = new FormRenameStorage { Tag = "FormRenameStorage", AccessibleDescription = cabinet })
            {
                Click(rename, "FormRenameStorage_Activated");
                Assert.Equal("C1", Field<TextBox>(rename, "textBoxName").Text);
                Field<TextBox>(rename, "textBoxName").Text = "Cabinet 1";
                Click(rename, "buttonRename_Click");
            }
            // The drawer's path shows the new cabinet name, so the rename reaches the places
            // stored under the cabinet.
            Assert.Equal("Cabinet 1", PathOf(drawer).StorageCabinet);
            Assert.Equal("Cabinet 1", Pub.DT_Storage.Select("Id_Storage = '" + cabinet + "'")[0]["olvColumnStorage"]);
            Assert.Equal("Cabinet 1", Pub.DT_Storage_Nbr.Select("Id_Storage = '" + cabinet + "'")[0]["olvColumnStorage"]);
        }

        [Fact]
        public void AnAddOrRenameStorageCommandReplacesItsOpenWindow()
        {
            TestDb.Use("FireBird");
            long room = Place("Attic");
            DB.populateStorageList();
            foreach (string[] command in new[] { new[] { "AddNewRoom", "FormAddStorage" }, new[] { "RenameStorage", "FormRenameStorage" } })
            {
                // The tree's selected room gives the command its target; the second run must
                // dispose the window that the first run opened.
                Menu(command[0], storage: Tree(Pub.DT_Storage, "Storage:" + room));
                Form first = Open(command[1]);
                Menu(command[0], storage: Tree(Pub.DT_Storage, "Storage:" + room));
                Assert.True(first.IsDisposed);
                Open(command[1]).Dispose();
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DeleteARoomWithWhatIsUnderIt(string engine)
        {
            TestDb.Use(engine);
            long f1 = TestDb.AddItem('F', "F-1");
            long f2 = TestDb.AddItem('F', "F-2");
            long f3 = TestDb.AddItem('F', "F-3");
            // Drawer, cabinet and room are separate places that share the names Attic and C1.
            long drawer = Place("Attic", "C1", "D1");
            long cabinet = Place("Attic", "C1");
            long room = Place("Attic");
            long cellar = Place("Cellar");
            DB.MoveStorageItem("F-1", drawer.ToString());
            DB.MoveStorageItem("F-2", cabinet.ToString());
            DB.MoveStorageItem("F-3", cellar.ToString());
            DB.populateStorageList();

            // Deleting the room deletes the places under it, and every place reads back empty
            // names.
            Menu("DeleteStorage", storage: Tree(Pub.DT_Storage, "Storage:" + room));
            Assert.Equal(("", "", ""), (PathOf(drawer).StorageRoom, PathOf(cabinet).StorageRoom, PathOf(room).StorageRoom));
            // Items stored anywhere in the deleted room get storage 0, while the item in Cellar
            // keeps its place.
            Assert.Equal((0L, 0L, cellar), (StorageOf(f1), StorageOf(f2), StorageOf(f3)));
            Assert.Equal(new[] { "Storage:" + cellar + ">0=Cellar", "Fossil:" + f3 + ">Storage:" + cellar + "=F-3" }, Rows(Pub.DT_Storage));
            Assert.Equal(2, Pub.DT_Storage_Nbr.Rows.Count);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AStoragePlaceWhoseDeleteFailsKeepsItsItemsAndSaysSo(string engine)
        {
            TestDb.Use(engine);
            long f1 = TestDb.AddItem('F', "F-1");
            long room = Place("Attic");
            DB.MoveStorageItem("F-1", room.ToString());
            // The delete of the place fails: its table is gone.
            if (engine == "mySQL")
            {
                using (MySqlConnector.MySqlConnection c = new MySqlConnector.MySqlConnection(TestDb.MySql))
                {
                    c.Open();
                    new MySqlConnector.MySqlCommand("DROP TABLE TTStorage", c).ExecuteNonQuery();
                }
            }
            else
            {
                DB.openDB();
                new FirebirdSql.Data.FirebirdClient.FbCommand("DROP TABLE TTStorage", DB.FirebirdConnection).ExecuteNonQuery();
                DB.closeDB();
            }
            List<string> shown = new List<string>();

            // Each message box shown is recorded and closed with OK.
            Answer(() => DB.DeleteStorageItem("Storage:" + room), box => { shown.Add(Field<string>(box, "msgbox_text")); box.DialogResult = DialogResult.OK; });

            // The failed delete leaves the item's storage link as it was.
            Assert.Equal(room, StorageOf(f1));
            Assert.StartsWith("ZaltaLix : Error deleting the storage location", shown.Single());
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void TheMoveOffersRoomsForACabinetCabinetsForADrawerAndDrawersForItems(string engine)
        {
            TestDb.Use(engine);
            long drawer = Place("Attic", "C1", "D1");
            long cabinet = Place("Attic", "C1");
            long room = Place("Attic");
            DB.populateStorageList();
            string[] all = { "Storage:" + room, "Storage:" + cabinet, "Storage:" + drawer };
            for (int kind = 0; kind < 3; kind++)
            {
                // Only one of cabinet, drawer and items is set in each pass: kind 0 moves a
                // cabinet, kind 1 moves a drawer and kind 2 moves items.
                Pub.CabinetToMove = kind == 0 ? "Storage:" + cabinet : "";
                Pub.DrawerToMove = kind == 1 ? "Storage:" + drawer : "";
                Pub.ItemsToMove = kind == 2 ? new List<string> { "F-1" } : new List<string>();
                using (FormMoveStorage move = new FormMoveStorage { Tag = "FormMoveStorage" })
                {
                    Click(move, "FormMoveStorage_Load");
                    // The targets offered grow by one level per kind: rooms only for a cabinet,
                    // rooms and cabinets for a drawer, and all three levels for items.
                    Assert.Equal(all.Take(kind + 1), Pub.DT_MoveStorage.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                    Assert.Equal(kind + 1, Field<DataTreeListView>(move, "olvMoveStorage").Items.Count);
                }
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void MoveACabinetADrawerAndItems(string engine)
        {
            TestDb.Use(engine);
            long f1 = TestDb.AddItem('F', "F-1");
            long drawer = Place("Attic", "C1", "D1");
            long cabinet = Place("Attic", "C1");
            long cellar = Place("Cellar");
            long c2 = Place("Cellar", "C2");
            DB.MoveStorageItem("F-1", drawer.ToString());
            DB.populateStorageList();
            // Each entry gives the cabinet, the drawer and the item to move, then the target key.
            // The passes run in order, so the drawer moves after its cabinet has left Attic.
            foreach (string[] move in new[] { new[] { "Storage:" + cabinet, "", "", "Storage:" + cellar }, new[] { "", "Storage:" + drawer, "", "Storage:" + c2 }, new[] { "", "", "F-1", "Storage:" + cabinet } })
            {
                Pub.CabinetToMove = move[0];
                Pub.DrawerToMove = move[1];
                Pub.ItemsToMove = move[2] == "" ? new List<string>() : new List<string> { move[2] };
                using (FormMoveStorage form = new FormMoveStorage { Tag = "FormMoveStorage" })
                {
                    Click(form, "FormMoveStorage_Load");
                    DataTreeListView targets = Field<DataTreeListView>(form, "olvMoveStorage");
                    // The handle is created before the selection so that the selection is kept.
                    _ = targets.Handle;
                    targets.SelectObject(targets.Objects.Cast<DataRowView>().Single(r => r[0].ToString() == move[3]));
                    Click(form, "buttonMove_Click");
                }
            }
            TTStorage path = PathOf(drawer);
            // The drawer now lies under Cellar and C2, and its first cabinet C1 now lies under
            // Cellar.
            Assert.Equal(("Cellar", "C2"), (path.StorageRoom, path.StorageCabinet));
            Assert.Equal(("Cellar", "C1"), (PathOf(cabinet).StorageRoom, PathOf(cabinet).StorageCabinet));
            Assert.Equal(cabinet, StorageOf(f1));
            List<string> rows = Rows(Pub.DT_Storage);
            Assert.Contains("Storage:" + cabinet + ">Storage:" + cellar + "=C1", rows);
            Assert.Contains("Storage:" + drawer + ">Storage:" + c2 + "=D1", rows);
            Assert.Contains("Fossil:" + f1 + ">Storage:" + cabinet + "=F-1", rows);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void PutTheSelectedGroupAndStoragePlaceOnTheOpenRockWindow(string engine)
        {
            TestDb.Use(engine);
            long r = TestDb.AddItem('R', "R-1", "granite");
            TTRock.AddNew(new TTRock { Id_Rock = r }, false);
            long g = Group("Plutonic");
            long place = Place("Attic", "C1");
            DB.populateGroupList();
            DB.populateStorageList();
            // The rock window must be open and activated, because the AddGroup2Rock and
            // AddStorage2Rock commands below act on that open window.
            using (FormRock rock = new FormRock { Tag = "FormRock", AccessibleDescription = r.ToString() })
            {
                rock.Show();
                Click(rock, "FormRock_Activated");
                Pub.SelectedGroups = new List<string> { "Group:" + g };
                Pub.SelectedStorage = new List<string> { "Storage:" + place };
                // No trees are passed; the targets come from the Pub selection lists set just
                // above.
                Menu("AddGroup2Rock");
                Menu("AddStorage2Rock");
            }
            Assert.Equal(new[] { "Plutonic" }, GroupsOf(r));
            Assert.Contains("Rock:" + r + ">Group:" + g + "=R-1", Rows(Pub.DT_Groups));
            Assert.Equal(place, StorageOf(r));
            Assert.Contains("Rock:" + r + ">Storage:" + place + "=R-1", Rows(Pub.DT_Storage));
        }

        [Fact]
        public void PrintQueuesTheItemsOfAGroupAndOfAStoragePlace()
        {
            TestDb.Use("FireBird");
            long f1 = TestDb.AddItem('F', "F-1");
            long f2 = TestDb.AddItem('F', "F-2");
            TestDb.AddItem('F', "F-3");
            TestDb.AddItem('F', "F-4");
            Group("Trilobites", f1, f2);
            long drawer = Place("Attic", "C1", "D1");
            long room = Place("Attic");
            DB.MoveStorageItem("F-3", drawer.ToString());
            DB.MoveStorageItem("F-4", room.ToString());
            DB.populateGroupList();
            DB.populateStorageList();
            // Cleared so that the queue holds only what these two commands add.
            Pub.SelectedPrintItems.Clear();

            // The group row is the first row of the group table, so it is the one selected.
            Menu("PrintGroup", Tree(Pub.DT_Groups, Pub.DT_Groups.Rows[0][0].ToString()));
            // Printing the room queues F-4, which is stored in the room itself, and F-3, which is
            // in a drawer under it.
            Menu("PrintStorage", storage: Tree(Pub.DT_Storage, "Storage:" + room));
            Form print = Application.OpenForms.Cast<Form>().Single(f => (string)f.Tag == "FormPrint");
            print.Dispose();
            Assert.Equal(new[] { "F-1", "F-2", "F-3", "F-4" }, Pub.SelectedPrintItems.OrderBy(n => n));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AGroupThatIsNotStoredHasNoId(string engine)
        {
            TestDb.Use(engine);
            Assert.Equal(0, TTGroup.ReadGroup("Trilobites", false));
            // A 300-character description fails to store. The error box is closed with OK, AddNew
            // returns 0, and the lookup after it still finds no group.
            Answer(() => Assert.Equal(0, TTGroup.AddNew(new TTGroup { GroupName = "Trilobites", GroupDescription = new string('x', 300) }, false)), box => box.DialogResult = DialogResult.OK);
            Assert.Equal(0, TTGroup.ReadGroup("Trilobites", false));
        }
    }
}
