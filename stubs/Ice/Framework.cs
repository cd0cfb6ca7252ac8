// Stand-in for the client framework the host provides: launch, transactions, data views, row rules,
// message boxes and the host's toolbar on the launched form.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ice.Lib.ExtendedProps;
using Ice.UI.FormFunctions;

namespace Ice.Lib.Framework
{
    public interface ILaunch
    {
        Ice.Core.Session Session { get; }
    }

    /// <summary>What the host starts: InitializeLaunch, then the transaction's load, then the form shows.</summary>
    public abstract class EpiBaseLaunch : ILaunch
    {
        public EpiTransaction lTrans;
        public Form lForm;

        public Ice.Core.Session Session { get; set; }

        protected abstract void InitializeLaunch();

        public void Start()
        {
            InitializeLaunch();
            lTrans.TransactionLoad();
            EpiProcedureTrans process = lTrans as EpiProcedureTrans;
            if (process != null) process.AddHostToolbar(lForm);
            lForm.FormClosed += (s, e) => lTrans.Dispose(true);
            lForm.Show();
        }
    }

    /// <summary>What a notify concerns; a notify refreshes the whole view here.</summary>
    public class EpiNotifyArgs
    {
        public EpiNotifyArgs(object sender, int row, object notifyType)
        {
        }
    }

    public class EpiDataView
    {
        public DataView dataView;
        public int Row;
        public int Column;
        internal readonly List<Bound> bound = new List<Bound>();
        private readonly List<RowRule> rules = new List<RowRule>();

        public string ViewName { get; internal set; }

        public DataRowView CurrentRow
        {
            get { return dataView != null && Row >= 0 && Row < dataView.Count ? dataView[Row] : null; }
        }

        public void AddRowRule(RowRule rule)
        {
            rules.Add(rule);
        }

        /// <summary>Refreshes the view's bound controls and applies its row rules to the current row.</summary>
        public void Notify(EpiNotifyArgs args)
        {
            foreach (Bound b in bound.ToArray()) b.Show();
            DataRowView row = CurrentRow;
            if (row == null) return;
            foreach (RowRule rule in rules) rule.Apply(row);
        }

        internal static bool IsReadOnly(DataColumn column)
        {
            object setting = column == null ? null : column.ExtendedProperties["ReadOnly"];
            return setting is bool ? (bool)setting : "True".Equals(setting);
        }
    }

    public class EpiTransaction : ILaunch
    {
        public enum NotifyType { Initialize }

        private readonly Dictionary<string, EpiDataView> views = new Dictionary<string, EpiDataView>();
        private readonly Stack<string> status = new Stack<string>();
        internal readonly List<Control> boundControls = new List<Control>();

        public EpiTransaction(object sender)
        {
            ILaunch launch = sender as ILaunch;
            Session = launch == null ? null : launch.Session;
        }

        public Ice.Core.Session Session { get; private set; }
        public string Name { get; set; }

        /// <summary>The view of the bound control the user last entered.</summary>
        public EpiDataView LastView { get; set; }

        public virtual void TransactionLoad()
        {
        }

        public void PreTransactionLoad(object sender)
        {
        }

        public void setTableKey(DataTable table, string column)
        {
            table.PrimaryKey = new DataColumn[] { table.Columns[column] };
        }

        public void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
        {
            view.dataView = new DataView(table);
            Add(name, view);
        }

        public void Add(string name, EpiDataView view)
        {
            view.ViewName = name;
            views[name] = view;
        }

        public void NotifyAll(NotifyType type = NotifyType.Initialize, EpiDataView view = null)
        {
            foreach (EpiDataView v in views.Values)
                if (view == null || v == view) v.Notify(new EpiNotifyArgs(this, v.Row, type));
        }

        public void TranBeginEdit()
        {
        }

        public void TranEndEdit(DataRowView row)
        {
            row.EndEdit();
        }

        public void PushStatusText(string text, bool wait)
        {
            status.Push(text);
        }

        public void PopStatus()
        {
            if (status.Count > 0) status.Pop();
        }

        protected virtual void OnButtonClick(string EpiBinding)
        {
        }

        public virtual void Dispose(bool disposing)
        {
        }

