/*
 * Loads one catalogue item from either a MySQL or a Firebird database, picked at run time by
 * Pub.DataBase_Type, together with its fossil or artefact details. Each method opens the shared
 * connection through openDB, runs a left-joined SELECT filtered by the item id, copies every
 * column into objects the caller passes in, then calls closeDB and returns how many rows it read.
 * The objects are filled in place, so a return of 0 means they were not touched. The MySQL and
 * Firebird branches are mirror copies, so any column change has to be made in all four mapping
 * blocks.
 */
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;
using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Lecture et récupération des données fossiles pour un item choisi
        /// </summary>
        /// <param name="id"></param>
        /// <param name="myItem"></param>
        /// <param name="myFossil"></param>
        public static Int64 ReadFossil(string id, TTItem myItem, TTFossil myFossil)
        {
            // Row counter and return value: 1 for a normal hit, 0 when nothing matched or the
            // connection could not be opened.
            Int64 nbre = 0;
            // All database work is gated on openDB succeeding; when it returns false the method
            // skips straight to the final else and returns 0 without running any query.
            if (openDB())
            {
                // Only the exact text "mySQL" selects the MySqlConnector branch; every other value
                // of Pub.DataBase_Type, including a different casing, falls through to the
                // Firebird branch.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // The command is built with empty text on the shared mySQLConnection, and its
                    // SQL is set on the next line.
                    MySqlCommand MySqlSelectCommand = new MySqlCommand("", mySQLConnection);
                    // The LEFT JOIN returns the TTItems row even when the item has no TTFossil
                    // row; in that case every fossil column comes back as DBNull, and the reads
                    // below turn that into empty strings.
                    MySqlSelectCommand.CommandText = "SELECT * FROM TTItems left join TTFossil on TTItems.Id_Item = TTFossil.Id_Fossil where TTItems.Id_Item = @id";
                    // The id is sent as a string parameter, not spliced into the SQL; a null id
                    // throws NullReferenceException here, before any query runs.
                    MySqlSelectCommand.Parameters.AddWithValue("@id", id.ToString());
                    MySqlDataReader MySqlSelectReader = MySqlSelectCommand.ExecuteReader();
                    // Each row overwrites the same two objects, so if the id ever matched several
                    // rows only the last one's values remain, while nbre still reports the full
                    // count.
                    while (MySqlSelectReader.Read())
                    {
                        nbre++;
                        //TTItems
                        myItem.Id_Item = Convert.ToInt64(MySqlSelectReader["Id_Item"].ToString().Trim());
                        // The ToString().Trim() pattern maps a DBNull column to "" and strips
                        // padding, so text fields are never null after this read.
                        myItem.INumber = MySqlSelectReader["INumber"].ToString().Trim();
                        myItem.INumber_Upper = MySqlSelectReader["INumber_Upper"].ToString().Trim();
                        myItem.IOldNumber = MySqlSelectReader["IOldNumber"].ToString().Trim();
                        // Convert.ToChar on a string needs exactly one character after trimming;
                        // an empty value (a NULL column) or a longer one throws FormatException,
                        // which leaves the method uncaught.
                        myItem.IType = Convert.ToChar(MySqlSelectReader["IType"].ToString().Trim());
                        myItem.IName = MySqlSelectReader["IName"].ToString().Trim();
                        // Both foreign keys are parsed as Int64, so a NULL Id_Site or Id_Storage
                        // ("" after ToString) throws FormatException instead of defaulting.
                        myItem.Id_Site = Convert.ToInt64(MySqlSelectReader["Id_Site"].ToString().Trim());
                        myItem.Id_Storage = Convert.ToInt64(MySqlSelectReader["Id_Storage"].ToString().Trim());
                        // Unlike the other fields, the two timestamps are wrapped in try/catch: a
                        // NULL or unparsable value falls back to the current local time. For
                        // example, NULL gives "", Convert.ToDateTime throws, and ICreatedDate
                        // becomes DateTime.Now.
                        try
                        {
                            myItem.ICreatedDate = Convert.ToDateTime(MySqlSelectReader["ICreatedDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.ICreatedDate = DateTime.Now;
                        }
                        try
                        {
                            // Parsing uses the current culture, so a stored date that is valid on
                            // one locale but not on another silently becomes DateTime.Now rather
                            // than failing.
                            myItem.IModifDate = Convert.ToDateTime(MySqlSelectReader["IModifDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.IModifDate = DateTime.Now;
                        }
                         // Free-text fields from here on are kept as strings as they are, with no
                         // length or format check.
                         myItem.IEnterer = MySqlSelectReader["IEnterer"].ToString().Trim();
                        myItem.IDescription = MySqlSelectReader["IDescription"].ToString().Trim();
                        myItem.IDimensions = MySqlSelectReader["IDimensions"].ToString().Trim();
                        myItem.IWeight = MySqlSelectReader["IWeight"].ToString().Trim();
                        myItem.ISite = MySqlSelectReader["ISite"].ToString().Trim();
                        // The six acquisition and sale flags are each read as one character, with
                        // the same one-character rule as IType.
                        myItem.IFound = Convert.ToChar(MySqlSelectReader["IFound"].ToString().Trim());
                        myItem.IBought = Convert.ToChar(MySqlSelectReader["IBought"].ToString().Trim());
                        myItem.ITraded = Convert.ToChar(MySqlSelectReader["ITraded"].ToString().Trim());
                        myItem.IGift = Convert.ToChar(MySqlSelectReader["IGift"].ToString().Trim());
                        myItem.IForSale = Convert.ToChar(MySqlSelectReader["IForSale"].ToString().Trim());
                        myItem.IForTrade = Convert.ToChar(MySqlSelectReader["IForTrade"].ToString().Trim());
                        myItem.IPrice = MySqlSelectReader["IPrice"].ToString().Trim();
                        // IAcquisitionDate stays a plain string and is never parsed, so it gets no
                        // DateTime.Now fallback and can hold any text.
                        myItem.IAcquisitionDate = MySqlSelectReader["IAcquisitionDate"].ToString().Trim();
                        myItem.ISalePrice = MySqlSelectReader["ISalePrice"].ToString().Trim();
                        myItem.IComments = MySqlSelectReader["IComments"].ToString().Trim();
                        myItem.INbrOfItems = MySqlSelectReader["INbrOfItems"].ToString().Trim();
                        // IRating must parse into a 16-bit signed integer: "40000" throws
                        // OverflowException, and an empty value throws FormatException.
                        myItem.IRating = Convert.ToInt16(MySqlSelectReader["IRating"].ToString().Trim());
                        myItem.IProtections = MySqlSelectReader["IProtections"].ToString().Trim();
                        myItem.IGPS = MySqlSelectReader["IGPS"].ToString().Trim();
                        myItem.IOtherCoordinates = MySqlSelectReader["IOtherCoordinates"].ToString().Trim();
                        myItem.IReferences = MySqlSelectReader["IReferences"].ToString().Trim();
                        myItem.IReferencesRTF = MySqlSelectReader["IReferencesRTF"].ToString().Trim();
                        // Any flag that came back as the NUL character is replaced by the
                        // character '0', so callers comparing against '0' and '1' never see a NUL.
                        if (myItem.IFound == 0) { myItem.IFound = '0'; }
                        if (myItem.IBought == 0) { myItem.IBought = '0'; }
                        if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                        if (myItem.IGift == 0) { myItem.IGift = '0'; }
                        if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                        if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }
                        //TTFossil
                        myFossil.Id_Fossil = Convert.ToInt64(MySqlSelectReader["Id_Item"].ToString().Trim());
                        // When no TTFossil row exists, every fossil field from here down becomes
                        // an empty string, so callers cannot tell "no fossil record" apart from
                        // "all fields blank".
                        myFossil.FGeology = MySqlSelectReader["FGeology"].ToString().Trim();
                        myFossil.FEra = MySqlSelectReader["FEra"].ToString().Trim();
                        myFossil.FPeriod = MySqlSelectReader["FPeriod"].ToString().Trim();
                        myFossil.FEpoch = MySqlSelectReader["FEpoch"].ToString().Trim();
                        myFossil.FAge = MySqlSelectReader["FAge"].ToString().Trim();
                        myFossil.FMap = MySqlSelectReader["FMap"].ToString().Trim();
                        myFossil.FKingdom = MySqlSelectReader["FKingdom"].ToString().Trim();
                        myFossil.FPhylum = MySqlSelectReader["FPhylum"].ToString().Trim();
                        myFossil.FSubPhylum = MySqlSelectReader["FSubPhylum"].ToString().Trim();
                        myFossil.FClass = MySqlSelectReader["FClass"].ToString().Trim();
                        myFossil.FSubClass = MySqlSelectReader["FSubClass"].ToString().Trim();
                        myFossil.FSuperOrder = MySqlSelectReader["FSuperOrder"].ToString().Trim();
                        myFossil.FOrder = MySqlSelectReader["FOrder"].ToString().Trim();
                        myFossil.FInfraOrder = MySqlSelectReader["FInfraOrder"].ToString().Trim();
                        myFossil.FSubOrder = MySqlSelectReader["FSubOrder"].ToString().Trim();
                        myFossil.FSuperFamily = MySqlSelectReader["FSuperFamily"].ToString().Trim();
                        myFossil.FFamily = MySqlSelectReader["FFamily"].ToString().Trim();
                        myFossil.FGenus = MySqlSelectReader["FGenus"].ToString().Trim();
                        myFossil.FSubGenus = MySqlSelectReader["FSubGenus"].ToString().Trim();
                        myFossil.FSpecies = MySqlSelectReader["FSpecies"].ToString().Trim();
                    }
                }
                else
                {
                    // Firebird branch: the same query and column mapping as the MySQL branch, run
                    // through FirebirdClient on the shared FirebirdConnection.
                    FbCommand FbSelectCommand = new FbCommand("", FirebirdConnection);
                    // The SQL text is the same as the MySQL one; the @id named parameter is
                    // accepted by both providers.
                    FbSelectCommand.CommandText = "SELECT * FROM TTItems left join TTFossil on TTItems.Id_Item = TTFossil.Id_Fossil where TTItems.Id_Item = @id";
                    // As in the MySQL branch, the id is bound as a string parameter, and a null id
                    // fails here.
                    FbSelectCommand.Parameters.AddWithValue("@id", id.ToString());
                    FbDataReader FbSelectReader = FbSelectCommand.ExecuteReader();
                    // Last row wins here too when several rows come back; nbre counts them all.
                    while (FbSelectReader.Read())
                    {
                        nbre++;
                        //TTItems
                        myItem.Id_Item = Convert.ToInt64(FbSelectReader["Id_Item"].ToString().Trim());
                        myItem.INumber = FbSelectReader["INumber"].ToString().Trim();
                        myItem.INumber_Upper = FbSelectReader["INumber_Upper"].ToString().Trim();
                        myItem.IOldNumber = FbSelectReader["IOldNumber"].ToString().Trim();
                        // IType needs exactly one character after trimming; an empty or
                        // multi-character value throws.
                        myItem.IType = Convert.ToChar(FbSelectReader["IType"].ToString().Trim());
                        myItem.IName = FbSelectReader["IName"].ToString().Trim();
                        // A NULL site or storage key makes the Int64 parse throw, as in the MySQL
                        // branch.
                        myItem.Id_Site = Convert.ToInt64(FbSelectReader["Id_Site"].ToString().Trim());
                        myItem.Id_Storage = Convert.ToInt64(FbSelectReader["Id_Storage"].ToString().Trim());
                        // The same DateTime.Now fallback as the MySQL branch applies to both
                        // timestamps.
                        try
                        {
                            myItem.ICreatedDate = Convert.ToDateTime(FbSelectReader["ICreatedDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.ICreatedDate = DateTime.Now;
                        }
                        try
                        {
                            myItem.IModifDate = Convert.ToDateTime(FbSelectReader["IModifDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.IModifDate = DateTime.Now;
                        }
                        myItem.IEnterer = FbSelectReader["IEnterer"].ToString().Trim();
                        myItem.IDescription = FbSelectReader["IDescription"].ToString().Trim();
                        myItem.IDimensions = FbSelectReader["IDimensions"].ToString().Trim();
                        myItem.IWeight = FbSelectReader["IWeight"].ToString().Trim();
                        myItem.ISite = FbSelectReader["ISite"].ToString().Trim();
                        // The flag conversions throw on NULL or multi-character values; the NUL
                        // check below only applies to a converted single character.
                        myItem.IFound = Convert.ToChar(FbSelectReader["IFound"].ToString().Trim());
                        myItem.IBought = Convert.ToChar(FbSelectReader["IBought"].ToString().Trim());
                        myItem.ITraded = Convert.ToChar(FbSelectReader["ITraded"].ToString().Trim());
                        myItem.IGift = Convert.ToChar(FbSelectReader["IGift"].ToString().Trim());
                        myItem.IForSale = Convert.ToChar(FbSelectReader["IForSale"].ToString().Trim());
                        myItem.IForTrade = Convert.ToChar(FbSelectReader["IForTrade"].ToString().Trim());
                        myItem.IPrice = FbSelectReader["IPrice"].ToString().Trim();
                        myItem.IAcquisitionDate = FbSelectReader["IAcquisitionDate"].ToString().Trim();
                        myItem.ISalePrice = FbSelectReader["ISalePrice"].ToString().Trim();
                        myItem.IComments = FbSelectReader["IComments"].ToString().Trim();
                        myItem.INbrOfItems = FbSelectReader["INbrOfItems"].ToString().Trim();
                        // Same 16-bit range rule for IRating: values outside -32768..32767 throw
                        // OverflowException.
                        myItem.IRating = Convert.ToInt16(FbSelectReader["IRating"].ToString().Trim());
                        myItem.IProtections = FbSelectReader["IProtections"].ToString().Trim();
                        myItem.IGPS = FbSelectReader["IGPS"].ToString().Trim();
                        myItem.IOtherCoordinates = FbSelectReader["IOtherCoordinates"].ToString().Trim();
                        myItem.IReferences = FbSelectReader["IReferences"].ToString().Trim();
                        myItem.IReferencesRTF = FbSelectReader["IReferencesRTF"].ToString().Trim();
                        // NUL flags are normalised to '0', matching the MySQL branch.
                        if (myItem.IFound == 0) { myItem.IFound = '0'; }
                        if (myItem.IBought == 0) { myItem.IBought = '0'; }
                        if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                        if (myItem.IGift == 0) { myItem.IGift = '0'; }
                        if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                        if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }
                        //TTFossil
                        myFossil.Id_Fossil = Convert.ToInt64(FbSelectReader["Id_Item"].ToString().Trim());
                        myFossil.FGeology = FbSelectReader["FGeology"].ToString().Trim();
                        myFossil.FEra = FbSelectReader["FEra"].ToString().Trim();
                        myFossil.FPeriod = FbSelectReader["FPeriod"].ToString().Trim();
                        myFossil.FEpoch = FbSelectReader["FEpoch"].ToString().Trim();
                        myFossil.FAge = FbSelectReader["FAge"].ToString().Trim();
                        myFossil.FMap = FbSelectReader["FMap"].ToString().Trim();
                        myFossil.FKingdom = FbSelectReader["FKingdom"].ToString().Trim();
                        myFossil.FPhylum = FbSelectReader["FPhylum"].ToString().Trim();
                        myFossil.FSubPhylum = FbSelectReader["FSubPhylum"].ToString().Trim();
                        myFossil.FClass = FbSelectReader["FClass"].ToString().Trim();
                        myFossil.FSubClass = FbSelectReader["FSubClass"].ToString().Trim();
                        myFossil.FSuperOrder = FbSelectReader["FSuperOrder"].ToString().Trim();
                        myFossil.FOrder = FbSelectReader["FOrder"].ToString().Trim();
                        myFossil.FInfraOrder = FbSelectReader["FInfraOrder"].ToString().Trim();
                        myFossil.FSubOrder = FbSelectReader["FSubOrder"].ToString().Trim();
                        myFossil.FSuperFamily = FbSelectReader["FSuperFamily"].ToString().Trim();
                        myFossil.FFamily = FbSelectReader["FFamily"].ToString().Trim();
                        myFossil.FGenus = FbSelectReader["FGenus"].ToString().Trim();
                        myFossil.FSubGenus = FbSelectReader["FSubGenus"].ToString().Trim();
                        myFossil.FSpecies = FbSelectReader["FSpecies"].ToString().Trim();
                    }
                }
                // closeDB is reached after either engine branch, but only when the read loop
                // finishes without an exception.
                closeDB();
                // Returns the number of joined rows read: 0 leaves myItem and myFossil as the
                // caller passed them.
                return nbre;
            }
            else
            {
                // openDB failed: no query ran and closeDB is not called.
                return 0;
            }
        }

        /// <summary>
        /// Lecture et récupération des données Artefacts pour un item choisi
        /// </summary>
        /// <param name="id"></param>
        /// <param name="myItem"></param>
        /// <param name="myArtefact"></param>
        public static Int64 ReadArtefact(string id, TTItem myItem, TTArtefact myArtefact)
        {
            // Same contract as ReadFossil: the count of rows read, or 0 when nothing matched or
            // the database could not be opened.
            Int64 nbre = 0;
            // Every read below depends on openDB returning true; otherwise the objects stay
            // untouched.
            if (openDB())
            {
                // Only the exact string "mySQL" picks MySqlConnector; any other setting uses
                // Firebird.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand MySqlSelectCommand = new MySqlCommand("", mySQLConnection);
                    // The LEFT JOIN to TTArtefact keeps the item row even without artefact
                    // details; the artefact columns then read as empty strings.
                    MySqlSelectCommand.CommandText = "SELECT * FROM TTItems left join TTArtefact on TTItems.Id_Item = TTArtefact.Id_Artefact where TTItems.Id_Item = @id";
                    // The string id is passed as a bound parameter; a null id throws before the
                    // query.
                    MySqlSelectCommand.Parameters.AddWithValue("@id", id.ToString());
                    MySqlDataReader MySqlSelectReader = MySqlSelectCommand.ExecuteReader();
                    // Rows overwrite myItem and myArtefact in turn, so the last matching row is
                    // what the caller gets.
                    while (MySqlSelectReader.Read())
                    {
                        nbre++;
                        //TTItems
                        myItem.Id_Item = Convert.ToInt64(MySqlSelectReader["Id_Item"].ToString().Trim());
                        myItem.INumber = MySqlSelectReader["INumber"].ToString().Trim();
                        myItem.INumber_Upper = MySqlSelectReader["INumber_Upper"].ToString().Trim();
                        myItem.IOldNumber = MySqlSelectReader["IOldNumber"].ToString().Trim();
                        // IType must be exactly one character after trimming, otherwise
                        // FormatException propagates.
                        myItem.IType = Convert.ToChar(MySqlSelectReader["IType"].ToString().Trim());
                        myItem.IName = MySqlSelectReader["IName"].ToString().Trim();
                        myItem.Id_Site = Convert.ToInt64(MySqlSelectReader["Id_Site"].ToString().Trim());
                        myItem.Id_Storage = Convert.ToInt64(MySqlSelectReader["Id_Storage"].ToString().Trim());
                        // Timestamp reads fall back to DateTime.Now on any conversion failure,
                        // including NULL columns.
                        try
                        {
                            myItem.ICreatedDate = Convert.ToDateTime(MySqlSelectReader["ICreatedDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.ICreatedDate = DateTime.Now;
                        }
                        try
                        {
                            myItem.IModifDate = Convert.ToDateTime(MySqlSelectReader["IModifDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.IModifDate = DateTime.Now;
                        }
                        myItem.IEnterer = MySqlSelectReader["IEnterer"].ToString().Trim();
                        myItem.IDescription = MySqlSelectReader["IDescription"].ToString().Trim();
                        myItem.IDimensions = MySqlSelectReader["IDimensions"].ToString().Trim();
                        myItem.IWeight = MySqlSelectReader["IWeight"].ToString().Trim();
                        myItem.ISite = MySqlSelectReader["ISite"].ToString().Trim();
                        // The flags follow the one-character rule; NULL values throw, not default.
                        myItem.IFound = Convert.ToChar(MySqlSelectReader["IFound"].ToString().Trim());
                        myItem.IBought = Convert.ToChar(MySqlSelectReader["IBought"].ToString().Trim());
                        myItem.ITraded = Convert.ToChar(MySqlSelectReader["ITraded"].ToString().Trim());
                        myItem.IGift = Convert.ToChar(MySqlSelectReader["IGift"].ToString().Trim());
                        myItem.IForSale = Convert.ToChar(MySqlSelectReader["IForSale"].ToString().Trim());
                        myItem.IForTrade = Convert.ToChar(MySqlSelectReader["IForTrade"].ToString().Trim());
                        myItem.IPrice = MySqlSelectReader["IPrice"].ToString().Trim();
                        myItem.IAcquisitionDate = MySqlSelectReader["IAcquisitionDate"].ToString().Trim();
                        myItem.ISalePrice = MySqlSelectReader["ISalePrice"].ToString().Trim();
                        myItem.IComments = MySqlSelectReader["IComments"].ToString().Trim();
                        myItem.INbrOfItems = MySqlSelectReader["INbrOfItems"].ToString().Trim();
                        // IRating must fit in an Int16; overflow or an empty value throws.
                        myItem.IRating = Convert.ToInt16(MySqlSelectReader["IRating"].ToString().Trim());
                        myItem.IProtections = MySqlSelectReader["IProtections"].ToString().Trim();
                        myItem.IGPS = MySqlSelectReader["IGPS"].ToString().Trim();
                        myItem.IOtherCoordinates = MySqlSelectReader["IOtherCoordinates"].ToString().Trim();
                        myItem.IReferences = MySqlSelectReader["IReferences"].ToString().Trim();
                        myItem.IReferencesRTF = MySqlSelectReader["IReferencesRTF"].ToString().Trim();
                        // Flags read as the NUL character are rewritten to '0'.
                        if (myItem.IFound == 0) { myItem.IFound = '0'; }
                        if (myItem.IBought == 0) { myItem.IBought = '0'; }
                        if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                        if (myItem.IGift == 0) { myItem.IGift = '0'; }
                        if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                        if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }
                        //TTArtefact
                        myArtefact.Id_Artefact = Convert.ToInt64(MySqlSelectReader["Id_Item"].ToString().Trim());
                        // The artefact descriptors are plain strings; a missing artefact row
                        // leaves them all empty.
                        myArtefact.AType = MySqlSelectReader["AType"].ToString().Trim();
                        myArtefact.AMaterial = MySqlSelectReader["AMaterial"].ToString().Trim();
                        myArtefact.APeriod = MySqlSelectReader["APeriod"].ToString().Trim();
                        myArtefact.ACulture = MySqlSelectReader["ACulture"].ToString().Trim();
                        myArtefact.ADiscovery = MySqlSelectReader["ADiscovery"].ToString().Trim();
                        myArtefact.ACoordinates = MySqlSelectReader["ACoordinates"].ToString().Trim();
                        myArtefact.AManufactureMethod = MySqlSelectReader["AManufactureMethod"].ToString().Trim();
                        myArtefact.ADecorationMethod = MySqlSelectReader["ADecorationMethod"].ToString().Trim();
                        // The two inscription fields are read on their own, with no combining or
                        // checking.
                        myArtefact.AInscription1 = MySqlSelectReader["AInscription1"].ToString().Trim();
                        myArtefact.AInscription2 = MySqlSelectReader["AInscription2"].ToString().Trim();
                    }
                }
                else
                {
                    // Firebird branch of ReadArtefact, a mirror of the MySQL branch above using
                    // the shared FirebirdConnection.
                    FbCommand FbSelectCommand = new FbCommand("", FirebirdConnection);
                    // Same left-join SQL as the MySQL branch, with the @id named parameter.
                    FbSelectCommand.CommandText = "SELECT * FROM TTItems left join TTArtefact on TTItems.Id_Item = TTArtefact.Id_Artefact where TTItems.Id_Item = @id";
                    FbSelectCommand.Parameters.AddWithValue("@id", id.ToString());
                    FbDataReader FbSelectReader = FbSelectCommand.ExecuteReader();
                    // Each returned row overwrites the objects and increments nbre.
                    while (FbSelectReader.Read())
                    {
                        nbre++;
                        //TTItems
                        myItem.Id_Item = Convert.ToInt64(FbSelectReader["Id_Item"].ToString().Trim());
                        myItem.INumber = FbSelectReader["INumber"].ToString().Trim();
                        myItem.INumber_Upper = FbSelectReader["INumber_Upper"].ToString().Trim();
                        myItem.IOldNumber = FbSelectReader["IOldNumber"].ToString().Trim();
                        myItem.IType = Convert.ToChar(FbSelectReader["IType"].ToString().Trim());
                        myItem.IName = FbSelectReader["IName"].ToString().Trim();
                        myItem.Id_Site = Convert.ToInt64(FbSelectReader["Id_Site"].ToString().Trim());
                        myItem.Id_Storage = Convert.ToInt64(FbSelectReader["Id_Storage"].ToString().Trim());
                        try
                        {
                            // NULL or unparsable creation dates become DateTime.Now here, as in
                            // every branch.
                            myItem.ICreatedDate = Convert.ToDateTime(FbSelectReader["ICreatedDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.ICreatedDate = DateTime.Now;
                        }
                        try
                        {
                            myItem.IModifDate = Convert.ToDateTime(FbSelectReader["IModifDate"].ToString().Trim());
                        }
                        catch
                        {
                            myItem.IModifDate = DateTime.Now;
                        }
                        myItem.IEnterer = FbSelectReader["IEnterer"].ToString().Trim();
                        myItem.IDescription = FbSelectReader["IDescription"].ToString().Trim();
                        myItem.IDimensions = FbSelectReader["IDimensions"].ToString().Trim();
                        myItem.IWeight = FbSelectReader["IWeight"].ToString().Trim();
                        myItem.ISite = FbSelectReader["ISite"].ToString().Trim();
                        // The flags are read as single characters and throw on empty or longer
                        // text.
                        myItem.IFound = Convert.ToChar(FbSelectReader["IFound"].ToString().Trim());
                        myItem.IBought = Convert.ToChar(FbSelectReader["IBought"].ToString().Trim());
                        myItem.ITraded = Convert.ToChar(FbSelectReader["ITraded"].ToString().Trim());
                        myItem.IGift = Convert.ToChar(FbSelectReader["IGift"].ToString().Trim());
                        myItem.IForSale = Convert.ToChar(FbSelectReader["IForSale"].ToString().Trim());
                        myItem.IForTrade = Convert.ToChar(FbSelectReader["IForTrade"].ToString().Trim());
                        myItem.IPrice = FbSelectReader["IPrice"].ToString().Trim();
                        myItem.IAcquisitionDate = FbSelectReader["IAcquisitionDate"].ToString().Trim();
                        myItem.ISalePrice = FbSelectReader["ISalePrice"].ToString().Trim();
                        myItem.IComments = FbSelectReader["IComments"].ToString().Trim();
                        myItem.INbrOfItems = FbSelectReader["INbrOfItems"].ToString().Trim();
                        // An IRating outside the Int16 range throws OverflowException.
                        myItem.IRating = Convert.ToInt16(FbSelectReader["IRating"].ToString().Trim());
                        myItem.IProtections = FbSelectReader["IProtections"].ToString().Trim();
                        myItem.IGPS = FbSelectReader["IGPS"].ToString().Trim();
                        myItem.IOtherCoordinates = FbSelectReader["IOtherCoordinates"].ToString().Trim();
                        myItem.IReferences = FbSelectReader["IReferences"].ToString().Trim();
                        myItem.IReferencesRTF = FbSelectReader["IReferencesRTF"].ToString().Trim();
                        // NUL flags are normalised to '0' so callers only see printable flag
                        // values.
                        if (myItem.IFound == 0) { myItem.IFound = '0'; }
                        if (myItem.IBought == 0) { myItem.IBought = '0'; }
                        if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                        if (myItem.IGift == 0) { myItem.IGift = '0'; }
                        if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                        if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }
                        //TTArtefact
                        myArtefact.Id_Artefact = Convert.ToInt64(FbSelectReader["Id_Item"].ToString().Trim());
                        // With no TTArtefact row these descriptors become empty strings.
                        myArtefact.AType = FbSelectReader["AType"].ToString().Trim();
                        myArtefact.AMaterial = FbSelectReader["AMaterial"].ToString().Trim();
                        myArtefact.APeriod = FbSelectReader["APeriod"].ToString().Trim();
                        myArtefact.ACulture = FbSelectReader["ACulture"].ToString().Trim();
                        myArtefact.ADiscovery = FbSelectReader["ADiscovery"].ToString().Trim();
                        myArtefact.ACoordinates = FbSelectReader["ACoordinates"].ToString().Trim();
                        myArtefact.AManufactureMethod = FbSelectReader["AManufactureMethod"].ToString().Trim();
                        myArtefact.ADecorationMethod = FbSelectReader["ADecorationMethod"].ToString().Trim();
                        myArtefact.AInscription1 = FbSelectReader["AInscription1"].ToString().Trim();
                        myArtefact.AInscription2 = FbSelectReader["AInscription2"].ToString().Trim();
                    }
                }
                // closeDB runs for both engines once the loop completes normally.
                closeDB();
                // A return of 0 means no item matched and both objects are unchanged.
                return nbre;
            }
            else
            {
                // Connection not opened: nothing was read and 0 is returned.
                return 0;
            }
        }
    }
}
