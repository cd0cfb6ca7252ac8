// Stand-in for the client framework's searches and list adapters, which the host provides: each asks
// the server stand-in's list service for a business object's rows, filtered by the caller's own filter,
// and, with a dialog, returns the rows the user chose.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

namespace Ice.Lib.Searches
{
    public enum SearchMode { List }
    public enum DataSetMode { NoDataSet }
    public enum SelectMode { SingleSelect, MultiSelect }

    public class SearchOptions
    {
        public SearchOptions(SearchMode mode)
        {
        }

        public DataSetMode DataSetMode { get; set; }
        public SelectMode SelectMode { get; set; }
        public string PreLoadSearchFilter { get; set; }

        public static SearchOptions CreateRuntimeSearch(Hashtable whereClauses, DataSetMode mode)
        {
            return new SearchOptions(SearchMode.List) { DataSetMode = mode, PreLoadSearchFilter = (string)whereClauses["BaseList"] };
        }
    }
}

namespace Ice.Lib.Framework
{
    public static class ProcessCaller
    {
        /// <summary>Shows the business object's rows allowed by the options' filter; null when cancelled.</summary>
        public static object LaunchSearch(object sender, string adapterName, SearchOptions options)
        {
            bool done = false;
            return Ice.UI.FormFunctions.SearchFunctions.listLookup(sender, adapterName, ref done, true, options.PreLoadSearchFilter, options.SelectMode == SelectMode.MultiSelect);
        }
    }

    /// <summary>A list adapter: its list data set is filled from the server's list of one business object.</summary>
    public class EpiBaseAdapter
    {
        private readonly object sender;
        private readonly string adapterName;
        protected readonly DataSet ListData;

        public EpiBaseAdapter(object sender, string adapterName, DataSet listData)
        {
            this.sender = sender;
            this.adapterName = adapterName;
            ListData = listData;
        }

        public bool BOConnect()
        {
            ILaunch launch = sender as ILaunch;
            if (launch == null || launch.Session == null)
                throw new ApplicationException(EpiString.GetString("invalidSender"));
            return true;
        }

        public bool InvokeSearch(SearchOptions options)
        {
            DataTable rows = Ice.UI.FormFunctions.SearchFunctions.List(sender, adapterName, options.PreLoadSearchFilter);
            ListData.Clear();
            ListData.Merge(rows, false, MissingSchemaAction.Ignore);
            return true;
        }
    }
}

namespace Ice.UI.FormFunctions
{
    public static class SearchFunctions
    {
        /// <summary>
        /// The business object's rows allowed by the filter, as a DataSet; with showSearch, only the rows
        /// the user chose (null when cancelled). done is set when there is at least one row.
        /// </summary>
        public static object listLookup(object sender, string adapterName, ref bool done, bool showSearch, string whereClause, bool multiSelect)
        {
            DataTable rows = List(sender, adapterName, whereClause);
            if (showSearch) rows = Choose(rows, multiSelect);
            done = rows != null && rows.Rows.Count > 0;
            if (rows == null) return null;
            DataSet result = new DataSet();
            result.Tables.Add(rows);
            return result;
        }

        internal static DataTable List(object sender, string adapterName, string whereClause)
        {
            return new Erp.Proxy.ListImpl(((ILaunch)sender).Session).GetList(adapterName, whereClause);
        }

        private static DataTable Choose(DataTable rows, bool multiSelect)
        {
            using (Form dialog = new Form())
            {
                DataGridView grid = new DataGridView
                {
                    Dock = DockStyle.Fill, DataSource = rows, ReadOnly = true, AllowUserToAddRows = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = multiSelect,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
                };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                buttons.Controls.AddRange(new Control[] { ok, cancel });
                dialog.Controls.AddRange(new Control[] { grid, buttons });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.Text = "Search";
                dialog.ClientSize = new Size(560, 300);
                dialog.StartPosition = FormStartPosition.CenterScreen;
                if (dialog.ShowDialog() != DialogResult.OK) return null;
                DataTable chosen = rows.Clone();
                foreach (DataGridViewRow row in grid.SelectedRows) chosen.ImportRow(((DataRowView)row.DataBoundItem).Row);
                return chosen;
            }
        }
    }
}
