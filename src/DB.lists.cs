/*
 * Adds collection items and refills the shared in-memory lists that Pub holds, working against
 * either a MySQL or a Firebird database. addItem writes one TTItems row after checking the
 * unlock-key limit and item-number uniqueness, and picks the new Id_Item itself. Each populate
 * method reads TTItems, left-joined with its own detail table, into a list in Pub: the
 * bibliography DataTable, or the mineral, fossil, rock or artefact object lists. Every method
 * calls DB.openDB first and touches nothing if it fails, and the populate methods end with
 * DB.closeDB. Each method has two near-identical branches, one using MySqlConnector on
 * mySQLConnection and the other using FirebirdClient on FirebirdConnection.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Windows.Forms;
using MySqlConnector;
using System.Security.Policy;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Inserts a new item into TTItems and returns the Id_Item it was given. It returns -1 when
        /// an unlock key is needed or the item number already exists, and 0 when openDB or the insert
        /// fails. The mySQL branch and the Firebird branch (any other DataBase_Type value) run the
        /// same steps with their own parameter prefix, ? or @, so a change to one belongs in the
        /// other.
        /// </summary>
        public static Int64 addItem(TTItem myItem)
        {
            if (DB.openDB())
            {
                string SQLCommand;
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    //only 100 items are allowed without a key
                    MySqlCommand cmdx = new MySqlCommand("select Count(*) from TTItems", mySQLConnection);
                    // cmdx is built in every case but only run when no unlock key is set, so an
                    // install with a key never counts the rows here and is never blocked by the
                    // limit below.
                    if (Pub.UnlockKey.ToString().Trim() == "")
                    {
                        Int64 z = Convert.ToInt64(cmdx.ExecuteScalar().ToString());
                        // The block applies only while the table holds 100 to 104 rows. With 99
                        // rows the new item is inserted as the 100th. With 100 rows the key form
                        // opens and -1 is returned. At 105 or more rows neither bound holds, so
                        // the code goes on to the duplicate check and the insert.
                        if (z > 99 && z < 105)
                        {
                            //a key needed
                            FormCollection fc = Application.OpenForms;

                            // Application.OpenForms is scanned for a form whose Tag is the string
                            // "FormKey". Repeated blocked inserts then bring the one open key form
                            // to the front rather than opening more copies. Forms with a null Tag
                            // are skipped before ToString is called on it.
                            bool alreadyOpen = false;
                            foreach (Form frm in fc)
                            {
                                //iterate through
                                if (frm.Tag != null)
                                {
                                    if (frm.Tag.ToString() == "FormKey")
                                    {
                                        alreadyOpen = true;
                                        // Activate gives the existing key form focus, and break
                                        // stops the scan at the first match.
                                        frm.Activate();
                                        break;//exit for
                                    }
                                }
                            }

                            if (!alreadyOpen)
                            {
                                // The new form gets the same "FormKey" tag the scan above looks
                                // for; without that tag later calls would not find it and would
                                // open another form. Show is non-modal, so addItem returns -1 at
                                // once without waiting for a key to be entered.
                                FormKey frm = new FormKey();
                                frm.Tag = "FormKey";
                                frm.Show(); //show the form
                            }
                            return -1;
                        }
                    }
                    // The duplicate check compares the upper-cased item number with INumber_Upper.
                    // Numbers that differ only in letter case, such as "ab-1" and "AB-1",
                    // therefore count as the same item, and the insert is refused with -1, the
                    // same code the key limit uses.
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTItems where INumber_Upper = ?INumber_Upper", mySQLConnection);
                    cmd.Parameters.AddWithValue("?INumber_Upper", myItem.INumber.ToString().ToUpper());
                    //if an item already exists, return -1
                    if (Convert.ToInt64(cmd.ExecuteScalar().ToString()) > 0)
                    {
                        return -1;
                    }

                    // The new Id_Item is one more than the current maximum, so a maximum of 41
                    // gives 42. On an empty table MAX yields NULL, which arrives as DBNull and
                    // converts to an empty string, so the first item gets 1. The id is written
                    // into myItem, so the caller's object carries it too.
                    cmd = new MySqlCommand("select max(Id_Item) from TTItems", mySQLConnection);
                    if (cmd.ExecuteScalar().ToString() == "")
                    {
                        myItem.Id_Item = 1;
                    }
                    else
                    {
                        // ExecuteScalar runs the MAX query a second time here and converts that
                        // result.
                        myItem.Id_Item = Convert.ToInt64(cmd.ExecuteScalar().ToString()) + 1;
                    }

                    // The column list and the values list must stay in the same order and count,
                    // 32 entries each. ID_Site in the column list pairs with ?Id_Site in the
                    // values list.
                    SQLCommand = "insert into TTItems (Id_Item,INumber,INumber_Upper,IOldNumber,IType,IName,ID_Site,Id_Storage,ICreatedDate,";
                    SQLCommand += "IModifDate,IEnterer,IDescription,IDimensions,IWeight,ISite,IFound,IBought,ITraded,";
                    SQLCommand += "IGift,IForSale,IForTrade,IPrice,IAcquisitionDate,ISalePrice,IComments,INbrOfItems,";
                    SQLCommand += "IRating,IProtections,IGPS,IOtherCoordinates,IReferences,IReferencesRTF";
                    SQLCommand += ")";
                    SQLCommand += " values(?Id_Item,";
                    SQLCommand += "?INumber,";
                    SQLCommand += "?INumber_Upper,";
                    SQLCommand += "?IOldNumber,";
                    SQLCommand += "?IType,";
                    SQLCommand += "?IName,";
                    SQLCommand += "?Id_Site,";
                    SQLCommand += "?Id_Storage,";
                    SQLCommand += "?ICreatedDate,";
                    SQLCommand += "?IModifDate,";
                    SQLCommand += "?IEnterer,";
                    SQLCommand += "?IDescription,";
                    SQLCommand += "?IDimensions,";
                    SQLCommand += "?IWeight,";
                    SQLCommand += "?ISite,";
                    SQLCommand += "?IFound,";
                    SQLCommand += "?IBought,";
                    SQLCommand += "?ITraded,";
                    SQLCommand += "?IGift,";
                    SQLCommand += "?IForSale,";
                    SQLCommand += "?IForTrade,";
                    SQLCommand += "?IPrice,";
                    SQLCommand += "?IAcquisitionDate,";
                    SQLCommand += "?ISalePrice,";
                    SQLCommand += "?IComments,";
                    SQLCommand += "?INbrOfItems,";
                    SQLCommand += "?IRating,";
                    SQLCommand += "?IProtections,";
                    SQLCommand += "?IGPS,";
                    SQLCommand += "?IOtherCoordinates,";
                    SQLCommand += "?IReferences,";
                    SQLCommand += "?IReferencesRTF";
                    SQLCommand += ")";

                    // A fresh command is used for the insert, and its text is assigned on the next
                    // line once the whole statement has been built.
                    cmd = new MySqlCommand("", mySQLConnection);
                    cmd.CommandText = SQLCommand;

                    // Parameters are bound by name, so the order of these AddWithValue calls need
                    // not follow the values list; only each name must match a placeholder.
                    cmd.Parameters.AddWithValue("?Id_Item", myItem.Id_Item);
                    cmd.Parameters.AddWithValue("?INumber", myItem.INumber);
                    // INumber_Upper is derived here with the same ToUpper used by the duplicate
                    // check above. That keeps the stored column in step with later duplicate
                    // checks for this row.
                    cmd.Parameters.AddWithValue("?INumber_Upper", myItem.INumber.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?IOldNumber", myItem.IOldNumber);
                    cmd.Parameters.AddWithValue("?IType", myItem.IType);
                    cmd.Parameters.AddWithValue("?IName", myItem.IName);
                    cmd.Parameters.AddWithValue("?Id_Site", myItem.Id_Site);
                    cmd.Parameters.AddWithValue("?Id_Storage", myItem.Id_Storage);
                    // Only the creation time comes from the clock; IModifDate and all other fields
                    // are taken from myItem as given. In this branch the time is sent as text in
                    // year-month-day order with milliseconds, while the Firebird branch passes the
                    // DateTime value itself.
                    DateTime dt = System.DateTime.Now;
                    String test = dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    cmd.Parameters.AddWithValue("?ICreatedDate", test.ToString());
                    cmd.Parameters.AddWithValue("?IModifDate", myItem.IModifDate);
                    cmd.Parameters.AddWithValue("?IEnterer", myItem.IEnterer);
                    cmd.Parameters.AddWithValue("?IDescription", myItem.IDescription);
                    cmd.Parameters.AddWithValue("?IDimensions", myItem.IDimensions);
                    cmd.Parameters.AddWithValue("?IWeight", myItem.IWeight);
                    cmd.Parameters.AddWithValue("?ISite", myItem.ISite);
                    cmd.Parameters.AddWithValue("?IFound", myItem.IFound);
                    cmd.Parameters.AddWithValue("?IBought", myItem.IBought);
                    cmd.Parameters.AddWithValue("?ITraded", myItem.ITraded);
                    cmd.Parameters.AddWithValue("?IGift", myItem.IGift);
                    cmd.Parameters.AddWithValue("?IForSale", myItem.IForSale);
                    cmd.Parameters.AddWithValue("?IForTrade", myItem.IForTrade);
                    cmd.Parameters.AddWithValue("?IPrice", myItem.IPrice);
                    cmd.Parameters.AddWithValue("?IAcquisitionDate", myItem.IAcquisitionDate);
                    cmd.Parameters.AddWithValue("?ISalePrice", myItem.ISalePrice);
                    cmd.Parameters.AddWithValue("?IComments", myItem.IComments);
                    cmd.Parameters.AddWithValue("?INbrOfItems", myItem.INbrOfItems);
                    cmd.Parameters.AddWithValue("?IRating", myItem.IRating);
                    cmd.Parameters.AddWithValue("?IProtections", myItem.IProtections);
                    cmd.Parameters.AddWithValue("?IGPS", myItem.IGPS);
                    cmd.Parameters.AddWithValue("?IOtherCoordinates", myItem.IOtherCoordinates);
                    cmd.Parameters.AddWithValue("?IReferences", myItem.IReferences);
                    cmd.Parameters.AddWithValue("?IReferencesRTF", myItem.IReferencesRTF);


                    // Any exception from the insert is swallowed and reported only as 0, the same
                    // code as a failed openDB. myItem.Id_Item already holds the chosen id at that
                    // point, even though no row was written.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        return 0;
                    }
                }
                else
                {
                    FbCommand cmdx = new FbCommand("select Count(*) from TTItems", FirebirdConnection);

                    //only 100 items are allowed without a key
                    if (Pub.UnlockKey.ToString().Trim() == "")
                    {
                        // This is the same 100 to 104 row window as in the MySQL branch, with the
                        // same single-form handling of the key form.
                        Int64 z = Convert.ToInt64(cmdx.ExecuteScalar().ToString());
                        if (z > 99 && z < 105)
                        {
                            //a key needed
                            FormCollection fc = Application.OpenForms;

                            bool alreadyOpen = false;
                            foreach (Form frm in fc)
                            {
                                //iterate through
                                if (frm.Tag != null)
                                {
                                    if (frm.Tag.ToString() == "FormKey")
                                    {
                                        alreadyOpen = true;
                                        frm.Activate();
                                        break;//exit for
                                    }
                                }
                            }

                            if (!alreadyOpen)
                            {
                                FormKey frm = new FormKey();
                                frm.Tag = "FormKey";
                                frm.Show(); //show the form
                            }
                            return -1;
                        }
                    }

                    // Firebird uses @ placeholders, and the item number is upper-cased on the
                    // client exactly as it is for the stored INumber_Upper below.
                    FbCommand cmd = new FbCommand("select Count(*) from TTItems where INumber_Upper = @INumber_Upper", FirebirdConnection);
                    cmd.Parameters.AddWithValue("@INumber_Upper", myItem.INumber.ToString().ToUpper());
                    //if an item already exists, return -1
                    if (Convert.ToInt64(cmd.ExecuteScalar().ToString()) > 0)
                    {
                        return -1;
                    }

                    cmd = new FbCommand("select max(Id_Item) from TTItems", FirebirdConnection);
                    // As above, a NULL maximum on an empty table becomes an empty string and the
                    // first id is 1.
                    if (cmd.ExecuteScalar().ToString() == "")
                    {
                        myItem.Id_Item = 1;
                    }
                    else
                    {
                        myItem.Id_Item = Convert.ToInt64(cmd.ExecuteScalar().ToString()) + 1;
                    }

                    // Here the command is created before the SQL text is built, and the text is
                    // assigned once it is complete.
                    cmd = new FbCommand("", FirebirdConnection);

                    SQLCommand = "insert into TTItems (Id_Item,INumber,INumber_Upper,IOldNumber,IType,IName,ID_Site,Id_Storage,ICreatedDate,";
                    SQLCommand += "IModifDate,IEnterer,IDescription,IDimensions,IWeight,ISite,IFound,IBought,ITraded,";
                    SQLCommand += "IGift,IForSale,IForTrade,IPrice,IAcquisitionDate,ISalePrice,IComments,INbrOfItems,";
                    SQLCommand += "IRating,IProtections,IGPS,IOtherCoordinates,IReferences,IReferencesRTF";
                    SQLCommand += ")";
                    SQLCommand += " values(@Id_Item,";
                    SQLCommand += "@INumber,";
                    SQLCommand += "@INumber_Upper,";
                    SQLCommand += "@IOldNumber,";
                    SQLCommand += "@IType,";
                    SQLCommand += "@IName,";
                    SQLCommand += "@Id_Site,";
                    SQLCommand += "@Id_Storage,";
                    SQLCommand += "@ICreatedDate,";
                    SQLCommand += "@IModifDate,";
                    SQLCommand += "@IEnterer,";
                    SQLCommand += "@IDescription,";
                    SQLCommand += "@IDimensions,";
                    SQLCommand += "@IWeight,";
                    SQLCommand += "@ISite,";
                    SQLCommand += "@IFound,";
                    SQLCommand += "@IBought,";
                    SQLCommand += "@ITraded,";
                    SQLCommand += "@IGift,";
                    SQLCommand += "@IForSale,";
                    SQLCommand += "@IForTrade,";
                    SQLCommand += "@IPrice,";
                    SQLCommand += "@IAcquisitionDate,";
                    SQLCommand += "@ISalePrice,";
                    SQLCommand += "@IComments,";
                    SQLCommand += "@INbrOfItems,";
                    SQLCommand += "@IRating,";
                    SQLCommand += "@IProtections,";
                    SQLCommand += "@IGPS,";
                    SQLCommand += "@IOtherCoordinates,";
                    SQLCommand += "@IReferences,";
                    SQLCommand += "@IReferencesRTF";
                    SQLCommand += ")";

                    cmd.CommandText = SQLCommand;

                    cmd.Parameters.AddWithValue("@Id_Item", myItem.Id_Item);
                    cmd.Parameters.AddWithValue("@INumber", myItem.INumber);
                    cmd.Parameters.AddWithValue("@INumber_Upper", myItem.INumber.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("@IOldNumber", myItem.IOldNumber);
                    cmd.Parameters.AddWithValue("@IType", myItem.IType);
                    cmd.Parameters.AddWithValue("@IName", myItem.IName);
                    cmd.Parameters.AddWithValue("@Id_Site", myItem.Id_Site);
                    cmd.Parameters.AddWithValue("@Id_Storage", myItem.Id_Storage);
                    // The creation time goes in as a DateTime, so the Firebird client converts it
                    // rather than receiving a preformatted string.
                    cmd.Parameters.AddWithValue("@ICreatedDate", System.DateTime.Now);
                    cmd.Parameters.AddWithValue("@IModifDate", myItem.IModifDate);
                    cmd.Parameters.AddWithValue("@IEnterer", myItem.IEnterer);
                    cmd.Parameters.AddWithValue("@IDescription", myItem.IDescription);
                    cmd.Parameters.AddWithValue("@IDimensions", myItem.IDimensions);
                    cmd.Parameters.AddWithValue("@IWeight", myItem.IWeight);
                    cmd.Parameters.AddWithValue("@ISite", myItem.ISite);
                    cmd.Parameters.AddWithValue("@IFound", myItem.IFound);
                    cmd.Parameters.AddWithValue("@IBought", myItem.IBought);
                    cmd.Parameters.AddWithValue("@ITraded", myItem.ITraded);
                    cmd.Parameters.AddWithValue("@IGift", myItem.IGift);
                    cmd.Parameters.AddWithValue("@IForSale", myItem.IForSale);
                    cmd.Parameters.AddWithValue("@IForTrade", myItem.IForTrade);
                    cmd.Parameters.AddWithValue("@IPrice", myItem.IPrice);
                    cmd.Parameters.AddWithValue("@IAcquisitionDate", myItem.IAcquisitionDate);
                    cmd.Parameters.AddWithValue("@ISalePrice", myItem.ISalePrice);
                    cmd.Parameters.AddWithValue("@IComments", myItem.IComments);
                    cmd.Parameters.AddWithValue("@INbrOfItems", myItem.INbrOfItems);
                    cmd.Parameters.AddWithValue("@IRating", myItem.IRating);
                    cmd.Parameters.AddWithValue("@IProtections", myItem.IProtections);
                    cmd.Parameters.AddWithValue("@IGPS", myItem.IGPS);
                    cmd.Parameters.AddWithValue("@IOtherCoordinates", myItem.IOtherCoordinates);
                    cmd.Parameters.AddWithValue("@IReferences", myItem.IReferences);
                    cmd.Parameters.AddWithValue("@IReferencesRTF", myItem.IReferencesRTF);

                    // A failed insert again returns 0 with no detail about the cause.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        return 0;
                    }
                }
                // This is the only place a chosen id is returned, so every other exit from addItem
                // reports -1 or 0.
                return myItem.Id_Item;
            }
            return 0;  //zero means problem
        }

        /// <summary>
        /// Refills Pub.DT_Bibliography from TTBibliography sorted by author. If openDB fails the
        /// table is left as it was. Otherwise it is cleared before reading, so rows from an earlier
        /// call never remain, and an empty result leaves an empty table.
        /// </summary>
        public static void populateBibliographyList()
        {
            if (DB.openDB())
            {
                Pub.DT_Bibliography.Clear();
                String BTitle = "";
                String BAuthor = "";

                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    cmd.CommandText = "SELECT Id_Bibliography, BAuthor, BTitle , BKeywords from TTBibliography order by BAuthor";
                    MySqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        BAuthor = dr["BAuthor"].ToString();
                        // Line breaks in author and title become single spaces so each entry stays
                        // on one line; with a "\r\n" newline, "Part one\r\nPart two" becomes "Part
                        // one Part two". Keywords are copied unchanged.
                        BAuthor = BAuthor.Replace(Environment.NewLine, " ");
                        BTitle = dr["BTitle"].ToString();
                        BTitle = BTitle.Replace(Environment.NewLine, " ");
                        // Values are added by position as id, author, title and keywords, all as
                        // strings, so the DataTable's columns must be in that order. A NULL column
                        // arrives as DBNull and becomes an empty string.
                        Pub.DT_Bibliography.Rows.Add(new object[] { dr["Id_Bibliography"].ToString(), BAuthor, BTitle, dr["BKeywords"].ToString() });
                    }
                    dr.Close();
                }
                else
                {
                    // The Firebird branch runs the same query and builds the same rows through
                    // FbCommand.
                    FbCommand cmd = new FbCommand("", FirebirdConnection);
                    cmd.CommandText = "SELECT Id_Bibliography, BAuthor, BTitle , BKeywords from TTBibliography order by BAuthor";
                    FbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        BAuthor = dr["BAuthor"].ToString();
                        BAuthor = BAuthor.Replace(Environment.NewLine, " ");
                        BTitle = dr["BTitle"].ToString();
                        BTitle = BTitle.Replace(Environment.NewLine, " ");
                        Pub.DT_Bibliography.Rows.Add(new object[] { dr["Id_Bibliography"].ToString(), BAuthor, BTitle, dr["BKeywords"].ToString() });
                    }
                    dr.Close();
                }
                // The connection is closed only after the reader in either branch has been closed.
                DB.closeDB();
            }
        }


        /// <summary>
        /// Rebuilds Pub.olvMinerals with one olvMineral for each TTItems row of type 'M', in
        /// INumber order, taking the mineral columns from the TTMineral row whose Id_Mineral equals
        /// the item's Id_Item. The list is cleared only after openDB succeeds.
        /// </summary>
        public static void populateMineralList()
        {
            if (DB.openDB())
            {
                Pub.olvMinerals.Clear();
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IRating, TTMineral.MName, TTMineral.MFormula, TTMineral.MCrystal, TTMineral.MDana, TTMineral.MStrunz ";
                    // The left join keeps items that have no TTMineral row. Their mineral columns
                    // come back NULL and appear as empty strings, so such items still show with
                    // their number and rating.
                    cmd.CommandText += "FROM TTItems left join TTMineral on TTItems.Id_Item = TTMineral.Id_Mineral where TTItems.IType = 'M' order by TTItems.INumber";
                    MySqlDataReader dr = cmd.ExecuteReader();

                    // The loop stops when the reader runs out of rows or when n reaches MaxN, two
                    // billion rows.
                    Int64 MaxN = 2000000000;
                    Int64 n = 0;
                    while (dr.Read() && n < MaxN)
                    {
                        n++;
                        olvMineral m = new olvMineral();
                        // Every field is stored as display text, including the rating.
                        m.DTNumber = dr["INumber"].ToString();
                        m.MName = dr["MName"].ToString();
                        m.MFormula = dr["MFormula"].ToString();
                        m.MCrystal = dr["MCrystal"].ToString();
                        m.MDana = dr["MDana"].ToString();
                        m.MStrunz = dr["MStrunz"].ToString();
                        m.DTRating = dr["IRating"].ToString();
                        Pub.olvMinerals.Add(m);
                    }
                    dr.Close();
                }
                else
                {
                    // The Firebird branch runs the same join and fills the same fields.
                    FbCommand cmd = new FbCommand("", FirebirdConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IRating, TTMineral.MName, TTMineral.MFormula, TTMineral.MCrystal, TTMineral.MDana, TTMineral.MStrunz ";
                    cmd.CommandText += "FROM TTItems left join TTMineral on TTItems.Id_Item = TTMineral.Id_Mineral where TTItems.IType = 'M' order by TTItems.INumber";
                    FbDataReader dr = cmd.ExecuteReader();

                    Int64 MaxN = 2000000000;
                    Int64 n = 0;
                    while (dr.Read() && n < MaxN)
                    {
                        n++;
                        olvMineral m = new olvMineral();
                        m.DTNumber = dr["INumber"].ToString();
                        m.MName = dr["MName"].ToString();
                        m.MFormula = dr["MFormula"].ToString();
                        m.MCrystal = dr["MCrystal"].ToString();
                        m.MDana = dr["MDana"].ToString();
                        m.MStrunz = dr["MStrunz"].ToString();
                        m.DTRating = dr["IRating"].ToString();
                        Pub.olvMinerals.Add(m);
                    }
                    dr.Close();
                }
                DB.closeDB();
            }
        }

        /// <summary>
        /// Rebuilds Pub.olvFossils from TTItems rows of type 'F', each joined to the TTFossil row
        /// with the same id, and keeps INumber order.
        /// </summary>
        public static void populateFossilList()
        {
            if (DB.openDB())
            {
                Pub.olvFossils.Clear();
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IRating, TTFossil.FGenus, TTFossil.FSpecies, TTFossil.FPeriod, TTFossil.FEpoch, TTFossil.FAge, TTFossil.FClass, TTFossil.FOrder ";
                    // The left join keeps fossil items that have no TTFossil row, and their fossil
                    // columns come back NULL.
                    cmd.CommandText += "FROM TTItems left join TTFossil on TTItems.Id_Item = TTFossil.Id_Fossil where TTItems.IType = 'F' order by TTItems.INumber";
                    MySqlDataReader dr = cmd.ExecuteReader();

                    Int64 MaxN = 2000000000;
                    Int64 n = 0;
                    while (dr.Read() && n < MaxN)
                    {
                        n++;
                        // The name, age and taxonomy shown in the list are each built from several
                        // fossil columns by Pub.FormatGenus, Pub.FormatPeriod and
                        // Pub.FormatTaxonomy. For items without a detail row those helpers receive
                        // empty strings.
                        String Genus = Pub.FormatGenus(dr["FGenus"].ToString(), dr["FSpecies"].ToString());
                        String Period = Pub.FormatPeriod(dr["FPeriod"].ToString(), dr["FEpoch"].ToString(), dr["FAge"].ToString());
                        String Taxonomy = Pub.FormatTaxonomy(dr["FClass"].ToString(), dr["FOrder"].ToString());

                        olvFossil f = new olvFossil();
                        f.DTNumber = dr["INumber"].ToString();
                        f.DTName = Genus;
                        f.DTAge = Period;
                        f.DTTaxonomy = Taxonomy;
                        f.DTRating = dr["IRating"].ToString();
                        Pub.olvFossils.Add(f);
                    }
                    dr.Close();
                }
                else
                {
                    FbCommand cmd = new FbCommand("", FirebirdConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IRating, TTFossil.FGenus, TTFossil.FSpecies, TTFossil.FPeriod, TTFossil.FEpoch, TTFossil.FAge, TTFossil.FClass, TTFossil.FOrder ";
                    cmd.CommandText += "FROM TTItems left join TTFossil on TTItems.Id_Item = TTFossil.Id_Fossil where TTItems.IType = 'F' order by TTItems.INumber";
                    FbDataReader dr = cmd.ExecuteReader();

                    Int64 MaxN = 2000000000;
                    Int64 n = 0;
                    while (dr.Read() && n < MaxN)
                    {
                        n++;
                        // The same three Pub formatters build the fossil's display values in the
                        // Firebird branch, so both databases show identical text.
                        String Genus = Pub.FormatGenus(dr["FGenus"].ToString(), dr["FSpecies"].ToString());
                        String Period = Pub.FormatPeriod(dr["FPeriod"].ToString(), dr["FEpoch"].ToString(), dr["FAge"].ToString());
                        String Taxonomy = Pub.FormatTaxonomy(dr["FClass"].ToString(), dr["FOrder"].ToString());

                        olvFossil f = new olvFossil();
                        f.DTNumber = dr["INumber"].ToString();
                        f.DTName = Genus;
                        f.DTAge = Period;
                        f.DTTaxonomy = Taxonomy;
                        f.DTRating = dr["IRating"].ToString();
                        Pub.olvFossils.Add(f);
                    }
                    dr.Close();
                }
                DB.closeDB();
            }
        }

        /// <summary>
        /// Rebuilds Pub.olvRocks from TTItems rows of type 'R'. The name comes from TTItems.IName
        /// and the group from TTRock via the left join.
        /// </summary>
        public static void populateRockList()
        {
            if (DB.openDB())
            {
                Pub.olvRocks.Clear();
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IName, TTItems.IRating, TTRock.RGroup ";
                    cmd.CommandText += "FROM TTItems left join TTRock on TTItems.Id_Item = TTRock.Id_Rock where TTItems.IType = 'R' order by TTItems.INumber";
                    MySqlDataReader dr = cmd.ExecuteReader();
                    Int64 MaxN = 2000000000;
                    Int64 n = 0;
                    while (dr.Read() && n < MaxN)
                    {
                        n++;
                        olvRock r = new olvRock();
                        r.DTNumber = dr["INumber"].ToString();
                        r.DTName = dr["IName"].ToString();
                        // Carriage returns are removed and each line feed becomes " - ", so a
                        // multi-line group fits one cell; "Igneous\r\nPlutonic" becomes "Igneous -
                        // Plutonic". A missing TTRock row gives an empty group.
                        r.DTGroup = dr["RGroup"].ToString().Replace("\r", "").Replace("\n", " - ");
                        r.DTRating = dr["IRating"].ToString();
                        Pub.olvRocks.Add(r);
                    }
                    dr.Close();
                }
                else
                {
                    FbCommand cmd = new FbCommand("", FirebirdConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IName, TTItems.IRating, TTRock.RGroup ";
                    cmd.CommandText += "FROM TTItems left join TTRock on TTItems.Id_Item = TTRock.Id_Rock where TTItems.IType = 'R' order by TTItems.INumber";
                    FbDataReader dr = cmd.ExecuteReader();
                    Int64 MaxN = 2000000000;
                    Int64 n = 0;
                    while (dr.Read() && n < MaxN)
                    {
                        n++;
                        olvRock r = new olvRock();
                        r.DTNumber = dr["INumber"].ToString();
                        r.DTName = dr["IName"].ToString();
                        // The Firebird branch applies the same newline handling to RGroup.
                        r.DTGroup = dr["RGroup"].ToString().Replace("\r", "").Replace("\n", " - ");
                        r.DTRating = dr["IRating"].ToString();
                        Pub.olvRocks.Add(r);
                    }
                    dr.Close();
                }
                DB.closeDB();
            }
        }

        /// <summary>
        /// Rebuilds Pub.olvArtefacts from TTItems rows of type 'A' joined to TTArtefact. Unlike the
        /// mineral, fossil and rock lists, this loop has no row cap and reads every matching row.
        /// </summary>
        public static void populateArtefactList()
        {
            if (DB.openDB())
            {
                Pub.olvArtefacts.Clear();
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IRating, TTArtefact.AType, TTArtefact.AMaterial, TTArtefact.APeriod, TTArtefact.ACulture ";
                    // The left join keeps artefact items that have no TTArtefact row, and their
                    // type, material, period and culture show as empty strings.
                    cmd.CommandText += "FROM TTItems left join TTArtefact on TTItems.Id_Item = TTArtefact.Id_Artefact where TTItems.IType = 'A' order by TTItems.INumber";
                    MySqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        olvArtefact a = new olvArtefact();
                        a.DTNumber = dr["INumber"].ToString();
                        a.DTType = dr["AType"].ToString();
                        a.DTMaterial = dr["AMaterial"].ToString();
                        a.DTPeriod = dr["aPeriod"].ToString();
                        a.DTCulture = dr["ACulture"].ToString();
                        a.DTRating = dr["IRating"].ToString();
                        Pub.olvArtefacts.Add(a);
                    }
                    dr.Close();
                }
                else
                {
                    // The Firebird branch runs the same query and fills the same fields.
                    FbCommand cmd = new FbCommand("", FirebirdConnection);
                    cmd.CommandText = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IRating, TTArtefact.AType, TTArtefact.AMaterial, TTArtefact.APeriod, TTArtefact.ACulture ";
                    cmd.CommandText += "FROM TTItems left join TTArtefact on TTItems.Id_Item = TTArtefact.Id_Artefact where TTItems.IType = 'A' order by TTItems.INumber";
                    FbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        olvArtefact a = new olvArtefact();
                        a.DTNumber = dr["INumber"].ToString();
                        a.DTType = dr["AType"].ToString();
                        a.DTMaterial = dr["AMaterial"].ToString();
                        a.DTPeriod = dr["aPeriod"].ToString();
                        a.DTCulture = dr["ACulture"].ToString();
                        a.DTRating = dr["IRating"].ToString();
                        Pub.olvArtefacts.Add(a);
                    }
                    dr.Close();
                }
                // DB.closeDB runs after either branch's reader has been closed.
                DB.closeDB();
            }
        }

    }

}
