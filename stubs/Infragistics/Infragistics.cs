// Stand-in for the commercial grid and editor library (not served): only the types and members the
// designers set, laid on the WinForms controls Mono runs (UltraGrid on DataGridView, editors on
// TextBox, CheckBox, Button, Label, GroupBox and ComboBox).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum AutoCompleteMode { Default, None, Suggest, Append, SuggestAppend }
    public enum UIElementBorderStyle { Default, None, Solid, Rounded1 }

    public class Appearance
    {
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraLabel : Label
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum ViewStyle { MultiBand, SingleBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        private bool hidden;
        internal DataGridViewColumn Column;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader();
        }

        public string Key { get; private set; }
        public ColumnHeader Header { get; private set; }

        /// <summary>Hides the grid column bound to the column of this key.</summary>
        public bool Hidden
        {
            get { return hidden; }
            set
            {
                hidden = value;
                if (Column != null) Column.Visible = !value;
            }
        }
    }

    public class ColumnsCollection
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        internal DataGridView Grid;

        public void AddRange(object[] items)
        {
            foreach (UltraGridColumn c in items) columns.Add(c);
        }

        /// <summary>A column of this band, found case-insensitively, or taken from the bound table.</summary>
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn found = Find(key);
                if (found != null) return found;
                DataGridViewColumn bound = null;
                if (Grid != null)
                    foreach (DataGridViewColumn c in Grid.Columns)
                        if (string.Equals(c.Name, key, StringComparison.OrdinalIgnoreCase)) bound = c;
                if (bound == null) throw new ArgumentException("Key not found: " + key);
                found = new UltraGridColumn(bound.Name) { Column = bound };
                columns.Add(found);
                return found;
            }
        }

        internal UltraGridColumn Find(string key)
        {
            return columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class UltraGridOverride
    {
        public HeaderClickAction HeaderClickAction { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyleCell { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Columns = new ColumnsCollection();
            Override = new UltraGridOverride();
        }

        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public bool ColHeadersVisible { get; set; }
    }

    public class UltraGridLayout
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        private readonly DataGridView grid;

        public UltraGridLayout(DataGridView grid)
        {
            this.grid = grid;
            Override = new UltraGridOverride();
        }

        public List<UltraGridBand> BandsSerializer { get { return bands; } }

        /// <summary>The bands; the first one reflects the bound table even when the designer set none.</summary>
        public List<UltraGridBand> Bands
        {
            get
            {
                if (bands.Count == 0) bands.Add(new UltraGridBand("", -1));
                foreach (UltraGridBand b in bands) b.Columns.Grid = grid;
                return bands;
            }
        }

        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; private set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraGrid : DataGridView
    {
        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new SelectedItems(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        public SelectedItems Selected { get; private set; }

        /// <summary>Deletes the bound rows of the selected grid rows.</summary>
        public void DeleteSelectedRows(bool noPrompt)
        {
            // The argument is ignored and no confirmation is ever shown in this stub, unlike
            // Infragistics, where it decides whether the user is asked before the selected rows
            // are deleted.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in SelectedRows) rows.Add(r);
            foreach (DataGridViewRow r in rows) ((System.Data.DataRowView)r.DataBoundItem).Delete();
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            foreach (UltraGridBand b in DisplayLayout.Bands)
            {
                UltraGridColumn c = b.Columns.Find(e.Column.Name);
                if (c == null) continue;
                c.Column = e.Column;
                e.Column.Visible = !c.Hidden;
            }
        }

        public class SelectedItems
        {
            private readonly DataGridView grid;
            internal SelectedItems(DataGridView grid) { this.grid = grid; }
            public DataGridViewSelectedRowCollection Rows { get { return grid.SelectedRows; } }
        }
    }

    public class UltraCombo : ComboBox, ISupportInitialize
    {
        /// <summary>
        /// This stub is a plain drop-down list, unlike the Infragistics UltraCombo, which drops
        /// down a multi-column grid. Its layout is tied to no grid, so only columns added through
        /// AddRange can be found by key, and any other key throws.
        /// </summary>
        public UltraCombo()
        {
            DisplayLayout = new UltraGridLayout(null);
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
