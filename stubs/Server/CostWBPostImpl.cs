// Stand-in for the application server: the CostWBPost process and a list service by business-object
// name, run in-process on the session's data file (CostData.xml beside this file). Changes are saved
// back to that file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Ice.Core;
using Erp.Proc;

namespace Erp.Proxy
{
    public class ListImpl
    {
        private static readonly Dictionary<string, string> Lists = new Dictionary<string, string>
        {
            { "CostWorkBenchAdapter", "CostWorkBenchList" }, { "CostPartSearchAdapter", "CostPartList" },
            { "ProdGrupAdapter", "ProdGrupList" }, { "PartClassAdapter", "PartClassList" },
            { "PlantCostAdapter", "PlantCostList" }, { "ReasonAdapter", "ReasonList" },
            { "AgentSchedAdapter", "AgentSchedList" }, { "SysAgentTaskAdapter", "SysAgentTask" }
        };

        private readonly Session session;

        public ListImpl(Session session)
        {
            this.session = session;
        }

        /// <summary>
        /// The business object's rows allowed by the filter: "=", "AND", and "lookup(Col, 'a,b') > 0"
        /// (Col is one of the listed values).
        /// </summary>
        public DataTable GetList(string adapterName, string whereClause)
        {
            DataTable all = session.Data.Tables[Lists[adapterName]];
            string filter = Regex.Replace(whereClause ?? "", @"lookup\((\w+),\s*'((?:[^']|'')*)'\)\s*>\s*0",
                m => m.Groups[1].Value + " IN ('" + m.Groups[2].Value.Replace(",", "','") + "')");
            DataTable rows = all.Clone();
            foreach (DataRow row in all.Select(filter)) rows.ImportRow(row);
            return rows;
        }
    }
}

namespace Erp.Proxy.Proc
{
    public class CostWBPostImpl
    {
        public const string UriPath = "Erp/Proc/CostWBPost";
        private readonly Session session;

        public CostWBPostImpl(Session session)
        {
            this.session = session;
        }

        private DataTable Table(string name)
        {
            return session.Data.Tables[name];
        }

        private static DataRow Find(DataTable table, string column, object value)
        {
            foreach (DataRow row in table.Rows)
                if (row[column].Equals(value)) return row;
            return null;
        }

        private static string[] Split(object list)
        {
            return list.ToString().Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public CostWBPostDataSet GetNewParameters()
        {
            CostWBPostDataSet ds = new CostWBPostDataSet();
            DataRow row = ds.CostWBPost.NewRow();
            row["AgentID"] = Table("SysAgent").Rows[0]["AgentID"];
            ds.CostWBPost.Rows.Add(row);
            return ds;
        }

        public void GroupIDDefaults(string groupID, ref string plantList, CostWBPostDataSet ds)
        {
            DataRow group = Find(Table("CostWorkBenchList"), "GroupID", groupID);
            if (group == null) throw new ApplicationException("Cost group " + groupID + " not found.");
            DataRow row = ds.CostWBPost.Rows[0];
            row["GroupID"] = groupID;
            row["PostToPlantCostID"] = group["PlantCostID"];
            ChangePostToPlantCostID(group["PlantCostID"].ToString(), ref plantList);
        }

        /// <summary>The plant cost ID's plants as "Plant`Name~Plant`Name".</summary>
        public void ChangePostToPlantCostID(string plantCostID, ref string plantList)
        {
            List<string> plants = new List<string>();
            foreach (DataRow plant in Table("Plant").Rows)
                if (plant["PlantCostID"].ToString() == plantCostID) plants.Add(plant["Plant"] + "`" + plant["Name"]);
            plantList = string.Join("~", plants);
        }

        public void RunDirect(CostWBPostDataSet ds)
        {
            Post(ds);
        }

        /// <summary>Schedule 0 posts now; any other stores the parameters as an agent task of that schedule.</summary>
        public void SubmitToAgent(CostWBPostDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName)
        {
            if (agentSchedNum == 0)
            {
                Post(ds);
                return;
            }
            DataTable tasks = Table("SysAgentTask");
            DataRow task = agentTaskNum > 0 ? Find(tasks, "AgentTaskNum", agentTaskNum) : null;
            if (task == null)
            {
                int next = 1;
                foreach (DataRow t in tasks.Rows) next = Math.Max(next, (int)t["AgentTaskNum"] + 1);
                task = tasks.Rows.Add(agentID, agentSchedNum, next, processName);
            }
            task["AgentSchedNum"] = agentSchedNum;
            CostWBPostDataSet stored = new CostWBPostDataSet();
            stored.Merge(ds);
            stored.CostWBPost.Rows[0]["AgentSchedNum"] = agentSchedNum;
            stored.CostWBPost.Rows[0]["AgentTaskNum"] = task["AgentTaskNum"];
            StoreParams(processName, (int)task["AgentTaskNum"], stored);
        }

        public CostWBPostDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            CostWBPostDataSet ds = new CostWBPostDataSet();
            DataRow stored = Find(Table("SysTaskParam"), "AgentTaskNum", agentTaskNum);
            if (stored == null) throw new ApplicationException("Agent task " + agentTaskNum + " not found.");
            ds.ReadXml(new StringReader(stored["Params"].ToString()));
            return ds;
        }

