/*
 * Loads storage data from either a MySQL or a Firebird database into shared DataTables on Pub,
 * giving each row a text key, a parent key and display text. Groups and storage places are stored
 * as rows whose second column names a parent row by key, such as "Group:3" or "Storage:7", or "0"
 * for a top-level row. Items are attached below their group or storage place by a type prefix
 * taken from a one-letter code. Each method opens the connection, clears its target tables, runs
 * its queries in a fixed order and then closes the connection. The group and storage loaders also
 * record a refresh key in Pub.dict_refresh.
 */
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;


namespace DaltaBex
{
    public partial class DB
    {
        #region ==================================== Populate the Tables that are on other tables ====================================

        /// <summary>
        /// Rebuilds Pub.DT_Groups and Pub.DT_Groups_Nbr from the TTGroups and TTGroup_Item tables.
        /// Group rows come first, sorted by GroupName, then item rows sorted by INumber. The two
        /// tables always get the same rows with the same keys and parents. They differ only in the
        /// third and fourth values: DT_Groups shows an item's number and name, while DT_Groups_Nbr
        /// shows only the number.
        /// </summary>
        public static void populateGroupList()
        {
            // If the connection cannot be opened, the method returns before clearing anything, so
            // both tables keep whatever they held from the previous load.
            if (!openDB()) return;

            // Both tables are cleared together so that a reload never leaves stale rows beside
            // fresh ones and the pair stays in step row for row.
            Pub.DT_Groups.Clear();
            Pub.DT_Groups_Nbr.Clear();

            // first create a table with all the groups
            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                // The command starts with empty text. CommandText is then set for each query, and
                // the same command object is reused for the item query below.
                MySqlCommand cmd99 = new MySqlCommand(""
                    , mySQLConnection);
                cmd99.CommandText = "SELECT * from TTGroups order by TTGroups.GroupName";
                MySqlDataReader dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    // A group becomes a top-level row: id_Group 3 gives key "Group:3" with parent
                    // "0", the group name as its third value and an empty fourth value.
                    Pub.DT_Groups.Rows.Add(new object[] { "Group:" + dbr99["id_Group"].ToString(), "0", dbr99["GroupName"].ToString(), "" });
                    // Same key and parent as the DT_Groups row, but the fourth value is "0" rather
                    // than empty.
                    Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Group:" + dbr99["id_Group"].ToString(), "0", dbr99["GroupName"].ToString(), "0" });
                }
                // The reader is closed before the next ExecuteReader on the same connection.
                // MySqlConnector allows only one open reader per connection at a time.
                dbr99.Close();

                // different groups

                cmd99.CommandText =
                    "SELECT TTGroup_Item.Id_Item, TTGroup_Item.Id_Group, TTItems.INumber, TTItems.IType, TTItems.IName " +
                    "FROM TTGroup_Item left join TTItems on TTItems.Id_Item = TTGroup_Item.Id_Item " +
                    "order by TTItems.INumber";
                // Because of the left join, a TTGroup_Item row with no matching TTItems row comes
                // back with a null IType. DBNull.ToString() gives an empty string, so the switch
                // below skips such rows.
                dbr99 = cmd99.ExecuteReader();

