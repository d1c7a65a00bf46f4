/*
 * Writes edited records back to the database and reads one mineral item, each method choosing
 * between MySQL and Firebird by Pub.DataBase_Type and running the same SQL in both dialects, with
 * ?name placeholders for MySQL and @name for Firebird. Every method starts with DB.openDB() and
 * does nothing, or returns 0, when it reports false. UpdateArtefact and updateRock each issue a
 * single UPDATE keyed on the record id. UpdateGroupName renames a group, and when another group
 * already has the new name and the user agrees, it first merges the old group's items into that
 * group. ReadMineral fills caller-supplied TTItem and TTMineral objects from a left join and
 * returns how many rows it read.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;
using System.Linq;

namespace DaltaBex
{
    public partial class DB
    {

        /// <summary>
        /// Saves the edited artefact fields over the row whose Id_Artefact matches. It does nothing
        /// when openDB fails. A database error is shown to the user.
        /// </summary>
        public static void UpdateArtefact(TTArtefact myArtefact)
        {
            if (DB.openDB() == true)
            {
                string sqlText = null;
                // The provider is chosen by comparing the string form of Pub.DataBase_Type with
                // "mySQL" using ordinal, case-sensitive equality, so any other value takes the
                // Firebird branch.
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    // The command starts with empty text and gets its SQL once the string is
                    // built. It runs on the shared DB.mySQLConnection, so it depends on the openDB
                    // call above.
                    MySqlCommand myCommand = new MySqlCommand("", DB.mySQLConnection);
                    sqlText = "UPDATE TTArtefact SET ";
                    sqlText = sqlText + "AType = ?AType,";
                    sqlText = sqlText + "AMaterial = ?AMaterial,";
                    sqlText = sqlText + "APeriod = ?APeriod,";
                    sqlText = sqlText + "ACulture = ?ACulture,";
                    sqlText = sqlText + "ADiscovery = ?ADiscovery,";
                    sqlText = sqlText + "ACoordinates = ?ACoordinates,";
                    sqlText = sqlText + "AManufactureMethod = ?AManufactureMethod,";
                    sqlText = sqlText + "ADecorationMethod = ?ADecorationMethod,";
                    sqlText = sqlText + "AInscription1 = ?AInscription1,";
                    // The last assignment ends in a space, not a comma. A column added after it
                    // needs the comma moved here.
                    sqlText = sqlText + "AInscription2 = ?AInscription2 ";
                    // The id is written into the SQL as a quoted literal rather than bound as a
                    // parameter, so the database compares Id_Artefact with that text.
                    sqlText = sqlText + " WHERE Id_Artefact = '" + myArtefact.Id_Artefact.ToString() + "'";
                    myCommand.CommandText = sqlText;
                    // MySqlConnector accepts the ?name form. Each name added here must match a
                    // placeholder in sqlText exactly.
                    myCommand.Parameters.AddWithValue("?AType", myArtefact.AType);
                    myCommand.Parameters.AddWithValue("?AMaterial", myArtefact.AMaterial);
                    myCommand.Parameters.AddWithValue("?APeriod", myArtefact.APeriod);
                    myCommand.Parameters.AddWithValue("?ACulture", myArtefact.ACulture);
                    myCommand.Parameters.AddWithValue("?ADiscovery", myArtefact.ADiscovery);
                    myCommand.Parameters.AddWithValue("?ACoordinates", myArtefact.ACoordinates);
                    myCommand.Parameters.AddWithValue("?AManufactureMethod", myArtefact.AManufactureMethod);
                    myCommand.Parameters.AddWithValue("?ADecorationMethod", myArtefact.ADecorationMethod);
                    myCommand.Parameters.AddWithValue("?AInscription1", myArtefact.AInscription1);
                    myCommand.Parameters.AddWithValue("?AInscription2", myArtefact.AInscription2);
                    try
                    {
                        // The affected-row count is discarded, so an update that matches no row
                        // looks the same to the caller as one that changed a row.
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error updating the artefact: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
                else
                {
                    // The Firebird branch repeats the same statement with @name placeholders on
                    // DB.FirebirdConnection. A column change has to be made in both branches.
                    FbCommand myCommand = new FbCommand("", DB.FirebirdConnection);
                    sqlText = "UPDATE TTArtefact SET ";
                    sqlText = sqlText + "AType = @AType,";
                    sqlText = sqlText + "AMaterial = @AMaterial,";
                    sqlText = sqlText + "APeriod = @APeriod,";
                    sqlText = sqlText + "ACulture = @ACulture,";
                    sqlText = sqlText + "ADiscovery = @ADiscovery,";
                    sqlText = sqlText + "ACoordinates = @ACoordinates,";
                    sqlText = sqlText + "AManufactureMethod = @AManufactureMethod,";
                    sqlText = sqlText + "ADecorationMethod = @ADecorationMethod,";
                    sqlText = sqlText + "AInscription1 = @AInscription1,";
                    sqlText = sqlText + "AInscription2 = @AInscription2 ";
                    sqlText = sqlText + " WHERE Id_Artefact = '" + myArtefact.Id_Artefact.ToString() + "'";
                    myCommand.CommandText = sqlText;
                    myCommand.Parameters.AddWithValue("@AType", myArtefact.AType);
                    myCommand.Parameters.AddWithValue("@AMaterial", myArtefact.AMaterial);
                    myCommand.Parameters.AddWithValue("@APeriod", myArtefact.APeriod);
                    myCommand.Parameters.AddWithValue("@ACulture", myArtefact.ACulture);
                    myCommand.Parameters.AddWithValue("@ADiscovery", myArtefact.ADiscovery);
                    myCommand.Parameters.AddWithValue("@ACoordinates", myArtefact.ACoordinates);
                    myCommand.Parameters.AddWithValue("@AManufactureMethod", myArtefact.AManufactureMethod);
                    myCommand.Parameters.AddWithValue("@ADecorationMethod", myArtefact.ADecorationMethod);
                    myCommand.Parameters.AddWithValue("@AInscription1", myArtefact.AInscription1);
                    myCommand.Parameters.AddWithValue("@AInscription2", myArtefact.AInscription2);
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error updating the artefact: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
            }
        }
        /// <summary>
        /// Saves the group and properties text of a rock record, including the RTF copy. As with
        /// UpdateArtefact, a database error is shown and nothing is returned.
        /// </summary>
        public static void updateRock(TTRock myRock)
        {
            if (DB.openDB() == true)
            {
                string sqlText = null;
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCommand = new MySqlCommand("", DB.mySQLConnection);
                    sqlText = "UPDATE TTRock SET ";
                    sqlText = sqlText + "RGroup = ?RGroup,";
                    sqlText = sqlText + "RProperties = ?RProperties,";
                    // No trailing space is needed here because the WHERE text that follows starts
                    // with one.
                    sqlText = sqlText + "RPropertiesRTF = ?RPropertiesRTF";
                    // Id_Rock is quoted into the text in the same way as Id_Artefact in
                    // UpdateArtefact.
                    sqlText = sqlText + " WHERE Id_Rock = '" + myRock.Id_Rock.ToString() + "'";
                    myCommand.CommandText = sqlText;
                    // The values are bound exactly as myRock holds them. The Firebird branch below
                    // converts each one with ToString() first.
                    myCommand.Parameters.AddWithValue("?RGroup", myRock.RGroup);
                    myCommand.Parameters.AddWithValue("?RProperties", myRock.RProperties);
                    myCommand.Parameters.AddWithValue("?RPropertiesRTF", myRock.RPropertiesRTF);
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error updating the rock: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
                else
                {
                    FbCommand myCommand = new FbCommand("", DB.FirebirdConnection);
                    sqlText = "UPDATE TTRock SET ";
                    sqlText = sqlText + "RGroup = @RGroup,";
                    sqlText = sqlText + "RProperties = @RProperties,";
                    sqlText = sqlText + "RPropertiesRTF = @RPropertiesRTF";
                    sqlText = sqlText + " WHERE Id_Rock = '" + myRock.Id_Rock.ToString() + "'";
                    myCommand.CommandText = sqlText;
                    // Each value goes through ToString() before binding, so the Firebird
                    // parameters are strings. If one of these fields were a null reference,
                    // ToString() would throw NullReferenceException here, outside the try, and the
                    // exception would leave the method.
                    myCommand.Parameters.AddWithValue("@RGroup", myRock.RGroup.ToString());
                    myCommand.Parameters.AddWithValue("@RProperties", myRock.RProperties.ToString());
                    myCommand.Parameters.AddWithValue("@RPropertiesRTF", myRock.RPropertiesRTF.ToString());
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error updating the rock: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
            }
        }

        /// <summary>
        /// Renames group Id_Group to GroupName and also stores the upper-case copy in
        /// GroupName_Upper, which the clash lookup searches. If another group already has that
        /// upper-case name, the user is asked whether to merge. On Yes, the old group's items move
        /// into the other group and the old group row is deleted. On No, nothing is written. Once
        /// openDB has succeeded, closeDB runs before the method returns.
        /// </summary>
        public static void UpdateGroupName(string Id_Group, string GroupName)
        {
            if (DB.openDB() == true)
            {
                string sqlText = null;
                // Zero means "no clash". A lookup that finds nothing and a lookup that fails both
                // end up here. Finding the group itself (a change of case only) is no clash either.
                Int64 Id_Group_Existing = 0;
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCommand = new MySqlCommand("", DB.mySQLConnection);
                    // Because the lookup compares upper-cased names, "quartz" and "Quartz" count
                    // as the same name. If several rows share the name, ExecuteScalar returns the
                    // first column of the first row only.
                    myCommand.CommandText = "Select Id_Group from TTGroups where GroupName_Upper = ?GroupNameSearch";
                    myCommand.Parameters.AddWithValue("?GroupNameSearch", GroupName.ToUpper());
                    // This SELECT does not use ?OldIdGroup. It is added now because the merge
                    // statements and the final rename all reuse this same command and its
                    // parameter list.
                    myCommand.Parameters.AddWithValue("?OldIdGroup", Id_Group.ToString());
                    try
                    {
                        // When no group has the name, ExecuteScalar returns null and ToString()
                        // throws, which the catch turns into 0. A value that does not convert to
                        // Int64 lands in the same catch.
                        Id_Group_Existing = Convert.ToInt64(myCommand.ExecuteScalar().ToString());
                    }
                    catch { Id_Group_Existing = 0; }
                    // The ids are compared as text, so the stored id and the Id_Group argument
                    // must be spelled the same. Example: renaming group 5 to "Quartz" while group
                    // 12 holds "QUARTZ" finds 12, "12" differs from "5", and the merge prompt
                    // appears. Renaming group 12 to "quartz" finds 12 itself and goes straight to
                    // the rename.
                    if (Id_Group_Existing > 0 && Id_Group_Existing.ToString() != Id_Group.ToString())
                    {
                        if (MessageBox.Show("WARNING : A group with the name '" + GroupName + "' already exists." + System.Environment.NewLine + "Do you want to merge the items of the 2 groups together?", "ZaltaLix", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Items are moved to the surviving group before the old group row is
                            // deleted, so no TTGroup_Item row is left pointing at a missing group.
                            // This adds a third parameter to the same command; the earlier ones
                            // stay attached.
                            myCommand.Parameters.AddWithValue("?IdGroup", Id_Group_Existing.ToString());
                            // An item in both groups first loses its old membership, so it is in the
                            // surviving group once. MySQL refuses a subquery on the same table here,
                            // so the table is joined with itself.
                            myCommand.CommandText = "DELETE b FROM TTGroup_Item b JOIN TTGroup_Item a ON a.Id_Item = b.Id_Item WHERE b.Id_Group = ?OldIdGroup AND a.Id_Group = ?IdGroup";
                            try
                            {
                                // The catch discards any error from each merge step, and the next
                                // step still runs. A failed step is therefore neither reported nor
                                // allowed to stop the merge.
                                myCommand.ExecuteNonQuery();
                            }
                            catch { }
                            // This runs after the duplicate removal. In the example above, every
                            // remaining group-5 row in TTGroup_Item becomes group 12 without
                            // creating a second membership for any item.
                            sqlText = "UPDATE TTGroup_Item SET Id_Group = ?IdGroup WHERE Id_Group = ?OldIdGroup";
                            myCommand.CommandText = sqlText;
                            try
                            {
                                myCommand.ExecuteNonQuery();
                            }
                            catch { }
                            sqlText = "DELETE FROM TTGroups WHERE Id_Group = ?OldIdGroup";
                            myCommand.CommandText = sqlText;
                            try
                            {
                                myCommand.ExecuteNonQuery();
                            }
                            catch { }
                            
                            // Called with the old id and "*" once all three merge statements have
                            // run, whether or not they succeeded.
                            Pub.RemoveItemFromGroupDatatables(Id_Group.ToString(), "*");
                        }
                        else
                        {
                            // On No, the connection is closed and the method returns without
                            // renaming, so the two groups stay separate and the clashing name is
                            // never written.
                            closeDB();
                            return;
                        }
                    }
                    // The rename runs for a case-only change, for a name no other group has, and
                    // after a merge. After a merge, the old id's row has just been deleted, so
                    // this statement finds no row and the surviving group keeps its stored
                    // spelling.
                    sqlText = "UPDATE TTGroups SET ";
                    sqlText = sqlText + "GroupName = ?GroupName,";
                    sqlText = sqlText + "GroupName_Upper = ?GroupName_Upper";
                    sqlText = sqlText + " WHERE Id_Group = ?OldIdGroup";
                    myCommand.CommandText = sqlText;
                    // These are appended after the earlier parameters, so by now the command holds
                    // four of them, or five when a merge added ?IdGroup.
                    myCommand.Parameters.AddWithValue("?GroupName", GroupName);
                    myCommand.Parameters.AddWithValue("?GroupName_Upper", GroupName.ToUpper());
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error updating the group name: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
                else
                {
                    // The Firebird branch follows the same steps with @ names. Here the duplicate
                    // removal below uses a plain IN subquery instead of the self-join.
                    FbCommand myCommand = new FbCommand("", DB.FirebirdConnection);
                    myCommand.CommandText = "Select Id_Group from TTGroups where GroupName_Upper = @GroupNameSearch";
                    myCommand.Parameters.AddWithValue("@GroupNameSearch", GroupName.ToUpper());
                    myCommand.Parameters.AddWithValue("@OldIdGroup", Id_Group.ToString());
                    try
                    {
                        Id_Group_Existing = Convert.ToInt64(myCommand.ExecuteScalar().ToString());
                    }
                    catch { Id_Group_Existing = 0; }
                    if (Id_Group_Existing > 0 && Id_Group_Existing.ToString() != Id_Group.ToString())
                    {
                        if (MessageBox.Show("WARNING : A group with the name '" + GroupName + "' already exists." + System.Environment.NewLine + "Do you want to merge the items of the 2 groups together?", "ZaltaLix", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The order is the same as in the MySQL branch: remove the duplicate
                            // memberships, move the items, then delete the old group row.
                            myCommand.Parameters.AddWithValue("@IdGroup", Id_Group_Existing.ToString());
                            // An item in both groups first loses its old membership.
                            myCommand.CommandText = "DELETE FROM TTGroup_Item WHERE Id_Group = @OldIdGroup AND Id_Item IN (SELECT Id_Item FROM TTGroup_Item WHERE Id_Group = @IdGroup)";
                            try
                            {
                                myCommand.ExecuteNonQuery();
                            }
                            catch { }
                            sqlText = "UPDATE TTGroup_Item SET Id_Group = @IdGroup WHERE Id_Group = @OldIdGroup";
                            myCommand.CommandText = sqlText;
                            try
                            {
                                myCommand.ExecuteNonQuery();
                            }
                            catch { }
                            sqlText = "DELETE FROM TTGroups WHERE Id_Group = @OldIdGroup";
                            myCommand.CommandText = sqlText;
                            try
                            {
                                myCommand.ExecuteNonQuery();
                            }
                            catch { }
                            
                            Pub.RemoveItemFromGroupDatatables(Id_Group.ToString(), "*");
                        }
                        else
                        {
                            closeDB();
                            return;
                        }
                    }
                    sqlText = "UPDATE TTGroups SET ";
                    sqlText = sqlText + "GroupName = @GroupName,";
                    sqlText = sqlText + "GroupName_Upper = @GroupName_Upper";
                    sqlText = sqlText + " WHERE Id_Group = @OldIdGroup";
                    myCommand.CommandText = sqlText;
                    myCommand.Parameters.AddWithValue("@GroupName", GroupName);
                    myCommand.Parameters.AddWithValue("@GroupName_Upper", GroupName.ToUpper());
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) { MessageBox.Show($"ZaltaLix : Error updating the group name: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                }
                // Reached on every path after openDB succeeds, except the No answer, which closes
                // the connection itself.
                closeDB();
            }
        }

        /// <summary>
        /// Loads the item whose Id_Item equals id into myItem, and its TTMineral columns into
        /// myMineral, then returns how many joined rows were read. The result is 0 when openDB
        /// fails or no item matches, and 1 for a single hit. Both objects are filled in place, so
        /// on 0 they keep whatever values they held before.
        /// </summary>
        public static Int64 ReadMineral(string id, TTItem myItem, TTMineral myMineral)
        {
            // It counts rows read rather than holding an id.
            Int64 returnvalue = 0;
            if (DB.openDB() == true)
            {
                if (Pub.DataBase_Type.ToString() == "mySQL")
                {
                    MySqlCommand myCmd = new MySqlCommand("", DB.mySQLConnection);
                    // The left join keeps the item even when it has no TTMineral row. Its mineral
                    // columns are then DBNull, which ToString() reads below as empty strings.
                    myCmd.CommandText = "SELECT * FROM TTItems left join TTMineral on TTItems.Id_Item = TTMineral.Id_Mineral where TTItems.Id_Item = ?IdItem";
                    myCmd.Parameters.AddWithValue("?IdItem", id.ToString());
                    MySqlDataReader myRecs1 = myCmd.ExecuteReader();
                    // The reader is read to the end. If more than one row matched, each row
                    // overwrites the same fields and the last row wins.
                    while (myRecs1.Read())
                    {
                        returnvalue = returnvalue + 1;
                        // The Int64, Int16 and Char conversions in this loop are not guarded. An
                        // empty or non-numeric value, such as DBNull read as "", throws, and the
                        // exception leaves the method.
                        myItem.Id_Item = Convert.ToInt64(myRecs1["Id_Item"].ToString());
                        myItem.INumber = myRecs1["INumber"].ToString();
                        myItem.INumber_Upper = myRecs1["INumber_Upper"].ToString();
                        myItem.IOldNumber = myRecs1["IOldNumber"].ToString();
                        // Convert.ToChar needs a string of exactly one character, so "" or "AB"
                        // throws FormatException.
                        myItem.IType = Convert.ToChar(myRecs1["IType"].ToString());
                        myItem.IName = myRecs1["IName"].ToString();
                        myItem.Id_Site = Convert.ToInt64(myRecs1["Id_Site"].ToString());
                        myItem.Id_Storage = Convert.ToInt64(myRecs1["Id_Storage"].ToString());
                        // A null date reads as "", which Convert.ToDateTime rejects, and text it
                        // cannot parse in the current culture is rejected too. In both cases the
                        // catch stores the current time instead.
                        try { myItem.ICreatedDate = Convert.ToDateTime(myRecs1["ICreatedDate"].ToString()); } catch { myItem.ICreatedDate = DateTime.Now; }
                        try { myItem.IModifDate = Convert.ToDateTime(myRecs1["IModifDate"].ToString()); } catch { myItem.IModifDate = DateTime.Now; }
                        myItem.IEnterer = myRecs1["IEnterer"].ToString();
                        myItem.IDescription = myRecs1["IDescription"].ToString();
                        myItem.IDimensions = myRecs1["IDimensions"].ToString();
                        myItem.IWeight = myRecs1["IWeight"].ToString();
                        myItem.ISite = myRecs1["ISite"].ToString();
                        myItem.IFound = Convert.ToChar(myRecs1["IFound"].ToString());
                        myItem.IBought = Convert.ToChar(myRecs1["IBought"].ToString());
                        myItem.ITraded = Convert.ToChar(myRecs1["ITraded"].ToString());
                        myItem.IGift = Convert.ToChar(myRecs1["IGift"].ToString());
                        myItem.IForSale = Convert.ToChar(myRecs1["IForSale"].ToString());
                        myItem.IForTrade = Convert.ToChar(myRecs1["IForTrade"].ToString());
                        myItem.IPrice = myRecs1["IPrice"].ToString();
                        myItem.IAcquisitionDate = myRecs1["IAcquisitionDate"].ToString();
                        myItem.ISalePrice = myRecs1["ISalePrice"].ToString();
                        myItem.IComments = myRecs1["IComments"].ToString();
                        myItem.INbrOfItems = myRecs1["INbrOfItems"].ToString();
                        myItem.IRating = Convert.ToInt16(myRecs1["IRating"].ToString());
                        myItem.IProtections = myRecs1["IProtections"].ToString();
                        myItem.IGPS = myRecs1["IGPS"].ToString();
                        myItem.IOtherCoordinates = myRecs1["IOtherCoordinates"].ToString();
                        myItem.IReferences = myRecs1["IReferences"].ToString();
                        myItem.IReferencesRTF = myRecs1["IReferencesRTF"].ToString();
                        // A flag that holds the NUL character is replaced by the digit '0', so
                        // each of these six flags ends up holding a printable character.
                        if (myItem.IFound == 0) { myItem.IFound = '0'; }
                        if (myItem.IBought == 0) { myItem.IBought = '0'; }
                        if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                        if (myItem.IGift == 0) { myItem.IGift = '0'; }
                        if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                        if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }
                        // Id_Mineral is taken from TTItems.Id_Item, not from TTMineral.Id_Mineral,
                        // so it is set to the item id even when the join found no mineral row.
                        myMineral.Id_Mineral = Convert.ToInt64(myRecs1["Id_Item"].ToString());
                        myMineral.MName = myRecs1["MName"].ToString();
                        myMineral.MFormula = myRecs1["MFormula"].ToString();
                        myMineral.MCrystal = myRecs1["MCrystal"].ToString();
                        myMineral.MDana = myRecs1["MDana"].ToString();
                        myMineral.MStrunz = myRecs1["MStrunz"].ToString();
                        myMineral.MColor = myRecs1["MColor"].ToString();
                        myMineral.MCleavage = myRecs1["MCleavage"].ToString();
                        myMineral.MHardness = myRecs1["MHardness"].ToString();
                        myMineral.MDensity = myRecs1["MDensity"].ToString();
                        myMineral.MLustre = myRecs1["MLustre"].ToString();
                        myMineral.MStreak = myRecs1["MStreak"].ToString();
                        myMineral.MFracture = myRecs1["MFracture"].ToString();
                        myMineral.MIMA_Status = myRecs1["MIMA_Status"].ToString();
                        myMineral.MURL = myRecs1["MURL"].ToString();
                        myMineral.MTransparency = myRecs1["MTransparency"].ToString();
                        myMineral.MAccompMinerals = myRecs1["MAccompMinerals"].ToString();
                        myMineral.MFluorescence = myRecs1["MFluorescence"].ToString();
                        myMineral.MCarat = myRecs1["MCarat"].ToString();
                    }
                }
                else
                {
                    // The Firebird branch reads the same columns by name from the same join. A
                    // field added in one branch has to be added in the other.
                    FbCommand myCommand = new FbCommand("", DB.FirebirdConnection);
                    myCommand.CommandText = "SELECT * FROM TTItems left join TTMineral on TTItems.Id_Item = TTMineral.Id_Mineral where TTItems.Id_Item = @IdItem";
                    myCommand.Parameters.AddWithValue("@IdItem", id.ToString());
                    FbDataReader myRecs2 = myCommand.ExecuteReader();
                    while (myRecs2.Read())
                    {
                        returnvalue = returnvalue + 1;
                        myItem.Id_Item = Convert.ToInt64(myRecs2["Id_Item"].ToString());
                        myItem.INumber = myRecs2["INumber"].ToString();
                        myItem.INumber_Upper = myRecs2["INumber_Upper"].ToString();
                        myItem.IOldNumber = myRecs2["IOldNumber"].ToString();
                        myItem.IType = Convert.ToChar(myRecs2["IType"].ToString());
                        myItem.IName = myRecs2["IName"].ToString();
                        myItem.Id_Site = Convert.ToInt64(myRecs2["Id_Site"].ToString());
                        myItem.Id_Storage = Convert.ToInt64(myRecs2["Id_Storage"].ToString());
                        try { myItem.ICreatedDate = Convert.ToDateTime(myRecs2["ICreatedDate"].ToString()); } catch { myItem.ICreatedDate = DateTime.Now; }
                        try { myItem.IModifDate = Convert.ToDateTime(myRecs2["IModifDate"].ToString()); } catch { myItem.IModifDate = DateTime.Now; }
                        myItem.IEnterer = myRecs2["IEnterer"].ToString();
                        myItem.IDescription = myRecs2["IDescription"].ToString();
                        myItem.IDimensions = myRecs2["IDimensions"].ToString();
                        myItem.IWeight = myRecs2["IWeight"].ToString();
                        myItem.ISite = myRecs2["ISite"].ToString();
                        myItem.IFound = Convert.ToChar(myRecs2["IFound"].ToString());
                        myItem.IBought = Convert.ToChar(myRecs2["IBought"].ToString());
                        myItem.ITraded = Convert.ToChar(myRecs2["ITraded"].ToString());
                        myItem.IGift = Convert.ToChar(myRecs2["IGift"].ToString());
                        myItem.IForSale = Convert.ToChar(myRecs2["IForSale"].ToString());
                        myItem.IForTrade = Convert.ToChar(myRecs2["IForTrade"].ToString());
                        myItem.IPrice = myRecs2["IPrice"].ToString();
                        myItem.IAcquisitionDate = myRecs2["IAcquisitionDate"].ToString();
                        myItem.ISalePrice = myRecs2["ISalePrice"].ToString();
                        myItem.IComments = myRecs2["IComments"].ToString();
                        myItem.INbrOfItems = myRecs2["INbrOfItems"].ToString();
                        myItem.IRating = Convert.ToInt16(myRecs2["IRating"].ToString());
                        myItem.IProtections = myRecs2["IProtections"].ToString();
                        myItem.IGPS = myRecs2["IGPS"].ToString();
                        myItem.IOtherCoordinates = myRecs2["IOtherCoordinates"].ToString();
                        myItem.IReferences = myRecs2["IReferences"].ToString();
                        myItem.IReferencesRTF = myRecs2["IReferencesRTF"].ToString();
                        if (myItem.IFound == 0) { myItem.IFound = '0'; }
                        if (myItem.IBought == 0) { myItem.IBought = '0'; }
                        if (myItem.ITraded == 0) { myItem.ITraded = '0'; }
                        if (myItem.IGift == 0) { myItem.IGift = '0'; }
                        if (myItem.IForSale == 0) { myItem.IForSale = '0'; }
                        if (myItem.IForTrade == 0) { myItem.IForTrade = '0'; }
                        myMineral.Id_Mineral = Convert.ToInt64(myRecs2["Id_Item"].ToString());
                        myMineral.MName = myRecs2["MName"].ToString();
                        myMineral.MFormula = myRecs2["MFormula"].ToString();
                        myMineral.MCrystal = myRecs2["MCrystal"].ToString();
                        myMineral.MDana = myRecs2["MDana"].ToString();
                        myMineral.MStrunz = myRecs2["MStrunz"].ToString();
                        myMineral.MColor = myRecs2["MColor"].ToString();
                        myMineral.MCleavage = myRecs2["MCleavage"].ToString();
                        myMineral.MHardness = myRecs2["MHardness"].ToString();
                        myMineral.MDensity = myRecs2["MDensity"].ToString();
                        myMineral.MLustre = myRecs2["MLustre"].ToString();
                        myMineral.MStreak = myRecs2["MStreak"].ToString();
                        myMineral.MFracture = myRecs2["MFracture"].ToString();
                        myMineral.MIMA_Status = myRecs2["MIMA_Status"].ToString();
                        myMineral.MURL = myRecs2["MURL"].ToString();
                        myMineral.MTransparency = myRecs2["MTransparency"].ToString();
                        myMineral.MAccompMinerals = myRecs2["MAccompMinerals"].ToString();
                        myMineral.MFluorescence = myRecs2["MFluorescence"].ToString();
                        myMineral.MCarat = myRecs2["MCarat"].ToString();
                    }
                }
                // Closes the connection before handing back the row count.
                closeDB();
                return returnvalue;
            }
            else
            {
                // openDB failed, so nothing was read, and the caller gets the same 0 as for an id
                // that matches no item.
                return 0;
            }
        }

    }
}
