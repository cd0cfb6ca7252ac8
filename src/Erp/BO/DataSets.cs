/*
 * Builds the in-memory table schemas used here: the cost part list, the product group and part
 * class lists, and the single cost workbench post parameter table. Schema.Add creates the columns.
 * It splits a comma-separated name list and gives every column in that list the same type and
 * default. Each typed DataSet adds one table in its constructor and exposes it through a property
 * that looks the table up by name. The list tables default to DBNull, while the post table's
 * columns get non-null defaults.
 */
using System;
using System.Data;

namespace Erp.BO
{
    internal static class Schema
    {
        /// <summary>Adds the comma-separated columns of one type, each with the given default.</summary>
        internal static void Add(DataTable table, Type type, object defaultValue, string names)
        {
            // Names are split on commas only, so a space next to a comma stays part of the column
            // name. A name used twice makes Columns.Add throw DuplicateNameException. A null
            // default becomes DBNull.Value, which is also what a column has when no default is
            // set.
            foreach (string name in names.Split(','))
                table.Columns.Add(name, type).DefaultValue = defaultValue ?? DBNull.Value;
        }
    }

    public class CostPartListDataTable : DataTable
    {
        public CostPartListDataTable() : base("CostPartList")
        {
            // Columns are added one type at a time, so their ordinals follow this grouping:
            // strings, then decimals, dates, booleans, SysRowID, SysRevID and BitFlag. Code that
            // reads columns by index depends on this order.
            Schema.Add(this, typeof(string), null, "Company,GroupID,PartNum,SearchWord,PartDescription,ClassID,TypeCode,ProdCode,RevisionNum,AltMethod,"
                + "ShortChar01,ShortChar02,ShortChar03,ShortChar04,ShortChar05,CurrentRevisionNum,CurrentRevDescription,GroupIDDescription,"
                + "ProdCodeDescription,RevisionNumRevShortDesc,RevisionNumPartDescription,RevisionNumRevDescription,TypeCodeTypeDescription,RowMod");
            Schema.Add(this, typeof(decimal), null, "StdLaborCost,StdBurdenCost,StdMaterialCost,StdSubContCost,StdMtlBurCost,TLRLaborCost,TLRBurdenCost,"
                + "TLRMaterialCost,TLRSubcontractCost,TLRMtlBurCost,TLRSetupLaborCost,TLRSetupBurdenCost,LLRLaborCost,LLRBurdenCost,LLRMaterialCost,"
                + "LLRSubcontractCost,LLRMtlBurCost,LLRSetupLaborCost,LLRSetupBurdenCost,Number01,Number02,Number03,Number04,Number05,MfgLotSize,LastMaterialCost");
            Schema.Add(this, typeof(DateTime), null, "EffectiveDate,RollupDate,Date01,Date02,Date03,Date04,Date05");
            Schema.Add(this, typeof(bool), null, "CheckBox01,CheckBox02,CheckBox03,CheckBox04,CheckBox05,Linked,IsMethod,ApprovedMethod");
            Schema.Add(this, typeof(Guid), null, "SysRowID");
            Schema.Add(this, typeof(long), null, "SysRevID");
            Schema.Add(this, typeof(int), null, "BitFlag");
        }

        /// <summary>
        /// Rows.Count also counts rows marked Deleted until their changes are accepted.
        /// </summary>
        public int Count { get { return Rows.Count; } }
    }

    public class CostPartListDataSet : DataSet
    {
        public CostPartListDataSet()
        {
            DataSetName = "CostPartListDataSet";
            // The table is named "CostPartList" in its own constructor, and the property below
            // looks it up by that name.
            Tables.Add(new CostPartListDataTable());
        }

        /// <summary>
        /// Tables[name] gives null for an unknown name, so a renamed table makes this property null
        /// rather than throwing.
        /// </summary>
        public CostPartListDataTable CostPartList { get { return (CostPartListDataTable)Tables["CostPartList"]; } }
    }

    public class ProdGrupListDataSet : DataSet
    {
        public ProdGrupListDataSet()
        {
            // Tables.Add(name) creates and returns the table, so it gets its two string columns in
            // one step. DataSetName is left at the DataSet default here, unlike the cost part and
            // post sets.
            Schema.Add(Tables.Add("ProdGrupList"), typeof(string), null, "ProdCode,Description");
        }

        public DataTable ProdGrupList { get { return Tables["ProdGrupList"]; } }
    }

    public class PartClassListDataSet : DataSet
    {
        public PartClassListDataSet()
        {
            Schema.Add(Tables.Add("PartClassList"), typeof(string), null, "ClassID,Description");
        }

        public DataTable PartClassList { get { return Tables["PartClassList"]; } }
    }
}

namespace Erp.Proc
{
    public class CostWBPostDataTable : DataTable
    {
        public CostWBPostDataTable() : base("CostWBPost")
        {
            // Unlike the list tables, these columns default to an empty string, 0L, 0 and false. A
            // new parameter row therefore holds no DBNull, so converting its agent, schedule and
            // task fields to numbers does not fail on a fresh row.
            Erp.BO.Schema.Add(this, typeof(string), "", "AgentID,GroupID,PostToPlantCostID,ReasonCode,LogFileName,PartList,ProdGroupList,PartClassList");
            Erp.BO.Schema.Add(this, typeof(long), 0L, "AgentSchedNum");
            Erp.BO.Schema.Add(this, typeof(int), 0, "AgentTaskNum");
            Erp.BO.Schema.Add(this, typeof(bool), false, "RecurringTask,PostLabor,PostBurden");
        }

        /// <summary>
        /// As with CostPartList, deleted rows still count until their changes are accepted.
        /// </summary>
        public int Count { get { return Rows.Count; } }
    }

    public class CostWBPostDataSet : DataSet
    {
        public CostWBPostDataSet()
        {
            DataSetName = "CostWBPostDataSet";
            Tables.Add(new CostWBPostDataTable());
        }

        public CostWBPostDataTable CostWBPost { get { return (CostWBPostDataTable)Tables["CostWBPost"]; } }
    }
}