                while (dbr99.Read())
                {
                    // Only the codes F, M, A and R produce rows, as Fossil, Mineral, Artefact and
                    // Rock. Any other IType value, including an empty one, is dropped without
                    // notice. An item linked to two groups produces two rows with the same key and
                    // different parents.
                    switch (dbr99["IType"].ToString())
                    {
                        case "F":
                            // Example: Id_Item 42 in Id_Group 3 with IType "F" gives key
                            // "Fossil:42", parent "Group:3", then INumber and IName.
                            Pub.DT_Groups.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            // In the _Nbr table the item row leaves the fourth value empty, so
                            // only INumber is carried as display text.
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "M":
                            Pub.DT_Groups.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "A":
                            Pub.DT_Groups.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "R":
                            Pub.DT_Groups.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                    }
                }
                dbr99.Close();
            }
            else
            {
                // The Firebird branch runs the same two queries and builds identical row shapes.
                // Any DataBase_Type whose text is not exactly "mySQL" ends up here.
                FbCommand cmd99 = new FbCommand(""
                    , FirebirdConnection);
                cmd99.CommandText = "SELECT * from TTGroups order by TTGroups.GroupName";
                FbDataReader dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    Pub.DT_Groups.Rows.Add(new object[] { "Group:" + dbr99["id_Group"].ToString(), "0", dbr99["GroupName"].ToString(), "" });
                    Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Group:" + dbr99["id_Group"].ToString(), "0", dbr99["GroupName"].ToString(), "0" });
                }
                dbr99.Close();

                // different groups
                cmd99.CommandText =
                    "SELECT TTGroup_Item.Id_Item, TTGroup_Item.Id_Group, TTItems.INumber, TTItems.IType, TTItems.IName " +
                    "FROM TTGroup_Item left join TTItems on TTItems.Id_Item = TTGroup_Item.Id_Item " +
                    "order by TTItems.INumber";
                // As in the MySQL branch, the first reader is closed before this query reuses the
                // command and connection.
                dbr99 = cmd99.ExecuteReader();

                while (dbr99.Read())
                {
                    // This switch must use the same four codes and prefixes as the MySQL branch so
                    // that keys match whichever database is active.
                    switch (dbr99["IType"].ToString())
                    {
                        case "F":
                            Pub.DT_Groups.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "M":
                            Pub.DT_Groups.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "A":
                            Pub.DT_Groups.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "R":
                            Pub.DT_Groups.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Group:" + dbr99["Id_Group"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                    }
                }
                dbr99.Close();
            }

            // The connection is closed only on the normal path, after both readers in the active
            // branch have been closed.
            closeDB();

            // The ContainsKey check keeps repeated reloads from calling Add with an existing key,
            // which Dictionary would reject by throwing.
            if (!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1", "1");  // make sure all upon construction have refresh checks
        }

