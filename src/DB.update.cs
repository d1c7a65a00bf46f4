/*
 * Reads where a storage location sits in a room, cabinet and drawer hierarchy, and writes edited
 * item, bibliography-link, mineral and fossil records back to the database. Each method first
 * calls openDB and does nothing more if it returns false. It then picks a MySQL or a Firebird path
 * by comparing the text of Pub.DataBase_Type with "mySQL", and runs its command on the shared
 * connection for that path. The two paths of a method run the same SQL and differ only in the
 * parameter prefix (? or @) and in the client library's command and reader types. ReadStorage
 * fills fields of the object it is given. An exception raised while an update statement executes
 * is caught and shown in a message box rather than passed to the caller.
 */
namespace DaltaBex
{
    using FirebirdSql.Data.FirebirdClient;
    using MySqlConnector;
    using System;
    using System.Windows.Forms;


    /// <summary>
    /// This class will route the MySQL call to the appropiate operation based on the database type
    /// </summary>
    public partial class DB
    {
        #region DB specific Queries
        /// <summary>
        /// Fills StorageRoom, StorageCabinet and StorageDrawer of myStorage, starting from the row
        /// whose Id_Storage matches and following ParentId upward at most twice, so at most three
        /// levels are read. Each row read writes its Storage text into the field named by its
        /// Storagetype. A row with any other Storagetype sets no field, but its ParentId is still
        /// followed. From the input object only Id_Storage is read.
        /// </summary>
        public static void ReadStorage(TTStorage myStorage)
        {
            // The three names are cleared before anything else, so a level the walk does not
            // reach, or a lookup that finds no row, leaves an empty string rather than a value
            // from an earlier use of the object.
            myStorage.StorageRoom = "";
            myStorage.StorageCabinet = "";
            myStorage.StorageDrawer = "";
            // Holds the ParentId of the last row read. It stays empty when the first query returns
            // no row, and that stops the walk at the checks below.
            string tmpstorageID = "";
            // If the connection cannot be opened, the method returns at once and the three names
            // stay empty, since they were cleared above.
            if (openDB() == true)
            {
                // Any DataBase_Type whose text is not exactly mySQL takes the Firebird branch.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // One command serves all three lookups. Between lookups only the value of its
                    // single parameter changes.
                    MySqlCommand mySQLCmd = new MySqlCommand("", mySQLConnection);
                    mySQLCmd.CommandText = "SELECT * FROM TTStorage where TTStorage.Id_Storage = ?Id_Storage";
                    // The id is bound as its string form, the same form the ParentId values read
                    // below have when they are fed back into this parameter.
                    mySQLCmd.Parameters.AddWithValue("?Id_Storage", myStorage.Id_Storage.ToString());
                    MySqlDataReader mySQLReader = mySQLCmd.ExecuteReader();
                    // If several rows matched, each would be applied in turn, and the ParentId of
                    // the last one would be the one followed.
                    while (mySQLReader.Read())
                    {
                        // The three checks are exact, case-sensitive comparisons, so a Storagetype
                        // of room in lower case sets nothing. A row sets at most one field, and a
                        // later level overwrites a field an earlier level set if it has the same
                        // Storagetype.
                        if (mySQLReader["Storagetype"].ToString() == "Room")
                            myStorage.StorageRoom = mySQLReader["Storage"].ToString();
                        if (mySQLReader["Storagetype"].ToString() == "Cabinet")
                            myStorage.StorageCabinet = mySQLReader["Storage"].ToString();
                        if (mySQLReader["Storagetype"].ToString() == "Drawer")
                            myStorage.StorageDrawer = mySQLReader["Storage"].ToString();

                        // Worked trace: a drawer row with Id_Storage 12 and ParentId 7 sets
                        // StorageDrawer and leaves tmpstorageID as "7". The second lookup reads
                        // cabinet 7 with ParentId 3, and the third reads room 3 with ParentId 0,
                        // after which all three names are set. A database NULL here converts to an
                        // empty string and stops the walk just as 0 does.
                        tmpstorageID = mySQLReader["ParentId"].ToString();
                    }
                    // Both "0" and an empty string mean there is no parent to follow.
                    if ((tmpstorageID != "0") && (tmpstorageID != ""))
                    {
                        // The open reader is closed before the same command runs again, because
                        // the connection cannot serve a new reader while the previous one is still
                        // open.
                        mySQLReader.Close();
                        // The existing parameter gets a new value instead of a second parameter
                        // being added, so the command still has exactly one ?Id_Storage.
                        mySQLCmd.Parameters["?Id_Storage"].Value = tmpstorageID;
                        // Runs the same SELECT for the parent's id, and its rows pass through the
                        // same three checks.
                        mySQLReader = mySQLCmd.ExecuteReader();
                        while (mySQLReader.Read())
                        {
                            if (mySQLReader["Storagetype"].ToString() == "Room")
                                myStorage.StorageRoom = mySQLReader["Storage"].ToString();
                            if (mySQLReader["Storagetype"].ToString() == "Cabinet")
                                myStorage.StorageCabinet = mySQLReader["Storage"].ToString();
                            if (mySQLReader["Storagetype"].ToString() == "Drawer")
                                myStorage.StorageDrawer = mySQLReader["Storage"].ToString();


                            // Replaced by the parent's own ParentId, which the next check tests.
                            tmpstorageID = mySQLReader["ParentId"].ToString();
                        }
                    }
                    // This check sees the ParentId from the second lookup. If the second block was
                    // skipped, it sees the same 0 or empty value that skipped it, so it is skipped
                    // too. A fourth ancestor is never read: if the third row still has a parent,
                    // its ParentId is stored and then left unused.
                    if ((tmpstorageID != "0") && (tmpstorageID != ""))
                    {
                        mySQLReader.Close();
                        // Moves the command to the grandparent's id for the third and final
                        // lookup.
                        mySQLCmd.Parameters["?Id_Storage"].Value = tmpstorageID;
                        mySQLReader = mySQLCmd.ExecuteReader();
                        while (mySQLReader.Read())
                        {
                            if (mySQLReader["Storagetype"].ToString() == "Room")
                                myStorage.StorageRoom = mySQLReader["Storage"].ToString();
                            if (mySQLReader["Storagetype"].ToString() == "Cabinet")
                                myStorage.StorageCabinet = mySQLReader["Storage"].ToString();
                            if (mySQLReader["Storagetype"].ToString() == "Drawer")
                                myStorage.StorageDrawer = mySQLReader["Storage"].ToString();


                            tmpstorageID = mySQLReader["ParentId"].ToString();
                        }
                    }
                    // Closes whichever reader is current, whether from the first, second or third
                    // lookup, since each earlier reader was closed just before its replacement was
                    // opened.
                    mySQLReader.Close();
                }
                else
                {
                    // Firebird version of the same three-level walk. It uses @Id_Storage and the
                    // Firebird client's command and reader types.
                    FbCommand DBCmd = new FbCommand("", FirebirdConnection);
                    DBCmd.CommandText = "SELECT * FROM TTStorage where TTStorage.Id_Storage = @Id_Storage";
                    // As in the MySQL branch, the starting id is bound as its string form.
                    DBCmd.Parameters.AddWithValue("@Id_Storage", myStorage.Id_Storage.ToString());
                    FbDataReader DBReader = DBCmd.ExecuteReader();
                    while (DBReader.Read())
                    {

                        // The same exact-text tests decide which of the three fields each Firebird
                        // row fills.
                        if (DBReader["Storagetype"].ToString() == "Room")
                            myStorage.StorageRoom = DBReader["Storage"].ToString();
                        if (DBReader["Storagetype"].ToString() == "Cabinet")
                            myStorage.StorageCabinet = DBReader["Storage"].ToString();
                        if (DBReader["Storagetype"].ToString() == "Drawer")
                            myStorage.StorageDrawer = DBReader["Storage"].ToString();


                        // The ParentId of the last row read decides whether a second lookup
                        // happens. A NULL or 0 ends the walk here.
                        tmpstorageID = DBReader["ParentId"].ToString();
                    }
                    if ((tmpstorageID != "0") && (tmpstorageID != ""))
                    {
                        // The Firebird reader is also closed before the command is executed again
                        // with the parent's id.
                        DBReader.Close();
                        // Reuses the command's one parameter, now set to the parent's id.
                        DBCmd.Parameters["@Id_Storage"].Value = tmpstorageID;
                        DBReader = DBCmd.ExecuteReader();
                        while (DBReader.Read())
                        {

                            if (DBReader["Storagetype"].ToString() == "Room")
                                myStorage.StorageRoom = DBReader["Storage"].ToString();
                            if (DBReader["Storagetype"].ToString() == "Cabinet")
                                myStorage.StorageCabinet = DBReader["Storage"].ToString();
                            if (DBReader["Storagetype"].ToString() == "Drawer")
                                myStorage.StorageDrawer = DBReader["Storage"].ToString();


                            tmpstorageID = DBReader["ParentId"].ToString();
                        }
                    }
                    // Third level for Firebird. It is reached only when the second lookup produced
                    // a non-zero, non-empty ParentId.
                    if ((tmpstorageID != "0") && (tmpstorageID != ""))
                    {
                        DBReader.Close();
                        DBCmd.Parameters["@Id_Storage"].Value = tmpstorageID;
                        // Reads the grandparent row; any ParentId it carries is not followed.
                        DBReader = DBCmd.ExecuteReader();
                        while (DBReader.Read())
                        {

                            if (DBReader["Storagetype"].ToString() == "Room")
                                myStorage.StorageRoom = DBReader["Storage"].ToString();
                            if (DBReader["Storagetype"].ToString() == "Cabinet")
                                myStorage.StorageCabinet = DBReader["Storage"].ToString();
                            if (DBReader["Storagetype"].ToString() == "Drawer")
                                myStorage.StorageDrawer = DBReader["Storage"].ToString();


                            tmpstorageID = DBReader["ParentId"].ToString();
                        }
                    }
                    // Closes the last reader opened in this branch before the connection is
                    // released.
                    DBReader.Close();
                }
                // Reached only when openDB succeeded, and only after all readers of the chosen
                // branch are closed.
                closeDB();
            }
        }
        #endregion

