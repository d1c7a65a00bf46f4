/*
 * Finds items whose text fields contain any of the user's search words, within the chosen item
 * categories, and appends new hits to Pub.olvSearches. Search opens the connection through openDB
 * and creates a single command for the backend that Pub.DataBase_Type names. It then runs the
 * category blocks in turn: for each non-empty word, a block builds an OR filter, binds the word as
 * @word, reads the rows and appends ids not yet collected. The command, the backend choice and the
 * open connection are shared by every query in one call, and closeDB runs once after the last
 * block.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Windows.Forms;
using MySqlConnector;

namespace DaltaBex {
    public partial class DB {

        /// <summary>
        /// Runs one query per non-empty word for each selected category, in the order fossils,
        /// minerals, artefacts, then rocks. New matches are appended to Pub.olvSearches, which is
        /// not cleared here. Nothing is searched if openDB() returns false.
        /// </summary>
        public static void Search(String searchstring, bool fossils, bool minerals, bool artifacts, bool rocks) {
            // Splitting on single spaces turns a double space into an empty word; for example
            // "trilo  cambrian" gives "trilo", "", "cambrian", and the empty one is skipped below.
            // Words are combined as a union, so an item matching any one word is added. A null
            // searchstring throws here, before any connection is opened.
            String[] words = searchstring.ToString().Trim().Split(' ');
            // Declared once for the whole method, but reset to false before each row is checked,
            // so it never carries a result from one row to the next.
            Boolean ItemInList = false;
            // SQL is assigned in each word's block before any read of it, which is what lets it be
            // declared here without a value.
            String SQL;

            // When openDB returns false, the whole body is skipped: no command is created,
            // Pub.olvSearches is left as it was, and closeDB is not called.
            if (openDB()) {
                String Filter;
                // RecStat starts at zero for each call and rises by one per row read in every
                // block. For example, two words that each return the same 3 fossils give 6, even
                // though only 3 entries are added.
                int RecStat = 0;
                // Both commands are declared outside the category blocks so that every word and
                // category reuses the one command object instead of building a new one per query.
                MySqlConnector.MySqlCommand mycmd = null;
                FirebirdSql.Data.FirebirdClient.FbCommand fbcmd = null;
                // Each reader is assigned by ExecuteReader for one query and closed at the end of
                // that query's row loop, so at most one reader is open on the command at a time.
                MySqlConnector.MySqlDataReader myrw;
                FirebirdSql.Data.FirebirdClient.FbDataReader fbrw;
                // Only the exact text "mySQL" selects MySQL, and any other value takes the
                // Firebird path. Only the matching command is created. The same comparison before
                // each query must pick that command, because the other one stays null.
                if (Pub.DataBase_Type.ToString() == "mySQL") {
                    // The MySQL command is bound to mySQLConnection with empty text. Each query
                    // below sets CommandText before calling ExecuteReader.
                    mycmd = new MySqlConnector.MySqlCommand("", mySQLConnection);
                } else {
                    // The Firebird command is bound to FirebirdConnection in the same way, with
                    // its text filled in per query.
                    fbcmd = new FirebirdSql.Data.FirebirdClient.FbCommand("", FirebirdConnection);
                }
                // Each category flag is tested on its own, so any combination can be searched.
                // With all four false, no query runs, but the connection is still opened, a
                // command is still created, and the connection is still closed.
                if (fossils) {
                    // A search string with N non-empty words runs N separate fossil queries; for
                    // example "ammonite jurassic" runs two, each with its own @word value.
                    foreach (String word in words) {
                        // Because the whole string was trimmed before splitting, empty words come
                        // only from runs of spaces inside it. Trim here also empties a word made
                        // only of other whitespace, such as a tab, so that word is skipped too.
                        if (word.Trim() != "") {
                            // The OR list is wrapped in one pair of parentheses because it follows
                            // "where TTItems.IType = 'F' and". Without them, SQL precedence would
                            // let any single OR term match items of every type.
                            Filter = " and (";

                            // Both sides are lowercased, so matching ignores case. A NULL field
                            // never matches, so the other fields in the list decide.
                            Filter = Filter + "(lower(TTItems.INumber) like @word) or ";
                            // Every condition in the list refers to the same @word parameter, so
                            // the one value bound below is tested against all of these fields in a
                            // single query.
                            Filter = Filter + "(lower(TTItems.IName) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IDescription) like @word) or ";
                            Filter = Filter + "(lower(TTItems.ISite) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IComments) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IOldnumber) like @word) or ";

                            // IAcquisitionDate goes through the same lower and LIKE test as the
                            // text fields, so it is matched against the word as text.
                            Filter = Filter + "(lower(TTItems.IAcquisitionDate) like @word) or ";

                            // These fossil columns are named directly in SQL text that is sent
                            // unchanged to both MySQL and Firebird, so a column added here has to
                            // exist in TTFossil on both backends.
                            Filter = Filter + "(lower(TTFossil.FGeology) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FEra) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FPeriod) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FEpoch) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FAge) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FKingdom) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FPhylum) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FSubPhylum) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FClass) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FSubClass) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FSuperOrder) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FOrder) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FInfraOrder) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FSubOrder) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FSuperFamily) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FFamily) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FGenus) like @word) or ";
                            Filter = Filter + "(lower(TTFossil.FSubGenus) like @word) or ";
                            // The last condition has no trailing " or ", so the ")" appended next
                            // closes a valid expression. A field added at the end must move the "
                            // or " onto the line before it.
                            Filter = Filter + "(lower(TTFossil.FSpecies) like @word)";

                            // At this point Filter reads " and ((lower(TTItems.INumber) like
                            // @word) or ... (lower(TTFossil.FSpecies) like @word))". Its leading
                            // space keeps it separate from the preceding "'F'" when the strings
                            // are joined.
                            Filter += ")";
                            // The left join keeps items that have no TTFossil row. Their fossil
                            // fields are NULL, so only the TTItems fields can select them. The
                            // order by INumber holds within this one query, not across the whole
                            // result list.
                            SQL = "SELECT TTItems.Id_Item, TTItems.IType, TTItems.INumber, TTItems.IName "
                                    + "FROM TTItems left join TTFossil on TTItems.Id_Item = TTFossil.Id_Fossil where TTItems.IType = 'F' " + Filter + " order by TTItems.INumber";

                            if (Pub.DataBase_Type.ToString() == "mySQL") {
                                mycmd.CommandText = SQL;
                                // The command object is reused for every word and category, so the
                                // previous @word parameter is removed before the new one is added.
                                mycmd.Parameters.Clear();
                                // The word is lowercased and wrapped in % so it matches anywhere
                                // in a field; for example "Trilo" becomes "%trilo%". A % or _
                                // typed by the user acts as a LIKE wildcard, not as a literal
                                // character.
                                mycmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // The reader is closed after the loop, before the same command and
                                // connection run the query for the next word.
                                myrw = mycmd.ExecuteReader();
                                // Each row holds only the four columns in the SELECT: Id_Item,
                                // IType, INumber and IName. Reading any other column name from
                                // this reader would throw.
                                while (myrw.Read()) {
                                    // RecStat counts every returned row, including items that were
                                    // already in the list.
                                    RecStat += 1;
                                    ItemInList = false;
                                    // Duplicates are found by comparing Id_Item as strings against
                                    // everything already in Pub.olvSearches. That includes entries
                                    // from before this call and from earlier words and categories.
                                    // An item matching several words is therefore listed once, at
                                    // the position of the first query that returned it.
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        // Ids are compared by their string form, so a numeric
                                        // Id_Item of 42 matches a stored DT_Id of "42". The scan
                                        // does not stop at the first match, but once the flag is
                                        // true it stays true for that row.
                                        if (olvS.DT_Id.ToString() == myrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    // Only unseen ids are appended. An entry that is already in
                                    // the list keeps the number, name and type it was first given.
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        olvSearch.DT_Id = myrw["Id_Item"].ToString();
                                        // The values are turned into strings with ToString, and
                                        // DBNull.ToString gives an empty string, so a NULL INumber
                                        // or IName is stored as "".
                                        olvSearch.DT_Number = myrw["INumber"].ToString();
                                        olvSearch.DT_Name = myrw["IName"].ToString();
                                        // In this block DT_Type is always "F", because the where
                                        // clause admits only rows with TTItems.IType = 'F'.
                                        olvSearch.DT_Type = myrw["IType"].ToString();
                                        // Adding to Pub.olvSearches here does not interfere with
                                        // the foreach above, because that loop over the collection
                                        // has already finished for this row.
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                myrw.Close();

                            } else {
                                // The Firebird command is reused in the same way as the MySQL one.
                                // Its text is replaced for every word, and its parameters are
                                // cleared before the new @word is added.
                                fbcmd.CommandText = SQL;
                                fbcmd.Parameters.Clear();
                                // The same steps as the MySQL branch, using the same @word
                                // parameter name with the Firebird command.
                                fbcmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // The Firebird reader returns the same four columns, read by the
                                // same names as in the MySQL branch.
                                fbrw = fbcmd.ExecuteReader();
                                while (fbrw.Read()) {
                                    // The count and the duplicate check below behave exactly as in
                                    // the MySQL branch, so both backends produce the same list for
                                    // the same rows.
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == fbrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        // As in the MySQL branch, the id is stored as a string so
                                        // that later checks, including those in other categories,
                                        // can compare it by text.
                                        olvSearch.DT_Id = fbrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = fbrw["INumber"].ToString();
                                        olvSearch.DT_Name = fbrw["IName"].ToString();
                                        olvSearch.DT_Type = fbrw["IType"].ToString();
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                // Closing the reader frees the Firebird command, so the next word
                                // or category can call ExecuteReader on it again.
                                fbrw.Close();
                            }
                        }
                    }
                }
                // Minerals follow the same per-word pattern with the TTMineral fields joined on
                // Id_Mineral. An item already listed by an earlier query is not added again.
                if (minerals) {
                    foreach (String word in words) {
                        if (word.Trim() != "") {
                            // Filter is rebuilt from scratch for each mineral word. No conditions
                            // carry over from the fossil block or from an earlier word.
                            Filter = " and (";

                            Filter = Filter + "(lower(TTItems.INumber) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IName) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IDescription) like @word) or ";
                            Filter = Filter + "(lower(TTItems.ISite) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IComments) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IOldnumber) like @word) or ";

                            Filter = Filter + "(lower(TTItems.IAcquisitionDate) like @word) or ";

                            // The mineral columns follow the seven shared TTItems fields. They are
                            // combined with the same OR list, so a word found in any one of them
                            // selects the item.
                            Filter = Filter + "(lower(TTMineral.MName) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MFormula) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MCrystal) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MDana) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MStrunz) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MColor) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MCleavage) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MHardness) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MLustre) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MStreak) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MFracture) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MIMA_Status) like @word) or ";
                            Filter = Filter + "(lower(TTMineral.MTransparency) like @word) or ";
                            // This is the last mineral condition, with no trailing " or ", so the
                            // ")" appended next closes the list correctly.
                            Filter = Filter + "(lower(TTMineral.MAccompMinerals) like @word)";

                            Filter += ")";
                            // The IType = 'M' test limits this block to mineral items. An item of
                            // another type is not returned here, even if a TTMineral row has the
                            // same id.
                            SQL = "SELECT TTItems.Id_Item, TTItems.IType, TTItems.INumber, TTItems.IName "
                                    + "FROM TTItems left join TTMineral on TTItems.Id_Item = TTMineral.Id_Mineral where TTItems.IType = 'M' " + Filter + " order by TTItems.INumber";

                            if (Pub.DataBase_Type.ToString() == "mySQL") {
                                mycmd.CommandText = SQL;
                                mycmd.Parameters.Clear();
                                mycmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // The MySQL command still holds the last query of the fossil block
                                // until CommandText and the parameters are replaced just above.
                                myrw = mycmd.ExecuteReader();
                                while (myrw.Read()) {
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == myrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        // A mineral whose id was already added by the fossil
                                        // block, or by an earlier word, is skipped here by the
                                        // same string comparison.
                                        olvSearch.DT_Id = myrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = myrw["INumber"].ToString();
                                        olvSearch.DT_Name = myrw["IName"].ToString();
                                        olvSearch.DT_Type = myrw["IType"].ToString();
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                // The reader is closed before the next mineral word, or the
                                // artefact block, reuses the command.
                                myrw.Close();

                            } else {
                                fbcmd.CommandText = SQL;
                                fbcmd.Parameters.Clear();
                                fbcmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // For Firebird the mineral query reads through a fresh reader on
                                // the shared command, with the same column names as the MySQL
                                // branch.
                                fbrw = fbcmd.ExecuteReader();
                                while (fbrw.Read()) {
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == fbrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        olvSearch.DT_Id = fbrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = fbrw["INumber"].ToString();
                                        olvSearch.DT_Name = fbrw["IName"].ToString();
                                        olvSearch.DT_Type = fbrw["IType"].ToString();
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                // Closing this reader lets the artefact and rock blocks run their
                                // queries on the same Firebird command.
                                fbrw.Close();
                            }
                        }
                    }
                }

                // Artefacts follow the same per-word pattern with the TTArtefact fields joined on
                // Id_Artefact.
                if (artifacts) {
                    foreach (String word in words) {
                        if (word.Trim() != "") {
                            // The artefact filter starts again from " and (" for each word, so
                            // every query carries exactly one parenthesised OR list.
                            Filter = " and (";

                            Filter = Filter + "(lower(TTItems.INumber) like @word) or ";
                            // IDescription is listed before IName here, unlike the other
                            // categories. Because the terms are joined with OR, this order does
                            // not change which rows match.
                            Filter = Filter + "(lower(TTItems.IDescription) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IName) like @word) or ";
                            Filter = Filter + "(lower(TTItems.ISite) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IComments) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IOldnumber) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IAcquisitionDate) like @word) or ";

                            // These TTArtefact columns come from the left join, and the list ends
                            // with both inscription fields, so a word found in either inscription
                            // selects the artefact.
                            Filter = Filter + "(lower(TTArtefact.AType) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.AMaterial) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.APeriod) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.ACulture) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.ADiscovery) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.ACoordinates) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.AManufactureMethod) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.ADecorationMethod) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.AInscription1) like @word) or ";
                            Filter = Filter + "(lower(TTArtefact.AInscription2) like @word)";

                            Filter += ")";
                            // The IType = 'A' test limits this query to artefact items, which are
                            // joined to TTArtefact through Id_Artefact.
                            SQL = "SELECT TTItems.Id_Item, TTItems.IType, TTItems.INumber, TTItems.IName "
                                    + "FROM TTItems left join TTArtefact on TTItems.Id_Item = TTArtefact.Id_Artefact where TTItems.IType = 'A' " + Filter + " order by TTItems.INumber";

                            if (Pub.DataBase_Type.ToString() == "mySQL") {
                                mycmd.CommandText = SQL;
                                mycmd.Parameters.Clear();
                                mycmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // Each artefact word runs as its own query, so an artefact
                                // matching two words comes back twice and is added only once.
                                myrw = mycmd.ExecuteReader();
                                while (myrw.Read()) {
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == myrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        olvSearch.DT_Id = myrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = myrw["INumber"].ToString();
                                        olvSearch.DT_Name = myrw["IName"].ToString();
                                        olvSearch.DT_Type = myrw["IType"].ToString();
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                // The reader is closed so the rock block, which runs next, can
                                // reuse the same command.
                                myrw.Close();

                            } else {
                                fbcmd.CommandText = SQL;
                                fbcmd.Parameters.Clear();
                                fbcmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // The Firebird artefact query binds the same lowercased, %-wrapped
                                // word as the MySQL branch.
                                fbrw = fbcmd.ExecuteReader();
                                while (fbrw.Read()) {
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == fbrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        olvSearch.DT_Id = fbrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = fbrw["INumber"].ToString();
                                        olvSearch.DT_Name = fbrw["IName"].ToString();
                                        olvSearch.DT_Type = fbrw["IType"].ToString();
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                fbrw.Close();
                            }
                        }
                    }
                }

                // Rocks follow the same per-word pattern, adding only two TTRock fields to the
                // shared TTItems fields.
                if (rocks) {
                    foreach (String word in words) {
                        if (word.Trim() != "") {
                            // The rock filter is built in the same way, but it is the shortest of
                            // the four, with two rock columns after the shared fields.
                            Filter = " and (";

                            Filter = Filter + "(lower(TTItems.INumber) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IName) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IDescription) like @word) or ";
                            Filter = Filter + "(lower(TTItems.ISite) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IComments) like @word) or ";
                            Filter = Filter + "(lower(TTItems.IOldnumber) like @word) or ";

                            Filter = Filter + "(lower(TTItems.IAcquisitionDate) like @word) or ";

                            // Only RGroup and RProperties are tested from TTRock, so a rock is
                            // found by its own table only when the word appears in one of these
                            // two columns.
                            Filter = Filter + "(lower(TTRock.RGroup) like @word) or ";
                            Filter = Filter + "(lower(TTRock.RProperties) like @word)";

                            Filter += ")";
                            // The IType = 'R' test limits this query to rock items, joined to
                            // TTRock through Id_Rock.
                            SQL = "SELECT TTItems.Id_Item, TTItems.IType, TTItems.INumber, TTItems.IName "
                                    + "FROM TTItems left join TTRock on TTItems.Id_Item = TTRock.Id_Rock where TTItems.IType = 'R' " + Filter + " order by TTItems.INumber";

                            if (Pub.DataBase_Type.ToString() == "mySQL") {
                                mycmd.CommandText = SQL;
                                mycmd.Parameters.Clear();
                                mycmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // As the last category, rocks are added after all fossil, mineral
                                // and artefact hits from this call.
                                myrw = mycmd.ExecuteReader();
                                while (myrw.Read()) {
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == myrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        olvSearch.DT_Id = myrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = myrw["INumber"].ToString();
                                        olvSearch.DT_Name = myrw["IName"].ToString();
                                        olvSearch.DT_Type = myrw["IType"].ToString();
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                // This reader closes before the method moves to the next rock word
                                // or on to closeDB.
                                myrw.Close();

                            } else {
                                fbcmd.CommandText = SQL;
                                fbcmd.Parameters.Clear();
                                fbcmd.Parameters.AddWithValue("@word", "%" + word.ToString().ToLower() + "%");
                                // The Firebird rock query uses the same parameter name and the
                                // same column reads as the MySQL branch.
                                fbrw = fbcmd.ExecuteReader();
                                while (fbrw.Read()) {
                                    RecStat += 1;
                                    ItemInList = false;
                                    foreach (olvSearch olvS in Pub.olvSearches) {
                                        if (olvS.DT_Id.ToString() == fbrw["Id_Item"].ToString()) {
                                            ItemInList = true;
                                        }
                                    }
                                    if (!ItemInList) {
                                        olvSearch olvSearch = new olvSearch();
                                        olvSearch.DT_Id = fbrw["Id_Item"].ToString();
                                        olvSearch.DT_Number = fbrw["INumber"].ToString();
                                        olvSearch.DT_Name = fbrw["IName"].ToString();
                                        olvSearch.DT_Type = fbrw["IType"].ToString();
                                        // A new rock entry gets DT_Type "R" from IType, which lets
                                        // the entries in Pub.olvSearches be told apart by
                                        // category.
                                        Pub.olvSearches.Add(olvSearch);
                                    }
                                }
                                // This is the last reader of the call to be closed; after the
                                // final rock word, the connection is closed below.
                                fbrw.Close();
                            }
                        }
                    }
                }
                // The connection stays open across all categories and words and is closed once
                // here, after the last query.
                closeDB();
            }
        }

    }


}
