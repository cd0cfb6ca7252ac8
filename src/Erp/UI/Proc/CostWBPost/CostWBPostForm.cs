/*
 * Lays out the cost workbench posting form and ties it to its Transaction. InitializeComponent
 * builds the four tab panels and the top strip and gives controls their EpiBinding strings. The
 * constructor then hands the part button, part grid and both list pickers to the transaction,
 * wires Delete Parts to Transaction.DeleteParts, and fills the schedule combo. Submitting goes
 * through SubmitButton, which asks the transaction's preSubmit first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Erp.UI.Proc.CostWBPost.Panels;

namespace Erp.UI.Proc.CostWBPost
{
    /// <summary>
    /// Main form: the detail, part, product group and part class panels on tabs, with the group search,
    /// schedule, recurring and submit controls above them.
    /// </summary>
    public class CostWBPostForm : Ice.Lib.Framework.EpiBaseForm
    {
        private TabControl tabs;
        public DetailPanel detailPanel;
        public partPanel partPanel;
        public ProductGroupPanel productGroupPanel;
        public PartClassPanel partClassPanel;
        public EpiButton btnGroupID;
        private EpiLabel lblSchedule;
        public EpiCombo cboSchedule;
        private EpiLabel lblRecurring;
        public EpiCheckBox chkRecurring;
        public SubmitButton btnSubmit;
        public EpiButton btnDeleteParts;

        public CostWBPostForm(EpiTransaction epiTrans) : base(epiTrans)
        {
            // Only this program's Transaction will do; any other EpiTransaction makes this cast
            // throw InvalidCastException.
            Transaction trans = (Transaction)epiTrans;
            // This must run before the lines below, which read controls that InitializeComponent
            // creates; if they ran first, they would throw NullReferenceException.
            InitializeComponent();
            // The transaction works on these controls from TransactionLoad on.
            trans.partButton = partPanel.btnPartLookup;
            trans.partGrid = partPanel.grdPart;
            trans.productGroupListPicker = productGroupPanel.elpProdGroups;
            trans.partClassListPicker = partClassPanel.elpPartClass;
            btnSubmit.Trans = trans;
            btnDeleteParts.Click += (s, e) => trans.DeleteParts();
            // The schedule combo is a plain EpiCombo with no list of its own, so its list is
            // filled here. It stores AgentSchedNum and shows Description.
            cboSchedule.ListFrom(trans, "AgentSchedAdapter", "AgentSchedNum", "Description");
        }

        /// <summary>
        /// Bindings are "View.Column" strings that are resolved only when the form loads. The tabs
        /// are added to Controls before the top panel, so the top strip docks first and the tabs
        /// fill the rest. Delete Parts is placed on the part panel rather than on the top strip.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CostWBPostForm));
            this.tabs = new TabControl();
            this.detailPanel = new DetailPanel();
            this.partPanel = new partPanel();
            this.productGroupPanel = new ProductGroupPanel();
            this.partClassPanel = new PartClassPanel();
            this.btnGroupID = new EpiButton();
            this.lblSchedule = new EpiLabel();
            this.cboSchedule = new EpiCombo();
            this.lblRecurring = new EpiLabel();
            this.chkRecurring = new EpiCheckBox();
            this.btnSubmit = new SubmitButton();
            this.btnDeleteParts = new EpiButton();
            Panel top = new Panel();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Dock = DockStyle.Fill;
            AddTab(resources, "tabDetail", this.detailPanel);
            AddTab(resources, "tabParts", this.partPanel);
            AddTab(resources, "tabProductGroups", this.productGroupPanel);
            AddTab(resources, "tabPartClasses", this.partClassPanel);
            // 
            // panel bindings
            // 
            this.detailPanel.txtPart.EpiBinding = "ReportParam.PartList";
            this.detailPanel.txtProdGroup.EpiBinding = "ReportParam.ProdGroupList";
            this.detailPanel.txtPartClass.EpiBinding = "ReportParam.PartClassList";
            this.detailPanel.btnLogFilename.Click += new EventHandler(this.btnLogFilename_Click);
            this.productGroupPanel.elpProdGroups.EpiBinding = "PG.ProdCode";
            this.partClassPanel.elpPartClass.EpiBinding = "PC.ClassID";
            // 
            // btnDeleteParts
            // 
            this.btnDeleteParts.Location = new Point(120, 7);
            this.btnDeleteParts.Name = "btnDeleteParts";
            this.btnDeleteParts.Size = new Size(96, 22);
            resources.ApplyResources(this.btnDeleteParts, "btnDeleteParts");
            this.partPanel.Controls.Add(this.btnDeleteParts);
            // 
            // btnGroupID
            // 
            this.btnGroupID.EpiBinding = "ReportParam.GroupIDSearch";
            this.btnGroupID.Location = new Point(8, 6);
            this.btnGroupID.Name = "btnGroupID";
            this.btnGroupID.Size = new Size(96, 22);
            resources.ApplyResources(this.btnGroupID, "btnGroupID");
            // 
            // lblSchedule
            // 
            this.lblSchedule.Location = new Point(116, 9);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new Size(64, 20);
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            // 
            // cboSchedule
            // 
            this.cboSchedule.EpiBinding = "ReportParam.AgentSchedNum";
            this.cboSchedule.Location = new Point(182, 6);
            this.cboSchedule.Name = "cboSchedule";
            this.cboSchedule.Size = new Size(140, 22);
            // 
            // lblRecurring
            // 
            this.lblRecurring.Location = new Point(334, 9);
            this.lblRecurring.Name = "lblRecurring";
            this.lblRecurring.Size = new Size(64, 20);
            resources.ApplyResources(this.lblRecurring, "lblRecurring");
            // 
            // chkRecurring
            // 
            this.chkRecurring.EpiBinding = "ReportParam.RecurringTask";
            this.chkRecurring.Location = new Point(400, 6);
            this.chkRecurring.Name = "chkRecurring";
            this.chkRecurring.Size = new Size(20, 20);
            // 
            // btnSubmit
            // 
            this.btnSubmit.EpiBinding = "ReportParam.Submit";
            this.btnSubmit.Location = new Point(520, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(96, 22);
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            // 
            // top
            // 
            top.Dock = DockStyle.Top;
            top.Height = 34;
            top.Controls.AddRange(new Control[] { this.btnGroupID, this.lblSchedule, this.cboSchedule, this.lblRecurring, this.chkRecurring, this.btnSubmit });
            // 
            // CostWBPostForm
            // 
            this.ClientSize = new Size(640, 470);
            this.Controls.Add(this.tabs);
            this.Controls.Add(top);
            this.Name = "CostWBPostForm";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tab text comes from the resource entry whose key is the page name, for example
        /// "tabDetail". Tabs appear in the order of the calls.
        /// </summary>
        private void AddTab(ComponentResourceManager resources, string name, Control panel)
        {
            TabPage page = new TabPage { Name = name };
            resources.ApplyResources(page, name);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            this.tabs.TabPages.Add(page);
        }

        private void btnLogFilename_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current log file name. With OverwritePrompt off, choosing
            // an existing file raises no question. Cancel leaves the text as it was.
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = detailPanel.txtLogFilename.Text, OverwritePrompt = false })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) detailPanel.txtLogFilename.Text = dialog.FileName;
            }
        }

        /// <summary>Submits only when the transaction's preSubmit has no message; else shows it.</summary>
        public class SubmitButton : EpiButton
        {
            /// <summary>
            /// The form's constructor sets this field. A click before that point would throw
            /// NullReferenceException.
            /// </summary>
            internal Transaction Trans;

            protected override void OnClick(EventArgs e)
            {
                // An empty message means the parameters may be submitted. A null message would
                // make Length throw.
                string message = Trans.preSubmit();
                // Only base.OnClick raises Click, so while a message is shown, no Click handler
                // runs and nothing is submitted.
                if (message.Length > 0) Ice.Lib.EpiMessageBox.Show(message);
                else base.OnClick(e);
            }
        }
    }
}
