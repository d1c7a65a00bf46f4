/*
 * Moves storage locations and items within a storage hierarchy, in either a MySQL or a Firebird
 * database depending on Pub.DataBase_Type. Each method calls openDB, does nothing unless it
 * returns true, runs one or two parameterized commands on the matching connection field and then
 * calls closeDB. Database errors are shown in a message box rather than thrown to the caller.
 * Location and item keys arrive as "kind:id" strings and are split on the colon, while item moves
 * match on a plain item number.
 */
using System;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// The storage argument must contain a colon, because the part after it is read as Temp[1].
        /// A kind of STORAGE, in any letter case, deletes that location and then sets Id_Storage to
        /// 0 on every item that pointed at it. For example, "Storage:7" removes TTStorage row 7,
        /// and items with Id_Storage 7 become 0. Any other kind treats the id as an Id_Item and
        /// detaches only that item, leaving location rows untouched.
        /// </summary>
        public static void DeleteStorageItem(string storage)
        {
            if (openDB() == true)
            {
                string SQL;
                string[] Temp = storage.ToString().Split(Convert.ToChar(":"));

                // Only the exact string "mySQL" selects MySQL, and every other value goes to the
                // Firebird branch.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCommand = new MySqlCommand("", mySQLConnection);
                    // Only the part before the colon is upper-cased and compared, and any text
                    // after a second colon is ignored.
                    if (Temp[0].ToString().ToUpper() == "STORAGE")
                    {
                        myCommand.CommandText = "DELETE FROM TTStorage WHERE Id_Storage = ?Id";
                        myCommand.Parameters.AddWithValue("?Id", Temp[1].ToString());
                        // A failed delete is shown, and the location's items keep their storage.
                        try { myCommand.ExecuteNonQuery(); }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"ZaltaLix : Error deleting the storage location: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            closeDB();
                            return;
                        }

                        // The command object is reused, so the ?Id parameter added for the delete
                        // still holds the location id here, and only ?StorageId has to be added.
                        // This reset runs only after the delete succeeded.
                        SQL = "UPDATE TTItems SET ";
                        SQL += "Id_Storage = ?StorageId";
                        SQL = SQL + " WHERE Id_Storage = ?Id";
                        myCommand.CommandText = SQL;
                        myCommand.Parameters.AddWithValue("?StorageId", 0);
                        // If the reset fails, the error is only shown. The deleted location stays
                        // deleted and closeDB still runs at the end.
                        try { myCommand.ExecuteNonQuery(); }
                        catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error resetting the storage of the items: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    }
                    else
                    {
                        // Here the id names a single item, and only its Id_Storage is set to 0.
                        SQL = "UPDATE TTItems SET ";
                        SQL += "Id_Storage = ?StorageId";
                        SQL = SQL + " WHERE Id_Item = ?Id";
                        myCommand.CommandText = SQL;
                        myCommand.Parameters.AddWithValue("?StorageId", 0);
                        myCommand.Parameters.AddWithValue("?Id", Temp[1].ToString());
                        try { myCommand.ExecuteNonQuery(); }
                        catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error resetting the storage of the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    }
                }
                else
                {
                    // Mirrors the MySQL branch, using @ placeholders for the Firebird provider.
                    FbCommand myCommand = new FbCommand("", FirebirdConnection);

                    if (Temp[0].ToString().ToUpper() == "STORAGE")
                    {
                        myCommand.CommandText = "DELETE FROM TTStorage WHERE Id_Storage = @Id";
                        myCommand.Parameters.AddWithValue("@Id", Temp[1].ToString());
                        // A failed delete closes the connection before returning early, because
                        // the closeDB call at the end of the method would otherwise be skipped.
                        try { myCommand.ExecuteNonQuery(); }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"ZaltaLix : Error deleting the storage location: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            closeDB();
                            return;
                        }

                        // This reuses the @Id parameter from the delete, so the reset applies to
                        // the same location id.
                        SQL = "UPDATE TTItems SET ";
                        SQL += "Id_Storage = @StorageId";
                        SQL = SQL + " WHERE Id_Storage = @Id";
                        myCommand.CommandText = SQL;
                        myCommand.Parameters.AddWithValue("@StorageId", 0);
                        try { myCommand.ExecuteNonQuery(); }
                        catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error resetting the storage of the items: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    }
                    else
                    {
                        SQL = "UPDATE TTItems SET ";
                        SQL += "Id_Storage = @StorageId";
                        SQL = SQL + " WHERE Id_Item = @Id";
                        myCommand.CommandText = SQL;
                        myCommand.Parameters.AddWithValue("@StorageId", 0);
                        myCommand.Parameters.AddWithValue("@Id", Temp[1].ToString());
                        try { myCommand.ExecuteNonQuery(); }
                        catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error resetting the storage of the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    }
                }

                // Reached after every path except a failed location delete, which has already
                // closed the connection itself.
                closeDB();
            }
        }
        /// <summary>
        /// Re-parents a location by writing new_parent into its ParentId, as given. From the
        /// "kind:id" string Id_Storage only the id after the colon is used, and the kind is
        /// ignored. For example, ("storage:4", "2") sets ParentId to 2 on location 4.
        /// </summary>
        public static void MoveStorage(string Id_Storage, string new_parent)
        {
            if (openDB() == true)
            {
                string SQL;
                string[] Temp = Id_Storage.Split(Convert.ToChar(":"));

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCommand = new MySqlCommand("", mySQLConnection);
                    SQL = "UPDATE TTStorage SET ";
                    SQL += "ParentId = ?Parent";
                    SQL = SQL + " WHERE Id_Storage = ?Id";
                    myCommand.CommandText = SQL;
                    // The parent is passed as a string, leaving any conversion to the column type
                    // to the provider and the database.
                    myCommand.Parameters.AddWithValue("?Parent", new_parent.ToString());
                    myCommand.Parameters.AddWithValue("?Id", Temp[1].ToString());
                    try { myCommand.ExecuteNonQuery(); }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error moving the storage location: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
                else
                {
                    // Firebird counterpart of the same update, with @ placeholders.
                    FbCommand myCommand = new FbCommand("", FirebirdConnection);
                    SQL = "UPDATE TTStorage SET ";
                    SQL += "ParentId = @Parent";
                    SQL = SQL + " WHERE Id_Storage = @Id";
                    myCommand.CommandText = SQL;
                    myCommand.Parameters.AddWithValue("@Parent", new_parent.ToString());
                    myCommand.Parameters.AddWithValue("@Id", Temp[1].ToString());
                    try { myCommand.ExecuteNonQuery(); }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error moving the storage location: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }

                closeDB();
            }
        }
        /// <summary>
        /// Unlike DeleteStorageItem, the item is matched by its INumber column and not split. Every
        /// TTItems row with that INumber gets Id_Storage set to new_id_storage.
        /// </summary>
        public static void MoveStorageItem(string INumber, string new_id_storage)
        {
            if (openDB() == true)
            {
                string SQL;

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCommand = new MySqlCommand("", mySQLConnection);
                    SQL = "UPDATE TTItems SET ";
                    SQL += "Id_Storage = ?Storage";
                    SQL = SQL + " WHERE INumber = ?INumber";
                    myCommand.CommandText = SQL;
                    myCommand.Parameters.AddWithValue("?Storage", new_id_storage.ToString());
                    myCommand.Parameters.AddWithValue("?INumber", INumber.ToString());
                    try { myCommand.ExecuteNonQuery(); }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error moving the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
                else
                {
                    // Firebird counterpart of the MySQL update above, with @ placeholders.
                    FbCommand myCommand = new FbCommand("", FirebirdConnection);
                    SQL = "UPDATE TTItems SET ";
                    SQL += "Id_Storage = @Storage";
                    SQL = SQL + " WHERE INumber = @INumber";
                    myCommand.CommandText = SQL;
                    myCommand.Parameters.AddWithValue("@Storage", new_id_storage.ToString());
                    myCommand.Parameters.AddWithValue("@INumber", INumber.ToString());
                    try { myCommand.ExecuteNonQuery(); }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error moving the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }

                // Runs whether the update succeeded or its error was shown.
                closeDB();
            }
        }
    }
}
