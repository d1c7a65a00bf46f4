// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), written from this
// program's calls to it and built over the WinForms ListView. This file holds TreeListView and
// DataTreeListView. The tree is drawn with indentation and a "+ " / "- " mark in the first
// column; a click on the mark (or the Right / Left / + / - keys) opens or closes a branch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// An ObjectListView showing a tree of models: Roots, with the children of each given by
    /// ChildrenGetter when CanExpandGetter allows. Objects are the models of the open branches.
    /// </summary>
    public class TreeListView : ObjectListView
    {
        private const string OpenMark = "- ";
        private const string ClosedMark = "+ ";
        private const string LeafMark = "   ";

        public delegate bool CanExpandGetterDelegate(object model);
        public delegate IEnumerable ChildrenGetterDelegate(object model);

        private List<object> roots = new List<object>();
        // Branches whose state differs from the default (closed, or open in ExpandedByDefault).
        private readonly HashSet<object> toggled = new HashSet<object>();

        public CanExpandGetterDelegate CanExpandGetter { get; set; }
        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        public IEnumerable Roots
        {
            get { return roots.AsReadOnly(); }
            set
            {
                roots = ToList(value);
                BuildList();
            }
        }

        /// <summary>The models of the open branches, in tree order, whether filtered out or not.</summary>
        public override IEnumerable Objects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (DisplayRow row in Flatten(false))
                {
                    list.Add(row.Model);
                }
                return ArrayList.ReadOnly(list);
            }
        }

        /// <summary>On a tree the models given are its roots.</summary>
        public override void SetObjects(IEnumerable collection)
        {
            if (collection == null)
            {
                toggled.Clear();
            }
            Roots = collection;
        }

        /// <summary>Opens every branch of the tree.</summary>
        public void ExpandAll()
        {
            toggled.Clear();
            if (!ExpandedByDefault)
            {
                HashSet<object> seen = new HashSet<object>();
                List<object> pending = new List<object>(roots);
                while (pending.Count > 0)
                {
                    object model = pending[pending.Count - 1];
                    pending.RemoveAt(pending.Count - 1);
                    if (!seen.Add(ModelKey(model)) || !CanExpand(model))
                    {
                        continue;
                    }
                    toggled.Add(ModelKey(model));
                    pending.AddRange(Children(model));
                }
            }
            BuildList();
        }

        /// <summary>True when branches are open until the user closes them.</summary>
        internal bool ExpandedByDefault { get; set; }

        internal override List<DisplayRow> GetDisplayRows()
        {
            return Flatten(true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ListViewItem item = GetItemAt(e.X, e.Y);
                OLVListItem row = item as OLVListItem;
                if (row != null && (row.Prefix.EndsWith(OpenMark) || row.Prefix.EndsWith(ClosedMark)))
                {
                    Rectangle label = item.GetBounds(ItemBoundsPortion.Label);
                    int markEnd = label.Left + TextRenderer.MeasureText(row.Prefix, Font).Width + 4;
                    if (e.X < markEnd)
                    {
                        object model = item.Tag;
                        // Done after the click is handled, so the ListView is not refilled
                        // in the middle of its own mouse handling.
                        if (IsHandleCreated)
                        {
                            BeginInvoke((MethodInvoker) delegate { Toggle(model); });
                        }
                        else
                        {
                            Toggle(model);
                        }
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            object model = SelectedObject;
            if (model != null && CanExpand(model))
            {
                bool open = IsExpanded(model);
                if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) && !open
                    || (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) && open)
                {
                    Toggle(model);
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        private void Toggle(object model)
        {
            object key = ModelKey(model);
            if (!toggled.Remove(key))
            {
                toggled.Add(key);
            }
            BuildList();
        }

        private bool IsExpanded(object model)
        {
            return toggled.Contains(ModelKey(model)) != ExpandedByDefault;
        }

        private bool CanExpand(object model)
        {
            return ChildrenGetter != null && (CanExpandGetter == null || CanExpandGetter(model));
        }

        private List<object> Children(object model)
        {
            return ChildrenGetter == null ? new List<object>() : ToList(ChildrenGetter(model));
        }

        /// <summary>
        /// The rows of the open branches in order. With the filter, a row stays when it or one of
        /// its shown descendants is accepted.
        /// </summary>
        private List<DisplayRow> Flatten(bool filtered)
        {
            List<DisplayRow> rows = new List<DisplayRow>();
            HashSet<object> path = new HashSet<object>();
            foreach (object root in roots)
            {
                AddBranch(root, 0, rows, path, filtered);
            }
            return rows;
        }

        private bool AddBranch(object model, int depth, List<DisplayRow> rows, HashSet<object> path, bool filtered)
        {
            int at = rows.Count;
            bool canExpand = CanExpand(model);
            bool open = canExpand && IsExpanded(model);
            bool anyChild = false;
            // The path guards against a model being its own ancestor.
            if (open && path.Add(ModelKey(model)))
            {
                foreach (object child in Children(model))
                {
                    anyChild |= AddBranch(child, depth + 1, rows, path, filtered);
                }
                path.Remove(ModelKey(model));
            }
            if (!anyChild && filtered && !Accepts(model))
            {
                return false;
            }
            string mark = !canExpand ? LeafMark : (open ? OpenMark : ClosedMark);
            rows.Insert(at, new DisplayRow(model, depth, mark));
            return true;
        }
    }

    /// <summary>
    /// A TreeListView built from the rows of a DataTable or DataView: the roots are the rows whose
    /// parent key equals the root value, the children of a row those whose parent key is its key
    /// (keys compared as strings). Models are DataRowViews; branches start open. The tree is
    /// rebuilt when rows are added, removed or change keys. With DataSource null it works as a
    /// plain TreeListView (Roots and getters).
    /// </summary>
    public class DataTreeListView : TreeListView
    {
        private DataBinding binding;
        private Dictionary<string, List<object>> childrenByKey = new Dictionary<string, List<object>>();
        // Key and parent key of each row as last read, to notice changes of the tree's shape.
        private Dictionary<object, string> linksByRow = new Dictionary<object, string>();

        public DataTreeListView()
        {
            ExpandedByDefault = true;
        }

        public string KeyAspectName { get; set; }
        public string ParentKeyAspectName { get; set; }

        /// <summary>Parent key of the roots; when null, RootKeyValueString is used.</summary>
        public object RootKeyValue { get; set; }
        public string RootKeyValueString { get; set; }
        public bool ShowKeyColumns { get; set; }

        /// <summary>A DataTable, a DataView or null (null clears the tree).</summary>
        public object DataSource
        {
            get { return binding == null ? null : binding.Source; }
            set
            {
                Unbind();
                if (value == null)
                {
                    ClearObjects();
                    return;
                }
                binding = new DataBinding(value, OnDataChanged);
                BuildTree();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unbind();
            }
            base.Dispose(disposing);
        }

        private void Unbind()
        {
            if (binding != null)
            {
                binding.Dispose();
                binding = null;
                CanExpandGetter = null;
                ChildrenGetter = null;
            }
        }

        private string KeyOf(object row, string aspect)
        {
            DataRowView rowView = row as DataRowView;
            if (rowView == null || string.IsNullOrEmpty(aspect) || !rowView.Row.Table.Columns.Contains(aspect))
            {
                return "";
            }
            try
            {
                object value = rowView[aspect];
                return value == null || value is DBNull ? "" : value.ToString();
            }
            catch (Exception)
            {
                // Deleted or detached rows have no values any more.
                return "";
            }
        }

        private void BuildTree()
        {
            string rootKey = RootKeyValue != null ? Convert.ToString(RootKeyValue) : (RootKeyValueString ?? "");
            List<object> newRoots = new List<object>();
            childrenByKey = new Dictionary<string, List<object>>();
            linksByRow = new Dictionary<object, string>();
            foreach (object row in binding.Rows())
            {
                string key = KeyOf(row, KeyAspectName);
                string parent = KeyOf(row, ParentKeyAspectName);
                linksByRow[ModelKey(row)] = key + "\n" + parent;
                if (parent == rootKey)
                {
                    newRoots.Add(row);
                }
                else
                {
                    List<object> children;
                    if (!childrenByKey.TryGetValue(parent, out children))
                    {
                        children = new List<object>();
                        childrenByKey[parent] = children;
                    }
                    children.Add(row);
                }
            }
            CanExpandGetter = row => childrenByKey.ContainsKey(KeyOf(row, KeyAspectName));
            ChildrenGetter = row =>
            {
                List<object> children;
                return childrenByKey.TryGetValue(KeyOf(row, KeyAspectName), out children) ? children : new List<object>();
            };
            Roots = newRoots;
        }

        private void OnDataChanged(object sender, ListChangedEventArgs e)
        {
            if (IsDisposed || binding == null)
            {
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && AdditionalFilter == null)
            {
                DataRowView row = binding.RowAt(e.NewIndex);
                string links;
                if (row != null && linksByRow.TryGetValue(ModelKey(row), out links)
                    && links == KeyOf(row, KeyAspectName) + "\n" + KeyOf(row, ParentKeyAspectName))
                {
                    RefreshItem(row);
                    return;
                }
            }
            BuildTree();
        }
    }
}
