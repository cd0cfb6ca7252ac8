/*
 * Collects the parameters for a cost posting process and writes them into one report-parameter row
 * so the process can be run directly, submitted to an agent or saved as a task. TransactionLoad
 * creates three adapters, binds their tables and several local tables to views, and hooks change
 * events. The row and column handlers then keep the three filters (part list, product groups, part
 * classes) mutually exclusive by toggling ReadOnly on the pickers and the part button. Before a
 * task is saved, preSubmit flattens the current selections into tilde-joined strings on the
 * parameter row. Affected plants come back from the adapter as one delimited string, which is
 * parsed into a local table and shown in a dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.Report;
using Erp.UI.Proc.CostWBPost.Panels;
using Erp.BO;
using Erp.Adapters;
using Erp.UI.Proc.CostWBPost;

namespace Erp.UI.Proc.CostWBPost
{
    /// <summary>
    /// Procedure transaction that owns the parameter row, the selected part list and the token
    /// tables behind the list pickers. Its pickers, part button and grid are public fields that are
    /// assigned from outside this class.
    /// </summary>
    public class Transaction : Ice.Lib.Framework.EpiProcedureTrans
    {
        #region Private Data Members
        /// <summary>
        /// Process adapter; its ReportData.CostWBPost table is what ReportParmsView is bound to,
        /// and it also supplies token lists, group defaults, plant changes and the agent calls.
        /// </summary>
        private Erp.Adapters.CostWBPostAdapter adapter;
        // Lookup Tables
        private Erp.Adapters.ProdGrupAdapter productGroupAdapter;
        /// <summary>
        /// Like productGroupAdapter, this adapter is used only for a BaseList search whose result
        /// rows are joined into the single pcView token row.
        /// </summary>
        private Erp.Adapters.PartClassAdapter partClassAdapter;

        // Search criteria placeholder
        private System.Collections.Hashtable whereClause;
        
        // ControlBinding members
        private EpiDataView partListView = new EpiDataView();

        // ListPicker UserControls
        public Ice.Lib.Framework.EpiListPickerPanel productGroupListPicker;
        /// <summary>
        /// Neither picker is created here; the selected properties below treat a null picker as
        /// having nothing selected.
        /// </summary>
        public Ice.Lib.Framework.EpiListPickerPanel partClassListPicker;

        // DataSet Binding Members
        private Erp.BO.CostPartListDataSet dsPartList = new Erp.BO.CostPartListDataSet();
        
        // View binddings
        public EpiDataView productGroupView = new EpiDataView();
        /// <summary>
        /// View over pgTable, which only ever holds one row; that row carries tilde-joined product
        /// group codes and descriptions for the tokenized control registered as "PG".
        /// </summary>
        public EpiDataView pgView = new EpiDataView();
        /// <summary>
        /// The table name "PGTable" is matched literally in filterTable_RowChanged, so renaming it
        /// silently stops that handler's branch from running.
        /// </summary>
        public System.Data.DataTable pgTable = new System.Data.DataTable("PGTable");
        /// <summary>
        /// Set read-only while product groups or part classes are selected, and unlocked again when
        /// those selections are empty or the filters are cleared.
        /// </summary>
        public Ice.Lib.Framework.EpiButton partButton;
        /// <summary>
        /// Bound in TransactionLoad to the part class adapter's list table, which
        /// InitPartClassListPicker fills.
        /// </summary>
        public EpiDataView partClassView = new EpiDataView();
        /// <summary>
        /// Single-row view over pcTable, registered as "PC"; its row holds the tilde-joined part
        /// class codes and descriptions.
        /// </summary>
        public EpiDataView pcView = new EpiDataView();
        /// <summary>
        /// Like "PGTable", the name "PCTable" is the key used by filterTable_RowChanged.
        /// </summary>
        public System.Data.DataTable pcTable = new System.Data.DataTable("PCTable");
        /// <summary>
        /// Registered as "AffectedPlants" so the plant dialog can bind to it.
        /// </summary>
        public EpiDataView affectedPlantsView = new EpiDataView();
        /// <summary>
        /// Rebuilt from scratch by parseAffectedPlants on every call; all of its columns are marked
        /// read-only in setExtendProps.
        /// </summary>
        public System.Data.DataTable affectedPlants = new System.Data.DataTable("AffectedPlants");
        /// <summary>
        /// Grid showing partListView; DeleteParts removes its selected rows and then commits the
        /// removal on dsPartList.
        /// </summary>
        public Ice.Lib.Framework.EpiUltraGrid partGrid;
        #endregion

        #region Properties

        /// <summary>
        /// Exposes whether the part list has data
        /// </summary>
        public bool partSelected
        {
            // True only when the selected part list holds at least one row; preSubmit uses this to
            // decide whether to write PartList.
            get
            {
                if (dsPartList != null)
                {
                    return dsPartList.CostPartList.Count > 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Exposes whether any product groups have been selected
        /// </summary>
        public bool productGroupSelected
        {
            get
            {
                if (productGroupListPicker != null)
                {
                    // Counts the picker's SourceList entries, while preSubmit builds its string
                    // from the TargetList keys.
                    return productGroupListPicker.SourceList.Count > 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Exposes whether any part classes have been selected
        /// </summary>
        public bool partClassSelected
        {
            get
            {
                if (partClassListPicker != null)
                {
                    return partClassListPicker.SourceList.Count > 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Publicly exposed Group ID
        /// </summary>
        public string GroupID
        {
            get
            {
                // Always reads row 0 rather than the current Row, so it throws if the parameter
                // view has no rows yet.
                return ReportParmsView.dataView[0]["GroupID"].ToString();
            }
            set
            {
                // Writes row 0 directly, without the TranBeginEdit/TranEndEdit pair that preSubmit
                // uses.
                ReportParmsView.dataView[0]["GroupID"] = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// No setup is done here; adapters, views and handlers are all created in TransactionLoad.
        /// </summary>
        public Transaction(object Sender) : base (Sender)
        {
        }

        #endregion

        /// <summary>
        /// This method overrides the default load method
        /// </summary>
        public override void TransactionLoad()
        {
            // The adapters must exist before the loadEpiDataView calls below, because their tables
            // are the binding sources.
            this.adapter = new Erp.Adapters.CostWBPostAdapter(this);
            this.productGroupAdapter = new Erp.Adapters.ProdGrupAdapter(this);
            this.partClassAdapter = new Erp.Adapters.PartClassAdapter(this);

            // load standard support tables
            base.PreTransactionLoad(this);

            // set primary tables for change management
            base.setTableKey(dsPartList.CostPartList, "PartNum");
                
            // load DataViews for Data Bindings
            base.loadEpiDataView(partListView, "partList", dsPartList.CostPartList, false);
            // Anything written through ReportParmsView lands in the adapter's CostWBPost table,
            // whose ColumnChanged event is hooked further down.
            base.loadEpiDataView(ReportParmsView, "ReportParam", adapter.ReportData.CostWBPost, false);
            // These two lookup views start empty and are filled later by the BaseList searches in
            // the picker init methods.
            base.loadEpiDataView(productGroupView,"ProductGroup", productGroupAdapter.ProdGrupList.ProdGrupList, false);
            base.loadEpiDataView(partClassView,"PartClass", partClassAdapter.PartClassList.PartClassList, false);

            // setup business object connections
            adapter.BOConnect();
            // Each adapter connects to its business object before any search or parameter call
            // uses it.
            productGroupAdapter.BOConnect();
            partClassAdapter.BOConnect();

            // Setup Generic Where Clause
            whereClause = new Hashtable();

            // setup PG (tokenized control)
            pgTable.Columns.Add("ProdCode");
            pgTable.Columns.Add("Description");
            pgTable.Columns.Add("SourceProdCode");
            pgTable.Columns.Add("SourceDescription");
            // SysRowID is typed as Guid, unlike the other string columns, and is given a fresh
            // value for every row created.
            pgTable.Columns.Add("SysRowID", System.Type.GetType("System.Guid"));
            pgView.dataView = new DataView(pgTable);

            // The token table gets exactly one placeholder row with empty strings; the picker init
            // methods later overwrite this row in place instead of adding new rows.
            DataRow pgNewRow = pgView.dataView.Table.NewRow();
            pgNewRow["ProdCode"] = "";
            pgNewRow["Description"] = "";
            pgNewRow["SourceProdCode"] = "";
            pgNewRow["SourceDescription"] = "";
            pgNewRow["SysRowID"] = System.Guid.NewGuid();
            pgView.dataView.Table.Rows.Add(pgNewRow);
            // "PG" is the key that the tokenized product group control binds to.
            base.Add("PG", pgView);

            // setup PC (tokenized control)
            pcTable.Columns.Add("ClassID");
            pcTable.Columns.Add("Description");
            pcTable.Columns.Add("SourceClassID");
            pcTable.Columns.Add("SourceDescription");
            pcTable.Columns.Add("SysRowID", System.Type.GetType("System.Guid"));
            pcView.dataView = new DataView(pcTable);

            // Same single placeholder row as pgTable, with the part class column names.
            DataRow pcNewRow = pcView.dataView.Table.NewRow();
            pcNewRow["ClassID"] = "";
            pcNewRow["Description"] = "";
            pcNewRow["SourceClassID"] = "";
            pcNewRow["SourceDescription"] = "";
            pcNewRow["SysRowID"] = System.Guid.NewGuid();
            pcView.dataView.Table.Rows.Add(pcNewRow);
            // "PC" is the key that the tokenized part class control binds to.
            base.Add("PC", pcView);

            // Setup up Affected plants
            affectedPlants.Columns.Add("Plant");
            affectedPlants.Columns.Add("Name");
            affectedPlants.Columns.Add("SysRowID", System.Type.GetType("System.Guid"));
            // No rows are added here; parseAffectedPlants supplies them later.
            affectedPlantsView.dataView = new DataView(affectedPlants);
            base.Add("AffectedPlants", affectedPlantsView);

            // setup event handlers
            pgTable.RowChanged += new DataRowChangeEventHandler(filterTable_RowChanged);
            // One handler serves all three tables and branches on the table name.
            pcTable.RowChanged += new DataRowChangeEventHandler(filterTable_RowChanged);
            // Part list rows added by LookupPart's Merge raise this event, and that is what locks
            // both pickers.
            this.dsPartList.CostPartList.RowChanged += new DataRowChangeEventHandler(filterTable_RowChanged);
            // Only the PostToPlantCostID column triggers work in this handler; changes to other
            // columns pass through it with nothing done.
            this.adapter.ReportData.CostWBPost.ColumnChanged += new DataColumnChangeEventHandler(ReportParms_ColumnChanged);
                        
            // Get the ReportParameters for Recurring Task Set
            base.GetNewParameters();
            // Row rules and extended properties are set after the views exist and after the
            // initial parameters have been requested.
            setupRowRules();
            setExtendProps();
        }

        /// <summary>
        /// Setup screen row rules
        /// </summary>
        private void setupRowRules()
        {
            // While AgentSchedNum equals 0, the RecurringTask control is disabled.
            RowRule agentSchedNumZeroRule = new RowRule("AgentSchedNum", RuleCondition.Equals, 0);
            agentSchedNumZeroRule.AddAction(RuleAction.AddControlSettings(this, "ReportParam.RecurringTask", SettingStyle.Disabled));
            this.ReportParmsView.AddRowRule(agentSchedNumZeroRule);

            // While AgentTaskNum is greater than 0, the AgentSchedNum control is disabled.
            RowRule agentTaskNumZeroRule = new RowRule("AgentTaskNum", RuleCondition.GreaterThan, 0);
            agentTaskNumZeroRule.AddAction(RuleAction.AddControlSettings(this, "ReportParam.AgentSchedNum", SettingStyle.Disabled));
            this.ReportParmsView.AddRowRule(agentTaskNumZeroRule);
        }

        /// <summary>
        /// Setup ExtendedProperties
        /// </summary>
        private void setExtendProps()
        {
            // The ReadOnly extended property locks these columns in the controls bound to them.
            this.adapter.ReportData.CostWBPost.Columns["GroupID"].ExtendedProperties["ReadOnly"] = true;
            this.dsPartList.CostPartList.Columns["PartNum"].ExtendedProperties["ReadOnly"] = true;
            this.affectedPlants.Columns["SysRowID"].ExtendedProperties["ReadOnly"] = "True";
            this.affectedPlants.Columns["Plant"].ExtendedProperties["ReadOnly"] = "True";
            this.affectedPlants.Columns["Name"].ExtendedProperties["ReadOnly"] = "True";
        }

        /// <summary>
        /// Initialize Product Group ListPicker with valid Product Groups
        /// </summary>
        private void InitProdGrupListPicker()
        {
            // Search failures are shown to the user and not rethrown, so token building below
            // still runs on whatever the view already holds.
            try
            {
                // Apply search mode criteria to the where clause and invoke a query.
                string searchClause = "";
                // whereClause is shared with InitPartClassListPicker; Clear must come first
                // because Hashtable.Add throws on a duplicate "BaseList" key.
                whereClause.Clear();
                whereClause.Add("BaseList", searchClause);
                SearchOptions sOpts = SearchOptions.CreateRuntimeSearch(whereClause, DataSetMode.NoDataSet);

                // Invoke the search
                productGroupAdapter.InvokeSearch(sOpts);

                // Notify 
                NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, productGroupView);  

            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }

            //Populate the tokens with something, picker doesn't work right unless it has data initially
            if (productGroupView.dataView.Count > 0)
            {
                // The builders are seeded from row 0 and the loop appends from row 1 onward. For
                // example, rows (A, "Alpha") and (B, "Beta") give codes "A~B", descriptions
                // "Alpha~Beta" and source codes "A~B".
                System.Text.StringBuilder codes = new System.Text.StringBuilder(productGroupView.dataView[0]["ProdCode"].ToString());
                System.Text.StringBuilder descriptions = new System.Text.StringBuilder(productGroupView.dataView[0]["Description"].ToString());
                System.Text.StringBuilder sourceCodes = new System.Text.StringBuilder(productGroupView.dataView[0]["ProdCode"].ToString());
                for (int i = 1; i < productGroupView.dataView.Count; i++)
                {
                    codes.Append("~");
                    codes.Append(productGroupView.dataView[i]["ProdCode"].ToString());
                    descriptions.Append("~");
                    descriptions.Append(productGroupView.dataView[i]["Description"].ToString());
                    sourceCodes.Append("~");
                    sourceCodes.Append(productGroupView.dataView[i]["ProdCode"].ToString());
                }
                // Source and current columns get the same strings, so the picker starts with every
                // product group as a source entry.
                pgView.dataView[0]["ProdCode"] = codes.ToString();
                pgView.dataView[0]["Description"] = descriptions.ToString();
                pgView.dataView[0]["SourceProdCode"] = sourceCodes.ToString();
                pgView.dataView[0]["SourceDescription"] = descriptions.ToString();
            }
        }

        /// <summary>
        /// Initialize Part Class ListPicker with valid Part Classes
        /// </summary>
        private void InitPartClassListPicker()
        {
            try
            {
                // Apply search mode criteria to the where clause and invoke a query.
                string searchClause = "";
                // Same BaseList search as the product group version, with the shared whereClause
                // reset first.
                whereClause.Clear();
                whereClause.Add("BaseList", searchClause);
                SearchOptions sOpts = SearchOptions.CreateRuntimeSearch(whereClause, DataSetMode.NoDataSet);

                // Invoke the search
                partClassAdapter.InvokeSearch(sOpts);

                // Notify 
                NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, partClassView);  

            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }

            //Populate the tokens with something, picker doesn't work right unless it has data initially
            if (partClassView.dataView.Count > 0)
            {
                // Builds tilde-joined strings from the part class rows, e.g. classes C1 and C2
                // give "C1~C2".
                System.Text.StringBuilder codes = new System.Text.StringBuilder(partClassView.dataView[0]["ClassID"].ToString());
                System.Text.StringBuilder descriptions = new System.Text.StringBuilder(partClassView.dataView[0]["Description"].ToString());
                System.Text.StringBuilder sourceCodes = new System.Text.StringBuilder(partClassView.dataView[0]["ClassID"].ToString());
                for (int i = 1; i < partClassView.dataView.Count; i++)
                {
                    codes.Append("~");
                    codes.Append(partClassView.dataView[i]["ClassID"].ToString());
                    descriptions.Append("~");
                    descriptions.Append(partClassView.dataView[i]["Description"].ToString());
                    sourceCodes.Append("~");
                    sourceCodes.Append(partClassView.dataView[i]["ClassID"].ToString());
                }
                // BeginEdit and EndEdit make the four assignments commit as one edit, so pcTable's
                // RowChanged sees the finished row.
                pcView.dataView[0].BeginEdit();
                pcView.dataView[0]["ClassID"] = codes.ToString();
                pcView.dataView[0]["Description"] = descriptions.ToString();
                pcView.dataView[0]["SourceClassID"] = sourceCodes.ToString();
                pcView.dataView[0]["SourceDescription"] = descriptions.ToString();
                pcView.dataView[0].EndEdit();
            }
        }

        /// <summary>
        /// Used for show all with no lookup value.  Gathers defaults.
        /// </summary>
        public void InitialData(string groupID)
        {
            // Receives the adapter's affected-plants string, which is empty unless GroupIDDefaults
            // fills it.
            string affectedPlantsLine = "";
            try
            {
                // The adapter fills the defaults for the chosen group, and its out string is
                // turned into affectedPlants rows.
                adapter.GroupIDDefaults(groupID, out affectedPlantsLine);
                parseAffectedPlants(affectedPlantsLine);
                ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
			}
			catch (Exception ex)
			{
			    Ice.Lib.ExceptionBox.Show(ex);
			}
        }

        /// <summary>
        /// Overload Click Event
        /// </summary>
        protected override void OnButtonClick(string EpiBinding)
        {
            // Bindings that are not listed here are ignored.
            switch(EpiBinding)
            {
                case "ReportParam.partList":
                    // Passing true opens the multi-select part search dialog, so the empty id and
                    // load string are not used.
                    LookupPart(true, "", "");
                    break;

                case "ReportParam.Submit":
                    RunDirect("Submit");
                    break;

                case "ReportParam.GroupIDSearch":
                    LookupGroupID(true, "");
                    break;

                case "ReportParam.ShowAffectedPlants":
                    // Opens the plant dialog over the affectedPlants table that
                    // parseAffectedPlants last built.
                    ShowPlantForm();
                    break;
            }
        }

        /// <summary>
        /// Used for any Tokenized Picker Buttons
        /// </summary>
        protected override string adapterGetTokenList(string tokenDataType)
        {
            // Tokenized pickers get their token lists from the process adapter for the requested
            // data type.
            return adapter.GetTokenList(tokenDataType);
        }

        /// <summary>
        /// Used run a process from here and return a value when using "RunDirect" 
        /// </summary>
        protected override void adapterRunDirect()
        {
        }

        /// <summary>
        /// Typically used for adding to the AgentSch table (Submit To Agent)
        /// </summary>
        protected override void adapterSubmitToAgent(string agentID, Int64 agentSchedNum, int agentTaskNum)
        {
            // Hands the agent id, schedule and task numbers to the adapter as they are.
            adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
        }

        /// <summary>
        /// After loading the stored parameters, the filters are rebuilt from them only when a
        /// parameter row exists.
        /// </summary>
        protected override void adapterGetParamsFromAgent(string agentID, Int64 agentSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);

            // loadParms indexes the current row, so it is skipped when the view is empty.
            if (this.ReportParmsView.dataView.Count > 0)
            {
                loadParms();
            }
        }

        /// <summary>
        /// Clearing errors are shown to the user and not propagated to the caller.
        /// </summary>
        protected override void adapterClearDataSets()
        {
            try
            {
                adapter.clearData();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is wrong, or a message text when a picker counts as
        /// selected but its TargetList produced no keys. If both pickers hit that case, the part
        /// class message replaces the product group one.
        /// </summary>
        public string preSubmit()
        {
            string result = "";

            // Get the selected Part list if any
            if (partSelected)
            {
                // The part list is written to the current parameter row inside a transaction edit,
                // like the other lists.
                string partList = EpiReportFunctions.CreateList(dsPartList.CostPartList, "PartNum");

                TranBeginEdit();
                ReportParmsView.dataView[ReportParmsView.Row]["PartList"] = partList;
                TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
            }

            // Get the selected Product Group list (if any)
            if (productGroupSelected)
            {
                string prodGroupList = "";
                // Hashtable enumeration order is not defined, so the order of codes in the joined
                // string can vary.
                System.Collections.Hashtable targetList = productGroupListPicker.TargetList as System.Collections.Hashtable;
                System.Collections.IDictionaryEnumerator enumerator = targetList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Every key gets a trailing tilde that is trimmed afterwards, e.g. keys P1 and
                    // P2 give "P1~P2~" and then "P1~P2".
                    prodGroupList = prodGroupList + enumerator.Key.ToString() + "~";
                }
                prodGroupList = prodGroupList.TrimEnd('~');
                // The string is empty when SourceList has entries but TargetList has none; in that
                // case the message is returned and the column is left unchanged.
                if (prodGroupList.Length > 0)
                {
                    TranBeginEdit();
                    this.ReportParmsView.dataView[this.ReportParmsView.Row]["ProdGroupList"] = prodGroupList;
                    TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
                }
                else
                {
                    result = Ice.Lib.Framework.EpiString.GetString("productGroupMessage", "Msg.Epicor.Mfg.UI.CostWorkBenchEntry.xml");
                }
            }

            // Get the selected Part Class list (if any)
            if (partClassSelected)
            {
                string partClassList = "";
                System.Collections.Hashtable targetList = partClassListPicker.TargetList as System.Collections.Hashtable;
                System.Collections.IDictionaryEnumerator enumerator = targetList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    partClassList = partClassList + enumerator.Key.ToString() + "~";
                }
                partClassList = partClassList.TrimEnd('~');
                if (partClassList.Length > 0)
                {
                    TranBeginEdit();
                    this.ReportParmsView.dataView[this.ReportParmsView.Row]["PartClassList"] = partClassList;
                    TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
                }
                else
                {
                    result = Ice.Lib.Framework.EpiString.GetString("partClassMessage", "Msg.Epicor.Mfg.UI.CostWorkBenchEntry.xml");
                }
            }

            return result;
        }

        
        /// <summary>
        /// Handle GroupID lookups and search requests
        /// </summary>
        public bool LookupGroupID(bool showSearch, string tableID)
        {
            // Returns whether a group was found and loaded; with no dialog and an empty id it
            // returns true without searching.
            System.Data.DataSet dsSearchResult = null;
            bool done = false;
            string whereFilter = "";

            try
            {
                if (!showSearch && tableID.Length == 0)
                {
                    return true;
                }
                else if (!showSearch && tableID.Length > 0)
                {
                    // Doubling single quotes keeps the id inside the filter literal, e.g. O'Neil
                    // becomes 'O''Neil'.
                    whereFilter = "GroupID = '" + tableID.Replace("'", "''") + "'";
                }

                // listLookup sets done by reference and either opens the search or runs the filter
                // directly, depending on showSearch.
                dsSearchResult = (System.Data.DataSet)Ice.UI.FormFunctions.SearchFunctions.listLookup(this, "CostWorkBenchAdapter", ref done, showSearch, whereFilter, false);

                if (done)
                {
                    // Only the first result row is used, and its GroupID drives the defaults and
                    // the affected plants.
                    InitialData(dsSearchResult.Tables[0].Rows[0]["GroupID"].ToString());
                }
                else if (!showSearch)
                {
                    // The not-found message appears only for a typed id, not when a dialog was
                    // dismissed.
                    Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("RecordNotFound"));
                }
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
            return done;
        }

        /// <summary>
        /// Handle Part lookups and search requests
        /// </summary>
        private bool LookupPart(bool showSearch, string tableID, string loadString)
        {
            // Runs in one of three modes: a dialog search, a single part number, or a
            // tilde-separated list stored in the parameters.
            System.Data.DataSet dsSearchResult;
            bool done = false;
            string whereFilter = "";
            object result = null;

            try
            {
                // With no dialog, no id and no list, there is nothing to load, so the method
                // reports success.
                if (!showSearch && tableID.Length == 0 && loadString.Length == 0)
                {
                    return true;
                }

                if (!showSearch)
                {
                    if (tableID.Length > 0)
                    {
                        whereFilter = "PartNum = '" + tableID.Replace("'", "''") + "'";
                    }
                    else
                    {
                        // For example, "A~B" becomes "A,B" and produces the filter lookup(PartNum,
                        // 'A,B') > 0.
                        loadString = loadString.Replace("~", ",");  // The Search Functions cannot take a list with "~" delimeters. Use "," instead.
                        whereFilter = "lookup(PartNum, '" + loadString.Replace("'", "''") + "') > 0";
                    }
                }

                // The group comes from row 0, so only parts of the current group with TypeCode 'M'
                // can be picked.
                string groupID = ReportParmsView.dataView[0]["GroupID"].ToString();
                SearchOptions sOpts = new SearchOptions(SearchMode.List);
                sOpts.DataSetMode = DataSetMode.NoDataSet;
                sOpts.SelectMode = SelectMode.MultiSelect;
                sOpts.PreLoadSearchFilter = string.Format("GroupID = '{0}' AND TypeCode = 'M'", groupID.Replace("'", "''"));
                // Without the dialog, exactly the listed parts of the group are loaded.
                result = showSearch ? Ice.Lib.Framework.ProcessCaller.LaunchSearch(this, "CostPartSearchAdapter", sOpts)
                    : Ice.UI.FormFunctions.SearchFunctions.listLookup(this, "CostPartSearchAdapter", ref done, false, whereFilter + " AND " + sOpts.PreLoadSearchFilter, true);

                // Anything that is not a DataSet, or a DataSet with no rows, leaves the part list
                // as it was.
                if (result is DataSet)
                {
                    dsSearchResult = (System.Data.DataSet)result;
                    if (dsSearchResult.Tables[0].Rows.Count > 0)
                    {
                        TranBeginEdit();
                        // MissingSchemaAction.Ignore drops any result columns that CostPartList
                        // lacks. The rows merged in raise RowChanged, which locks both pickers.
                        this.dsPartList.Merge(dsSearchResult, true, System.Data.MissingSchemaAction.Ignore);
                        // The edit is closed against the last row of the view, and the grid is
                        // then notified at that row.
                        TranEndEdit(partListView.dataView[partListView.dataView.Count - 1]);
                        partListView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, partListView.dataView.Count - 1, EpiTransaction.NotifyType.Initialize));
                        this.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.ReportParmsView.Row, this.ReportParmsView.Column));
                    }
                }
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
            // On the dialog path nothing sets done, so the method returns false there even when
            // parts were merged.
            return done;
        }

        /// <summary>
        /// Clearing the filters first means that new parameters always start with an empty part
        /// list and reloaded pickers.
        /// </summary>
        protected override bool adapterGetNewParameters()
        {
            this.clearFilters();
            return adapter.GetNewParameters();
        }

        // Event Handlers
        #region Event Handlers
        
        /// <summary>
        /// This method handles a data change to any filter table -- notifies the report parameters of the change since it feeds the selection
        /// NOTE: This call is NEEDED!
        /// </summary>
        private void filterTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // The switch keys on the DataTable name, so only "CostPartList", "PGTable" and
            // "PCTable" trigger anything here.
            string tableName = e.Row.Table.TableName;
            switch (tableName)
           {
                case "CostPartList":
                    {
                        // Any change to the part list makes both pickers read-only; DeleteParts
                        // and clearFilters are what unlock them again.
                        productGroupListPicker.ReadOnly = true;
                        partClassListPicker.ReadOnly = true;
                        break;
                    }
                case "PGTable":
                        // The parameter view is notified first so that bound controls refresh, and
                        // only then is the lock state applied.
                        ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
                        if (productGroupListPicker != null)
                        {
                            // Selecting product groups locks the part button and the part class
                            // picker; emptying the selection unlocks both.
                            if (productGroupSelected)
                            {
                                partButton.ReadOnly = true;
                                partClassListPicker.ReadOnly = true;
                            }
                            else
                            {
                                partButton.ReadOnly = false;
                                partClassListPicker.ReadOnly = false;
                            }
                        }
                    break;
                case "PCTable":
                        ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
                        if (partClassListPicker != null)
                        {
                            // Mirror of the product group branch: selected part classes lock the
                            // part button and the product group picker.
                            if (partClassSelected)
                            {
                                partButton.ReadOnly = true;
                                productGroupListPicker.ReadOnly = true;
                            }
                            else
                            {
                                partButton.ReadOnly = false;
                                productGroupListPicker.ReadOnly = false;
                            }
                        }
                        break;
            }
        }
        
        /// <summary>
        /// When any UI value changes update the Parms Rec
        /// </summary>
        private void ReportParms_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs ea)
        {
            string affectedPlantsLine = "";

            // The row's pending edit is committed before the adapter is called.
            ea.Row.EndEdit();
            
            switch (ea.Column.ColumnName)
            {
                case "PostToPlantCostID":
                {
                    // ProposedValue is read because it holds the new plant cost id that is being
                    // set. The adapter returns the plants this affects as a delimited string.
                    adapter.ChangePostToPlantCostID(ea.ProposedValue.ToString(), out affectedPlantsLine);
                    parseAffectedPlants(affectedPlantsLine);
                }
                break;
            }

        }
        #endregion

        /// <summary>
        /// Clear all grids and jump to parms tab
        /// </summary>
        private void clearFilters()
        {
            // Empties the part list, reloads both pickers with every source entry, and then
            // unlocks each control that is assigned.
            dsPartList.Clear();   
            InitProdGrupListPicker();
            InitPartClassListPicker();
            if (partButton != null)
            {
                partButton.ReadOnly = false;
            }
            if (productGroupListPicker != null)
            {
                productGroupListPicker.ReadOnly = false;
            }
            if (partClassListPicker != null)
            {
                partClassListPicker.ReadOnly = false;
            }
            // The final notify refreshes the controls bound to the parameter row after the reset.
            ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.ReportParmsView.Row, EpiTransaction.NotifyType.Initialize)); 
        }

        /// <summary>
        /// Load Parms from Agent
        /// </summary>
        public void loadParms()
        {
            // Clearing comes first so the stored part list replaces the current one rather than
            // being merged into it.
            clearFilters();
            // Uses the direct-lookup path with the saved PartList string, which LookupPart splits
            // on tildes.
            LookupPart(false, "", ReportParmsView.dataView[ReportParmsView.Row]["PartList"].ToString());                
        }

        /// <summary>
        /// Dispose of the module
        /// </summary>
        public override void Dispose(bool disposing)
        {
            // Removing handlers with new delegate instances works because delegate equality
            // compares the target and the method.
            if (disposing)
            {                
                try
                {
                    // Deregister event handlers
                    dsPartList.CostPartList.RowChanged -= new System.Data.DataRowChangeEventHandler(filterTable_RowChanged);
                    pcTable.RowChanged -= new DataRowChangeEventHandler(filterTable_RowChanged);
                    pgTable.RowChanged -= new DataRowChangeEventHandler(filterTable_RowChanged);
                    adapter.ReportData.CostWBPost.ColumnChanged -= new DataColumnChangeEventHandler(ReportParms_ColumnChanged);
                }
                catch
                {
                    // A failure to unhook is reported by name, and base.Dispose still runs
                    // afterwards.
                    Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError") + this.Name);
                } 
            }   
            base.Dispose(disposing);
        }

        protected override void adapterGetParamTaskDef()
        {
            // Loads the parameter task definition through the adapter.
            adapter.GetParamTaskDef();
        }

        protected override void adapterSaveProcessTask()
        {
            // Flattens the current selections into the parameter row before the adapter saves the
            // task.
            this.preSubmit();
            adapter.SaveProcessTask();
        }

        public void DeleteParts()
        {
            // Acts only when the part grid was the last view used, so delete requests from other
            // views are ignored here.
            if (this.LastView.ViewName == "partList")
            {
                if (this.partGrid.Selected.Rows.Count > 0)
                {
                    this.partGrid.DeleteSelectedRows(true);
                    // AcceptChanges removes the deleted rows from the table, so the row count
                    // check below sees the real remaining count.
                    this.dsPartList.AcceptChanges();
                    // Once the grid is empty, both pickers are unlocked again so product groups or
                    // part classes can be chosen.
                    if (this.partGrid.Rows.Count == 0)
                    {
                        this.productGroupListPicker.ReadOnly = false;
                        this.partClassListPicker.ReadOnly = false;
                        this.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
                    }
                }
            }
        }

        /// <summary>
        /// Expects entries separated by "~", each one in the form plant`name, e.g.
        /// "P1`Main~P2`East" gives two rows.
        /// </summary>
        private void parseAffectedPlants(string inputLine)
        {
            affectedPlants.Clear();
            // countChar returns the number of fields rather than the number of tildes, and returns
            // 0 for an empty string, in which case the table stays cleared and no notify is sent.
            int totalFields = countChar("~", inputLine);

            if (totalFields > 0)
            {
                char[] delimiter =  "~".ToCharArray(0,1);
                string delimiter2 = "`";

                try
                {
                    // The split count equals totalFields, so each entry maps to one array slot.
                    string[] values = inputLine.Split(delimiter, totalFields);
                    for (int ndx = 0; ndx < totalFields; ndx++)
                    {
                        // An entry without a backtick gives start = -1, and Substring then throws;
                        // rows added before that entry stay, and the error is shown.
                        int start = values[ndx].IndexOf(delimiter2,0,values[ndx].Length);
                        string Plant = values[ndx].Substring(0,start);
                        string Name = values[ndx].Substring(start+1);

                        DataRow FormRow = affectedPlantsView.dataView.Table.NewRow();
                        FormRow["Plant"] = Plant;
                        FormRow["Name"] =  Name;
                        FormRow["SysRowID"] = System.Guid.NewGuid();
                        affectedPlantsView.dataView.Table.Rows.Add(FormRow);
                    }
                }
                catch (Exception ex)
                {
                    Ice.Lib.ExceptionBox.Show(ex);
                }
                // The view is notified only after a non-empty input has been parsed, whether or
                // not parsing finished.
                affectedPlantsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this,0,EpiTransaction.NotifyType.Initialize));
            }
        }

        private void ShowPlantForm()
        {
            // Status text is pushed before the modal plant dialog and popped after it closes.
            PushStatusText("", true);
            // The dialog receives this transaction, and it is disposed as soon as ShowDialog
            // returns.
            PlantForm form = new PlantForm(this);
            form.ShowDialog();
            form.Dispose();
            PopStatus();
        }

        /// <summary>
        /// Counts each character equal to target and then adds one for non-empty text. For example,
        /// "a~b~c" gives 2 + 1 = 3 and "" gives 0.
        /// </summary>
        private int countChar(string target, string text)
        {
            CharEnumerator e = text.GetEnumerator();
            int totalchars = 0;
            while (e.MoveNext())
            {
                if (e.Current.ToString().Equals(target)) 
                {
                    totalchars++;
                }
            }
            if (text.Length > 0) totalchars++;
            return totalchars;
        }

    }   // Main Class
}

namespace Erp.UI.Proc.CostWBPost.Panels
{
    /// <summary>
    /// Designer panel holding a group box with the part class list picker.
    /// </summary>
    public class PartClassPanel : Ice.Lib.Framework.EpiBasePanel
    {
        private Ice.Lib.Framework.EpiGroupBox groupBox1;
        /// <summary>
        /// Public so that the owning form can hand this picker to the transaction's
        /// partClassListPicker field.
        /// </summary>
        public Ice.Lib.Framework.EpiListPickerPanel elpPartClass;
        private System.ComponentModel.Container components = null;

        public PartClassPanel()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer component container when one exists, then the base panel.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                
                if( components != null )
                {
                    components.Dispose();
                }             
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout; ApplyResources loads localized text and settings for each control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartClassPanel));
            this.groupBox1 = new Ice.Lib.Framework.EpiGroupBox();
            this.elpPartClass = new Ice.Lib.Framework.EpiListPickerPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.elpPartClass);
            this.groupBox1.EpiGuid = "60fc0c20-4835-4695-aba5-406f92b983df";
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 328);
            this.groupBox1.TabIndex = 1;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // elpPartClass
            // 
            this.elpPartClass.EpiGuid = "6a719a22-f21d-4733-bbc9-28c4c3a44605";
            this.elpPartClass.Location = new System.Drawing.Point(16, 16);
            this.elpPartClass.Name = "elpPartClass";
            this.elpPartClass.PreserveSourceList = false;
            this.elpPartClass.Size = new System.Drawing.Size(456, 304);
            resources.ApplyResources(this.elpPartClass, "elpPartClass");
            this.elpPartClass.TabIndex = 0;
            // 
            // PartClassPanel
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "PartClassPanel";
            this.Size = new System.Drawing.Size(496, 344);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    /// <summary>
    /// Designer panel holding a group box with the product group list picker.
    /// </summary>
    public class ProductGroupPanel : Ice.Lib.Framework.EpiBasePanel
    {
        private Ice.Lib.Framework.EpiGroupBox grpProductGroup;
        /// <summary>
        /// Public so that the owning form can reach the picker and pass it to the transaction.
        /// </summary>
        public Ice.Lib.Framework.EpiListPickerPanel elpProdGroups;
        private System.ComponentModel.Container components = null;

        public ProductGroupPanel()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Same disposal pattern as PartClassPanel.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the group box and picker layout and applies localized resources to both.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductGroupPanel));
            this.grpProductGroup = new Ice.Lib.Framework.EpiGroupBox();
            this.elpProdGroups = new Ice.Lib.Framework.EpiListPickerPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grpProductGroup)).BeginInit();
            this.grpProductGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProductGroup
            // 
            this.grpProductGroup.Controls.Add(this.elpProdGroups);
            this.grpProductGroup.EpiGuid = "9942830a-3330-4e6e-93c6-4a78098c98df";
            this.grpProductGroup.Location = new System.Drawing.Point(8, 8);
            this.grpProductGroup.Name = "grpProductGroup";
            this.grpProductGroup.Size = new System.Drawing.Size(480, 328);
            this.grpProductGroup.TabIndex = 21;
            resources.ApplyResources(this.grpProductGroup, "grpProductGroup");
            // 
            // elpProdGroups
            // 
            this.elpProdGroups.EpiGuid = "6a8b685a-4b4d-4a99-94dc-c2f0476bf41f";
            this.elpProdGroups.Location = new System.Drawing.Point(12, 16);
            this.elpProdGroups.Name = "elpProdGroups";
            this.elpProdGroups.PreserveSourceList = false;
            this.elpProdGroups.Size = new System.Drawing.Size(456, 296);
            resources.ApplyResources(this.elpProdGroups, "elpProdGroups");
            this.elpProdGroups.TabIndex = 2;
            // 
            // ProductGroupPanel
            // 
            this.Controls.Add(this.grpProductGroup);
            this.Name = "ProductGroupPanel";
            this.Size = new System.Drawing.Size(496, 344);
            this.Controls.SetChildIndex(this.grpProductGroup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpProductGroup)).EndInit();
            this.grpProductGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    
}