        /// <summary>
        /// Rebuilds Pub.DT_Storage and Pub.DT_Storage_Nbr from TTStorage and TTItems. Rooms are
        /// added first, then cabinets, then drawers, each sorted by name, and finally items that
        /// have a storage place, sorted by INumber. Both tables get the same keys and parents.
        /// DT_Storage shows item names, while DT_Storage_Nbr leaves them out and marks storage rows
        /// with "0".
        /// </summary>
        public static void populateStorageList()
        {
            // If opening fails, the method exits before clearing, so both tables keep their
            // previous rows.
            if (!openDB()) return;

            // The storage pair is cleared together so that both tables always hold the same set of
            // keys.
            Pub.DT_Storage.Clear();
            Pub.DT_Storage_Nbr.Clear();

            // first create a table with all the storage
            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                MySqlCommand cmd99 = new MySqlCommand(""
                    , mySQLConnection);
                // Rooms are the top level: each gets parent "0", whatever its ParentId column
                // holds.
                cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Room' order by TTStorage.Storage";
                MySqlDataReader dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "0", dbr99["Storage"].ToString(), "" });
                    Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "0", dbr99["Storage"].ToString(), "0" });
                }
                dbr99.Close();

                // storage cabinets

                cmd99 = new MySqlCommand(""
                    , mySQLConnection);
                // A fresh command replaces the previous one here, and cabinets take their parent
                // key from ParentId. For example, ParentId 5 gives parent "Storage:5". A null
                // ParentId would become "Storage:" with no number.
                cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Cabinet' order by TTStorage.Storage";
                dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    // Room, cabinet and drawer rows share the "Storage:" prefix, so a parent key
                    // does not say which level the parent is on. Only the id links them.
                    Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "" });
                    Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "0" });
                }
                dbr99.Close();

                // Drawers

                cmd99 = new MySqlCommand(""
                    , mySQLConnection);
                // Drawers are loaded after cabinets, so when a drawer's ParentId names a cabinet,
                // that cabinet's row is already in the table.
                cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Drawer' order by TTStorage.Storage";
                dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "" });
                    Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "0" });
                }
                dbr99.Close();

                // Items come last. The Id_Storage != 0 filter leaves out items with no storage
                // place, and since there is no join here, an item whose Id_Storage names no
                // TTStorage row still gets a row pointing at that missing key.
                cmd99.CommandText =
                    "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IType, TTItems.IName , TTItems.Id_Storage " +
                    "FROM TTItems where Id_Storage != 0 " +
                    "order by TTItems.INumber";
                // The command and connection are reused here after the drawer reader has been
                // closed.
                dbr99 = cmd99.ExecuteReader();

                while (dbr99.Read())
                {
                    // The same four type codes as in the group list are used here, and items with
                    // any other IType are not added.
                    switch (dbr99["IType"].ToString())
                    {
                        case "F":
                            // Example: Id_Item 42, IType "F", Id_Storage 7 gives key "Fossil:42",
                            // parent "Storage:7", then INumber and IName.
                            Pub.DT_Storage.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "M":
                            Pub.DT_Storage.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "A":
                            Pub.DT_Storage.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "R":
                            Pub.DT_Storage.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                    }
                }
                dbr99.Close();
            }
            else
            {
                // The Firebird branch repeats the four queries in the same order with the same row
                // shapes. It is chosen whenever DataBase_Type is not exactly "mySQL".
                FbCommand cmd99 = new FbCommand(""
                    , FirebirdConnection);
                cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Room' order by TTStorage.Storage";
                FbDataReader dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "0", dbr99["Storage"].ToString(), "" });
                    Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "0", dbr99["Storage"].ToString(), "0" });
                }
                dbr99.Close();

                // storage cabinets

                cmd99 = new FbCommand(""
                    , FirebirdConnection);
                // As in the MySQL branch, cabinets are linked to their parent through ParentId
                // with a "Storage:" prefix.
                cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Cabinet' order by TTStorage.Storage";
                dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "" });
                    Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "0" });
                }
                dbr99.Close();

                // Drawers

                cmd99 = new FbCommand(""
                    , FirebirdConnection);
                // Drawers follow cabinets here too, keeping the level order the same in both
                // branches.
                cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Drawer' order by TTStorage.Storage";
                dbr99 = cmd99.ExecuteReader();
                while (dbr99.Read())
                {
                    Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "" });
                    Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString(), "0" });
                }
                dbr99.Close();

                // The same Id_Storage != 0 filter keeps unplaced items out of the Firebird result.
                cmd99.CommandText =
                    "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IType, TTItems.IName , TTItems.Id_Storage " +
                    "FROM TTItems where Id_Storage != 0 " +
                    "order by TTItems.INumber";
                dbr99 = cmd99.ExecuteReader();

                while (dbr99.Read())
                {
                    // These prefixes must match the MySQL branch exactly, because keys built from
                    // them are what tie rows to each other.
                    switch (dbr99["IType"].ToString())
                    {
                        case "F":
                            Pub.DT_Storage.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Fossil:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "M":
                            Pub.DT_Storage.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Mineral:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "A":
                            Pub.DT_Storage.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Artefact:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                        case "R":
                            Pub.DT_Storage.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), dbr99["IName"].ToString() });
                            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Rock:" + dbr99["Id_Item"].ToString(), "Storage:" + dbr99["Id_Storage"].ToString(), dbr99["INumber"].ToString(), "" });
                            break;
                    }
                }
                dbr99.Close();
            }

            // The connection is closed once the item reader has been closed.
            closeDB();
            // The storage refresh key is registered once and left as it is on later reloads.
            if (!Pub.dict_refresh.ContainsKey("STO:1")) Pub.dict_refresh.Add("STO:1", "1");  // make sure all upon construction have refresh checks
        }

        /// <summary>
        /// Fills Pub.DT_MoveStorage with three-value rows (key, parent key, name) listing only
        /// storage places, never items. How deep the list goes depends on storagetype. Rooms are
        /// always added. Cabinets are added for "Drawer" or "Item", and drawers only for "Item".
        /// Any other value, such as "Cabinet", yields rooms only. The comparisons are exact and
        /// case-sensitive.
        /// </summary>
        public static void populateStorageListforMove(string storagetype)
        {
            // If opening fails, the method returns with DT_MoveStorage left as it was.
            if (!openDB()) return;

            // Only the move table is cleared here. The group and storage tables and dict_refresh
            // are not touched.
            Pub.DT_MoveStorage.Clear();

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                MySqlCommand cmd99 = new MySqlCommand(""
                    , mySQLConnection);
                {
                    // Rooms go in first as top-level rows with parent "0", for every value of
                    // storagetype.
                    cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Room' order by TTStorage.Storage";
                    MySqlDataReader dbr99 = cmd99.ExecuteReader();
                    while (dbr99.Read()) Pub.DT_MoveStorage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "0", dbr99["Storage"].ToString() });
                    dbr99.Close();

                    // must be cabinet or drawer or item

                    if (storagetype == "Drawer" || storagetype == "Item")
                    {
                        // Example: storagetype "Drawer" gets rooms and cabinets but skips the
                        // drawer query below.
                        cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Cabinet' order by TTStorage.Storage";
                        dbr99 = cmd99.ExecuteReader();
                        while (dbr99.Read()) Pub.DT_MoveStorage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString() });
                        dbr99.Close();
                    }

                    // must be just item

                    if (storagetype == "Item")
                    {
                        // This query runs only for "Item", so drawers are added after the cabinets
                        // they hang from.
                        cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Drawer' order by TTStorage.Storage";
                        dbr99 = cmd99.ExecuteReader();
                        while (dbr99.Read()) Pub.DT_MoveStorage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString() });
                        dbr99.Close();
                    }

                }
            }
            else
            {
                // The Firebird branch applies the same storagetype rules and produces the same
                // three-value rows.
                FbCommand cmd99 = new FbCommand(""
                    , FirebirdConnection);
                {
                    cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Room' order by TTStorage.Storage";
                    FbDataReader dbr99 = cmd99.ExecuteReader();
                    while (dbr99.Read()) Pub.DT_MoveStorage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "0", dbr99["Storage"].ToString() });
                    dbr99.Close();

                    // must be cabinet or drawer or item

                    if (storagetype == "Drawer" || storagetype == "Item")
                    {
                        // Cabinets are added for "Drawer" or "Item", matching the MySQL branch.
                        cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Cabinet' order by TTStorage.Storage";
                        dbr99 = cmd99.ExecuteReader();
                        while (dbr99.Read()) Pub.DT_MoveStorage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString() });
                        dbr99.Close();
                    }

                    // must be just item

                    if (storagetype == "Item")
                    {
                        // Drawers are added only when storagetype is "Item".
                        cmd99.CommandText = "SELECT * from TTStorage where StorageType = 'Drawer' order by TTStorage.Storage";
                        dbr99 = cmd99.ExecuteReader();
                        while (dbr99.Read()) Pub.DT_MoveStorage.Rows.Add(new object[] { "Storage:" + dbr99["id_Storage"].ToString(), "Storage:" + dbr99["ParentId"].ToString(), dbr99["Storage"].ToString() });
                        dbr99.Close();
                    }

                }
            }
            // The connection is closed after the last reader that was opened. Unlike the other two
            // loaders, no refresh key is recorded.
            closeDB();
        }

        #endregion
    }
}
