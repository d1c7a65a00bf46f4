/*
 * Loads single records from the database by key and copies their columns into objects the caller
 * passes in, for items, rock items and bibliography entries. Each method first calls openDB and
 * returns 0 if it fails. It then picks MySQL or Firebird from Pub.DataBase_Type and runs the same
 * parameterised SELECT through MySqlCommand on mySQLConnection or FbCommand on FirebirdConnection.
 * The column mapping is written out twice, once per branch, and both copies must change together.
 * The results live in the passed objects; the return value is only a row count or an id, and
 * closeDB runs after the read loop.
 */
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;
using System;
using System.Drawing.Imaging;

namespace DaltaBex
{
    public partial class DB
    {

        /// <summary>
        /// 
        /// FUNCTIONS
        /// 
        /// </summary>


        /// <summary>
        ///  this function returns the rock Item record from trilotrack for the id item
        /// </summary>
        /// <param name="id"></param>
        /// <param name="myItem"></param>
        /// <param name="myRock"></param>
        /// <returns></returns>
        /// 
        public static long ReadRock(string id, TTItem myItem, TTRock myRock)
         {
           // Row counter and return value; 0 is returned both when openDB fails and when no row
           // matches, so callers cannot tell these two cases apart from the result.
           long count = 0;



            // Returning here skips closeDB, and myItem and myRock keep whatever values the caller
            // gave them.
            if (openDB()  == false) return 0;
                                                                                                
            // An exact, case-sensitive string comparison; any other value of DataBase_Type,
            // including "MySQL" with a different casing, takes the Firebird branch below.
            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                // The command starts with empty text on the shared connection, and its SQL is set
                // on the next statement.
                var cmd = new MySqlCommand("", mySQLConnection);

                        // The left join keeps the item row even when no TTRock row has Id_Rock
                        // equal to the item's id. The rock columns then come back as DBNull, whose
                        // ToString is an empty string, so the R fields below end up as "".
                        cmd.CommandText =
                           " SELECT * FROM TTItems left join TTRock on TTItems.Id_Item = TTRock.Id_Rock" +
                           " where TTItems.Id_Item = @id";
                        // The id is bound as a parameter rather than concatenated into the SQL
                        // text.
                        cmd.Parameters.AddWithValue("@id", id.ToString());

                var reader = cmd.ExecuteReader();

                // The loop handles zero, one or more rows; each row overwrites every field, so the
                // objects hold the last row read and count reports how many were seen.
                while (reader.Read()) {  

                    count++;

                    // Convert.ToInt64 on an empty string throws FormatException, so a NULL
                    // Id_Item, Id_Site or Id_Storage ends the read with an exception instead of a
                    // default value.
                    myItem.Id_Item = Convert.ToInt64(reader["Id_Item"].ToString().Trim());
                    myItem.INumber = reader["INumber"].ToString().Trim();
                    myItem.INumber_Upper = reader["INumber_Upper"].ToString().Trim();
                    myItem.IOldNumber = reader["IOldNumber"].ToString().Trim();
                    // Convert.ToChar on a string needs exactly one character; a NULL column (empty
                    // text) or a value of two or more characters throws FormatException.
                    myItem.IType = Convert.ToChar(reader["IType"].ToString().Trim());
                    myItem.IName = reader["IName"].ToString().Trim();
                    myItem.Id_Site = Convert.ToInt64(reader["Id_Site"].ToString().Trim());
                    myItem.Id_Storage = Convert.ToInt64(reader["Id_Storage"].ToString().Trim());

                    // The date text is parsed with the current culture; text that is empty or will
                    // not parse is caught and replaced below.
                    try {
                        myItem.ICreatedDate = Convert.ToDateTime(reader["ICreatedDate"].ToString().Trim());
                    }
                    catch {
                        // The fallback is the moment of the read, not a stored value.
                        myItem.ICreatedDate = DateTime.Now;
                    }
                    // IModifDate uses the same fallback as ICreatedDate, so two stored NULL dates
                    // both come back as the time of this read.
                    try {
                        myItem.IModifDate = Convert.ToDateTime(reader["IModifDate"].ToString().Trim());
                    } catch {
                        myItem.IModifDate = DateTime.Now;
                    }

                    // Plain text columns become "" when NULL, because the DBNull value converts to
                    // an empty string before Trim.
                    myItem.IEnterer = reader["IEnterer"].ToString().Trim();

                    myItem.IDescription = reader["IDescription"].ToString().Trim();
                    myItem.IDimensions = reader["IDimensions"].ToString().Trim();
                    myItem.IWeight = reader["IWeight"].ToString().Trim();
                    myItem.ISite = reader["ISite"].ToString().Trim();

                    // The six flags go through the same one-character rule as IType, so an empty
                    // or multi-character flag column throws here.
                    myItem.IFound = Convert.ToChar(reader["IFound"].ToString().Trim());
                    myItem.IBought = Convert.ToChar(reader["IBought"].ToString().Trim());
                    myItem.ITraded = Convert.ToChar(reader["ITraded"].ToString().Trim());
                    myItem.IGift = Convert.ToChar(reader["IGift"].ToString().Trim());
                    myItem.IForSale = Convert.ToChar(reader["IForSale"].ToString().Trim());
                    myItem.IForTrade = Convert.ToChar(reader["IForTrade"].ToString().Trim());
                 
                    // Price, acquisition date, sale price and item count stay as trimmed text, so
                    // they never fail to parse at this stage.
                    myItem.IPrice = reader["IPrice"].ToString().Trim();
                    myItem.IAcquisitionDate = reader["IAcquisitionDate"].ToString().Trim();
                    myItem.ISalePrice = reader["ISalePrice"].ToString().Trim();
                    myItem.IComments = reader["IComments"].ToString().Trim();

                    myItem.INbrOfItems = reader["INbrOfItems"].ToString().Trim();
                    // Convert.ToInt16 throws FormatException on empty text and OverflowException
                    // outside -32768..32767; for example a stored rating of 40000 stops the read.
                    myItem.IRating = Convert.ToInt16(reader["IRating"].ToString().Trim());
                    myItem.IProtections = reader["IProtections"].ToString().Trim();
                    myItem.IGPS = reader["IGPS"].ToString().Trim();
                    myItem.IOtherCoordinates = reader["IOtherCoordinates"].ToString().Trim();
                    myItem.IReferences = reader["IReferences"].ToString().Trim();
                    myItem.IReferencesRTF = reader["IReferencesRTF"].ToString().Trim();
                      

                    // A flag whose one stored character is NUL (code 0) becomes the digit '0'; a
                    // flag read as '1' is left alone. An empty flag never reaches this point,
                    // because ToChar has already thrown.
                    if (myItem.IFound == 0) { myItem.IFound = '0'; }
                    if (myItem.IBought == 0)    { myItem.IBought = '0'; }
                    if (myItem.ITraded == 0)    { myItem.ITraded = '0'; }
                    if (myItem.IGift == 0)    { myItem.IGift = '0'; }
                    if (myItem.IForSale  == 0)   { myItem.IForSale  = '0'; }
                    if (myItem.IForTrade  == 0)   { myItem.IForTrade  = '0'; }

                    // Id_Rock is copied from Id_Item of the item row, not from TTRock.Id_Rock, so
                    // it is filled even without a rock row; item 42 with no rock row gives Id_Rock
                    // 42 and empty RGroup, RProperties and RPropertiesRTF.
                    myRock.Id_Rock = Convert.ToInt64(reader["Id_Item"].ToString().Trim());
                    myRock.RGroup = reader["RGroup"].ToString().Trim();
                    myRock.RProperties = reader["RProperties"].ToString().Trim();
                    myRock.RPropertiesRTF = reader["RPropertiesRTF"].ToString().Trim();

                }

            }
            else
            {
                // The Firebird branch runs the same SQL and mapping through FbCommand on
                // FirebirdConnection, binding the same @id parameter.
                var cmd = new FbCommand("", FirebirdConnection);

                cmd.CommandText =
                   " SELECT * FROM TTItems left join TTRock on TTItems.Id_Item = TTRock.Id_Rock" +
                   " where TTItems.Id_Item = @id";
                cmd.Parameters.AddWithValue("@id", id.ToString());

                var reader = cmd.ExecuteReader();

                // Same per-row behaviour as the MySQL loop: each row overwrites the objects and
                // increments count.
                while (reader.Read())
                {
                    count++;

                    // The conversion rules match the MySQL branch: NULL numeric columns throw, and
                    // character columns must hold exactly one character.
                    myItem.Id_Item = Convert.ToInt64(reader["Id_Item"].ToString().Trim());
                    myItem.INumber = reader["INumber"].ToString().Trim();
                    myItem.INumber_Upper = reader["INumber_Upper"].ToString().Trim();
                    myItem.IOldNumber = reader["IOldNumber"].ToString().Trim();
                    myItem.IType = Convert.ToChar(reader["IType"].ToString().Trim());
                    myItem.IName = reader["IName"].ToString().Trim();
                    myItem.Id_Site = Convert.ToInt64(reader["Id_Site"].ToString().Trim());
                    myItem.Id_Storage = Convert.ToInt64(reader["Id_Storage"].ToString().Trim());

                    // If the created date cannot be parsed it falls back to the current time, as
                    // in the MySQL branch.
                    try
                    {
                        myItem.ICreatedDate = Convert.ToDateTime(reader["ICreatedDate"].ToString().Trim());
                    }
                    catch
                    {
                        myItem.ICreatedDate = DateTime.Now;
                    }
                    try
                    {
                        myItem.IModifDate = Convert.ToDateTime(reader["IModifDate"].ToString().Trim());
                    }
                    catch
                    {
                        myItem.IModifDate = DateTime.Now;
                    }

                    myItem.IEnterer = reader["IEnterer"].ToString().Trim();

                    myItem.IDescription = reader["IDescription"].ToString().Trim();
                    myItem.IDimensions = reader["IDimensions"].ToString().Trim();
                    myItem.IWeight = reader["IWeight"].ToString().Trim();
                    myItem.ISite = reader["ISite"].ToString().Trim();

                    // The flags need a single character here too; a NUL character is normalised a
                    // few statements below.
                    myItem.IFound = Convert.ToChar(reader["IFound"].ToString().Trim());
                    myItem.IBought = Convert.ToChar(reader["IBought"].ToString().Trim());
                    myItem.ITraded = Convert.ToChar(reader["ITraded"].ToString().Trim());
                    myItem.IGift = Convert.ToChar(reader["IGift"].ToString().Trim());
                    myItem.IForSale = Convert.ToChar(reader["IForSale"].ToString().Trim());
                    myItem.IForTrade = Convert.ToChar(reader["IForTrade"].ToString().Trim());

                    myItem.IPrice = reader["IPrice"].ToString().Trim();
                    myItem.IAcquisitionDate = reader["IAcquisitionDate"].ToString().Trim();
                    myItem.ISalePrice = reader["ISalePrice"].ToString().Trim();
                    myItem.IComments = reader["IComments"].ToString().Trim();

                    myItem.INbrOfItems = reader["INbrOfItems"].ToString().Trim();
                    // The same Int16 range and empty-text exceptions apply to the rating in this
                    // branch.
                    myItem.IRating = Convert.ToInt16(reader["IRating"].ToString().Trim());
                    myItem.IProtections = reader["IProtections"].ToString().Trim();
                    myItem.IGPS = reader["IGPS"].ToString().Trim();
                    myItem.IOtherCoordinates = reader["IOtherCoordinates"].ToString().Trim();
                    myItem.IReferences = reader["IReferences"].ToString().Trim();
                    myItem.IReferencesRTF = reader["IReferencesRTF"].ToString().Trim();


                    // The NUL-to-'0' normalisation for the six flags is repeated here so both
                    // database types give the same values.
                    if (myItem.IFound == 0) { myItem.IFound = '0'; }
                    if (myItem.IBought == 0) { myItem.IBought = '0'; }
                    if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                    if (myItem.IGift == 0) { myItem.IGift = '0'; }
                    if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                    if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }

                    // As in the MySQL branch, the rock id comes from the item's Id_Item column, so
                    // it is set whether or not the join matched.
                    myRock.Id_Rock = Convert.ToInt64(reader["Id_Item"].ToString().Trim());
                    myRock.RGroup = reader["RGroup"].ToString().Trim();
                    myRock.RProperties = reader["RProperties"].ToString().Trim();
                    myRock.RPropertiesRTF = reader["RPropertiesRTF"].ToString().Trim();

                }
            }