        /// <summary>Stores the parameters as the process's task definition (task number 0).</summary>
        public void SaveProcessTask(string processName, CostWBPostDataSet ds)
        {
            StoreParams(processName, 0, ds);
        }

        public void GetParamTaskDef(CostWBPostDataSet ds)
        {
            DataRow stored = Find(Table("SysTaskParam"), "AgentTaskNum", 0);
            if (stored == null) return;
            ds.Clear();
            ds.ReadXml(new StringReader(stored["Params"].ToString()));
        }

        private void StoreParams(string processName, int agentTaskNum, CostWBPostDataSet ds)
        {
            DataTable table = Table("SysTaskParam");
            DataRow row = Find(table, "AgentTaskNum", agentTaskNum) ?? table.Rows.Add(processName, agentTaskNum);
            row["Params"] = ds.GetXml();
            session.Save();
        }

        public string GetTokenList(string tokenDataType)
        {
            List<string> tokens = new List<string>();
            foreach (DataRow token in Table("Token").Rows)
                if (token["DataType"].ToString() == tokenDataType) tokens.Add(token["Token"].ToString());
            return string.Join("~", tokens);
        }

        /// <summary>
        /// Writes the group's proposed costs into the part cost rows of PostToPlantCostID (labor only with
        /// PostLabor, burden only with PostBurden) for the group's parts allowed by the first filter list
        /// given (parts, product groups, part classes), and logs one line a part.
        /// </summary>
        private void Post(CostWBPostDataSet ds)
        {
            DataRow p = ds.CostWBPost.Rows[0];
            string[] parts = Split(p["PartList"]), groups = Split(p["ProdGroupList"]), classes = Split(p["PartClassList"]);
            string plantCostID = p["PostToPlantCostID"].ToString();
            List<string> log = new List<string>();
            foreach (DataRow part in Table("CostPartList").Rows)
            {
                if (!part["GroupID"].Equals(p["GroupID"])) continue;
                if (parts.Length > 0 ? Array.IndexOf(parts, part["PartNum"].ToString()) < 0
                    : groups.Length > 0 ? Array.IndexOf(groups, part["ProdCode"].ToString()) < 0
                    : classes.Length > 0 && Array.IndexOf(classes, part["ClassID"].ToString()) < 0) continue;
                DataRow cost = null;
                foreach (DataRow c in Table("PartCost").Rows)
                    if (c["PartNum"].Equals(part["PartNum"]) && c["CostID"].ToString() == plantCostID) cost = c;
                if (cost == null) cost = Table("PartCost").Rows.Add(part["PartNum"], plantCostID, 0m, 0m, 0m, 0m, 0m);
                foreach (string column in new[] { "StdMaterialCost", "StdSubContCost", "StdMtlBurCost" }) cost[column] = part[column];
                if ((bool)p["PostLabor"]) cost["StdLaborCost"] = part["StdLaborCost"];
                if ((bool)p["PostBurden"]) cost["StdBurdenCost"] = part["StdBurdenCost"];
                log.Add(string.Format("{0} posted to {1}: labor {2}, burden {3}, material {4}; reason {5}", part["PartNum"], plantCostID,
                    cost["StdLaborCost"], cost["StdBurdenCost"], cost["StdMaterialCost"], p["ReasonCode"]));
            }
            if (p["LogFileName"].ToString().Length > 0) File.WriteAllLines(p["LogFileName"].ToString(), log);
            session.Save();
        }
    }
}
