/*
 * Fills two shared site tables with every site and the items attached to it, inserts new mineral,
 * fossil, artefact and rock rows, and opens or creates the Firebird configuration database. Each
 * database method first calls openDB and does nothing more if it returns false. It then branches
 * on Pub.DataBase_Type: the string "mySQL" selects the MySqlConnector path on mySQLConnection, and
 * any other value selects the Firebird path on FirebirdConnection. In populateSitesList, site rows
 * go in before item rows, and each item row points back to its site through a "Site:<id>" key. The
 * add methods take the row id from the object passed in and return it, or 0 on failure.
 */
using System.IO;
using System.Windows.Forms;
using System.Linq;

using MySqlConnector;
using FirebirdSql.Data.FirebirdClient;


namespace DaltaBex
{
	public partial class DB
	{

		/// <summary>
		/// readonly
		/// </summary>
		public static void populateSitesList()
		{

			// When openDB returns false, nothing is cleared or read, so both tables keep whatever
			// they held from the previous call.
			if (openDB()) {
				// Both tables are emptied before refilling, so calling this method again rebuilds
				// the lists instead of appending duplicate rows.
				Pub.DT_Sites.Clear();
				Pub.DT_Sites_Nbr.Clear();

				// The enum is compared as text, so only the exact name "mySQL" takes this branch,
				// and every other database type is read through Firebird.
				if (Pub.DataBase_Type.ToString() == "mySQL") {
					MySqlCommand cmdSite = new MySqlCommand("", mySQLConnection);
					// Sorting on SName means site rows are added in alphabetical order, ahead of
					// all item rows.
					string SQLStr = "SELECT * from TTSites order by TTSites.SName";
					cmdSite.CommandText = SQLStr;
					MySqlDataReader drdSite = cmdSite.ExecuteReader();

					while (drdSite.Read()) {
						// SVisited is compared as the text "1". Any other value, including a NULL
						// column (DBNull.ToString() gives ""), falls to the "no" branch.
						if (drdSite["SVisited"].ToString() == "1") {
							// Site rows use the key "Site:" plus Id_Site and the parent "0", which
							// marks a top-level row. For example, Id_Site 12 gives "Site:12", the
							// same string that item rows below store as their parent. The fifth
							// value is the localized yes text taken from Pub.lll.
							Pub.DT_Sites.Rows.Add("Site:" + drdSite["Id_Site"].ToString(), // ^O
                                "0", // ^P
								drdSite["SName"].ToString(), // Q
								drdSite["SCountry"].ToString(), // ^R
								drdSite["SDepartment"].ToString(), // ^S
								Pub.lll["generic_yes"].ToString(), // T
								""); // U
						} else {
							// Same seven-value layout as the visited case. Only the fifth value
							// differs, taking the localized "generic_no" text.
							Pub.DT_Sites.Rows.Add("Site:" + drdSite["Id_Site"].ToString(), // ^O
                                "0", // ^P
								drdSite["SName"].ToString(), // Q
								drdSite["SCountry"].ToString(), // R
								drdSite["SDepartment"].ToString(), // S
								Pub.lll["generic_no"].ToString(), // T
								""); // U
						}

						// There are no Common SITE fields in Lab #s so don't fill those.
						Pub.DT_Sites_Nbr.Rows.Add("Site:" + drdSite["Id_Site"].ToString(), // A
                            "0", // B
							drdSite["SName"].ToString(), // C
							"0", // D
							drdSite["SCountry"].ToString()); // E
					}
					// The same command and connection run the item query next, so this reader is
					// closed first and only one reader is open at a time.
					drdSite.Close();

					// Now collect Artefacts, Minerals, Fossils, Rocks (FUTR)
					string cmdStr = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IType, TTItems.IName, TTItems.Id_Site FROM TTItems where TTItems.Id_Site <> '0' order by TTItems.INumber ;";
					// Items whose Id_Site is '0' are excluded, so only items tied to a site are
					// listed. They arrive ordered by INumber, not by site.
					cmdSite.CommandText = cmdStr;
					drdSite = cmdSite.ExecuteReader();
					while (drdSite.Read()) {
						// Only the type letters F, M, A and R add rows. An item with any other
						// IType, or a NULL one, appears in neither table.
						switch (drdSite["IType"].ToString()) {
							case "F":
								// Item rows put the type word and Id_Item in the key column and
								// the owning site's key in the parent column. For example, a
								// fossil with Id_Item 5 at site 12 gives "Fossil:5" under
								// "Site:12". INumber goes in the name column and IName in the last
								// column.
								Pub.DT_Sites.Rows.Add("Fossil:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								// The number table gets the same key, parent and INumber. Its last
								// two columns stay empty, unlike site rows, which carry "0" and
								// the country there.
								Pub.DT_Sites_Nbr.Rows.Add("Fossil:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
							case "M":
								Pub.DT_Sites.Rows.Add("Mineral:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								Pub.DT_Sites_Nbr.Rows.Add("Mineral:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
							case "A":
								Pub.DT_Sites.Rows.Add("Artefact:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								Pub.DT_Sites_Nbr.Rows.Add("Artefact:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
							case "R":
								// Rock rows use the same layout as the other item types, written
								// on one line: key "Rock:<Id_Item>", parent "Site:<Id_Site>", then
								// INumber, three empty columns and IName.
								Pub.DT_Sites.Rows.Add("Rock:" + drdSite["Id_Item"].ToString(), "Site:" + drdSite["Id_Site"].ToString(), drdSite["INumber"].ToString(), "", "", "", drdSite["IName"].ToString());
								Pub.DT_Sites_Nbr.Rows.Add("Rock:" + drdSite["Id_Item"].ToString(), "Site:" + drdSite["Id_Site"].ToString(), drdSite["INumber"].ToString(), "", "");
								break;
						}
					}
					// The item reader is closed here. The connection itself stays open until
					// closeDB is called after the branch.
					drdSite.Close();
				} else {
					// Firebird

					FbCommand cmdSite = new FbCommand("", FirebirdConnection);
					// The Firebird path reads sites from TTSites_V2 instead of TTSites. The items
					// query and the row layouts are identical to the MySQL path.
					string SQLStr = "SELECT * from TTSites_V2 order by TTSites_V2.SName";
					cmdSite.CommandText = SQLStr;
					FbDataReader drdSite = cmdSite.ExecuteReader();

					while (drdSite.Read()) {
						if (drdSite["SVisited"].ToString() == "1") {
							Pub.DT_Sites.Rows.Add("Site:" + drdSite["Id_Site"].ToString(), // ^O
                                "0", // ^P
								drdSite["SName"].ToString(), // Q
								drdSite["SCountry"].ToString(), // ^R
								drdSite["SDepartment"].ToString(), // ^S
								Pub.lll["generic_yes"].ToString(), // T
								""); // U
						} else {
							Pub.DT_Sites.Rows.Add("Site:" + drdSite["Id_Site"].ToString(), // ^O
                                "0", // ^P
								drdSite["SName"].ToString(), // Q
								drdSite["SCountry"].ToString(), // R
								drdSite["SDepartment"].ToString(), // S
								Pub.lll["generic_no"].ToString(), // T
								""); // U
						}

						// There are no Common SITE fields in Lab #s so don't fill those.
						Pub.DT_Sites_Nbr.Rows.Add("Site:" + drdSite["Id_Site"].ToString(), // A
                            "0", // B
							drdSite["SName"].ToString(), // C
							"0", // D
							drdSite["SCountry"].ToString()); // E
					}
					// Closed before cmdSite is reused for the items query, as in the MySQL path.
					drdSite.Close();

					// Now collect Artefacts, Minerals, Fossils, Rocks (FUTR)
					string cmdStr = "SELECT TTItems.Id_Item, TTItems.INumber, TTItems.IType, TTItems.IName, TTItems.Id_Site FROM TTItems where TTItems.Id_Site <> '0' order by TTItems.INumber ;";
					cmdSite.CommandText = cmdStr;
					drdSite = cmdSite.ExecuteReader();
					while (drdSite.Read()) {
						switch (drdSite["IType"].ToString()) {
							case "F":
								Pub.DT_Sites.Rows.Add("Fossil:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								Pub.DT_Sites_Nbr.Rows.Add("Fossil:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
							case "M":
								Pub.DT_Sites.Rows.Add("Mineral:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								Pub.DT_Sites_Nbr.Rows.Add("Mineral:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
							case "A":
								Pub.DT_Sites.Rows.Add("Artefact:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								Pub.DT_Sites_Nbr.Rows.Add("Artefact:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
							case "R":
								Pub.DT_Sites.Rows.Add("Rock:" + drdSite["Id_Item"].ToString(), // ^O
                                    "Site:" + drdSite["Id_Site"].ToString(),  // ^P
									drdSite["INumber"].ToString(), // Q
									"", // R
									"", // S
									"", // T
									drdSite["IName"].ToString()); // U
								Pub.DT_Sites_Nbr.Rows.Add("Rock:" + drdSite["Id_Item"].ToString(), // A
                                    "Site:" + drdSite["Id_Site"].ToString(),  // B
									drdSite["INumber"].ToString(), // C
									"", // D
									""); // E
								break;
						}
					}
					drdSite.Close();
				}

				// closeDB runs only after both readers in the chosen branch are closed.
				closeDB();
				// The "SIT:1" entry is added only when it is missing, so repeated calls leave one
				// entry rather than trying to add the same key again.
				if (Pub.dict_refresh.ContainsKey("SIT:1") == false) {
					Pub.dict_refresh.Add("SIT:1", "1");
				}
			}

		}

		/// <summary>
		/// The mineral row is inserted with the id the caller supplies, so that id must be chosen
		/// before the call. The method returns that same id, or 0 when the database can't be
		/// opened or the insert fails (its error is shown).
		/// </summary>
		public static long addMineral(TTMineral myMineral)
		{
			// When the database can't be opened, 0 is returned and no message is shown.
			if (openDB()) {
				if (Pub.DataBase_Type.ToString() == "mySQL") {
					MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
					// The column list and the values list must match in order and count (19 each
					// here). Adding a column means changing the column list, the placeholder list
					// and the parameters together, in both branches.
					string cmdStr = "insert into TTMineral (Id_Mineral, MName, MFormula, MCrystal, MDana, MStrunz, MColor, MCleavage, MHardness, MDensity,";
					cmdStr += "MLustre, MStreak, MFracture, MIMA_Status, MURL, MTransparency, MFluorescence, MCarat, MAccompMinerals)";
					// MySqlConnector accepts "?" as a parameter prefix. The Firebird branch uses
					// "@" for the same names.
					cmdStr += " values(?Id_Mineral,";
					cmdStr += "?MName,";
					cmdStr += "?MFormula,";
					cmdStr += "?MCrystal,";
					cmdStr += "?MDana,";
					cmdStr += "?MStrunz,";
					cmdStr += "?MColor,";
					cmdStr += "?MCleavage,";
					cmdStr += "?MHardness,";
					cmdStr += "?MDensity,";
					cmdStr += "?MLustre,";
					cmdStr += "?MStreak,";
					cmdStr += "?MFracture,";
					cmdStr += "?MIMA_Status,";
					cmdStr += "?MURL,";
					cmdStr += "?MTransparency,";
					cmdStr += "?MFluorescence,";
					cmdStr += "?MCarat,";
					cmdStr += "?MAccompMinerals";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					// AddWithValue takes each parameter's database type from the .NET type of the
					// property it is given.
					cmd.Parameters.AddWithValue("?Id_Mineral", myMineral.Id_Mineral);
					cmd.Parameters.AddWithValue("?MName", myMineral.MName);
					cmd.Parameters.AddWithValue("?MFormula", myMineral.MFormula);
					cmd.Parameters.AddWithValue("?MCrystal", myMineral.MCrystal);
					cmd.Parameters.AddWithValue("?MDana", myMineral.MDana);
					cmd.Parameters.AddWithValue("?MStrunz", myMineral.MStrunz);
					cmd.Parameters.AddWithValue("?MColor", myMineral.MColor);
					cmd.Parameters.AddWithValue("?MCleavage", myMineral.MCleavage);
					cmd.Parameters.AddWithValue("?MHardness", myMineral.MHardness);
					cmd.Parameters.AddWithValue("?MDensity", myMineral.MDensity);
					cmd.Parameters.AddWithValue("?MLustre", myMineral.MLustre);
					cmd.Parameters.AddWithValue("?MStreak", myMineral.MStreak);
					cmd.Parameters.AddWithValue("?MFracture", myMineral.MFracture);
					cmd.Parameters.AddWithValue("?MIMA_Status", myMineral.MIMA_Status);
					cmd.Parameters.AddWithValue("?MURL", myMineral.MURL);
					cmd.Parameters.AddWithValue("?MTransparency", myMineral.MTransparency);
					cmd.Parameters.AddWithValue("?MFluorescence", myMineral.MFluorescence);
					cmd.Parameters.AddWithValue("?MCarat", myMineral.MCarat);
					cmd.Parameters.AddWithValue("?MAccompMinerals", myMineral.MAccompMinerals);

					// Only the execution is guarded. A failure such as a duplicate Id_Mineral
					// shows the error text and returns 0, so nothing after this block runs.
					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the mineral: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				} else {
					// The Firebird path runs the same insert with "@" placeholders on
					// FirebirdConnection.
					FbCommand cmd = new FbCommand("", FirebirdConnection);
					string cmdStr = "insert into TTMineral (Id_Mineral, MName, MFormula, MCrystal, MDana, MStrunz, MColor, MCleavage, MHardness, MDensity,";
					cmdStr += "MLustre, MStreak, MFracture, MIMA_Status, MURL, MTransparency, MFluorescence, MCarat, MAccompMinerals)";
					cmdStr += " values(@Id_Mineral,";
					cmdStr += "@MName,";
					cmdStr += "@MFormula,";
					cmdStr += "@MCrystal,";
					cmdStr += "@MDana,";
					cmdStr += "@MStrunz,";
					cmdStr += "@MColor,";
					cmdStr += "@MCleavage,";
					cmdStr += "@MHardness,";
					cmdStr += "@MDensity,";
					cmdStr += "@MLustre,";
					cmdStr += "@MStreak,";
					cmdStr += "@MFracture,";
					cmdStr += "@MIMA_Status,";
					cmdStr += "@MURL,";
					cmdStr += "@MTransparency,";
					cmdStr += "@MFluorescence,";
					cmdStr += "@MCarat,";
					cmdStr += "@MAccompMinerals";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					cmd.Parameters.AddWithValue("@Id_Mineral", myMineral.Id_Mineral);
					cmd.Parameters.AddWithValue("@MName", myMineral.MName);
					cmd.Parameters.AddWithValue("@MFormula", myMineral.MFormula);
					cmd.Parameters.AddWithValue("@MCrystal", myMineral.MCrystal);
					cmd.Parameters.AddWithValue("@MDana", myMineral.MDana);
					cmd.Parameters.AddWithValue("@MStrunz", myMineral.MStrunz);
					cmd.Parameters.AddWithValue("@MColor", myMineral.MColor);
					cmd.Parameters.AddWithValue("@MCleavage", myMineral.MCleavage);
					cmd.Parameters.AddWithValue("@MHardness", myMineral.MHardness);
					cmd.Parameters.AddWithValue("@MDensity", myMineral.MDensity);
					cmd.Parameters.AddWithValue("@MLustre", myMineral.MLustre);
					cmd.Parameters.AddWithValue("@MStreak", myMineral.MStreak);
					cmd.Parameters.AddWithValue("@MFracture", myMineral.MFracture);
					cmd.Parameters.AddWithValue("@MIMA_Status", myMineral.MIMA_Status);
					cmd.Parameters.AddWithValue("@MURL", myMineral.MURL);
					cmd.Parameters.AddWithValue("@MTransparency", myMineral.MTransparency);
					cmd.Parameters.AddWithValue("@MFluorescence", myMineral.MFluorescence);
					cmd.Parameters.AddWithValue("@MCarat", myMineral.MCarat);
					cmd.Parameters.AddWithValue("@MAccompMinerals", myMineral.MAccompMinerals);

					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the mineral: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				}

				// The id returned is the one the caller supplied, not one read back from the
				// database. If the caller passed 0, success and failure both return 0.
				return (myMineral.Id_Mineral);
			} else {
				return (0);
			}
		}

		/// <summary>
		/// The fossil row is inserted with the caller's Id_Fossil, and that id is returned. 0 is
		/// returned when the database can't be opened or the insert fails (its error is shown).
		/// </summary>
		public static long addFossil(TTFossil myFossil)
		{
			// When the database can't be opened, 0 is returned and no message is shown.
			if (openDB()) {
				if (Pub.DataBase_Type.ToString() == "mySQL") {
					MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
					// 21 columns are listed here, and the values list and the parameters below
					// follow the same order.
					string cmdStr = "insert into TTFossil (Id_Fossil,FGeology,FEra,FPeriod,FEpoch,FAge,FMap,FKingdom,FPhylum,FSubPhylum,";
					cmdStr += "FClass,FSubClass,FSuperOrder,FOrder,FInfraOrder,FSubOrder,FSuperFamily,FFamily,";
					cmdStr += "FGenus,FSubGenus,FSpecies)";
					cmdStr += " values(?Id_Fossil,";
					cmdStr += "?FGeology,";
					cmdStr += "?FEra,";
					cmdStr += "?FPeriod,";
					cmdStr += "?FEpoch,";
					cmdStr += "?FAge,";
					cmdStr += "?FMap,";
					cmdStr += "?FKingdom,";
					cmdStr += "?FPhylum,";
					cmdStr += "?FSubPhylum,";
					cmdStr += "?FClass,";
					cmdStr += "?FSubClass,";
					cmdStr += "?FSuperOrder,";
					cmdStr += "?FOrder,";
					cmdStr += "?FInfraOrder,";
					cmdStr += "?FSubOrder,";
					cmdStr += "?FSuperFamily,";
					cmdStr += "?FFamily,";
					cmdStr += "?FGenus,";
					cmdStr += "?FSubGenus,";
					cmdStr += "?FSpecies";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					// Each property is bound by name to the placeholder of the same name, and each
					// value's type is inferred by AddWithValue.
					cmd.Parameters.AddWithValue("?Id_Fossil", myFossil.Id_Fossil);
					cmd.Parameters.AddWithValue("?FGeology", myFossil.FGeology);
					cmd.Parameters.AddWithValue("?FEra", myFossil.FEra);
					cmd.Parameters.AddWithValue("?FPeriod", myFossil.FPeriod);
					cmd.Parameters.AddWithValue("?FEpoch", myFossil.FEpoch);
					cmd.Parameters.AddWithValue("?FAge", myFossil.FAge);
					cmd.Parameters.AddWithValue("?FMap", myFossil.FMap);
					cmd.Parameters.AddWithValue("?FKingdom", myFossil.FKingdom);
					cmd.Parameters.AddWithValue("?FPhylum", myFossil.FPhylum);
					cmd.Parameters.AddWithValue("?FSubPhylum", myFossil.FSubPhylum);
					cmd.Parameters.AddWithValue("?FClass", myFossil.FClass);
					cmd.Parameters.AddWithValue("?FSubClass", myFossil.FSubClass);
					cmd.Parameters.AddWithValue("?FSuperOrder", myFossil.FSuperOrder);
					cmd.Parameters.AddWithValue("?FOrder", myFossil.FOrder);
					cmd.Parameters.AddWithValue("?FInfraOrder", myFossil.FInfraOrder);
					cmd.Parameters.AddWithValue("?FSubOrder", myFossil.FSubOrder);
					cmd.Parameters.AddWithValue("?FSuperFamily", myFossil.FSuperFamily);
					cmd.Parameters.AddWithValue("?FFamily", myFossil.FFamily);
					cmd.Parameters.AddWithValue("?FGenus", myFossil.FGenus);
					cmd.Parameters.AddWithValue("?FSubGenus", myFossil.FSubGenus);
					cmd.Parameters.AddWithValue("?FSpecies", myFossil.FSpecies);

					// An insert failure shows the error text and returns 0 before the success
					// return is reached.
					try
					{
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the fossil: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				} else {
					// The Firebird path runs the same 21-column insert with "@" placeholders.
					FbCommand cmd = new FbCommand("", FirebirdConnection);
					string cmdStr = "insert into TTFossil (Id_Fossil,FGeology,FEra,FPeriod,FEpoch,FAge,FMap,FKingdom,FPhylum,FSubPhylum,";
					cmdStr += "FClass,FSubClass,FSuperOrder,FOrder,FInfraOrder,FSubOrder,FSuperFamily,FFamily,";
					cmdStr += "FGenus,FSubGenus,FSpecies)";
					cmdStr += " values(@Id_Fossil,";
					cmdStr += "@FGeology,";
					cmdStr += "@FEra,";
					cmdStr += "@FPeriod,";
					cmdStr += "@FEpoch,";
					cmdStr += "@FAge,";
					cmdStr += "@FMap,";
					cmdStr += "@FKingdom,";
					cmdStr += "@FPhylum,";
					cmdStr += "@FSubPhylum,";
					cmdStr += "@FClass,";
					cmdStr += "@FSubClass,";
					cmdStr += "@FSuperOrder,";
					cmdStr += "@FOrder,";
					cmdStr += "@FInfraOrder,";
					cmdStr += "@FSubOrder,";
					cmdStr += "@FSuperFamily,";
					cmdStr += "@FFamily,";
					cmdStr += "@FGenus,";
					cmdStr += "@FSubGenus,";
					cmdStr += "@FSpecies";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					cmd.Parameters.AddWithValue("@Id_Fossil", myFossil.Id_Fossil);
					cmd.Parameters.AddWithValue("@FGeology", myFossil.FGeology);
					cmd.Parameters.AddWithValue("@FEra", myFossil.FEra);
					cmd.Parameters.AddWithValue("@FPeriod", myFossil.FPeriod);
					cmd.Parameters.AddWithValue("@FEpoch", myFossil.FEpoch);
					cmd.Parameters.AddWithValue("@FAge", myFossil.FAge);
					cmd.Parameters.AddWithValue("@FMap", myFossil.FMap);
					cmd.Parameters.AddWithValue("@FKingdom", myFossil.FKingdom);
					cmd.Parameters.AddWithValue("@FPhylum", myFossil.FPhylum);
					cmd.Parameters.AddWithValue("@FSubPhylum", myFossil.FSubPhylum);
					cmd.Parameters.AddWithValue("@FClass", myFossil.FClass);
					cmd.Parameters.AddWithValue("@FSubClass", myFossil.FSubClass);
					cmd.Parameters.AddWithValue("@FSuperOrder", myFossil.FSuperOrder);
					cmd.Parameters.AddWithValue("@FOrder", myFossil.FOrder);
					cmd.Parameters.AddWithValue("@FInfraOrder", myFossil.FInfraOrder);
					cmd.Parameters.AddWithValue("@FSubOrder", myFossil.FSubOrder);
					cmd.Parameters.AddWithValue("@FSuperFamily", myFossil.FSuperFamily);
					cmd.Parameters.AddWithValue("@FFamily", myFossil.FFamily);
					cmd.Parameters.AddWithValue("@FGenus", myFossil.FGenus);
					cmd.Parameters.AddWithValue("@FSubGenus", myFossil.FSubGenus);
					cmd.Parameters.AddWithValue("@FSpecies", myFossil.FSpecies);

					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the fossil: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				}

				// On success the caller's own Id_Fossil is returned unchanged.
				return (myFossil.Id_Fossil);
			} else {
				return (0);
			}
		}

		/// <summary>
		/// The artefact row is inserted with the caller's Id_Artefact, and that id is returned. 0 is
		/// returned when the database can't be opened or the insert fails (its error is shown).
		/// </summary>
		public static long addArtefact(TTArtefact myArtefact)
		{
			// When the database can't be opened, 0 is returned and no message is shown.
			if (openDB()) {
				if (Pub.DataBase_Type.ToString() == "mySQL") {
					MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
					// 11 columns are listed here. The placeholders and the bound parameters below
					// must keep the same order and count.
					string cmdStr = "insert into TTArtefact (Id_Artefact,AType,AMaterial,APeriod,ACulture,ADiscovery,ACoordinates,";
					cmdStr += "AManufactureMethod,ADecorationMethod,AInscription1,AInscription2)";
					cmdStr += " values(?Id_Artefact,";
					cmdStr += "?AType,";
					cmdStr += "?AMaterial,";
					cmdStr += "?APeriod,";
					cmdStr += "?ACulture,";
					cmdStr += "?ADiscovery,";
					cmdStr += "?ACoordinates,";
					cmdStr += "?AManufactureMethod,";
					cmdStr += "?ADecorationMethod,";
					cmdStr += "?AInscription1,";
					cmdStr += "?AInscription2";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					// Parameters are bound by name, so the order of the AddWithValue calls doesn't
					// affect which column gets which value.
					cmd.Parameters.AddWithValue("?Id_Artefact", myArtefact.Id_Artefact);
					cmd.Parameters.AddWithValue("?AType", myArtefact.AType);
					cmd.Parameters.AddWithValue("?AMaterial", myArtefact.AMaterial);
					cmd.Parameters.AddWithValue("?APeriod", myArtefact.APeriod);
					cmd.Parameters.AddWithValue("?ACulture", myArtefact.ACulture);
					cmd.Parameters.AddWithValue("?ADiscovery", myArtefact.ADiscovery);
					cmd.Parameters.AddWithValue("?ACoordinates", myArtefact.ACoordinates);
					cmd.Parameters.AddWithValue("?AManufactureMethod", myArtefact.AManufactureMethod);
					cmd.Parameters.AddWithValue("?ADecorationMethod", myArtefact.ADecorationMethod);
					cmd.Parameters.AddWithValue("?AInscription1", myArtefact.AInscription1);
					cmd.Parameters.AddWithValue("?AInscription2", myArtefact.AInscription2);

					// An insert failure shows the error text and returns 0.
					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the artefact: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				} else {
					// The Firebird path runs the same insert with "@" placeholders on
					// FirebirdConnection.
					FbCommand cmd = new FbCommand("", FirebirdConnection);
					string cmdStr = "insert into TTArtefact (Id_Artefact,AType,AMaterial,APeriod,ACulture,ADiscovery,ACoordinates,";
					cmdStr += "AManufactureMethod,ADecorationMethod,AInscription1,AInscription2)";
					cmdStr += " values(@Id_Artefact,";
					cmdStr += "@AType,";
					cmdStr += "@AMaterial,";
					cmdStr += "@APeriod,";
					cmdStr += "@ACulture,";
					cmdStr += "@ADiscovery,";
					cmdStr += "@ACoordinates,";
					cmdStr += "@AManufactureMethod,";
					cmdStr += "@ADecorationMethod,";
					cmdStr += "@AInscription1,";
					cmdStr += "@AInscription2";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					cmd.Parameters.AddWithValue("@Id_Artefact", myArtefact.Id_Artefact);
					cmd.Parameters.AddWithValue("@AType", myArtefact.AType);
					cmd.Parameters.AddWithValue("@AMaterial", myArtefact.AMaterial);
					cmd.Parameters.AddWithValue("@APeriod", myArtefact.APeriod);
					cmd.Parameters.AddWithValue("@ACulture", myArtefact.ACulture);
					cmd.Parameters.AddWithValue("@ADiscovery", myArtefact.ADiscovery);
					cmd.Parameters.AddWithValue("@ACoordinates", myArtefact.ACoordinates);
					cmd.Parameters.AddWithValue("@AManufactureMethod", myArtefact.AManufactureMethod);
					cmd.Parameters.AddWithValue("@ADecorationMethod", myArtefact.ADecorationMethod);
					cmd.Parameters.AddWithValue("@AInscription1", myArtefact.AInscription1);
					cmd.Parameters.AddWithValue("@AInscription2", myArtefact.AInscription2);

					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the artefact: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				}

				// On success the caller's Id_Artefact is returned as given.
				return (myArtefact.Id_Artefact);
			} else {
				return (0);
			}
		}

		/// <summary>
		/// The rock row is inserted with the caller's Id_Rock. RProperties and RPropertiesRTF are
		/// stored side by side as given. 0 is returned when the database can't be opened or the
		/// insert fails (its error is shown).
		/// </summary>
		public static long addRock(TTRock myRock)
		{
			// When the database can't be opened, 0 is returned and no message is shown.
			if (openDB()) {
				if (Pub.DataBase_Type.ToString() == "mySQL") {
					MySqlCommand cmd = new MySqlCommand("", mySQLConnection);
					// Four columns are inserted: the id, the group, and the two property texts.
					string cmdStr = "insert into TTRock (Id_Rock, RGroup, RProperties, RPropertiesRTF)";
					cmdStr += " values(?Id_Rock,";
					cmdStr += "?RGroup,";
					cmdStr += "?RProperties,";
					cmdStr += "?RPropertiesRTF";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					// All four values are bound by name, with their types inferred from the
					// properties.
					cmd.Parameters.AddWithValue("?Id_Rock", myRock.Id_Rock);
					cmd.Parameters.AddWithValue("?RGroup", myRock.RGroup);
					cmd.Parameters.AddWithValue("?RProperties", myRock.RProperties);
					cmd.Parameters.AddWithValue("?RPropertiesRTF", myRock.RPropertiesRTF);

					// An insert failure shows the error text and returns 0.
					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the rock: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				} else {
					// The Firebird path runs the same four-column insert with "@" placeholders.
					FbCommand cmd = new FbCommand("", FirebirdConnection);
					string cmdStr = "insert into TTRock (Id_Rock, RGroup, RProperties, RPropertiesRTF)";
					cmdStr += " values(@Id_Rock,";
					cmdStr += "@RGroup,";
					cmdStr += "@RProperties,";
					cmdStr += "@RPropertiesRTF";
					cmdStr += ")";
					cmd.CommandText = cmdStr;
					cmd.Parameters.AddWithValue("@Id_Rock", myRock.Id_Rock);
					cmd.Parameters.AddWithValue("@RGroup", myRock.RGroup);
					cmd.Parameters.AddWithValue("@RProperties", myRock.RProperties);
					cmd.Parameters.AddWithValue("@RPropertiesRTF", myRock.RPropertiesRTF);

					try {
						cmd.ExecuteNonQuery();
					} catch (System.Exception ex) {
						MessageBox.Show($"ZaltaLix : Error adding the rock: {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return (0);
					}
				}

				// On success the caller's Id_Rock is returned as given.
				return (myRock.Id_Rock);
			} else {
				return (0);
			}
		}

		/// <summary>
		/// Opens the configuration file as an embedded Firebird database in
		/// FirebirdConfigConnection, first creating the file and its TTConfig table (CItem
		/// varchar(50), CValue varchar(250)) if the file doesn't exist. Returns false only when
		/// creating or opening a new file throws. Opening an existing file isn't guarded, so an
		/// exception there reaches the caller instead of returning false.
		/// </summary>
		public static bool OpenConfigDB(string file)
		{
			// The connection string targets the embedded server with user SYSDBA. Pooling is off,
			// so each FbConnection opens its own attachment rather than reusing a pooled one.
			FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
			cs.Database = file;
			cs.ServerType = FbServerType.Embedded;
			cs.UserID = "SYSDBA";
			cs.Pooling = false;
			// Whether the file exists decides between creating a new database and opening the
			// existing one.
			FileInfo fi = new FileInfo(file);
			if (! fi.Exists) {
				try {
					// CreateDatabase makes the file, and a connection is then opened on it so the
					// table can be created.
					FbConnection.CreateDatabase(cs.ToString());
					FirebirdConfigConnection = new FbConnection(cs.ToString());
					FirebirdConfigConnection.Open();
					FbCommand cmd = new FbCommand(
						("CREATE TABLE TTConfig (" +
							"CItem varchar(50)," +
							"CValue varchar(250)" + ");"), FirebirdConfigConnection);
					// An error while creating the table is ignored, and the method still returns
					// true with the connection open.
					try {
						cmd.ExecuteNonQuery();
					} catch {
					}
				} catch {
					// Reached when creating the file or opening the connection on it throws.
					return false;
				}
			} else {
				// A read-only file has that attribute cleared before it is opened, so the file is
				// no longer marked read-only while the connection is open.
				if (fi.IsReadOnly) {
					fi.IsReadOnly = false;
				}
				// This open has no try block, unlike the creation path.
				FirebirdConfigConnection = new FbConnection(cs.ToString());
				FirebirdConfigConnection.Open();
			}

			// Both paths that reach this line leave FirebirdConfigConnection open.
			return true;
		}
	}
}
