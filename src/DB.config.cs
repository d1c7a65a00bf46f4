using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Reads a string from the configuration database of ZaltaLix.
        /// </summary>
        /// <param name="item">Name of the item in the row (CItem) to be read</param>
        /// <param name="CloseMe">If true, closes the configuration database connection at the end (when no further reads take place).</param>
        /// <returns>String with the found value.</returns>
        public static string ReadConfig(string item, bool CloseMe = false)
        {
            // Defaults are set first so that a database row overrides them; an item with no
            // default and no row returns an empty string. Folder defaults come back with the
            // <AppPath> token unchanged.
            string RetVal = "";
            if (item == "Language") { RetVal = "English"; }
            if (item == "LanguageFolder") { RetVal = "<AppPath>\\Languages"; }
            if (item == "BibliographyFolder") { RetVal = "<AppPath>\\Bibliography"; }
            if (item == "TaxonomyFolder") { RetVal = "<AppPath>\\Taxonomy"; }
            if (item == "LastTaxonomyFile") { RetVal = "Trilobita.txt"; }
            if (item == "GeologyFolder") { RetVal = "<AppPath>\\Geology"; }
            if (item == "LastGeologyFile") { RetVal = "English.txt"; }
            if (item == "RockFolder") { RetVal = "<AppPath>\\Rocks"; }
            if (item == "LastRockFile") { RetVal = "English.txt"; }
            if (item == "MineralogyFolder") { RetVal = "<AppPath>\\Mineralogy"; }
            if (item == "LastMineralogyFile") { RetVal = "English.txt"; }
            if (item == "SitesFolder") { RetVal = "<AppPath>\\Sites"; }
            if (item == "PrintFolder") { RetVal = "<AppPath>\\Print"; }
            if (item == "RulersFolder") { RetVal = "<AppPath>\\Rulers"; }
            if (item == "TempFolder") { RetVal = "<AppPath>\\Temp"; }
            if (item == "NameCollection") { RetVal = "Zaltalix"; }
            if (item == "DataBase_Type") { RetVal = "FireBird"; }
            if (item == "FireBirdLocation") { RetVal = "Zaltalix_8.fdb"; }
            if (item == "mySQLConnectionString") { RetVal = "Server=myServerAddress;Database=ZaltaLix;Uid=myUsername;Pwd=myPassword;Connection Timeout=45;"; }

            // One static connection is created on first use and shared by reads and writes, so
            // several calls in a row reuse it.
            if (FirebirdConfigConnection == null)
            {
                FirebirdConfigConnection = new FbConnection(new FbConnectionStringBuilder
                {
                    Database = Pub.FireBirdConfigLocation,
                    ServerType = FbServerType.Embedded,
                    UserID = "SYSDBA",
                    Pooling = false
                }.ToString());
            }

            if (FirebirdConfigConnection.State != System.Data.ConnectionState.Open)
            {
                FirebirdConfigConnection.Open();
            }

            FbCommand cmd = new FbCommand("Select count(*) from TTConfig where CItem = @CItem;", FirebirdConfigConnection);
            cmd.Parameters.AddWithValue("@CItem", item.ToString());
            // The count comes first so that a missing row leaves the default in place.
            if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)  //check to see if the config row already exists
            {
                cmd.CommandText = "SELECT * FROM TTConfig where CItem = @CItem";
                FbDataReader configReader = cmd.ExecuteReader();
                // If several rows share the same CItem, the last one read wins.
                while (configReader.Read())
                {
                    RetVal = configReader["CValue"].ToString();
                }
                configReader.Close();
            }

            // With CloseMe false the connection stays open for the next call.
            if (CloseMe)
            {
                FirebirdConfigConnection.Close();
            }
            
            return RetVal;
        }


        /// <summary>
        /// Stores a string value to the configuration database of ZaltaLix.
        /// </summary>
        /// <param name="item">Name of the item in the row (CItem) to be changed, or added if not yet existing</param>
        /// <param name="value">Value to store</param>
        /// <param name="CloseMe">If true, closes the configuration database connection at the end (when no further writes take place).</param>
        public static void WriteConfig(string item, string value, bool CloseMe = false)
        {
            if (FirebirdConfigConnection == null)
            {
                FirebirdConfigConnection = new FbConnection(new FbConnectionStringBuilder
                {
                    Database = Pub.FireBirdConfigLocation,
                    ServerType = FbServerType.Embedded,
                    UserID = "SYSDBA",
                    Pooling = false
                }.ToString());
            }
            // The same shared connection as in ReadConfig; it is opened only if it is not open
            // already.
            if ((FirebirdConfigConnection == null) || (FirebirdConfigConnection.State != System.Data.ConnectionState.Open))
            {
                FirebirdConfigConnection.Open();
            }
            string sql;
            sql = "Select count(*) from TTConfig where CItem = @CItem;";

            FbCommand cmd = new FbCommand(sql, FirebirdConfigConnection);
            cmd.Parameters.AddWithValue("@CItem", item.ToString());
            // The count decides between insert and update, so each call leaves at most one new row
            // per item.
            if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)  //add missing
            {
                sql = "insert into TTConfig (CItem, CValue) ";
                sql += " values(@CItem,";
                sql += "@CValue";
                sql += ")";
                cmd.CommandText = sql;
                // @CValue is added only after the count query ran, so that query carries just
                // @CItem.
                cmd.Parameters.AddWithValue("@CValue", value.ToString()); //Parameterized query to avoid apostrophes colliding with SQL.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"ZaltaLix : Error storing the setting {item}: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else //update existing
            {
                sql = "UPDATE TTConfig SET ";
                sql += "CValue = @CValue ";
                sql += "WHERE CItem = @CItem";
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@CValue", value);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"ZaltaLix : Error storing the setting {item}: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            if (CloseMe)
            {
                FirebirdConfigConnection.Close();
            }
        }
    }
}
