/*
 * Reads bibliography, group, site and item data and counts table rows for the DB class, against
 * either MySQL or Firebird. Each method calls openDB, then branches on Pub.DataBase_Type, then
 * calls closeDB. The exact string "mySQL" selects the MySqlConnector branch; any other value
 * selects the Firebird branch. When openDB returns false, the void methods do nothing and the
 * others return 0. The list-filling methods append to a list the caller owns and never clear it
 * first. MoveImage swaps an image's ImageOrder with a neighbour through three updates that park
 * the moving image at order 99.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Appends to BiblioList one TTbibliography for each TTBiblio_Item link matching Id_Item
        /// and id_type, joined to its TTBibliography row and sorted by BAuthor. The joined row's
        /// Biblio_Info column is stored in BPageNumber. Nothing here catches exceptions, so a
        /// failed query or conversion propagates to the caller without reaching closeDB. A null
        /// id_type throws at its ToString call before any query runs. ReadBibliographies_Sites
        /// sends an empty string in that case instead.
        /// </summary>
        public static void ReadBibliographies(long Id_Item, List<TTbibliography> BiblioList, string id_type)
        {
            if (openDB())
            {
                // Only the exact, case-sensitive string "mySQL" picks this branch. Any other
                // value, including "MySQL" or a misspelling, falls through to the Firebird branch
                // below.
                if ( Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    {
                        // Both ids are bound as parameters rather than spliced into the SQL text,
                        // and both are sent as strings.
                        cmd.CommandText = "select * from TTBibliography g inner join TTBiblio_Item gi on g.Id_Bibliography = gi.Id_Bibliography where (gi.Id_Item = @Id_Item" +
                            " and gi.Id_Type = @Id_Type) order by BAuthor";
                        cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                        cmd.Parameters.AddWithValue("@Id_Type", id_type.ToString());
                    }

                    // The reader is drained in the loop below. Rows arrive in BAuthor order, so
                    // the new entries keep that order after whatever BiblioList already held.
                    MySqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        {
                            BiblioList.Add(new TTbibliography());
                            // Each new entry is filled through the last index, which is the one
                            // just added. A database NULL in Id_Bibliography becomes an empty
                            // string, which Convert.ToInt64 rejects with a FormatException. NULLs
                            // in the text columns simply become empty strings.
                            BiblioList[BiblioList.Count - 1].Id_Bibliography = Convert.ToInt64(reader["Id_Bibliography"].ToString());
                            BiblioList[BiblioList.Count - 1].BAuthor = reader["BAuthor"].ToString();
                            BiblioList[BiblioList.Count - 1].BTitle = reader["BTitle"].ToString();
                            BiblioList[BiblioList.Count - 1].BPageNumber = reader["Biblio_Info"].ToString();
                        }
                    }
                }
                else
                {
                    // This branch runs the same query and mapping on FirebirdConnection. The SQL
                    // text is duplicated, so a change to either branch must be mirrored in the
                    // other to keep both databases returning the same list.
                    FbCommand FIREBIRDcmd = new FbCommand("", FirebirdConnection);
                    {
                        FIREBIRDcmd.CommandText = "select * from TTBibliography g inner join TTBiblio_Item gi on g.Id_Bibliography = gi.Id_Bibliography where (gi.Id_Item = @Id_Item" +
                            " and gi.Id_Type = @Id_Type) order by BAuthor";
                        FIREBIRDcmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                        FIREBIRDcmd.Parameters.AddWithValue("@Id_Type", id_type.ToString());
                    }

                    FbDataReader FIREBIRDreader = FIREBIRDcmd.ExecuteReader();

                    // The loop works exactly like the MySQL loop above: one appended entry per
                    // joined row, in BAuthor order.
                    while (FIREBIRDreader.Read())
                    {
                        {
                            BiblioList.Add(new TTbibliography());
                            BiblioList[BiblioList.Count - 1].Id_Bibliography = Convert.ToInt64(FIREBIRDreader["Id_Bibliography"].ToString());
                            BiblioList[BiblioList.Count - 1].BAuthor = FIREBIRDreader["BAuthor"].ToString();
                            BiblioList[BiblioList.Count - 1].BTitle = FIREBIRDreader["BTitle"].ToString();
                            BiblioList[BiblioList.Count - 1].BPageNumber = FIREBIRDreader["Biblio_Info"].ToString();
                        }
                    }
                }

                // This line closes the connection that openDB opened, and it is reached only if
                // the query and every conversion above succeeded.
                closeDB();
            }
        }

        /// <summary>
        /// Works like ReadBibliographies, but for a site id. The site id is matched against
        /// TTBiblio_Item.Id_Item in the same way as an item id, so only Id_Type tells the two kinds
        /// of link apart. The WHERE clause has no parentheses here, which gives the same rows
        /// because the two conditions are joined by a single AND.
        /// </summary>
        public static void ReadBibliographies_Sites(long Id_Site, List<TTbibliography> BiblioList, string Id_Type)
        {
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    {
                        cmd.CommandText = "select * from TTBibliography g inner join TTBiblio_Item gi on g.Id_Bibliography = gi.Id_Bibliography where gi.Id_Item = @Id_Item" +
                            " and gi.Id_Type = @Id_Type order by BAuthor";
                        cmd.Parameters.AddWithValue("@Id_Item", Id_Site.ToString());
                        // A null Id_Type is sent as an empty string. That matches links whose
                        // Id_Type is empty, but not those whose Id_Type is NULL, since NULL never
                        // equals a value in SQL.
                        cmd.Parameters.AddWithValue("@Id_Type", Id_Type ?? "");
                    }

                    MySqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        {
                            BiblioList.Add(new TTbibliography());
                            BiblioList[BiblioList.Count - 1].Id_Bibliography = Convert.ToInt64(reader["Id_Bibliography"].ToString());
                            BiblioList[BiblioList.Count - 1].BAuthor = reader["BAuthor"].ToString();
                            BiblioList[BiblioList.Count - 1].BTitle = reader["BTitle"].ToString();
                            BiblioList[BiblioList.Count - 1].BPageNumber = reader["Biblio_Info"].ToString();
                        }
                    }
                }
                else
                {
                    FbCommand FIREBIRDcmd = new FbCommand("", FirebirdConnection);
                    {
                        FIREBIRDcmd.CommandText = "select * from TTBibliography g inner join TTBiblio_Item gi on g.Id_Bibliography = gi.Id_Bibliography where gi.Id_Item = @Id_Item" +
                            " and gi.Id_Type = @Id_Type order by BAuthor";
                        FIREBIRDcmd.Parameters.AddWithValue("@Id_Item", Id_Site.ToString());
                        // This line treats a null Id_Type the same way as the MySQL branch: it
                        // becomes an empty string.
                        FIREBIRDcmd.Parameters.AddWithValue("@Id_Type", Id_Type ?? "");
                    }

                    FbDataReader FIREBIRDreader = FIREBIRDcmd.ExecuteReader();

                    while (FIREBIRDreader.Read())
                    {
                        {
                            BiblioList.Add(new TTbibliography());
                            BiblioList[BiblioList.Count - 1].Id_Bibliography = Convert.ToInt64(FIREBIRDreader["Id_Bibliography"].ToString());
                            BiblioList[BiblioList.Count - 1].BAuthor = FIREBIRDreader["BAuthor"].ToString();
                            BiblioList[BiblioList.Count - 1].BTitle = FIREBIRDreader["BTitle"].ToString();
                            BiblioList[BiblioList.Count - 1].BPageNumber = FIREBIRDreader["Biblio_Info"].ToString();
                        }
                    }
                }

                closeDB();
            }
        }

        /// <summary>
        /// Appends each TTGroups row linked to Id_Item through TTGroup_Item. There is no ORDER BY,
        /// so the order is whatever the database returns. Only Id_Group, GroupName and
        /// GroupDescription are copied from the joined row. As with the bibliography readers,
        /// exceptions propagate and the list is not cleared first.
        /// </summary>
        public static void ReadGroups(long Id_Item, List<TTGroup> GroupList)
        {
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
                    {
                        // The join compares Id_Group with Id_group. Both MySQL and Firebird treat
                        // unquoted column names without regard to case, so these name the same
                        // column.
                        cmd.CommandText = "select * from TTGroups g inner join TTGroup_Item gi on g.Id_Group = gi.Id_group where gi.Id_Item = @Id_Item";
                        cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                    }
                    MySqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        {
                            GroupList.Add(new TTGroup());
                            // A NULL Id_Group would throw a FormatException here, for the same
                            // reason as Id_Bibliography in ReadBibliographies.
                            GroupList[GroupList.Count - 1].Id_Group = Convert.ToInt64(reader["Id_Group"].ToString());
                            GroupList[GroupList.Count - 1].GroupName = reader["GroupName"].ToString();
                            GroupList[GroupList.Count - 1].GroupDescription = reader["GroupDescription"].ToString();
                        }
                    }
                }
                else
                {
                    // The names cmd and reader are reused here, but they are separate variables
                    // scoped to this else block.
                    FbCommand cmd = new FbCommand("", FirebirdConnection);
                    {
                        cmd.CommandText = "select * from TTGroups g inner join TTGroup_Item gi on g.Id_Group = gi.Id_group where gi.Id_Item = @Id_Item";
                        cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                    }
                    FbDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        {
                            GroupList.Add(new TTGroup());
                            GroupList[GroupList.Count - 1].Id_Group = Convert.ToInt64(reader["Id_Group"].ToString());
                            GroupList[GroupList.Count - 1].GroupName = reader["GroupName"].ToString();
                            GroupList[GroupList.Count - 1].GroupDescription = reader["GroupDescription"].ToString();
                        }
                    }
                }

                closeDB();
            }
        }

        /// <summary>
        /// Returns the row count of TTItems. It returns 0 both when openDB fails and when the query
        /// throws, so the caller cannot tell an empty table from a failure.
        /// </summary>
        public static long GetNbrOfItems()
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTItems", mySQLConnection);
                    try
                    {
                        // Count(*) returns a single row. The scalar is turned into text and parsed
                        // back, and any exception from execution or parsing lands in the catch
                        // below.
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }
                else
                {
                    FbCommand cmd = new FbCommand("select Count(*) from TTItems", FirebirdConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }

                // The connection is closed after the try/catch, so a failed count still closes it
                // before returning.
                closeDB();
                return count;
            }

            return count;
        }

        /// <summary>
        /// Counts TTFossil rows under the same rules as GetNbrOfItems: 0 means an empty table, a
        /// failed query or a database that could not be opened.
        /// </summary>
        public static long GetNbrOfFossils()
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // The same single-row count runs here, with any failure folded into 0 by the
                    // catch below.
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTFossil", mySQLConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }
                else
                {
                    FbCommand cmd = new FbCommand("select Count(*) from TTFossil", FirebirdConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }

                closeDB();
                return count;
            }

            return count;
        }

        /// <summary>
        /// Counts TTMineral rows. Unlike the item and fossil counts, a failed query returns -1, so
        /// callers can tell it apart from an empty table. A database that cannot be opened still
        /// returns 0.
        /// </summary>
        public static long GetNbrOfMinerals()
        {
            long count = 0;
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTMineral", mySQLConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        // -1 is the query-failure marker here; a real count is never negative.
                        count = -1;
                    }
                }
                else
                {
                    FbCommand cmd = new FbCommand("select Count(*) from TTMineral", FirebirdConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = -1;
                    }
                }

                closeDB();
                return count;
            }

            return count;
        }

        /// <summary>
        /// Counts TTArtefact rows. A failed query returns -1 and a database that cannot be opened
        /// returns 0, as in GetNbrOfMinerals.
        /// </summary>
        public static long GetNbrOfArtefacts()
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTArtefact", mySQLConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = -1;
                    }
                }
                else
                {
                    FbCommand cmd = new FbCommand("select Count(*) from TTArtefact", FirebirdConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = -1;
                    }
                }

                closeDB();
                return count;
            }
            return count;
        }

        /// <summary>
        /// Appends the INumber of each item linked to bibliography bib_id, then returns
        /// items.Count. That count includes anything the list held before the call: a list with 2
        /// entries plus 3 found items returns 5. A link counts as an item link when its Id_Type is
        /// 'Item', empty or NULL, so untyped links are treated as items. When openDB fails, the
        /// method returns 0 whatever the list holds.
        /// </summary>
        public static long GetItemsForThisBibliography(long bib_id, List<string> items)
        {
            if (openDB() == true)
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    closeDB();
                    openDB();
                    MySqlCommand cmd = new MySqlCommand("select Id_Item from TTBiblio_Item where (Id_Bibliography = @Id_Bibliography" +
                        " and (Id_Type = 'Item' or Id_Type = '' or ID_Type is null))", mySQLConnection);
                    cmd.Parameters.AddWithValue("@Id_Bibliography", bib_id.ToString());
                    // This outer reader stays open on mySQLConnection for the whole loop below.
                    MySqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // Each INumber lookup runs on mySQLConnection2 because MySqlConnector does
                        // not allow a second command on a connection while a data reader is still
                        // open on it.
                        MySqlCommand cmd2 = new MySqlCommand("select INumber from TTItems where Id_Item = @Id_Item", mySQLConnection2);
                        cmd2.Parameters.AddWithValue("@Id_Item", dr["Id_Item"].ToString());
                        try
                        {

                            // ExecuteScalar returns null when no TTItems row has this Id_Item. The
                            // ToString call then throws and the empty catch skips that link, so
                            // dangling links add nothing. A NULL INumber comes back as DBNull,
                            // which adds an empty string.
                            items.Add(cmd2.ExecuteScalar().ToString());
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    // The Firebird branch uses the same three-way type filter as the MySQL query.
                    // It spells the column Id_Type throughout, which is the same column because
                    // unquoted names ignore case.
                    FbCommand cmd = new FbCommand("select Id_Item from TTBiblio_Item where (Id_Bibliography = @Id_Bibliography" +
                        " and (Id_Type = 'Item' or Id_Type = '' or Id_Type is null))", FirebirdConnection);
                    cmd.Parameters.AddWithValue("@Id_Bibliography", bib_id.ToString());
                    FbDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // Here the lookups run on the same FirebirdConnection while dr is still
                        // reading. cmd is reassigned on each pass, but dr was created from the
                        // first command before the loop began.
                        cmd = new FbCommand("select INumber from TTItems where Id_Item = @Id_Item", FirebirdConnection);
                        cmd.Parameters.AddWithValue("@Id_Item", dr["Id_Item"].ToString());
                        try
                        {

                            items.Add(cmd.ExecuteScalar().ToString());
                        }
                        catch
                        {

                        }
                    }
                }
            }
            else
            {
                return 0;
            }

            // This line is reached only on the success path; the early return above leaves it out
            // because openDB failed.
            closeDB();
            return items.Count();
        }

        /// <summary>
        /// Appends one label for each TTItems row whose Id_Site equals site_id, then returns
        /// items.Count, which includes entries already in the list. It returns 0 when openDB fails.
        /// There is no try around the reads, so a failed query propagates to the caller.
        /// </summary>
        public static long GetItemsForSite(long site_id, List<string> items)
        {
            string item = "";

            if (openDB() == true)
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    closeDB();
                    openDB();
                    item = "";
                    MySqlCommand cmd = new MySqlCommand("select INumber, IName from TTItems where (Id_Site = @Id_Site)", mySQLConnection);
                    // site_id is bound as a long here, not converted to a string as the other id
                    // parameters are.
                    cmd.Parameters.AddWithValue("@Id_Site", site_id);
                    MySqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // Each label is either INumber alone or INumber, " : " and IName. For
                        // example, INumber A12 with IName Axe gives "A12 : Axe", while a NULL or
                        // empty IName gives just "A12".
                        item = dr["INumber"].ToString();
                        if (dr["IName"].ToString() != "")
                        {
                            item = item + " : " + dr["IName"].ToString();
                        }
                        items.Add(item);
                    }
                }
                else
                {
                    item = "";
                    FbCommand cmd = new FbCommand("select INumber, IName from TTItems where (Id_Site = @Id_Site)", FirebirdConnection);
                    // The Firebird branch builds the same labels in the same way, also binding
                    // site_id as a long.
                    cmd.Parameters.AddWithValue("@Id_Site", site_id);
                    FbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        item = dr["INumber"].ToString();
                        if (dr["IName"].ToString() != "")
                        {
                            item = item + " : " + dr["IName"].ToString();
                        }
                        items.Add(item);
                    }
                }
            }
            else
            {
                return 0;
            }

            closeDB();
            return items.Count();
        }

        /// <summary>
        /// Appends the SName of each site linked to bib_id, counting only links whose Id_Type is
        /// exactly 'Site'. It returns sites.Count, including earlier entries, or 0 when openDB
        /// fails. A link whose site row is missing is skipped by the empty catch, as in
        /// GetItemsForThisBibliography.
        /// </summary>
        public static long GetSitesForThisBibliography(long bib_id, List<string> sites)
        {
            if (openDB() == true)
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Id_Item from TTBiblio_Item where (Id_Bibliography = @Id_Bibliography" +
                        " and Id_Type = 'Site')", mySQLConnection);
                    cmd.Parameters.AddWithValue("@Id_Bibliography", bib_id.ToString());
                    MySqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // This branch reads names from TTSites through mySQLConnection2, because
                        // dr holds mySQLConnection for the whole loop.
                        MySqlCommand cmd2 = new MySqlCommand("select SName from TTSites where Id_Site = @Id_Site", mySQLConnection2);
                        cmd2.Parameters.AddWithValue("@Id_Site", dr["Id_Item"].ToString());
                        try
                        {

                            sites.Add(cmd2.ExecuteScalar().ToString());
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    // Unlike GetItemsForThisBibliography, a link with an empty or NULL Id_Type is
                    // not counted here; it must say 'Site'.
                    FbCommand cmd = new FbCommand("select Id_Item from TTBiblio_Item where (Id_Bibliography = @Id_Bibliography" +
                        " and Id_Type = 'Site')", FirebirdConnection);
                    cmd.Parameters.AddWithValue("@Id_Bibliography", bib_id.ToString());
                    FbDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // The Firebird branch reads names from TTSites_V2, not from the TTSites
                        // table used by the MySQL branch. A change to either lookup has to account
                        // for both table names.
                        cmd = new FbCommand("select SName from TTSites_V2 where Id_Site = @Id_Site", FirebirdConnection);
                        cmd.Parameters.AddWithValue("@Id_Site", dr["Id_Item"].ToString());
                        try
                        {

                            sites.Add(cmd.ExecuteScalar().ToString());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                return 0;
            }

            closeDB();
            return sites.Count();
        }

        /// <summary>
        /// Counts TTBibliography rows, returning -1 when the query fails and 0 when the database
        /// cannot be opened, as in GetNbrOfMinerals.
        /// </summary>
        public static long GetNbrOfBibliography()
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTBibliography", mySQLConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = -1;
                    }
                }
                else
                {
                    FbCommand cmd = new FbCommand("select Count(*) from TTBibliography", FirebirdConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = -1;
                    }
                }

                closeDB();
                return count;
            }
            return count;
        }

        /// <summary>
        /// Counts every TTImages row across all items. A failed query returns 0, as in
        /// GetNbrOfItems, so a failure and an empty table look the same.
        /// </summary>
        public static long GetNbrOfImages()
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTImages", mySQLConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }
                else
                {
                    FbCommand cmd = new FbCommand("select Count(*) from TTImages", FirebirdConnection);
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }

                closeDB();
                return count;
            }

            return count;
        }

        /// <summary>
        /// Counts the images of one item. Id_Item must not be null, since its ToString call sits
        /// outside the try and would throw. Returns 0 on a failed query or when the database cannot
        /// be opened.
        /// </summary>
        public static long GetNbrOfImagesForItem(string Id_Item)
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTImages where Id_Item = @Id_Item", mySQLConnection);
                    // An item with no images yields a genuine count of 0, the same value a failed
                    // query produces.
                    cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }
                else
                {
                    // This line runs the same per-item image count on Firebird, with the id bound
                    // as text.
                    FbCommand cmd = new FbCommand("select Count(*) from TTImages where Id_Item = @Id_Item", FirebirdConnection);
                    cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }

                closeDB();
                return count;
            }

            return count;
        }

        /// <summary>
        /// Counts the group links of one item in TTGroup_Item. Id_Item must not be null, for the
        /// same reason as in GetNbrOfImagesForItem. Returns 0 on failure.
        /// </summary>
        public static long GetNbrOfGroupsForItem(string Id_Item)
        {
            long count = 0;

            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand cmd = new MySqlCommand("select Count(*) from TTGroup_Item where Id_Item = @Id_Item", mySQLConnection);
                    // Count(*) counts link rows, not distinct groups, so two links from this item
                    // to the same group count as 2.
                    cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }
                else
                {
                    // This line runs the same link count on Firebird, with failures folded into 0.
                    FbCommand cmd = new FbCommand("select Count(*) from TTGroup_Item where Id_Item = @Id_Item", FirebirdConnection);
                    cmd.Parameters.AddWithValue("@Id_Item", Id_Item.ToString());
                    try
                    {
                        count = Convert.ToInt64(cmd.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        count = 0;
                    }
                }

                closeDB();
                return count;
            }

            return count;
        }

        /// <summary>
        /// Moves image imageNbr one place within item itemNbr's ImageOrder sequence by swapping
        /// orders with its neighbour. FORWARD swaps with order - 1 and BACKWARD swaps with order +
        /// 1. The direction is matched without regard to case, and any other value changes nothing.
        /// Worked trace for FORWARD with image 7 at order 2: image 7 goes to 99, the item's image
        /// at order 1 goes to 2, then image 7 goes from 99 to 1.
        /// </summary>
        public static void MoveImage(string imageNbr, string itemNbr, string order, string direction)
        {
            if (openDB())
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {

                    MySqlCommand cmd;
                    string strSQL = "";
                    // order is parsed outside any try. A non-numeric order therefore throws to the
                    // caller before any update runs, and closeDB is not reached.
                    int inOrder = Convert.ToInt32(order.ToString());
                    int new_number = 0;
                    int temp_order = 0;

                    // Upper-casing lets "forward", "Forward" and "FORWARD" all select the same
                    // case.
                    switch (direction.ToString().ToUpper())
                    {
                        case "FORWARD":
                            // This guard keeps FORWARD from producing a negative order. An image
                            // already at order 0 is left untouched.
                            if (inOrder > 0)
                            {
                                // Iniitalize the new order
                                new_number = inOrder - 1;

                                //temporary set this image's order to 99
                                cmd = new MySqlCommand("", mySQLConnection);
                                // Parking the image at 99 removes it from its current order before
                                // the neighbour takes that order. This way the two images never
                                // share an order between the three updates.
                                strSQL = "UPDATE TTImages SET ";
                                strSQL = strSQL + "ImageOrder = @ImageOrder";
                                strSQL = strSQL + " WHERE Id_Image = @Id_Image";
                                cmd.CommandText = strSQL;
                                cmd.Parameters.AddWithValue("@ImageOrder", 99);
                                cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }

                                //move the image at the new order to the current order
                                cmd = new MySqlCommand("", mySQLConnection);
                                strSQL = "UPDATE TTImages SET ";
                                strSQL = strSQL + "ImageOrder = @ImageOrder";
                                // The neighbour is found by item and order, not by image id, so
                                // every image of this item at the target order is given inOrder.
                                strSQL = strSQL + " WHERE Id_Item = @Id_Item and ImageOrder = @OldOrder";
                                cmd.CommandText = strSQL;
                                cmd.Parameters.AddWithValue("@ImageOrder", inOrder);
                                cmd.Parameters.AddWithValue("@Id_Item", itemNbr.ToString());
                                cmd.Parameters.AddWithValue("@OldOrder", new_number.ToString());
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }

                                //set the order 99 to the previous order
                                new_number = inOrder - 1;
                                cmd = new MySqlCommand("", mySQLConnection);
                                strSQL = "UPDATE TTImages SET ";
                                strSQL = strSQL + "ImageOrder = @ImageOrder";
                                // Matching ImageOrder = 99 as well as Id_Image means this step
                                // moves the image only if the parking update took effect. The
                                // empty catches let each later step run even when an earlier one
                                // failed.
                                strSQL = strSQL + " WHERE Id_Image = @Id_Image and ImageOrder = '99'";
                                cmd.CommandText = strSQL;
                                cmd.Parameters.AddWithValue("@ImageOrder", new_number);
                                cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }
                            }
                            break;
                        // BACKWARD mirrors FORWARD with inOrder + 1 as the target. Trace for image
                        // 7 at order 2: image 7 goes to 99, the item's image at order 3 goes to 2,
                        // and image 7 goes from 99 to 3.
                        case "BACKWARD":
                            //temporary set this image's order to 99
                            cmd = new MySqlCommand("", mySQLConnection);
                            strSQL = "UPDATE TTImages SET ";
                            strSQL = strSQL + "ImageOrder = @ImageOrder";
                            strSQL = strSQL + " WHERE Id_Image = @Id_Image";
                            cmd.CommandText = strSQL;
                            cmd.Parameters.AddWithValue("@ImageOrder", 99);
                            cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }

                            //move the image at the next order to the current order
                            temp_order = inOrder + 1;
                            cmd = new MySqlCommand("", mySQLConnection);
                            strSQL = "UPDATE TTImages SET ";
                            strSQL = strSQL + "ImageOrder = @ImageOrder";
                            // As in FORWARD, this update selects the neighbour at inOrder + 1 by
                            // item and order and gives it the moving image's old order.
                            strSQL = strSQL + " WHERE Id_Item = @Id_Item and ImageOrder = @OldOrder";
                            cmd.CommandText = strSQL;
                            cmd.Parameters.AddWithValue("@ImageOrder", inOrder);
                            cmd.Parameters.AddWithValue("@Id_Item", itemNbr.ToString());
                            cmd.Parameters.AddWithValue("@OldOrder", temp_order.ToString());
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }

                            //set the order 99 to the next order
                            temp_order = inOrder + 1;
                            cmd = new MySqlCommand("", mySQLConnection);
                            strSQL = "UPDATE TTImages SET ";
                            strSQL = strSQL + "ImageOrder = @ImageOrder";
                            // This final step succeeds only while image imageNbr still holds the
                            // parked value 99.
                            strSQL = strSQL + " WHERE Id_Image = @Id_Image and ImageOrder = '99'";
                            cmd.CommandText = strSQL;
                            cmd.Parameters.AddWithValue("@ImageOrder", temp_order);
                            cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                            break;
                    }
                }
                else // FIREBIRD
                {
                    // The Firebird branch repeats the same three-update swap for both directions
                    // on FirebirdConnection. Its steps, guard and parking value must stay in step
                    // with the MySQL branch.
                    FbCommand cmd;
                    string strSQL = "";
                    int inOrder = Convert.ToInt32(order.ToString());
                    int new_number = 0;
                    int temp_order = 0;

                    switch (direction.ToString().ToUpper())
                    {
                        case "FORWARD":
                            // As in the MySQL branch, FORWARD does nothing when the parsed order
                            // is 0 or below.
                            if (inOrder > 0)
                            {
                                // Iniitalize the new order
                                new_number = inOrder - 1;

                                //temporary set this image's order to 99
                                cmd = new FbCommand("", FirebirdConnection);
                                strSQL = "UPDATE TTImages SET ";
                                strSQL = strSQL + "ImageOrder = @ImageOrder";
                                strSQL = strSQL + " WHERE Id_Image = @Id_Image";
                                cmd.CommandText = strSQL;
                                cmd.Parameters.AddWithValue("@ImageOrder", 99);
                                cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }

                                //move the image at the new order to the current order
                                cmd = new FbCommand("", FirebirdConnection);
                                strSQL = "UPDATE TTImages SET ";
                                strSQL = strSQL + "ImageOrder = @ImageOrder";
                                strSQL = strSQL + " WHERE Id_Item = @Id_Item and ImageOrder = @OldOrder";
                                cmd.CommandText = strSQL;
                                cmd.Parameters.AddWithValue("@ImageOrder", inOrder);
                                cmd.Parameters.AddWithValue("@Id_Item", itemNbr.ToString());
                                cmd.Parameters.AddWithValue("@OldOrder", new_number.ToString());
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }

                                //set the order 99 to the previous order
                                new_number = inOrder - 1;
                                cmd = new FbCommand("", FirebirdConnection);
                                strSQL = "UPDATE TTImages SET ";
                                strSQL = strSQL + "ImageOrder = @ImageOrder";
                                strSQL = strSQL + " WHERE Id_Image = @Id_Image and ImageOrder = '99'";
                                cmd.CommandText = strSQL;
                                cmd.Parameters.AddWithValue("@ImageOrder", new_number);
                                cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }
                            }
                            break;
                        // This is the Firebird copy of the BACKWARD swap with order + 1, using the
                        // same three steps in the same sequence.
                        case "BACKWARD":
                            //temporary set this image's order to 99
                            cmd = new FbCommand("", FirebirdConnection);
                            strSQL = "UPDATE TTImages SET ";
                            strSQL = strSQL + "ImageOrder = @ImageOrder";
                            strSQL = strSQL + " WHERE Id_Image = @Id_Image";
                            cmd.CommandText = strSQL;
                            cmd.Parameters.AddWithValue("@ImageOrder", 99);
                            cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }

                            //move the image at the next order to the current order
                            temp_order = inOrder + 1;
                            cmd = new FbCommand("", FirebirdConnection);
                            strSQL = "UPDATE TTImages SET ";
                            strSQL = strSQL + "ImageOrder = @ImageOrder";
                            strSQL = strSQL + " WHERE Id_Item = @Id_Item and ImageOrder = @OldOrder";
                            cmd.CommandText = strSQL;
                            cmd.Parameters.AddWithValue("@ImageOrder", inOrder);
                            cmd.Parameters.AddWithValue("@Id_Item", itemNbr.ToString());
                            cmd.Parameters.AddWithValue("@OldOrder", temp_order.ToString());
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }

                            //set the order 99 to the next order
                            temp_order = inOrder + 1;
                            cmd = new FbCommand("", FirebirdConnection);
                            strSQL = "UPDATE TTImages SET ";
                            strSQL = strSQL + "ImageOrder = @ImageOrder";
                            strSQL = strSQL + " WHERE Id_Image = @Id_Image and ImageOrder = '99'";
                            cmd.CommandText = strSQL;

                            cmd.Parameters.AddWithValue("@ImageOrder", temp_order);
                            cmd.Parameters.AddWithValue("@Id_Image", imageNbr.ToString());
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }

                            break;
                    }
                }
                // This line runs after either branch, including when the direction matched neither
                // case. An exception thrown earlier in the method skips it.
                closeDB();
            }
        }
    }
}