            //close DB connection *********************************
            closeDB();





            // A value of 1 is the normal result for an existing id; 0 means the objects were not
            // touched, and a value above 1 means several rows matched and the last one won.
            return count;

        }


        /// <summary>
        ///  this function returns the Item record from trilotrack for the id item
        /// </summary>
        /// <param name="id"></param>
        /// <param name="myItem"></param>
        /// <returns></returns>
        /// 
        public static long ReadItem(string id, TTItem myItem)
        {
            // Counts matching rows; a count of 0 means either openDB failed or no TTItems row has
            // this id.
            long count = 0;



            // A failed open returns without calling closeDB and leaves myItem unchanged.
            if (openDB() == false) return 0;

            // The same case-sensitive "mySQL" test as in ReadRock; every other value uses
            // Firebird.
            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                var cmd = new MySqlCommand("", mySQLConnection);

                // Only TTItems is queried, so this fills the item fields alone; ReadRock adds the
                // rock fields through a join.
                cmd.CommandText =
                   " SELECT * FROM TTItems" +
                   " where TTItems.Id_Item = @id";
                cmd.Parameters.AddWithValue("@id", id.ToString());

                var reader = cmd.ExecuteReader();

                // If several rows came back, the last one overwrites the fields.
                while (reader.Read())
                {

                    count++;

                    // An empty Id_Item, Id_Site or Id_Storage makes Convert.ToInt64 throw, which
                    // leaves this method before closeDB.
                    myItem.Id_Item = Convert.ToInt64(reader["Id_Item"].ToString().Trim());
                    myItem.INumber = reader["INumber"].ToString().Trim();
                    myItem.INumber_Upper = reader["INumber_Upper"].ToString().Trim();
                    myItem.IOldNumber = reader["IOldNumber"].ToString().Trim();
                    myItem.IType = Convert.ToChar(reader["IType"].ToString().Trim());
                    myItem.IName = reader["IName"].ToString().Trim();
                    myItem.Id_Site = Convert.ToInt64(reader["Id_Site"].ToString().Trim());
                    myItem.Id_Storage = Convert.ToInt64(reader["Id_Storage"].ToString().Trim());

                    // An unparsable or NULL created date becomes DateTime.Now rather than failing
                    // the read.
                    try
                    {
                        myItem.ICreatedDate = Convert.ToDateTime(reader["ICreatedDate"].ToString().Trim());
                    }
                    catch
                    {
                        myItem.ICreatedDate = DateTime.Now;
                    }
                    try
                    {
                        myItem.IModifDate = Convert.ToDateTime(reader["IModifDate"].ToString().Trim());
                    }
                    catch
                    {
                        myItem.IModifDate = DateTime.Now;
                    }

                    myItem.IEnterer = reader["IEnterer"].ToString().Trim();

                    myItem.IDescription = reader["IDescription"].ToString().Trim();
                    myItem.IDimensions = reader["IDimensions"].ToString().Trim();
                    myItem.IWeight = reader["IWeight"].ToString().Trim();
                    myItem.ISite = reader["ISite"].ToString().Trim();

                    // Each flag column must hold exactly one character for Convert.ToChar to
                    // succeed.
                    myItem.IFound = Convert.ToChar(reader["IFound"].ToString().Trim());
                    myItem.IBought = Convert.ToChar(reader["IBought"].ToString().Trim());
                    myItem.ITraded = Convert.ToChar(reader["ITraded"].ToString().Trim());
                    myItem.IGift = Convert.ToChar(reader["IGift"].ToString().Trim());
                    myItem.IForSale = Convert.ToChar(reader["IForSale"].ToString().Trim());
                    myItem.IForTrade = Convert.ToChar(reader["IForTrade"].ToString().Trim());

                    myItem.IPrice = reader["IPrice"].ToString().Trim();
                    myItem.IAcquisitionDate = reader["IAcquisitionDate"].ToString().Trim();
                    myItem.ISalePrice = reader["ISalePrice"].ToString().Trim();
                    myItem.IComments = reader["IComments"].ToString().Trim();

                    myItem.INbrOfItems = reader["INbrOfItems"].ToString().Trim();
                    // The rating must be non-empty and fit in a 16-bit signed integer.
                    myItem.IRating = Convert.ToInt16(reader["IRating"].ToString().Trim());
                    myItem.IProtections = reader["IProtections"].ToString().Trim();
                    myItem.IGPS = reader["IGPS"].ToString().Trim();
                    myItem.IOtherCoordinates = reader["IOtherCoordinates"].ToString().Trim();
                    myItem.IReferences = reader["IReferences"].ToString().Trim();
                    myItem.IReferencesRTF = reader["IReferencesRTF"].ToString().Trim();


                    // A NUL flag character is replaced by '0', so callers can compare flags
                    // against '0' without a separate NUL case.
                    if (myItem.IFound == 0) { myItem.IFound = '0'; }
                    if (myItem.IBought == 0) { myItem.IBought = '0'; }
                    if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                    if (myItem.IGift == 0) { myItem.IGift = '0'; }
                    if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                    if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }


                }

            }
            else
            {
                // The Firebird branch uses the same SQL and the same field-by-field mapping as the
                // MySQL branch above it.
                var cmd = new FbCommand("", FirebirdConnection);

                cmd.CommandText =
                   " SELECT * FROM TTItems" +
                   " where TTItems.Id_Item = @id";
                cmd.Parameters.AddWithValue("@id", id.ToString());

                var reader = cmd.ExecuteReader();

                // Per row, count is incremented and the item fields are overwritten, as in the
                // MySQL loop.
                while (reader.Read())
                {
                    count++;

                    myItem.Id_Item = Convert.ToInt64(reader["Id_Item"].ToString().Trim());
                    myItem.INumber = reader["INumber"].ToString().Trim();
                    myItem.INumber_Upper = reader["INumber_Upper"].ToString().Trim();
                    myItem.IOldNumber = reader["IOldNumber"].ToString().Trim();
                    myItem.IType = Convert.ToChar(reader["IType"].ToString().Trim());
                    myItem.IName = reader["IName"].ToString().Trim();
                    myItem.Id_Site = Convert.ToInt64(reader["Id_Site"].ToString().Trim());
                    myItem.Id_Storage = Convert.ToInt64(reader["Id_Storage"].ToString().Trim());

                    try
                    {
                        // The date fallback here matches the MySQL branch: parse failure gives the
                        // time of the read.
                        myItem.ICreatedDate = Convert.ToDateTime(reader["ICreatedDate"].ToString().Trim());
                    }
                    catch
                    {
                        myItem.ICreatedDate = DateTime.Now;
                    }
                    try
                    {
                        myItem.IModifDate = Convert.ToDateTime(reader["IModifDate"].ToString().Trim());
                    }
                    catch
                    {
                        myItem.IModifDate = DateTime.Now;
                    }

                    myItem.IEnterer = reader["IEnterer"].ToString().Trim();

                    myItem.IDescription = reader["IDescription"].ToString().Trim();
                    myItem.IDimensions = reader["IDimensions"].ToString().Trim();
                    myItem.IWeight = reader["IWeight"].ToString().Trim();
                    myItem.ISite = reader["ISite"].ToString().Trim();

                    myItem.IFound = Convert.ToChar(reader["IFound"].ToString().Trim());
                    myItem.IBought = Convert.ToChar(reader["IBought"].ToString().Trim());
                    myItem.ITraded = Convert.ToChar(reader["ITraded"].ToString().Trim());
                    myItem.IGift = Convert.ToChar(reader["IGift"].ToString().Trim());
                    myItem.IForSale = Convert.ToChar(reader["IForSale"].ToString().Trim());
                    myItem.IForTrade = Convert.ToChar(reader["IForTrade"].ToString().Trim());

                    myItem.IPrice = reader["IPrice"].ToString().Trim();
                    myItem.IAcquisitionDate = reader["IAcquisitionDate"].ToString().Trim();
                    myItem.ISalePrice = reader["ISalePrice"].ToString().Trim();
                    myItem.IComments = reader["IComments"].ToString().Trim();

                    myItem.INbrOfItems = reader["INbrOfItems"].ToString().Trim();
                    myItem.IRating = Convert.ToInt16(reader["IRating"].ToString().Trim());
                    myItem.IProtections = reader["IProtections"].ToString().Trim();
                    myItem.IGPS = reader["IGPS"].ToString().Trim();
                    myItem.IOtherCoordinates = reader["IOtherCoordinates"].ToString().Trim();
                    myItem.IReferences = reader["IReferences"].ToString().Trim();
                    myItem.IReferencesRTF = reader["IReferencesRTF"].ToString().Trim();


                    // The same flag normalisation as in the MySQL branch keeps results identical
                    // across database types.
                    if (myItem.IFound == 0) { myItem.IFound = '0'; }
                    if (myItem.IBought == 0) { myItem.IBought = '0'; }
                    if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                    if (myItem.IGift == 0) { myItem.IGift = '0'; }
                    if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                    if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }

 
                }
            }


            //close DB connection *********************************
            closeDB();

       


            // The item fields are valid only when the result is at least 1.
            return count;

        }


        /// <summary>
        ///  this function returns the bibliography Id_Bibliography based on the author and title
        /// </summary>
        /// <param name="author"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        /// 
        public static long ReadbibliographyAuthorTitle(string author, string title)
        {
            // 0 is the not-found result, and also the value after a failed open or any caught
            // error.
            long Id = 0;
    
            // If openDB fails the method returns 0 without running a query or calling closeDB.
            if (openDB() == false) return 0;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                // Every step that can fail is inside the try: building the command, reading rows
                // and converting Id_Bibliography. Because the catch swallows the exception,
                // closeDB is still reached.
                try
                {
                    var cmd = new MySqlCommand("", mySQLConnection);

                    // Both columns must equal the arguments, and the arguments are bound as given
                    // without trimming. A null author or title makes ToString throw inside the
                    // try, so the result is 0.
                    cmd.CommandText =
                      " SELECT * FROM TTBibliography" +
                      " where TTBibliography.BAuthor = @author and TTBibliography.BTitle = @title";
                    cmd.Parameters.AddWithValue("@author", author.ToString());
                    cmd.Parameters.AddWithValue("@title", title.ToString());

                    var reader = cmd.ExecuteReader();


                    // If several entries share the same author and title, the loop keeps the last
                    // id read; with no ORDER BY, which one that is depends on the database's row
                    // order.
                    while (reader.Read())
                    {
                        // An empty Id_Bibliography makes Convert.ToInt64 throw, and the catch
                        // below turns that into 0.
                        Id = Convert.ToInt64(reader["Id_Bibliography"].ToString().Trim());
                    }

                }
                catch
                {
                    // An id already read from an earlier row is discarded when a later step fails.
                    Id = 0;
                }

                    
            }
            else
            {
                // The Firebird branch has the same try/catch shape, so its errors also end as 0
                // rather than an exception.
                try
                {
                    var cmd = new FbCommand("", FirebirdConnection);

                    cmd.CommandText =
                      " SELECT * FROM TTBibliography" +
                      " where TTBibliography.BAuthor = @author and TTBibliography.BTitle = @title";
                    cmd.Parameters.AddWithValue("@author", author.ToString());
                    cmd.Parameters.AddWithValue("@title", title.ToString());

                    var reader = cmd.ExecuteReader();
                    
                    // As in the MySQL branch, the last matching row's id wins.
                    while (reader.Read())
                    {
                        Id = Convert.ToInt64(reader["Id_Bibliography"].ToString().Trim());
                    }
                

                }
                catch
                {
                    // Any Firebird error is reported only as 0.
                    Id = 0;
                }

            }


            //close DB connection *********************************
            closeDB();





            // A positive result is the matching Id_Bibliography; 0 gives no hint whether the cause
            // was no match, a failed open or an exception.
            return Id;

        }


        /// <summary>
        ///  this function returns the Bibliography record from trilotrack for the id item
        /// </summary>
        /// <param name="id"></param>
        /// <param name="myBib"></param>
        /// <returns></returns>
        /// 
        public static long ReadBibliography(string id, TTbibliography myBib)
        {
            // Counts matching TTBibliography rows; 0 means myBib was not filled.
            long count = 0;



            // A failed open returns 0 before any query and leaves myBib untouched.
            if (openDB() == false) return 0;

            if (Pub.DataBase_Type.ToString() == "mySQL")
            {
                var cmd = new MySqlCommand("", mySQLConnection);

                // The lookup is by primary id alone; ReadbibliographyAuthorTitle can be used first
                // to find this id from author and title.
                cmd.CommandText =
                   " SELECT * FROM TTBibliography" +
                   " where TTBibliography.Id_Bibliography = @id";
                // The id string is bound as a parameter, the same way the item readers bind
                // theirs.
                cmd.Parameters.AddWithValue("@id", id.ToString());

                var reader = cmd.ExecuteReader();


                // Each row read overwrites myBib, so the object holds the last row when more than
                // one matches.
                while (reader.Read())
                {

                    count++;

                    // Only the id is converted to a number; an empty value throws FormatException,
                    // and this method has no catch around it.
                    myBib.Id_Bibliography = Convert.ToInt64(reader["Id_Bibliography"].ToString().Trim());
                    // Every other bibliography column is copied as trimmed text, so NULL columns
                    // become "" instead of throwing.
                    myBib.BAuthor = reader["BAuthor"].ToString().Trim();
                    myBib.BTitle = reader["BTitle"].ToString().Trim();

                    myBib.BPublicationType = reader["BPublicationType"].ToString().Trim();
                    myBib.BKeywords = reader["BKeywords"].ToString().Trim();
                    myBib.BInfo = reader["BInfo"].ToString().Trim();
                    myBib.BAbstract = reader["BAbstract"].ToString().Trim();

                    myBib.BPublisher = reader["BPublisher"].ToString().Trim();
                    myBib.BISBN = reader["BISBN"].ToString().Trim();
                    myBib.BUrl = reader["BUrl"].ToString().Trim();


                }

            }
            else
            {
                // The Firebird branch repeats the query and mapping through FbCommand on
                // FirebirdConnection.
                var cmd = new FbCommand("", FirebirdConnection);

                cmd.CommandText =
                   " SELECT * FROM TTBibliography" +
                   " where TTBibliography.Id_Bibliography = @id";
                cmd.Parameters.AddWithValue("@id", id.ToString());

                var reader = cmd.ExecuteReader();


                // Same loop rules as the MySQL branch: count rises per row, and later rows
                // overwrite earlier ones.
                while (reader.Read())
                {
                    count++;

                    // Here too, an empty Id_Bibliography throws out of the method before closeDB.
                    myBib.Id_Bibliography = Convert.ToInt64(reader["Id_Bibliography"].ToString().Trim());
                    myBib.BAuthor = reader["BAuthor"].ToString().Trim();
                    myBib.BTitle = reader["BTitle"].ToString().Trim();

                    myBib.BPublicationType = reader["BPublicationType"].ToString().Trim();
                    myBib.BKeywords = reader["BKeywords"].ToString().Trim();
                    myBib.BInfo = reader["BInfo"].ToString().Trim();
                    myBib.BAbstract = reader["BAbstract"].ToString().Trim();

                    myBib.BPublisher = reader["BPublisher"].ToString().Trim();
                    myBib.BISBN = reader["BISBN"].ToString().Trim();
                    myBib.BUrl = reader["BUrl"].ToString().Trim();

                }
            }


            //close DB connection *********************************
            closeDB();





            // A result of 1 means myBib holds the requested entry, and 0 means it does not.
            return count;

        }




    }












}
