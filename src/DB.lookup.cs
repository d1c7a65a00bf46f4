/*
 * Static lookup and insert helpers on the shared DB class. They turn user-visible keys (group
 * names, item numbers, author and title pairs, site labels) into the numeric Ids stored in the
 * database, and read a site's label, its GPS text or an item's first image by Id. A method reaches
 * the database only after DB.openDB returns true; otherwise it returns 0 or an empty string, or
 * sets Id_Image to 0. Each method then runs one branch through MySqlConnector when
 * Pub.DataBase_Type reads "mySQL", and an equivalent branch through the Firebird client for any
 * other value. The two branches differ in parameter prefix (? versus @) and, for sites, in table
 * name. The two insert methods number new rows as the current maximum Id plus one and write that
 * Id back into the object they receive, so the object and the return value agree.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Returns the Id of the group whose upper-cased name matches, or adds the group and
        /// returns its new Id. The Id is also written back into myGroup. Returns 0 when the
        /// database cannot be opened or the insert fails (its error is shown).
        /// </summary>
        public static long addGroup(TTGroup myGroup)
        {
            // When the database cannot be opened the method returns 0 and leaves myGroup
            // unchanged.
            if (DB.openDB())
            {
                string SQLCommandText;

                // The database kind is compared as text; any value other than "mySQL", including a
                // different spelling, takes the Firebird branch below.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    // Comparing GroupName_Upper with the upper-cased input makes the check
                    // case-insensitive, so "Minerals" and "MINERALS" count as one group. Count(*)
                    // always yields one row, so the scalar read here is never null.
                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select Count(*) from TTGroups where GroupName_Upper = ?GroupName_Upper", mySQLConnection);
                    // ToUpper follows the casing rules of the current culture; the stored
                    // GroupName_Upper values are produced the same way on insert.
                    command.Parameters.AddWithValue("?GroupName_Upper", myGroup.GroupName.ToString().ToUpper());
                    if (Convert.ToInt64(command.ExecuteScalar().ToString()) > 0)
                    {   // Already exists
                        // A second query fetches the Id. If several rows share the upper-cased
                        // name, ExecuteScalar returns the first column of the first row the server
                        // yields.
                        command = new MySqlConnector.MySqlCommand("select Id_Group from TTGroups where GroupName_Upper = ?GroupName_Upper", mySQLConnection);
                        command.Parameters.AddWithValue("?GroupName_Upper", myGroup.GroupName.ToString().ToUpper());
                        myGroup.Id_Group = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    else
                    {
                        // The new Id is the largest existing Id plus one. On an empty table max
                        // returns NULL, which comes back as DBNull, whose text is empty, so the
                        // first group gets 1. With a largest Id of 41, the new group gets 42.
                        command = new MySqlConnector.MySqlCommand("select max(Id_Group) from TTGroups", mySQLConnection);
                        if (command.ExecuteScalar().ToString() == "")
                        {
                            myGroup.Id_Group = 1;
                        }
                        else
                        {
                            // The scalar query runs a second time here, this time to convert the
                            // maximum to a number.
                            myGroup.Id_Group = Convert.ToInt64(command.ExecuteScalar().ToString()) + 1;
                        }

                        // A fresh command is built, so the insert carries only the four parameters
                        // added below.
                        command = new MySqlConnector.MySqlCommand("", mySQLConnection);
                        SQLCommandText = "insert into TTGroups (Id_Group,GroupName,GroupName_Upper,GroupDescription)";
                        SQLCommandText += " values(?Id_Group,";
                        SQLCommandText += "?GroupName,";
                        SQLCommandText += "?GroupName_Upper,";
                        SQLCommandText += "?GroupDescription";
                        SQLCommandText += ")";
                        command.CommandText = SQLCommandText;
                        command.Parameters.AddWithValue("?Id_Group", myGroup.Id_Group);
                        command.Parameters.AddWithValue("?GroupName", myGroup.GroupName);
                        // GroupName_Upper is stored with the same ToUpper conversion the lookups
                        // use, so later case-insensitive searches find this row.
                        command.Parameters.AddWithValue("?GroupName_Upper", myGroup.GroupName.ToString().ToUpper());
                        command.Parameters.AddWithValue("?GroupDescription", myGroup.GroupDescription);
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // The error text is shown to the user and Id_Group is reset to 0. That
                            // 0 becomes the return value and tells the caller no row was added.
                            MessageBox.Show($"ZaltaLix : Error adding the group: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            myGroup.Id_Group = 0;
                        }

                    }
                }
                else
                {


                    // Firebird branch: the same count, fetch-or-insert steps as the MySQL branch,
                    // with @-prefixed parameter names.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTGroups where GroupName_Upper = @GroupName_Upper", FirebirdConnection);
                    command.Parameters.AddWithValue("@GroupName_Upper", myGroup.GroupName.ToString().ToUpper());
                    if (Convert.ToInt64(command.ExecuteScalar().ToString()) > 0)
                    {   // Already exists
                        command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Group from TTGroups where GroupName_Upper = @GroupName_Upper", FirebirdConnection);
                        command.Parameters.AddWithValue("@GroupName_Upper", myGroup.GroupName.ToString().ToUpper());
                        myGroup.Id_Group = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    else
                    {
                        // Same numbering rule as above: an empty table gives 1, otherwise the
                        // maximum plus one.
                        command = new FirebirdSql.Data.FirebirdClient.FbCommand("select max(Id_Group) from TTGroups", FirebirdConnection);
                        if (command.ExecuteScalar().ToString() == "")
                        {
                            myGroup.Id_Group = 1;
                        }
                        else
                        {
                            myGroup.Id_Group = Convert.ToInt64(command.ExecuteScalar().ToString()) + 1;
                        }

                        command = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                        SQLCommandText = "insert into TTGroups (Id_Group,GroupName,GroupName_Upper,GroupDescription)";
                        SQLCommandText += " values(@Id_Group,";
                        SQLCommandText += "@GroupName,";
                        SQLCommandText += "@GroupName_Upper,";
                        SQLCommandText += "@GroupDescription";
                        SQLCommandText += ")";
                        command.CommandText = SQLCommandText;
                        command.Parameters.AddWithValue("@Id_Group", myGroup.Id_Group);
                        command.Parameters.AddWithValue("@GroupName", myGroup.GroupName);
                        command.Parameters.AddWithValue("@GroupName_Upper", myGroup.GroupName.ToString().ToUpper());
                        command.Parameters.AddWithValue("@GroupDescription", myGroup.GroupDescription);
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // As in the MySQL branch, a failed insert is reported and leaves
                            // Id_Group at 0.
                            MessageBox.Show($"ZaltaLix : Error adding the group: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            myGroup.Id_Group = 0;
                        }

                    }
                }
            }
            else
            {
                return 0;
            }
            // Reached after either branch. Returns the existing Id, the newly assigned one, or 0
            // after a failed insert.
            return myGroup.Id_Group;
        }



        /// <summary>
        /// Finds the Id_Item of the item whose INumber matches the argument regardless of case, by
        /// comparing INumber_Upper with the upper-cased argument. Returns 0 when the database
        /// cannot be opened, when no item matches or when the query fails. INumber must not be
        /// null, because its ToString call sits outside the try.
        /// </summary>
        public static long get_ID_From_INumber(string INumber)
        {
            long id = 0;
            if (DB.openDB())
            {

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select Id_Item from TTItems where INumber_Upper = ?INumber_Upper", mySQLConnection);
                    command.Parameters.AddWithValue("?INumber_Upper", INumber.ToString().ToUpper());
                    try
                    {
                        // With no matching row ExecuteScalar returns null, so ToString throws and
                        // the catch returns 0. A NULL Id_Item comes back as DBNull, whose empty
                        // text fails Convert.ToInt64, and that also ends in 0.
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
                else
                {

                    // Firebird branch: the same case-insensitive match, with an @-prefixed
                    // parameter.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Item from TTItems where INumber_Upper = @INumber_Upper", FirebirdConnection);
                    command.Parameters.AddWithValue("@INumber_Upper", INumber.ToString().ToUpper());
                    try
                    {
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
                closeDB();

                return id;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Same lookup as get_ID_From_INumber, but against the INumber column as given, so "ab-12"
        /// does not find an item stored as "AB-12". Returns 0 on no match, on a query error or when
        /// the database cannot be opened.
        /// </summary>
        public static long get_ID_From_INumber_ExactCase(string INumber)
        {
            long id = 0;
            if (DB.openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select Id_Item from TTItems where INumber = ?INumber", mySQLConnection);
                    command.Parameters.AddWithValue("?INumber", INumber.ToString());
                    try
                    {
                        // A missing row or NULL Id ends in the catch and yields 0, as in the
                        // case-insensitive lookup.
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
                else
                {
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Item from TTItems where INumber = @INumber", FirebirdConnection);
                    command.Parameters.AddWithValue("@INumber", INumber.ToString());
                    try
                    {
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }

                closeDB();

                return id;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Returns the Id_Bibliography of the entry whose author and title both equal the given
        /// ones exactly, with no upper-casing. Returns 0 when nothing matches, when the query fails
        /// or when the database cannot be opened. BAuthor and BTitle must be non-null, since their
        /// ToString calls run before any check.
        /// </summary>
        public static long get_ID_From_AuthorAndTitle(TTbibliography myBibliography)
        {
            long id = 0;
            string BAuthor = myBibliography.BAuthor.ToString();
            string BTitle = myBibliography.BTitle.ToString();

            if (DB.openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    // Both conditions must hold. An entry with the right title but a differently
                    // spelled or differently cased author is not found.
                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select Id_Bibliography from TTBibliography where BAuthor = ?BAuthor and BTitle = ?BTitle", mySQLConnection);
                    command.Parameters.AddWithValue("?BAuthor", BAuthor.ToString());
                    command.Parameters.AddWithValue("?BTitle", BTitle.ToString());
                    try
                    {
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
                else
                {
                    // Firebird branch: the same exact two-column match.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Bibliography from TTBibliography where BAuthor = @BAuthor and BTitle = @BTitle", FirebirdConnection);
                    command.Parameters.AddWithValue("@BAuthor", BAuthor.ToString());
                    command.Parameters.AddWithValue("@BTitle", BTitle.ToString());
                    try
                    {
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }

                closeDB();

                return id;
            }
            else
            {
                return 0;
            }
        }



        /// <summary>
        /// Resolves a site label to its Id_Site. The label may end with a country after a comma, in
        /// the form get_SiteName_From_Id produces, so only the part before the last comma is looked
        /// up, case-insensitively, through SName_Upper.
        /// </summary>
        public static long get_ID_From_SiteName(string SiteName)
        {
            long id = 0;
            string SName = "";
            int separatorindex;

            // Examples: in "Lyon, France" the last comma is at index 4, so "Lyon" is searched.
            // "Lyon" has no comma (index -1) and is searched whole. In ",France" the comma is at
            // index 0, leaving no name, so 0 is returned before the database is opened. Only the
            // last comma counts: "A, B, C" is searched as "A, B".
            separatorindex = SiteName.LastIndexOf(",");
            if (separatorindex == 0)
            {
                return 0;
            }
            else if (separatorindex < 0)
            {
                SName = SiteName;
            }
            else
            {
                SName = SiteName.Substring(0, separatorindex);
            }


            if (DB.openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    // MySQL reads TTSites, while the Firebird branch below reads TTSites_V2; both
                    // match on SName_Upper against the upper-cased name.
                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select Id_Site from TTSites where SName_Upper = ?SName_Upper", mySQLConnection);
                    command.Parameters.AddWithValue("?SName_Upper", SName.ToString().ToUpper());
                    try
                    {
                        // As in the other lookups, a missing row or a NULL Id ends in the catch
                        // and returns 0.
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
                else
                {
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Id_Site from TTSites_V2 where SName_Upper = @SName_Upper", FirebirdConnection);
                    command.Parameters.AddWithValue("@SName_Upper", SName.ToString().ToUpper());
                    try
                    {
                        id = Convert.ToInt64(command.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }

                closeDB();

                return id;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Builds a site's display label from its name and country, in the "name, country" form
        /// that get_ID_From_SiteName splits apart again. Returns an empty string when the database
        /// cannot be opened, when no site has this Id or when the query fails.
        /// </summary>
        public static string get_SiteName_From_Id(long Id_Site)
        {
            string SName = "";

            if (DB.openDB())
            {

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select SName, SCountry from TTSites where Id_Site = '" + Id_Site.ToString() + "'", mySQLConnection);
                    try
                    {
                        MySqlConnector.MySqlDataReader dataReader = command.ExecuteReader();
                        // The loop keeps the values of the last row read; with no row, SName stays
                        // empty and an empty string is returned.
                        while (dataReader.Read())
                        {
                            SName = dataReader[0].ToString();
                            // The country is appended only when it is not blank after trimming,
                            // and it is appended untrimmed. Name "Lyon" with country "France"
                            // gives "Lyon, France"; with country "  " the result is just "Lyon".
                            if (dataReader[1].ToString().Trim() != "")
                            {
                                SName += ", " + dataReader[1].ToString();
                            }
                        }

                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    // Firebird branch: the same label, built from TTSites_V2.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select SName, SCountry from TTSites_V2 where Id_Site = '" + Id_Site.ToString() + "'", FirebirdConnection);
                    try
                    {
                        FbDataReader dataReader = command.ExecuteReader();
                        while (dataReader.Read())
                        {
                            SName = dataReader[0].ToString();
                            if (dataReader[1].ToString().Trim() != "")
                            {
                                SName += ", " + dataReader[1].ToString();
                            }
                        }

                    }
                    catch
                    {
                        return "";
                    }
                }
                closeDB();

                return SName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the stored SGPS text of the site with this Id, without parsing it. Returns an
        /// empty string when no row matches, when the query fails or when the database cannot be
        /// opened.
        /// </summary>
        public static string get_SiteGPS_From_Id(long Id_Site)
        {
            string SGPS = "";

            if (DB.openDB())
            {


                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select SGPS from TTSites where Id_Site = '" + Id_Site.ToString() + "'", mySQLConnection);
                    try
                    {
                        MySqlConnector.MySqlDataReader dataReader = command.ExecuteReader();
                        // If more than one row came back, the last one read wins.
                        while (dataReader.Read())
                        {
                            SGPS = dataReader[0].ToString();
                        }
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {

                    // Firebird branch: the same read, from TTSites_V2.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select SGPS from TTSites_V2 where Id_Site = '" + Id_Site.ToString() + "'", FirebirdConnection);
                    try
                    {
                        FbDataReader dataReader = command.ExecuteReader();
                        while (dataReader.Read())
                        {
                            SGPS = dataReader[0].ToString();
                        }
                    }
                    catch
                    {
                        return "";
                    }
                }

                closeDB();

                return SGPS;
            }
            else
            {
                return "";
            }
        }






        /// <summary>
        /// Fills the caller's TTImage in place with the item's image that has the lowest
        /// ImageOrder, by reading only the first row of a query sorted on that column. Id_Image set
        /// to 0 marks that nothing was loaded, either because the item has no image or because the
        /// database could not be opened. Nothing here catches exceptions, so a query or conversion
        /// error reaches the caller.
        /// </summary>
        public static void ReadFirstImage(long Id_Item, TTImage TTImage)
        {
            // IL arrive une image de l'item, qui devrait toujours exister

            if (DB.openDB())
            {


                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select * from TTImages where Id_Item = '" + Id_Item.ToString() + "' order by ImageOrder", mySQLConnection);
                    MySqlConnector.MySqlDataReader dataReader = command.ExecuteReader();

                    // Only the first row is read; images with a higher ImageOrder are skipped.
                    // Columns are read by name from select *, so the table must expose these exact
                    // column names.
                    if (dataReader.Read())
                    {
                        TTImage.Id_Image = Convert.ToInt64(dataReader["Id_Image"].ToString());
                        TTImage.Id_Item = Convert.ToInt64(dataReader["Id_Item"].ToString());
                        // ImageOrder is converted through its text to a 16-bit value, so a stored
                        // order outside -32768 to 32767, such as 40000, makes Convert.ToInt16
                        // throw.
                        TTImage.ImageOrder = Convert.ToInt16(dataReader["ImageOrder"].ToString());
                        // Image receives the column's value as a byte array of raw image data;
                        // ImageExif and ImageComment are taken as text.
                        TTImage.Image = (byte[])dataReader["Image"];
                        TTImage.ImageExif = dataReader["ImageExif"].ToString();
                        TTImage.ImageComment = dataReader["ImageComment"].ToString();
                    }
                    else
                    {
                        // normallement cela n'arrive jamais
                        TTImage.Id_Image = 0;
                    }
                }
                else
                {
                    // Firebird branch: the same first-row read in ImageOrder order, filling the
                    // same fields.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select * from TTImages where Id_Item = '" + Id_Item.ToString() + "' order by ImageOrder", FirebirdConnection);
                    FbDataReader dataReader = command.ExecuteReader();

                    if (dataReader.Read())
                    {
                        TTImage.Id_Image = Convert.ToInt64(dataReader["Id_Image"].ToString());
                        TTImage.Id_Item = Convert.ToInt64(dataReader["Id_Item"].ToString());
                        TTImage.ImageOrder = Convert.ToInt16(dataReader["ImageOrder"].ToString());
                        TTImage.Image = (byte[])dataReader["Image"];
                        TTImage.ImageExif = dataReader["ImageExif"].ToString();
                        TTImage.ImageComment = dataReader["ImageComment"].ToString();
                    }
                    else
                    {
                        // normallement cela n'arrive jamais
                        TTImage.Id_Image = 0;
                    }
                }

                // closeDB runs after either branch, whether or not a row was found.
                closeDB();
            }
            else
            {
                // Opening failed: Id_Image 0 marks the image as not loaded. The other fields keep
                // whatever the caller's object already held.
                TTImage.Id_Image = 0;
            }
        }




        /// <summary>
        /// Adds a bibliography entry and returns its new Id, which is also written back into
        /// myBibliography. Returns 0 when the database cannot be opened or the insert fails. In the
        /// Firebird branch, 0 is also returned when an entry with the same author and title exists.
        /// </summary>
        public static long addBibliography(TTbibliography myBibliography)
        {
            // Returns 0 without changing myBibliography when the database cannot be opened.
            if (DB.openDB())
            {
                string SQLCommandText;

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    // MySQL branch: no author-and-title check is made, so a second entry with the
                    // same author and title gets its own new Id. The Id is the current maximum
                    // plus one, or 1 on an empty table, where max yields NULL and its text is
                    // empty.
                    MySqlConnector.MySqlCommand command = new MySqlConnector.MySqlCommand("select max(Id_Bibliography) from TTBibliography", mySQLConnection);
                    if (command.ExecuteScalar().ToString() == "")
                    {
                        myBibliography.Id_Bibliography = 1;
                    }
                    else
                    {
                        myBibliography.Id_Bibliography = Convert.ToInt64(command.ExecuteScalar().ToString()) + 1;
                    }



                    command = new MySqlConnector.MySqlCommand("", mySQLConnection);
                    // The ten columns listed here pair one to one with the ten placeholders in the
                    // values list and the ten parameters added below, so adding a field means
                    // changing all three.
                    SQLCommandText = "insert into TTBibliography (Id_Bibliography,BAuthor,BTitle,BPublicationType,BKeywords,BInfo,BAbstract,";
                    SQLCommandText += "BPublisher,BISBN,BUrl";
                    SQLCommandText += ")";
                    SQLCommandText += " values(?Id_Bibliography,";
                    SQLCommandText += "?BAuthor,";
                    SQLCommandText += "?BTitle,";
                    SQLCommandText += "?BPublicationType,";
                    SQLCommandText += "?BKeywords,";
                    SQLCommandText += "?BInfo,";
                    SQLCommandText += "?BAbstract,";
                    SQLCommandText += "?BPublisher,";
                    SQLCommandText += "?BISBN,";
                    SQLCommandText += "?BUrl";
                    SQLCommandText += ")";
                    command.CommandText = SQLCommandText;
                    command.Parameters.AddWithValue("?Id_Bibliography", myBibliography.Id_Bibliography);
                    command.Parameters.AddWithValue("?BAuthor", myBibliography.BAuthor);
                    command.Parameters.AddWithValue("?BTitle", myBibliography.BTitle);
                    command.Parameters.AddWithValue("?BPublicationType", myBibliography.BPublicationType);
                    command.Parameters.AddWithValue("?BKeywords", myBibliography.BKeywords);
                    command.Parameters.AddWithValue("?BInfo", myBibliography.BInfo);
                    command.Parameters.AddWithValue("?BAbstract", myBibliography.BAbstract);
                    command.Parameters.AddWithValue("?BPublisher", myBibliography.BPublisher);
                    command.Parameters.AddWithValue("?BISBN", myBibliography.BISBN);
                    command.Parameters.AddWithValue("?BUrl", myBibliography.BUrl);
                    // An insert error is not shown to the user; it only sets the Id to 0, which
                    // the method then returns.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch { myBibliography.Id_Bibliography = 0; }
                }
                else
                {


                    // Firebird branch: the duplicate check compares author and title exactly as
                    // given, the same match get_ID_From_AuthorAndTitle uses, which can fetch the
                    // Id of the existing entry. TTbibliography and TTBibliography name the same
                    // table because Firebird treats unquoted identifiers as upper case.
                    FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand("select Count(*) from TTbibliography where BAuthor = @BAuthor and BTitle = @BTitle", FirebirdConnection);
                    command.Parameters.AddWithValue("@BAuthor", myBibliography.BAuthor.ToString());
                    command.Parameters.AddWithValue("@BTitle", myBibliography.BTitle.ToString());
                    if (Convert.ToInt64(command.ExecuteScalar().ToString()) > 0)
                    {   // Already exists
                        // A duplicate yields 0, the same value a failed insert gives, and no row
                        // is added.
                        myBibliography.Id_Bibliography = 0;
                    }
                    else
                    {
                        // Same numbering as the MySQL branch: the largest Id plus one, or 1 when
                        // the table is empty.
                        command = new FirebirdSql.Data.FirebirdClient.FbCommand("select max(Id_Bibliography) from TTBibliography", FirebirdConnection);
                        if (command.ExecuteScalar().ToString() == "")
                        {
                            myBibliography.Id_Bibliography = 1;
                        }
                        else
                        {
                            myBibliography.Id_Bibliography = Convert.ToInt64(command.ExecuteScalar().ToString()) + 1;
                        }

                        // A fresh command is built, so the two author and title parameters of the
                        // count query are not carried into the insert.
                        command = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                        SQLCommandText = "insert into TTBibliography (Id_Bibliography,BAuthor,BTitle,BPublicationType,BKeywords,BInfo,BAbstract,";
                        SQLCommandText += "BPublisher,BISBN,BUrl";
                        SQLCommandText += ")";
                        SQLCommandText += " values(@Id_Bibliography,";
                        SQLCommandText += "@BAuthor,";
                        SQLCommandText += "@BTitle,";
                        SQLCommandText += "@BPublicationType,";
                        SQLCommandText += "@BKeywords,";
                        SQLCommandText += "@BInfo,";
                        SQLCommandText += "@BAbstract,";
                        SQLCommandText += "@BPublisher,";
                        SQLCommandText += "@BISBN,";
                        SQLCommandText += "@BUrl";
                        SQLCommandText += ")";
                        command.CommandText = SQLCommandText;
                        command.Parameters.AddWithValue("@Id_Bibliography", myBibliography.Id_Bibliography);
                        command.Parameters.AddWithValue("@BAuthor", myBibliography.BAuthor);
                        command.Parameters.AddWithValue("@BTitle", myBibliography.BTitle);
                        command.Parameters.AddWithValue("@BPublicationType", myBibliography.BPublicationType);
                        command.Parameters.AddWithValue("@BKeywords", myBibliography.BKeywords);
                        command.Parameters.AddWithValue("@BInfo", myBibliography.BInfo);
                        command.Parameters.AddWithValue("@BAbstract", myBibliography.BAbstract);
                        command.Parameters.AddWithValue("@BPublisher", myBibliography.BPublisher);
                        command.Parameters.AddWithValue("@BISBN", myBibliography.BISBN);
                        command.Parameters.AddWithValue("@BUrl", myBibliography.BUrl);
                        // As in the MySQL branch, an insert error is not shown and leaves the Id
                        // at 0.
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch { myBibliography.Id_Bibliography = 0; }
                    }
                }

            }
            else
            {
                return 0;
            }
            // Returns the new Id, or 0 after a duplicate or a failed insert.
            return myBibliography.Id_Bibliography;
        }


    }
}
