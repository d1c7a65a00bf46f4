// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), written from this
// program's calls to it and built over the WinForms ListView. This file holds DataListView and
// the binding to a DataTable / DataView that both data lists share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Watches a DataTable or DataView. The rows are the DataRowViews of the view; every change
    /// of the table is passed on to the list through the handler.
    /// </summary>
    internal sealed class DataBinding : IDisposable
    {
        private readonly ListChangedEventHandler handler;
        private readonly bool ownsView;

        public readonly object Source;
        public readonly DataView View;

        public DataBinding(object source, ListChangedEventHandler handler)
        {
            Source = source;
            if (source is DataView view)
            {
                View = view;
            }
            else if (source is DataTable table)
            {
                View = new DataView(table);
                ownsView = true;
            }
            else
            {
                throw new ArgumentException("DataSource must be a DataTable, a DataView or null.");
            }
            this.handler = handler;
            View.ListChanged += handler;
        }

        public List<object> Rows()
        {
            List<object> rows = new List<object>();
            foreach (DataRowView row in View)
            {
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>The row view at a view index, or null.</summary>
        public DataRowView RowAt(int index)
        {
            return index >= 0 && index < View.Count ? View[index] : null;
        }

        public void Dispose()
        {
            View.ListChanged -= handler;
            if (ownsView)
            {
                View.Dispose();
            }
        }
    }

    /// <summary>
    /// An ObjectListView that shows the rows of a DataTable or DataView as DataRowView models and
    /// follows rows added to, changed in or removed from it. SetObjects still works for plain
    /// models (with DataSource null).
    /// </summary>
    public class DataListView : ObjectListView
    {
        private DataBinding binding;

        /// <summary>A DataTable, a DataView or null (null clears the list).</summary>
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
                SetObjects(binding.Rows());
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
            }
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
                if (row != null)
                {
                    RefreshItem(row);
                    return;
                }
            }
            SetObjects(binding.Rows());
        }
    }
}
