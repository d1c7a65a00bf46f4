// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), written from this
// program's calls to it and built over the WinForms ListView. Only the members the program uses
// are present. This file holds ObjectListView itself, OLVColumn, the filter and renderer types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Returns the image of a row: a key into the list's SmallImageList (string), an index (int),
    /// or null / -1 for none.
    /// </summary>
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>Decides whether a model is shown.</summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    /// <summary>Marker for cell renderers. The stand-in draws plain text.</summary>
    public interface IRenderer
    {
    }

    /// <summary>A column whose cells show the AspectName member of each model.</summary>
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
            Groupable = true;
        }

        /// <summary>Public field or property of the model, or column of a DataRowView's row.</summary>
        public string AspectName { get; set; }

        public bool Groupable { get; set; }

        public IRenderer Renderer { get; set; }

        /// <summary>Used on the first column only (the ListView shows one image per row).</summary>
        public ImageGetterDelegate ImageGetter { get; set; }
    }

    /// <summary>Accepts a model when the text of any column contains any of the texts (case ignored).</summary>
    public class TextMatchFilter : IModelFilter
    {
        private readonly ObjectListView listView;
        private readonly string[] texts;

        private TextMatchFilter(ObjectListView olv, string[] texts)
        {
            listView = olv;
            this.texts = texts ?? new string[0];
        }

        public static TextMatchFilter Contains(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, texts);
        }

        public bool Filter(object modelObject)
        {
            bool anyText = false;
            foreach (string text in texts)
            {
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                anyText = true;
                foreach (ColumnHeader column in listView.Columns)
                {
                    if (listView.GetAspectText(modelObject, column).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        return true;
                    }
                }
            }
            return !anyText;
        }
    }

    /// <summary>Would highlight the filter's matches; the stand-in draws plain text.</summary>
    public class HighlightTextRenderer : IRenderer
    {
        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        public TextMatchFilter Filter { get; set; }
    }

    /// <summary>One row to show: its model, its depth in a tree and the tree mark ("+ ", "- ").</summary>
    internal class DisplayRow
    {
        public object Model;
        public int Depth;
        public string Mark;

        public DisplayRow(object model, int depth, string mark)
        {
            Model = model;
            Depth = depth;
            Mark = mark;
        }
    }

    /// <summary>A row of the list; Prefix is the text put before the first cell (tree indentation and mark).</summary>
    internal class OLVListItem : ListViewItem
    {
        public int Depth;
        public string Prefix = "";
    }

    /// <summary>
    /// A details ListView that shows model objects, one row each; the Tag of every
    /// ListViewItem is its model.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private static readonly Dictionary<string, MemberInfo> memberCache = new Dictionary<string, MemberInfo>();

        private ArrayList objects = new ArrayList();
        private IModelFilter additionalFilter;
        private readonly Dictionary<object, ListViewItem> itemsByKey = new Dictionary<object, ListViewItem>();
        private bool rebuilding;
        private bool selectionChangedWhileRebuilding;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            AllColumns = new List<OLVColumn>();
        }

        public List<OLVColumn> AllColumns { get; set; }

        public string EmptyListMsg { get; set; }
        public string GroupWithItemCountFormat { get; set; }
        public string GroupWithItemCountSingularFormat { get; set; }
        public string MenuLabelColumns { get; set; }
        public string MenuLabelGroupBy { get; set; }
        public string MenuLabelLockGroupingOn { get; set; }
        public string MenuLabelSelectColumns { get; set; }
        public string MenuLabelSortAscending { get; set; }
        public string MenuLabelSortDescending { get; set; }
        public string MenuLabelTurnOffGroups { get; set; }
        public string MenuLabelUnlockGroupingOn { get; set; }
        public string MenuLabelUnsort { get; set; }

        public Color AlternateRowBackColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedForeColor { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        public bool ShowFilterMenuOnRightClick { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseFilterIndicator { get; set; }
        public bool UseFiltering { get; set; }

        /// <summary>Only stored: the list always holds real items (no virtual mode).</summary>
        public new bool VirtualMode { get; set; }

        public IRenderer DefaultRenderer { get; set; }

        /// <summary>When set, only the models it accepts are shown; null shows all.</summary>
        public IModelFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set
            {
                additionalFilter = value;
                BuildList();
            }
        }

        /// <summary>All models given to the list, shown or filtered out.</summary>
        public virtual IEnumerable Objects
        {
            get { return ArrayList.ReadOnly(objects); }
        }

        /// <summary>The selected model when exactly one row is selected, else null.</summary>
        public object SelectedObject
        {
            get { return SelectedItems.Count == 1 ? SelectedItems[0].Tag : null; }
            set
            {
                if (value == null)
                {
                    SelectedItems.Clear();
                }
                else
                {
                    SelectObject(value);
                }
            }
        }

        public IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in SelectedItems)
                {
                    list.Add(item.Tag);
                }
                return list;
            }
        }

        public virtual void SetObjects(IEnumerable collection)
        {
            objects = collection == null ? new ArrayList() : new ArrayList(ToList(collection));
            BuildList();
        }

        public void ClearObjects()
        {
            SetObjects(null);
        }

        public OLVColumn GetColumn(int index)
        {
            return Columns[index] as OLVColumn;
        }

        /// <summary>Selects the row of the model (and only it).</summary>
        public void SelectObject(object modelObject)
        {
            ListViewItem item = ItemOf(modelObject);
            foreach (ListViewItem selected in SelectedItems)
            {
                if (selected != item)
                {
                    selected.Selected = false;
                }
            }
            if (item != null)
            {
                item.Selected = true;
                item.Focused = true;
            }
        }

        public void EnsureModelVisible(object modelObject)
        {
            ListViewItem item = ItemOf(modelObject);
            if (item != null)
            {
                item.EnsureVisible();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Text of a column's aspect for a model, "" when it has none.</summary>
        internal string GetAspectText(object model, ColumnHeader column)
        {
            OLVColumn olvColumn = column as OLVColumn;
            if (model == null || olvColumn == null || string.IsNullOrEmpty(olvColumn.AspectName))
            {
                return "";
            }
            string aspect = olvColumn.AspectName;
            try
            {
                object value = null;
                if (model is DataRowView rowView)
                {
                    if (rowView.Row.Table.Columns.Contains(aspect))
                    {
                        value = rowView[aspect];
                    }
                }
                else
                {
                    MemberInfo member = FindMember(model.GetType(), aspect);
                    if (member is PropertyInfo property)
                    {
                        value = property.GetValue(model, null);
                    }
                    else if (member is FieldInfo field)
                    {
                        value = field.GetValue(model);
                    }
                }
                return value == null || value is DBNull ? "" : value.ToString();
            }
            catch (Exception)
            {
                // Deleted or detached rows have no values any more.
                return "";
            }
        }

        /// <summary>Identity of a model: the DataRow for a DataRowView, else the model itself.</summary>
        internal static object ModelKey(object model)
        {
            return model is DataRowView rowView ? rowView.Row : model;
        }

        internal static List<object> ToList(IEnumerable collection)
        {
            List<object> list = new List<object>();
            if (collection != null)
            {
                foreach (object model in collection)
                {
                    list.Add(model);
                }
            }
            return list;
        }

        internal bool Accepts(object model)
        {
            return additionalFilter == null || additionalFilter.Filter(model);
        }

        /// <summary>The rows to show, in order, after filtering.</summary>
        internal virtual List<DisplayRow> GetDisplayRows()
        {
            List<DisplayRow> rows = new List<DisplayRow>();
            foreach (object model in objects)
            {
                if (Accepts(model))
                {
                    rows.Add(new DisplayRow(model, 0, ""));
                }
            }
            return rows;
        }

        internal ListViewItem ItemOf(object model)
        {
            ListViewItem item;
            if (model != null && itemsByKey.TryGetValue(ModelKey(model), out item))
            {
                return item;
            }
            return null;
        }

        /// <summary>Refills the ListView from the models, keeping the selection.</summary>
        internal void BuildList()
        {
            HashSet<object> selectedKeys = new HashSet<object>();
            foreach (ListViewItem item in SelectedItems)
            {
                selectedKeys.Add(ModelKey(item.Tag));
            }
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (DisplayRow row in GetDisplayRows())
            {
                items.Add(MakeItem(row));
            }

            rebuilding = true;
            selectionChangedWhileRebuilding = false;
            BeginUpdate();
            try
            {
                Items.Clear();
                itemsByKey.Clear();
                Items.AddRange(items.ToArray());
                int selectedCount = 0;
                foreach (ListViewItem item in items)
                {
                    itemsByKey[ModelKey(item.Tag)] = item;
                    if (selectedKeys.Contains(ModelKey(item.Tag)))
                    {
                        item.Selected = true;
                        selectedCount++;
                    }
                }
                if (selectedCount != selectedKeys.Count)
                {
                    selectionChangedWhileRebuilding = true;
                }
            }
            finally
            {
                EndUpdate();
                rebuilding = false;
            }
            if (selectionChangedWhileRebuilding)
            {
                selectionChangedWhileRebuilding = false;
                base.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>Sets the texts and image of the row of a model again.</summary>
        internal void RefreshItem(object model)
        {
            ListViewItem item = ItemOf(model);
            if (item == null)
            {
                return;
            }
            FillItem((OLVListItem) item, model, ((OLVListItem) item).Depth, ((OLVListItem) item).Prefix);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // While the list is refilled the selection events are held back; one is raised at
            // the end if the selection really changed.
            if (rebuilding)
            {
                return;
            }
            base.OnSelectedIndexChanged(e);
        }

        private ListViewItem MakeItem(DisplayRow row)
        {
            // The ListView indents rows (IndentCount) only when it has a SmallImageList; without
            // one the indentation is made of spaces.
            string prefix = row.Mark;
            if (SmallImageList == null)
            {
                for (int i = 0; i < row.Depth; i++)
                {
                    prefix = "    " + prefix;
                }
            }
            OLVListItem item = new OLVListItem();
            FillItem(item, row.Model, row.Depth, prefix);
            return item;
        }

        private void FillItem(OLVListItem item, object model, int depth, string prefix)
        {
            item.Tag = model;
            item.Depth = depth;
            item.Prefix = prefix;
            item.IndentCount = SmallImageList == null ? 0 : depth;
            int count = Math.Max(Columns.Count, 1);
            string[] texts = new string[count];
            for (int i = 0; i < count; i++)
            {
                texts[i] = i < Columns.Count ? GetAspectText(model, Columns[i]) : "";
            }
            texts[0] = prefix + texts[0];
            item.Text = texts[0];
            while (item.SubItems.Count > count)
            {
                item.SubItems.RemoveAt(item.SubItems.Count - 1);
            }
            for (int i = 1; i < count; i++)
            {
                if (i < item.SubItems.Count)
                {
                    item.SubItems[i].Text = texts[i];
                }
                else
                {
                    item.SubItems.Add(texts[i]);
                }
            }

            OLVColumn first = Columns.Count > 0 ? Columns[0] as OLVColumn : null;
            if (first != null && first.ImageGetter != null)
            {
                object image = first.ImageGetter(model);
                if (image is string key)
                {
                    item.ImageKey = key;
                }
                else if (image is int index && index >= 0)
                {
                    item.ImageIndex = index;
                }
                else
                {
                    item.ImageIndex = -1;
                }
            }
        }

        private static MemberInfo FindMember(Type type, string name)
        {
            string cacheKey = type.AssemblyQualifiedName + "|" + name;
            MemberInfo member;
            lock (memberCache)
            {
                if (!memberCache.TryGetValue(cacheKey, out member))
                {
                    PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                    if (property != null && property.GetIndexParameters().Length == 0)
                    {
                        member = property;
                    }
                    else
                    {
                        member = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
                    }
                    memberCache[cacheKey] = member;
                }
            }
            return member;
        }
    }
}