        /// <summary>Binds each control below root that has an EpiBinding to that view of this transaction.</summary>
        internal void BindControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                BindControls(c);
                EpiButton button = c as EpiButton;
                if (button != null && !string.IsNullOrEmpty(button.EpiBinding))
                {
                    button.Click += (s, e) => OnButtonClick(button.EpiBinding);
                    continue;
                }
                IEpiControl control = c as IEpiControl;
                if (control == null || string.IsNullOrEmpty(control.EpiBinding)) continue;
                string[] parts = control.EpiBinding.Split(new[] { '.' }, 2);
                EpiDataView view;
                if (!views.TryGetValue(parts[0], out view)) continue;
                control.Bind(this, view, parts.Length > 1 ? parts[1] : null);
                c.Enter += (s, e) => LastView = view;
                boundControls.Add(c);
                c.Disposed += (s, e) => boundControls.Remove(c);
            }
        }
    }

    public class EpiProcedureTrans : EpiTransaction
    {
        public EpiDataView ReportParmsView = new EpiDataView();

        public EpiProcedureTrans(object sender) : base(sender)
        {
            LastView = ReportParmsView;
        }

        public bool GetNewParameters()
        {
            return adapterGetNewParameters();
        }

        /// <summary>"Submit" hands the parameter row's agent, schedule and task to the agent; anything else runs now.</summary>
        public void RunDirect(string action)
        {
            if (action != "Submit")
            {
                adapterRunDirect();
                return;
            }
            DataRowView row = ReportParmsView.CurrentRow;
            adapterSubmitToAgent(row["AgentID"].ToString(), Convert.ToInt64(row["AgentSchedNum"]), Convert.ToInt32(row["AgentTaskNum"]));
        }

        protected virtual bool adapterGetNewParameters() { return true; }
        protected virtual string adapterGetTokenList(string tokenDataType) { return ""; }
        protected virtual void adapterRunDirect() { }
        protected virtual void adapterSubmitToAgent(string agentID, Int64 agentSchedNum, int agentTaskNum) { }
        protected virtual void adapterGetParamsFromAgent(string agentID, Int64 agentSchedNum, int agentTaskNum) { }
        protected virtual void adapterClearDataSets() { }
        protected virtual void adapterGetParamTaskDef() { }
        protected virtual void adapterSaveProcessTask() { }

        /// <summary>The host's toolbar on the launched form.</summary>
        internal void AddHostToolbar(Form form)
        {
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("Clear", null, (s, e) => HostAction(() => { adapterClearDataSets(); GetNewParameters(); }));
            bar.Items.Add("Save Task", null, (s, e) => HostAction(adapterSaveProcessTask));
            bar.Items.Add("Task Definition", null, (s, e) => HostAction(adapterGetParamTaskDef));
            bar.Items.Add("Open Scheduled Task", null, (s, e) => HostAction(OpenScheduledTask));
            form.Controls.Add(bar);
        }

        private void HostAction(Action action)
        {
            try
            {
                action();
                NotifyAll();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        private void OpenScheduledTask()
        {
            bool done = false;
            DataSet tasks = (DataSet)SearchFunctions.listLookup(this, "SysAgentTaskAdapter", ref done, true, "", false);
            if (!done) return;
            DataRow task = tasks.Tables[0].Rows[0];
            adapterGetParamsFromAgent(task["AgentID"].ToString(), Convert.ToInt64(task["AgentSchedNum"]), Convert.ToInt32(task["AgentTaskNum"]));
        }
    }

    public static class EpiString
    {
        /// <summary>There is no message catalogue here: the key is the text.</summary>
        public static string GetString(string key)
        {
            return key;
        }

        public static string GetString(string key, string file)
        {
            return key;
        }
    }
}

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        public static DialogResult Show(string text)
        {
            using (Form box = new Form())
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                box.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) });
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                box.ClientSize = new Size(360, 110);
                box.StartPosition = FormStartPosition.CenterScreen;
                return box.ShowDialog();
            }
        }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            EpiMessageBox.Show(ex.Message);
        }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        /// <summary>The column's values of the table's current rows, "~"-separated.</summary>
        public static string CreateList(DataTable table, string column)
        {
            List<string> values = new List<string>();
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted) values.Add(row[column].ToString());
            return string.Join("~", values);
        }
    }
}

namespace Ice.Lib.ExtendedProps
{
    public enum RuleCondition { Equals, GreaterThan }
    public enum SettingStyle { Disabled }

    /// <summary>While the rule holds on the current row, its actions apply; when it stops, they are undone.</summary>
    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        private readonly List<RuleAction> actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public void AddAction(RuleAction action)
        {
            actions.Add(action);
        }

        internal void Apply(DataRowView row)
        {
            object current = row[column];
            bool holds = false;
            if (!(current is DBNull))
            {
                int compared = Convert.ToDecimal(current).CompareTo(Convert.ToDecimal(value));
                holds = condition == RuleCondition.Equals ? compared == 0 : compared > 0;
            }
            foreach (RuleAction action in actions) action.Apply(holds);
        }
    }

    public class RuleAction
    {
        private Ice.Lib.Framework.EpiTransaction trans;
        private string binding;

        public static RuleAction AddControlSettings(Ice.Lib.Framework.EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { trans = trans, binding = binding };
        }

        internal void Apply(bool holds)
        {
            foreach (Control c in trans.boundControls)
                if (((Ice.Lib.Framework.IEpiControl)c).EpiBinding == binding) c.Enabled = !holds;
        }
    }
}
