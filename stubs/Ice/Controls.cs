// Stand-in for the client framework's controls, forms and panels, which the host provides. When a
// form of a transaction loads, each control with an EpiBinding ("View" or "View.Column") is bound to
// that view: it shows the current row's column and writes the user's change into it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ice.UI.FormFunctions;

namespace Ice.Lib.Framework
{
    internal interface IEpiControl
    {
        string EpiBinding { get; }
        void Bind(EpiTransaction trans, EpiDataView view, string column);
    }

    /// <summary>Joins one control to one column of a view's current row, both ways.</summary>
    internal class Bound
    {
        private readonly EpiDataView view;
        private readonly string column;
        private readonly Action<object> show;
        private bool showing;

        internal Bound(EpiDataView view, string column, Action<object> show)
        {
            this.view = view;
            this.column = column;
            this.show = show;
            view.bound.Add(this);
            view.dataView.Table.ColumnChanged += (s, e) =>
            {
                if (e.Column.ColumnName == column && view.CurrentRow != null && view.CurrentRow.Row == e.Row) Show();
            };
            Show();
        }

        internal bool ReadOnly { get { return EpiDataView.IsReadOnly(view.dataView.Table.Columns[column]); } }

        internal void Show()
        {
            DataRowView row = view.CurrentRow;
            showing = true;
            try { show(row == null ? null : row[column]); }
            finally { showing = false; }
        }

        internal void Write(object value)
        {
            DataRowView row = view.CurrentRow;
            value = value ?? DBNull.Value;
            if (showing || row == null || row[column].Equals(value)) return;
            row.Row[column] = value;
            view.Notify(null);
        }
    }

    public class EpiBasePanel : UserControl
    {
    }

    public class Win2WebArgs
    {
    }

    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction trans;

        public EpiBaseForm()
        {
        }

        public EpiBaseForm(EpiTransaction trans)
        {
            this.trans = trans;
        }

        public string EpiGuid { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (trans != null)
            {
                trans.BindControls(this);
                trans.NotifyAll();
            }
            OnFormLoaded();
        }

        protected virtual void OnFormLoaded()
        {
        }
    }

    public class EpiButton : Infragistics.Win.Misc.UltraButton
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
    }

    public class EpiLabel : Infragistics.Win.Misc.UltraLabel
    {
        public string EpiGuid { get; set; }
    }

    public class EpiGroupBox : Infragistics.Win.Misc.UltraGroupBox
    {
        public string EpiGuid { get; set; }
    }

    public class EpiTextBox : Infragistics.Win.UltraWinEditors.UltraTextEditor, IEpiControl
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }

        void IEpiControl.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            Bound bound = new Bound(view, column, v => Text = Convert.ToString(v));
            ReadOnly |= bound.ReadOnly;
            TextChanged += (s, e) => bound.Write(Text);
        }
    }

    public class EpiCheckBox : Infragistics.Win.UltraWinEditors.UltraCheckEditor, IEpiControl
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }

        void IEpiControl.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            Bound bound = new Bound(view, column, v => Checked = v is bool && (bool)v);
            AutoCheck = !bound.ReadOnly;
            CheckedChanged += (s, e) => bound.Write(Checked);
        }
    }

    public class EpiCombo : Infragistics.Win.UltraWinGrid.UltraCombo, IEpiControl
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string DescColumnName { get; set; }
        public object EpiAltSearchMethod { get; set; }
        public string[] EpiHiddenColumnsAppend { get; set; }
        public string CustomBoName { get; set; }
        public bool RetrieveOnActivate { get; set; }
        public string RowFilter { get; set; }
        public string SearchFilter { get; set; }
        public string SearchMethodName { get; set; }
        public Hashtable WhereClauses { get; set; }

        /// <summary>Fills the list before the combo is bound; combos that list server data override it.</summary>
        public virtual void LoadList(object sender)
        {
        }

        /// <summary>Lists every row the server's list service gives for the business object.</summary>
        public void ListFrom(object sender, string adapterName, string valueMember, string displayMember)
        {
            bool done = false;
            DataSet list = (DataSet)SearchFunctions.listLookup(sender, adapterName, ref done, false, "", false);
            DisplayMember = displayMember;
            ValueMember = valueMember;
            DataSource = list.Tables[0];
        }

        void IEpiControl.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            LoadList(trans);
            Bound bound = new Bound(view, column, v =>
            {
                if (v == null || v is DBNull || DataSource == null) SelectedIndex = -1;
                else SelectedValue = v;
            });
            Enabled = !bound.ReadOnly;
            SelectedIndexChanged += (s, e) => bound.Write(SelectedValue);
        }
    }

    public class EpiUltraGrid : Infragistics.Win.UltraWinGrid.UltraGrid, IEpiControl
    {
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] PreserveColSettings { get; set; }
        public bool InsertNewRowAfterLastRow { get; set; }

        void IEpiControl.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            DataSource = view.dataView;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            DataView data = DataSource as DataView;
            if (data != null && EpiDataView.IsReadOnly(data.Table.Columns[e.Column.DataPropertyName])) e.Column.ReadOnly = true;
        }
    }

    /// <summary>
    /// Offers the tokens of the bound row's Source columns ("~"-separated codes and descriptions).
    /// What the user picks is what SourceList and TargetList hold (code to description); each pick
    /// writes the picked codes and descriptions into the row's code and Description columns.
    /// </summary>
    public class EpiListPickerPanel : CheckedListBox, IEpiControl
    {
        private readonly Hashtable picked = new Hashtable();
        private readonly List<string> codes = new List<string>();
        private readonly List<string> descriptions = new List<string>();
        private EpiDataView view;
        private string codeColumn;
        private bool loading;

        public EpiListPickerPanel()
        {
            CheckOnClick = true;
        }

        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool PreserveSourceList { get; set; }
        public IDictionary SourceList { get { return picked; } }
        public IDictionary TargetList { get { return picked; } }
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }

        void IEpiControl.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            this.view = view;
            codeColumn = column;
            view.dataView.Table.ColumnChanged += (s, e) =>
            {
                if (e.Column.ColumnName.StartsWith("Source")) Reload(e.Row);
            };
            if (view.CurrentRow != null) Reload(view.CurrentRow.Row);
        }

        private void Reload(DataRow row)
        {
            loading = true;
            picked.Clear();
            codes.Clear();
            descriptions.Clear();
            Items.Clear();
            string[] c = row["Source" + codeColumn].ToString().Split('~');
            string[] d = row["SourceDescription"].ToString().Split('~');
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i].Length == 0) continue;
                codes.Add(c[i]);
                descriptions.Add(i < d.Length ? d[i] : "");
                Items.Add(c[i] + "  " + descriptions[descriptions.Count - 1]);
            }
            loading = false;
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (loading) return;
            if (e.NewValue == CheckState.Checked) picked[codes[e.Index]] = descriptions[e.Index];
            else picked.Remove(codes[e.Index]);
            List<string> pickedCodes = new List<string>();
            List<string> pickedDescriptions = new List<string>();
            for (int i = 0; i < codes.Count; i++)
            {
                if (!picked.ContainsKey(codes[i])) continue;
                pickedCodes.Add(codes[i]);
                pickedDescriptions.Add(descriptions[i]);
            }
            DataRow row = view.CurrentRow.Row;
            row.BeginEdit();
            row[codeColumn] = string.Join("~", pickedCodes);
            row["Description"] = string.Join("~", pickedDescriptions);
            row.EndEdit();
        }
    }
}
