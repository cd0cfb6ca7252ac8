/*
 * Wraps a server-side cost workbench posting process for a client form: it holds one parameter
 * dataset, connects to the process through the session of the launching object, and forwards that
 * dataset to the server calls. BOConnect must run first, because every other server call goes
 * through procBO, which only BOConnect assigns. A caller typically loads parameters
 * (GetNewParameters, GetParamsFromAgent or GetParamTaskDef), edits them through ReportData, then
 * runs them now (RunDirect), queues them (SubmitToAgent) or saves them (SaveProcessTask). Each
 * wrapper returns true on success; any exception is rethrown to the caller unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Core;


using Erp.Proxy.Proc;
using Erp.Proc;
using Erp.Adapters;


namespace Erp.Adapters
{
    public class CostWBPostAdapter 
    {
        /// <summary>
        /// Server proxy for the process; stays unassigned until BOConnect succeeds.
        /// </summary>
        private Erp.Proxy.Proc.CostWBPostImpl procBO;
        /// <summary>
        /// The single parameter dataset that all server calls read or fill; it is created once and
        /// never replaced, only cleared and merged into.
        /// </summary>
        private Erp.Proc.CostWBPostDataSet procData;
        private object sender;
        /// <summary>
        /// Set only after procBO is created, so a failed connect can be retried.
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// Only prepares an empty dataset and stores the sender; no server connection is made here.
        /// </summary>
        public CostWBPostAdapter(object Sender) 
        {
            procData = new Erp.Proc.CostWBPostDataSet();
            sender = Sender;
            isConnected = false;
        }

        /// <summary>
        /// Returns the live dataset rather than a copy, so edits made through it are what
        /// RunDirect, SubmitToAgent and SaveProcessTask send.
        /// </summary>
        public Erp.Proc.CostWBPostDataSet ReportData
        {
            get
            {
                return procData;
            }
        }
        
        public object Sender
        {
            get
            {
                return sender;
            }
        }

        public void clearData()
        {
            this.procData.Clear();
        }
        
        /// <summary>
        /// Repeated calls after a success return true without creating a new proxy.
        /// </summary>
        public bool BOConnect()
        {
            if (isConnected)
            {
                return true;
            }
            bool outResult = true;
            try
            {
                // The sender must implement an interface named ILaunch and carry a non-null
                // Session; the proxy is bound to that session.
                if (sender != null && sender.GetType().GetInterface("ILaunch") != null && ((Ice.Lib.Framework.ILaunch)sender).Session != null)
                {
                    Ice.Core.Session session = ((Ice.Lib.Framework.ILaunch)sender).Session;
                    this.procBO = WCFServiceSupport.CreateImpl<Erp.Proxy.Proc.CostWBPostImpl>(session, CostWBPostImpl.UriPath);
                }
                else
                {
                    throw new System.ApplicationException(Ice.Lib.Framework.EpiString.GetString("invalidSender"));
                }
                isConnected = true;
            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;

        }
        
        public bool GetNewParameters()
        {
            Erp.Proc.CostWBPostDataSet outArg_procData;
            bool outResult = true;
            try
            {
                // Clearing first means the result holds only the server's new defaults; Merge with
                // preserveChanges false lets incoming values win, and MissingSchemaAction.Ignore
                // drops tables or columns the local schema lacks.
                this.procData.Clear();
                outArg_procData = this.procBO.GetNewParameters();
                this.procData.Merge(outArg_procData, false, MissingSchemaAction.Ignore);

            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;

        }
        
        public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            Erp.Proc.CostWBPostDataSet outArg_procData;
            bool outResult = true;
            try
            {
                outArg_procData = this.procBO.GetParamsFromAgent(agentID,agentSchedNum,agentTaskNum);
                // The fetched parameters replace the current ones whenever the agent returned a
                // CostWBPost row, even when the adapter's own data is empty.
                if (outArg_procData.CostWBPost.Count>0)
                {
                    this.procData.Clear();
                    this.procData.Merge(outArg_procData, false, MissingSchemaAction.Ignore);
                }
            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;

        }
        
        public string GetTokenList(string tokenDataType)
        {
            string outResult = "";
            try
            {
                // Passes the server's string straight back; any failure propagates.
                outResult = this.procBO.GetTokenList(tokenDataType);

            }
            catch
            {
                throw;
            }
            return outResult;

        }
        
        public bool RunDirect()
        {
            bool outResult = true;
            try
            {
                this.procBO.RunDirect(this.procData);

            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;

        }

        public bool SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            bool outResult = true;
            try
            {
                // The same process name is also passed by SaveProcessTask.
                this.procBO.SubmitToAgent(this.procData,agentID,agentSchedNum,agentTaskNum, "Erp.UIProc.CostWBPost");

            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;

        }
        
        public bool SaveProcessTask()
        {
            bool outResult = true;
            try
            {
                this.procBO.SaveProcessTask("Erp.UIProc.CostWBPost",this.procData);
            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;
        }

        public  bool GetParamTaskDef()
        {
            bool outResult = true;
            try
            {
                this.procBO.GetParamTaskDef(this.procData);
            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;
        }

        public bool GroupIDDefaults(string groupID, out string plantList)
        {
            // Initialised before being passed by reference, so the caller gets an empty string if
            // the server leaves it unchanged.
            plantList = "";
            bool outResult = true;
            try
            {
                // Passes the current dataset along with the group ID.
                this.procBO.GroupIDDefaults(groupID,ref plantList,this.procData);
            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;
        }

        public bool ChangePostToPlantCostID(string plantCostID,out string plantList)
        {
            plantList="";
            bool outResult = true;
            try
            {
                // Unlike GroupIDDefaults, this call does not pass the parameter dataset.
                this.procBO.ChangePostToPlantCostID(plantCostID,ref plantList);
            }
            catch
            {
                outResult = false;
                throw;
            }
            return outResult;
        }   
    }
}
