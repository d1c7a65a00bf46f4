/*
 * Static helpers that add link, group, storage and image rows and read group data, each working
 * against either a MySQL or a Firebird database. Every public method calls openDB before touching
 * the database and does no database work when it returns false. Each then takes the MySQL branch
 * only when Pub.DataBase_Type prints exactly as "mySQL", and otherwise runs the same SQL on the
 * Firebird connection with @ instead of ? parameter prefixes. Link and group inserts first count
 * matching rows and insert only when the count is zero, while storage and image rows get the
 * current table maximum id plus one. Only the inserts sit in try blocks: their errors are shown in
 * a message box and reported as false, 0 or an id reset to 0, while errors from lookup queries
 * reach the caller.
 */
using System;
using System.Linq;
using FirebirdSql.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;


namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Every Firebird branch below builds its commands on this shared static connection and
        /// never opens it itself, so it has to be usable whenever openDB has returned true.
        /// </summary>
        public static FirebirdSql.Data.FirebirdClient.FbConnection FirebirdConnection;
        public static FirebirdSql.Data.FirebirdClient.FbConnection FirebirdConfigConnection;
        public static FirebirdSql.Data.FirebirdClient.FbConnection oldFirebirdConnection;
        /// <summary>
        /// Connection used by every MySQL branch shown here; like the Firebird one it is shared
        /// static state and is only read, never assigned, in these methods.
        /// </summary>
        static MySqlConnector.MySqlConnection mySQLConnection;
        static MySqlConnector.MySqlConnection mySQLConnection2;

        /// <summary>
        /// Links an item to a bibliography entry. Returns false when the database cannot be opened,
        /// when a matching link already exists or when the insert fails (its error is shown), and
        /// true once the link is stored.
        /// </summary>
        public static bool addBiblio_Item(TTBiblio_Item myBiblio_Item)
        {
            // When openDB returns false nothing is counted or inserted and control drops to the
            // final return false.
            if (openDB())
            {
                // The comparison is exact and case-sensitive, so any other spelling or database
                // type falls into the Firebird branch below.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlConnector.MySqlCommand mySQLCommand;
                    // The duplicate check filters by type only when Id_Type is non-empty. With
                    // Id_Item 4, Id_Bibliography 9 and an empty Id_Type, any existing 4/9 row of
                    // any type gives a count of 1 and the method returns false; with Id_Type "A",
                    // only a 4/9/A row blocks the insert.
                    if (string.IsNullOrEmpty(myBiblio_Item.Id_Type))
                    {
                        // The two ids are written into the SQL text through ToString, while
                        // Id_Type in the other case is bound as a parameter.
                        mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTBiblio_Item where id_Item = " + myBiblio_Item.Id_Item.ToString() + " and Id_Bibliography = " + myBiblio_Item.Id_Bibliography.ToString(), mySQLConnection);
                    }
                    else
                    {
                        mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTBiblio_Item where id_Item = " + myBiblio_Item.Id_Item.ToString() + " and Id_Bibliography = " + myBiblio_Item.Id_Bibliography.ToString() + " and Id_Type = ?Id_Type", mySQLConnection);
                        mySQLCommand.Parameters.AddWithValue("?Id_Type", myBiblio_Item.Id_Type.ToString());
                    }

                    // The count is read back as text and parsed to Int64; any positive count
                    // returns false at once, with no message, which is the same result as a failed
                    // insert.
                    if (System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) > 0)
                    {
                        return false;
                    }

                    // A fresh command starts with no parameters, so the ?Id_Type bound for the
                    // count query does not carry over into the insert.
                    mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                    string textCommand = "insert into TTBiblio_Item (Id_Item,Id_Bibliography,Biblio_Info,Id_Type)";
                    textCommand = textCommand + " values(?Id_Item,";
                    textCommand = textCommand + "?Id_Bibliography,";
                    textCommand = textCommand + "?Biblio_Info,";
                    textCommand = textCommand + "?Id_Type";
                    textCommand = textCommand + ")";

                    mySQLCommand.CommandText = textCommand;

                    // Id_Type is bound here even when it was left out of the duplicate check, so
                    // the stored row holds it exactly as the caller set it.
                    mySQLCommand.Parameters.AddWithValue("?Id_Item", myBiblio_Item.Id_Item);
                    mySQLCommand.Parameters.AddWithValue("?Id_Bibliography", myBiblio_Item.Id_Bibliography);
                    mySQLCommand.Parameters.AddWithValue("?Biblio_Info", myBiblio_Item.Biblio_Info);
                    mySQLCommand.Parameters.AddWithValue("?Id_Type", myBiblio_Item.Id_Type);

                    // Only the insert is guarded; an exception from the count query above is not
                    // caught in this method.
                    try
                    {
                        mySQLCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The message is modal, so the call blocks until the user closes it, and
                        // false is then returned.
                        MessageBox.Show($"ZaltaLix : Error adding the bibliography link: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    // Mirrors the MySQL branch on FirebirdConnection: the same optional type
                    // filter, count check and four-column insert, with @-prefixed names.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand;
                    if (string.IsNullOrEmpty(myBiblio_Item.Id_Type))
                    {
                        sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTBiblio_Item where id_Item = " + myBiblio_Item.Id_Item.ToString() + " and Id_Bibliography = " + myBiblio_Item.Id_Bibliography.ToString(), FirebirdConnection);
                    }
                    else
                    {
                        sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTBiblio_Item where id_Item = " + myBiblio_Item.Id_Item.ToString() + " and Id_Bibliography = " + myBiblio_Item.Id_Bibliography.ToString() + " and Id_Type = @Id_Type", FirebirdConnection);
                        sqlCommand.Parameters.AddWithValue("@Id_Type", myBiblio_Item.Id_Type.ToString());
                    }

                    // As above, a positive count means the link exists and false is returned
                    // without a message.
                    if (System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) > 0)
                    {
                        return false;
                    }

                    // New command, so the @Id_Type parameter of the count query is not reused.
                    sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                    string textCommand = "insert into TTBiblio_Item (Id_Item,Id_Bibliography,Biblio_Info,Id_Type)";
                    textCommand = textCommand + " values(@Id_Item,";
                    textCommand = textCommand + "@Id_Bibliography,";
                    textCommand = textCommand + "@Biblio_Info,";
                    textCommand = textCommand + "@Id_Type";
                    textCommand = textCommand + ")";

                    sqlCommand.CommandText = textCommand;

                    sqlCommand.Parameters.AddWithValue("@Id_Item", myBiblio_Item.Id_Item);
                    sqlCommand.Parameters.AddWithValue("@Id_Bibliography", myBiblio_Item.Id_Bibliography);
                    sqlCommand.Parameters.AddWithValue("@Biblio_Info", myBiblio_Item.Biblio_Info);
                    sqlCommand.Parameters.AddWithValue("@Id_Type", myBiblio_Item.Id_Type);

                    try
                    {
                        // Errors here are caught and shown; errors from the count query above are
                        // not.
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the bibliography link: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                // True is reached once the duplicate check passed and the insert succeeded.
                return true;
            }
            // Reached only when openDB returned false.
            return false;
        }

        /// <summary>
        /// Links a site to a bibliography entry in TTBiblio_Site, using TTBiblio_Item as the
        /// carrier: its Id_Item is stored as Id_Site and its Id_Type is ignored. Returns false when
        /// openDB fails, when the site and bibliography pair already exists or when the insert
        /// fails after showing the error, and true after a stored insert.
        /// </summary>
        public static bool addBiblio_Site(TTBiblio_Item myBiblio_Item)
        {
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // No type filter here, so this method creates at most one row per site and
                    // bibliography pair; the ids go into the SQL text through ToString.
                    MySqlConnector.MySqlCommand mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTBiblio_Site where id_Site = " + myBiblio_Item.Id_Item.ToString() + " and Id_Bibliography = " + myBiblio_Item.Id_Bibliography.ToString(), mySQLConnection);

                    // A positive count returns false without any message.
                    if (System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) > 0)
                    {
                        return false;
                    }

                    // A fresh command so the insert carries only its own three parameters.
                    mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                    string textCommand = "insert into TTBiblio_Site (Id_Site,Id_Bibliography,Biblio_Info)";
                    textCommand = textCommand + " values(?Id_Site,";
                    textCommand = textCommand + "?Id_Bibliography,";
                    textCommand = textCommand + "?Biblio_Info";
                    textCommand = textCommand + ")";

                    mySQLCommand.CommandText = textCommand;

                    mySQLCommand.Parameters.AddWithValue("?Id_Site", myBiblio_Item.Id_Item);
                    mySQLCommand.Parameters.AddWithValue("?Id_Bibliography", myBiblio_Item.Id_Bibliography);
                    mySQLCommand.Parameters.AddWithValue("?Biblio_Info", myBiblio_Item.Biblio_Info);

                    // Only the insert is guarded; a failing count query is not caught here.
                    try
                    {
                        mySQLCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the bibliography link: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    // Same check and insert as the MySQL branch, on FirebirdConnection with
                    // @-prefixed parameters.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTBiblio_Site where id_Site = " + myBiblio_Item.Id_Item.ToString() + " and Id_Bibliography = " + myBiblio_Item.Id_Bibliography.ToString(), FirebirdConnection);

                    // Existing pair: false, no message.
                    if (System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) > 0)
                    {
                        return false;
                    }

                    sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                    string textCommand = "insert into TTBiblio_Site (Id_Site,Id_Bibliography,Biblio_Info)";
                    textCommand = textCommand + " values(@Id_Site,";
                    textCommand = textCommand + "@Id_Bibliography,";
                    textCommand = textCommand + "@Biblio_Info";
                    textCommand = textCommand + ")";

                    sqlCommand.CommandText = textCommand;

                    sqlCommand.Parameters.AddWithValue("@Id_Site", myBiblio_Item.Id_Item);
                    sqlCommand.Parameters.AddWithValue("@Id_Bibliography", myBiblio_Item.Id_Bibliography);
                    sqlCommand.Parameters.AddWithValue("@Biblio_Info", myBiblio_Item.Biblio_Info);

                    // Insert errors are shown modally and reported as false.
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the bibliography link: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                // Reached only after the count was zero and the insert did not throw.
                return true;
            }
            // openDB returned false.
            return false;
        }

        /// <summary>
        /// Adds an item to a group only once. Returns false when the item is already in the group,
        /// when the database cannot be opened or when the insert fails (its error is shown), and
        /// true otherwise.
        /// </summary>
        public static bool addGroup_Item(TTGroup_Item myGroup_Item)
        {
            // Nothing is checked or written when openDB returns false.
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // Membership is keyed on the item and group pair; both ids are written into
                    // the SQL text through ToString.
                    MySqlConnector.MySqlCommand mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTGroup_Item where Id_Item = " + myGroup_Item.Id_Item.ToString() + " and Id_Group = " + myGroup_Item.Id_Group.ToString(), mySQLConnection);

                    // Any positive count returns false without a message, before any insert is
                    // tried.
                    if (System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) > 0)
                    {
                        return false;
                    }

                    // New command with only the two insert parameters.
                    mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                    string textCommand = "insert into TTGroup_Item (Id_Item,Id_Group)";
                    textCommand = textCommand + " values(?Id_Item,";
                    textCommand = textCommand + "?Id_Group";
                    textCommand = textCommand + ")";

                    mySQLCommand.CommandText = textCommand;

                    mySQLCommand.Parameters.AddWithValue("?Id_Item", myGroup_Item.Id_Item);
                    mySQLCommand.Parameters.AddWithValue("?Id_Group", myGroup_Item.Id_Group);

                    // Only the insert is guarded; an exception from the count query reaches the
                    // caller.
                    try
                    {
                        mySQLCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the item to the group: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    // Same pair check and insert on FirebirdConnection, with @-prefixed
                    // parameters.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTGroup_Item where Id_Item = " + myGroup_Item.Id_Item.ToString() + " and Id_Group = " + myGroup_Item.Id_Group.ToString(), FirebirdConnection);

                    // Existing membership: false, no message.
                    if (System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) > 0)
                    {
                        return false;
                    }

                    sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                    string textCommand = "insert into TTGroup_Item (Id_Item,Id_Group)";
                    textCommand = textCommand + " values(@Id_Item,";
                    textCommand = textCommand + "@Id_Group";
                    textCommand = textCommand + ")";

                    sqlCommand.CommandText = textCommand;

                    sqlCommand.Parameters.AddWithValue("@Id_Item", myGroup_Item.Id_Item);
                    sqlCommand.Parameters.AddWithValue("@Id_Group", myGroup_Item.Id_Group);

                    // Insert errors are shown modally and turned into false.
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the item to the group: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                // Count was zero and the insert did not throw.
                return true;
            }
            // openDB returned false.
            return false;
        }

        /// <summary>
        /// Looks up a group id by name, ignoring case, by comparing the upper-cased argument with
        /// GroupName_Upper. Returns 0 when no group has the name or the database cannot be opened.
        /// </summary>
        public static long ReadGroup(string myGroupName)
        {
            // Stays 0 unless the query below yields a value.
            long retVal = 0;
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // If several groups share the upper-cased name, ExecuteScalar returns Id_Group
                    // from the first row the server sends.
                    MySqlConnector.MySqlCommand mySQLCommand = new MySqlConnector.MySqlCommand("select Id_Group from TTGroups where GroupName_Upper = ?GroupName_Upper", mySQLConnection);
                    // The argument is upper-cased with the current culture's rules, so "books" is
                    // compared as "BOOKS"; a null argument throws at ToString.
                    mySQLCommand.Parameters.AddWithValue("?GroupName_Upper", myGroupName.ToString().ToUpper());
                    // With no matching row ExecuteScalar returns null, which Convert.ToInt64 turns
                    // into 0, so 0 means "not found" as well as "not opened".
                    retVal = System.Convert.ToInt64(mySQLCommand.ExecuteScalar());
                }
                else
                {
                    // Same upper-cased name lookup on FirebirdConnection with an @-prefixed
                    // parameter.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Group from TTGroups where GroupName_Upper = @GroupName_Upper", FirebirdConnection);
                    sqlCommand.Parameters.AddWithValue("@GroupName_Upper", myGroupName.ToString().ToUpper());
                    // Again a missing row becomes 0 through Convert.ToInt64.
                    retVal = System.Convert.ToInt64(sqlCommand.ExecuteScalar());
                }
                return retVal;
            }
            return 0;
        }
        /// <summary>
        /// Returns the group name for an id passed as text. Returns an empty string when no group
        /// has the id or the database cannot be opened.
        /// </summary>
        public static string ReadGroupName(string myGroup_Id)
        {
            // Stays empty unless the query below yields a name.
            string retVal = "";
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // The id arrives as text and is bound as a parameter as it stands.
                    MySqlConnector.MySqlCommand mySQLCommand = new MySqlConnector.MySqlCommand("select GroupName from TTGroups where Id_Group = ?Id_Group", mySQLConnection);
                    mySQLCommand.Parameters.AddWithValue("?Id_Group", myGroup_Id);
                    // When no row matches, ExecuteScalar returns null and Convert.ToString gives
                    // an empty string.
                    retVal = System.Convert.ToString(mySQLCommand.ExecuteScalar());
                }
                else
                {
                    // Same lookup on FirebirdConnection with an @-prefixed parameter.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select GroupName from TTGroups where Id_Group = @Id_Group", FirebirdConnection);
                    sqlCommand.Parameters.AddWithValue("@Id_Group", myGroup_Id);
                    // Null from a missing row becomes an empty string here too.
                    retVal = System.Convert.ToString(sqlCommand.ExecuteScalar());
                }
                return retVal;
            }
            return "";
        }

        /// <summary>
        /// Resolves a room, cabinet and drawer path to one TTStorage id, creating each missing
        /// level on the way. Id_Storage on myStorage is overwritten at every level, so it ends as
        /// the id of the deepest level given, which is also the return value. For example, room "A"
        /// exists as 5, cabinet "C2" is not yet under 5, and the highest id is 17. Then "C2" is
        /// inserted as 18 with ParentId 5, drawer "D1" is inserted as 19 with ParentId 18, and 19
        /// is returned. An insert that fails is shown, sets Id_Storage to 0 and returns 0, so no
        /// level is made under a row that was not stored.
        /// </summary>
        public static long addStorage(TTStorage myStorage)
        {
            // All three names blank after trimming means there is nothing to resolve: Id_Storage
            // is set to 0 and 0 is returned without calling openDB. If only the room is blank, the
            // room step below still runs with an empty name.
            if ((myStorage.StorageRoom.ToString().Trim() == "") && (myStorage.StorageCabinet.ToString().Trim() == "") && (myStorage.StorageDrawer.ToString().Trim() == ""))
            {
                myStorage.Id_Storage = 0;
                return 0;
            }
            // When openDB returns false, Id_Storage on the argument keeps the value it had on
            // entry.
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // Rooms are matched by trimmed name and the 'Room' type, with no parent
                    // filter; rooms inserted by this method get ParentId "0".
                    MySqlConnector.MySqlCommand mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTStorage where Storage = ?Storage and StorageType = 'Room'", mySQLConnection);
                    mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageRoom.ToString().Trim());
                    if (System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) > 0)
                    {
                        mySQLCommand = new MySqlConnector.MySqlCommand("select Id_Storage from TTStorage where Storage = ?Storage and StorageType = 'Room'", mySQLConnection);
                        mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageRoom.ToString().Trim());
                        // When several Room rows share the name, ExecuteScalar gives the id from
                        // the first row returned.
                        myStorage.Id_Storage = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString());
                    }
                    else
                    { 
                        // The next id is the maximum over the whole table, so rooms, cabinets and
                        // drawers share one id sequence. On an empty table max returns DBNull,
                        // whose ToString is empty, so the first row gets id 1.
                        mySQLCommand = new MySqlConnector.MySqlCommand("select max(Id_Storage) from TTStorage", mySQLConnection);
                        if (mySQLCommand.ExecuteScalar().ToString() == "")
                        {
                            myStorage.Id_Storage = 1;
                        }
                        else
                        {
                            // The maximum query runs a second time to read the value: with a
                            // maximum of 17 the new room gets 18.
                            myStorage.Id_Storage = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) + 1;
                        }

                         mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                        string textCommand = "insert into TTStorage (Id_Storage,ParentId,Storage,StorageType)";
                        textCommand = textCommand + " values(?Id_Storage,";
                        textCommand = textCommand + "?ParentId,";
                        textCommand = textCommand + "?Storage,";
                        textCommand = textCommand + "?StorageType";
                        textCommand = textCommand + ")";

                        mySQLCommand.CommandText = textCommand;

                        mySQLCommand.Parameters.AddWithValue("?Id_Storage", myStorage.Id_Storage);
                        // A room's ParentId is bound as the text "0", the same text form in which
                        // later lookups compare parent ids.
                        mySQLCommand.Parameters.AddWithValue("?ParentId", "0");
                        mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageRoom.ToString().Trim());
                        mySQLCommand.Parameters.AddWithValue("?StorageType", "Room");
                        try
                        {
                            // After this insert Id_Storage holds the new room id and becomes the
                            // parent for the cabinet step.
                            mySQLCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"ZaltaLix : Error adding the storage place: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Resetting to 0 makes the argument and the return value agree that no
                            // id was resolved.
                            myStorage.Id_Storage = 0;
                            return 0;
                        }
                    }
                    // Runs only for a non-blank cabinet; at this point Id_Storage holds the room
                    // id, found or created.
                    if (myStorage.StorageCabinet.ToString().Trim() != "")
                    {
                        // Cabinets are matched by name under that parent only, with the parent id
                        // quoted in the SQL text and no StorageType filter, so any row with that
                        // name and parent is reused.
                        mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTStorage where Storage = ?Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", mySQLConnection);
                        mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageCabinet.ToString().Trim());
                        if (System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) > 0)
                        {
                            mySQLCommand = new MySqlConnector.MySqlCommand("select Id_Storage from TTStorage where Storage = ?Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", mySQLConnection);
                            mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageCabinet.ToString().Trim());
                            // Found: Id_Storage moves from the room id to the cabinet id.
                            myStorage.Id_Storage = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString());
                        }
                        else
                        {
                            // The parent id is saved before Id_Storage is overwritten with the new
                            // id, because the insert needs both values.
                            long parentId = myStorage.Id_Storage;
                            mySQLCommand = new MySqlConnector.MySqlCommand("select max(Id_Storage) from TTStorage", mySQLConnection);
                            if (mySQLCommand.ExecuteScalar().ToString() == "")
                            {
                                myStorage.Id_Storage = 1;
                            }
                            else
                            {
                                // Same maximum plus one rule: if the room just got 18, a new
                                // cabinet gets 19.
                                myStorage.Id_Storage = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) + 1;
                            }

                            mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                            string textCommand = "insert into TTStorage (Id_Storage,ParentId,Storage,StorageType)";
                            textCommand = textCommand + " values(?Id_Storage,";
                            textCommand = textCommand + "?ParentId,";
                            textCommand = textCommand + "?Storage,";
                            textCommand = textCommand + "?StorageType";
                            textCommand = textCommand + ")";

                            mySQLCommand.CommandText = textCommand;

                            mySQLCommand.Parameters.AddWithValue("?Id_Storage", myStorage.Id_Storage);
                            // The parent is bound as text, matching the quoted form used by the
                            // lookups.
                            mySQLCommand.Parameters.AddWithValue("?ParentId", parentId.ToString());
                            mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageCabinet.ToString().Trim());
                            mySQLCommand.Parameters.AddWithValue("?StorageType", "Cabinet");
                            try
                            {
                                mySQLCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show($"ZaltaLix : Error adding the storage place: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                myStorage.Id_Storage = 0;
                                // Returning here leaves no drawer under a cabinet that was not
                                // stored.
                                return 0;
                            }
                        }
                        // Drawers are handled only inside the cabinet step, so a drawer given
                        // without a cabinet is ignored and the room id is returned.
                        if (myStorage.StorageDrawer.ToString().Trim() != "")
                        {
                            // Id_Storage now holds the cabinet id, so the drawer is searched under
                            // the cabinet.
                            mySQLCommand = new MySqlConnector.MySqlCommand("select Count(*) from TTStorage where Storage = ?Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", mySQLConnection);
                            mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageDrawer.ToString().Trim());
                            if (System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) > 0)
                            {
                                mySQLCommand = new MySqlConnector.MySqlCommand("select Id_Storage from TTStorage where Storage = ?Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", mySQLConnection);
                                mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageDrawer.ToString().Trim());
                                myStorage.Id_Storage = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString());
                            }
                            else
                            {
                                // Keep the cabinet id as the parent before Id_Storage takes the
                                // new drawer id.
                                long parentId = myStorage.Id_Storage;
                                mySQLCommand = new MySqlConnector.MySqlCommand("select max(Id_Storage) from TTStorage", mySQLConnection);
                                if (mySQLCommand.ExecuteScalar().ToString() == "")
                                {
                                    myStorage.Id_Storage = 1;
                                }
                                else
                                {
                                    myStorage.Id_Storage = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) + 1;
                                }

                                mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                                string textCommand = "insert into TTStorage (Id_Storage,ParentId,Storage,StorageType)";
                                textCommand = textCommand + " values(?Id_Storage,";
                                textCommand = textCommand + "?ParentId,";
                                textCommand = textCommand + "?Storage,";
                                textCommand = textCommand + "?StorageType";
                                textCommand = textCommand + ")";

                                mySQLCommand.CommandText = textCommand;

                                mySQLCommand.Parameters.AddWithValue("?Id_Storage", myStorage.Id_Storage);
                                // ParentId is the cabinet id in text form.
                                mySQLCommand.Parameters.AddWithValue("?ParentId", parentId.ToString());
                                mySQLCommand.Parameters.AddWithValue("?Storage", myStorage.StorageDrawer.ToString().Trim());
                                mySQLCommand.Parameters.AddWithValue("?StorageType", "Drawer");
                                try
                                {
                                    mySQLCommand.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show($"ZaltaLix : Error adding the storage place: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    myStorage.Id_Storage = 0;
                                    // The caller sees 0 both in the return value and in
                                    // Id_Storage.
                                    return 0;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Firebird branch: the same room, cabinet and drawer walk on
                    // FirebirdConnection, with @-prefixed parameters.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTStorage where Storage = @Storage and StorageType = 'Room'", FirebirdConnection);
                    sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageRoom.ToString().Trim());
                    if (System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) > 0)
                    {
                        sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Storage from TTStorage where Storage = @Storage and StorageType = 'Room'", FirebirdConnection);
                        sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageRoom.ToString().Trim());
                        myStorage.Id_Storage = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString());
                    }
                    else
                    { 
                        // Table-wide maximum plus one; an empty table yields DBNull, printed as
                        // empty, so the first id is 1.
                        sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select max(Id_Storage) from TTStorage", FirebirdConnection);
                        if (sqlCommand.ExecuteScalar().ToString() == "")
                        {
                            myStorage.Id_Storage = 1;
                        }
                        else
                        {
                            myStorage.Id_Storage = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) + 1;
                        }

                        sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                        string textCommand = "insert into TTStorage (Id_Storage,ParentId,Storage,StorageType)";
                        textCommand = textCommand + " values(@Id_Storage,";
                        textCommand = textCommand + "@ParentId,";
                        textCommand = textCommand + "@Storage,";
                        textCommand = textCommand + "@StorageType";
                        textCommand = textCommand + ")";

                        sqlCommand.CommandText = textCommand;

                        sqlCommand.Parameters.AddWithValue("@Id_Storage", myStorage.Id_Storage);
                        // The room's parent is again the text "0".
                        sqlCommand.Parameters.AddWithValue("@ParentId", "0");
                        sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageRoom.ToString().Trim());
                        sqlCommand.Parameters.AddWithValue("@StorageType", "Room");
                        try
                        {
                            sqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"ZaltaLix : Error adding the storage place: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            myStorage.Id_Storage = 0;
                            // A failed room insert stops the walk before any cabinet or drawer is
                            // tried.
                            return 0;
                        }
                    }
                    // The cabinet step runs only for a non-blank cabinet name, under the room id
                    // now held in Id_Storage.
                    if (myStorage.StorageCabinet.ToString().Trim() != "")
                    {
                        // Match by name and quoted parent id only, with no type filter.
                        sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTStorage where Storage = @Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", FirebirdConnection);
                        sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageCabinet.ToString().Trim());
                        if (System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) > 0)
                        {
                            sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Storage from TTStorage where Storage = @Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", FirebirdConnection);
                            sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageCabinet.ToString().Trim());
                            myStorage.Id_Storage = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString());
                        }
                        else
                        {
                            // Save the room id as the parent before Id_Storage is replaced by the
                            // new cabinet id.
                            long parentId = myStorage.Id_Storage;
                            sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select max(Id_Storage) from TTStorage", FirebirdConnection);
                            if (sqlCommand.ExecuteScalar().ToString() == "")
                            {
                                myStorage.Id_Storage = 1;
                            }
                            else
                            {
                                myStorage.Id_Storage = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) + 1;
                            }

                            sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                            string textCommand = "insert into TTStorage (Id_Storage,ParentId,Storage,StorageType)";
                            textCommand = textCommand + " values(@Id_Storage,";
                            textCommand = textCommand + "@ParentId,";
                            textCommand = textCommand + "@Storage,";
                            textCommand = textCommand + "@StorageType";
                            textCommand = textCommand + ")";

                            sqlCommand.CommandText = textCommand;

                            sqlCommand.Parameters.AddWithValue("@Id_Storage", myStorage.Id_Storage);
                            // The parent id is bound as text, like the quoted parent in the
                            // lookups.
                            sqlCommand.Parameters.AddWithValue("@ParentId", parentId.ToString());
                            sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageCabinet.ToString().Trim());
                            sqlCommand.Parameters.AddWithValue("@StorageType", "Cabinet");
                            try
                            {
                                sqlCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show($"ZaltaLix : Error adding the storage place: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                myStorage.Id_Storage = 0;
                                return 0;
                            }
                        }
                        // As in the MySQL branch, a drawer is handled only when a cabinet was
                        // given.
                        if (myStorage.StorageDrawer.ToString().Trim() != "")
                        {
                            // The drawer is searched under the cabinet id now held in Id_Storage.
                            sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTStorage where Storage = @Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", FirebirdConnection);
                            sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageDrawer.ToString().Trim());
                            if (System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) > 0)
                            {
                                sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Storage from TTStorage where Storage = @Storage and ParentId = '" + myStorage.Id_Storage.ToString() + "'", FirebirdConnection);
                                sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageDrawer.ToString().Trim());
                                myStorage.Id_Storage = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString());
                            }
                            else
                            {
                                // Keep the cabinet id as the parent before the new drawer id is
                                // assigned.
                                long parentId = myStorage.Id_Storage;
                                sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select max(Id_Storage) from TTStorage", FirebirdConnection);
                                if (sqlCommand.ExecuteScalar().ToString() == "")
                                {
                                    myStorage.Id_Storage = 1;
                                }
                                else
                                {
                                    // Next shared id, for example 20 after a cabinet was created
                                    // as 19.
                                    myStorage.Id_Storage = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) + 1;
                                }

                                sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                                string textCommand = "insert into TTStorage (Id_Storage,ParentId,Storage,StorageType)";
                                textCommand = textCommand + " values(@Id_Storage,";
                                textCommand = textCommand + "@ParentId,";
                                textCommand = textCommand + "@Storage,";
                                textCommand = textCommand + "@StorageType";
                                textCommand = textCommand + ")";

                                sqlCommand.CommandText = textCommand;

                                sqlCommand.Parameters.AddWithValue("@Id_Storage", myStorage.Id_Storage);
                                sqlCommand.Parameters.AddWithValue("@ParentId", parentId.ToString());
                                sqlCommand.Parameters.AddWithValue("@Storage", myStorage.StorageDrawer.ToString().Trim());
                                sqlCommand.Parameters.AddWithValue("@StorageType", "Drawer");
                                try
                                {
                                    sqlCommand.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show($"ZaltaLix : Error adding the storage place: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    myStorage.Id_Storage = 0;
                                    // The failure leaves 0 in both the argument and the return
                                    // value.
                                    return 0;
                                }
                            }
                        }
                    }
                }
                // The deepest level resolved: the drawer id if a drawer was handled, else the
                // cabinet id, else the room id.
                return myStorage.Id_Storage;
            }
            // openDB returned false; the argument's Id_Storage is left as it was on entry.
            return 0;
        }
        /// <summary>
        /// Stores one image row under the next free Id_Image. The id is written back to myImage, so
        /// after the call the caller holds the id the row was inserted with; an insert that fails
        /// is shown and sets the id to 0. Order, EXIF data and comment are passed through unchanged.
        /// </summary>
        public static void addImage(TTImage myImage)
        {
            // When openDB returns false nothing is inserted and Id_Image keeps its value on entry,
            // since the method returns nothing.
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // Ids continue from the largest Id_Image in the table, across all items: with
                    // a maximum of 40 the new image gets 41. On an empty table max returns DBNull,
                    // which prints as empty, and the first image gets 1.
                    MySqlConnector.MySqlCommand mySQLCommand = new MySqlConnector.MySqlCommand("select max(Id_Image) from TTImages", mySQLConnection);
                    if (mySQLCommand.ExecuteScalar().ToString() == "")
                    {
                        myImage.Id_Image = 1;
                    }
                    else
                    {
                        // The maximum query runs a second time here to read the value that the
                        // check above only tested for empty.
                        myImage.Id_Image = System.Convert.ToInt64(mySQLCommand.ExecuteScalar().ToString()) + 1;
                    }


                    mySQLCommand = new MySqlConnector.MySqlCommand("", mySQLConnection);
                    string textCommand = "insert into TTImages (Id_Image,Id_Item,ImageOrder,Image,ImageExif,ImageComment)";
                    textCommand = textCommand + " values(?Id_Image,";
                    textCommand = textCommand + "?Id_Item,";
                    textCommand = textCommand + "?ImageOrder,";
                    textCommand = textCommand + "?Image,";
                    textCommand = textCommand + "?ImageExif,";
                    textCommand = textCommand + "?ImageComment";
                    textCommand = textCommand + ")";

                    mySQLCommand.CommandText = textCommand;

                    // The id is bound from myImage, so the value computed above is the one stored.
                    mySQLCommand.Parameters.AddWithValue("?Id_Image", myImage.Id_Image);
                    mySQLCommand.Parameters.AddWithValue("?Id_Item", myImage.Id_Item);
                    // Order, image data, EXIF data and comment are bound from the argument as they
                    // stand; nothing here checks or renumbers ImageOrder.
                    mySQLCommand.Parameters.AddWithValue("?ImageOrder", myImage.ImageOrder);
                    mySQLCommand.Parameters.AddWithValue("?Image", myImage.Image);
                    mySQLCommand.Parameters.AddWithValue("?ImageExif", myImage.ImageExif);
                    mySQLCommand.Parameters.AddWithValue("?ImageComment", myImage.ImageComment);

                    // Only the insert is guarded; a failing maximum query is not caught in this
                    // method.
                    try
                    {
                        mySQLCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the image: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // With no return value, the id reset to 0 is the caller's only sign that
                        // the row was not stored.
                        myImage.Id_Image = 0;
                    }
                }
                else
                {
                    // Same maximum plus one id rule on FirebirdConnection; an empty table starts
                    // at 1.
                    FirebirdSql.Data.FirebirdClient.FbCommand sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("select max(Id_Image) from TTImages", FirebirdConnection);
                    if (sqlCommand.ExecuteScalar().ToString() == "")
                    {
                        myImage.Id_Image = 1;
                    }
                    else
                    {
                        myImage.Id_Image = System.Convert.ToInt64(sqlCommand.ExecuteScalar().ToString()) + 1;
                    }


                    // The insert binds the same six columns with @-prefixed names.
                    sqlCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                    string textCommand = "insert into TTImages (Id_Image,Id_Item,ImageOrder,Image,ImageExif,ImageComment)";
                    textCommand = textCommand + " values(@Id_Image,";
                    textCommand = textCommand + "@Id_Item,";
                    textCommand = textCommand + "@ImageOrder,";
                    textCommand = textCommand + "@Image,";
                    textCommand = textCommand + "@ImageExif,";
                    textCommand = textCommand + "@ImageComment";
                    textCommand = textCommand + ")";

                    sqlCommand.CommandText = textCommand;

                    sqlCommand.Parameters.AddWithValue("@Id_Image", myImage.Id_Image);
                    sqlCommand.Parameters.AddWithValue("@Id_Item", myImage.Id_Item);
                    sqlCommand.Parameters.AddWithValue("@ImageOrder", myImage.ImageOrder);
                    sqlCommand.Parameters.AddWithValue("@Image", myImage.Image);
                    sqlCommand.Parameters.AddWithValue("@ImageExif", myImage.ImageExif);
                    sqlCommand.Parameters.AddWithValue("@ImageComment", myImage.ImageComment);

                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"ZaltaLix : Error adding the image: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // As in the MySQL branch, 0 in Id_Image marks a failed insert after the
                        // error is shown.
                        myImage.Id_Image = 0;
                    }
                }
            }

        }
    }
}
