using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Proc.CostWBPost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Erp.UIProc.CostWBPost.Tests
{
    /// <summary>The screen started as the host starts it, on a fresh copy of the data file.</summary>
    public sealed class Screen : IDisposable
    {
        public readonly Ice.Lib.App.Launch Launch;
        public readonly string DataFile = Path.GetTempFileName();

        public Screen()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CostData.xml"), DataFile, true);
            Launch = new Ice.Lib.App.Launch { Session = new Ice.Core.Session(DataFile) };
            Launch.Start();
            Application.DoEvents();
        }

        public Transaction Trans { get { return (Transaction)Launch.lTrans; } }
        public CostWBPostForm Form { get { return (CostWBPostForm)Launch.lForm; } }
        public DataRowView Param { get { return Trans.ReportParmsView.dataView[0]; } }
        public DataTable Table(string name) { return Launch.Session.Data.Tables[name]; }

        public T Find<T>(string name) where T : Control { return (T)Form.Controls.Find(name, true).Single(); }
        public void Tool(string text) { Form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick(); }
        public string[] Parts { get { return Trans.partGrid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["PartNum"].ToString()).ToArray(); } }
        public string[] Plants { get { return Trans.affectedPlants.Rows.Cast<DataRow>().Select(r => r["Plant"].ToString()).ToArray(); } }

        /// <summary>Brings the control's tab to the front, as a user does before using it.</summary>
        public static void ShowTab(Control control)
        {
            while (!(control is TabPage)) control = control.Parent;
            ((TabControl)control.Parent).SelectedTab = (TabPage)control;
        }

        /// <summary>Chooses the cost group in the group search dialog.</summary>
        public void ChooseGroup(string groupID)
        {
            Choose("GroupID", groupID);
            Form.btnGroupID.PerformClick();
        }

        /// <summary>Chooses the parts in the part search dialog.</summary>
        public void ChooseParts(params string[] parts)
        {
            Choose("PartNum", parts);
            ShowTab(Trans.partButton);
            Trans.partButton.PerformClick();
        }

        /// <summary>The texts of the message box the action shows, answered with its OK.</summary>
        public static string Message(Action action)
        {
            string text = null;
            OnDialog(dialog =>
            {
                text = string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text));
                ((Button)dialog.AcceptButton).PerformClick();
            });
            action();
            return text;
        }

        /// <summary>Answers the next modal dialog with the given action, once it shows.</summary>
        private static readonly List<Timer> Armed = new List<Timer>();

        public static void OnDialog(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            Armed.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Chooses the search dialog's rows whose column holds one of the values, then OK.</summary>
        public static void Choose(string column, params string[] values)
        {
            OnDialog(dialog =>
            {
                DataGridView grid = dialog.Controls.OfType<DataGridView>().Single();
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = values.Contains(((DataRowView)row.DataBoundItem)[column].ToString());
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        public void Dispose()
        {
            Armed.ForEach(t => t.Stop());
            Armed.Clear();
            if (!Form.IsDisposed) Form.Close();
            File.Delete(DataFile);
        }
    }
}
