/*
 * Creates, or brings up to date, the collection's database schema on MySQL or on an embedded
 * Firebird file, depending on the configured database type. On MySQL it opens the shared
 * connection through openDB, runs CREATE TABLE IF NOT EXISTS for each table, then a run of ALTER
 * and UPDATE statements, and finally calls closeDB. On Firebird it builds a connection string,
 * creates the database file if it is missing, opens FirebirdConnection, and runs plain CREATE
 * TABLE statements followed by column changes and a copy of sites from TTSites into TTSites_V2.
 * Nearly every statement sits in its own try with an empty catch, so a statement that fails
 * because its table or column already exists does not stop the ones after it, and the whole
 * routine can be run again on the same database. The order matters: a table is created before it
 * is altered, and a column is added before the UPDATE that fills it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;

namespace DaltaBex
{
    public partial class DB
    {
        /// <summary>
        /// Returns true whenever it completes, so the result does not say whether any table was
        /// created. Statement errors are swallowed, and a Firebird connection error only shows a
        /// message box before falling through to the same return.
        /// </summary>
        public static Boolean createDB()

        {
            // The type is compared by its string form against "mySQL" exactly. Any other value,
            // including the same word in a different case, takes the Firebird branch below.
            if (Pub.DataBase_Type.ToString() == "mySQL")
            { 
        
                    // Nothing in the MySQL branch runs unless openDB returns true. If it returns
                    // false, no table is touched and the method still returns true.
                    if (openDB())
                    {
                        // One command variable and one SQL string are reused for every statement
                        // below, each time with a new MySqlCommand on the shared mySQLConnection.
                        MySqlCommand command;
                        string SQL;

                        // create TTItems table
                        SQL = "CREATE TABLE if not exists TTItems (";
                        // Id_Item is a plain integer with no auto-increment, so whoever inserts an
                        // item must supply its id. TTImages, TTGroup_Item and TTBiblio_Item hold
                        // Id_Item columns, but no FOREIGN KEY is declared, so those links are kept
                        // only by the application's own code.
                        SQL = SQL + "Id_Item integer not null unique,";
                        SQL = SQL + "INumber varchar(50),";
                        SQL = SQL + "INumber_Upper varchar(50),";
                        SQL = SQL + "IOldNumber varchar(50),";
                        SQL = SQL + "IType char(1),";
                        SQL = SQL + "IName varchar(100),";
                        SQL = SQL + "Id_Site integer not null,";
                        SQL = SQL + "Id_Storage integer not null,";
                        // On MySQL the two date columns are varchar(50), while the Firebird
                        // TTItems below declares them as timestamp. Code that reads or writes them
                        // has to cope with both storage types.
                        SQL = SQL + "ICreatedDate varchar(50),";
                        SQL = SQL + "IModifDate varchar(50),";
                        SQL = SQL + "IEnterer varchar(50),";
                        // In MySQL, TEXT(M) picks the smallest TEXT type that can hold M
                        // characters. With utf8 that gives plain TEXT here, which is stored
                        // outside the row, unlike the varchar columns around it.
                        SQL = SQL + "IDescription text(10000),";
                        SQL = SQL + "IDimensions varchar(150),";
                        SQL = SQL + "IWeight varchar(50),";
                        SQL = SQL + "ISite varchar(5000),";
                        SQL = SQL + "IFound char(1),";
                        SQL = SQL + "IBought char(1),";
                        SQL = SQL + "ITraded char(1),";
                        SQL = SQL + "IGift char(1),";
                        SQL = SQL + "IForSale char(1),";
                        SQL = SQL + "IForTrade char(1),";
                        SQL = SQL + "IPrice varchar(50),";
                        SQL = SQL + "IAcquisitionDate varchar(20),";
                        SQL = SQL + "ISalePrice varchar(50),";
                        SQL = SQL + "IComments varchar(10000),";
                        SQL = SQL + "INbrOfItems varchar(15),";
                        // IRating is not null and has no default, so an insert that leaves it out
                        // is rejected.
                        SQL = SQL + "IRating integer not null,";
                        SQL = SQL + "IProtections varchar(50),";
                        SQL = SQL + "IGPS varchar(150),";
                        SQL = SQL + "IOtherCoordinates varchar(150),";
                        SQL = SQL + "IReferences varchar(5000),";
                        SQL = SQL + "IReferencesRTF text(20000), ";
                        // The primary key already makes Id_Item unique. The KEY on INumber is a
                        // non-unique index, so two items may share a number, and lookups by number
                        // do not scan the whole table.
                        SQL = SQL + "PRIMARY KEY (Id_Item),";
                        SQL = SQL + "KEY (INumber)";
                        // Every MySQL table in this method uses InnoDB and the utf8 default
                        // charset. Those table options apply only on first creation, because IF
                        // NOT EXISTS skips the whole statement when the table is already there.
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        // The empty catch drops any error, including a lost connection, and
                        // execution moves on to the next statement. An existing table is not an
                        // error here, because of IF NOT EXISTS.
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTRock table
                        SQL = "CREATE TABLE if not exists TTRock (";
                        // TTRock, TTFossil, TTMineral and TTArtefact each have their own integer
                        // id with a primary key. No column here ties them to TTItems.
                        SQL = SQL + "Id_Rock integer not null unique,";
                        SQL = SQL + "RGroup varchar(100),";
                        SQL = SQL + "RProperties varchar(1000),";
                        SQL = SQL + "RPropertiesRTF varchar(4000)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTFossil table
                        SQL = "CREATE TABLE if not exists TTFossil (";
                        SQL = SQL + "Id_Fossil integer not null unique,";
                        SQL = SQL + "FGeology varchar(1000),";
                        SQL = SQL + "FEra varchar(100),";
                        SQL = SQL + "FPeriod varchar(100),";
                        SQL = SQL + "FEpoch varchar(100),";
                        SQL = SQL + "FAge varchar(100),";
                        SQL = SQL + "FMap varchar(50),";
                        SQL = SQL + "FKingdom varchar(100),";
                        SQL = SQL + "FPhylum varchar(100),";
                        SQL = SQL + "FSubPhylum varchar(100),";
                        SQL = SQL + "FClass varchar(100),";
                        SQL = SQL + "FSubClass varchar(100),";
                        SQL = SQL + "FSuperOrder varchar(100),";
                        SQL = SQL + "FOrder varchar(100),";
                        SQL = SQL + "FInfraOrder varchar(100),";
                        SQL = SQL + "FSubOrder varchar(100),";
                        SQL = SQL + "FSuperFamily varchar(100),";
                        SQL = SQL + "FFamily varchar(100),";
                        SQL = SQL + "FGenus varchar(100),";
                        SQL = SQL + "FSubGenus varchar(100),";
                        SQL = SQL + "FSpecies varchar(100),";
                        SQL = SQL + "PRIMARY KEY (Id_Fossil)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTMineral table
                        SQL = "CREATE TABLE if not exists TTMineral (";
                        // The CREATE below leaves out MFluorescence, MCarat and MDensity. A
                        // brand-new TTMineral gets those columns only from the ALTER statements
                        // that follow, so they are needed on fresh databases as well as on
                        // existing ones.
                        SQL = SQL + "Id_Mineral integer not null unique,";
                        SQL = SQL + "MName varchar(100),";
                        SQL = SQL + "MFormula varchar(100),";
                        SQL = SQL + "MCrystal varchar(100),";
                        SQL = SQL + "MDana varchar(100),";
                        SQL = SQL + "MStrunz varchar(100),";
                        SQL = SQL + "MColor varchar(250),";
                        SQL = SQL + "MCleavage varchar(100),";
                        SQL = SQL + "MHardness varchar(100),";
                        SQL = SQL + "MLustre varchar(100),";
                        SQL = SQL + "MStreak varchar(100),";
                        SQL = SQL + "MFracture varchar(100),";
                        SQL = SQL + "MIMA_Status varchar(100),";
                        SQL = SQL + "MURL varchar(100),";
                        SQL = SQL + "MTransparency varchar(100),";
                        SQL = SQL + "MAccompMinerals varchar(500), ";
                        SQL = SQL + "PRIMARY KEY (Id_Mineral)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // add new columns if not exist Release 2.2.9
                        SQL = "ALTER TABLE TTMineral add MFluorescence varchar(100)";
                        // There is no IF NOT EXISTS test on ADD. Once the column exists, MySQL
                        // rejects the statement as a duplicate column and the catch swallows it,
                        // so in practice each ALTER succeeds only on the first run.
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        SQL = "ALTER TABLE TTMineral add MCarat varchar(100)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        SQL = "ALTER TABLE TTMineral add MDensity varchar(100)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // change value lenght Release 2.3.1
                        SQL = "ALTER TABLE TTMineral modify MColor varchar(250)";
                        // MODIFY sets the width to 250, the same as the CREATE above. A column
                        // that already has that width is left as it is, while a narrower MColor is
                        // widened in place without losing its data.
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTArtefact table
                        SQL = "CREATE TABLE if not exists TTArtefact (";
                        SQL = SQL + "Id_Artefact integer not null unique,";
                        SQL = SQL + "AType varchar(120),";
                        SQL = SQL + "AMaterial varchar(120),";
                        SQL = SQL + "APeriod varchar(120),";
                        SQL = SQL + "ACulture varchar(120),";
                        SQL = SQL + "ADiscovery varchar(120),";
                        SQL = SQL + "ACoordinates varchar(120),";
                        SQL = SQL + "AManufactureMethod varchar(250),";
                        SQL = SQL + "ADecorationMethod varchar(250),";
                        SQL = SQL + "AInscription1 varchar(120),";
                        SQL = SQL + "AInscription2 varchar(120),";
                        SQL = SQL + "PRIMARY KEY (Id_Artefact)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTImages table
                        SQL = "CREATE TABLE if not exists TTImages (";
                        // Ids here are supplied by the caller as well. The KEY on Id_Item below
                        // lets the images of one item be fetched without a full scan.
                        SQL = SQL + "Id_Image integer not null unique,";
                        SQL = SQL + "Id_Item integer not null,";
                        SQL = SQL + "ImageOrder integer not null,";
                        // longblob holds up to 2^32−1 bytes per image. The Firebird table uses a
                        // plain blob column for the same data.
                        SQL = SQL + "Image longblob,";
                        SQL = SQL + "ImageExif varchar(4000),";
                        SQL = SQL + "ImageComment varchar(4000),";
                        SQL = SQL + "PRIMARY KEY (Id_Image),";
                        SQL = SQL + "KEY (Id_Item)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTGroups table
                        SQL = "CREATE TABLE if not exists TTGroups (";
                        SQL = SQL + "Id_Group integer not null unique,";
                        SQL = SQL + "GroupName varchar(100),";
                        SQL = SQL + "GroupName_Upper varchar(100),";
                        SQL = SQL + "GroupDescription varchar(250),";
                        SQL = SQL + "PRIMARY KEY (Id_Group)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTGroup_Item table
                        SQL = "CREATE TABLE if not exists TTGroup_Item (";
                        // The link table has no primary key or unique constraint. The database
                        // therefore accepts the same item–group pair twice, and only the two
                        // separate indexes speed up lookups from either side.
                        SQL = SQL + "Id_Item integer not null,";
                        SQL = SQL + "Id_Group integer not null,";
                        SQL = SQL + "KEY (Id_Item),";
                        SQL = SQL + "KEY (Id_Group)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTStorage table
                        SQL = "CREATE TABLE if not exists TTStorage (";
                        SQL = SQL + "Id_Storage integer not null unique,";
                        // ParentId is not null and has no default, so every storage row must give
                        // a value for it.
                        SQL = SQL + "ParentId integer not null,";
                        SQL = SQL + "Storage varchar(100),";
                        SQL = SQL + "StorageType varchar(10),";
                        SQL = SQL + "PRIMARY KEY (Id_Storage)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTSites table
                        SQL = "CREATE TABLE if not exists TTSites (";
                        // Id_Site is not marked unique here, but the PRIMARY KEY below enforces
                        // uniqueness on MySQL. The Firebird TTSites_V2 declares no key, so it
                        // accepts duplicate ids.
                        SQL = SQL + "Id_Site integer not null,";
                        SQL = SQL + "SName varchar(150),";
                        SQL = SQL + "SName_Upper varchar(150),";
                        SQL = SQL + "STown varchar(150),";
                        SQL = SQL + "SDepartment varchar(150),";
                        SQL = SQL + "SCountry varchar(150),";
                        SQL = SQL + "SNearby varchar(250),";
                        SQL = SQL + "SType varchar(100),";
                        SQL = SQL + "SDescription varchar(2000),";
                        SQL = SQL + "SComments varchar(2000),";
                        SQL = SQL + "SRoute varchar(2000),";
                        SQL = SQL + "SPrivate char(1),";
                        SQL = SQL + "SPublic char(1),";
                        SQL = SQL + "SFossils char(1),";
                        SQL = SQL + "SMinerals char(1),";
                        SQL = SQL + "SArtefacts char(1),";
                        SQL = SQL + "SReserve char(1),";
                        SQL = SQL + "SContacts varchar(2000),";
                        SQL = SQL + "SGPS varchar(250),";
                        SQL = SQL + "SGPSPolygone varchar(2000),";
                        SQL = SQL + "SOtherGPS varchar(250),";
                        SQL = SQL + "SVisited char(1),";
                        SQL = SQL + "PRIMARY KEY (Id_Site)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // SITES_V2
                        //   SDescription from 1000 to 2000
                        SQL = "ALTER TABLE TTSites modify SDescription varchar(2000)";
                        // These three MODIFY statements restate widths that the CREATE above
                        // already uses. On a fresh table they change nothing; on a table whose
                        // columns are narrower they widen them.
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        //   SComments from 1000 to 2000
                        SQL = "ALTER TABLE TTSites modify SComments varchar(2000)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        //   SRoute from 1000 to 2000
                        SQL = "ALTER TABLE TTSites modify SRoute varchar(2000)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // add SFossils SMinerals SArtefacts SVisited
                        SQL = "ALTER TABLE TTSites add SFossils char(1)";
                        // The CREATE above already contains these four columns. On a table made by
                        // that CREATE the ADDs fail as duplicates and are ignored, so they only
                        // add columns to a TTSites that lacks them.
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        SQL = "ALTER TABLE TTSites add SMinerals char(1)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        SQL = "ALTER TABLE TTSites add SArtefacts char(1)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        SQL = "ALTER TABLE TTSites add SVisited char(1)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // This fills the flag for rows that have none. '1' stays '1'; '0', any
                        // other value and NULL all become '0'. The separate "is null" test is
                        // needed because a comparison with NULL is never true.
                        SQL = "UPDATE TTSites SET SVisited = '0' WHERE (SVisited != '1') or (SVisited is null)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        //  add SGPSPolygone
                        SQL = "ALTER TABLE TTSites add SGPSPolygone varchar(1000)";
                        // Like the ADDs above, this only takes effect where the column is missing.
                        // In that case the column gets the width given in this statement, not the
                        // width from the CREATE.
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTBibliography table
                        SQL = "CREATE TABLE if not exists TTBibliography (";
                        // Ids are caller-supplied here too. BKeywords, BInfo and BAbstract are
                        // varchar columns, so they are held in the row and capped at the widths
                        // shown.
                        SQL = SQL + "Id_Bibliography integer not null unique,";
                        SQL = SQL + "BAuthor varchar(500),";
                        SQL = SQL + "BTitle varchar(500),";
                        SQL = SQL + "BPublicationType varchar(50),";
                        SQL = SQL + "BKeywords varchar(2000),";
                        SQL = SQL + "BInfo varchar(4000),";
                        SQL = SQL + "BAbstract varchar(4000),";
                        SQL = SQL + "BPublisher varchar(150),";
                        SQL = SQL + "BISBN varchar(50),";
                        SQL = SQL + "BUrl varchar(250),";
                        SQL = SQL + "PRIMARY KEY (Id_Bibliography)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // create TTBiblio_Item table
                        SQL = "CREATE TABLE if not exists TTBiblio_Item (";
                        // This links items to bibliography entries. Biblio_Info carries extra text
                        // per link. As with TTGroup_Item there is no key, so duplicate pairs are
                        // allowed.
                        SQL = SQL + "Id_Item integer not null,";
                        SQL = SQL + "Id_Bibliography integer not null,";
                        SQL = SQL + "Biblio_Info varchar(250),";
                        SQL = SQL + "KEY (Id_Item),";
                        SQL = SQL + "KEY (Id_Bibliography)";
                        SQL = SQL + ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // add column TRKB_V2
                        SQL = "ALTER TABLE TTBiblio_Item add Id_Type varchar(10)";
                        // The CREATE above does not include Id_Type, so a fresh table needs this
                        // ADD too. The UPDATE below relies on it having run first.
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // Rows already marked 'Site' keep that marking. Any other value becomes
                        // 'Item', NULL too: "Id_Type != 'Site'" is not true for NULL, so rows
                        // from before the column need the "is null" test.
                        SQL = "UPDATE TTBiblio_Item SET Id_Type = 'Item' WHERE (Id_Type != 'Site') or (Id_Type is null)";
                        command = new MySqlCommand(SQL, mySQLConnection);
                        try { command.ExecuteNonQuery(); } catch { }

                        // detach the mySQL database
                        closeDB();
                    }
            }
            else
            {
                // The Firebird branch works on a local file through the embedded engine, with no
                // separate server.
                FbConnectionStringBuilder csb;
                csb = new FbConnectionStringBuilder();
                // Pub.FireBirdLocation is used both as the database path in the connection string
                // and for the file-existence check below, so both refer to the same file.
                csb.Database = Pub.FireBirdLocation;
                // Embedded mode loads the Firebird engine into this process and opens the file
                // directly.
                csb.ServerType = FbServerType.Embedded;
                // Only a user name is set. No password is given in the connection string.
                csb.UserID = "SYSDBA";
                // With pooling off, closing the connection at the end releases the database file
                // instead of keeping it open in a pool.
                csb.Pooling = false;
                csb.Charset = "UTF8";

                // The file check must come before the open: opening a connection to a missing file
                // fails, so the database is created here first.
                FileInfo databaseFile = new System.IO.FileInfo(Pub.FireBirdLocation);
                if (databaseFile.Exists == false)
                {
                    // If the database does not exists - create it. The client takes the connection
                    // charset as the file's default one; UTF8 there puts the wide varchar columns
                    // past Firebird's 64 KB row, so the file gets none and the connection UTF8.
                    csb.Charset = "NONE";
                    // CreateDatabase is called outside the try below. An FbException here, such as
                    // one for a bad path, is not caught by that handler.
                    FbConnection.CreateDatabase(csb.ToString());
                    csb.Charset = "UTF8";
                }

                // Only FbException is caught. An exception of any other type from the code inside,
                // other than those swallowed by the inner empty catches, leaves this method.
                try
                {
                    // create TTItems table
                    FirebirdConnection = new FbConnection(csb.ToString());
                    // Every statement below runs on this one connection. The connection stays open
                    // until the Close and Dispose at the end of the try.
                    FirebirdConnection.Open();
                    FbCommand command_FireBird;
                    string SQL;

                    // Firebird's CREATE TABLE has no IF NOT EXISTS here. On an existing database
                    // the statement fails and the empty catch hides it, so all later steps run
                    // either way.
                    SQL = "CREATE TABLE TTItems (";
                    SQL = SQL + "Id_Item integer not null unique,";
                    SQL = SQL + "INumber varchar(50),";
                    SQL = SQL + "INumber_Upper varchar(50),";
                    // IOldNumber is 150 wide here but 50 on MySQL.
                    SQL = SQL + "IOldNumber varchar(150),";
                    SQL = SQL + "IType char(1),";
                    SQL = SQL + "IName varchar(100),";
                    SQL = SQL + "Id_Site integer not null,";
                    SQL = SQL + "Id_Storage integer not null,";
                    // These columns are timestamps here, where the MySQL table uses varchar(50).
                    SQL = SQL + "ICreatedDate timestamp,";
                    SQL = SQL + "IModifDate timestamp,";
                    SQL = SQL + "IEnterer varchar(50),";
                    SQL = SQL + "IDescription varchar(10000),";
                    SQL = SQL + "IDimensions varchar(150),";
                    SQL = SQL + "IWeight varchar(50),";
                    SQL = SQL + "ISite varchar(5000),";
                    SQL = SQL + "IFound char(1),";
                    SQL = SQL + "IBought char(1),";
                    SQL = SQL + "ITraded char(1),";
                    SQL = SQL + "IGift char(1),";
                    SQL = SQL + "IForSale char(1),";
                    SQL = SQL + "IForTrade char(1),";
                    SQL = SQL + "IPrice varchar(50),";
                    SQL = SQL + "IAcquisitionDate varchar(20),";
                    SQL = SQL + "ISalePrice varchar(50),";
                    SQL = SQL + "IComments varchar(10000),";
                    SQL = SQL + "INbrOfItems varchar(15),";
                    SQL = SQL + "IRating integer not null,";
                    SQL = SQL + "IProtections varchar(50),";
                    SQL = SQL + "IGPS varchar(150),";
                    SQL = SQL + "IOtherCoordinates varchar(150),";
                    SQL = SQL + "IReferences varchar(5000),";
                    // Unquoted Firebird identifiers are case-insensitive, so IreferencesRTF names
                    // the same column as IReferencesRTF. On a table made by this CREATE, the ADD
                    // of IReferencesRTF further down fails as a duplicate and is ignored.
                    SQL = SQL + "IreferencesRTF varchar(20000)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // update field size
                    command_FireBird = new FbCommand("UPDATE TTItems SET IDescription = SUBSTRING(IDescription FROM 1 FOR 10000) WHERE OCTET_LENGTH(IDescription) > 10000;", FirebirdConnection);
                    // The UPDATE shortens descriptions longer than 10000 bytes (OCTET_LENGTH
                    // counts bytes) to their first 10000 characters. For example, a 12000-byte
                    // value keeps its first 10000. It runs before the ALTER that sets the declared
                    // type to varchar(10000).
                    try { command_FireBird.ExecuteNonQuery(); } catch { }
                    command_FireBird = new FbCommand("ALTER TABLE TTItems ALTER IDescription TYPE varchar(10000);", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // The same shortening and retyping is applied to ISite at 5000. ISITE and
                    // ISite name the same column, since unquoted names are not case-sensitive.
                    command_FireBird = new FbCommand("UPDATE TTItems SET ISITE = SUBSTRING(ISite FROM 1 FOR 5000) WHERE OCTET_LENGTH(ISite) > 5000;", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }
                    command_FireBird = new FbCommand("ALTER TABLE TTItems ALTER ISite TYPE varchar(5000);", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // The same pair of steps for IComments, with a limit of 10000.
                    command_FireBird = new FbCommand("UPDATE TTItems SET IComments = SUBSTRING(IComments FROM 1 FOR 10000) WHERE OCTET_LENGTH(IComments) > 10000;", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }
                    command_FireBird = new FbCommand("ALTER TABLE TTItems ALTER IComments TYPE varchar(10000);", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // add REFERENCES & REFERENCESRTF Field - release V2.9.4
                    command_FireBird = new FbCommand("ALTER TABLE TTItems add IReferences varchar(5000);", FirebirdConnection);
                    // Both ADDs only have an effect on a TTItems that lacks these columns. On a
                    // table created above, each one fails as a duplicate and is skipped.
                    try { command_FireBird.ExecuteNonQuery(); } catch { }
                    command_FireBird = new FbCommand("ALTER TABLE TTItems add IReferencesRTF varchar(20000);", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTRock table
                    SQL = "CREATE TABLE TTRock (";
                    SQL = SQL + "Id_Rock integer not null unique,";
                    SQL = SQL + "RGroup varchar(100),";
                    SQL = SQL + "RProperties varchar(1000),";
                    SQL = SQL + "RPropertiesRTF varchar(4000)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }
                    // These ALTER ... TYPE statements give the widths that the CREATE above uses.
                    // On a fresh table they leave the columns as they are.
                    command_FireBird = new FbCommand("ALTER TABLE TTRock ALTER RProperties TYPE varchar(1000)", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }
                    command_FireBird = new FbCommand("ALTER TABLE TTRock ALTER RPropertiesRTF TYPE varchar(4000)", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTFossil table
                    SQL = "CREATE TABLE TTFossil (";
                    SQL = SQL + "Id_Fossil integer not null unique,";
                    SQL = SQL + "FGeology varchar(1000),";
                    SQL = SQL + "FEra varchar(100),";
                    SQL = SQL + "FPeriod varchar(100),";
                    SQL = SQL + "FEpoch varchar(100),";
                    SQL = SQL + "FAge varchar(100),";
                    SQL = SQL + "FMap varchar(50),";
                    SQL = SQL + "FKingdom varchar(100),";
                    SQL = SQL + "FPhylum varchar(100),";
                    SQL = SQL + "FSubPhylum varchar(100),";
                    SQL = SQL + "FClass varchar(100),";
                    SQL = SQL + "FSubClass varchar(100),";
                    SQL = SQL + "FSuperOrder varchar(100),";
                    SQL = SQL + "FOrder varchar(100),";
                    SQL = SQL + "FInfraOrder varchar(100),";
                    SQL = SQL + "FSubOrder varchar(100),";
                    SQL = SQL + "FSuperFamily varchar(100),";
                    SQL = SQL + "FFamily varchar(100),";
                    SQL = SQL + "FGenus varchar(100),";
                    SQL = SQL + "FSubGenus varchar(100),";
                    SQL = SQL + "FSpecies varchar(100)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    // Like the other CREATE statements in this branch, this one simply fails,
                    // silently, when TTFossil already exists.
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTMineral table
                    SQL = "CREATE TABLE TTMineral (";
                    SQL = SQL + "Id_Mineral integer not null unique,";
                    SQL = SQL + "MName varchar(100),";
                    SQL = SQL + "MFormula varchar(100),";
                    SQL = SQL + "MCrystal varchar(100),";
                    SQL = SQL + "MDana varchar(100),";
                    SQL = SQL + "MStrunz varchar(100),";
                    SQL = SQL + "MColor varchar(250),";
                    SQL = SQL + "MCleavage varchar(100),";
                    SQL = SQL + "MHardness varchar(100),";
                    SQL = SQL + "MLustre varchar(100),";
                    SQL = SQL + "MStreak varchar(100),";
                    SQL = SQL + "MFracture varchar(100),";
                    SQL = SQL + "MIMA_Status varchar(100),";
                    SQL = SQL + "MURL varchar(100),";
                    SQL = SQL + "MTransparency varchar(100),";
                    SQL = SQL + "MAccompMinerals varchar(500) ";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    // The column ADDs that follow are needed on fresh databases too, because this
                    // CREATE lacks MFluorescence, MCarat and MDensity.
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // add new columns if not exist Release 2.2.9
                    command_FireBird = new FbCommand("ALTER TABLE TTMineral add MFluorescence varchar(100)", FirebirdConnection);
                    // A duplicate-column error on a database that already has the column is
                    // swallowed, so the later ADDs still run.
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    command_FireBird = new FbCommand("ALTER TABLE TTMineral add MCarat varchar(100)", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    command_FireBird = new FbCommand("ALTER TABLE TTMineral add MDensity varchar(100)", FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // change value lenght Release 2.3.1
                    command_FireBird = new FbCommand("ALTER TABLE TTMineral ALTER MColor TYPE varchar(250)", FirebirdConnection);
                    // The width given here matches the CREATE above, so only a narrower existing
                    // MColor is actually changed.
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTArtefact table
                    SQL = "CREATE TABLE TTArtefact (";
                    SQL = SQL + "Id_Artefact integer not null unique,";
                    SQL = SQL + "AType varchar(120),";
                    SQL = SQL + "AMaterial varchar(120),";
                    SQL = SQL + "APeriod varchar(120),";
                    SQL = SQL + "ACulture varchar(120),";
                    SQL = SQL + "ADiscovery varchar(120),";
                    SQL = SQL + "ACoordinates varchar(120),";
                    SQL = SQL + "AManufactureMethod varchar(250),";
                    SQL = SQL + "ADecorationMethod varchar(250),";
                    SQL = SQL + "AInscription1 varchar(120),";
                    SQL = SQL + "AInscription2 varchar(120)";
                    SQL = SQL + ");";


                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    // An existing TTArtefact makes this fail silently.
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTImages table
                    SQL = "CREATE TABLE TTImages (";
                    SQL = SQL + "Id_Image integer not null unique,";
                    SQL = SQL + "Id_Item integer not null,";
                    SQL = SQL + "ImageOrder integer not null,";
                    // A blob declared without a sub_type is binary (sub_type 0) in Firebird, which
                    // suits raw image bytes.
                    SQL = SQL + "Image blob,";
                    SQL = SQL + "ImageExif varchar(4000),";
                    SQL = SQL + "ImageComment varchar(4000)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTGroups table
                    SQL = "CREATE TABLE TTGroups (";
                    SQL = SQL + "Id_Group integer not null unique,";
                    SQL = SQL + "GroupName varchar(100),";
                    SQL = SQL + "GroupName_Upper varchar(100),";
                    SQL = SQL + "GroupDescription varchar(250)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTGroup_Item table
                    SQL = "CREATE TABLE TTGroup_Item (";
                    SQL = SQL + "Id_Item integer not null,";
                    // Unlike the MySQL version, no index is declared on either column of this link
                    // table.
                    SQL = SQL + "Id_Group integer not null";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTStorage table
                    SQL = "CREATE TABLE TTStorage (";
                    // ParentId is not null with no default, as on MySQL.
                    SQL = SQL + "Id_Storage integer not null unique,";
                    SQL = SQL + "ParentId integer not null,";
                    SQL = SQL + "Storage varchar(100),";
                    SQL = SQL + "StorageType varchar(10)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTSITES_V2
                    SQL = "CREATE TABLE TTSites_V2 (";
                    // There is no unique or primary key on Id_Site in this table, so the database
                    // does not reject duplicate site ids.
                    SQL = SQL + "Id_Site integer not null,";
                    SQL = SQL + "SName varchar(150),";
                    SQL = SQL + "SName_Upper varchar(150),";
                    SQL = SQL + "STown varchar(150),";
                    SQL = SQL + "SDepartment varchar(150),";
                    SQL = SQL + "SCountry varchar(150),";
                    SQL = SQL + "SNearby varchar(250),";
                    SQL = SQL + "SType varchar(100),";
                    SQL = SQL + "SDescription varchar(2000),";
                    SQL = SQL + "SComments varchar(2000),";
                    SQL = SQL + "SRoute varchar(2000),";
                    SQL = SQL + "SPrivate char(1),";
                    SQL = SQL + "SPublic char(1),";
                    SQL = SQL + "SFossils char(1),";
                    SQL = SQL + "SMinerals char(1),";
                    SQL = SQL + "SArtefacts char(1),";
                    SQL = SQL + "SReserve char(1),";
                    SQL = SQL + "SContacts varchar(2000),";
                    SQL = SQL + "SGPS varchar(250),";
                    SQL = SQL + "SGPSPolygone varchar(2000),";
                    SQL = SQL + "SOtherGPS varchar(250),";
                    SQL = SQL + "SVisited char(1)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    // The copy from TTSites is inside the same try as the CREATE of TTSites_V2.
                    // When TTSites_V2 already exists, the CREATE throws and the whole copy is
                    // skipped, so it runs only on the run that creates the new table. On a fresh
                    // database the SELECT fails because TTSites is missing, and the catch leaves
                    // TTSites_V2 empty.
                    try
                    { 
                        command_FireBird.ExecuteNonQuery(); 

                        // MIGRATION TTSites to TTSites_V2
                        TTSite Site = new TTSite();

                        // The old table is read with SELECT *, and each column is then looked up
                        // by name. A column missing from the old table makes the indexer throw.
                        // That is caught per field only for the single-character flags.
                        SQL = "Select * from TTSites;";
                        FbCommand command_source = new FbCommand(SQL, FirebirdConnection);
                        // The reader stays open on the same connection while each row's insert
                        // runs inside the loop. It is closed before the DROP.
                        FbDataReader SourceReader = command_source.ExecuteReader();

                        // One TTSite instance is reused for every row. Each pass assigns every
                        // field it inserts before the insert runs.
                        while (SourceReader.Read())
                        {
                            // A NULL id gives an empty string, and that or any non-numeric text
                            // makes Convert.ToInt32 throw. The exception leaves the loop for the
                            // outer catch, which ends the copy there and skips the DROP.
                            Site.Id_Site = Convert.ToInt32(SourceReader["Id_Site"].ToString());
                            Site.SName = SourceReader["SName"].ToString();
                            Site.SName_Upper = SourceReader["SName_Upper"].ToString();
                            Site.STown = SourceReader["STown"].ToString();
                            Site.SDepartment = SourceReader["SDepartment"].ToString();
                            Site.SCountry = SourceReader["SCountry"].ToString();
                            Site.SNearby = SourceReader["SNearby"].ToString();
                            Site.SType = SourceReader["SType"].ToString();

                            // Long text is cut to the 2000-character width of the new column. For
                            // example, a 2500-character description keeps its first 2000
                            // characters, and one of exactly 2000 passes through unchanged. A NULL
                            // reads as an empty string, so it is stored as "" rather than NULL.
                            if (SourceReader["SDescription"].ToString().Length >= 2000) { Site.SDescription = SourceReader["SDescription"].ToString().Substring(0, 2000); }
                            else { Site.SDescription = SourceReader["SDescription"].ToString(); }

                            if (SourceReader["SComments"].ToString().Length >= 2000) { Site.SComments = SourceReader["SComments"].ToString().Substring(0, 2000); } 
                            else { Site.SComments = SourceReader["SComments"].ToString(); }

                            if (SourceReader["SRoute"].ToString().Length >= 2000) { Site.SRoute = SourceReader["SRoute"].ToString().Substring(0, 2000); }
                            else { Site.SRoute = SourceReader["SRoute"].ToString(); }

                            // Convert.ToChar on a string accepts exactly one character. "1" gives
                            // '1', while an empty string (from NULL) or a longer string throws,
                            // and the flag falls back to '0'. The same fallback covers a column
                            // missing from the old table.
                            try { Site.SPrivate = Convert.ToChar(SourceReader["SPrivate"].ToString()); }
                            catch { Site.SPrivate = Convert.ToChar("0"); }

                            try { Site.SPublic = Convert.ToChar(SourceReader["SPublic"].ToString()); }
                            catch { Site.SPublic = Convert.ToChar("0"); }

                            try { Site.SFossils = Convert.ToChar(SourceReader["SFossils"].ToString()); }
                            catch { Site.SFossils = Convert.ToChar("0"); }

                            try { Site.SMinerals = Convert.ToChar(SourceReader["SMinerals"].ToString()); }
                            catch { Site.SMinerals = Convert.ToChar("0"); }

                            try { Site.SArtefacts = Convert.ToChar(SourceReader["SArtefacts"].ToString()); }
                            catch { Site.SArtefacts = Convert.ToChar("0"); }

                            try { Site.SReserve = Convert.ToChar(SourceReader["SReserve"].ToString()); }
                            catch { Site.SReserve = Convert.ToChar("0"); }

                            // Contacts are cut to 2000 characters in the same way as the
                            // description.
                            if (SourceReader["SContacts"].ToString().Length >= 2000) { Site.SContacts = SourceReader["SContacts"].ToString().Substring(0, 2000); }
                            else { Site.SContacts = SourceReader["SContacts"].ToString(); }

                            // SGPS and SOtherGPS are copied without shortening. A value longer
                            // than the 250-character column makes that row's insert fail, and the
                            // row is skipped.
                            Site.SGPS = SourceReader["SGPS"].ToString();
                            // The old table's polygon value is not copied; every migrated site
                            // starts with an empty polygon.
                            Site.SGPSPolygone = "";
                            Site.SOtherGPS = SourceReader["SOtherGPS"].ToString();

                            try { Site.SVisited = Convert.ToChar(SourceReader["SVisited"].ToString()); }
                            catch { Site.SVisited = Convert.ToChar("0"); }

                            // Data update
                            FbCommand command_site = new FbCommand("", FirebirdConnection);
                            // A new command is built for each row inside the loop, so the
                            // parameters from one row never carry over into the next.
                            SQL = "insert into TTSites_V2 (Id_Site,SName,SName_Upper,STown,SDepartment,SCountry,SNearby,SType,SDescription,";
                            SQL = SQL + "SComments,SRoute,SPrivate,SPublic,SFossils,SMinerals,SArtefacts,SReserve,";
                            SQL = SQL + "SContacts,SGPS,SGPSPolygone,SOtherGPS,SVisited";
                            SQL = SQL + ")";
                            SQL = SQL + " values(@Id_Site,";
                            SQL = SQL + "@SName,";
                            SQL = SQL + "@SName_Upper,";
                            SQL = SQL + "@STown,";
                            SQL = SQL + "@SDepartment,";
                            SQL = SQL + "@SCountry,";
                            SQL = SQL + "@SNearby,";
                            SQL = SQL + "@SType,";
                            SQL = SQL + "@SDescription,";
                            SQL = SQL + "@SComments,";
                            SQL = SQL + "@SRoute,";
                            SQL = SQL + "@SPrivate,";
                            SQL = SQL + "@SPublic,";
                            SQL = SQL + "@SFossils,";
                            SQL = SQL + "@SMinerals,";
                            SQL = SQL + "@SArtefacts,";
                            SQL = SQL + "@SReserve,";
                            SQL = SQL + "@SContacts,";
                            SQL = SQL + "@SGPS,";
                            SQL = SQL + "@SGPSPolygone,";
                            SQL = SQL + "@SOtherGPS,";
                            SQL = SQL + "@SVisited";
                            SQL = SQL + ")";

                            command_site.CommandText = SQL;
                            command_site.Parameters.AddWithValue("@Id_Site", Site.Id_Site);
                            command_site.Parameters.AddWithValue("@SName", Site.SName);
                            // SName_Upper is recomputed from SName, not copied from the old table.
                            // String.ToUpper uses the current culture, so "Étang" becomes "ÉTANG".
                            command_site.Parameters.AddWithValue("@SName_Upper", Site.SName.ToUpper());
                            command_site.Parameters.AddWithValue("@STown", Site.STown);
                            command_site.Parameters.AddWithValue("@SDepartment", Site.SDepartment);
                            command_site.Parameters.AddWithValue("@SCountry", Site.SCountry);
                            command_site.Parameters.AddWithValue("@SNearby", Site.SNearby);
                            command_site.Parameters.AddWithValue("@SType", Site.SType);
                            command_site.Parameters.AddWithValue("@SDescription", Site.SDescription);
                            command_site.Parameters.AddWithValue("@SComments", Site.SComments);
                            command_site.Parameters.AddWithValue("@SRoute", Site.SRoute);
                            // The flags are passed as char values, which fill the char(1) columns.
                            command_site.Parameters.AddWithValue("@SPrivate", Site.SPrivate);
                            command_site.Parameters.AddWithValue("@SPublic", Site.SPublic);
                            command_site.Parameters.AddWithValue("@SFossils", Site.SFossils);
                            command_site.Parameters.AddWithValue("@SMinerals", Site.SMinerals);
                            command_site.Parameters.AddWithValue("@SArtefacts", Site.SArtefacts);
                            command_site.Parameters.AddWithValue("@SReserve", Site.SReserve);
                            command_site.Parameters.AddWithValue("@SContacts", Site.SContacts);
                            command_site.Parameters.AddWithValue("@SGPS", Site.SGPS);
                            command_site.Parameters.AddWithValue("@SGPSPolygone", Site.SGPSPolygone);
                            command_site.Parameters.AddWithValue("@SOtherGPS", Site.SOtherGPS);
                            command_site.Parameters.AddWithValue("@SVisited", Site.SVisited);

                            // A failed insert drops only that row. The loop goes on with the next
                            // one.
                            try { command_site.ExecuteNonQuery(); } catch { }
                        }

                        // Closing the reader here means no cursor is still open on TTSites when it
                        // is dropped just below.
                        SourceReader.Close();

                        // The old table is dropped after the loop even if some rows failed to
                        // insert, so those rows are not kept anywhere.
                        command_FireBird = new FbCommand("DROP TABLE TTSites;", FirebirdConnection);
                        try { command_FireBird.ExecuteNonQuery(); } catch { }

                        // FIN MIGRATION
                    }
                    catch { }

                    // create TTBibliography table
                    SQL = "CREATE TABLE TTBibliography (";
                    // Unlike the site table, an existing TTBibliography is left untouched; only
                    // the failed CREATE is ignored.
                    SQL = SQL + "Id_Bibliography integer not null unique,";
                    SQL = SQL + "BAuthor varchar(500),";
                    SQL = SQL + "BTitle varchar(500),";
                    SQL = SQL + "BPublicationType varchar(50),";
                    SQL = SQL + "BKeywords varchar(2000),";
                    SQL = SQL + "BInfo varchar(4000),";
                    SQL = SQL + "BAbstract varchar(4000),";
                    SQL = SQL + "BPublisher varchar(150),";
                    SQL = SQL + "BISBN varchar(50),";
                    SQL = SQL + "BUrl varchar(250)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // create TTBiblio_Item table
                    SQL = "CREATE TABLE TTBiblio_Item (";
                    // The same link layout as on MySQL, without the two indexes.
                    SQL = SQL + "Id_Item integer not null,";
                    SQL = SQL + "Id_Bibliography integer not null,";
                    SQL = SQL + "Biblio_Info varchar(250)";
                    SQL = SQL + ");";

                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // add column TRKB_V2
                    SQL = "ALTER TABLE TTBiblio_Item add Id_Type varchar(10)";
                    // This must run before the UPDATE below. On a fresh table it is what adds
                    // Id_Type, because the CREATE above does not include it.
                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // Rows already marked 'Site' keep that marking. Any other value, NULL
                    // included, becomes 'Item'.
                    SQL = "UPDATE TTBiblio_Item SET Id_Type = 'Item' WHERE (Id_Type != 'Site') or (Id_Type is null)";
                    command_FireBird = new FbCommand(SQL, FirebirdConnection);
                    try { command_FireBird.ExecuteNonQuery(); } catch { }

                    // detach the FireBird database
                    FirebirdConnection.Close();
                    // Dispose follows Close so that, with pooling off, the embedded engine lets go
                    // of the database file.
                    FirebirdConnection.Dispose();

                }
                catch (FirebirdSql.Data.FirebirdClient.FbException ex)
                {
                    // The message shows the Firebird error text. The method then still returns
                    // true, and any statements that had already run stay applied.
                    MessageBox.Show(string.Format("Cannot create the FireBird database or table : {0}", ex.Message), "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Both branches end here with true, whatever happened to the individual statements.
            return true;
        }
 
           }
}
