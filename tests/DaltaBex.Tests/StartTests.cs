/*
 * Tests start the built program under mono as a separate process from a fresh copy, wait until its
 * log shows the main window has loaded, then close that window through X11 and check the exit code
 * and the log. NewCatalogue must run before RunProgram: it learns the default catalogue name from
 * a throwaway settings database and creates an empty Firebird file of that name in the copy. After
 * a run, ConfigFile finds the settings file the program wrote beside the "app" folder, and some
 * tests write to it with DB.WriteConfig before starting the program a second time. The static
 * DB.FirebirdConfigConnection and Pub.FireBirdConfigLocation are shared by all tests and are reset
 * around each use. The last test calls Pub.CheckKey in the test process instead, and a timer
 * closes the warning box it raises.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;

namespace DaltaBex.Tests
{
    /// <summary>
    /// The start runs the built program as its own process (its files are found beside the exe),
    /// from a copy in a new folder "app": its settings file is then the one file "app\..." in that
    /// folder's parent, and the catalogue and log.txt go to the working folder.
    /// </summary>
    public class StartTests
    {
        static string CopyProgram()
        {
            // A GUID gives each call its own folder, so tests never share files, and the root
            // holds nothing but "app" until the program writes its settings there.
            string root = Path.Combine(Path.GetTempPath(), "daltabex_start_" + Guid.NewGuid().ToString("N"));
            string app = Path.Combine(root, "app");
            Directory.CreateDirectory(Path.Combine(app, "Languages"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The pattern "DaltaBex.exe*" takes the exe together with any file whose name starts
            // with it.
            foreach (string f in Directory.GetFiles(bin, "*.dll").Concat(Directory.GetFiles(bin, "DaltaBex.exe*")))
            {
                File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
            }
            // English.txt is the only language file copied; the Deutsch test depends on no other
            // file being present.
            File.Copy(Path.Combine(bin, "Languages", "English.txt"), Path.Combine(app, "Languages", "English.txt"));
            return app;
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, long[] xevent);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// The top-level windows of the test display (no window manager) whose title starts with
        /// "ZaltaLix"; with keep set, each of them not in keep gets the close box's WM_DELETE_WINDOW
        /// message.
        /// </summary>
        static List<IntPtr> MainWindows(ICollection<IntPtr> keep = null)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // With no window manager, the program's top-level windows are direct children of the
            // root window, so listing one level is enough.
            XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count);
            List<IntPtr> found = new List<IntPtr>();
            for (int i = 0; i < count; i++)
            {
                IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                // XFetchName returns nonzero only when the window has a name, so unnamed windows
                // are skipped before the title is read.
                if (XFetchName(display, window, out IntPtr name) != 0 && Marshal.PtrToStringAnsi(name).StartsWith("ZaltaLix"))
                {
                    found.Add(window);
                }
            }
            // When keep is null nothing is sent, so calling with no argument only lists the
            // windows.
            foreach (IntPtr window in found.Where(w => keep != null && !keep.Contains(w)))
            {
                // A ClientMessage event: its window, WM_PROTOCOLS, format 32 and the protocol.
                long[] xevent = new long[24];
                // The 24 longs match the size of the XEvent union with 64-bit longs; indices 4 to
                // 7 follow that layout for window, message type, format and the first data word.
                xevent[0] = 33;
                xevent[4] = (long)window;
                xevent[5] = (long)XInternAtom(display, "WM_PROTOCOLS", false);
                xevent[6] = 32;
                xevent[7] = (long)XInternAtom(display, "WM_DELETE_WINDOW", false);
                // An empty event mask sends the event to the client that created the window, which
                // is the program itself.
                XSendEvent(display, window, false, IntPtr.Zero, xevent);
            }
            XCloseDisplay(display);
            return found;
        }

        /// <summary>
        /// Runs the program until its main window has loaded (FormMain_Load logs its size), then
        /// closes that window as its close box does: the program must end by itself with code 0.
        /// Returns the log.
        /// </summary>
        static string RunProgram(string app)
        {
            // The windows already open are recorded so that only the window this run opens gets
            // closed.
            List<IntPtr> before = MainWindows();
            string log = Path.Combine(app, "log.txt");
            // The old log is removed so that the wait loop cannot match "main size" from an
            // earlier run.
            File.Delete(log);
            Process p = Process.Start(new ProcessStartInfo("mono", "DaltaBex.exe") { WorkingDirectory = app, UseShellExecute = false });
            // Polls for up to 120 × 500 ms = 60 s.
            for (int i = 0; i < 120 && !(File.Exists(log) && File.ReadAllText(log).Contains("main size")); i++)
            {
                Thread.Sleep(500);
            }
            // The program counts as running only if it has not exited one second after logging;
            // the assertions wait until the process is handled so a failure leaves nothing
            // running.
            bool running = !p.WaitForExit(1000);
            MainWindows(before);
            bool ended = p.WaitForExit(15000);
            // A program that does not end within 15 s is killed before the assertions fail.
            if (!ended)
            {
                p.Kill();
                p.WaitForExit();
            }
            Assert.True(running);
            Assert.True(ended);
            Assert.Equal(0, p.ExitCode);
            return File.ReadAllText(log);
        }

        static string ConfigFile(string app)
        {
            // Single throws when the parent folder holds no file or more than one, which also
            // checks that exactly one settings file was made.
            return Directory.GetFiles(Path.GetDirectoryName(app)).Single();
        }

        /// <summary>
        /// Makes the program's default catalogue file (the default of DB.ReadConfig, read from new
        /// settings) empty in the copy, so that the start asks nothing; returns its name.
        /// </summary>
        static string NewCatalogue(string app)
        {
            DB.FirebirdConfigConnection = null;
            Pub.FireBirdConfigLocation = Path.Combine(Path.GetTempPath(), "daltabex_config_" + Guid.NewGuid().ToString("N") + ".fdb");
            DB.OpenConfigDB(Pub.FireBirdConfigLocation);
            // The name the program reads from fresh settings is the one it will open, so an empty
            // database created under that name in the copy lets the start ask nothing.
            string name = DB.ReadConfig("FireBirdLocation", true);
            DB.FirebirdConfigConnection = null;
            FbConnection.CreateDatabase(TestDb.Unpooled(Path.Combine(app, name)));
            return name;
        }

        [Fact]
        public void TheProgramStartsOnANewDatabaseAndEndsWhenItsWindowIsClosed()
        {
            string app = CopyProgram();
            string catalogue = NewCatalogue(app);

            string log = RunProgram(app);

            Assert.Contains("Starting application...", log);
            Assert.Contains("Firebird SQL database : " + catalogue, log);
            Assert.Contains("Setting Language : English", log);
            // After a whole run the parent folder still holds only the one settings file.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(app)));
        }

        [Fact]
        public void SettingsComeBackAtTheNextStart()
        {
            string app = CopyProgram();
            NewCatalogue(app);
            RunProgram(app);
            // The settings are written into the file made by the first run; the second run must
            // leave them in place.
            DB.FirebirdConfigConnection = new FbConnection(TestDb.Unpooled(ConfigFile(app)));
            DB.WriteConfig("NameCollection", "Ammonites of the Jura");
            DB.WriteConfig("PaleonticaAddress", "https://example.org");
            DB.WriteConfig("PaleonticaApiPutFile", "/upload/", true);
            DB.FirebirdConfigConnection = null;

            RunProgram(app);

            Pub.FireBirdConfigLocation = ConfigFile(app);
            Assert.Equal("Ammonites of the Jura", DB.ReadConfig("NameCollection"));
            Assert.Equal("/upload/", DB.ReadConfig("PaleonticaApiPutFile", true));
            DB.FirebirdConfigConnection = null;
        }

        [Fact]
        public void TheMainWindowIsMadeWhenTheSavedLanguageHasNoFileAndOneLanguageFileIsThere()
        {
            string app = CopyProgram();
            NewCatalogue(app);
            RunProgram(app);
            DB.FirebirdConfigConnection = new FbConnection(TestDb.Unpooled(ConfigFile(app)));
            // The copy has no Deutsch file, only English.txt, so this saved language has no file
            // of its own.
            DB.WriteConfig("Language", "Deutsch", true);
            DB.FirebirdConfigConnection = null;

            Assert.Contains("Setting Language : Deutsch", RunProgram(app));
        }

        [Fact]
        public void AWrongKeyIsRefusedAndNotStored()
        {
            DB.FirebirdConfigConnection = null;
            Pub.FireBirdConfigLocation = Path.Combine(Path.GetTempPath(), "daltabex_config_" + Guid.NewGuid().ToString("N") + ".fdb");
            DB.OpenConfigDB(Pub.FireBirdConfigLocation);
            // Emptying the key first lets the final checks show that a refused key is neither kept
            // in memory nor stored.
            Pub.UnlockKey = "";
            // CheckKey blocks while its warning box is shown; this timer ticks on that box's
            // message loop every 300 ms and closes the box, recording that it appeared.
            System.Windows.Forms.Timer closeWarning = new System.Windows.Forms.Timer { Interval = 300 };
            bool warned = false;
            closeWarning.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    warned = true;
                    f.Close();
                }
            };
            closeWarning.Start();

            // A key in this shape that is not valid must be refused.
            Assert.False(Pub.CheckKey("ABCDE - 123456789 - 12 - 34"));

            closeWarning.Dispose();
            Assert.True(warned);
            Assert.Equal("", Pub.UnlockKey);
            Assert.Equal("", DB.ReadConfig("UnlockKey", true));
            DB.FirebirdConfigConnection = null;
        }
    }
}
