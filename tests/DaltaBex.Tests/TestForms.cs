global using System;
global using System.Collections.Generic;
global using System.IO;
global using System.Linq;
global using System.Reflection;
global using System.Windows.Forms;
global using Xunit;
global using static DaltaBex.Tests.TestForms;

using System.Collections;
using System.Runtime.Serialization;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// The helpers that the tests of the windows share; every test file reaches them by their
    /// bare names through the global using above.
    /// </summary>
    public static class TestForms
    {
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A new empty catalogue (TestDb.Use), no window left open, the Pub lists and refresh keys
        /// of the item windows emptied (the last numbers too), and the English texts read.
        /// </summary>
        public static void Start(string engine)
        {
            TestDb.Use(engine);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            Pub.dict_refresh.Clear();
            Pub.olvFossils.Clear();
            Pub.olvMinerals.Clear();
            Pub.olvArtefacts.Clear();
            Pub.olvRocks.Clear();
            Pub.SelectedFossils.Clear();
            Pub.SelectedMinerals.Clear();
            Pub.SelectedArtefacts.Clear();
            Pub.SelectedRocks.Clear();
            Pub.SelectedPrintItems.Clear();
            Pub.Last_Fossil_Number = "";
            Pub.Last_Mineral_Number = "";
            Pub.Last_Artefact_Number = "";
            Pub.Last_Rock_Number = "";
            ReadEnglish();
        }

        /// <summary>
        /// The texts of the windows, as the program reads them; the configuration that
        /// Pub.ReadLanguageFile then writes has no file here.
        /// </summary>
        public static void ReadEnglish()
        {
            Pub.FireBirdConfigLocation = Path.Combine(Path.GetTempPath(), "daltabex_none_" + Guid.NewGuid().ToString("N") + ".fdb");
            Pub.LanguageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
            Pub.ReadLanguageFile("English");
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>A handler called as its control calls it (sender, EventArgs.Empty).</summary>
        public static void Click(object control, string handler)
        {
            Call(control, handler, control, EventArgs.Empty);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Drop(object target, string handler, IDataObject data)
        {
            Call(target, handler, target, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
        }

        /// <summary>A command of a window's menus (its menuItem_Click).</summary>
        public static void Menu(object window, string tag)
        {
            Call(window, "menuItem_Click", new ToolStripMenuItem { Tag = tag, Text = tag }, EventArgs.Empty);
        }

        /// <summary>The open window of that Tag, or null.</summary>
        public static Form Open(string tag)
        {
            return Application.OpenForms.Cast<Form>().SingleOrDefault(f => tag.Equals(f.Tag));
        }

        /// <summary>Runs action; a modal window it shows gets answer (the Tick runs in its loop).</summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        answer(box);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>The record window of that kind as FormMain opens it (Tag, id), activated.</summary>
        public static T Window<T>(long id) where T : Form, new()
        {
            T f = new T { Tag = typeof(T).Name, AccessibleDescription = id.ToString() };
            f.Show();
            Activate(f);
            return f;
        }

        /// <summary>Without a window manager no window is activated: its Activated handler is called.</summary>
        public static void Activate(Form f)
        {
            Click(f, f.Name + "_Activated");
        }

        /// <summary>
        /// A main window whose constructor is skipped (it would read the settings beside the test
        /// host), with the timer its handlers start; the tests bind the lists it needs.
        /// </summary>
        public static FormMain NewMain()
        {
            FormMain main = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
            GC.SuppressFinalize(main);
            typeof(FormMain).GetField("timer1", Any).SetValue(main, new Timer());
            return main;
        }

        /// <summary>The main window's list field, with the columns of aspects, showing objects.</summary>
        public static DataListView MainList(FormMain main, string field, IEnumerable objects, params string[] aspects)
        {
            DataListView list = new DataListView();
            foreach (string aspect in aspects)
            {
                list.Columns.Add(new OLVColumn { AspectName = aspect });
            }
            // Mono's ListView keeps a selection only once it has a window handle.
            _ = list.Handle;
            list.SetObjects(objects);
            typeof(FormMain).GetField(field, Any).SetValue(main, list);
            return list;
        }

        /// <summary>
        /// A main window with its list of one kind (MainList), and the groups tree, the sites tree
        /// and the bibliography list bound to the Pub tables as its constructor binds them.
        /// </summary>
        public static FormMain MainWithList(string field, IEnumerable objects, params string[] aspects)
        {
            FormMain main = NewMain();
            MainList(main, field, objects, aspects);
            main.olvGroups = new DataTreeListView { KeyAspectName = "Id_Group", ParentKeyAspectName = "ParentId", RootKeyValueString = "0", DataSource = Pub.DT_Groups };
            main.olvSites = new DataTreeListView { KeyAspectName = "Id_Site", ParentKeyAspectName = "ParentId", RootKeyValueString = "0", DataSource = Pub.DT_Sites };
            _ = main.olvSites.Handle;
            main.olvBibliography = new DataListView { DataSource = Pub.DT_Bibliography };
            _ = main.olvBibliography.Handle;
            return main;
        }

        /// <summary>A bibliography entry with the other fields empty, not yet stored.</summary>
        public static TTbibliography Entry(string author, string title)
        {
            return new TTbibliography { BAuthor = author, BTitle = title, BPublicationType = "", BKeywords = "", BInfo = "", BAbstract = "", BPublisher = "", BISBN = "", BUrl = "", BPageNumber = "" };
        }
    }
}
