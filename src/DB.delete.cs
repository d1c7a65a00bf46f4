/*
 * Reads sites, images and bibliography links from the database into objects and lists supplied by
 * the caller. It also deletes or detaches items, minerals, artefacts, fossils, rocks, images,
 * sites, bibliographies, and group or bibliography links. Every method first calls openDB and does
 * nothing further if that returns false. It then branches on Pub.DataBase_Type: the text "mySQL"
 * selects the MySqlConnector path with ?-prefixed parameters, and any other value selects the
 * Firebird path with @-prefixed parameters. Both paths run the same statements, except that sites
 * live in TTSites under MySQL and in TTSites_V2 under Firebird. Delete failures are caught and
 * ignored, except in DeleteItem, which shows a message box.
 */
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Looks up one site by id, copies its columns into mySite and returns how many rows
        /// matched. It returns 0 both when openDB fails and when no row has that id; in the first
        /// case mySite is not touched at all. If several rows matched, every field ends up holding
        /// the values of the last row read.
        /// </summary>
        public static long ReadSite(string id, TTSite mySite)
        {
            // count is the return value: the number of rows the reader delivered for this id.
            long count = 0;
            if (!openDB())
                return 0;

            // The comparison is on the string form of Pub.DataBase_Type, so only the exact text
            // "mySQL" picks this branch; every other value falls through to the Firebird branch.
            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                MySqlCommand myCommandHandler = new MySqlCommand("", mySQLConnection);
                myCommandHandler.CommandText = "SELECT * FROM TTSites where TTSites.Id_Site = ?Id_Site";
                // id is bound as a parameter rather than spliced into the SQL text.
                myCommandHandler.Parameters.AddWithValue("?Id_Site", id.ToString());
                MySqlDataReader mysqlReader = myCommandHandler.ExecuteReader();
                // All rows are walked even though only one is expected, so with duplicates each
                // later row overwrites the fields set by the earlier one.
                while (mysqlReader.Read())
                {
                    count++;
                    // Id_Site goes through ToString and Convert.ToInt64, so a value that does not
                    // parse as a whole number throws here; unlike the flag columns below, this
                    // conversion is not wrapped in a try.
                    mySite.Id_Site = Convert.ToInt64(mysqlReader["Id_Site"].ToString().Trim());
                    mySite.SName = mysqlReader["SName"].ToString().Trim();
                    mySite.SName_Upper = mysqlReader["SName_Upper"].ToString().Trim();
                    mySite.STown = mysqlReader["STown"].ToString().Trim();
                    mySite.SDepartment = mysqlReader["SDepartment"].ToString().Trim();
                    mySite.SCountry = mysqlReader["SCountry"].ToString().Trim();
                    mySite.SNearby = mysqlReader["SNearby"].ToString().Trim();
                    mySite.SType = mysqlReader["SType"].ToString().Trim();
                    mySite.SDescription = mysqlReader["SDescription"].ToString().Trim();
                    mySite.SComments = mysqlReader["SComments"].ToString().Trim();
                    mySite.SRoute = mysqlReader["SRoute"].ToString().Trim();
                    // Flag columns are single characters. Convert.ToChar(string) accepts only a
                    // string of length one, so an empty value or NULL (DBNull.ToString() gives "")
                    // throws, as does a longer value such as "10", and the catch stores '0'.
                    // Examples: "1" gives '1', " Y " trimmed gives 'Y', "" gives '0'.
                    try
                    {
                        mySite.SPrivate = Convert.ToChar(mysqlReader["SPrivate"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SPrivate = '0';
                    }
                    try
                    {
                        mySite.SPublic = Convert.ToChar(mysqlReader["SPublic"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SPublic = '0';
                    }
                    try
                    {
                        mySite.SFossils = Convert.ToChar(mysqlReader["SFossils"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SFossils = '0';
                    }
                    try
                    {
                        mySite.SMinerals = Convert.ToChar(mysqlReader["SMinerals"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SMinerals = '0';
                    }
                    try
                    {
                        mySite.SArtefacts = Convert.ToChar(mysqlReader["SArtefacts"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SArtefacts = '0';
                    }
                    try
                    {
                        mySite.SVisited = Convert.ToChar(mysqlReader["SVisited"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SVisited = '0';
                    }
                    try
                    {
                        mySite.SReserve = Convert.ToChar(mysqlReader["SReserve"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SReserve = '0';
                    }

                    // The remaining text columns are trimmed like the first group; a NULL column
                    // becomes an empty string because DBNull.ToString() returns "".
                    mySite.SContacts = mysqlReader["SContacts"].ToString().Trim();
                    mySite.SGPS = mysqlReader["SGPS"].ToString().Trim();
                    mySite.SGPSPolygone = mysqlReader["SGPSPolygone"].ToString().Trim();
                    mySite.SOtherGPS = mysqlReader["SOtherGPS"].ToString().Trim();
                }
            }
            else
            {
                // The Firebird branch uses the same column mapping and flag fallback as the MySQL
                // branch, but reads TTSites_V2 and binds @Id_Site.
                FbCommand myCommandHandler = new FbCommand("", FirebirdConnection);
                myCommandHandler.CommandText = "SELECT * FROM TTSites_V2 where TTSites_V2.Id_Site = @Id_Site";
                myCommandHandler.Parameters.AddWithValue("@Id_Site", id.ToString());
                FbDataReader Reader = myCommandHandler.ExecuteReader();

                while (Reader.Read())
                {
                    count++;
                    mySite.Id_Site = Convert.ToInt64(Reader["Id_Site"].ToString().Trim());
                    mySite.SName = Reader["SName"].ToString().Trim();
                    mySite.SName_Upper = Reader["SName_Upper"].ToString().Trim();
                    mySite.STown = Reader["STown"].ToString().Trim();
                    mySite.SDepartment = Reader["SDepartment"].ToString().Trim();
                    mySite.SCountry = Reader["SCountry"].ToString().Trim();
                    mySite.SNearby = Reader["SNearby"].ToString().Trim();
                    mySite.SType = Reader["SType"].ToString().Trim();
                    mySite.SDescription = Reader["SDescription"].ToString().Trim();
                    mySite.SComments = Reader["SComments"].ToString().Trim();
                    mySite.SRoute = Reader["SRoute"].ToString().Trim();
                    try
                    {
                        mySite.SPrivate = Convert.ToChar(Reader["SPrivate"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SPrivate = '0';
                    }
                    try
                    {
                        mySite.SPublic = Convert.ToChar(Reader["SPublic"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SPublic = '0';
                    }
                    try
                    {
                        mySite.SFossils = Convert.ToChar(Reader["SFossils"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SFossils = '0';
                    }
                    try
                    {
                        mySite.SMinerals = Convert.ToChar(Reader["SMinerals"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SMinerals = '0';
                    }
                    try
                    {
                        mySite.SArtefacts = Convert.ToChar(Reader["SArtefacts"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SArtefacts = '0';
                    }
                    try
                    {
                        mySite.SVisited = Convert.ToChar(Reader["SVisited"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SVisited = '0';
                    }
                    try
                    {
                        mySite.SReserve = Convert.ToChar(Reader["SReserve"].ToString().Trim());
                    }
                    catch
                    {
                        mySite.SReserve = '0';
                    }
                    mySite.SContacts = Reader["SContacts"].ToString().Trim();
                    mySite.SGPS = Reader["SGPS"].ToString().Trim();
                    mySite.SGPSPolygone = Reader["SGPSPolygone"].ToString().Trim();
                    mySite.SOtherGPS = Reader["SOtherGPS"].ToString().Trim();
                }
            }

            // A char that was never set is '\0', which compares equal to 0. SPrivate and SPublic
            // are normalised to '0' here even when no row was read. The other flags get '0' only
            // through the catch blocks above, that is, only when a row was read.
            if (mySite.SPrivate == 0)
                mySite.SPrivate = '0';
            if (mySite.SPublic == 0)
                mySite.SPublic = '0';



            // Reached only when openDB succeeded; an exception thrown by ExecuteReader or by the
            // Id_Site conversion leaves the method before this line.
            closeDB();
            // IIsChanged is reset to false on every path that reaches here, including when no row
            // matched and mySite kept its earlier values.
            mySite.IIsChanged = false;
            return count;
        }


        /// <summary>
        /// Fills TTImage from the TTImages row with this Id_Image. If openDB fails or no row
        /// matches, the object is left exactly as it was. Id_Image is a long, so the quoted literal
        /// built into the SQL is always digits, possibly with a leading minus sign.
        /// </summary>
        public static void ReadImage(long Id_Image, TTImage TTImage)
        {
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCommandHandler = new MySqlCommand("", mySQLConnection);
                    myCommandHandler.CommandText = "SELECT * FROM TTImages where TTImages.Id_Image = '" + Id_Image.ToString() + "'";
                    MySqlDataReader Reader = myCommandHandler.ExecuteReader();
                    // With several matching rows, the last one read determines every field.
                    while (Reader.Read())
                    {
                        TTImage.Id_Image = Convert.ToInt64(Reader["Id_Image"].ToString());
                        TTImage.Id_Item = Convert.ToInt64(Reader["Id_Item"].ToString());
                        // ImageOrder is parsed as Int16, so stored values must fit in
                        // -32768..32767 or Convert.ToInt16 throws.
                        TTImage.ImageOrder = Convert.ToInt16(Reader["ImageOrder"].ToString());
                        // The Image column is cast straight to byte[], so it must hold binary
                        // data; a NULL image arrives as DBNull and the cast throws
                        // InvalidCastException.
                        TTImage.Image = (byte[])Reader["Image"];
                        TTImage.ImageExif = Reader["ImageExif"].ToString().Trim();
                        TTImage.ImageComment = Reader["ImageComment"].ToString().Trim();
                    }
                }
                else
                {
                    FbCommand myCommandHandler = new FbCommand("", FirebirdConnection);
                    myCommandHandler.CommandText = "SELECT * FROM TTImages where TTImages.Id_Image = '" + Id_Image.ToString() + "'";
                    FbDataReader Reader = myCommandHandler.ExecuteReader();
                    while (Reader.Read())
                    {
                        TTImage.Id_Image = Convert.ToInt64(Reader["Id_Image"].ToString());
                        TTImage.Id_Item = Convert.ToInt64(Reader["Id_Item"].ToString());
                        TTImage.ImageOrder = Convert.ToInt16(Reader["ImageOrder"].ToString());
                        TTImage.Image = (byte[])Reader["Image"];
                        TTImage.ImageExif = Reader["ImageExif"].ToString().Trim();
                        TTImage.ImageComment = Reader["ImageComment"].ToString().Trim();
                    }
                }
                // Called only inside the openDB branch, so a failed open never reaches closeDB.
                closeDB();
            }
        }

        /// <summary>
        /// Appends every image of an item to ImageList in ImageOrder sequence and renumbers them as
        /// it goes: the n-th row read gets ImageOrder n-1, and any row whose stored order differs
        /// is rewritten in the table. Example: stored orders 0, 2, 5 become 0, 1, 2, with UPDATEs
        /// issued for the second and third rows only. The list is appended to, not cleared.
        /// </summary>
        public static void ReadImages(long Id_Item, List<TTImage> ImageList)
        {
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // counter is the position the next image should take; it is a short to match
                    // the Int16 ImageOrder field.
                    short counter = 0;
                    MySqlCommand myCommandHandler = new MySqlCommand("", mySQLConnection);
                    // The ORDER BY is what makes the renumbering keep the images' relative order;
                    // rows with equal stored orders come back in whatever order the database
                    // chooses.
                    myCommandHandler.CommandText = "SELECT * FROM TTImages where TTImages.Id_Item = '" + Id_Item.ToString() + "' order by ImageOrder";
                    MySqlDataReader Reader = myCommandHandler.ExecuteReader();
                    while (Reader.Read())
                    {
                        ImageList.Add(new TTImage());
                        ImageList[ImageList.Count - 1].Id_Image = Convert.ToInt64(Reader["Id_Image"].ToString());
                        ImageList[ImageList.Count - 1].Id_Item = Convert.ToInt64(Reader["Id_Item"].ToString());
                        // Only rows whose stored order differs from their position cost an UPDATE,
                        // so an already compact 0, 1, 2… sequence writes nothing.
                        if (counter != Convert.ToInt16(Reader["ImageOrder"].ToString()))
                        {
                            ImageList[ImageList.Count - 1].ImageOrder = counter;
                            // The update runs on mySQLConnection2 because mySQLConnection still
                            // has Reader open, and MySqlConnector does not accept another command
                            // on a connection while its data reader is open.
                            MySqlCommand myCommandUpdate = new MySqlCommand("", mySQLConnection2);
                            string Q = "UPDATE TTImages SET ";
                            Q = Q + "ImageOrder = ?ImageOrder";
                            // The row key is taken from the current reader row, while the new
                            // order value is bound as the ?ImageOrder parameter.
                            Q = Q + " WHERE Id_Image = '" + Reader["Id_Image"].ToString() + "'";
                            myCommandUpdate.CommandText = Q;
                            myCommandUpdate.Parameters.AddWithValue("?ImageOrder", counter.ToString());
                            // A failed UPDATE is ignored, but the in-memory entry still gets the
                            // new position. The list and the table can then disagree until a later
                            // call renumbers again.
                            try
                            {
                                myCommandUpdate.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }
                        // This assignment is unconditional, so the returned list always carries
                        // positions 0..n-1, whatever values were stored.
                        ImageList[ImageList.Count - 1].ImageOrder = counter;
                        ImageList[ImageList.Count - 1].Image = (byte[])Reader["Image"];
                        ImageList[ImageList.Count - 1].ImageExif = Reader["ImageExif"].ToString().Trim();
                        ImageList[ImageList.Count - 1].ImageComment = Reader["ImageComment"].ToString().Trim();

                        // The counter advances once per row read, so the position follows the
                        // reader's order and not the stored values.
                        counter++;
                    }
                }
                else
                {
                    short counter = 0;
                    // The Firebird branch repeats the same renumbering with @-style parameters.
                    FbCommand myCommandHandler = new FbCommand("", FirebirdConnection);
                    myCommandHandler.CommandText = "SELECT * FROM TTImages where TTImages.Id_Item = '" + Id_Item.ToString() + "' order by ImageOrder";
                    FbDataReader Reader = myCommandHandler.ExecuteReader();
                    while (Reader.Read())
                    {

                        ImageList.Add(new TTImage());
                        ImageList[ImageList.Count - 1].Id_Image = Convert.ToInt64(Reader["Id_Image"].ToString());
                        ImageList[ImageList.Count - 1].Id_Item = Convert.ToInt64(Reader["Id_Item"].ToString());
                        if (counter != Convert.ToInt16(Reader["ImageOrder"].ToString()))
                        {
                            ImageList[ImageList.Count - 1].ImageOrder = counter;
                            // In this branch the UPDATE is issued on the same FirebirdConnection
                            // that is serving Reader, not on a second connection.
                            FbCommand myCommandUpdate = new FbCommand("", FirebirdConnection);
                            string Q = "UPDATE TTImages SET ";
                            Q = Q + "ImageOrder = @ImageOrder";
                            Q = Q + " WHERE Id_Image = '" + Reader["Id_Image"].ToString() + "'";
                            myCommandUpdate.CommandText = Q;
                            myCommandUpdate.Parameters.AddWithValue("@ImageOrder", counter.ToString());
                            try
                            {
                                myCommandUpdate.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }
                        ImageList[ImageList.Count - 1].ImageOrder = counter;
                        ImageList[ImageList.Count - 1].Image = (byte[])Reader["Image"];
                        ImageList[ImageList.Count - 1].ImageExif = Reader["ImageExif"].ToString().Trim();
                        ImageList[ImageList.Count - 1].ImageComment = Reader["ImageComment"].ToString().Trim();

                        counter++;
                    }
                }
                // Reached only when openDB succeeded, as in ReadImage.
                closeDB();
            }
        }

        // ----------------------------------------------------------------------------------Delete-------------------------------------------------------------------------

        public static void DeleteItem(long Id_Item)
        {
            // Removes only the TTItems row with this id. Images, bibliography links and group
            // memberships of the item are removed by separate calls, such as DeleteImagesAll,
            // DeleteBiblio_Item and DeleteGroup_item. Unlike the other deletes here, a failure is
            // reported to the user in a message box.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    // Deleting an id that has no row affects nothing and raises no error, so no
                    // message box appears in that case.
                    myCommand.CommandText = "DELETE FROM TTItems where TTItems.Id_Item = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The exception is caught inside the branch, so closeDB below still runs after
                    // the message box is dismissed.
                    MessageBox.Show($"ZaltaLix : Error deleting the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTItems where TTItems.Id_Item = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"ZaltaLix : Error deleting the item: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            closeDB();
        }


        public static void DeleteMineral(long Id_Item)
        {
            // Deletes the TTMineral row whose Id_Mineral equals the argument named Id_Item. Any
            // exception is caught and discarded, so the caller cannot tell whether a row was
            // removed.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTMineral where TTMineral.Id_Mineral = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTMineral where TTMineral.Id_Mineral = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }

        public static void DeleteArtefact(long Id_Item)
        {
            // Same pattern as DeleteMineral, applied to the TTArtefact row matched on Id_Artefact;
            // errors are swallowed.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTArtefact where TTArtefact.Id_Artefact = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTArtefact where TTArtefact.Id_Artefact = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }

        public static void DeleteFossil(long Id_Item)
        {
            // Same pattern as DeleteMineral, applied to the TTFossil row matched on Id_Fossil;
            // errors are swallowed.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTFossil where TTFossil.Id_Fossil = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTFossil where TTFossil.Id_Fossil = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }

        public static void DeleteRock(long Id_Item)
        {
            // Same pattern as DeleteMineral, applied to the TTRock row matched on Id_Rock; errors
            // are swallowed.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTRock where TTRock.Id_Rock = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTRock where TTRock.Id_Rock = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }

            }
            closeDB();
        }

        public static void DeleteImage(long Id_Image)
        {
            // Deletes a single image by its own id. The item's remaining images keep their
            // ImageOrder values, so a gap can appear (for example 0, 2 after deleting order 1);
            // ReadImages closes that gap the next time it loads the item.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTImages where TTImages.Id_Image = '" + Id_Image.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTImages where TTImages.Id_Image = '" + Id_Image.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }

        public static void DeleteImagesAll(long Id_Item)
        {
            // Deletes every TTImages row whose Id_Item matches, that is, all images of one item at
            // once; an item with no images leaves the table unchanged.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTImages where TTImages.Id_Item = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    DbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTImages where TTImages.Id_Item = '" + Id_Item.ToString() + "'";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }


        public static void DeleteBiblio_Item(string biblio, string item, string type)
        {
            // biblio "*" acts as a wildcard: every TTBiblio_Item link of the item is removed
            // whatever its bibliography or type, and the type argument is ignored. Otherwise only
            // links matching item, bibliography and type together are removed. Example: ("*",
            // "42", anything) removes every link with Id_Item 42, while ("7", "42", "Item")
            // removes only that one link.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    MySqlCommand myCommand = new MySqlCommand("", mySQLConnection);

                    // Only an exact "*" counts as the wildcard, and only for biblio; item is
                    // always matched literally.
                    if (biblio == "*")
                    {
                        myCommand.CommandText = "DELETE FROM TTBiblio_Item where TTBiblio_Item.Id_Item = ?Id_Item";
                        myCommand.Parameters.AddWithValue("?Id_Item", item.ToString());
                    }
                    else
                    {
                        myCommand.CommandText = "DELETE FROM TTBiblio_Item where TTBiblio_Item.Id_Item = ?Id_Item" +
                        " and TTBiblio_Item.Id_Bibliography = ?Id_Bibliography" +
                        " and TTBiblio_Item.ID_Type = ?ID_Type";
                        myCommand.Parameters.AddWithValue("?Id_Item", item.ToString());
                        myCommand.Parameters.AddWithValue("?Id_Bibliography", biblio.ToString());
                        myCommand.Parameters.AddWithValue("?ID_Type", type.ToString());

                    }
                    // One ExecuteNonQuery covers both forms, since each branch above only sets the
                    // text and parameters.
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    FbCommand myCommand = new FbCommand("", FirebirdConnection);

                    if (biblio == "*")
                    {
                        // The Firebird branch applies the same wildcard rule with @-style
                        // parameters.
                        myCommand.CommandText = "DELETE FROM TTBiblio_Item where TTBiblio_Item.Id_Item = @Id_Item";
                        myCommand.Parameters.AddWithValue("@Id_Item", item.ToString());
                    }
                    else
                    {
                        myCommand.CommandText = "DELETE FROM TTBiblio_Item where TTBiblio_Item.Id_Item = @Id_Item" +
                        " and TTBiblio_Item.Id_Bibliography = @Id_Bibliography" +
                        " and TTBiblio_Item.ID_Type = @ID_Type";
                        myCommand.Parameters.AddWithValue("@Id_Item", item.ToString());
                        myCommand.Parameters.AddWithValue("@Id_Bibliography", biblio.ToString());
                        myCommand.Parameters.AddWithValue("@ID_Type", type.ToString());

                    }
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }

        public static void DeleteGroup_item(string group, string item)
        {
            // "*" in one argument acts as a wildcard. The three conditions are mutually exclusive,
            // so at most one block runs, and when both arguments are "*" nothing is deleted at
            // all.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    MySqlCommand myCommand;
                    // Group given and item "*": the group's memberships are removed first, then
                    // the TTGroups row itself, so both the links and the group disappear. The
                    // first statement sharing the try means a failure there skips the second, and
                    // the group row survives.
                    if (item == "*" && group != "*")
                    {
                        myCommand = new MySqlCommand("", mySQLConnection);
                        myCommand.CommandText = "DELETE FROM TTGroup_Item where TTGroup_Item.Id_Group = ?Id_Group";
                        myCommand.Parameters.AddWithValue("?Id_Group", group.ToString());
                        myCommand.ExecuteNonQuery();
                        myCommand = new MySqlCommand("", mySQLConnection);
                        myCommand.CommandText = "DELETE FROM TTGroups where TTGroups.Id_Group = ?Id_Group";
                        myCommand.Parameters.AddWithValue("?Id_Group", group.ToString());
                        myCommand.ExecuteNonQuery();
                    }
                    // Item given and group "*": the item is taken out of every group, and the
                    // groups themselves remain.
                    if (item != "*" && group == "*")
                    {
                        myCommand = new MySqlCommand("", mySQLConnection);
                        myCommand.CommandText = "DELETE FROM TTGroup_Item where TTGroup_Item.Id_Item = ?Id_Item";
                        myCommand.Parameters.AddWithValue("?Id_Item", item.ToString());
                        myCommand.ExecuteNonQuery();
                    }
                    // Both given: only the membership linking this item to this group is removed.
                    if (item != "*" && group != "*")
                    {
                        myCommand = new MySqlCommand("", mySQLConnection);
                        myCommand.CommandText = "DELETE FROM TTGroup_Item where TTGroup_Item.Id_Item = ?Id_Item" +
                        " and TTGroup_Item.Id_Group = ?Id_Group";
                        myCommand.Parameters.AddWithValue("?Id_Item", item.ToString());
                        myCommand.Parameters.AddWithValue("?Id_Group", group.ToString());
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    FbCommand myCommand;
                    // The Firebird branch follows the same three cases and order as the MySQL
                    // branch.
                    if (item == "*" && group != "*")
                    {
                        myCommand = new FbCommand("", FirebirdConnection);
                        myCommand.CommandText = "DELETE FROM TTGroup_Item where TTGroup_Item.Id_Group = @Id_Group";
                        myCommand.Parameters.AddWithValue("@Id_Group", group.ToString());
                        myCommand.ExecuteNonQuery();

                        myCommand = new FbCommand("", FirebirdConnection);
                        myCommand.CommandText = "DELETE FROM TTGroups where TTGroups.Id_Group = @Id_Group";
                        myCommand.Parameters.AddWithValue("@Id_Group", group.ToString());
                        myCommand.ExecuteNonQuery();
                    }
                    if (item != "*" && group == "*")
                    {
                        myCommand = new FbCommand("", FirebirdConnection);
                        myCommand.CommandText = "DELETE FROM TTGroup_Item where TTGroup_Item.Id_Item = @Id_Item";
                        myCommand.Parameters.AddWithValue("@Id_Item", item.ToString());
                        myCommand.ExecuteNonQuery();
                    }
                    if (item != "*" && group != "*")
                    {
                        myCommand = new FbCommand("", FirebirdConnection);
                        myCommand.CommandText = "DELETE FROM TTGroup_Item where TTGroup_Item.Id_Item = @Id_Item" +
                        " and TTGroup_Item.Id_Group = @Id_Group";
                        myCommand.Parameters.AddWithValue("@Id_Item", item.ToString());
                        myCommand.Parameters.AddWithValue("@Id_Group", group.ToString());
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch
                {
                }

            }
            closeDB();
        }

        public static void DeleteSite_From_Item(string site, string item)
        {
            // Detaches items from a site by setting their Id_Site to '0' rather than deleting
            // rows. With a specific item, only that item is detached and site is ignored. With
            // item "*", every item currently pointing at site is detached. The site row itself is
            // removed by DeleteSite.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    MySqlCommand myCommand = new MySqlCommand("", mySQLConnection);
                    if (item != "*")
                    {
                        // item is bound as it is passed, so any value other than "*" is treated as
                        // a single Id_Item.
                        myCommand.CommandText = "Update TTItems set Id_Site='0' where Id_Item=?Id_Item;";
                        myCommand.Parameters.AddWithValue("?Id_Item", item);
                    }
                    else
                    {
                        // Example: site "5" with item "*" resets Id_Site to '0' on every TTItems
                        // row whose Id_Site is 5.
                        myCommand.CommandText = "Update TTItems set Id_Site='0' where Id_Site=?Id_Site;";
                        myCommand.Parameters.AddWithValue("?Id_Site", site);
                    }
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    FbCommand myCommand = new FbCommand("", FirebirdConnection);
                    if (item != "*")
                    {
                        myCommand.CommandText = "Update TTItems set Id_Site='0' where Id_Item=@Id_Item;";
                        myCommand.Parameters.AddWithValue("@Id_Item", item);
                    }
                    else
                    {
                        myCommand.CommandText = "Update TTItems set Id_Site='0' where Id_Site=@Id_Site;";
                        myCommand.Parameters.AddWithValue("@Id_Site", site);
                    }
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            closeDB();
        }

        public static void DeleteSite(string site)
        {
            // Removes the site row from the same table ReadSite reads: TTSites under MySQL,
            // TTSites_V2 under Firebird. Items that still carry this Id_Site are not changed here;
            // DeleteSite_From_Item with item "*" resets them.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    MySqlCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTSites WHERE Id_Site=?Id_Site;";
                    myCommand.Parameters.AddWithValue("?Id_Site", site);
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    FbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    // The Firebird table name differs from the MySQL one, matching ReadSite's
                    // Firebird query.
                    myCommand.CommandText = "DELETE FROM TTSites_V2 WHERE Id_Site=@Id_Site;";
                    myCommand.Parameters.AddWithValue("@Id_Site", site);
                    myCommand.ExecuteNonQuery();

                }
                catch
                {
                }
            }
            closeDB();
        }
        /// <summary>
        /// Removes the TTBibliography row and every link to it in TTBiblio_Item (items and sites).
        /// </summary>
        public static void DeleteBibliography(string bib)
        {
            // The bibliography row is deleted before its links, and both statements share one try.
            // If the first throws, the TTBiblio_Item links are left in place.
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                try
                {
                    MySqlCommand myCommand;
                    myCommand = new MySqlCommand("", mySQLConnection);
                    myCommand.CommandText = "DELETE FROM TTBibliography WHERE Id_Bibliography=?Id_Bibliography;";
                    myCommand.Parameters.AddWithValue("?Id_Bibliography", bib);
                    myCommand.ExecuteNonQuery();
                    // The same command object and its ?Id_Bibliography parameter are reused, so
                    // only the text changes and the parameter added above is bound again.
                    myCommand.CommandText = "DELETE FROM TTBiblio_Item WHERE Id_Bibliography=?Id_Bibliography;";
                    myCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    FbCommand myCommand;
                    myCommand = new FbCommand("", FirebirdConnection);
                    myCommand.CommandText = "DELETE FROM TTBibliography WHERE Id_Bibliography=@Id_Bibliography;";
                    myCommand.Parameters.AddWithValue("@Id_Bibliography", bib);
                    myCommand.ExecuteNonQuery();
                    // In the Firebird branch, too, the @Id_Bibliography parameter carries over to
                    // the second statement on the reused command.
                    myCommand.CommandText = "DELETE FROM TTBiblio_Item WHERE Id_Bibliography=@Id_Bibliography;";
                    myCommand.ExecuteNonQuery();

                }
                catch
                {
                }
            }
            closeDB();
        }


        /// <summary>
        /// Appends to BiblioList one entry per TTBiblio_Item link of this item whose Id_Type is
        /// 'Item'; links of any other type are not read. The list is not cleared first, so a second
        /// call on the same list adds the same entries again. If openDB fails, the list is left
        /// untouched.
        /// </summary>
        public static void ReadBiblio_Items(long Id_Item, List<TTBiblio_Item> BiblioList)
        {
            if (!openDB())
                return;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                MySqlCommand myCommand;
                myCommand = new MySqlCommand("", mySQLConnection);
                // Id_Item is a long, so the quoted literal holds only digits and an optional minus
                // sign; the type filter is the fixed text 'Item'.
                myCommand.CommandText = "select * from TTBiblio_Item " +
                    "where (Id_Item = '" + Id_Item.ToString() + "' and Id_Type = 'Item')";
                MySqlDataReader Reader = myCommand.ExecuteReader();
                while (Reader.Read())
                {
                    BiblioList.Add(new TTBiblio_Item());
                    // Id_Bibliography and Id_Item are parsed with Convert.ToInt64 from their
                    // string form, so a non-numeric stored value throws here.
                    BiblioList[BiblioList.Count - 1].Id_Bibliography = Convert.ToInt64(Reader["Id_Bibliography"].ToString());
                    BiblioList[BiblioList.Count - 1].Id_Item = Convert.ToInt64(Reader["Id_Item"].ToString());
                    // Biblio_Info is copied untrimmed, unlike the text fields in ReadSite.
                    BiblioList[BiblioList.Count - 1].Biblio_Info = Reader["Biblio_Info"].ToString();
                    // The constant "Item" is safe to assign here instead of reading the column,
                    // because the WHERE clause admits no other Id_Type.
                    BiblioList[BiblioList.Count - 1].Id_Type = "Item";
                }
            }
            else
            {
                FbCommand myCommand;
                myCommand = new FbCommand("", FirebirdConnection);
                // The Firebird branch runs the same query and fills the list the same way.
                myCommand.CommandText = "select * from TTBiblio_Item " +
                    "where (Id_Item = '" + Id_Item.ToString() + "' and Id_Type = 'Item')";
                FbDataReader Reader = myCommand.ExecuteReader();
                while (Reader.Read())
                {
                    BiblioList.Add(new TTBiblio_Item());
                    BiblioList[BiblioList.Count - 1].Id_Bibliography = Convert.ToInt64(Reader["Id_Bibliography"].ToString());
                    BiblioList[BiblioList.Count - 1].Id_Item = Convert.ToInt64(Reader["Id_Item"].ToString());
                    BiblioList[BiblioList.Count - 1].Biblio_Info = Reader["Biblio_Info"].ToString();
                    BiblioList[BiblioList.Count - 1].Id_Type = "Item";
                }
            }
            closeDB();
        }
    }
}
