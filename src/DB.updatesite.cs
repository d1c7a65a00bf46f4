/*
 * Writes edited records back to the database: image rows, sites, bibliography entries and storage
 * entries, with one code path for MySQL and one for Firebird. Each method opens the shared
 * connection with openDB and picks its path by comparing Pub.DataBase_Type with "mySQL", so any
 * other value takes the Firebird path. It then builds an SQL text with named parameters on
 * mySQLConnection or FirebirdConnection, runs it and calls closeDB. Sites are stored in TTSites
 * under MySQL and in TTSites_V2 under Firebird, while the other tables have the same name on both.
 * Many statements run inside try blocks that drop the error, so callers see the outcome through a
 * cleared IIsChanged flag, the id returned by addSite, or the message box that UpdateImage shows.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;
using System.Collections.Generic;
using static DaltaBex.Pub;
using System.Drawing;
namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Saves order, image data, EXIF and comment of one image row. With SetAsMainImage, it then
        /// renumbers all images of the same Id_Item so this one comes first with order 0. A failed
        /// save of the image is shown and skips the renumbering; errors from the renumbering
        /// UPDATEs are swallowed.
        /// </summary>
        public static void UpdateImage(TTImage myImage, bool SetAsMainImage)
        {

            // When openDB returns false the method does nothing: there is no message and no
            // update, and closeDB is not called.
            if (openDB())
            {
                string cmd;

                // The comparison is exact and case-sensitive, so every value other than "mySQL"
                // runs the Firebird branch below.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    // The command starts with empty text and is filled in below. The same object
                    // is reused later for the SELECT and for every renumbering UPDATE.
                    MySqlCommand dCommand = new MySqlCommand("", mySQLConnection);

                    // Each ?name in the SET list must match a parameter added below, because the
                    // values are bound by name and not by position.
                    cmd = "UPDATE TTImages SET ";

                    cmd += "ImageOrder = ?ImageOrder,";

                    cmd += "Image = ?Image,";
                    cmd += "ImageExif = ?ImageExif,";
                    cmd += "ImageComment = ?ImageComment";

                    // Only the row with this Id_Image is changed. Id_Image and Id_Item themselves
                    // are not written.
                    cmd = cmd + " WHERE Id_Image = '" + myImage.Id_Image.ToString() + "'";
                    dCommand.CommandText = cmd;

                    
                    // ImageOrder is saved before any renumbering, so the SELECT below sorts this
                    // image by the value just written.
                    dCommand.Parameters.AddWithValue("?ImageOrder", myImage.ImageOrder);
                    dCommand.Parameters.AddWithValue("?Image", myImage.Image);
                    dCommand.Parameters.AddWithValue("?ImageExif", myImage.ImageExif);
                    dCommand.Parameters.AddWithValue("?ImageComment", myImage.ImageComment);

                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // closeDB is called here because the return skips the closeDB at the end
                        // of the method.
                        MessageBox.Show($"ZaltaLix : Error saving the image: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        closeDB();
                        return;
                    }

                    // Reached only when the save above raised no exception.
                    if (SetAsMainImage)
                    {
                        //change old main image to new counted order
                        dCommand.CommandText = "SELECT Id_Image, ImageOrder FROM TTImages where TTImages.Id_Item = '" + myImage.Id_Item.ToString() + "' order by ImageOrder";
                        // Reads the ids of all images with the same Id_Item, this one included,
                        // sorted by ImageOrder as it stands after the save.
                        MySqlDataReader dReader = dCommand.ExecuteReader();
                        // cnt always equals list.Count after the loop. The list holds the ids in
                        // their sorted position.
                        int cnt = 0;
                        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                        while (dReader.Read())
                        {
                            cnt++;
                            list.Add(dReader["Id_Image"].ToString());
                        }
                        // The reader is closed before the command runs the UPDATEs below on the
                        // same connection, which can hold only one open reader at a time.
                        dReader.Close();
                        // Example: ids sorted A, B, C with this image as C give A=1, B=2, C=0.
                        // Sorted C, A, B give C=0, A=2, B=3, because every other image takes its
                        // list position plus one, so the numbers may start at 2.
                        for (int i = 0; i < cnt; i++)
                        {
                            cmd = "UPDATE TTImages SET ";
                            cmd += "ImageOrder = ";
                            // Both sides are compared as strings, so the Id_Image value must print
                            // the same way as the value read back from the reader.
                            if (list[i].ToString() == myImage.Id_Image.ToString())
                            {
                                // The chosen image always gets order 0 and so sorts first on the
                                // next read.
                                cmd += "'0'";
                            }
                            else
                            {
                                // The new order is written as a quoted number string, and the
                                // database converts it to the column type.
                                cmd = cmd + "'" + (i + 1).ToString() + "'";
                            }

                            // Each UPDATE targets one image by the id collected from the reader.
                            cmd = cmd + " WHERE Id_Image = '" + list[i].ToString() + "'";
                            dCommand.CommandText = cmd;

                            // A failing UPDATE is ignored and the loop goes on, so some images can
                            // keep their old order while others are renumbered.
                            try
                            {
                                dCommand.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }

                    }
                }
                else //"FB"
                {
                    // Same steps as the MySQL branch, with FbCommand on FirebirdConnection and
                    // @-prefixed parameter names.
                    FbCommand dCommand = new FbCommand("", FirebirdConnection);
                    cmd = "UPDATE TTImages SET ";

                    cmd += "ImageOrder = @ImageOrder,";
                    cmd += "Image = @Image,";
                    cmd += "ImageExif = @ImageExif,";
                    cmd += "ImageComment = @ImageComment";

                    // As above, the row is picked by Id_Image, and Id_Item is left untouched.
                    cmd = cmd + " WHERE Id_Image = '" + myImage.Id_Image.ToString() + "'";
                    dCommand.CommandText = cmd;


                    // The four @names must match the SET list above.
                    dCommand.Parameters.AddWithValue("@ImageOrder", myImage.ImageOrder);
                    dCommand.Parameters.AddWithValue("@Image", myImage.Image);
                    dCommand.Parameters.AddWithValue("@ImageExif", myImage.ImageExif);
                    dCommand.Parameters.AddWithValue("@ImageComment", myImage.ImageComment);


                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Same message and early close as the MySQL branch, so the renumbering is
                        // skipped here as well.
                        MessageBox.Show($"ZaltaLix : Error saving the image: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        closeDB();
                        return;
                    }

                    if (SetAsMainImage)
                    {
                        //change old main image to new counted order
                        dCommand.CommandText = "SELECT Id_Image, ImageOrder FROM TTImages where TTImages.Id_Item = '" + myImage.Id_Item.ToString() + "' order by ImageOrder";
                        // Same query and id collection as the MySQL branch. The reader is closed
                        // before the UPDATEs reuse the command.
                        FbDataReader dReader = dCommand.ExecuteReader();
                        int cnt = 0;
                        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                        while (dReader.Read())
                        {
                            cnt++;
                            list.Add(dReader["Id_Image"].ToString());
                        }
                        dReader.Close();
                        // Same numbering: the chosen image gets 0 and every other image gets its
                        // list position plus one.
                        for (int i = 0; i < cnt; i++)
                        {
                            cmd = "UPDATE TTImages SET ";
                            cmd += "ImageOrder = ";
                            if (list[i].ToString() == myImage.Id_Image.ToString())
                            {
                                cmd += "'0'";
                            }
                            else
                            {
                                cmd = cmd + "'" + (i + 1).ToString() + "'";
                            }

                            cmd = cmd + " WHERE Id_Image = '" + list[i].ToString() + "'";
                            dCommand.CommandText = cmd;

                            // Errors are dropped one by one, as in the MySQL branch.
                            try
                            {
                                dCommand.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }

                    }

                 
                }
                // Closes the connection after either branch. The failed-save path has already
                // closed it and returned.
                closeDB();
            }
        }


        /// <summary>
        /// Returns the Id_Site of an existing site with the same name or of the newly inserted one,
        /// and also writes it into mySite.Id_Site. Returns 0 when the database cannot be opened or
        /// the insert fails.
        /// </summary>
        public static Int64 addSite(TTSite mySite)
        {
            if (openDB())
            {
                string cmd;

                // The branch is chosen the same way as in UpdateImage: only the exact text "mySQL"
                // takes this path.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // The name is matched in upper case and trimmed, so "Quarry " and "quarry"
                    // count as the same site on this database.
                    MySqlCommand dCommand = new MySqlCommand("select Count(*) from TTSites where SName_Upper = ?SName_Upper", mySQLConnection);
                    dCommand.Parameters.AddWithValue("?SName_Upper", mySite.SName.ToString().ToUpper().Trim());
                    // A count above zero means at least one site already has the name. That site's
                    // id is then reused and nothing is inserted.
                    if (System.Convert.ToInt64(dCommand.ExecuteScalar().ToString()) > 0)
                    {
                        // If several rows share the name, ExecuteScalar gives the Id_Site of the
                        // first row returned. The other fields of mySite are not saved in this
                        // case.
                        dCommand = new MySqlCommand("select Id_Site from TTSites where SName_Upper = ?SName_Upper", mySQLConnection);
                        dCommand.Parameters.AddWithValue("?SName_Upper", mySite.SName.ToString().ToUpper().Trim());
                        mySite.Id_Site = System.Convert.ToInt64(dCommand.ExecuteScalar().ToString());
                    }
                    else
                    {
                        // New ids are computed here as max(Id_Site)+1 and are not generated by the
                        // database.
                        dCommand = new MySqlCommand("select max(Id_Site) from TTSites", mySQLConnection);
                        // On an empty table max returns NULL, which ExecuteScalar gives as DBNull
                        // with an empty ToString, so the first site gets id 1. Otherwise the query
                        // runs a second time, and a maximum of 41 gives the new id 42.
                        if (dCommand.ExecuteScalar().ToString() == "")
                        { mySite.Id_Site = 1; }
                        else
                        { mySite.Id_Site = System.Convert.ToInt64(dCommand.ExecuteScalar().ToString()) + 1; }

                        // A fresh command is created, so the ?SName_Upper parameter of the lookup
                        // is not carried into the insert.
                        dCommand = new MySqlCommand("", mySQLConnection);

                        // The column list and the values list below must keep the same order and
                        // count, 22 entries each.
                        cmd = "insert into TTSites (Id_Site,SName,SName_Upper,STown,SDepartment,SCountry,SNearby,SType,SDescription,";
                        cmd += "SComments,SRoute,SPrivate,SPublic,SFossils,SMinerals,SArtefacts,SReserve,";
                        cmd += "SContacts,SGPS,SGPSPolygone,SOtherGPS,SVisited";
                        cmd += ")";
                        cmd += " values(?Id_Site,";
                        cmd += "?SName,";
                        cmd += "?SName_Upper,";
                        cmd += "?STown,";
                        cmd += "?SDepartment,";
                        cmd += "?SCountry,";
                        cmd += "?SNearby,";
                        cmd += "?SType,";
                        cmd += "?SDescription,";
                        cmd += "?SComments,";
                        cmd += "?SRoute,";
                        cmd += "?SPrivate,";
                        cmd += "?SPublic,";
                        cmd += "?SFossils,";
                        cmd += "?SMinerals,";
                        cmd += "?SArtefacts,";
                        cmd += "?SReserve,";
                        cmd += "?SContacts,";
                        cmd += "?SGPS,";
                        cmd += "?SGPSPolygone,";
                        cmd += "?SOtherGPS,";
                        cmd += "?SVisited";
                        cmd += ")";
                        dCommand.CommandText = cmd;

                        
                        // Id_Site is the id computed above. It also stays in mySite.Id_Site for
                        // the caller.
                        dCommand.Parameters.AddWithValue("?Id_Site", mySite.Id_Site);
                        dCommand.Parameters.AddWithValue("?SName", mySite.SName);
                        // SName_Upper is stored upper-cased and trimmed, as the lookup above
                        // compares it.
                        dCommand.Parameters.AddWithValue("?SName_Upper", mySite.SName.ToString().ToUpper().Trim());
                        dCommand.Parameters.AddWithValue("?STown", mySite.STown);
                        dCommand.Parameters.AddWithValue("?SDepartment", mySite.SDepartment);
                        dCommand.Parameters.AddWithValue("?SCountry", mySite.SCountry);
                        dCommand.Parameters.AddWithValue("?SNearby", mySite.SNearby);
                        dCommand.Parameters.AddWithValue("?SType", mySite.SType);
                        dCommand.Parameters.AddWithValue("?SDescription", mySite.SDescription);
                        dCommand.Parameters.AddWithValue("?SComments", mySite.SComments);
                        dCommand.Parameters.AddWithValue("?SRoute", mySite.SRoute);
                        dCommand.Parameters.AddWithValue("?SPrivate", mySite.SPrivate);
                        dCommand.Parameters.AddWithValue("?SPublic", mySite.SPublic);
                        dCommand.Parameters.AddWithValue("?SFossils", mySite.SFossils);
                        dCommand.Parameters.AddWithValue("?SMinerals", mySite.SMinerals);
                        dCommand.Parameters.AddWithValue("?SArtefacts", mySite.SArtefacts);
                        dCommand.Parameters.AddWithValue("?SReserve", mySite.SReserve);
                        dCommand.Parameters.AddWithValue("?SContacts", mySite.SContacts);
                        dCommand.Parameters.AddWithValue("?SGPS", mySite.SGPS);
                        dCommand.Parameters.AddWithValue("?SGPSPolygone", mySite.SGPSPolygone);
                        dCommand.Parameters.AddWithValue("?SOtherGPS", mySite.SOtherGPS);
                        dCommand.Parameters.AddWithValue("?SVisited", mySite.SVisited);
                        // If the insert throws, the id is reset to 0, which is then returned. No
                        // message is shown.
                        try
                        {
                            dCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                            mySite.Id_Site = 0;
                        }
                    }
                }
                else //"FB"
                {
                    // Firebird keeps sites in TTSites_V2. Here the name is upper-cased but not
                    // trimmed, so leading or trailing spaces are part of the match.
                    FbCommand dCommand = new FbCommand("select Count(*) from TTSites_V2 where SName_Upper = @SName_Upper", FirebirdConnection);
                    dCommand.Parameters.AddWithValue("@SName_Upper", mySite.SName.ToString().ToUpper());
                    // Same rule as above: an existing name gives back its id and nothing is
                    // inserted.
                    if (System.Convert.ToInt64(dCommand.ExecuteScalar().ToString()) > 0)
                    {
                        // With several matching rows, the first Id_Site returned is used.
                        dCommand = new FbCommand("select Id_Site from TTSites_V2 where SName_Upper = @SName_Upper", FirebirdConnection);
                        dCommand.Parameters.AddWithValue("@SName_Upper", mySite.SName.ToString().ToUpper());
                        mySite.Id_Site = System.Convert.ToInt64(dCommand.ExecuteScalar().ToString());
                    }
                    else
                    {
                        // Same max+1 rule over TTSites_V2: an empty table gives id 1.
                        dCommand = new FbCommand("select max(Id_Site) from TTSites_V2", FirebirdConnection);
                        if (dCommand.ExecuteScalar().ToString() == "")
                        { mySite.Id_Site = 1; }
                        else
                        { mySite.Id_Site = System.Convert.ToInt64(dCommand.ExecuteScalar().ToString()) + 1; }

                        // A fresh command, so the lookup parameter does not stay bound for the
                        // insert.
                        dCommand = new FbCommand("", FirebirdConnection);

                        // The same 22 columns, in the same order as the MySQL insert.
                        cmd = "insert into TTSites_V2 (Id_Site,SName,SName_Upper,STown,SDepartment,SCountry,SNearby,SType,SDescription,";
                        cmd += "SComments,SRoute,SPrivate,SPublic,SFossils,SMinerals,SArtefacts,SReserve,";
                        cmd += "SContacts,SGPS,SGPSPolygone,SOtherGPS,SVisited";
                        cmd += ")";
                        cmd += " values(@Id_Site,";
                        cmd += "@SName,";
                        cmd += "@SName_Upper,";
                        cmd += "@STown,";
                        cmd += "@SDepartment,";
                        cmd += "@SCountry,";
                        cmd += "@SNearby,";
                        cmd += "@SType,";
                        cmd += "@SDescription,";
                        cmd += "@SComments,";
                        cmd += "@SRoute,";
                        cmd += "@SPrivate,";
                        cmd += "@SPublic,";
                        cmd += "@SFossils,";
                        cmd += "@SMinerals,";
                        cmd += "@SArtefacts,";
                        cmd += "@SReserve,";
                        cmd += "@SContacts,";
                        cmd += "@SGPS,";
                        cmd += "@SGPSPolygone,";
                        cmd += "@SOtherGPS,";
                        cmd += "@SVisited";
                        cmd += ")";

                        dCommand.CommandText = cmd;

                        
                        dCommand.Parameters.AddWithValue("@Id_Site", mySite.Id_Site);
                        dCommand.Parameters.AddWithValue("@SName", mySite.SName);
                        // Stored upper-cased without trimming, to match the lookup of this branch.
                        dCommand.Parameters.AddWithValue("@SName_Upper", mySite.SName.ToString().ToUpper());
                        dCommand.Parameters.AddWithValue("@STown", mySite.STown);
                        dCommand.Parameters.AddWithValue("@SDepartment", mySite.SDepartment);
                        dCommand.Parameters.AddWithValue("@SCountry", mySite.SCountry);
                        dCommand.Parameters.AddWithValue("@SNearby", mySite.SNearby);
                        dCommand.Parameters.AddWithValue("@SType", mySite.SType);
                        dCommand.Parameters.AddWithValue("@SDescription", mySite.SDescription);
                        dCommand.Parameters.AddWithValue("@SComments", mySite.SComments);
                        dCommand.Parameters.AddWithValue("@SRoute", mySite.SRoute);
                        dCommand.Parameters.AddWithValue("@SPrivate", mySite.SPrivate);
                        dCommand.Parameters.AddWithValue("@SPublic", mySite.SPublic);
                        dCommand.Parameters.AddWithValue("@SFossils", mySite.SFossils);
                        dCommand.Parameters.AddWithValue("@SMinerals", mySite.SMinerals);
                        dCommand.Parameters.AddWithValue("@SArtefacts", mySite.SArtefacts);
                        dCommand.Parameters.AddWithValue("@SReserve", mySite.SReserve);
                        dCommand.Parameters.AddWithValue("@SContacts", mySite.SContacts);
                        dCommand.Parameters.AddWithValue("@SGPS", mySite.SGPS);
                        dCommand.Parameters.AddWithValue("@SGPSPolygone", mySite.SGPSPolygone);
                        dCommand.Parameters.AddWithValue("@SOtherGPS", mySite.SOtherGPS);
                        dCommand.Parameters.AddWithValue("@SVisited", mySite.SVisited);
                        // A failed insert sets the id to 0, as in the MySQL branch.
                        try
                        {
                            dCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                            mySite.Id_Site = 0;
                        }
                    }
                }
                // Both branches reach this point, whether the site was found, inserted, or failed
                // with id 0.
                closeDB();
                // mySite.Id_Site holds either the found id or the newly computed one, or 0 when
                // the insert threw.
                return (mySite.Id_Site);
            }
            else
                return (0);
                
            
        }


        /// <summary>
        /// Writes all ten fields of one TTBibliography row, found by Id_Bibliography, on either
        /// database; the table has the same name on both. Id_Bibliography also appears in the SET
        /// list with its own value, so the row keeps its id. IIsChanged is set to false only when
        /// the UPDATE raises no exception. A failed UPDATE is dropped silently and leaves the flag
        /// as it was, and nothing at all happens when openDB fails.
        /// </summary>
        public static void UpdateBibliography(TTbibliography myBibliography)
        {
            if (openDB())
            {

                string cmd;

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    // Empty command text, filled in below. Each ?name in the SET list has a
                    // matching parameter added after it.
                    MySqlCommand dCommand = new MySqlCommand("", mySQLConnection);
                    cmd = "UPDATE TTBibliography SET ";

                    cmd += "Id_Bibliography = ?Id_Bibliography,";
                    cmd += "BAuthor = ?BAuthor,";
                    cmd += "BTitle = ?BTitle,";
                    cmd += "BPublicationType = ?BPublicationType,";
                    cmd += "BKeywords = ?BKeywords,";
                    cmd += "BInfo = ?BInfo,";
                    cmd += "BAbstract = ?BAbstract,";
                    cmd += "BPublisher = ?BPublisher,";
                    cmd += "BISBN = ?BISBN,";
                    cmd += "BUrl = ?BUrl ";

                    // The row is chosen by the object's own Id_Bibliography.
                    cmd = cmd + "WHERE Id_Bibliography = '" + myBibliography.Id_Bibliography.ToString() + "'";
                    dCommand.CommandText = cmd;



                    dCommand.Parameters.AddWithValue("?Id_Bibliography", myBibliography.Id_Bibliography);
                    dCommand.Parameters.AddWithValue("?BAuthor", myBibliography.BAuthor);
                    dCommand.Parameters.AddWithValue("?BTitle", myBibliography.BTitle);
                    dCommand.Parameters.AddWithValue("?BPublicationType", myBibliography.BPublicationType);
                    dCommand.Parameters.AddWithValue("?BKeywords", myBibliography.BKeywords);
                    dCommand.Parameters.AddWithValue("?BInfo", myBibliography.BInfo);
                    dCommand.Parameters.AddWithValue("?BAbstract", myBibliography.BAbstract);
                    dCommand.Parameters.AddWithValue("?BPublisher", myBibliography.BPublisher);
                    dCommand.Parameters.AddWithValue("?BISBN", myBibliography.BISBN);
                    dCommand.Parameters.AddWithValue("?BUrl", myBibliography.BUrl);

                    try
                    {
                        // The count of changed rows is not checked, so an id that matches no row
                        // still clears IIsChanged.
                        dCommand.ExecuteNonQuery();
                        myBibliography.IIsChanged = false;
                    }
                    catch
                    {
                    }
                }
                else //"FB"
                {
                    // Same statement and parameters as the MySQL branch, with FbCommand and
                    // @-prefixed names.
                    FbCommand dCommand = new FbCommand("", FirebirdConnection);
                    cmd = "UPDATE TTBibliography SET ";

                    cmd += "Id_Bibliography = @Id_Bibliography,";
                    cmd += "BAuthor = @BAuthor,";
                    cmd += "BTitle = @BTitle,";
                    cmd += "BPublicationType = @BPublicationType,";
                    cmd += "BKeywords = @BKeywords,";
                    cmd += "BInfo = @BInfo,";
                    cmd += "BAbstract = @BAbstract,";
                    cmd += "BPublisher = @BPublisher,";
                    cmd += "BISBN = @BISBN,";
                    cmd += "BUrl = @BUrl ";

                    cmd = cmd + "WHERE Id_Bibliography = '" + myBibliography.Id_Bibliography.ToString() + "'";
                    dCommand.CommandText = cmd;



                    dCommand.Parameters.AddWithValue("@Id_Bibliography", myBibliography.Id_Bibliography);
                    dCommand.Parameters.AddWithValue("@BAuthor", myBibliography.BAuthor);
                    dCommand.Parameters.AddWithValue("@BTitle", myBibliography.BTitle);
                    dCommand.Parameters.AddWithValue("@BPublicationType", myBibliography.BPublicationType);
                    dCommand.Parameters.AddWithValue("@BKeywords", myBibliography.BKeywords);
                    dCommand.Parameters.AddWithValue("@BInfo", myBibliography.BInfo);
                    dCommand.Parameters.AddWithValue("@BAbstract", myBibliography.BAbstract);
                    dCommand.Parameters.AddWithValue("@BPublisher", myBibliography.BPublisher);
                    dCommand.Parameters.AddWithValue("@BISBN", myBibliography.BISBN);
                    dCommand.Parameters.AddWithValue("@BUrl", myBibliography.BUrl);

                    try
                    {
                        dCommand.ExecuteNonQuery();
                        // Same rule: the flag is cleared whenever ExecuteNonQuery returns without
                        // an exception.
                        myBibliography.IIsChanged = false;
                    }
                    catch
                    {
                    }
                }
                // Closes the connection after either branch.
                closeDB();
            }
        }


        /// <summary>
        /// Writes every field of a site except its id to the row with mySite.Id_Site: TTSites under
        /// MySQL, TTSites_V2 under Firebird. SName_Upper is rebuilt from SName upper-cased without
        /// trimming in both branches, while the MySQL lookup in addSite trims, so a name with
        /// surrounding spaces is stored with them here. IIsChanged is cleared only when the UPDATE
        /// raises no exception. Errors are dropped silently.
        /// </summary>
        public static void UpdateSite(TTSite mySite)
        {
            if (openDB())
            {

                string cmd;

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlCommand dCommand = new MySqlCommand("", mySQLConnection);
                    // The SET list has 21 columns, and each one needs a parameter of the same name
                    // below.
                    cmd = "UPDATE TTSites SET ";

                    cmd += "SName = ?SName,";
                    cmd += "SName_Upper = ?SName_Upper,";
                    cmd += "STown = ?STown,";
                    cmd += "SDepartment = ?SDepartment,";
                    cmd += "SCountry = ?SCountry,";
                    cmd += "SNearby = ?SNearby,";
                    cmd += "SType = ?SType,";
                    cmd += "SDescription = ?SDescription,";
                    cmd += "SComments = ?SComments,";
                    cmd += "SRoute = ?SRoute,";
                    cmd += "SPrivate = ?SPrivate,";
                    cmd += "SPublic = ?SPublic,";
                    cmd += "SFossils = ?SFossils,";
                    cmd += "SMinerals = ?SMinerals,";
                    cmd += "SArtefacts = ?SArtefacts,";
                    cmd += "SVisited = ?SVisited,";
                    cmd += "SReserve = ?SReserve,";
                    cmd += "SContacts = ?SContacts,";
                    cmd += "SGPS = ?SGPS,";
                    cmd += "SGPSPolygone = ?SGPSPolygone,";
                    cmd += "SOtherGPS = ?SOtherGPS ";

                    // The row is chosen by mySite.Id_Site, the id that addSite returned or found.
                    cmd = cmd + "WHERE Id_Site = '" + mySite.Id_Site.ToString() + "'";
                    dCommand.CommandText = cmd;


                    dCommand.Parameters.AddWithValue("?Id_Site", mySite.Id_Site);
                    dCommand.Parameters.AddWithValue("?SName", mySite.SName);
                    // Upper-cased here but not trimmed.
                    dCommand.Parameters.AddWithValue("?SName_Upper", mySite.SName.ToString().ToUpper());
                    dCommand.Parameters.AddWithValue("?STown", mySite.STown);
                    dCommand.Parameters.AddWithValue("?SDepartment", mySite.SDepartment);
                    dCommand.Parameters.AddWithValue("?SCountry", mySite.SCountry);
                    dCommand.Parameters.AddWithValue("?SNearby", mySite.SNearby);
                    dCommand.Parameters.AddWithValue("?SType", mySite.SType);
                    dCommand.Parameters.AddWithValue("?SDescription", mySite.SDescription);
                    dCommand.Parameters.AddWithValue("?SComments", mySite.SComments);
                    dCommand.Parameters.AddWithValue("?SRoute", mySite.SRoute);
                    dCommand.Parameters.AddWithValue("?SPrivate", mySite.SPrivate);
                    dCommand.Parameters.AddWithValue("?SPublic", mySite.SPublic);
                    dCommand.Parameters.AddWithValue("?SFossils", mySite.SFossils);
                    dCommand.Parameters.AddWithValue("?SMinerals", mySite.SMinerals);
                    dCommand.Parameters.AddWithValue("?SArtefacts", mySite.SArtefacts);
                    dCommand.Parameters.AddWithValue("?SVisited", mySite.SVisited);
                    dCommand.Parameters.AddWithValue("?SReserve", mySite.SReserve);
                    dCommand.Parameters.AddWithValue("?SContacts", mySite.SContacts);
                    dCommand.Parameters.AddWithValue("?SGPS", mySite.SGPS);
                    dCommand.Parameters.AddWithValue("?SGPSPolygone", mySite.SGPSPolygone);
                    dCommand.Parameters.AddWithValue("?SOtherGPS", mySite.SOtherGPS);

                    try
                    {
                        // The count of changed rows is not checked, so an id that matches no row
                        // still clears IIsChanged.
                        dCommand.ExecuteNonQuery();
                        mySite.IIsChanged = false;
                    }
                    catch
                    {
                    }
                }
                else //"FB"
                {
                    FbCommand dCommand = new FbCommand("", FirebirdConnection);
                    // The Firebird branch updates TTSites_V2, the table that addSite inserts into
                    // on this database.
                    cmd = "UPDATE TTSites_V2 SET ";

                    cmd += "SName = @SName,";
                    cmd += "SName_Upper = @SName_Upper,";
                    cmd += "STown = @STown,";
                    cmd += "SDepartment = @SDepartment,";
                    cmd += "SCountry = @SCountry,";
                    cmd += "SNearby = @SNearby,";
                    cmd += "SType = @SType,";
                    cmd += "SDescription = @SDescription,";
                    cmd += "SComments = @SComments,";
                    cmd += "SRoute = @SRoute,";
                    cmd += "SPrivate = @SPrivate,";
                    cmd += "SPublic = @SPublic,";
                    cmd += "SFossils = @SFossils,";
                    cmd += "SMinerals = @SMinerals,";
                    cmd += "SArtefacts = @SArtefacts,";
                    cmd += "SVisited = @SVisited,";
                    cmd += "SReserve = @SReserve,";
                    cmd += "SContacts = @SContacts,";
                    cmd += "SGPS = @SGPS,";
                    cmd += "SGPSPolygone = @SGPSPolygone,";
                    cmd += "SOtherGPS = @SOtherGPS ";

                    // Same row choice by Id_Site as in the MySQL branch.
                    cmd = cmd + "WHERE Id_Site = '" + mySite.Id_Site.ToString() + "'";
                    dCommand.CommandText = cmd;


                    dCommand.Parameters.AddWithValue("@Id_Site", mySite.Id_Site);
                    dCommand.Parameters.AddWithValue("@SName", mySite.SName);
                    dCommand.Parameters.AddWithValue("@SName_Upper", mySite.SName.ToString().ToUpper());
                    dCommand.Parameters.AddWithValue("@STown", mySite.STown);
                    dCommand.Parameters.AddWithValue("@SDepartment", mySite.SDepartment);
                    dCommand.Parameters.AddWithValue("@SCountry", mySite.SCountry);
                    dCommand.Parameters.AddWithValue("@SNearby", mySite.SNearby);
                    dCommand.Parameters.AddWithValue("@SType", mySite.SType);
                    dCommand.Parameters.AddWithValue("@SDescription", mySite.SDescription);
                    dCommand.Parameters.AddWithValue("@SComments", mySite.SComments);
                    dCommand.Parameters.AddWithValue("@SRoute", mySite.SRoute);
                    dCommand.Parameters.AddWithValue("@SPrivate", mySite.SPrivate);
                    dCommand.Parameters.AddWithValue("@SPublic", mySite.SPublic);
                    dCommand.Parameters.AddWithValue("@SFossils", mySite.SFossils);
                    dCommand.Parameters.AddWithValue("@SMinerals", mySite.SMinerals);
                    dCommand.Parameters.AddWithValue("@SArtefacts", mySite.SArtefacts);
                    dCommand.Parameters.AddWithValue("@SVisited", mySite.SVisited);
                    dCommand.Parameters.AddWithValue("@SReserve", mySite.SReserve);
                    dCommand.Parameters.AddWithValue("@SContacts", mySite.SContacts);
                    dCommand.Parameters.AddWithValue("@SGPS", mySite.SGPS);
                    dCommand.Parameters.AddWithValue("@SGPSPolygone", mySite.SGPSPolygone);
                    dCommand.Parameters.AddWithValue("@SOtherGPS", mySite.SOtherGPS);

                    try
                    {
                        dCommand.ExecuteNonQuery();
                        // Cleared on the same terms as in the MySQL branch.
                        mySite.IIsChanged = false;
                    }
                    catch
                    {
                    }
                }
                // Closes the connection after either branch.
                closeDB();
            }
        }

        /// <summary>
        /// Renames one TTStorage row by setting its Storage column to new_name where Id_Storage
        /// equals id_storage. Both values are bound as parameters on either database. Any error,
        /// and any id that matches no row, passes without notice.
        /// </summary>
        public static void UpdateStorageName(string id_storage, string new_name)
        {
            if (openDB())
            {

                string cmd;

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlCommand dCommand = new MySqlCommand("", mySQLConnection);
                    cmd = "UPDATE TTStorage SET ";

                    // The placeholder is named SName although it fills the Storage column. Its
                    // name only has to match the parameter added below.
                    cmd += "Storage = ?SName";

                    // Unlike the site and image updates, the id here is a bound parameter.
                    cmd = cmd + " WHERE Id_Storage = ?Id_Storage";
                    dCommand.CommandText = cmd;


                    dCommand.Parameters.AddWithValue("?SName", new_name.ToString());
                    dCommand.Parameters.AddWithValue("?Id_Storage", id_storage.ToString());

                    try
                    {
                        // Errors are dropped, and the caller gets no result.
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }
                else //"FB"
                {
                    FbCommand dCommand = new FbCommand("", FirebirdConnection);
                    cmd = "UPDATE TTStorage SET ";

                    // Same statement with @-prefixed names for Firebird.
                    cmd += "Storage = @SName";

                    cmd = cmd + " WHERE Id_Storage = @Id_Storage";
                    dCommand.CommandText = cmd;


                    dCommand.Parameters.AddWithValue("@SName", new_name.ToString());
                    dCommand.Parameters.AddWithValue("@Id_Storage", id_storage.ToString());

                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }
                // Closes the connection after either branch.
                closeDB();
            }
        }


        /// <summary>
        /// Merges storage old_id_storage into new_id_storage in three steps on one command: first,
        /// children whose ParentId is the old id get the new id as parent; then the old TTStorage
        /// row is deleted; finally, items in TTItems with the old Id_Storage move to the new id.
        /// Each step catches and drops its own error, so a later step still runs when an earlier
        /// one failed. Example: old 5 and new 9 turn the children of 5 into children of 9, remove
        /// storage 5 and move its items to 9.
        /// </summary>
        public static void UpdateStorageTTItem(string old_id_storage, string new_id_storage)
        {
            if (openDB())
            {

                //  change storage field in TTItems as well as the storage field in TTStorage of subitems

                string cmd;

                // The same three steps are run for each database type.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // One command object serves all three statements. Parameters added to it stay
                    // bound after CommandText changes.
                    MySqlCommand dCommand = new MySqlCommand("", mySQLConnection);
                    cmd = "UPDATE TTStorage SET ";
                    cmd += "ParentId = ?Parent";
                    cmd = cmd + " WHERE ParentId = ?OldId";
                    dCommand.CommandText = cmd;

                    dCommand.Parameters.AddWithValue("?Parent", new_id_storage.ToString());
                    dCommand.Parameters.AddWithValue("?OldId", old_id_storage.ToString());

                    try
                    {
                        // Step one: subitems of the old storage are moved under the new one before
                        // the old row is removed.
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    // ?OldId is still bound from the first statement, so the DELETE needs no new
                    // parameter.
                    dCommand.CommandText = "DELETE FROM TTStorage WHERE Id_Storage = ?OldId";
                    try
                    {
                        // The delete runs even if reparenting failed, in which case children can
                        // be left pointing at an id that no longer exists.
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }




                    // Step three moves items after the delete, still matched by the old id bound
                    // in ?OldId.
                    cmd = "UPDATE TTItems SET ";
                    cmd += "Id_storage = ?Sid";
                    cmd = cmd + " WHERE Id_Storage = ?OldId";
                    dCommand.CommandText = cmd;


                    // Only ?Sid is added here; ?OldId carries over from the first statement.
                    dCommand.Parameters.AddWithValue("?Sid", new_id_storage.ToString());

                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }
                else //FB
                {
                    // Same three steps on FirebirdConnection with @-prefixed names.
                    FbCommand dCommand = new FbCommand("", FirebirdConnection);
                    cmd = "UPDATE TTStorage SET ";
                    cmd += "ParentId = @Parent";
                    cmd = cmd + " WHERE ParentId = @OldId";
                    dCommand.CommandText = cmd;

                    dCommand.Parameters.AddWithValue("@Parent", new_id_storage.ToString());
                    dCommand.Parameters.AddWithValue("@OldId", old_id_storage.ToString());

                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    // @OldId is still bound from the reparenting statement.
                    dCommand.CommandText = "DELETE FROM TTStorage WHERE Id_Storage = @OldId";
                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }




                    // Items are moved last, matched by the old id.
                    cmd = "UPDATE TTItems SET ";
                    cmd += "Id_storage = @Sid";
                    cmd = cmd + " WHERE Id_Storage = @OldId";
                    dCommand.CommandText = cmd;


                    // Only @Sid is added; @OldId is reused.
                    dCommand.Parameters.AddWithValue("@Sid", new_id_storage.ToString());

                    try
                    {
                        dCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }

                // Closes the connection after either branch. Nothing tells the caller which steps
                // succeeded.
                closeDB();
            }

        }

    }
}
