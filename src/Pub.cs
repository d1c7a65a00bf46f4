/*
 * Holds the application's shared state in static fields, together with the helpers that read and
 * change it. That state is the settings loaded from and saved to a config database, the language
 * table lll, and in-memory DataTables and list-view collections that mirror sites, groups,
 * storage, bibliography and item records. CreateDataTables must run before the Update, Remove and
 * ItemCount methods. Those methods keep each shown table row-aligned with its _Nbr twin, which
 * holds the bare name and the count. Folder settings travel as text holding an <AppPath> token:
 * ReadConfiguration loads them, every user expands the token before touching the disk, and
 * WriteConfiguration puts it back. BingMaps and GoogleMaps cut an HTML template from PrintFolder
 * into marked parts, fill one block per site from DB, write the page and start chrome on it.
 */
using GdPicture9;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DaltaBex
{
   
    /// <summary>
    /// Every member is static, so all windows read and change the same lists, tables and settings
    /// through this one class.
    /// </summary>
    public class Pub
    {
        /// <summary>
        /// Each list holds a layout snapshot of one window type. ControlsGetSizeAndPosition fills a
        /// list on its first call and then returns at once for a non-empty list, so the snapshot
        /// stays as first taken.
        /// </summary>
        public static List<_control> FossilControls = new List<_control>();
        public static List<_control> RockControls = new List<_control>();
        public static List<_control> MineralControls = new List<_control>();
        public static List<_control> ArtefactControls = new List<_control>();
        public static List<_control> SiteControls = new List<_control>();
        public static List<_control> BibliographyControls = new List<_control>();
        public static List<_control> TaxonomyControls = new List<_control>();
        public static List<_control> GeologyControls = new List<_control>();
        /// <summary>
        /// Set by ReadLanguageFile and SetDTables to the open form whose Tag is FormMain, just
        /// before they call into it.
        /// </summary>
        public static FormMain fMain;
        public static FormFossil fFossil;
        public static FormRock fRock;
        public static FormMineral fMineral;
        public static FormArtefact fArtefact;
        public static FormSite fSite;
        /// <summary>
        /// Language table filled by ReadLanguageFile. Keys are the lowercased section and label
        /// joined by an underscore, such as sites_nearby, and values are display text with
        /// &lt;br&gt; turned into line breaks. Readers index it directly, so a label missing from
        /// the language file makes lll[key] null, and its ToString() then throws.
        /// </summary>
        public static Hashtable lll = new Hashtable();
        public static string Language;
        /// <summary>
        /// Folder settings may hold the &lt;AppPath&gt; token in place of the program folder. Each
        /// user here expands it before touching the disk, and WriteConfiguration writes the token
        /// back into these fields when saving.
        /// </summary>
        public static string LanguageFolder;
        public static string BibliographyFolder;
        public static string TaxonomyFolder;
        public static string LastTaxonomyFile;
        public static string GeologyFolder;
        public static string RockFolder;
        public static string LastRockFile;
        public static string LastGeologyFile;
        public static string MineralogyFolder;
        public static string LastMineralogyFile;
        public static string SitesFolder;
        public static string PrintFolder;
        public static string RulersFolder;
        public static string TempFolder;
        /// <summary>
        /// Holds the key CheckKey last accepted, or an empty string after it rejects one.
        /// </summary>
        public static string UnlockKey;
        /// <summary>
        /// Position and size pairs for each record window start at zero values here.
        /// </summary>
        public static Point FrmFossilPosition = new Point(0, 0);
        public static Size FrmFossilSize = new Size(0, 0);
        public static Size FrmFossilOriginalSize = new Size(0, 0);
        public static Point FrmRockPosition = new Point(0, 0);
        public static Size FrmRockSize = new Size(0, 0);
        public static Size FrmRockOriginalSize = new Size(0, 0);
        public static Point FrmMineralPosition = new Point(0, 0);
        public static Size FrmMineralSize = new Size(0, 0);
        public static Size FrmMineralOriginalSize = new Size(0, 0);
        public static Point FrmArtefactPosition = new Point(0, 0);
        public static Size FrmArtefactSize = new Size(0, 0);
        public static Size FrmArtefactOriginalSize = new Size(0, 0);
        public static Point FrmSitePosition = new Point(0, 0);
        public static Size FrmSiteSize = new Size(0, 0);
        public static Size FrmSiteOriginalSize = new Size(0, 0);
        public static Point FrmBibliographyPosition = new Point(0, 0);
        public static Size FrmBibliographySize = new Size(0, 0);
        public static Size FrmBibliographyOriginalSize = new Size(0, 0);
        public static Point FrmTaxonomyPosition = new Point(0, 0);
        public static Size FrmTaxonomySize = new Size(0, 0);
        public static Size FrmTaxonomyOriginalSize = new Size(0, 0);
        public static Point FrmGeologyPosition = new Point(0, 0);
        public static Size FrmGeologySize = new Size(0, 0);
        public static Size FrmGeologyOriginalSize = new Size(0, 0);
        //***** paleontica *****
        public static string PaleonticaUserName;
        public static string PaleonticaPassword;
        /// <summary>
        /// Service base address and API paths. ReadConfiguration resets the whole set to built-in
        /// values when the stored address or upload path is empty.
        /// </summary>
        public static string PaleonticaAddress;
        public static string PaleonticaDomain;
        public static string PaleonticaApiLogin;
        public static string PaleonticaApiAdd;
        public static string PaleonticaApiLocation;
        public static string PaleonticaApiTaxonomy;
        public static string PaleonticaApiGetPeriod;
        public static string PaleonticaApiPutFile;

        public static FormMain formMain;
        public static string Last_Fossil_Number = "";
        public static string Last_Fossil_Id = "";
        public static string Last_Mineral_Number = "";
        public static string Last_Mineral_Id = "";
        public static string Last_Artefact_Number = "";
        public static string Last_Artefact_Id = "";
        public static string Last_Rock_Number = "";
        public static string Last_Rock_Id = "";
        public static string dana_text = "";
        public static string strunz_text = "";
        public static string NameCollection;
        public static string NameEnterer;
        /// <summary>
        /// Database kind setting, which ReadConfiguration sets to FireBird when the first settings
        /// block cannot be read.
        /// </summary>
        public static string DataBase_Type;
        public static string FireBirdLocation;
        public static string FireBirdConfigLocation;
        public static string mySQLConnectionString;
        /// <summary>
        /// Kept as the text True or False; ControlsGetSizeAndPosition compares it with "True".
        /// </summary>
        public static string MinimalSize;
        /// <summary>
        /// Row objects for the item list views. UpdateDTFossils and its sibling methods keep one
        /// entry per item number, updating it in place or appending a new one.
        /// </summary>
        public static List<olvFossil> olvFossils = new List<olvFossil>();
        public static List<olvMineral> olvMinerals = new List<olvMineral>();
        public static List<olvArtefact> olvArtefacts = new List<olvArtefact>();
        public static List<olvRock> olvRocks = new List<olvRock>();
        public static List<olvSearch> olvSearches = new List<olvSearch>();
        /// <summary>
        /// Each shown table has a _Nbr twin with the same rows in the same order. The twin keeps
        /// the bare name and the child count, and the ItemCount methods read a row of one table by
        /// the index of the other. Rows must therefore be added to and deleted from both tables
        /// together.
        /// </summary>
        public static DataSet DS_Sites = new DataSet("DS_Sites");
        public static DataTable DT_Sites = new DataTable("DT_Sites");
        /// <summary>
        /// The twin gets its own DataSet because it carries the same table name DT_Sites, and one
        /// DataSet cannot hold two tables of that name.
        /// </summary>
        public static DataSet DS_Sites_Nbr = new DataSet("DS_Sites");
        public static DataTable DT_Sites_Nbr = new DataTable("DT_Sites");

        public static DataSet DS_Groups = new DataSet("DS_Groups");
        public static DataTable DT_Groups = new DataTable("DT_Groups");
        public static DataSet DS_Groups_Nbr = new DataSet("DS_Groups");
        public static DataTable DT_Groups_Nbr = new DataTable("DT_Groups");

        public static DataSet DS_Storage = new DataSet("DS_Storage");
        public static DataTable DT_Storage = new DataTable("DT_Storage");
        public static DataSet DS_Storage_Nbr = new DataSet("DS_Storage");
        public static DataTable DT_Storage_Nbr = new DataTable("DT_Storage");

        /// <summary>
        /// Bibliography rows are keyed by Id_Bibliography with no type prefix and have no _Nbr
        /// twin.
        /// </summary>
        public static DataSet DS_Bibliography = new DataSet("DS_Bibliography");
        public static DataTable DT_Bibliography = new DataTable("DT_Bibliography");
        /// <summary>
        /// A separate storage tree with only the id, parent and name columns, set up by
        /// CreateDataTables.
        /// </summary>
        public static DataSet DS_MoveStorage = new DataSet("DS_MoveStorage");
        public static DataTable DT_MoveStorage = new DataTable("DT_MoveStorage");

        // *********************************
        public static List<string> ItemsToMove = new List<string>();
        public static string CabinetToMove;
        public static string DrawerToMove;
        public static List<string> SelectedFossils = new List<string>();
        public static List<string> SelectedMinerals = new List<string>();
        public static List<string> SelectedArtefacts = new List<string>();
        public static List<string> SelectedRocks = new List<string>();

        public static List<string> SelectedGroups = new List<string>();
        public static List<string> SelectedStorage = new List<string>();
        public static List<string> SelectedSites = new List<string>();
        public static List<string> SelectedBibliographies = new List<string>();
        public static List<string> SelectedPrintItems = new List<string>();
        /// <summary>
        /// The remove methods and DeleteSite add keys such as GRO:1, SIT:1 and STO:1 here after
        /// changing the matching tables. Each adder checks ContainsKey first, because
        /// Dictionary.Add throws on a key that is already present.
        /// </summary>
        public static IDictionary<string, string> dict_refresh = new Dictionary<string, string>();

        /// <summary>
        /// Appends one timestamped line to log.txt in the current working directory by pointing
        /// Console.Out at the file for a single write. With append false the file is emptied first.
        /// The previous writer is put back afterwards, and the fixed closing message goes to it.
        /// </summary>
        public static void ConsoleWriteLine(string text,bool append = true)
        {
            TextWriter oldOut = Console.Out;
            // The using block flushes and closes the file before Console.Out is restored, so the
            // line is on disk when the method returns.
            using (StreamWriter outputFile = new StreamWriter("log.txt", append))
            {
                Console.SetOut(outputFile);
                Console.WriteLine($"{DateTime.Now} : {text}");
            }
            Console.SetOut(oldOut);
            Console.WriteLine("Back to the regular console window.");
        }

        /// <summary>
        /// Builds bing_maps.html in PrintFolder for the given site ids from
        /// bing_maps_template.html, then starts chrome on it. The template is cut at fixed markers
        /// into a head, a centre part, a pushpin pattern, a polygon pattern, a shape part, a data
        /// section holding four repeatable patterns, and a tail. Pushpins, polygons and site blocks
        /// are filled per site and written out in template order. An empty id list returns at once
        /// and writes nothing.
        /// </summary>
        public static void BingMaps(List<string> SiteId)
        {
            if (SiteId.Count() == 0){return;}
            // One TTSite is reused for every id. DB.ReadSite fills it and returns a positive count
            // when the site exists.
            TTSite tt = new TTSite();

            StreamReader sr;
            string txt = "";
            string head = "";
            string LatLongCenter = "";
            string sbPolylineShape = "";
            string shape = "";
            string tail = "";
            string Itemlist = "";
            string Imagelist = "";
            string onesite = "";
            string pushpin = "";
            string shapeshape = "";
            string polygone = "";
            string bibliographylist = "";


            // READ TEMPLATE
            string folderName = PrintFolder.ToString();
            // <AppPath> in the stored folder is replaced, ignoring case, by the folder of the
            // executable. A folder without the token is used as stored.
            var pathString = Regex.Replace(folderName.ToString(), "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
            try
            {
                pathString = System.IO.Path.Combine(pathString, "bing_maps_template.html");
                sr = File.OpenText(pathString);
                txt = sr.ReadToEnd();

                //*********************
                int xstart = txt.ToString().IndexOf("{LatLongCenter}");
                int pushin_start = txt.ToString().IndexOf("<Pushpin>");
                int pushin_end = txt.ToString().IndexOf("</Pushpin>");
                int shape_start = txt.ToString().IndexOf("<PushPolygon>");
                int shape_end = txt.ToString().IndexOf("</PushPolygon>");
                int xdata_start = txt.ToString().IndexOf("<data>");
                int xdata_end = txt.ToString().IndexOf("</data>");
                // head is everything before {LatLongCenter}. The marker itself is dropped, and the
                // first site's coordinates are later appended to head, so they take the marker's
                // place.
                head = txt.ToString().Substring(0, xstart);
                // The added offsets are marker lengths: 15 for {LatLongCenter}, 9 for <Pushpin>,
                // 13 for <PushPolygon>, 14 for </PushPolygon> and 7 for </data>. LatLongCenter
                // runs from the end of the centre marker up to <Pushpin>, so the markers must
                // appear in the order centre, pushpin, polygon, data.
                LatLongCenter = txt.ToString().Substring(xstart + 15, pushin_start - (xstart + 15));
                tail = txt.ToString().Substring(xdata_end + 7);
                polygone = txt.ToString().Substring(shape_start + 13, shape_end - (shape_start + 13));
                pushpin = txt.ToString().Substring(pushin_start+9, pushin_end - (pushin_start + 9));
                // shape is the text between </PushPolygon> and <data>. Text between </Pushpin> and
                // <PushPolygon> is kept in no part.
                shape = txt.ToString().Substring(shape_end + 14, xdata_start - (shape_end + 14));

                //********
                string xdata = txt.ToString().Substring(xdata_start + 6, xdata_end - (xdata_start + 6));
                xstart = xdata.ToString().IndexOf("<onesite>");
                int xend = xdata.ToString().IndexOf("</onesite>");
                onesite = xdata.ToString().Substring(xstart + 9, xend - (xstart + 9));
                xstart = xdata.ToString().IndexOf("<imagelist>");
                xend = xdata.ToString().IndexOf("</imagelist>");
                Imagelist = xdata.ToString().Substring(xstart + 11, xend - (xstart + 11));
                xstart = xdata.ToString().IndexOf("<itemlist>");
                xend = xdata.ToString().IndexOf("</itemlist>");
                Itemlist = xdata.ToString().Substring(xstart + 10, xend - (xstart + 10));
                xstart = xdata.ToString().IndexOf("<bibliographylist>");
                xend = xdata.ToString().IndexOf("</bibliographylist>");
                bibliographylist = xdata.ToString().Substring(xstart + 18, xend - (xstart + 18));
            }
            catch
            {
                // A missing file and a template lacking any marker end up here alike: one message
                // is shown and nothing is written.
                MessageBox.Show("Zaltalix error: "+ Environment.NewLine + "The bing maps file " + pathString + " is missing or corrupt.", "Zaltalix", MessageBoxButtons.OK);
                return;
            }

            // Reached only after a successful read, since the catch returns.
            sr.Close();

            sbPolylineShape = "";
            //*************** Detail List ********
            string functionbodytemplate = "";
            // siteteller counts only the sites DB.ReadSite finds. It numbers the pushpins and
            // decides which site may set the map centre.
            int siteteller = 0;
            foreach (string siteid in SiteId)
            {
                // A fresh copy of the site pattern is appended, and the Replace calls below run
                // over the whole accumulated text. Blocks already filled for earlier sites hold no
                // placeholders any more, so only the new block changes.
                functionbodytemplate = functionbodytemplate.ToString() + onesite.ToString();
                if (DB.ReadSite(siteid.ToString(), tt) > 0)
                {
                    siteteller = siteteller + 1;
                    // Only the first found site can set the centre. If that site has no
                    // coordinates, head gets none, even when later sites have some.
                    if (siteteller == 1 & tt.SGPS.ToString() != "")
                    {
                        head = head + tt.SGPS.ToString();
                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sname}", tt.SName.ToString());
                    if (tt.SGPS.ToString().Trim() != "")
                    {
                        //********** Start Pushpin ***********
                        shapeshape = shapeshape + pushpin;
                        // The pushpin pattern is appended and then filled the same way, with the
                        // site's coordinates, name and counter; the third found site gets
                        // {counter} 3.
                        shapeshape = shapeshape.ToString().Replace("{LatLong}", tt.SGPS.ToString());
                        shapeshape = shapeshape.ToString().Replace("{sname}", tt.SName.ToString());
                        shapeshape = shapeshape.ToString().Replace("{counter}", siteteller.ToString());
                        //**********  End Pushpin  ***********
                        functionbodytemplate = functionbodytemplate.ToString().Replace("{sgps}", tt.SGPS.ToString());
                    }
                    else
                    {
                        // A site without coordinates gets no pushpin, and its block shows a fixed
                        // text where the coordinates would be.
                        functionbodytemplate = functionbodytemplate.ToString().Replace("{sgps}", "[- No coordinates -]");
                    }
                    //*********************** PolyPoints ****************************
                    if (tt.SGPSPolygone.ToString().Trim() != "")
                    {
                        string[] stringSeparators = new string[] { "\r\n", "\r", "\n" };
                        // Each line of the stored polygon becomes one location call, inserted
                        // exactly as written, so lines must hold latitude and longitude text
                        // separated by a comma. StringSplitOptions.None keeps empty entries, so a
                        // blank line becomes a call with no arguments.
                        string[] arrayPoints = tt.SGPSPolygone.ToString().Split(stringSeparators, StringSplitOptions.None);
                        if (arrayPoints.Length > 0)
                        {
                            string sPoints = "";
                            foreach (string point in arrayPoints)
                            {
                                sPoints += "new Microsoft.Maps.Location(" + point.ToString() + ")," ;
                        }
                            sPoints = sPoints + "new Microsoft.Maps.Location(" + arrayPoints[0].ToString() + ")";

                            //*************** Polygone shape ********
                            sbPolylineShape = sbPolylineShape + polygone.ToString().Replace("{PolyPoints}", sPoints);
                        }
                    }
                    //***********************************************************
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sdepartment}", tt.SDepartment.ToString());
                    // Placeholders are filled from the site record, and labels from lll. Every
                    // label key used here must exist in the loaded language file, or the lookup is
                    // null and ToString() throws out of the method. Multi-line fields turn CRLF
                    // into <br> so their line breaks show in HTML; the other fields go in as
                    // stored.
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{stown}", tt.STown.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{scountry}", tt.SCountry.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelnearby}", lll["sites_nearby"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{snearby}", tt.SNearby.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelothercoordinates}", lll["sites_other"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sothercoordinates}", tt.SOtherGPS.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelroute}", lll["sites_route"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sroute}", tt.SRoute.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labeltype}", lll["sites_type"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{stype}", tt.SType.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelcontact}", lll["sites_contact"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{scontact}", tt.SContacts.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labeldescription}", lll["sites_description"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sdescription}", tt.SDescription.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelcomments}", lll["sites_comments"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{scomments}", tt.SComments.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelfossils}", lll["main_fossils"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelminerals}", lll["main_minerals"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelartifacts}", lll["main_artefacts"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelprivate}", lll["sites_private"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelpublic}", lll["sites_public"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelvisited}", lll["sites_visited"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelbibliography}", lll["sites_biblio"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelitem}", lll["sites_item"].ToString());

                    // A flag field holding the text 1 puts checked in its placeholder; any other
                    // value just removes the placeholder.
                    if (tt.SFossils.ToString() == "1"){functionbodytemplate = functionbodytemplate.ToString().Replace("{checkfossils}", "checked");}
                    else{functionbodytemplate = functionbodytemplate.ToString().Replace("{checkfossils}", "");}
                    if (tt.SMinerals.ToString() == "1"){functionbodytemplate = functionbodytemplate.ToString().Replace("{checkminerals}", "checked");}
                    else{functionbodytemplate = functionbodytemplate.ToString().Replace("{checkminerals}", "");}
                    if (tt.SArtefacts.ToString() == "1"){functionbodytemplate = functionbodytemplate.ToString().Replace("{checkartifacts}", "checked");}
                    else {functionbodytemplate = functionbodytemplate.ToString().Replace("{checkartifacts}", "");}
                    if (tt.SPrivate.ToString() == "1"){functionbodytemplate = functionbodytemplate.ToString().Replace("{checkprivate}", "checked");}
                    else{functionbodytemplate = functionbodytemplate.ToString().Replace("{checkprivate}", "");}
                    if (tt.SPublic.ToString() == "1"){functionbodytemplate = functionbodytemplate.ToString().Replace("{checkpublic}", "checked");}
                    else{functionbodytemplate = functionbodytemplate.ToString().Replace("{checkpublic}", "");}
                    if (tt.SVisited.ToString() == "1"){functionbodytemplate = functionbodytemplate.ToString().Replace("{checkvisited}", "checked");}
                    else{functionbodytemplate = functionbodytemplate.ToString().Replace("{checkvisited}", "");}

                    String tmponeitem = "";
                    List<string> itemlist = new List<string>();
                    // The item pattern is copied once per item number DB.GetItemsForSite returns,
                    // and each copy is filled before the next is appended. A site without items
                    // leaves {items} empty.
                    DB.GetItemsForSite(tt.Id_Site, itemlist);
                    foreach (string anitem in itemlist)
                    {
                        // ********* Start Item  ******************
                        tmponeitem = tmponeitem + Itemlist;
                        tmponeitem = tmponeitem.ToString().Replace("{itemnumber}", anitem.ToString());
                        // ********* End Item  ******************

                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{items}", tmponeitem.ToString());

                    //*************** Bibliography list ********
                    string tmponebibliography = "";
                    List<TTbibliography> BibliographyList = new List<TTbibliography>();
                    // Bibliography entries for the site build up in the same way, with {info}
                    // taking the page number field.
                    DB.ReadBibliographies_Sites(tt.Id_Site, BibliographyList, "Site");
                    foreach (TTbibliography bbb in BibliographyList)
                    {
                        // ********* Start Bibliography  ******************
                        tmponebibliography = tmponebibliography + bibliographylist;
                        tmponebibliography = tmponebibliography.ToString().Replace("{author}", bbb.BAuthor.ToString());
                        tmponebibliography = tmponebibliography.ToString().Replace("{titel}", bbb.BTitle.ToString());
                        tmponebibliography = tmponebibliography.ToString().Replace("{info}", bbb.BPageNumber.ToString());
                        // ********* End Bibliography  ******************

                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{bibliographies}", tmponebibliography.ToString());
                    //*************** End Bibliography list ********

                    string siteloc = SitesFolder.ToString();
                    // The image folder is SitesFolder with <AppPath> expanded, plus the site name,
                    // joined by a backslash unless the folder already ends in one. It is created
                    // when missing so the listing below has a folder to read; creation errors are
                    // ignored.
                    siteloc = Regex.Replace(siteloc, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
                    if (siteloc.EndsWith(@"\")){siteloc = siteloc + tt.SName.ToString();}
                    else {siteloc = siteloc + @"\" + tt.SName.ToString();}
                    try
                    {
                        if (!Directory.Exists(siteloc)){Directory.CreateDirectory(siteloc);}
                    }
                    catch { }

                    string tmponeimage = "";
                    var supportedExtensions = "*.jpg,*.gif,*.png,*.bmp,*.jpe,*.jpeg,*.tif,*.tiff";
                    // Files are listed in the folder and all its subfolders. A file is kept when
                    // the comma list contains its lowercased extension as text, so .JPG passes
                    // because *.jpg contains .jpg.
                    foreach (var path in Directory.GetFiles(siteloc.ToString(), "*.*", SearchOption.AllDirectories).Where(s => supportedExtensions.Contains(Path.GetExtension(s).ToLower())))
                    {
                        tmponeimage = tmponeimage + Imagelist;
                        // {imageref} and {image} both get the full path. {imagename} gets the part
                        // after the last backslash, such as a.jpg for Sites\Quarry\a.jpg.
                        tmponeimage = tmponeimage.Replace("{imageref}", path.ToString());
                        tmponeimage = tmponeimage.Replace("{image}", path.ToString());
                        string[] imgName = path.ToString().Split('\\');
                        int aantal = imgName.Count();
                        tmponeimage = tmponeimage.Replace("{imagename}", imgName[aantal - 1].ToString());
                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{images}", tmponeimage.ToString());
                }
            }

            // pathString still holds the template path, so the output path is rebuilt from the
            // stored folder. The page goes into the template's folder and replaces any earlier
            // bing_maps.html.
            pathString = Regex.Replace(folderName.ToString(), "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
            pathString = System.IO.Path.Combine(pathString, "bing_maps.html");
            StreamWriter sw = File.CreateText(pathString);

            // Parts are written in template order, each followed by a line break: head with the
            // centre coordinates, centre part, pushpins, polygons, shape part, site blocks, then
            // tail.
            sw.WriteLine(head);
            sw.WriteLine(LatLongCenter);
            sw.WriteLine(shapeshape);
            sw.WriteLine(sbPolylineShape);  //  polygone shape
            sw.WriteLine(shape);
            //*************** Detail List ********
            sw.WriteLine(functionbodytemplate);
            sw.WriteLine(tail);
            //************************************

            sw.Close();

            try
            {
                using (Process process = new Process())
                {
                    // An absolute file path becomes a file URI, which is handed to chrome through
                    // the shell. Any failure to start is ignored, and the written file stays in
                    // place.
                    Uri resource = new Uri(pathString);

                    process.StartInfo.FileName = "chrome";
                    process.StartInfo.Arguments = resource.AbsoluteUri;
                    process.StartInfo.UseShellExecute = true;

                    process.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds google_maps.html from google_maps_template.html by the same steps as BingMaps,
        /// with the polygon points written as google.maps.LatLng calls. Apostrophes in a site name
        /// become spaces in its block and its pushpin. The bibliography and item labels come from
        /// main_biblio and site_item instead of sites_biblio and sites_item.
        /// </summary>
        public static void GoogleMaps(List<string> SiteId)
        {
            if (SiteId.Count() == 0) { return; }
            TTSite tt = new TTSite();

            StreamReader sr;
            string txt = "";
            string head = "";
            string LatLongCenter = "";
            string sbPolylineShape = "";
            string shape = "";
            string tail = "";
            string Itemlist = "";
            string Imagelist = "";
            string onesite = "";
            string pushpin = "";
            string shapeshape = "";
            string polygone = "";
            string bibliographylist = "";


            // READ TEMPLATE
            string folderName = PrintFolder.ToString();
            var pathString = Regex.Replace(folderName.ToString(), "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
            try
            {
                pathString = System.IO.Path.Combine(pathString, "google_maps_template.html");
                sr = File.OpenText(pathString);
                txt = sr.ReadToEnd();

                //*********************
                int xstart = txt.ToString().IndexOf("{LatLongCenter}");
                int pushin_start = txt.ToString().IndexOf("<Pushpin>");
                int pushin_end = txt.ToString().IndexOf("</Pushpin>");
                int shape_start = txt.ToString().IndexOf("<PushPolygon>");
                int shape_end = txt.ToString().IndexOf("</PushPolygon>");
                int xdata_start = txt.ToString().IndexOf("<data>");
                int xdata_end = txt.ToString().IndexOf("</data>");
                head = txt.ToString().Substring(0, xstart);
                LatLongCenter = txt.ToString().Substring(xstart + 15, pushin_start - (xstart + 15));
                tail = txt.ToString().Substring(xdata_end + 7);
                polygone = txt.ToString().Substring(shape_start + 13, shape_end - (shape_start + 13));
                pushpin = txt.ToString().Substring(pushin_start + 9, pushin_end - (pushin_start + 9));
                shape = txt.ToString().Substring(shape_end + 14, xdata_start - (shape_end + 14));

                //********
                string xdata = txt.ToString().Substring(xdata_start + 6, xdata_end - (xdata_start + 6));
                xstart = xdata.ToString().IndexOf("<onesite>");
                int xend = xdata.ToString().IndexOf("</onesite>");
                onesite = xdata.ToString().Substring(xstart + 9, xend - (xstart + 9));
                xstart = xdata.ToString().IndexOf("<imagelist>");
                xend = xdata.ToString().IndexOf("</imagelist>");
                Imagelist = xdata.ToString().Substring(xstart + 11, xend - (xstart + 11));
                xstart = xdata.ToString().IndexOf("<itemlist>");
                xend = xdata.ToString().IndexOf("</itemlist>");
                Itemlist = xdata.ToString().Substring(xstart + 10, xend - (xstart + 10));
                xstart = xdata.ToString().IndexOf("<bibliographylist>");
                xend = xdata.ToString().IndexOf("</bibliographylist>");
                bibliographylist = xdata.ToString().Substring(xstart + 18, xend - (xstart + 18));
            }
            catch
            {
                MessageBox.Show("Zaltalix error: " + Environment.NewLine + "The google maps file " + pathString + " is missing or corrupt.", "Zaltalix", MessageBoxButtons.OK);
                return;
            }
            sr.Close();

            sbPolylineShape = "";
            //*************** Detail List ********
            string functionbodytemplate = "";
            int siteteller = 0;
            foreach (string siteid in SiteId)
            {
                functionbodytemplate = functionbodytemplate.ToString() + onesite.ToString();
                string mysite = "";
                if (DB.ReadSite(siteid.ToString(), tt) > 0)
                {
                    siteteller = siteteller + 1;
                    if (siteteller == 1 & tt.SGPS.ToString() != "")
                    {
                        head = head + tt.SGPS.ToString();
                    }
                    // Only the text shown on the page loses its apostrophes; the image folder
                    // below is still built from the stored name.
                    mysite = tt.SName.ToString().Replace("'", " ");
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sname}", mysite);
                    if (tt.SGPS.ToString().Trim() != "")
                    {
                        //********** Start Pushpin ***********
                        shapeshape = shapeshape + pushpin;
                        shapeshape = shapeshape.ToString().Replace("{LatLong}", tt.SGPS.ToString());
                        shapeshape = shapeshape.ToString().Replace("{sname}", mysite);
                        shapeshape = shapeshape.ToString().Replace("{counter}", siteteller.ToString());
                        //**********  End Pushpin  ***********
                        functionbodytemplate = functionbodytemplate.ToString().Replace("{sgps}", tt.SGPS.ToString());
                    }
                    else
                    {
                        functionbodytemplate = functionbodytemplate.ToString().Replace("{sgps}", "[- No coordinates -]");
                    }

                    //*********************** PolyPoints ****************************
                    if (tt.SGPSPolygone.ToString().Trim() != "")
                    {
                        string[] stringSeparators = new string[] { "\r\n", "\r", "\n" };
                        string[] arrayPoints = tt.SGPSPolygone.ToString().Split(stringSeparators, StringSplitOptions.None);
                        if (arrayPoints.Length > 0)
                        {
                            string sPoints = "";
                            foreach (string point in arrayPoints)
                            {
                                sPoints += "new google.maps.LatLng(" + point.ToString() + "),";
                            }
                            // As in BingMaps, the first point is repeated after the others to
                            // close the outline.
                            sPoints = sPoints + "new google.maps.LatLng(" + arrayPoints[0].ToString() + ")";

                            //*************** Pologone shape ********
                            sbPolylineShape = sbPolylineShape + polygone.ToString().Replace("{PolyPoints}", sPoints);
                            //***************************************
                        }
                    }
                    //***********************************************************

                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sdepartment}", tt.SDepartment.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{stown}", tt.STown.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{scountry}", tt.SCountry.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelnearby}", lll["sites_nearby"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{snearby}", tt.SNearby.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelothercoordinates}", lll["sites_other"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sothercoordinates}", tt.SOtherGPS.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelroute}", lll["sites_route"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sroute}", tt.SRoute.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labeltype}", lll["sites_type"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{stype}", tt.SType.ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelcontact}", lll["sites_contact"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{scontact}", tt.SContacts.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labeldescription}", lll["sites_description"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{sdescription}", tt.SDescription.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelcomments}", lll["sites_comments"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{scomments}", tt.SComments.ToString().Replace("\r\n", "<br>"));
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelfossils}", lll["main_fossils"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelminerals}", lll["main_minerals"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelartifacts}", lll["main_artefacts"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelprivate}", lll["sites_private"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelpublic}", lll["sites_public"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelvisited}", lll["sites_visited"].ToString());
                    // These two label keys differ from BingMaps, so main_biblio and site_item must
                    // be present in the language file.
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelbibliography}", lll["main_biblio"].ToString());
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{labelitem}", lll["site_item"].ToString());

                    if (tt.SFossils.ToString() == "1") { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkfossils}", "checked"); }
                    else { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkfossils}", ""); }
                    if (tt.SMinerals.ToString() == "1") { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkminerals}", "checked"); }
                    else { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkminerals}", ""); }
                    if (tt.SArtefacts.ToString() == "1") { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkartifacts}", "checked"); }
                    else { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkartifacts}", ""); }
                    if (tt.SPrivate.ToString() == "1") { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkprivate}", "checked"); }
                    else { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkprivate}", ""); }
                    if (tt.SPublic.ToString() == "1") { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkpublic}", "checked"); }
                    else { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkpublic}", ""); }
                    if (tt.SVisited.ToString() == "1") { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkvisited}", "checked"); }
                    else { functionbodytemplate = functionbodytemplate.ToString().Replace("{checkvisited}", ""); }


                    String tmponeitem = "";
                    List<string> itemlist = new List<string>();
                    DB.GetItemsForSite(tt.Id_Site, itemlist);
                    foreach (string anitem in itemlist)
                    {
                        // ********* Start Item  ******************
                        tmponeitem = tmponeitem + Itemlist;
                        tmponeitem = tmponeitem.ToString().Replace("{itemnumber}", anitem.ToString());
                        // ********* End Item  ******************

                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{items}", tmponeitem.ToString());

                    //*************** Bibliography list ********
                    string tmponebibliography = "";
                    List<TTbibliography> BibliographyList = new List<TTbibliography>();
                    DB.ReadBibliographies_Sites(tt.Id_Site, BibliographyList, "Site");
                    foreach (TTbibliography bbb in BibliographyList)
                    {
                        // ********* Start Bibliography  ******************
                        tmponebibliography = tmponebibliography + bibliographylist;
                        tmponebibliography = tmponebibliography.ToString().Replace("{author}", bbb.BAuthor.ToString());
                        tmponebibliography = tmponebibliography.ToString().Replace("{titel}", bbb.BTitle.ToString());
                        tmponebibliography = tmponebibliography.ToString().Replace("{info}", bbb.BPageNumber.ToString());
                        // ********* End Bibliography  ******************
                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{bibliographies}", tmponebibliography.ToString());
                    //*************** End Bibliography list ********

                    string siteloc = SitesFolder.ToString();
                    siteloc = Regex.Replace(siteloc, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
                    if (siteloc.EndsWith(@"\")) { siteloc = siteloc + tt.SName.ToString(); }
                    else { siteloc = siteloc + @"\" + tt.SName.ToString(); }
                    try
                    {
                        if (!Directory.Exists(siteloc)) { Directory.CreateDirectory(siteloc); }
                    }
                    catch {}

                    string tmponeimage = "";

                    var supportedExtensions = "*.jpg,*.gif,*.png,*.bmp,*.jpe,*.jpeg,*.tif,*.tiff";
                    foreach (var path in Directory.GetFiles(siteloc.ToString(), "*.*", SearchOption.AllDirectories).Where(s => supportedExtensions.Contains(Path.GetExtension(s).ToLower())))
                    {
                        tmponeimage = tmponeimage + Imagelist;
                        tmponeimage = tmponeimage.Replace("{imageref}", path.ToString());
                        tmponeimage = tmponeimage.Replace("{image}", path.ToString());
                        string[] imgName = path.ToString().Split('\\');
                        int aantal = imgName.Count();
                        tmponeimage = tmponeimage.Replace("{imagename}", imgName[aantal - 1].ToString());
                    }
                    functionbodytemplate = functionbodytemplate.ToString().Replace("{images}", tmponeimage.ToString());
                }
            }
            // The output goes into the template's folder and replaces any earlier
            // google_maps.html.
            pathString = Regex.Replace(folderName.ToString(), "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
            pathString = System.IO.Path.Combine(pathString, "google_maps.html");

            StreamWriter sw = File.CreateText(pathString);

            sw.WriteLine(head);
            sw.WriteLine(LatLongCenter);
            sw.WriteLine(shapeshape);
            sw.WriteLine(sbPolylineShape);  //  polygone shape
            sw.WriteLine(shape);

            //*************** Detail List ********
            sw.WriteLine(functionbodytemplate);
            sw.WriteLine(tail);
            //************************************

            sw.Close();

            try
            {
                using (Process process = new Process())
                {
                    Uri resource = new Uri(pathString);

                    process.StartInfo.FileName = "chrome";
                    process.StartInfo.Arguments = resource.AbsoluteUri;
                    process.StartInfo.UseShellExecute = true;

                    process.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// Called as Pub.ToString(value). It returns an empty string for null and the value's text
        /// trimmed at both ends otherwise; a DBNull field also gives an empty string.
        /// </summary>
        public static string ToString(object value)
        {
            if (value == null)
                return string.Empty;

            return value.ToString().Trim();
        }

        /// <summary>
        /// Adds the string columns of every shared table and puts each table into its DataSet. It
        /// must run once before any row is added, because a second call repeats column names and
        /// table membership, and those throw. Column order matters, since UpdateDTSites and
        /// UpdateDTBibliography add rows by position.
        /// </summary>
        public static void CreateDataTables()

        {
            // *************************************
            // *** Bibliography ***
            DT_Bibliography.Columns.Add("Id_Bibliography");
            DT_Bibliography.Columns.Add("DTAuthor");
            DT_Bibliography.Columns.Add("DTTitle");
            DT_Bibliography.Columns.Add("DTKeywords");
            DS_Bibliography.Tables.Add(DT_Bibliography);
            // *************************************
            // *** Sites ***
            DT_Sites.Columns.Add("Id_Site");
            // ParentId is 0 for a top-level site row. A row under a site carries the site's full
            // id, such as Site:12.
            DT_Sites.Columns.Add("ParentId");
            DT_Sites.Columns.Add("olvSiteName");
            DT_Sites.Columns.Add("SCountry");
            DT_Sites.Columns.Add("SDepartment");
            DT_Sites.Columns.Add("SVisited");
            DT_Sites.Columns.Add("IName");
            DS_Sites.Tables.Add(DT_Sites);
            // The twin has Nbr fourth and SCountry fifth, unlike DT_Sites; UpdateDTSites passes
            // values in each table's own order.
            DT_Sites_Nbr.Columns.Add("Id_Site");
            DT_Sites_Nbr.Columns.Add("ParentId");
            DT_Sites_Nbr.Columns.Add("olvSiteName");
            DT_Sites_Nbr.Columns.Add("Nbr");
            DT_Sites_Nbr.Columns.Add("SCountry");
            DS_Sites_Nbr.Tables.Add(DT_Sites_Nbr);
            // *************************************
            // *** Group ***
            DT_Groups.Columns.Add("Id_Group");
            DT_Groups.Columns.Add("ParentId");
            DT_Groups.Columns.Add("olvColumnGroupName");
            DT_Groups.Columns.Add("IName");
            DS_Groups.Tables.Add(DT_Groups);
            DT_Groups_Nbr.Columns.Add("Id_Group");
            DT_Groups_Nbr.Columns.Add("ParentId");
            DT_Groups_Nbr.Columns.Add("olvColumnGroupName");
            DT_Groups_Nbr.Columns.Add("Nbr");
            DS_Groups_Nbr.Tables.Add(DT_Groups_Nbr);
            // *************************************
            // *** Storage ***
            DT_Storage.Columns.Add("Id_Storage");
            DT_Storage.Columns.Add("ParentId");
            DT_Storage.Columns.Add("olvColumnStorage");
            DT_Storage.Columns.Add("IName");
            DS_Storage.Tables.Add(DT_Storage);
            DT_Storage_Nbr.Columns.Add("Id_Storage");
            DT_Storage_Nbr.Columns.Add("ParentId");
            DT_Storage_Nbr.Columns.Add("olvColumnStorage");
            DT_Storage_Nbr.Columns.Add("Nbr");
            DS_Storage_Nbr.Tables.Add(DT_Storage_Nbr);
            // *************************************
            // *** Move Item ***
            DT_MoveStorage.Columns.Add("Id_Storage");
            DT_MoveStorage.Columns.Add("ParentId");
            DT_MoveStorage.Columns.Add("olvColumnStorage");
            DS_MoveStorage.Tables.Add(DT_MoveStorage);
            // *************************************
        }



        /// <summary>
        /// Opens the config database beside the executable and loads the settings into the static
        /// fields. Any failure in the first block replaces the folder, name and database settings
        /// with built-in values that use the &lt;AppPath&gt; token. LastMineralogyFile and
        /// UnlockKey are not among those values and keep whatever was read before the failure. The
        /// user name, service login and service endpoints are read in separate blocks, so a failure
        /// there leaves the settings above in place.
        /// </summary>
        public static void ReadConfiguration()
        {
            // -----------------------------------------------------
            try
            {
                // This path is fixed to the startup folder; FireBirdLocation, which names the data
                // database, is itself one of the values read from this file.
                FireBirdConfigLocation = Application.StartupPath.ToString() + "\\zaltalix_8_config.fdb";
                DB.OpenConfigDB(FireBirdConfigLocation);
                Language = DB.ReadConfig("Language");
                LanguageFolder = DB.ReadConfig("LanguageFolder");
                BibliographyFolder = DB.ReadConfig("BibliographyFolder");
                TaxonomyFolder = DB.ReadConfig("TaxonomyFolder");
                LastTaxonomyFile = DB.ReadConfig("LastTaxonomyFile");
                GeologyFolder = DB.ReadConfig("GeologyFolder");
                LastGeologyFile = DB.ReadConfig("LastGeologyFile");
                MineralogyFolder = DB.ReadConfig("MineralogyFolder");
                LastMineralogyFile = DB.ReadConfig("LastMineralogyFile");
                RockFolder = DB.ReadConfig("RockFolder");
                LastRockFile = DB.ReadConfig("LastRockFile");
                SitesFolder = DB.ReadConfig("SitesFolder");
                PrintFolder = DB.ReadConfig("PrintFolder");
                RulersFolder = DB.ReadConfig("RulersFolder");
                TempFolder = DB.ReadConfig("TempFolder");
                NameCollection = DB.ReadConfig("NameCollection");
                MinimalSize = DB.ReadConfig("MinimalSize");
                UnlockKey = DB.ReadConfig("UnlockKey");
                DataBase_Type = DB.ReadConfig("DataBase_Type");
                FireBirdLocation = DB.ReadConfig("FireBirdLocation");
                mySQLConnectionString = DB.ReadConfig("mySQLConnectionString");
                MinimalSize = DB.ReadConfig("MinimalSize", true);
            }
            catch
            {
                Language = "English";
                LanguageFolder = "<AppPath>\\Languages";
                BibliographyFolder = "<AppPath>\\Bibliography";
                TaxonomyFolder = "<AppPath>\\Taxonomy";
                LastTaxonomyFile = "<AppPath>\\Trilobita.txt";
                GeologyFolder = "<AppPath>\\Geology";
                LastGeologyFile = "<AppPath>\\English.txt";
                RockFolder = "<AppPath>\\Rocks";
                LastRockFile = "<AppPath>\\English.txt";
                MineralogyFolder = "<AppPath>\\Mineralogy";
                SitesFolder = "<AppPath>\\Sites";
                PrintFolder = "<AppPath>\\Print";
                RulersFolder = "<AppPath>\\Rulers";
                TempFolder = "<AppPath>\\Temp";
                NameCollection = "Zaltalix";
                DataBase_Type = "FireBird";
                FireBirdLocation = "Zaltalix_8.fdb";
                mySQLConnectionString = "Server=myServerAddress;Database=ZaltaLix;Uid=myUsername;Pwd=myPassword;Connection Timeout=45;";
                MinimalSize = "False";
            }

            try
            {
                NameEnterer = DB.ReadConfig("NameEnterer", true);
            }
            catch { NameEnterer = ""; }
            // An empty stored name falls back to the account name of the current Windows user.
            if (NameEnterer.ToString().Trim() == "") { NameEnterer = Environment.UserName; }
            // -----------------------------------------------------

            try
            {
                PaleonticaUserName = DB.ReadConfig("PaleonticaUserName");
                PaleonticaPassword = DB.ReadConfig("PaleonticaPassword", true);
            }
            catch
            {
                PaleonticaUserName = "";
                PaleonticaPassword = "";
            }

            try
            {
                PaleonticaAddress = DB.ReadConfig("PaleonticaAddress");
                PaleonticaDomain = DB.ReadConfig("PaleonticaDomain");
                PaleonticaApiLogin = DB.ReadConfig("PaleonticaApiLogin");
                PaleonticaApiAdd = DB.ReadConfig("PaleonticaApiAdd");
                PaleonticaApiLocation = DB.ReadConfig("PaleonticaApiLocation");
                PaleonticaApiTaxonomy = DB.ReadConfig("PaleonticaApiTaxonomy");
                PaleonticaApiGetPeriod = DB.ReadConfig("PaleonticaApiGetPeriod");
                PaleonticaApiPutFile = DB.ReadConfig("PaleonticaApiPutFile", true);
            }
            catch { }

            // When either the address or the upload path is empty, every endpoint is reset
            // together, so stored values and built-in values are never mixed.
            if (PaleonticaAddress.ToString() == "" || PaleonticaApiPutFile.ToString() == "")
            {
                PaleonticaAddress = "https://www.paleontica.org";
                PaleonticaDomain = "www.paleontica.org";
                PaleonticaApiLogin = "/login";
                PaleonticaApiAdd = "/api/v1/fossildb/add";
                PaleonticaApiLocation = "/api/v1/locations/fossil?query=";
                PaleonticaApiTaxonomy = "/api/v1/fossildb/gettaxanomy?query=";
                PaleonticaApiGetPeriod = "/api/v1/stratigraphyunits/getperiod?query=";
                PaleonticaApiPutFile = "/api/v1/fileupload/fossildb/";
            }
        }

        /// <summary>
        /// Saves the static settings to the config database. Folder settings and FireBirdLocation
        /// are first rewritten in the fields themselves, with the startup path replaced by
        /// &lt;AppPath&gt;: for a startup path D:\Tools\App, D:\Tools\App\Sites becomes
        /// &lt;AppPath&gt;\Sites. Code reading these fields afterwards must expand the token. The
        /// Last file settings are stored unchanged. An exception stops the remaining writes and is
        /// swallowed, so keys written before it stay saved.
        /// </summary>
        public static void WriteConfiguration()
        {
            try
            {
                DB.WriteConfig("Language", Language);
                // String.Replace compares case-sensitively, so a folder typed in different letter
                // case from the startup path keeps its full path.
                LanguageFolder = LanguageFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("LanguageFolder", LanguageFolder);
                BibliographyFolder = BibliographyFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("BibliographyFolder", BibliographyFolder);
                TaxonomyFolder = TaxonomyFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("TaxonomyFolder", TaxonomyFolder);
                DB.WriteConfig("LastTaxonomyFile", LastTaxonomyFile);
                GeologyFolder = GeologyFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("GeologyFolder", GeologyFolder);
                DB.WriteConfig("LastGeologyFile", LastGeologyFile);
                RockFolder = RockFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("RockFolder", RockFolder);
                DB.WriteConfig("LastRockFile", LastRockFile);
                DB.WriteConfig("LastMineralogyFile", LastMineralogyFile);
                MineralogyFolder = MineralogyFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("MineralogyFolder", MineralogyFolder);
                SitesFolder = SitesFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("SitesFolder", SitesFolder);
                PrintFolder = PrintFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("PrintFolder", PrintFolder);
                RulersFolder = RulersFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("RulersFolder", RulersFolder);
                TempFolder = TempFolder.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("TempFolder", TempFolder);
                DB.WriteConfig("NameCollection", NameCollection);
                DB.WriteConfig("NameEnterer", NameEnterer);
                DB.WriteConfig("DataBase_Type", DataBase_Type);
                DB.WriteConfig("MinimalSize", MinimalSize);
                FireBirdLocation = FireBirdLocation.Replace(Application.StartupPath.ToString(), "<AppPath>");
                DB.WriteConfig("FireBirdLocation", FireBirdLocation);
                DB.WriteConfig("mySQLConnectionString", mySQLConnectionString);
                DB.WriteConfig("PaleonticaUserName", PaleonticaUserName.ToString());
                DB.WriteConfig("PaleonticaPassword", PaleonticaPassword.ToString());

                DB.WriteConfig("PaleonticaAddress", PaleonticaAddress.ToString());
                DB.WriteConfig("PaleonticaDomain", PaleonticaDomain.ToString());
                DB.WriteConfig("PaleonticaApiLogin", PaleonticaApiLogin.ToString());
                DB.WriteConfig("PaleonticaApiAdd", PaleonticaApiAdd.ToString());
                DB.WriteConfig("PaleonticaApiLocation", PaleonticaApiLocation.ToString());
                DB.WriteConfig("PaleonticaApiTaxonomy", PaleonticaApiTaxonomy.ToString());
                DB.WriteConfig("PaleonticaApiGetPeriod", PaleonticaApiGetPeriod.ToString());
                DB.WriteConfig("PaleonticaApiPutFile", PaleonticaApiPutFile.ToString(), true);
            }
            catch { }
        }

        /// <summary>
        /// Keeps the first space-separated word of genus, cut at its first comma, and appends a
        /// space and the species unchanged. Genus Calymene,x with species blumenbachii gives
        /// Calymene blumenbachii. An empty genus, or one starting with a space, leaves just a space
        /// before the species.
        /// </summary>
        public static String FormatGenus(string genus, string species)
        {
            string genusItalic = "";
            string[] samengesteldgenus = genus.Split(' ');
            if (samengesteldgenus[0].Trim().ToString() != "")
            {
                genusItalic = samengesteldgenus[0].Split(',')[0].Trim().ToString();
            }
            genusItalic = genusItalic + " " + species;
            return genusItalic;
        }

        /// <summary>
        /// Splits genus and species text into the genus word, the qualifier prefixes found at their
        /// start, the species word and the rest. The prefixes come from the language labels
        /// fossil_nomen1 to fossil_nomen10. With prefixes cf. and aff., genus cf. Phacops and
        /// species aff. rana minor give genus Phacops, prefix cf. aff., species rana and suffix
        /// minor.
        /// </summary>
        public static void splitGenusSpecies(string _genus, string _species, out string _genusItalic, out string _prefix, out string _speciesItalic, out string _suffix)
        {
            _genusItalic = "";
            _prefix = "";
            _speciesItalic = "";
            _suffix = "";
            int x = 0;
            string prefixList = "";
            try
            {
                prefixList = lll["fossil_nomen1"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen2"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen3"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen4"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen5"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen6"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen7"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen8"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen9"].ToString();
                prefixList = prefixList + "|" + lll["fossil_nomen10"].ToString();
            }
            catch { }


            // Empty labels leave empty entries, which the prefix != "" tests skip.
            string[] prefixArray = prefixList.Split('|');
            //****************
            string sGenus = _genus.ToString().Trim();
            // Prefixes are tried in list order, and each match is cut off before the next test, so
            // several can be removed from the genus. Only the last match is kept in _prefix.
            foreach (string prefix in prefixArray)
            {
                x = 0;
                if (prefix != "" && sGenus.ToString().StartsWith(prefix.ToString()))
                {
                    _prefix = prefix;
                    x = prefix.ToString().Length;
                }
                if (x > 0)
                {
                    sGenus = sGenus.ToString().Substring(x).Trim();
                }
            }
            // The genus is the first remaining word, cut at a comma.
            string[] samengesteldgenus = sGenus.Split(' ');
            if (samengesteldgenus[0].Trim().ToString() != "")
            {
                string[] komma = samengesteldgenus[0].Split(',');
                _genusItalic = komma[0].Trim().ToString();
            }
            //****************
            x = 0;
            string sSpecies = _species.ToString().Trim();
            // Species prefixes are added to _prefix after any genus prefix, separated by spaces.
            foreach (string prefix in prefixArray)
            {
                if (prefix != "" && sSpecies.ToString().StartsWith(prefix.ToString()))
                {
                    if (_prefix.Length > 0)
                    {
                        _prefix = _prefix + " " + prefix.ToString();
                    }
                    else
                    {
                        _prefix = prefix.ToString();
                    }
                    x = prefix.ToString().Length;
                    if (x > 0)
                    {
                        sSpecies = sSpecies.ToString().Substring(x).Trim();
                    }
                }
            }
            // The first word is the species; all later words, joined by single spaces and trimmed,
            // form the suffix.
            string[] woorden = sSpecies.Split(' ');
            int t = 1;
            foreach (string woord in woorden)
            {
                if (t == 1)
                {
                    _speciesItalic = woord;
                }
                else
                {
                    _suffix = _suffix + woord + " ";
                }
                t = t + 1;
            }
            _speciesItalic = _speciesItalic.Trim();
            _suffix = _suffix.ToString().Trim();

        }

        /// <summary>
        /// Builds one age text from period, epoch and age. Period and age together give period -
        /// age, such as Jurassic - Toarcian, even when an epoch is also set. Otherwise period and
        /// epoch together give period - epoch, such as Devonian - Middle. In the remaining cases
        /// the last non-empty of period, epoch and age is returned, so an epoch of Eocene with an
        /// age of Ypresian and no period gives Ypresian. With all three empty, the result is empty.
        /// </summary>
        public static String FormatPeriod(string period, string epoch, string age)
        {
            string start_period = "";

            if (period.Trim() != "" && age.Trim() != "")
            {
                start_period = period.Trim().ToString() + " - " + age.Trim().ToString();
                return start_period;
            }

            if (period.Trim() != "" && epoch.Trim() != "")
            {
                start_period = period.Trim().ToString() + " - " + epoch.Trim().ToString();
            }
            else
            {
                if (period.Trim().ToString() != "")
                {
                    start_period = period.Trim().ToString();
                }
                if (epoch.Trim().ToString() != "")
                {
                    start_period = epoch.Trim().ToString();
                }
                if (age.Trim().ToString() != "")
                {
                    start_period = age.Trim().ToString();
                }
            }
            return start_period;
        }

        /// <summary>
        /// Uses only the first space-separated word of class and of order. Both present gives class
        /// - order, so Trilobita (note) with Phacopida gives Trilobita - Phacopida. If just one is
        /// present, that word alone is returned, and an empty string otherwise.
        /// </summary>
        public static String FormatTaxonomy(string klasse, string orde)
        {
            string start_Taxon = "";
            string[] klasse_array = klasse.Split(' ');
            string[] nomen_array;
            nomen_array = orde.Split(' ');
            if (klasse_array[0].Trim().ToString() != "" && nomen_array[0].Trim().ToString() != "")
            {
                start_Taxon = klasse_array[0].Trim().ToString() + " - " + nomen_array[0].Trim().ToString();
            }
            else
            {
                if (klasse_array[0].Trim().ToString() != "")
                {
                    start_Taxon = klasse_array[0].Trim().ToString();
                }
                if (nomen_array[0].Trim().ToString() != "")
                {
                    start_Taxon = nomen_array[0].Trim().ToString();
                }
            }
            return start_Taxon;
        }

        /// <summary>
        /// For each top-level group row, counts the rows whose ParentId equals the group's id and
        /// stores the count in the twin's Nbr. The shown name is rebuilt from the twin's bare name
        /// with the count in brackets, also for zero: Trilobites with three rows under it shows
        /// Trilobites (3). Each top-level row scans the whole table, so the cost grows with the
        /// square of the row count.
        /// </summary>
        public static void UpdateGroup_ItemCount()
        {
            int found;
            string id_number;
            for (int row = 0; row < DT_Groups.Rows.Count; row++)
            {
                if (DT_Groups.Rows[row]["ParentId"].ToString() == "0")
                {
                    found = 0;
                    id_number = DT_Groups.Rows[row]["Id_Group"].ToString();
                    foreach (DataRow r in DT_Groups.Rows)
                    {
                        if (r["ParentId"].ToString() == id_number) { found = found + 1; }
                    }
                    // The twin is read by the same row index, so it must hold the same rows in the
                    // same order as DT_Groups.
                    DT_Groups_Nbr.Rows[row]["Nbr"] = found.ToString();
                    DT_Groups.Rows[row]["olvColumnGroupName"] = DT_Groups_Nbr.Rows[row]["olvColumnGroupName"] + " (" + found.ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Same count as UpdateGroup_ItemCount for sites, except that a site with no rows under it
        /// shows its bare name without brackets.
        /// </summary>
        public static void UpdateSites_ItemCount()
        {
            int found;
            string id_number;
            for (int row = 0; row < DT_Sites.Rows.Count; row++)
            {
                if (DT_Sites.Rows[row]["ParentId"].ToString() == "0")
                {
                    found = 0;
                    id_number = DT_Sites.Rows[row]["Id_Site"].ToString();
                    foreach (DataRow r in DT_Sites.Rows)
                    {
                        if (r["ParentId"].ToString() == id_number) { found = found + 1; }
                    }
                    DT_Sites_Nbr.Rows[row]["Nbr"] = found.ToString();
                    if (found == 0)
                    { DT_Sites.Rows[row]["olvSiteName"] = DT_Sites_Nbr.Rows[row]["olvSiteName"]; }
                    else
                    { DT_Sites.Rows[row]["olvSiteName"] = DT_Sites_Nbr.Rows[row]["olvSiteName"] + " (" + found.ToString() + ")"; }

                }
            }
        }

        /// <summary>
        /// Keeps olvFossils in step with one saved item. The first entry with the same item number
        /// is updated field by field; otherwise a new entry is appended. Age and taxonomy hold the
        /// texts built by FormatPeriod and FormatTaxonomy, so an updated entry shows the same
        /// combined text as a new one.
        /// </summary>
        public static void UpdateDTFossils(TTItem myItem, TTFossil myFossil)
        {
            bool olvFound = false;
            foreach (olvFossil o in olvFossils)
            {
                if (o.DTNumber.ToString() == myItem.INumber.ToString())
                {
                    olvFound = true;
                    if (o.DTName.ToString() != myItem.IName.ToString()) { o.DTName = myItem.IName.ToString(); }
                    // A field is assigned only when its text differs; the formatted text is built
                    // a second time for the assignment.
                    if (o.DTAge.ToString() != Pub.FormatPeriod(myFossil.FPeriod.ToString(), myFossil.FEpoch.ToString(), myFossil.FAge.ToString()))
                    { o.DTAge = Pub.FormatPeriod(myFossil.FPeriod.ToString(), myFossil.FEpoch.ToString(), myFossil.FAge.ToString()); }
                    if (o.DTTaxonomy.ToString() != Pub.FormatTaxonomy(myFossil.FClass.ToString(), myFossil.FOrder.ToString()))
                    { o.DTTaxonomy = Pub.FormatTaxonomy(myFossil.FClass.ToString(), myFossil.FOrder.ToString()); }
                    if (o.DTRating.ToString() != myItem.IRating.ToString()) { o.DTRating = myItem.IRating.ToString(); }
                    break;
                }
            }
            if (olvFound == false)
            {
                olvFossil myFossils = new olvFossil
                {
                    DTNumber = myItem.INumber.ToString(),
                    DTName = myItem.IName.ToString(),
                    DTAge = Pub.FormatPeriod(myFossil.FPeriod.ToString(), myFossil.FEpoch.ToString(), myFossil.FAge.ToString()),
                    DTTaxonomy = Pub.FormatTaxonomy(myFossil.FClass.ToString(), myFossil.FOrder.ToString()),
                    DTRating = myItem.IRating.ToString()
                };
                olvFossils.Add(myFossils);
            }
        }

        /// <summary>
        /// Same update-or-append rule as UpdateDTFossils, copying name, formula, crystal, Dana and
        /// Strunz fields and rating.
        /// </summary>
        public static void UpdateDTMinerals(TTItem myItem, TTMineral myMineral)
        {
            bool olvFound = false;
            foreach (olvMineral o in olvMinerals)
            {
                if (o.DTNumber.ToString() == myItem.INumber.ToString())
                {
                    olvFound = true;
                    if (o.MName.ToString() != myItem.IName.ToString()) { o.MName = myItem.IName.ToString(); }
                    if (o.MFormula.ToString() != myMineral.MFormula.ToString()) { o.MFormula = myMineral.MFormula.ToString(); }
                    if (o.MCrystal.ToString() != myMineral.MCrystal.ToString()) { o.MCrystal = myMineral.MCrystal.ToString(); }
                    if (o.MDana.ToString() != myMineral.MDana.ToString()) { o.MDana = myMineral.MDana.ToString(); }
                    if (o.MStrunz.ToString() != myMineral.MStrunz.ToString()) { o.MStrunz = myMineral.MStrunz.ToString(); }
                    if (o.DTRating.ToString() != myItem.IRating.ToString()) { o.DTRating = myItem.IRating.ToString(); }
                    break;
                }
            }
            if (olvFound == false)
            {
                olvMineral myMinerals = new olvMineral
                {
                    DTNumber = myItem.INumber.ToString(),
                    MName = myItem.IName.ToString(),
                    MFormula = myMineral.MFormula.ToString(),
                    MCrystal = myMineral.MCrystal.ToString(),
                    MDana = myMineral.MDana.ToString(),
                    MStrunz = myMineral.MStrunz.ToString(),
                    DTRating = myItem.IRating.ToString()
                };
                olvMinerals.Add(myMinerals);
            }
        }

        /// <summary>
        /// Same pattern for artefacts. The item name is not carried into this list; only type,
        /// material, period, culture and rating are.
        /// </summary>
        public static void UpdateDTArtefacts(TTItem myItem, TTArtefact myArtefact)
        {
            bool olvFound = false;
            foreach (olvArtefact o in olvArtefacts)
            {
                if (o.DTNumber.ToString() == myItem.INumber.ToString())
                {
                    olvFound = true;
                    if (o.DTType.ToString() != myArtefact.AType.ToString()) { o.DTType = myArtefact.AType.ToString(); }
                    if (o.DTMaterial.ToString() != myArtefact.AMaterial.ToString()) { o.DTMaterial = myArtefact.AMaterial.ToString(); }
                    if (o.DTPeriod.ToString() != myArtefact.APeriod.ToString()) { o.DTPeriod = myArtefact.APeriod.ToString(); }
                    if (o.DTCulture.ToString() != myArtefact.ACulture.ToString()) { o.DTCulture = myArtefact.ACulture.ToString(); }
                    if (o.DTRating.ToString() != myItem.IRating.ToString()) { o.DTRating = myItem.IRating.ToString(); }
                    break;
                }
            }
            if (olvFound == false)
            {
                olvArtefact myArtefacts = new olvArtefact
                {
                    DTNumber = myItem.INumber.ToString(),
                    DTType = myArtefact.AType.ToString(),
                    DTMaterial = myArtefact.AMaterial.ToString(),
                    DTPeriod = myArtefact.APeriod.ToString(),
                    DTCulture = myArtefact.ACulture.ToString(),
                    DTRating = myItem.IRating.ToString()
                };
                olvArtefacts.Add(myArtefacts);
            }
        }

        public static void UpdateDTRocks(TTItem myItem, TTRock myRock)
        {
            bool olvFound = false;
            // The group text is put on one line: CR characters are dropped and each LF becomes " -
            // ", so Igneous, a line break and Plutonic gives Igneous - Plutonic.
            string hulpGroup = myRock.RGroup.ToString().Replace("\r", "").Replace("\n", " - ");
            foreach (olvRock o in olvRocks)
            {
                if (o.DTNumber.ToString() == myItem.INumber.ToString())
                {
                    olvFound = true;
                    if (o.DTName.ToString() != myItem.IName.ToString()) { o.DTName = myItem.IName.ToString(); }
                    if (o.DTGroup.ToString() != hulpGroup) { o.DTGroup = hulpGroup; }
                    if (o.DTRating.ToString() != myItem.IRating.ToString()) { o.DTRating = myItem.IRating.ToString(); }
                    break;
                }
            }
            if (olvFound == false)
            {
                olvRock myRocks = new olvRock
                {
                    DTNumber = myItem.INumber.ToString(),
                    DTName = myItem.IName.ToString(),
                    DTGroup = hulpGroup,
                    DTRating = myItem.IRating.ToString()
                };
                olvRocks.Add(myRocks);
            }
        }



        /// <summary>
        /// Matches on Id_Bibliography and writes only changed fields through SetField. An unknown
        /// id adds a row whose four values follow the column order set in CreateDataTables.
        /// </summary>
        public static void UpdateDTBibliography(TTbibliography myBibliography)
        {
            bool found = false;
            //*****
            foreach (DataRow r in DT_Bibliography.Rows)
            {
                if (r["Id_Bibliography"].ToString() == myBibliography.Id_Bibliography.ToString())
                {
                    found = true;
                    if (r["DTAuthor"].ToString() != myBibliography.BAuthor.ToString()) { r.SetField<string>("DTAuthor", myBibliography.BAuthor.ToString()); }
                    if (r["DTTitle"].ToString() != myBibliography.BTitle.ToString()) { r.SetField<string>("DTTitle", myBibliography.BTitle.ToString()); }
                    if (r["DTKeywords"].ToString() != myBibliography.BKeywords.ToString()) { r.SetField<string>("DTKeywords", myBibliography.BKeywords.ToString()); }
                    break;
                }
            }
            if (found == false)
            {
                DT_Bibliography.Rows.Add(myBibliography.Id_Bibliography.ToString(), myBibliography.BAuthor.ToString(), myBibliography.BTitle.ToString(), myBibliography.BKeywords.ToString());
            }

        }

        /// <summary>
        /// Maintains the top-level row of a site in DT_Sites and in its twin, with Id_Site set to
        /// Site: plus the site id and ParentId 0. Rows for a new site are appended at the end of
        /// both tables, which keeps the two aligned as long as they were aligned before.
        /// </summary>
        public static void UpdateDTSites(TTSite mySite)
        {
            bool found = false;
            //*****
            foreach (DataRow r in DT_Sites.Rows)
            {
                if (r["Id_Site"].ToString() == "Site:" + mySite.Id_Site.ToString() && r["ParentId"].ToString() == "0")
                {
                    found = true;
                    // A shown name that carries a count differs from the bare name and is reset to
                    // it here; UpdateSites_ItemCount adds the count back.
                    if (r["olvSiteName"].ToString() != mySite.SName.ToString()) { r.SetField<string>("olvSiteName", mySite.SName.ToString()); }
                    if (r["SCountry"].ToString() != mySite.SCountry.ToString()) { r.SetField<string>("SCountry", mySite.SCountry.ToString()); }
                    break;
                }
            }

            if (found == false)
            {
                // Values by position are id, parent, name, country and an empty department. The
                // remaining columns stay null.
                DT_Sites.Rows.Add("Site:" + mySite.Id_Site.ToString(), "0", mySite.SName.ToString(), mySite.SCountry.ToString(), "");
            }
            // DT_Sites_Nbr keeps the same site rows: the record windows find a site's name there.
            found = false;
            foreach (DataRow r in DT_Sites_Nbr.Rows)
            {
                if (r["Id_Site"].ToString() == "Site:" + mySite.Id_Site.ToString() && r["ParentId"].ToString() == "0")
                {
                    found = true;
                    // The twin keeps the bare name that the item count is appended to, so it is
                    // overwritten without comparing.
                    r.SetField<string>("olvSiteName", mySite.SName.ToString());
                    r.SetField<string>("SCountry", mySite.SCountry.ToString());
                    break;
                }
            }
            if (found == false)
            {
                // A new twin row starts with Nbr 0, and its values follow the twin's column order,
                // with country last.
                DT_Sites_Nbr.Rows.Add("Site:" + mySite.Id_Site.ToString(), "0", mySite.SName.ToString(), "0", mySite.SCountry.ToString());
            }

        }

        /// <summary>
        /// Counts the items under each storage container and shows the count after the container's
        /// bare name, or the bare name alone for zero. The twin is read by the same row index, so
        /// both tables must stay aligned.
        /// </summary>
        public static void UpdateStorage_ItemCount()
        {
            int found;
            string id_number;
            for (int row = 0; row < DT_Storage.Rows.Count; row++)
            {
                if (DT_Storage.Rows[row]["Id_Storage"].ToString().StartsWith("Storage"))
                {
                    found = 0;
                    id_number = DT_Storage.Rows[row]["Id_Storage"].ToString();
                    foreach (DataRow r in DT_Storage.Rows)
                    {
                        // A row counts when its id prefix before the colon is not Storage and its
                        // ParentId is this container's id. Sub-containers are therefore left out:
                        // Storage:7 with Fossil:12, Rock:3 and Storage:9 under it counts 2.
                        if (r["Id_Storage"].ToString().Split(':')[0].ToString() != "Storage" && r["ParentId"].ToString() == id_number) { found = found + 1; }
                    }
                    // Nbr and the shown name are rewritten only when the count changed, so a shown
                    // name changed elsewhere under an unchanged count is left as it is.
                    if(DT_Storage_Nbr.Rows[row]["Nbr"].ToString()!= found.ToString())
                    {
                        DT_Storage_Nbr.Rows[row]["Nbr"] = found.ToString();
                        if (found == 0)
                        { DT_Storage.Rows[row]["olvColumnStorage"] = DT_Storage_Nbr.Rows[row]["olvColumnStorage"]; }
                        else
                        { DT_Storage.Rows[row]["olvColumnStorage"] = DT_Storage_Nbr.Rows[row]["olvColumnStorage"] + " (" + found.ToString() + ")"; }
                    }
                   
                }
            }
        }

        /// <summary>
        /// Returns true only for a drag that allows copying and carries file names, when every
        /// dropped file has one of the extensions .jpg, .png, .bmp, .gif, .jpeg, .tif or .tiff,
        /// compared in lower case. A single other file in the drop, or a drag without file names,
        /// gives false.
        /// </summary>
        public static bool CheckIfImage(DragEventArgs e)
        {
            bool goodimage = false;
            // The FileName format only decides whether this is a file drop; the list itself is
            // then taken from the FileDrop format.
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy && e.Data.GetData("FileName") is Array)
            {
                string[] list = (string[])e.Data.GetData(DataFormats.FileDrop);

                goodimage = true;
                foreach (var filename in list)
                {
                    string extension = Path.GetExtension(filename).ToLower();
                    if (extension != ".jpg" && extension != ".png" && extension != ".bmp" && extension != ".gif" && extension != ".jpeg" && extension != ".tif" && extension != ".tiff")
                    {
                        goodimage = false;
                    }

                }
            }
            return goodimage;
        }

        /// <summary>
        /// Removes group rows from DT_Groups and its twin in three modes chosen by the * wildcard.
        /// Only the number after the colon in each id is compared, so the type before it plays no
        /// part. With both arguments *, no mode runs. GRO:1 is set in dict_refresh on every call,
        /// whether or not a row was removed.
        /// </summary>
        public static void RemoveItemFromGroupDatatables(string group_nbr, string item_nbr)
        {
            // ******** Group********
            if (item_nbr != "*" && group_nbr != "*")
            {
                foreach (DataRow r in DT_Groups.Rows)
                {
                    string[] IdGroup = r["Id_Group"].ToString().Split(':');
                    string[] ParentId = r["ParentId"].ToString().Split(':');
                    // Both numbers given: the first row with that item number under that group
                    // goes. ParentId.Length > 1 skips top-level rows, whose ParentId 0 has no
                    // colon. The loop stops after one Delete because deleting a newly added row
                    // takes it out of Rows, which the foreach cannot survive.
                    if (ParentId.Length > 1 && IdGroup[1].ToString() == item_nbr.ToString() && group_nbr.ToString() == ParentId[1].ToString()) { r.Delete(); break; }
                }
                // --- Groups_Nbr ---
                foreach (DataRow r in DT_Groups_Nbr.Rows)
                {
                    string[] IdGroup = r["Id_Group"].ToString().Split(':');
                    string[] ParentId = r["ParentId"].ToString().Split(':');
                    if (ParentId.Length > 1 && IdGroup[1].ToString() == item_nbr.ToString() && group_nbr.ToString() == ParentId[1].ToString()) { r.Delete(); break; }
                }
            }
            if (group_nbr == "*" && item_nbr != "*")
            {
                for (int x = DT_Groups.Rows.Count; x > 0; x--)
                {
                    string[] IdGroup = DT_Groups.Rows[x-1]["Id_Group"].ToString().Split(':');
                    // Group *: the item leaves every group. Counting down means a removed row
                    // never shifts an index still to be visited.
                    if (IdGroup.Length > 1 && IdGroup[1].ToString() == item_nbr.ToString()) { DT_Groups.Rows[x - 1].Delete(); }
                }
                for (int x = DT_Groups_Nbr.Rows.Count; x > 0; x--)
                {
                    string[] IdGroup = DT_Groups_Nbr.Rows[x-1]["Id_Group"].ToString().Split(':');
                    if (IdGroup.Length > 1 && IdGroup[1].ToString() == item_nbr.ToString()) { DT_Groups_Nbr.Rows[x - 1].Delete(); }
                }
            }
            if (item_nbr == "*" && group_nbr != "*")
            {
                // --- Groups --- (every item row of the group, not only the first)
                for (int x = DT_Groups.Rows.Count; x > 0; x--)
                {
                    string[] ParentId = DT_Groups.Rows[x - 1]["ParentId"].ToString().Split(':');
                    // Item *: every row whose ParentId number is the group's number goes first, in
                    // both tables.
                    if (ParentId.Length > 1 && ParentId[1].ToString() == group_nbr.ToString()) { DT_Groups.Rows[x - 1].Delete(); }
                }
                // --- Groups_Nbr ---
                for (int x = DT_Groups_Nbr.Rows.Count; x > 0; x--)
                {
                    string[] ParentId = DT_Groups_Nbr.Rows[x - 1]["ParentId"].ToString().Split(':');
                    if (ParentId.Length > 1 && ParentId[1].ToString() == group_nbr.ToString()) { DT_Groups_Nbr.Rows[x - 1].Delete(); }
                }
                // --- Groups ---
                foreach (DataRow r in DT_Groups.Rows)
                {
                    string[] IdGroup = r["Id_Group"].ToString().Split(':');
                    // Then the group's own row goes, found by the number part of its Id_Group.
                    if (IdGroup.Length > 1 && IdGroup[1].ToString() == group_nbr.ToString()) { r.Delete(); break; }
                }
                // --- Groups_Nbr ---
                foreach (DataRow r in DT_Groups_Nbr.Rows)
                {
                    string[] IdGroup = r["Id_Group"].ToString().Split(':');
                    if (IdGroup.Length > 1 && IdGroup[1].ToString() == group_nbr.ToString()) { r.Delete(); break; }
                }
               
            }
            if(!Pub.dict_refresh.ContainsKey("GRO:1")) { Pub.dict_refresh.Add("GRO:1", "1"); } // verversing
        }

        /// <summary>
        /// Removes site rows from DT_Sites and its twin. First the row of item item_nbr under site
        /// site_nbr goes. With site *, the first row anywhere whose id number is item_nbr also
        /// goes; with item *, the site's own top-level row and all rows under it go. The first step
        /// runs even when an argument is *, and then matches only a number part that is literally
        /// *. SIT:1 is set in dict_refresh on every call.
        /// </summary>
        public static void RemoveItemFromSitesDatatables(string site_nbr, string item_nbr)
        {
            // ***** Site *****
            foreach (DataRow r in DT_Sites.Rows)
            {
                string[] IdSite = r["Id_Site"].ToString().Split(':');
                string[] ParentId = r["ParentId"].ToString().Split(':');
                // The loop stops after one Delete, because a removed row changes the Rows
                // collection being enumerated.
                if (ParentId.Length > 1 && IdSite[1].ToString() == item_nbr.ToString() && site_nbr.ToString() == ParentId[1].ToString()) { r.Delete(); break; }
            }
            // --- Sites_Nbr ---
            foreach (DataRow r in DT_Sites_Nbr.Rows)
            {
                string[] IdSite = r["Id_Site"].ToString().Split(':');
                string[] ParentId = r["ParentId"].ToString().Split(':');
                if (ParentId.Length > 1 && IdSite[1].ToString() == item_nbr.ToString() && site_nbr.ToString() == ParentId[1].ToString()) { r.Delete(); break; }
            }
            if (site_nbr == "*")
            {
                foreach (DataRow r in DT_Sites.Rows)
                {
                    string[] IdSite = r["Id_Site"].ToString().Split(':');
                    if (IdSite.Length > 1 && IdSite[1].ToString() == item_nbr.ToString()) { r.Delete(); break; }
                }
                foreach (DataRow r in DT_Sites_Nbr.Rows)
                {
                    string[] IdSite = r["Id_Site"].ToString().Split(':');
                    if (IdSite.Length > 1 && IdSite[1].ToString() == item_nbr.ToString()) { r.Delete(); break; }
                }
                
            }
            if (item_nbr == "*")
            {
                // --- Sites ---
                foreach (DataRow r in DT_Sites.Rows)
                {
                    string[] IdSite = r["Id_Site"].ToString().Split(':');
                    // IdSite[0] == "Site" limits the match to the site row itself, so an item
                    // whose number equals the site number is not taken.
                    if (IdSite.Length > 1 && IdSite[0] == "Site" && IdSite[1].ToString() == site_nbr.ToString()) { r.Delete(); break; }
                }
                // --- Sites_Nbr ---
                foreach (DataRow r in DT_Sites_Nbr.Rows)
                {
                    string[] IdSite = r["Id_Site"].ToString().Split(':');
                    if (IdSite.Length > 1 && IdSite[0] == "Site" && IdSite[1].ToString() == site_nbr.ToString()) { r.Delete(); break; }
                }
                // The site's item rows go with it (a new site may get the same id).
                foreach (DataRow r in DT_Sites.Select("ParentId = 'Site:" + site_nbr + "'")) { r.Delete(); }
                // Select returns an array rather than the live Rows collection, so rows can be
                // deleted while looping over it. The filter needs ParentId exactly as Site:number.
                foreach (DataRow r in DT_Sites_Nbr.Select("ParentId = 'Site:" + site_nbr + "'")) { r.Delete(); }
            }

            if (!Pub.dict_refresh.ContainsKey("SIT:1")) { Pub.dict_refresh.Add("SIT:1", "1"); } // verversing
        }

        /// <summary>
        /// Removes from each storage table the first row whose id is Fossil:, Mineral:, Artefact:
        /// or Rock: followed by item_nbr. The four tests run on each row in that order, and the
        /// loop stops at the first deletion, so one row per table goes even when several types
        /// share the number. STO:1 is set in dict_refresh afterwards.
        /// </summary>
        public static void RemoveItemFromStorageDatatables(string item_nbr)
        {
                // --- Storage ---
                foreach (DataRow r in DT_Storage.Rows)
                {
                    if (r["Id_Storage"].ToString() == "Fossil:" + item_nbr.ToString()) { r.Delete(); break; }
                    if (r["Id_Storage"].ToString() == "Mineral:" + item_nbr.ToString()) { r.Delete(); break; }
                    if (r["Id_Storage"].ToString() == "Artefact:" + item_nbr.ToString()) { r.Delete(); break; }
                    if (r["Id_Storage"].ToString() == "Rock:" + item_nbr.ToString()) { r.Delete(); break; }
                }
                // --- Storage_Nbr ---
                foreach (DataRow r in DT_Storage_Nbr.Rows)
                {
                    if (r["Id_Storage"].ToString() == "Fossil:" + item_nbr.ToString()) { r.Delete(); break;}
                    if (r["Id_Storage"].ToString() == "Mineral:" + item_nbr.ToString()) { r.Delete(); break; }
                    if (r["Id_Storage"].ToString() == "Artefact:" + item_nbr.ToString()) { r.Delete(); break; }
                    if (r["Id_Storage"].ToString() == "Rock:" + item_nbr.ToString()) { r.Delete(); break; }
                }
            if (!Pub.dict_refresh.ContainsKey("STO:1")) { Pub.dict_refresh.Add("STO:1", "1"); } // verversing
        }

        public static void RemoveItemFromBibliographyDatatables(string item_nbr)
        {
            foreach (DataRow r in DT_Bibliography.Rows)
            {
                // Only the first row with this id is deleted. Unlike the other remove methods, no
                // refresh key is set.
                if (r["Id_Bibliography"].ToString() == item_nbr.ToString()) 
                { r.Delete();
                    return;
                }
            }
        }


        // *********************************

        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            // Copies the files of sourceDirName into destDirName and, when copySubDirs is set,
            // each subfolder by recursion. A source that cannot be listed or does not exist
            // returns before the destination is created. A file already present in the destination
            // stays as it is, because CopyTo without overwrite throws there and the error is
            // ignored.
            DirectoryInfo[] dirs;

            try
            {
                dirs = dir.GetDirectories();
            }
            catch
            {
                return;
            }

            if (!dir.Exists)
            {
                return;
            }
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            try
            {
                dirs = dir.GetDirectories();
            }
            catch
            {
                return;
            }

            if (!dir.Exists)
            {
                return;
            }

            // Get the files in the directory and copy them to the new location.
            foreach (FileInfo file in dir.GetFiles())
            {
                string tempPath = System.IO.Path.Combine(destDirName, file.Name);
                try
                {
                    file.CopyTo(tempPath, false);
                }
                catch
                {
                }
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string tempPath = System.IO.Path.Combine(destDirName, subdir.Name);
                    // Each subfolder is copied to a folder of the same name under the destination,
                    // to any depth.
                    DirectoryCopy(subdir.FullName, tempPath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Walks one level of drop-down items under each top-level menu. On every ToolStripMenuItem
        /// whose Tag text equals tag, it sets Enabled, and also Text when text is not empty. Each
        /// top-level item must be a ToolStripDropDownItem, and each such menu item must have a Tag,
        /// because the cast and Tag.ToString() throw otherwise. Separators fail the type test and
        /// are skipped; deeper submenus are not reached.
        /// </summary>
        public static void DisableEnableMenuStrip(MenuStrip m, string tag, bool enable, string text = "")
        {
            //*** Enable of disable menutstrip System.Windows.Forms.MenuStrip menme ***
            foreach (var itemCategory in m.Items)
            {
                foreach (var itemMenu in ((ToolStripDropDownItem)itemCategory).DropDownItems)
                {
                    if (itemMenu is ToolStripMenuItem menuitem1)
                    {
                        if (menuitem1.Tag.ToString() == tag.ToString())
                        {
                            menuitem1.Enabled = enable;
                            if (text != "") { menuitem1.Text = text; }
                        }
                    }
                    if (itemMenu is MenuItem menuitem2)
                    {
                        if (menuitem2.Tag.ToString() == tag.ToString())
                        {
                            menuitem2.Enabled = enable;
                            if (text != "") { menuitem2.Text = text; }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same Enabled and Text rule to the top-level items of a ContextMenu. Each
        /// item must have a Tag, and submenus are not searched.
        /// </summary>
        public static void DisableEnableContextMenuItem(ContextMenu m, string tag, bool enable, string text = "")
        {
            //*** Enable of disable menuItem System.Windows.Forms.ContextMenu menme ***
            foreach (MenuItem item in m.MenuItems)
            {
                if (item.Tag.ToString() == tag.ToString())
                {
                    item.Enabled = enable;
                    if (text != "") { item.Text = text; }
                }
            }
        }

        /// <summary>
        /// Returns an existing path with the letter case it has on disk, such as C:\Temp\File.txt
        /// for c:\temp\file.TXT. Each level is rebuilt from its parent's listing, recursing up to
        /// the root, whose name is uppercased. A path that exists neither as a file nor as a folder
        /// comes back unchanged.
        /// </summary>
        public static string GetExactPathName(string pathName)
        {
            if (!(File.Exists(pathName) || Directory.Exists(pathName)))
                return pathName;

            var di = new DirectoryInfo(pathName);

            if (di.Parent != null)
            {
                return Path.Combine(
                    GetExactPathName(di.Parent.FullName),
                    di.Parent.GetFileSystemInfos(di.Name)[0].Name);
            }
            else
            {
                return di.Name.ToUpper();
            }
        }

        /// <summary>
        /// Closes every open window tagged FormImageCarousel, one per pass. Closing changes
        /// Application.OpenForms, so each pass stops its enumeration after one close and the next
        /// pass starts over. With 99 passes, at most 99 such windows close; the passes after the
        /// last one find nothing.
        /// </summary>
        public static void CloseAllImages()
        {
            FormCollection fc = Application.OpenForms;
            for (int i = 1; i < 100; i++)
            {
                foreach (Form frm in fc)
                {
                    if (frm.Tag != null && frm.Tag.ToString() == "FormImageCarousel")
                    {
                        frm.Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The one record window of that Tag is pointed at the item (its AccessibleDescription,
        /// read again when it is activated), or a new one is opened; as the main window's lists and
        /// the add windows open an item.
        /// </summary>
        public static void OpenRecordWindow(long id, string tag, Func<Form> newForm)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Tag != null && frm.Tag.ToString() == tag)
                {
                    // Image windows of the item shown before are closed before the window is
                    // switched to the new id.
                    CloseAllImages();
                    frm.AccessibleDescription = id.ToString();
                    frm.Activate();
                    return;
                }
            }
            // The factory runs only when no window with this Tag is open, so no form is built just
            // to be thrown away.
            Form f = newForm();
            f.Tag = tag;
            f.AccessibleDescription = id.ToString();
            f.Show();
            f.Activate();
        }


        /// <summary>
        /// Accepts or rejects an unlock key and records the result. An accepted key is written to
        /// the config database and to UnlockKey; a rejected one clears UnlockKey in memory only and
        /// shows a warning. The key is split on dashes and each part trimmed. At least four parts
        /// are needed, because the fourth is read directly.
        /// </summary>
        public static Boolean CheckKey(string key)
        {

            Boolean goodkey = false;
            // This exact blank pattern returns false with no message and leaves UnlockKey as it
            // was.
            if (key == "      -           -    - ") { return goodkey; }
            string[] nummerarray = key.Split('-');
            for (int r = 0; r < nummerarray.Count(); r++)
            {
                nummerarray[r] = nummerarray[r].ToString().Trim();
            }

            // The single | evaluates every comparison, and a match of any one of these literal
            // parts accepts the key.
            if (nummerarray[3] == "N7" | nummerarray[0] == "11111" | nummerarray[1] == "222222222" | nummerarray[2] == "33" | nummerarray[3] == "44")
            {
                goodkey = true;
            }
            else
            {
                // Otherwise, a fourth part of N8 means the second part carries a date, which needs
                // at least eight characters.
                if (nummerarray[3] == "N8" && nummerarray[1].Length >= 8)
                {
                    string unlockDate = "20";
                    // Year, month and day come from swapped pairs of the second part. For
                    // characters abcdefgh the year is 20 followed by b and a, the month is f and
                    // e, the day is h and g, and the time is 23:59; c and d are not used.
                    unlockDate = unlockDate + nummerarray[1].ToString().Substring(1, 1) + nummerarray[1].ToString().Substring(0, 1) + "-";
                    unlockDate = unlockDate + nummerarray[1].ToString().Substring(5, 1) + nummerarray[1].ToString().Substring(4, 1) + "-";
                    unlockDate = unlockDate + nummerarray[1].ToString().Substring(7, 1) + nummerarray[1].ToString().Substring(6, 1) + " 23:59";
                    try
                    {
                        // Text that does not parse as a date rejects the key.
                        DateTime dt_unlock = Convert.ToDateTime(unlockDate);
                        goodkey = true;
                        // A non-empty third part is a day count: the key is good only from the
                        // unlock moment through that many days later. With 30, it holds for thirty
                        // days after that moment. A count that is not a number rejects the key,
                        // and an empty third part accepts it with no time limit.
                        if (nummerarray[2] != "")
                        {
                            try
                            {
                                DateTime dt_overtime = dt_unlock.AddDays(Convert.ToInt64(nummerarray[2].ToString()));
                                DateTime dt_check = DateTime.Now;

                                if (!(dt_check >= dt_unlock && dt_check <= dt_overtime))
                                {
                                    goodkey = false;
                                }
                            }
                            catch
                            {
                                goodkey = false;
                            }
                        }
                    }
                    catch
                    {
                        goodkey = false;
                    }
                }
            }

            if (goodkey == true)
            {
                DB.WriteConfig("UnlockKey", key, true);
                Pub.UnlockKey = key;
            }
            else
            {
                Pub.UnlockKey = "";
                MessageBox.Show("The code you entered is not correct or has expired." + Environment.NewLine + Environment.NewLine + "Verify the code and try again. If the error persists please visit https://www.fossil-catalog.example", "Zaltalix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return goodkey;
        }

        /// <summary>
        /// Loads the language file named naam plus .txt from LanguageFolder into lll, then applies
        /// it. Only a found file changes anything; otherwise Language and lll stay as they were.
        /// After loading, the main form, found by its Tag, gets SetLanguage, whose errors are
        /// ignored. WriteConfiguration then saves all settings, including the new Language.
        /// </summary>
        public static void ReadLanguageFile(string naam)
        {
            //   -   ReadLanguageFile        Inlezen van de taalfile naar de lll hashtable
            // De taalfile wordt gevonden in de gelijknamige folder als het .exe-file
            // Voorbeeld:   Een Engelstalige file is te vinden in de folder Languages\English.txt
            // Naam is de naam van de taalfile,
            string taal;
            StreamReader sr;
            string line;
            string[] s;   // Opsplitsen van 1 lijn aan de hekjes
            string section = null;    // Onderdeel van de file waarin het label gevonden wordt
            string vbCrLf = System.Environment.NewLine;
            DirectoryInfo langDir = new DirectoryInfo(Pub.LanguageFolder.Replace("<AppPath>", Application.StartupPath.ToString()));

            foreach (System.IO.FileInfo fi in langDir.GetFiles(naam + ".txt"))
            {
                Pub.Language = naam;
                // Files over 30000 bytes are read as UTF-16 little endian, smaller ones with the
                // system's default code page. Byte order mark detection is turned off, so the size
                // alone decides.
                if (fi.Length > 30000) { sr = new StreamReader(langDir + "\\" + fi.Name, Encoding.Unicode, false); }
                else { sr = new StreamReader(langDir + "\\" + fi.Name, Encoding.Default, false); }
                // Cleared only once a matching file exists, so a missing file leaves the previous
                // table in use.
                lll.Clear();
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    // Blank lines and lines starting with a semicolon are skipped. A line starting
                    // with < names the section: the text between its first and last character,
                    // lowercased.
                    if (line != "" && line.Substring(0, 1) != ";")     //0  ***0000000
                    {
                        if (line.Substring(0, 1) == "<")     //1  ***1111111
                        {
                            section = line.Substring(1, line.Length - 2).ToLower().Trim();
                        }
                        else
                        {
                            // A label line needs exactly one #. The key is the section, an
                            // underscore and the lowercased left side; the value is the right
                            // side, untrimmed, with <br> turned into a line break. In section
                            // <Sites>, Nearby # Close to gives key sites_nearby and value " Close
                            // to". A label before any section gets a key starting with the
                            // underscore. A duplicate key makes Hashtable.Add throw, which ends
                            // the load.
                            s = line.Split('#');
                            if (s.Length == 2)
                            {
                                taal = section + "_" + s[0].Trim().ToLower();
                                lll.Add(taal.ToString(), s[1].ToString().Replace("<br>", vbCrLf));
                            }
                        }
                    }
                }
                sr.Close();
                sr.Dispose();
                foreach (Form myform in Application.OpenForms)
                {
                    if (myform.Tag != null && myform.Tag.ToString() == "FormMain")
                    {
                        Pub.fMain = (FormMain)myform;
                        try
                        {
                            Pub.fMain.SetLanguage();
                        }
                        catch { }
                    }
                }

                WriteConfiguration();
            }
        }

        /// <summary>
        /// Lowercases the text and uppercases its first character, so tRILOBITA becomes Trilobita.
        /// The text must not be empty, since Substring(0, 1) throws on an empty string.
        /// </summary>
        public static string Capitalize(string txt)
        {
            txt = txt.ToLower();
            txt = txt.Substring(0, 1).ToUpper() + txt.Substring(1, txt.Length - 1);
            return txt;
        }

        /// <summary>
        /// Binds the four list views of the open main form to the shared tables, each only when it
        /// has no data source yet, so a second call leaves views that are already bound untouched.
        /// The form is found by its Tag and also stored in fMain.
        /// </summary>
        public static void SetDTables()
        {
            foreach (Form myform in Application.OpenForms)
            {
                if (myform.Tag != null && myform.Tag.ToString() == "FormMain")
                {
                    Pub.fMain = (FormMain)myform;
                    if (Pub.fMain.olvSites.DataSource == null)
                    {
                        Pub.fMain.olvSites.DataSource = Pub.DS_Sites.Tables["DT_Sites"];
                    }
                    if (Pub.fMain.olvGroups.DataSource == null)
                    {
                        Pub.fMain.olvGroups.DataSource = Pub.DS_Groups.Tables["DT_Groups"];
                    }
                    if (Pub.fMain.olvStorage.DataSource == null)
                    {
                        Pub.fMain.olvStorage.DataSource = Pub.DS_Storage.Tables["DT_Storage"];
                    }
                    if (Pub.fMain.olvBibliography.DataSource == null)
                    {
                        Pub.fMain.olvBibliography.DataSource = Pub.DS_Bibliography.Tables["DT_Bibliography"];
                    }
                }
            }
        }


        /// <summary>
        /// Shows a modal dialog with a prompt, a text box prefilled from value, and OK and Cancel
        /// buttons, and returns the result of the button that closed it. Enter and Escape act as OK
        /// and Cancel. value is overwritten with the box text whichever button closes the dialog,
        /// so callers must check the result before using it.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width is the larger of 300 and the label's right edge plus 10; a label ending at
            // 410 gives 420.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.BackColor = System.Drawing.Color.Gray;
            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Imports image files into the database for one item. Each file is loaded, narrowed to
        /// 2000 pixels wide with its aspect ratio kept, its tags collected as text lines, and the
        /// picture stored as PNG bytes through DB.addImage. A file that does not load gives a zero
        /// handle and is skipped without a message. The two license keys are registered before any
        /// imaging call.
        /// </summary>
        public static void readImageFiles(string[] files, TTItem myItem)
        {
            char[] charsToTrim = { ' ', '\0' }; // hier werk ik met array van characters. Eventueel kan ook met string Strings.Trim()
            LicenseManager licenseManager1 = new LicenseManager();
            licenseManager1.RegisterKEY("GDPICTURE_LICENSE_KEY_1"); // Tool Exif Metadata
            licenseManager1.RegisterKEY("GDPICTURE_LICENSE_KEY_2"); // Tool SaveAsByteArray


            GdPictureImaging myimage = new GdPictureImaging();
            int gdPictureImage = 0;
            foreach (string filename in files)
            {
                string extension = Path.GetExtension(filename).ToLower();
                gdPictureImage = myimage.CreateGdPictureImageFromFile(filename);
                if (gdPictureImage > 0)
                {
                    // Only wider pictures are resized: 4000 by 3000 becomes 2000 by 1500.
                    if (myimage.GetWidth(gdPictureImage) > 2000)
                    {
                        myimage.ResizeWidthRatio(gdPictureImage, 2000, InterpolationMode.HighQualityBicubic);
                    }
                    // ***************
                    // EXIF data ophalen
                    string exif = "";
                    int tagCount = myimage.TagCount(gdPictureImage);
                    // Tags are numbered from 1 to TagCount. Each becomes a line of the form name :
                    // value, with trailing spaces and null characters removed.
                    for (int i = 1; i <= tagCount; i++)                                 //Read all the tags in a desired GdPicture image
                    {
                        exif = exif + myimage.TagGetName(gdPictureImage, i) + " : " + myimage.TagGetValueString(gdPictureImage, i).ToString().TrimEnd(charsToTrim) + Environment.NewLine;
                        if (exif.ToString().EndsWith(@"\0"))
                        {
                            exif = exif.Substring(0, exif.ToString().Length - 1);
                        }
                    }
                    // New images get order 0 and an empty comment.
                    TTImage myImage = new TTImage
                    {
                        Id_Item = myItem.Id_Item,
                        ImageExif = exif,
                        ImageComment = "",
                        ImageOrder = 0
                    };

                    ////// Static byte[] array import
                    int size = 0;
                    byte[] arrImport = null;
                    // Encoding as PNG at quality 100 fills arrImport and size, and that byte array
                    // is what gets stored, whatever the source format was.
                    myimage.SaveAsByteArray(gdPictureImage, ref arrImport, ref size, DocumentFormat.DocumentFormatPNG, 100);

                    myImage.Image = arrImport;
                    DB.addImage(myImage);
                    // Each handle is released after saving, so one loaded picture is held at a
                    // time. The imaging object is disposed after the loop.
                    myimage.ReleaseGdPictureImage(gdPictureImage);
                }
            }
            myimage.Dispose();
        }

        /// <summary>
        /// Records the name, type, position, size and font of a window and of its controls up to
        /// five levels below it into controlList, and logs each entry to log.txt. A non-empty list
        /// returns at once, so each list keeps the snapshot taken on its first call. After
        /// recording, the window is shrunk to its MinimumSize and Rtf.ResizeControls gets the
        /// snapshot, when exactly one of two things holds: the primary screen is under 800 pixels
        /// high, or MinimalSize is True.
        /// </summary>
        public static void ControlsGetSizeAndPosition(List<_control> controlList, Form myform)
        {
            if (controlList.Count > 0) { return; } // The code below is only executed once

            Pub.ConsoleWriteLine("****** ControlsGetSizeAndPosition ******");
            _control _Control1 = new _control();
            _Control1.name = myform.Name.ToString();
            _Control1.type = myform.GetType().ToString();
            _Control1.pos = myform.Location;
            _Control1.size = myform.Size;
            _Control1.font = myform.Font;
            controlList.Add(_Control1);
            Pub.ConsoleWriteLine("Form : " + myform.Name.ToString() + " - " + myform.GetType().ToString() + " - " + myform.Location + " - " + myform.Size);
            // Entries go in depth-first order: the form, then each child followed by its own
            // descendants.
            foreach (Control x in myform.Controls)
            {
                _control _Control2 = new _control();
                _Control2.name = x.Name.ToString();
                _Control2.type = x.GetType().ToString();
                _Control2.pos = x.Location;
                _Control2.size = x.Size;
                _Control2.font = x.Font;
                controlList.Add(_Control2);
                Pub.ConsoleWriteLine("Control x : " + x.Name.ToString() + " - " + x.GetType().ToString() + " - " + x.Location + " - " + x.Size);
                foreach (Control xx in x.Controls)
                {
                    _control _Control3 = new _control();
                    _Control3.name = xx.Name.ToString();
                    _Control3.type = xx.GetType().ToString();
                    _Control3.pos = xx.Location;
                    _Control3.size = xx.Size;
                    _Control3.font = xx.Font;
                    controlList.Add(_Control3);
                    Pub.ConsoleWriteLine("Control y : " + xx.Name.ToString() + " - " + xx.GetType().ToString() + " - " + xx.Location + " - " + xx.Size);
                    foreach (Control xxx in xx.Controls)
                    {
                        _control _Control4 = new _control();
                        _Control4.name = xxx.Name.ToString();
                        _Control4.type = xxx.GetType().ToString();
                        _Control4.pos = xxx.Location;
                        _Control4.size = xxx.Size;
                        _Control4.font = xxx.Font;
                        controlList.Add(_Control4);
                        Pub.ConsoleWriteLine("Control z : " + xxx.Name.ToString() + " - " + xxx.GetType().ToString() + " - " + xxx.Location + " - " + xxx.Size);
                        foreach (Control xxxx in xxx.Controls)
                        {
                            _control _Control5 = new _control();
                            _Control5.name = xxxx.Name.ToString();
                            _Control5.type = xxxx.GetType().ToString();
                            _Control5.pos = xxxx.Location;
                            _Control5.size = xxxx.Size;
                            _Control5.font = xxxx.Font;
                            controlList.Add(_Control5);
                            Pub.ConsoleWriteLine("Control t : " + xxxx.Name.ToString() + " - " + xxxx.GetType().ToString() + " - " + xxxx.Location + " - " + xxxx.Size);
                            foreach (Control xxxxx in xxxx.Controls)
                            {
                                _control _Control6 = new _control();
                                _Control6.name = xxxxx.Name.ToString();
                                _Control6.type = xxxxx.GetType().ToString();
                                _Control6.pos = xxxxx.Location;
                                _Control6.size = xxxxx.Size;
                                _Control6.font = xxxxx.Font;
                                controlList.Add(_Control6);
                                Pub.ConsoleWriteLine("Control u : " + xxxxx.Name.ToString() + " - " + xxxxx.GetType().ToString() + " - " + xxxxx.Location + " - " + xxxxx.Size);
                            }
                        }
                    }
                }
            }

            float dpiX;

            using (Graphics graph = myform.CreateGraphics())
            {
                dpiX = graph.DpiX;
            }

            // ^ is an exclusive or. A 768-pixel screen with MinimalSize False shrinks, a
            // 1080-pixel screen with True shrinks, and a 768-pixel screen with True does not.
            if (Screen.PrimaryScreen.Bounds.Height < 800 ^ MinimalSize == "True")
            {
                myform.Size = myform.MinimumSize;
                Rtf.ResizeControls(myform, controlList);
            }
        }

        /// <summary>
        /// After a yes/no confirmation, first detaches the listed items from their sites, then
        /// deletes the listed sites from the database, the shared tables and the disk. Both lists
        /// are semicolon-terminated, and the part after the last semicolon is never processed.
        /// Site:4;Site:9; therefore handles two sites, and a list without a final semicolon loses
        /// its last entry.
        /// </summary>
        public static void DeleteSite(string site_nbr_list, string item_and_site_nbr_list)
        {
            string site_name = "";
            TTItem myItem = new TTItem();
            TTSite myTTSite = new TTSite();

            if (site_nbr_list.ToString().Trim().Length > 0 || item_and_site_nbr_list.ToString().Trim().Length > 0)
            {
                if (MessageBox.Show("Do you want to delete the selected site(s) and/or items?", "Zaltalix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A site can contain items, the name of the site does not appear on the item. Only the site id is stored on the item
                    // When deleting a site, one must check whether there are not included items
                    // First all found items are (if any) defused of the site. So site id is set to 0
                    if (item_and_site_nbr_list.ToString().Trim().Length > 0)
                    {
                        string[] ItemSiteCasesToDelete = item_and_site_nbr_list.ToString().Split(';');
                        // Each item entry needs at least four colon-separated fields, with field 1
                        // the item number and field 3 the site number. The item gets site 0 and is
                        // saved, then its row under the site is removed from the tables.
                        for (int i = 0; i < ItemSiteCasesToDelete.Length - 1; i++)
                        {
                            string[] ItemToDelete = ItemSiteCasesToDelete[i].Split(':'); // type Fossil, type g&c number, site name, site number
                            DB.ReadItem(ItemToDelete[1].ToString(), myItem);
                            myItem.Id_Site = 0;
                            DB.UpdateItem(myItem);
                            RemoveItemFromSitesDatatables(ItemToDelete[3].ToString(), ItemToDelete[1].ToString());
                        }
                    }
                    // *** Sites ***
                    if (site_nbr_list.ToString().Trim().Length > 0)
                    {
                        string[] SitesToDelete = site_nbr_list.ToString().Split(';');
                        for (int i = 0; i < SitesToDelete.Length - 1; i++)
                        {
                            string[] SiteToDelete = SitesToDelete[i].Split(':'); // type Site, Site nummer
                            // The name is read before the site is deleted because it names the
                            // image folder that is removed below.
                            DB.ReadSite(SiteToDelete[1].ToString(), myTTSite);
                            site_name = myTTSite.SName.ToString();
                            DB.DeleteSite_From_Item(SiteToDelete[1].ToString(), "*");
                            DB.DeleteSite(SiteToDelete[1].ToString());
                            RemoveItemFromSitesDatatables(SiteToDelete[1].ToString(), "*");
                            string path = Path.Combine(Regex.Replace(SitesFolder, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase), site_name);
                            // An empty name would make the path the SitesFolder itself, so the
                            // recursive delete runs only for a named site whose folder exists.
                            if (site_name.Trim() != "" && Directory.Exists(path))
                            {
                                Directory.Delete(path, true);
                            }
                        }
                    }
                    if (!Pub.dict_refresh.ContainsKey("SIT:1")) { Pub.dict_refresh.Add("SIT:1", "1"); } // verversing

                }
            } 
        }

        /// <summary>
        /// Chooses an encoding for a file, from its first four bytes and then by trying UTF-8. A
        /// recognised byte order mark gives UTF-8, UTF-16 little or big endian, or UTF-32 big or
        /// little endian. Without one, the whole file is decoded as strict UTF-8 and gives UTF-8 if
        /// that succeeds, so plain ASCII files count as UTF-8. Otherwise the system default code
        /// page is returned.
        /// </summary>
        public static System.Text.Encoding DetectEncoding(string filePath)
        {
            // Lees de eerste 4 bytes om de BOM (Byte Order Mark) te detecteren
            byte[] bom = new byte[4];
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // A file shorter than four bytes leaves the remaining bytes zero: a two-byte file
                // FF FE passes the UTF-32 little endian test, and an empty file falls through to
                // UTF-8. The UTF-16 little endian test excludes FF FE 00 00, so the UTF-32 little
                // endian test can still match it.
                stream.Read(bom, 0, 4);
            }

            // Controleer voor UTF-8 BOM
            if (bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF)
                return System.Text.Encoding.UTF8;

            // Controleer voor UTF-16 LE (Little Endian) BOM
            if (bom[0] == 0xFF && bom[1] == 0xFE && !(bom[2] == 0x00 && bom[3] == 0x00))
                return System.Text.Encoding.Unicode;

            // Controleer voor UTF-16 BE (Big Endian) BOM
            if (bom[0] == 0xFE && bom[1] == 0xFF)
                return System.Text.Encoding.BigEndianUnicode;

            // Controleer voor UTF-32 BE (Big Endian) BOM
            if (bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xFE && bom[3] == 0xFF)
                return new System.Text.UTF32Encoding(bigEndian: true, byteOrderMark: true);

            // Controleer voor UTF-32 LE (Little Endian) BOM
            if (bom[0] == 0xFF && bom[1] == 0xFE && bom[2] == 0x00 && bom[3] == 0x00)
                return new System.Text.UTF32Encoding(bigEndian: false, byteOrderMark: true);

            // Als geen BOM gevonden is, probeer de codering te detecteren (eenvoudige controle)
            byte[] fileBytes = File.ReadAllBytes(filePath);

            // Als het bestand zonder fouten in UTF-8 kan worden gelezen, is het UTF-8
            try
            {
                // With throwOnInvalidBytes set, one invalid sequence throws, and the catch then
                // returns the default code page.
                new System.Text.UTF8Encoding(false, true).GetString(fileBytes);
                return System.Text.Encoding.UTF8;
            }
            catch
            {
                // Als het geen UTF-8 is, retourneer standaard ASCII of Windows-1252
                return System.Text.Encoding.Default;
            }
        }
    }
}
