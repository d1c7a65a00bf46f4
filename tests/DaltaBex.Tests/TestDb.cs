using DaltaBex;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DaltaBex.Tests
{
    /// <summary>
    /// Points the program's own DB layer at a new, empty catalogue: an embedded Firebird file made
    /// by DB.createDB, or the local MariaDB of .ci/run with its tables dropped and made again.
    /// No unlock key is set.
    /// </summary>
    public static class TestDb
    {
        // DALTABEX_TEST_DB names another database of the same server, for test runs side by side.
        public static readonly string MySql = "Server=127.0.0.1;Database=" + (Environment.GetEnvironmentVariable("DALTABEX_TEST_DB") ?? "d") + ";Uid=u;Pwd=p;Pooling=false";

        /// <summary>
        /// A Firebird connection string to a file that keeps no pooled attachment, so that the
        /// program's process can open the file after the test; a new file gets no default charset,
        /// as DB.createDB makes it.
        /// </summary>
        public static string Unpooled(string file)
        {
            return new FbConnectionStringBuilder { Database = file, ServerType = FbServerType.Embedded, UserID = "SYSDBA", Charset = "NONE", Pooling = false }.ToString();
        }

        public static void Use(string engine)
        {
            if (Pub.DataBase_Type != null)
            {
                DB.closeDB();
            }
            Pub.UnlockKey = "";
            Pub.NameEnterer = "tester";
            Pub.DataBase_Type = engine;
            Pub.mySQLConnectionString = MySql;
            Pub.FireBirdLocation = Path.Combine(Path.GetTempPath(), "daltabex_" + Guid.NewGuid().ToString("N") + ".fdb");
            if (engine == "mySQL")
            {
                using (MySqlConnection c = new MySqlConnection(MySql))
                {
                    c.Open();
                    foreach (string t in new[] { "TTItems", "TTRock", "TTFossil", "TTMineral", "TTArtefact", "TTImages", "TTGroups", "TTGroup_Item", "TTStorage", "TTSites", "TTBibliography", "TTBiblio_Item" })
                    {
                        new MySqlCommand("DROP TABLE IF EXISTS " + t, c).ExecuteNonQuery();
                    }
                }
            }
            DB.createDB();
            if (Pub.DT_Sites.Columns.Count == 0)
            {
                Pub.CreateDataTables();
            }
            foreach (System.Data.DataTable t in new[] { Pub.DT_Sites, Pub.DT_Sites_Nbr, Pub.DT_Groups, Pub.DT_Groups_Nbr, Pub.DT_Storage, Pub.DT_Storage_Nbr, Pub.DT_Bibliography, Pub.DT_MoveStorage })
            {
                t.Rows.Clear();
            }
        }

        /// <summary>
        /// Adds an item of the given type ('F', 'M', 'A' or 'R') through TTItem.AddNew, as the
        /// add windows do; returns what DB.addItem gave.
        /// </summary>
        public static long AddItem(char type, string number, string name = "")
        {
            return TTItem.AddNew(new TTItem { INumber = number, IName = name, IType = type }, false);
        }
    }
}