        #region Update Queries
        /// <summary>
        /// Writes every listed column of the TTItems row whose Id_Item matches myItem in one UPDATE
        /// statement. All columns in the SET list are overwritten, so a field left at its default
        /// on myItem replaces whatever the row held. INumber_Upper is derived from INumber and
        /// IModifDate from the clock rather than taken from myItem. A missing row is not created.
        /// </summary>
        public static void UpdateItem(TTItem myItem)
        {
            // Update QUERY
            if (openDB() == true)
            {
                String myCommandLine;

                // The same text comparison as in ReadStorage picks the branch. Any other value
                // writes through the Firebird connection.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // Each SET fragment below ends with a comma except the last, which ends with a
                    // space so that WHERE stays separate. Adding a column means adding both a
                    // fragment here and a parameter with the same name below.
                    MySqlCommand mySQLCmd = new MySqlCommand("", mySQLConnection);
                    myCommandLine = "UPDATE TTItems SET ";
                    myCommandLine = myCommandLine + "INumber = ?INumber,";
                    myCommandLine = myCommandLine + "INumber_Upper = ?INumber_Upper,";
                    myCommandLine = myCommandLine + "IOldNumber = ?IOldNumber,";
                    myCommandLine = myCommandLine + "IType = ?IType,";
                    myCommandLine = myCommandLine + "IName = ?IName,";
                    myCommandLine = myCommandLine + "Id_Site = ?Id_Site,";
                    myCommandLine = myCommandLine + "Id_Storage = ?Id_Storage,";
                    myCommandLine = myCommandLine + "ICreatedDate = ?ICreatedDate,";
                    myCommandLine = myCommandLine + "IModifDate = ?IModifDate,";
                    myCommandLine = myCommandLine + "IEnterer = ?IEnterer,";
                    myCommandLine = myCommandLine + "IDescription = ?IDescription,";
                    myCommandLine = myCommandLine + "IDimensions = ?IDimensions,";
                    myCommandLine = myCommandLine + "IWeight = ?IWeight,";
                    myCommandLine = myCommandLine + "ISite = ?ISite,";
                    myCommandLine = myCommandLine + "IFound = ?IFound,";
                    myCommandLine = myCommandLine + "IBought = ?IBought,";
                    myCommandLine = myCommandLine + "ITraded = ?ITraded,";
                    myCommandLine = myCommandLine + "IGift = ?IGift,";
                    myCommandLine = myCommandLine + "IForSale = ?IForSale,";
                    myCommandLine = myCommandLine + "IForTrade = ?IForTrade,";
                    myCommandLine = myCommandLine + "IPrice = ?IPrice,";
                    myCommandLine = myCommandLine + "IAcquisitionDate = ?IAcquisitionDate,";
                    myCommandLine = myCommandLine + "ISalePrice = ?ISalePrice,";
                    myCommandLine = myCommandLine + "IComments = ?IComments,";
                    myCommandLine = myCommandLine + "INbrOfItems = ?INbrOfItems,";
                    myCommandLine = myCommandLine + "IRating = ?IRating,";
                    myCommandLine = myCommandLine + "IProtections = ?IProtections,";
                    myCommandLine = myCommandLine + "IGPS = ?IGPS,";
                    myCommandLine = myCommandLine + "IOtherCoordinates = ?IOtherCoordinates, ";
                    myCommandLine = myCommandLine + "IReferences = ?IReferences, ";
                    myCommandLine = myCommandLine + "IReferencesRTF = ?IReferencesRTF ";
                    // Id_Item is the only condition. It is not in the SET list, so this method
                    // never changes an item's id.
                    myCommandLine = myCommandLine + "WHERE Id_Item = ?Id_Item";
                    mySQLCmd.CommandText = myCommandLine;
                    // Parameters are bound by name, so their order here does not have to follow
                    // the order of the SET list.
                    mySQLCmd.Parameters.AddWithValue("?INumber", myItem.INumber);
                    // The upper-case copy is recomputed on each save, so it always follows the
                    // current INumber; for example, ab-12 is stored as AB-12. ToUpper uses the
                    // current culture. This call runs before the try block, so a null INumber
                    // throws to the caller instead of being shown in the message box.
                    mySQLCmd.Parameters.AddWithValue("?INumber_Upper", myItem.INumber.ToUpper());
                    mySQLCmd.Parameters.AddWithValue("?IOldNumber", myItem.IOldNumber);
                    mySQLCmd.Parameters.AddWithValue("?IType", myItem.IType);
                    mySQLCmd.Parameters.AddWithValue("?IName", myItem.IName);
                    mySQLCmd.Parameters.AddWithValue("?Id_Site", myItem.Id_Site);
                    mySQLCmd.Parameters.AddWithValue("?Id_Storage", myItem.Id_Storage);
                    // The creation date is written back unchanged from the object.
                    mySQLCmd.Parameters.AddWithValue("?ICreatedDate", myItem.ICreatedDate);
                    // The modification date comes from the local clock at the moment of saving,
                    // not from any value on myItem.
                    mySQLCmd.Parameters.AddWithValue("?IModifDate", DateTime.Now);
                    mySQLCmd.Parameters.AddWithValue("?IEnterer", myItem.IEnterer);
                    mySQLCmd.Parameters.AddWithValue("?IDescription", myItem.IDescription);
                    mySQLCmd.Parameters.AddWithValue("?IDimensions", myItem.IDimensions);
                    mySQLCmd.Parameters.AddWithValue("?IWeight", myItem.IWeight);
                    mySQLCmd.Parameters.AddWithValue("?ISite", myItem.ISite);
                    mySQLCmd.Parameters.AddWithValue("?IFound", myItem.IFound);
                    mySQLCmd.Parameters.AddWithValue("?IBought", myItem.IBought);
                    mySQLCmd.Parameters.AddWithValue("?ITraded", myItem.ITraded);
                    mySQLCmd.Parameters.AddWithValue("?IGift", myItem.IGift);
                    mySQLCmd.Parameters.AddWithValue("?IForSale", myItem.IForSale);
                    mySQLCmd.Parameters.AddWithValue("?IForTrade", myItem.IForTrade);
                    mySQLCmd.Parameters.AddWithValue("?IPrice", myItem.IPrice);
                    mySQLCmd.Parameters.AddWithValue("?IAcquisitionDate", myItem.IAcquisitionDate);
                    mySQLCmd.Parameters.AddWithValue("?ISalePrice", myItem.ISalePrice);
                    mySQLCmd.Parameters.AddWithValue("?IComments", myItem.IComments);
                    mySQLCmd.Parameters.AddWithValue("?INbrOfItems", myItem.INbrOfItems);
                    mySQLCmd.Parameters.AddWithValue("?IRating", myItem.IRating);
                    mySQLCmd.Parameters.AddWithValue("?IProtections", myItem.IProtections);
                    mySQLCmd.Parameters.AddWithValue("?IGPS", myItem.IGPS);
                    mySQLCmd.Parameters.AddWithValue("?IOtherCoordinates", myItem.IOtherCoordinates);
                    mySQLCmd.Parameters.AddWithValue("?IReferences", myItem.IReferences);
                    mySQLCmd.Parameters.AddWithValue("?IReferencesRTF", myItem.IReferencesRTF);
                    // The key is bound as its string form, as in the other methods here.
                    mySQLCmd.Parameters.AddWithValue("?Id_Item", myItem.Id_Item.ToString());

                    // An error from the statement is shown to the user, and the method returns
                    // normally either way.
                    try
                    {
                        mySQLCmd.ExecuteNonQuery();
                        // The flag is cleared only after the statement returns without an
                        // exception. If the update throws, the error is shown below and the flag
                        // stays set. The flag is also cleared when no row has this Id_Item,
                        // because ExecuteNonQuery does not fail in that case.
                        myItem.IIsChanged = false;
                    }
                    catch (Exception ex)
                    {
                        // MessageBox.Show is modal, so the method returns only after the user
                        // dismisses the dialog.
                        MessageBox.Show($"ZaltaLix : Error updating the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Firebird branch. It has the same SET list and the same values, with
                    // @-prefixed parameter names.
                    FbCommand DBCmd = new FbCommand("", FirebirdConnection);

                    myCommandLine = "UPDATE TTItems SET ";
                    myCommandLine = myCommandLine + "INumber = @INumber,";
                    myCommandLine = myCommandLine + "INumber_Upper = @INumber_Upper,";
                    myCommandLine = myCommandLine + "IOldNumber = @IOldNumber,";
                    myCommandLine = myCommandLine + "IType = @IType,";
                    myCommandLine = myCommandLine + "IName = @IName,";
                    myCommandLine = myCommandLine + "Id_Site = @Id_Site,";
                    myCommandLine = myCommandLine + "Id_Storage = @Id_Storage,";
                    myCommandLine = myCommandLine + "ICreatedDate = @ICreatedDate,";
                    myCommandLine = myCommandLine + "IModifDate = @IModifDate,";
                    myCommandLine = myCommandLine + "IEnterer = @IEnterer,";
                    myCommandLine = myCommandLine + "IDescription = @IDescription,";
                    myCommandLine = myCommandLine + "IDimensions = @IDimensions,";
                    myCommandLine = myCommandLine + "IWeight = @IWeight,";
                    myCommandLine = myCommandLine + "ISite = @ISite,";
                    myCommandLine = myCommandLine + "IFound = @IFound,";
                    myCommandLine = myCommandLine + "IBought = @IBought,";
                    myCommandLine = myCommandLine + "ITraded = @ITraded,";
                    myCommandLine = myCommandLine + "IGift = @IGift,";
                    myCommandLine = myCommandLine + "IForSale = @IForSale,";
                    myCommandLine = myCommandLine + "IForTrade = @IForTrade,";
                    myCommandLine = myCommandLine + "IPrice = @IPrice,";
                    myCommandLine = myCommandLine + "IAcquisitionDate = @IAcquisitionDate,";
                    myCommandLine = myCommandLine + "ISalePrice = @ISalePrice,";
                    myCommandLine = myCommandLine + "IComments = @IComments,";
                    myCommandLine = myCommandLine + "INbrOfItems = @INbrOfItems,";
                    myCommandLine = myCommandLine + "IRating = @IRating,";
                    myCommandLine = myCommandLine + "IProtections = @IProtections,";
                    myCommandLine = myCommandLine + "IGPS = @IGPS,";
                    myCommandLine = myCommandLine + "IOtherCoordinates = @IOtherCoordinates,";
                    myCommandLine = myCommandLine + "IReferences = @IReferences,";
                    myCommandLine = myCommandLine + "IReferencesRTF = @IReferencesRTF ";
                    // The WHERE clause again matches on Id_Item alone.
                    myCommandLine = myCommandLine + "WHERE Id_Item = @Id_Item";
                    DBCmd.CommandText = myCommandLine;
                    DBCmd.Parameters.AddWithValue("@INumber", myItem.INumber);
                    // The upper-case number is derived the same way as in the MySQL branch, and it
                    // is likewise computed before the try block.
                    DBCmd.Parameters.AddWithValue("@INumber_Upper", myItem.INumber.ToUpper());
                    DBCmd.Parameters.AddWithValue("@IOldNumber", myItem.IOldNumber);
                    DBCmd.Parameters.AddWithValue("@IType", myItem.IType);
                    DBCmd.Parameters.AddWithValue("@IName", myItem.IName);
                    DBCmd.Parameters.AddWithValue("@Id_Site", myItem.Id_Site);
                    DBCmd.Parameters.AddWithValue("@Id_Storage", myItem.Id_Storage);
                    DBCmd.Parameters.AddWithValue("@ICreatedDate", myItem.ICreatedDate);
                    // Local clock time at the moment of saving, matching the MySQL branch.
                    DBCmd.Parameters.AddWithValue("@IModifDate", DateTime.Now);
                    DBCmd.Parameters.AddWithValue("@IEnterer", myItem.IEnterer);
                    DBCmd.Parameters.AddWithValue("@IDescription", myItem.IDescription);
                    DBCmd.Parameters.AddWithValue("@IDimensions", myItem.IDimensions);
                    DBCmd.Parameters.AddWithValue("@IWeight", myItem.IWeight);
                    DBCmd.Parameters.AddWithValue("@ISite", myItem.ISite);
                    DBCmd.Parameters.AddWithValue("@IFound", myItem.IFound);
                    DBCmd.Parameters.AddWithValue("@IBought", myItem.IBought);
                    DBCmd.Parameters.AddWithValue("@ITraded", myItem.ITraded);
                    DBCmd.Parameters.AddWithValue("@IGift", myItem.IGift);
                    DBCmd.Parameters.AddWithValue("@IForSale", myItem.IForSale);
                    DBCmd.Parameters.AddWithValue("@IForTrade", myItem.IForTrade);
                    DBCmd.Parameters.AddWithValue("@IPrice", myItem.IPrice);
                    DBCmd.Parameters.AddWithValue("@IAcquisitionDate", myItem.IAcquisitionDate);
                    DBCmd.Parameters.AddWithValue("@ISalePrice", myItem.ISalePrice);
                    DBCmd.Parameters.AddWithValue("@IComments", myItem.IComments);
                    DBCmd.Parameters.AddWithValue("@INbrOfItems", myItem.INbrOfItems);
                    DBCmd.Parameters.AddWithValue("@IRating", myItem.IRating);
                    DBCmd.Parameters.AddWithValue("@IProtections", myItem.IProtections);
                    DBCmd.Parameters.AddWithValue("@IGPS", myItem.IGPS);
                    DBCmd.Parameters.AddWithValue("@IOtherCoordinates", myItem.IOtherCoordinates);
                    DBCmd.Parameters.AddWithValue("@IReferences", myItem.IReferences);
                    DBCmd.Parameters.AddWithValue("@IReferencesRTF", myItem.IReferencesRTF);
                    // The key is bound as a string, as in the MySQL branch.
                    DBCmd.Parameters.AddWithValue("@Id_Item", myItem.Id_Item.ToString());

                    try
                    {
                        DBCmd.ExecuteNonQuery();
                        myItem.IIsChanged = false;
                    }
                    catch (Exception ex)
                    {
                        // Same modal error dialog as in the MySQL branch. No exception from the
                        // statement leaves the method.
                        MessageBox.Show($"ZaltaLix : Error updating the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
            }
        }
        /// <summary>
        /// Changes only the Biblio_Info text of the link row identified by the pair Id_Item and
        /// Id_Bibliography, and changes neither id. If no row has that pair, the statement changes
        /// nothing and no message appears, because a zero row count is not an error.
        /// </summary>
        public static void UpdateBiblioItem(TTBiblio_Item myBiblioItem)
        {

            if (openDB() == true)
            {
                String myCommandLine;

                // Branch choice as in the other methods. Only the text mySQL selects the MySQL
                // command.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlCommand mySQLCmd = new MySqlCommand("", mySQLConnection);

                    myCommandLine = "UPDATE TTBiblio_Item SET ";
                    myCommandLine = myCommandLine + "Biblio_Info = ?Biblio_Info ";
                    // Both ids must match, so a row with the same item but a different
                    // bibliography id is left unchanged.
                    myCommandLine = myCommandLine + "WHERE Id_Item = ?Id_Item and Id_Bibliography = ?Id_Bibliography";
                    mySQLCmd.CommandText = myCommandLine;
                    mySQLCmd.Parameters.AddWithValue("?Biblio_Info", myBiblioItem.Biblio_Info);
                    mySQLCmd.Parameters.AddWithValue("?Id_Item", myBiblioItem.Id_Item.ToString());
                    // Both key values are bound as their string forms.
                    mySQLCmd.Parameters.AddWithValue("?Id_Bibliography", myBiblioItem.Id_Bibliography.ToString());
                    // An error from the statement is shown to the user.
                    try
                    {
                        mySQLCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The error text is shown in a modal dialog, and the method then returns
                        // normally.
                        MessageBox.Show($"ZaltaLix : Error updating the bibliography link: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Firebird branch running the same single-column update.
                    FbCommand DBCmd = new FbCommand("", FirebirdConnection);

                    myCommandLine = "UPDATE TTBiblio_Item SET ";
                    myCommandLine = myCommandLine + "Biblio_Info = @Biblio_Info ";
                    // The same two-id condition as in the MySQL branch.
                    myCommandLine = myCommandLine + "WHERE Id_Item = @Id_Item and Id_Bibliography = @Id_Bibliography";
                    DBCmd.CommandText = myCommandLine;
                    DBCmd.Parameters.AddWithValue("@biblio_Info", myBiblioItem.Biblio_Info);
                    DBCmd.Parameters.AddWithValue("@Id_Item", myBiblioItem.Id_Item.ToString());
                    // The second key, like the first, is bound as a string.
                    DBCmd.Parameters.AddWithValue("@Id_Bibliography", myBiblioItem.Id_Bibliography.ToString());
                    try
                    {
                        DBCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Same dialog as in the MySQL branch, followed by a normal return.
                        MessageBox.Show($"ZaltaLix : Error updating the bibliography link: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
            }
        }
        /// <summary>
        /// Overwrites the descriptive columns of the TTMineral row whose Id_Mineral matches, taking
        /// every value from myMineral as it stands. Unlike UpdateItem, it derives no value and
        /// resets no flag on the object. A missing row is not reported.
        /// </summary>
        public static void UpdateMineral(TTMineral myMineral)
        {
            // Update QUERY
            if (openDB() == true)
            {
                string myCommandLine;

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand mySQLCmd = new MySqlCommand("", mySQLConnection);
                    // The last SET entry has no trailing comma, and the WHERE fragment starts with
                    // its own space. The double space this produces does not affect the statement.
                    myCommandLine = "UPDATE TTMineral SET ";
                    myCommandLine = myCommandLine + "MName = ?MName, ";
                    myCommandLine = myCommandLine + "MFormula = ?MFormula, ";
                    myCommandLine = myCommandLine + "MCrystal = ?MCrystal, ";
                    myCommandLine = myCommandLine + "MDana = ?MDana, ";
                    myCommandLine = myCommandLine + "MStrunz = ?MStrunz, ";
                    myCommandLine = myCommandLine + "MColor = ?MColor, ";
                    myCommandLine = myCommandLine + "MCleavage = ?MCleavage, ";
                    myCommandLine = myCommandLine + "MHardness = ?MHardness, ";
                    myCommandLine = myCommandLine + "MDensity = ?MDensity, ";
                    myCommandLine = myCommandLine + "MLustre = ?Mlustre, ";
                    myCommandLine = myCommandLine + "MStreak = ?MStreak, ";
                    myCommandLine = myCommandLine + "MFracture = ?MFracture, ";
                    myCommandLine = myCommandLine + "MIMA_Status = ?MIMA_Status, ";
                    myCommandLine = myCommandLine + "MURL = ?MURL, ";
                    myCommandLine = myCommandLine + "MTransparency = ?MTransparency, ";
                    myCommandLine = myCommandLine + "MFluorescence = ?MFluorescence, ";
                    myCommandLine = myCommandLine + "MCarat = ?MCarat, ";
                    myCommandLine = myCommandLine + "MAccompMinerals = ?MAccompMinerals ";
                    // Id_Mineral is the only condition, and it is not itself among the updated
                    // columns.
                    myCommandLine = myCommandLine + " WHERE Id_Mineral = ?Id_Mineral";
                    mySQLCmd.CommandText = myCommandLine;
                    // Bound by name, so this order need not match the SET list above.
                    mySQLCmd.Parameters.AddWithValue("?MName", myMineral.MName);
                    mySQLCmd.Parameters.AddWithValue("?MFormula", myMineral.MFormula);
                    mySQLCmd.Parameters.AddWithValue("?MCrystal", myMineral.MCrystal);
                    mySQLCmd.Parameters.AddWithValue("?MDana", myMineral.MDana);
                    mySQLCmd.Parameters.AddWithValue("?MStrunz", myMineral.MStrunz);
                    mySQLCmd.Parameters.AddWithValue("?MColor", myMineral.MColor);
                    mySQLCmd.Parameters.AddWithValue("?MCleavage", myMineral.MCleavage);
                    mySQLCmd.Parameters.AddWithValue("?MHardness", myMineral.MHardness);
                    mySQLCmd.Parameters.AddWithValue("?MDensity", myMineral.MDensity);
                    mySQLCmd.Parameters.AddWithValue("?MLustre", myMineral.MLustre);
                    mySQLCmd.Parameters.AddWithValue("?MStreak", myMineral.MStreak);
                    mySQLCmd.Parameters.AddWithValue("?MFracture", myMineral.MFracture);
                    mySQLCmd.Parameters.AddWithValue("?MIMA_Status", myMineral.MIMA_Status);
                    mySQLCmd.Parameters.AddWithValue("?MURL", myMineral.MURL);
                    mySQLCmd.Parameters.AddWithValue("?MTransparency", myMineral.MTransparency);
                    mySQLCmd.Parameters.AddWithValue("?MFluorescence", myMineral.MFluorescence);
                    mySQLCmd.Parameters.AddWithValue("?MCarat", myMineral.MCarat);
                    mySQLCmd.Parameters.AddWithValue("?MAccompMinerals", myMineral.MAccompMinerals);
                    // The key is bound as its string form.
                    mySQLCmd.Parameters.AddWithValue("?Id_Mineral", myMineral.Id_Mineral.ToString());
                    // An error from the statement is shown to the user.
                    try
                    {
                        mySQLCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // A failure is shown in a modal dialog, and the method returns normally
                        // afterwards.
                        MessageBox.Show($"ZaltaLix : Error updating the mineral: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Firebird branch with the same column list, using @-prefixed names.
                    FbCommand DBCmd = new FbCommand("", FirebirdConnection);

                    myCommandLine = "UPDATE TTMineral SET ";
                    myCommandLine = myCommandLine + "MName = @MName, ";
                    myCommandLine = myCommandLine + "MFormula = @MFormula, ";
                    myCommandLine = myCommandLine + "MCrystal = @MCrystal, ";
                    myCommandLine = myCommandLine + "MDana = @MDana, ";
                    myCommandLine = myCommandLine + "MStrunz = @MStrunz, ";
                    myCommandLine = myCommandLine + "MColor = @MColor, ";
                    myCommandLine = myCommandLine + "MCleavage = @MCleavage, ";
                    myCommandLine = myCommandLine + "MHardness = @MHardness, ";
                    myCommandLine = myCommandLine + "MDensity = @MDensity, ";
                    myCommandLine = myCommandLine + "MLustre = @Mlustre, ";
                    myCommandLine = myCommandLine + "MStreak = @MStreak, ";
                    myCommandLine = myCommandLine + "MFracture = @MFracture, ";
                    myCommandLine = myCommandLine + "MIMA_Status = @MIMA_Status, ";
                    myCommandLine = myCommandLine + "MURL = @MURL, ";
                    myCommandLine = myCommandLine + "MTransparency = @MTransparency, ";
                    myCommandLine = myCommandLine + "MFluorescence = @MFluorescence, ";
                    myCommandLine = myCommandLine + "MCarat = @MCarat, ";
                    myCommandLine = myCommandLine + "MAccompMinerals = @MAccompMinerals ";
                    // Same single-key condition as in the MySQL branch.
                    myCommandLine = myCommandLine + " WHERE Id_Mineral = @Id_Mineral";
                    DBCmd.CommandText = myCommandLine;
                    DBCmd.Parameters.AddWithValue("@MName", myMineral.MName);
                    DBCmd.Parameters.AddWithValue("@MFormula", myMineral.MFormula);
                    DBCmd.Parameters.AddWithValue("@MCrystal", myMineral.MCrystal);
                    DBCmd.Parameters.AddWithValue("@MDana", myMineral.MDana);
                    DBCmd.Parameters.AddWithValue("@MStrunz", myMineral.MStrunz);
                    DBCmd.Parameters.AddWithValue("@MColor", myMineral.MColor);
                    DBCmd.Parameters.AddWithValue("@MCleavage", myMineral.MCleavage);
                    DBCmd.Parameters.AddWithValue("@MHardness", myMineral.MHardness);
                    DBCmd.Parameters.AddWithValue("@MDensity", myMineral.MDensity);
                    DBCmd.Parameters.AddWithValue("@MLustre", myMineral.MLustre);
                    DBCmd.Parameters.AddWithValue("@MStreak", myMineral.MStreak);
                    DBCmd.Parameters.AddWithValue("@MFracture", myMineral.MFracture);
                    DBCmd.Parameters.AddWithValue("@MIMA_Status", myMineral.MIMA_Status);
                    DBCmd.Parameters.AddWithValue("@MURL", myMineral.MURL);
                    DBCmd.Parameters.AddWithValue("@MTransparency", myMineral.MTransparency);
                    DBCmd.Parameters.AddWithValue("@MFluorescence", myMineral.MFluorescence);
                    DBCmd.Parameters.AddWithValue("@MCarat", myMineral.MCarat);
                    DBCmd.Parameters.AddWithValue("@MAccompMinerals", myMineral.MAccompMinerals);
                    // The key is bound as a string, as in the MySQL branch.
                    DBCmd.Parameters.AddWithValue("@Id_Mineral", myMineral.Id_Mineral.ToString());
                    try
                    {
                        DBCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Same dialog as in the MySQL branch, followed by a normal return.
                        MessageBox.Show($"ZaltaLix : Error updating the mineral: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        /// <summary>
        /// Overwrites the geological and taxonomic columns of the TTFossil row whose Id_Fossil
        /// matches, from FGeology through FSpecies, with the values on myFossil. As with the other
        /// updates, zero matching rows is not an error, and a failed statement is reported in a
        /// dialog rather than thrown.
        /// </summary>
        public static void UpdateFossil(TTFossil myFossil)
        {
            // Update QUERY
            if (openDB() == true)
            {

                string myCommandLine;
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand mySQLCmd = new MySqlCommand("", mySQLConnection);
                    // The SET fragments here end with a bare comma. FSpecies, the last one, ends
                    // with a space instead, so the WHERE fragment that follows stays separate.
                    myCommandLine = "UPDATE TTFossil SET ";
                    myCommandLine = myCommandLine + "FGeology = ?FGeology,";
                    myCommandLine = myCommandLine + "FEra = ?FEra,";
                    myCommandLine = myCommandLine + "FPeriod = ?FPeriod,";
                    myCommandLine = myCommandLine + "FEpoch = ?FEpoch,";
                    myCommandLine = myCommandLine + "FAge = ?FAge,";
                    myCommandLine = myCommandLine + "FMap = ?FMap,";
                    myCommandLine = myCommandLine + "FKingdom = ?FKingdom,";
                    myCommandLine = myCommandLine + "FPhylum = ?FPhylum,";
                    myCommandLine = myCommandLine + "FSubPhylum = ?FSubPhylum,";
                    myCommandLine = myCommandLine + "FClass = ?FClass,";
                    myCommandLine = myCommandLine + "FSubClass = ?FSubClass,";
                    myCommandLine = myCommandLine + "FSuperOrder = ?FSuperOrder,";
                    myCommandLine = myCommandLine + "FOrder = ?FOrder,";
                    myCommandLine = myCommandLine + "FInfraOrder = ?FInfraOrder,";
                    myCommandLine = myCommandLine + "FSubOrder = ?FSubOrder,";
                    myCommandLine = myCommandLine + "FSuperFamily = ?FSuperFamily,";
                    myCommandLine = myCommandLine + "FFamily = ?FFamily,";
                    myCommandLine = myCommandLine + "FGenus = ?FGenus,";
                    myCommandLine = myCommandLine + "FSubGenus = ?FSubGenus,";
                    myCommandLine = myCommandLine + "FSpecies = ?FSpecies ";
                    // Id_Fossil is the only condition, and it is not updated.
                    myCommandLine = myCommandLine + " WHERE Id_Fossil = ?Id_Fossil";
                    mySQLCmd.CommandText = myCommandLine;
                    // Bound by name, as in the other updates, so the order of these calls is free.
                    mySQLCmd.Parameters.AddWithValue("?FGeology", myFossil.FGeology);
                    mySQLCmd.Parameters.AddWithValue("?FEra", myFossil.FEra);
                    mySQLCmd.Parameters.AddWithValue("?FPeriod", myFossil.FPeriod);
                    mySQLCmd.Parameters.AddWithValue("?FEpoch", myFossil.FEpoch);
                    mySQLCmd.Parameters.AddWithValue("?FAge", myFossil.FAge);
                    mySQLCmd.Parameters.AddWithValue("?FMap", myFossil.FMap);
                    mySQLCmd.Parameters.AddWithValue("?FKingdom", myFossil.FKingdom);
                    mySQLCmd.Parameters.AddWithValue("?FPhylum", myFossil.FPhylum);
                    mySQLCmd.Parameters.AddWithValue("?FSubPhylum", myFossil.FSubPhylum);
                    mySQLCmd.Parameters.AddWithValue("?FClass", myFossil.FClass);
                    mySQLCmd.Parameters.AddWithValue("?FSubClass", myFossil.FSubClass);
                    mySQLCmd.Parameters.AddWithValue("?FSuperOrder", myFossil.FSuperOrder);
                    mySQLCmd.Parameters.AddWithValue("?FOrder", myFossil.FOrder);
                    mySQLCmd.Parameters.AddWithValue("?FInfraOrder", myFossil.FInfraOrder);
                    mySQLCmd.Parameters.AddWithValue("?FSubOrder", myFossil.FSubOrder);
                    mySQLCmd.Parameters.AddWithValue("?FSuperFamily", myFossil.FSuperFamily);
                    mySQLCmd.Parameters.AddWithValue("?FFamily", myFossil.FFamily);
                    mySQLCmd.Parameters.AddWithValue("?FGenus", myFossil.FGenus);
                    mySQLCmd.Parameters.AddWithValue("?FSubGenus", myFossil.FSubGenus);
                    mySQLCmd.Parameters.AddWithValue("?FSpecies", myFossil.FSpecies);
                    // The key is bound as its string form.
                    mySQLCmd.Parameters.AddWithValue("?Id_Fossil", myFossil.Id_Fossil.ToString());
                    // An error from the statement is shown to the user.
                    try
                    {
                        mySQLCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // A failure is shown in a modal dialog, and the method returns normally
                        // once it is closed.
                        MessageBox.Show($"ZaltaLix : Error updating the fossil: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Firebird branch with the same twenty columns, using @-prefixed names.
                    FbCommand DBCmd = new FbCommand("", FirebirdConnection);

                    myCommandLine = "UPDATE TTFossil SET ";
                    myCommandLine = myCommandLine + "FGeology = @FGeology,";
                    myCommandLine = myCommandLine + "FEra = @FEra,";
                    myCommandLine = myCommandLine + "FPeriod = @FPeriod,";
                    myCommandLine = myCommandLine + "FEpoch = @FEpoch,";
                    myCommandLine = myCommandLine + "FAge = @FAge,";
                    myCommandLine = myCommandLine + "FMap = @FMap,";
                    myCommandLine = myCommandLine + "FKingdom = @FKingdom,";
                    myCommandLine = myCommandLine + "FPhylum = @FPhylum,";
                    myCommandLine = myCommandLine + "FSubPhylum = @FSubPhylum,";
                    myCommandLine = myCommandLine + "FClass = @FClass,";
                    myCommandLine = myCommandLine + "FSubClass = @FSubClass,";
                    myCommandLine = myCommandLine + "FSuperOrder = @FSuperOrder,";
                    myCommandLine = myCommandLine + "FOrder = @FOrder,";
                    myCommandLine = myCommandLine + "FInfraOrder = @FInfraOrder,";
                    myCommandLine = myCommandLine + "FSubOrder = @FSubOrder,";
                    myCommandLine = myCommandLine + "FSuperFamily = @FSuperFamily,";
                    myCommandLine = myCommandLine + "FFamily = @FFamily,";
                    myCommandLine = myCommandLine + "FGenus = @FGenus,";
                    myCommandLine = myCommandLine + "FSubGenus = @FSubGenus,";
                    myCommandLine = myCommandLine + "FSpecies = @FSpecies ";
                    // Same single-key condition as in the MySQL branch.
                    myCommandLine = myCommandLine + " WHERE Id_Fossil = @Id_Fossil";
                    DBCmd.CommandText = myCommandLine;
                    DBCmd.Parameters.AddWithValue("@FGeology", myFossil.FGeology);
                    DBCmd.Parameters.AddWithValue("@FEra", myFossil.FEra);
                    DBCmd.Parameters.AddWithValue("@FPeriod", myFossil.FPeriod);
                    DBCmd.Parameters.AddWithValue("@FEpoch", myFossil.FEpoch);
                    DBCmd.Parameters.AddWithValue("@FAge", myFossil.FAge);
                    DBCmd.Parameters.AddWithValue("@FMap", myFossil.FMap);
                    DBCmd.Parameters.AddWithValue("@FKingdom", myFossil.FKingdom);
                    DBCmd.Parameters.AddWithValue("@FPhylum", myFossil.FPhylum);
                    DBCmd.Parameters.AddWithValue("@FSubPhylum", myFossil.FSubPhylum);
                    DBCmd.Parameters.AddWithValue("@FClass", myFossil.FClass);
                    DBCmd.Parameters.AddWithValue("@FSubClass", myFossil.FSubClass);
                    DBCmd.Parameters.AddWithValue("@FSuperOrder", myFossil.FSuperOrder);
                    DBCmd.Parameters.AddWithValue("@FOrder", myFossil.FOrder);
                    DBCmd.Parameters.AddWithValue("@FInfraOrder", myFossil.FInfraOrder);
                    DBCmd.Parameters.AddWithValue("@FSubOrder", myFossil.FSubOrder);
                    DBCmd.Parameters.AddWithValue("@FSuperFamily", myFossil.FSuperFamily);
                    DBCmd.Parameters.AddWithValue("@FFamily", myFossil.FFamily);
                    DBCmd.Parameters.AddWithValue("@FGenus", myFossil.FGenus);
                    DBCmd.Parameters.AddWithValue("@FSubGenus", myFossil.FSubGenus);
                    DBCmd.Parameters.AddWithValue("@FSpecies", myFossil.FSpecies);
                    // The key is bound as a string, matching the MySQL branch.
                    DBCmd.Parameters.AddWithValue("@Id_Fossil", myFossil.Id_Fossil.ToString());
                    try
                    {
                        DBCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Same dialog as in the MySQL branch. No exception from the statement
                        // reaches the caller.
                        MessageBox.Show($"ZaltaLix : Error updating the fossil: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        #endregion

    }
}
