using System;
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

        /// <summary>Answers the next modal dialog with the given action, once it shows.</summary>
        public static void OnDialog(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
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
            if (!Form.IsDisposed) Form.Close();
            File.Delete(DataFile);
        }
    }
}
