/*
 * Copies a legacy collection stored in three embedded Firebird database files into the current
 * database, one file at a time, with progress shown on Pub.formMain. Bibliography rows come first,
 * then sites with their picture folders, then groups and fossils with their images, group links
 * and bibliographic links. The order matters: fossils resolve their site by name, their groups by
 * name and their references by author and title, so those records have to exist before the fossil
 * pass runs. A single connection field, oldFirebirdConnection, is opened, read and closed for each
 * file in turn. Geology periods are matched against a semicolon-separated text file for the
 * current language.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EPPlus = OfficeOpenXml;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class DB
    {
        #region Import of data
        /// <summary>
        /// Runs the whole import on the UI thread. All three paths must name existing files.
        /// Otherwise, or when a database cannot be opened, a message box is shown and the method
        /// returns, keeping whatever earlier phases have already written. The labels and the
        /// progress bar on Pub.formMain must already exist, because every phase writes to them.
        /// </summary>
        public static void importOldDB(string oldDB, string oldSites, string oldBibliography)
        {
            // The wait cursor stays on for the whole import, so each early return below sets it
            // back to the default before showing its message.
            Cursor.Current = Cursors.WaitCursor;
            // verification of the files existence
            FileInfo fi = new FileInfo(oldDB);
            // Only existence is checked here. A file that exists but is not a readable Firebird
            // database fails later, at Open.
            if (!fi.Exists)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("ZaltaLix : Error{0}" +
                                 "The database '{1}' does not exist.", Environment.NewLine, oldDB),
                                 "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fi = new FileInfo(oldSites);
            if (!fi.Exists)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("ZaltaLix : Error{0}" +
                                 "The sites database '{1}' does not exist.", Environment.NewLine, oldSites),
                                 "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fi = new FileInfo(oldBibliography);
            if (!fi.Exists)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("ZaltaLix : Error{0}" +
                                 "The bibliography database '{1}' does not exist.", Environment.NewLine, oldBibliography),
                                 "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Refresh repaints the label at once, because the reading loops keep the UI thread
            // busy and the window would otherwise not redraw between rows.
            Pub.formMain.labelImportOldDatabase.Text = string.Format("Opening database {0}. Please wait...", oldBibliography);
            Pub.formMain.labelImportOldDatabase.Refresh();
            //Opening the database
            FbConnectionStringBuilder databaseBuilder = new FbConnectionStringBuilder();
            databaseBuilder.Database = oldBibliography;
            databaseBuilder.ServerType = FbServerType.Embedded;
            databaseBuilder.UserID = "SYSDBA";
            databaseBuilder.Pooling = false;

            try
            {
                // oldFirebirdConnection is a field of DB shared by all three phases. Each phase
                // assigns a new connection to it, reads, and closes it before the next file is
                // opened.
                oldFirebirdConnection = new FbConnection(databaseBuilder.ToString());
                oldFirebirdConnection.Open();
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("ZaltaLix : Error{0}" +
                                               "The old database {1} cannot be opened. Error : {2}.",
                                               Environment.NewLine,
                                               oldBibliography, ex.Message),
                                               "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // authors and titles are parallel: index i of both comes from the same bibliography row.
            // Both are filled even when AddNew does not insert the row, so fossil references can
            // still match publications that already exist.
            List<string> authors = new List<string>();
            List<string> titles = new List<string>();
            Pub.formMain.labelImportOldDatabase.Text = "Reading Bibliographies. Please wait...";
            Pub.formMain.labelImportOldDatabase.Refresh();
            
            // Bibliography
            // reading
            TTbibliography bd = new TTbibliography();
            // Rows come in id order, so the authors and titles lists follow that order too.
            FbDataReader reader = new FbCommand("Select * from bibliography order by id;", oldFirebirdConnection).ExecuteReader();
            while (reader.Read())
            {
                // Any exception while reading or saving a row drops the rest of that row without a
                // message, and the loop goes on with the next one.
                try
                {
                    // The same bd object is reused for every row. Each field is assigned again on
                    // every pass, so nothing carries over from the previous row.
                    bd.BAuthor = reader["author"].ToString();
                    bd.BTitle = reader["title"].ToString();
                    //----------
                    authors.Add(reader["author"].ToString().Trim());
                    titles.Add(reader["title"].ToString().Trim());
                    //----------
                    bd.BPublicationType = reader["type"].ToString();
                    // The one-letter type codes become names: for example "M" becomes "Magazine"
                    // and "W" becomes "Website". Any other code is kept exactly as read.
                    if (bd.BPublicationType == "B")
                        bd.BPublicationType = "Book";
                    if (bd.BPublicationType == "M")
                        bd.BPublicationType = "Magazine";
                    if (bd.BPublicationType == "N")
                        bd.BPublicationType = "Newspaper";
                    if (bd.BPublicationType == "P")
                        bd.BPublicationType = "Paper";
                    if (bd.BPublicationType == "E")
                        bd.BPublicationType = "Encyclopedia";
                    if (bd.BPublicationType == "W")
                        bd.BPublicationType = "Website";
                    bd.BKeywords = reader["keywords"].ToString();
                    // The old language column is stored in BInfo and the old filename column in
                    // BUrl. Abstract, publisher and ISBN are set to empty strings.
                    bd.BInfo = reader["language"].ToString();
                    bd.BAbstract = "";
                    // not existing in old zaltalix
                    bd.BPublisher = "";
                    // not existing in old zaltalix
                    bd.BISBN = "";
                    // not existing in old zaltalix
                    bd.BUrl = reader["filename"].ToString();
                    Pub.formMain.labelImportOldDatabase.Text = string.Format("Reading bibliography : {0}", reader["title"].ToString());
                    Pub.formMain.labelImportOldDatabase.Refresh();
                    // A positive return is taken as the id of the new row and mirrored into
                    // Pub.DT_Bibliography as id, author, title and keywords. A zero or negative
                    // return leaves the table unchanged.
                    Int64 ret = TTbibliography.AddNew(bd, false);
                    if (ret>0)
                    {
                        Pub.DT_Bibliography.Rows.Add(new object[] { ret.ToString(),
                                                                    bd.BAuthor,
                                                                    bd.BTitle,
                                                                    bd.BKeywords
                                                                  });
                    }
                }
                catch
                {
                }
                // DoEvents handles pending window messages so the window stays responsive during
                // the long loop.
                Application.DoEvents();

            }
            // Pub.SetDTables is called once at the end of each phase, after that phase's rows are
            // written.
            Pub.SetDTables();
            oldFirebirdConnection.Close();
            // ClearPool is called after Close for each old database, before the next file is
            // opened.
            FbConnection.ClearPool(oldFirebirdConnection);

            Pub.formMain.labelImportOldDatabase.Text = string.Format("Opening database {0}. Please wait...", oldSites);
            Pub.formMain.labelImportOldDatabase.Refresh();

            // Opening the database
            databaseBuilder.Database = oldSites;
            // The same builder is reused for the sites file. Only Database really changes; the
            // other settings repeat the bibliography settings.
            databaseBuilder.ServerType = FbServerType.Embedded;
            databaseBuilder.UserID = "SYSDBA";
            databaseBuilder.Pooling = false;
            try
            {
                oldFirebirdConnection = new FbConnection(databaseBuilder.ToString());
                oldFirebirdConnection.Open();
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("ZaltaLix : Error{0}" +
                                               "The old database {1} cannot be opened. Error : {2}.",
                                               Environment.NewLine,
                                               oldSites, ex.Message),
                                                "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //--------
            // SITES
            Pub.formMain.labelImportOldDatabase.Text = "Reading Sites. Please wait...";
            Pub.formMain.labelImportOldDatabase.Refresh();

            Int32 nbr = Convert.ToInt32(new FbCommand("Select count(*) from sites;", oldFirebirdConnection).ExecuteScalar());

            // The same st object is reused for every site. Every field is set in either its try or
            // its catch, so no value survives from the previous site.
            TTSite st = new TTSite();

            // Reading
            reader = new FbCommand("Select * from Sites order by name;", oldFirebirdConnection).ExecuteReader();
            while (reader.Read())
            {
                // Id_Site is reset to 0 before each site is filled.
                st.Id_Site = 0;
                try
                {
                    // Each column has its own try block, so a missing or unreadable column blanks
                    // only that one field.
                    st.SName = reader["name"].ToString();
                    st.SName_Upper = reader["name"].ToString().ToUpper();
                }
                catch
                {
                    st.SName = "";
                    st.SName_Upper = "";
                }
                try
                {
                    st.STown = reader["town"].ToString();
                }
                catch
                {
                    st.STown = "";
                }
                try
                {
                    st.SDepartment = reader["state"].ToString();
                }
                catch
                {
                    st.SDepartment = "";
                }
                try
                {
                    st.SCountry = reader["country"].ToString();
                }
                catch
                {
                    st.SCountry = "";
                }
                try
                {
                    st.SNearby = reader["nearby"].ToString();
                }
                catch
                {
                    st.SNearby = "";
                }
                try
                {
                    st.SType = reader["type"].ToString();
                }
                catch
                {
                    st.SType = "";
                }
                try
                {
                    // Description and geology are trimmed and joined by one line break. When both
                    // are empty, the result is a single line break rather than an empty string.
                    string description = reader["description"].ToString().Trim() + "\n" + reader["geology"].ToString().Trim();
                    description = description.Replace("\n", Environment.NewLine);
                    // The length is counted after "\n" has been turned into Environment.NewLine. A
                    // 4100-character result keeps only its first 4000 characters.
                    if (description.Length > 4000)
                    {
                        st.SDescription = description.Substring(0, 4000);
                    }
                    else
                    {
                        st.SDescription = description;
                    }
                }
                catch
                {
                    st.SDescription = "";
                }
                try
                {
                    st.SComments = reader["notes"].ToString().Replace("\n", Environment.NewLine);
                }
                catch
                {
                    st.SComments = "";
                }
                try
                {
                    st.SRoute = reader["route"].ToString().Replace("\n", Environment.NewLine);
                }
                catch
                {
                    st.SRoute = "";
                }
                try
                {
                    // Convert.ToChar on a string needs exactly one character: "1" gives '1', while
                    // "" or "10" throws, and the catch then stores '0'. The same rule applies to
                    // public, visited and send.
                    st.SPrivate = Convert.ToChar(reader["private"].ToString());
                }
                catch
                {
                    st.SPrivate = '0';
                }
                try
                {
                    st.SPublic = Convert.ToChar(reader["public"].ToString());
                }
                catch
                {
                    st.SPublic = '0';
                }
                try
                {
                    st.SVisited = Convert.ToChar(reader["visited"].ToString());
                }
                catch
                {
                    st.SVisited = '0';
                }
                try
                {
                    // The old send column is stored in SReserve.
                    st.SReserve = Convert.ToChar(reader["send"].ToString());
                }
                catch
                {
                    st.SReserve = '0';
                }
                try
                {
                    string contacts = reader["contact"].ToString().Trim().Replace("\n", Environment.NewLine);
                    // Contacts are cut to 2000 characters. A 2000-character value goes through the
                    // Substring branch but comes out unchanged.
                    if (contacts.Length >= 2000)
                    {
                        st.SContacts = contacts.Substring(0, 2000);
                    }
                    else
                    {
                        st.SContacts = contacts;
                    }
                }
                catch
                {
                    st.SContacts = "";
                }
                try
                {
                    st.SGPS = reader["gps"].ToString();
                }
                catch
                {
                    st.SGPS = "";
                }
                try
                {
                    st.SOtherGPS = reader["othergps"].ToString();
                }
                catch
                {
                    st.SOtherGPS = "";
                }

                Pub.formMain.labelImportOldDatabase.Text = string.Format("Reading site : {0}", reader["name"].ToString());
                Pub.formMain.labelImportOldDatabase.Refresh();

                //records
                Int64 ret = TTSite.AddNew(st, false);
                // After AddNew, the site is looked up by name. A positive id sends st to
                // UpdateSite, and any other result sends it to addSite.
                ret = get_ID_From_SiteName(st.SName);
                if (ret > 0)
                {
                    UpdateSite(st);
                }
                else
                {
                    addSite(st);
                }

                //Sites Pictures/Fiches
                try
                {
                    // Copy directory in Sites folder
                    FileInfo fiSites = new FileInfo(oldSites);
                    // The picture folder is expected at <folder of oldSites>\Sites\<site name> and
                    // is copied to <Pub.SitesFolder>\<site name>.
                    string dirFrom = fiSites.DirectoryName.ToString() + "\\Sites\\" + reader["name"].ToString();
                    string dirTo = Pub.SitesFolder + "\\" + reader["name"].ToString();
                    // Here the <AppPath> placeholder is replaced without regard to case by the
                    // folder of the running executable. Any failure while copying, such as a
                    // missing source folder, is ignored.
                    dirTo = Regex.Replace(dirTo, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
                    Pub.DirectoryCopy(dirFrom, dirTo, true);
                }
                catch
                {
                }

                Application.DoEvents();
            }
            Pub.SetDTables();
            oldFirebirdConnection.Close();
            FbConnection.ClearPool(oldFirebirdConnection);

            //--------
            // FOSSILS
            //--------
            Pub.formMain.labelImportOldDatabase.Text = string.Format("Opening database {0}. Please wait...", oldDB);
            Pub.formMain.labelImportOldDatabase.Refresh();

            // Opening the database
            databaseBuilder = new FbConnectionStringBuilder();
            databaseBuilder.Database = oldDB;
            databaseBuilder.ServerType = FbServerType.Embedded;
            databaseBuilder.UserID = "SYSDBA";
            databaseBuilder.Pooling = false;
            try
            {
                oldFirebirdConnection = new FbConnection(databaseBuilder.ToString());
                oldFirebirdConnection.Open();
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("ZaltaLix : Error{0}" +
                                               "The old database {1} cannot be opened. Error : {2}.",
                                               Environment.NewLine,
                                               oldDB, ex.Message),
                                                "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Groups reading
            Pub.formMain.labelImportOldDatabase.Text = "Reading groups. Please wait...";
            Pub.formMain.labelImportOldDatabase.Refresh();
            TTGroup gr = new TTGroup();
            // Every distinct group name is added before the fossil loop, because each fossil's
            // group links look up their group id by name through TTGroup.ReadGroup.
            reader = new FbCommand("Select distinct group_name from groups;", oldFirebirdConnection).ExecuteReader();
            while (reader.Read())
            {
                gr.Id_Group = 0;
                gr.GroupName = reader["group_name"].ToString();
                Pub.formMain.labelImportOldDatabase.Text = string.Format("Reading group : {0}", reader["group_name"].ToString());
                TTGroup.AddNew(gr, false);
            }


            // Geology reading

            // Geology from text file
            string[] geologyLines = System.IO.File.ReadAllLines((Pub.GeologyFolder + "\\" + Pub.Language + ".TXT").Replace("<AppPath>", Path.GetDirectoryName(Application.ExecutablePath)), System.Text.Encoding.Default);

            // Reading
            TTItem fo = new TTItem();
            // These objects are reused for every fossil and every image, group link or storage
            // row.
            TTFossil ff = new TTFossil();
            TTGroup_Item gs = new TTGroup_Item();
            TTImage im = new TTImage();
            TTStorage rm = new TTStorage();

            Pub.formMain.labelImportOldDatabase.Text = "Checking the number of fossils. Please wait...";
            Pub.formMain.labelImportOldDatabase.Refresh();
            // The row count sets the progress bar maximum. Since cpt rises by one per row read,
            // the bar value stays within that maximum.
            Int32 nbrOfFossils = Convert.ToInt32(new FbCommand("Select count(*) from fossiel;", oldFirebirdConnection).ExecuteScalar());
            Pub.formMain.progressBar1.Maximum = nbrOfFossils;

            reader = new FbCommand("Select * from fossiel order by nummer;", oldFirebirdConnection).ExecuteReader();
            Int32 cpt = 0;
            while (reader.Read())
            {
                // cpt counts the rows read, starting at 1, and feeds both the item id and the
                // progress display.
                cpt++;

                // The item id is the running row count. The fossil record, images, group links and
                // bibliography links below all key on fo.Id_Item.
                fo.Id_Item = cpt ;
                fo.INumber = reader["nummer"].ToString();
                fo.INumber_Upper = reader["nummer"].ToString().ToUpper();
                fo.IOldNumber = reader["old_number"].ToString();
                fo.IType = 'F';
                fo.IName = reader["naam"].ToString();
                // The site is resolved by its name among the sites imported in the previous phase.
                fo.Id_Site = get_ID_From_SiteName(reader["vindplaats_naam"].ToString());
                // A storage row is added for every fossil, and fo takes the Id_Storage value that
                // rm holds after TTStorage.AddNew.
                rm.StorageRoom = reader["room"].ToString();
                rm.StorageCabinet = reader["cabinet"].ToString();
                rm.StorageDrawer = reader["drawer"].ToString();
                TTStorage.AddNew(rm, false);
                fo.Id_Storage = rm.Id_Storage;
                try
                {
                    // With a null provider the format uses the current culture. The "/" in the
                    // format stands for that culture's date separator, so on a culture using "." a
                    // value like "25/03/2004 14:05:00" does not parse and the date is the time of
                    // the import, as for a new item.
                    fo.ICreatedDate = DateTime.ParseExact(reader["date_enter"].ToString(), "dd/MM/yyyy HH:mm:ss", null);
                }
                catch
                {
                    fo.ICreatedDate = DateTime.Now;
                }
                try
                {
                    // date_modif uses the same format, culture and fallback to the current time as
                    // date_enter.
                    fo.IModifDate = DateTime.ParseExact(reader["date_modif"].ToString(), "dd/MM/yyyy HH:mm:ss", null);
                }
                catch
                {
                    fo.IModifDate = DateTime.Now;
                }
                fo.IEnterer = reader["name_enterer"].ToString();
                fo.IDescription = reader["description"].ToString();
                // Fields that do not exist in the old schema get a single space here, while
                // IReferencesRTF below gets an empty string.
                fo.IDimensions = " ";
                fo.IWeight = " ";
                fo.ISite = reader["vindplaats"].ToString();
                // All six flags are set to '0' before reading, so a flag the try block below never
                // reaches stays '0'.
                fo.IFound = fo.IBought = fo.ITraded = fo.IGift = fo.IForSale = fo.IForTrade = '0';
                try
                {
                    // The six flags share one try block, so the first value that cannot be
                    // converted skips all flags after it; those stay '0', not the previous
                    // fossil's.
                    fo.IFound = Convert.ToChar(reader["found"]);
                    fo.IBought = Convert.ToChar(reader["bought"]);
                    fo.ITraded = Convert.ToChar(reader["traded"]);
                    fo.IGift = Convert.ToChar(reader["gift"]);
                    fo.IForSale = Convert.ToChar(reader["for_sale"]);
                    fo.IForTrade = Convert.ToChar(reader["for_trade"]);
                }
                catch
                {
                }
                try
                {
                    // Price, acquisition date and sale price share one try block, as do comments
                    // and specimen count below.
                    fo.IPrice = reader["price"].ToString();
                    fo.IAcquisitionDate = reader["datum"].ToString();
                    fo.ISalePrice = " ";
                }
                catch
                {
                }
                try
                {
                    fo.IComments = reader["notas"].ToString();
                    fo.INbrOfItems = reader["nbr_of_specimen"].ToString();
                }
                catch
                {
                }
                fo.IRating = 0;
                fo.IProtections = " ";
                fo.IGPS = " ";
                fo.IOtherCoordinates = " ";
                fo.IReferences = " ";
                fo.IReferencesRTF = "";

                // Record
                if (TTItem.AddNew(fo, false)>0)
                {
                    Pub.formMain.labelImportOldDatabase.Text = string.Format("Reading : {0} ({1}/{2})", reader["nummer"].ToString(),cpt.ToString(), nbrOfFossils.ToString());
                    // The progress bar moves only for newly added items, so after skipped rows it
                    // jumps ahead by several steps.
                    Pub.formMain.progressBar1.Value = cpt;
                    Pub.formMain.labelImportOldDatabase.Refresh();
                    Pub.formMain.progressBar1.Refresh();
                    ff.Id_Fossil = fo.Id_Item;
                    // The old periode text is copied as it is into FGeology, and the era, period,
                    // epoch and age fields are filled from the geology file below.
                    ff.FGeology = reader["periode"].ToString();
                    ff.FEra = "";
                    ff.FPeriod = "";
                    ff.FEpoch = "";
                    ff.FAge = "";
                    bool Found = false;
                    // Logical search
                    foreach (string entry in geologyLines)
                    {
                        string[] stratums = entry.Split(';');
                        if (stratums.Length > 4 && !Found)
                        {
                            string ag = stratums[3].Trim();
                            if (ag != "")
                            {
                                // A match means the geology name appears anywhere inside the old
                                // periode text, ignoring case under the current culture. The first
                                // matching line of the file wins.
                                if (ff.FGeology.IndexOf(ag, 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    Found = true;
                                    ff.FEra = stratums[0].Trim();
                                    ff.FPeriod = stratums[1].Trim();
                                    ff.FEpoch = stratums[2].Trim();
                                    ff.FAge = stratums[3].Trim();
                                    break;
                                }
                            }
                        }
                    }
                    // Other logical search
                    if (!Found)
                    {
                        // This pass matches on the epoch field and leaves FAge empty.
                        foreach (string entry in geologyLines)
                        {
                            string[] stratums = entry.Split(';');
                            if (stratums.Length > 4 && !Found)
                            {
                                string ep = stratums[2].Trim();
                                if (ep != "")
                                {
                                    if (ff.FGeology.IndexOf(ep, 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                                    {
                                        Found = true;
                                        ff.FEra = stratums[0].Trim();
                                        ff.FPeriod = stratums[1].Trim();
                                        ff.FEpoch = stratums[2].Trim();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // This pass matches on the period field and leaves FEpoch and FAge empty.
                    if (!Found)
                    {
                        foreach (string entry in geologyLines)
                        {
                            string[] stratums = entry.Split(';');
                            if (stratums.Length > 4 && !Found)
                            {
                                string pe = stratums[1].Trim();
                                if (pe != "")
                                {
                                    if (ff.FGeology.IndexOf(pe, 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                                    {
                                        Found = true;
                                        ff.FEra = stratums[0].Trim();
                                        ff.FPeriod = stratums[1].Trim();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // This pass matches on the era field only. If no pass matches, all four fields
                    // stay empty strings.
                    if (!Found)
                    {
                        foreach (string entry in geologyLines)
                        {
                            string[] stratums = entry.Split(';');
                            if (stratums.Length > 4 && !Found)
                            {
                                string er = stratums[0].Trim();
                                if (er != "")
                                {
                                    if (ff.FGeology.IndexOf(er, 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                                    {
                                        Found = true;
                                        ff.FEra = stratums[0].Trim();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    try
                    {
                        ff.FMap = reader["periode_image"].ToString();
                    }
                    catch
                    {
                        ff.FMap = "";
                    }
                    try
                    {
                        ff.FKingdom = reader["kingdom"].ToString();
                    }
                    catch
                    {
                        ff.FKingdom = "";
                    }
                    try
                    {
                        ff.FPhylum = reader["phylum"].ToString();
                    }
                    catch
                    {
                        ff.FPhylum = "";
                    }
                    try
                    {
                        ff.FSubPhylum = reader["subphylum"].ToString();
                    }
                    catch
                    {
                        ff.FSubPhylum = "";
                    }
                    try
                    {
                        ff.FClass = reader["class"].ToString();
                    }
                    catch
                    {
                        ff.FClass = "";
                    }
                    try
                    {
                        ff.FSubClass = reader["subclass"].ToString();
                    }
                    catch
                    {
                        ff.FSubClass = "";
                    }
                    try
                    {
                        ff.FSuperOrder = reader["superorder"].ToString();
                    }
                    catch
                    {
                        ff.FSuperOrder = "";
                    }
                    try
                    {
                        // The old order column is named "orders".
                        ff.FOrder = reader["orders"].ToString();
                    }
                    catch
                    {
                        ff.FOrder = "";
                    }
                    try
                    {
                        ff.FInfraOrder = reader["infraorder"].ToString();
                    }
                    catch
                    {
                        ff.FInfraOrder = "";
                    }
                    try
                    {
                        ff.FSubOrder = reader["suborder"].ToString();
                    }
                    catch
                    {
                        ff.FSubOrder = "";
                    }
                    try
                    {
                        ff.FSuperFamily = reader["superfamily"].ToString();
                    }
                    catch
                    {
                        ff.FSuperFamily = "";
                    }
                    try
                    {
                        ff.FFamily = reader["family"].ToString();
                    }
                    catch
                    {
                        ff.FFamily = "";
                    }
                    try
                    {
                        ff.FGenus = reader["genus"].ToString();
                    }
                    catch
                    {
                        ff.FGenus = "";
                    }
                    try
                    {
                        ff.FSpecies = reader["species"].ToString();
                    }
                    catch
                    {
                        ff.FSpecies = "";
                    }
                    try
                    {
                        ff.FSubGenus = reader["subgenus"].ToString();
                    }
                    catch
                    {
                        ff.FSubGenus = "";
                    }
                    // record
                    TTFossil.AddNew(ff, false);

                    // Pictures
                    FbCommand imagesCommand = new FbCommand("Select * from images where id_fossil = @id_fossil order by id;", oldFirebirdConnection);
                    // Images, like groups below, are looked up with the fossil's id from the old
                    // database, not with the new fo.Id_Item.
                    imagesCommand.Parameters.AddWithValue("@id_fossil", reader["id"]);
                    FbDataReader reader2 = imagesCommand.ExecuteReader();
                    while (reader2.Read())
                    {
                        im.Id_Item = fo.Id_Item;
                        try
                        {
                            // An order value that cannot be read as a 16-bit integer becomes 0.
                            im.ImageOrder = Convert.ToInt16(reader2["volgorde"].ToString());
                        }
                        catch
                        {
                            im.ImageOrder = 0;
                        }
                        // An image row without its picture is left out.
                        if (reader2["image"] is DBNull) continue;
                        // The picture bytes are stored as read from the old column, with no image
                        // decoding in between.
                        im.Image = (byte[])reader2["image"];
                        im.ImageExif = reader2["info"].ToString();
                        im.ImageComment = "";

                        // Record
                        TTImage.AddNew(im, false);
                    }

                    // Groups reading
                    FbCommand groupsCommand = new FbCommand("Select * from groups where id_fossil = @id_fossil;", oldFirebirdConnection);
                    groupsCommand.Parameters.AddWithValue("@id_fossil", reader["id"]);
                    reader2 = groupsCommand.ExecuteReader();
                    while (reader2.Read())
                    {
                        gs.Id_Item = fo.Id_Item;
                        // The group name is turned into an id through TTGroup.ReadGroup, and that
                        // result is converted to Int32.
                        gs.Id_Group = Convert.ToInt32(TTGroup.ReadGroup(reader2["group_name"].ToString(), false));
                        TTGroup_Item.AddNew(gs, false);
                    }

                    // bibliographic references
                    // A reference is linked when it contains both the author and the title of a bibliography entry
                    if (reader["D_Biblio"].ToString().Trim() != "")
                    {
                        TTBiblio_Item bt = new TTBiblio_Item();
                        Int64 idBibliography = 0;
                        // Every bibliography entry that matches is linked, so one reference text
                        // can link the fossil to several publications.
                        for (int i = 0; i < authors.Count; i++)
                        {
                            // Both checks are lowercase substring tests. The text "Author A.,
                            // Jurassic Ammonites, 1990" matches author "Author A." and title
                            // "Jurassic Ammonites".
                            if (reader["D_Biblio"].ToString().ToLower().Contains(authors[i].ToLower()) && reader["D_Biblio"].ToString().ToLower().Contains(titles[i].ToLower()))
                            {
                                // The id is looked up again by author and title in the current
                                // database. The index in authors cannot be used as an id, because
                                // authors also holds entries that were not newly inserted.
                                idBibliography = ReadbibliographyAuthorTitle(authors[i], titles[i]);
                                if (idBibliography > 0)
                                {
                                    bt.Id_Item = fo.Id_Item;
                                    bt.Id_Bibliography = idBibliography;
                                    bt.Id_Type = "Item";
                                    addBiblio_Item(bt);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Record already exist
                    Pub.formMain.labelImportOldDatabase.Text = string.Format("The fossil {0} already exists ({1}/{2})", reader["nummer"].ToString(), cpt.ToString(), nbrOfFossils.ToString());                    
                    Pub.formMain.labelImportOldDatabase.Refresh();
                }
                Application.DoEvents();
            } // reader

            // closeDB is called before SetDTables and before the old connection is closed.
            closeDB();

            Pub.SetDTables();
            oldFirebirdConnection.Close();
            FbConnection.ClearPool(oldFirebirdConnection);
            // Unlike the first two phases, the fossil phase also disposes the connection after
            // closing it.
            oldFirebirdConnection.Dispose();

            Pub.formMain.labelImportOldDatabase.Text = "-- Import Finished - Updating datatables --";
            // labelImportOldDatabase2 becomes visible only when the import reaches its end; none
            // of the early returns show it.
            Pub.formMain.labelImportOldDatabase2.Visible = true;

            Cursor.Current = Cursors.Default;
        }
        #endregion

    }
}
