/*
 * A designer-built panel with a grid that shows the CostPartList table of its own dataset, and a
 * button bound to "ReportParam.partList". The layout hides most columns, leaving only PartNum,
 * PartDescription, SysRowID, SysRevID and BitFlag shown.
 */
using System;
using Ice.Lib.Framework;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
namespace Erp.UI.Proc.CostWBPost
{
	/// <summary>
	/// Summary description for partPanel.
	/// </summary>
    public class partPanel : Ice.Lib.Framework.EpiBasePanel
    {
        // -----------------------------------------
        // FORM DATA
        // -----------------------------------------
        #region data members              
        public Ice.Lib.Framework.EpiUltraGrid grdPart;
        public Ice.Lib.Framework.EpiButton btnPartLookup;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The grid's DataSource is this dataset's CostPartList table, so rows put in that table
        /// appear in grdPart.
        /// </summary>
        private Erp.BO.CostPartListDataSet costPartListDataSet1;

        #endregion

        public partPanel()
        {
            // Every control field stays null until this runs, so nothing may touch the controls
            // before it.
            InitializeComponent();
        }

        // -----------------------------------------
        // [CODEGEN CODE] FORM INITIALIZATION
        // -----------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing shown assigns components, so the null check is what keeps this call from
            // failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // This runs whether or not disposing is true, so the base panel's cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand CostPartList = new Infragistics.Win.UltraWinGrid.UltraGridBand("CostPartList", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(partPanel));
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Company = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_GroupID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_PartNum = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_SearchWord = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SearchWord");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_PartDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ClassID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClassID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TypeCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ProdCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProdCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_StdLaborCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StdLaborCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_StdBurdenCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StdBurdenCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_StdMaterialCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StdMaterialCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_StdSubContCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StdSubContCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_StdMtlBurCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StdMtlBurCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_RevisionNum = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RevisionNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_EffectiveDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EffectiveDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRLaborCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRLaborCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRBurdenCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRBurdenCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRMaterialCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRMaterialCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRSubcontractCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRSubcontractCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRMtlBurCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRMtlBurCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRSetupLaborCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRSetupLaborCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TLRSetupBurdenCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLRSetupBurdenCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRLaborCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRLaborCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRBurdenCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRBurdenCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRMaterialCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRMaterialCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRSubcontractCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRSubcontractCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRMtlBurCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRMtlBurCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRSetupLaborCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRSetupLaborCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LLRSetupBurdenCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LLRSetupBurdenCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_RollupDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RollupDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_AltMethod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AltMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ShortChar01 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ShortChar02 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ShortChar03 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar03");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ShortChar04 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar04");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ShortChar05 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar05");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Number01 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Number02 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Number03 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number03");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Number04 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number04");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Number05 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number05");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Date01 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Date02 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Date03 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date03");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Date04 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date04");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Date05 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date05");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CheckBox01 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckBox01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CheckBox02 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckBox02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CheckBox03 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckBox03");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CheckBox04 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckBox04");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CheckBox05 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckBox05");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_Linked = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Linked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_MfgLotSize = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MfgLotSize");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_SysRowID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_SysRevID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRevID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_LastMaterialCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastMaterialCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_IsMethod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ApprovedMethod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ApprovedMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CurrentRevisionNum = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrentRevisionNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_CurrentRevDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrentRevDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_BitFlag = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitFlag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_GroupIDDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupIDDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_ProdCodeDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProdCodeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_RevisionNumRevShortDesc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RevisionNumRevShortDesc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_RevisionNumPartDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RevisionNumPartDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_RevisionNumRevDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RevisionNumRevDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_TypeCodeTypeDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeCodeTypeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostPartList_RowMod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            this.grdPart = new Ice.Lib.Framework.EpiUltraGrid();
            this.costPartListDataSet1 = new Erp.BO.CostPartListDataSet();
            this.btnPartLookup = new Ice.Lib.Framework.EpiButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costPartListDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPart
            // 
            this.grdPart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPart.BaseCurrencyCols = new string[0];
            this.grdPart.DataSource = this.costPartListDataSet1.CostPartList;
            this.grdPart.DisabledColumns = new string[0];
            CostPartList_Company.Header.VisiblePosition = 0;
            CostPartList_Company.Hidden = true;
            CostPartList_GroupID.Header.VisiblePosition = 1;
            CostPartList_GroupID.Hidden = true;
            CostPartList_PartNum.Header.VisiblePosition = 2;
            CostPartList_SearchWord.Header.VisiblePosition = 3;
            CostPartList_SearchWord.Hidden = true;
            CostPartList_PartDescription.Header.VisiblePosition = 4;
            CostPartList_ClassID.Header.VisiblePosition = 5;
            CostPartList_ClassID.Hidden = true;
            CostPartList_TypeCode.Header.VisiblePosition = 6;
            CostPartList_TypeCode.Hidden = true;
            CostPartList_ProdCode.Header.VisiblePosition = 7;
            CostPartList_ProdCode.Hidden = true;
            CostPartList_StdLaborCost.Header.VisiblePosition = 8;
            CostPartList_StdLaborCost.Hidden = true;
            CostPartList_StdBurdenCost.Header.VisiblePosition = 9;
            CostPartList_StdBurdenCost.Hidden = true;
            CostPartList_StdMaterialCost.Header.VisiblePosition = 10;
            CostPartList_StdMaterialCost.Hidden = true;
            CostPartList_StdSubContCost.Header.VisiblePosition = 11;
            CostPartList_StdSubContCost.Hidden = true;
            CostPartList_StdMtlBurCost.Header.VisiblePosition = 12;
            CostPartList_StdMtlBurCost.Hidden = true;
            CostPartList_RevisionNum.Header.VisiblePosition = 13;
            CostPartList_RevisionNum.Hidden = true;
            CostPartList_EffectiveDate.Header.VisiblePosition = 14;
            CostPartList_EffectiveDate.Hidden = true;
            CostPartList_TLRLaborCost.Header.VisiblePosition = 15;
            CostPartList_TLRLaborCost.Hidden = true;
            CostPartList_TLRBurdenCost.Header.VisiblePosition = 16;
            CostPartList_TLRBurdenCost.Hidden = true;
            CostPartList_TLRMaterialCost.Header.VisiblePosition = 17;
            CostPartList_TLRMaterialCost.Hidden = true;
            CostPartList_TLRSubcontractCost.Header.VisiblePosition = 18;
            CostPartList_TLRSubcontractCost.Hidden = true;
            CostPartList_TLRMtlBurCost.Header.VisiblePosition = 19;
            CostPartList_TLRMtlBurCost.Hidden = true;
            CostPartList_TLRSetupLaborCost.Header.VisiblePosition = 20;
            CostPartList_TLRSetupLaborCost.Hidden = true;
            CostPartList_TLRSetupBurdenCost.Header.VisiblePosition = 21;
            CostPartList_TLRSetupBurdenCost.Hidden = true;
            CostPartList_LLRLaborCost.Header.VisiblePosition = 22;
            CostPartList_LLRLaborCost.Hidden = true;
            CostPartList_LLRBurdenCost.Header.VisiblePosition = 23;
            CostPartList_LLRBurdenCost.Hidden = true;
            CostPartList_LLRMaterialCost.Header.VisiblePosition = 24;
            CostPartList_LLRMaterialCost.Hidden = true;
            CostPartList_LLRSubcontractCost.Header.VisiblePosition = 25;
            CostPartList_LLRSubcontractCost.Hidden = true;
            CostPartList_LLRMtlBurCost.Header.VisiblePosition = 26;
            CostPartList_LLRMtlBurCost.Hidden = true;
            CostPartList_LLRSetupLaborCost.Header.VisiblePosition = 27;
            CostPartList_LLRSetupLaborCost.Hidden = true;
            CostPartList_LLRSetupBurdenCost.Header.VisiblePosition = 28;
            CostPartList_LLRSetupBurdenCost.Hidden = true;
            CostPartList_RollupDate.Header.VisiblePosition = 29;
            CostPartList_RollupDate.Hidden = true;
            CostPartList_AltMethod.Header.VisiblePosition = 30;
            CostPartList_AltMethod.Hidden = true;
            CostPartList_ShortChar01.Header.VisiblePosition = 31;
            CostPartList_ShortChar01.Hidden = true;
            CostPartList_ShortChar02.Header.VisiblePosition = 32;
            CostPartList_ShortChar02.Hidden = true;
            CostPartList_ShortChar03.Header.VisiblePosition = 33;
            CostPartList_ShortChar03.Hidden = true;
            CostPartList_ShortChar04.Header.VisiblePosition = 34;
            CostPartList_ShortChar04.Hidden = true;
            CostPartList_ShortChar05.Header.VisiblePosition = 35;
            CostPartList_ShortChar05.Hidden = true;
            CostPartList_Number01.Header.VisiblePosition = 36;
            CostPartList_Number01.Hidden = true;
            CostPartList_Number02.Header.VisiblePosition = 37;
            CostPartList_Number02.Hidden = true;
            CostPartList_Number03.Header.VisiblePosition = 38;
            CostPartList_Number03.Hidden = true;
            CostPartList_Number04.Header.VisiblePosition = 39;
            CostPartList_Number04.Hidden = true;
            CostPartList_Number05.Header.VisiblePosition = 40;
            CostPartList_Number05.Hidden = true;
            CostPartList_Date01.Header.VisiblePosition = 41;
            CostPartList_Date01.Hidden = true;
            CostPartList_Date02.Header.VisiblePosition = 42;
            CostPartList_Date02.Hidden = true;
            CostPartList_Date03.Header.VisiblePosition = 43;
            CostPartList_Date03.Hidden = true;
            CostPartList_Date04.Header.VisiblePosition = 44;
            CostPartList_Date04.Hidden = true;
            CostPartList_Date05.Header.VisiblePosition = 45;
            CostPartList_Date05.Hidden = true;
            CostPartList_CheckBox01.Header.VisiblePosition = 46;
            CostPartList_CheckBox01.Hidden = true;
            CostPartList_CheckBox02.Header.VisiblePosition = 47;
            CostPartList_CheckBox02.Hidden = true;
            CostPartList_CheckBox03.Header.VisiblePosition = 48;
            CostPartList_CheckBox03.Hidden = true;
            CostPartList_CheckBox04.Header.VisiblePosition = 49;
            CostPartList_CheckBox04.Hidden = true;
            CostPartList_CheckBox05.Header.VisiblePosition = 50;
            CostPartList_CheckBox05.Hidden = true;
            CostPartList_Linked.Header.VisiblePosition = 51;
            CostPartList_Linked.Hidden = true;
            CostPartList_MfgLotSize.Header.VisiblePosition = 52;
            CostPartList_MfgLotSize.Hidden = true;
            CostPartList_SysRowID.Header.VisiblePosition = 53;
            CostPartList_SysRevID.Header.VisiblePosition = 55;
            CostPartList_LastMaterialCost.Header.VisiblePosition = 54;
            CostPartList_LastMaterialCost.Hidden = true;
            CostPartList_IsMethod.Header.VisiblePosition = 56;
            CostPartList_IsMethod.Hidden = true;
            CostPartList_ApprovedMethod.Header.VisiblePosition = 57;
            CostPartList_ApprovedMethod.Hidden = true;
            CostPartList_CurrentRevisionNum.Header.VisiblePosition = 58;
            CostPartList_CurrentRevisionNum.Hidden = true;
            CostPartList_CurrentRevDescription.Header.VisiblePosition = 59;
            CostPartList_CurrentRevDescription.Hidden = true;
            CostPartList_BitFlag.Header.VisiblePosition = 62;
            CostPartList_GroupIDDescription.Header.VisiblePosition = 60;
            CostPartList_GroupIDDescription.Hidden = true;
            CostPartList_ProdCodeDescription.Header.VisiblePosition = 61;
            CostPartList_ProdCodeDescription.Hidden = true;
            CostPartList_RevisionNumRevShortDesc.Header.VisiblePosition = 65;
            CostPartList_RevisionNumRevShortDesc.Hidden = true;
            CostPartList_RevisionNumPartDescription.Header.VisiblePosition = 63;
            CostPartList_RevisionNumPartDescription.Hidden = true;
            CostPartList_RevisionNumRevDescription.Header.VisiblePosition = 64;
            CostPartList_RevisionNumRevDescription.Hidden = true;
            CostPartList_TypeCodeTypeDescription.Header.VisiblePosition = 66;
            CostPartList_TypeCodeTypeDescription.Hidden = true;
            CostPartList_RowMod.Header.VisiblePosition = 68;
            CostPartList_RowMod.Hidden = true;
            CostPartList.Columns.AddRange(new object[] {
            CostPartList_Company,
            CostPartList_GroupID,
            CostPartList_PartNum,
            CostPartList_SearchWord,
            CostPartList_PartDescription,
            CostPartList_ClassID,
            CostPartList_TypeCode,
            CostPartList_ProdCode,
            CostPartList_StdLaborCost,
            CostPartList_StdBurdenCost,
            CostPartList_StdMaterialCost,
            CostPartList_StdSubContCost,
            CostPartList_StdMtlBurCost,
            CostPartList_RevisionNum,
            CostPartList_EffectiveDate,
            CostPartList_TLRLaborCost,
            CostPartList_TLRBurdenCost,
            CostPartList_TLRMaterialCost,
            CostPartList_TLRSubcontractCost,
            CostPartList_TLRMtlBurCost,
            CostPartList_TLRSetupLaborCost,
            CostPartList_TLRSetupBurdenCost,
            CostPartList_LLRLaborCost,
            CostPartList_LLRBurdenCost,
            CostPartList_LLRMaterialCost,
            CostPartList_LLRSubcontractCost,
            CostPartList_LLRMtlBurCost,
            CostPartList_LLRSetupLaborCost,
            CostPartList_LLRSetupBurdenCost,
            CostPartList_RollupDate,
            CostPartList_AltMethod,
            CostPartList_ShortChar01,
            CostPartList_ShortChar02,
            CostPartList_ShortChar03,
            CostPartList_ShortChar04,
            CostPartList_ShortChar05,
            CostPartList_Number01,
            CostPartList_Number02,
            CostPartList_Number03,
            CostPartList_Number04,
            CostPartList_Number05,
            CostPartList_Date01,
            CostPartList_Date02,
            CostPartList_Date03,
            CostPartList_Date04,
            CostPartList_Date05,
            CostPartList_CheckBox01,
            CostPartList_CheckBox02,
            CostPartList_CheckBox03,
            CostPartList_CheckBox04,
            CostPartList_CheckBox05,
            CostPartList_Linked,
            CostPartList_MfgLotSize,
            CostPartList_SysRowID,
            CostPartList_SysRevID,
            CostPartList_LastMaterialCost,
            CostPartList_IsMethod,
            CostPartList_ApprovedMethod,
            CostPartList_CurrentRevisionNum,
            CostPartList_CurrentRevDescription,
            CostPartList_BitFlag,
            CostPartList_GroupIDDescription,
            CostPartList_ProdCodeDescription,
            CostPartList_RevisionNumRevShortDesc,
            CostPartList_RevisionNumPartDescription,
            CostPartList_RevisionNumRevDescription,
            CostPartList_TypeCodeTypeDescription,
            CostPartList_RowMod});
            this.grdPart.DisplayLayout.BandsSerializer.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridBand[] {
            CostPartList});
            this.grdPart.DisplayLayout.MaxBandDepth = 1;
            this.grdPart.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grdPart.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdPart.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.grdPart.DocCurrencyCols = new string[0];
            this.grdPart.EpiBinding = "partList";
            this.grdPart.EpiGuid = "28070f1d-69c0-49ff-90c4-4d1553f2e12d";
            this.grdPart.Location = new System.Drawing.Point(16, 32);
            this.grdPart.Name = "grdPart";
            this.grdPart.PreserveColSettings = new string[0];
            this.grdPart.Size = new System.Drawing.Size(464, 304);
            this.grdPart.TabIndex = 64;
            resources.ApplyResources(this.grdPart, "grdPart");
            // 
            // costPartListDataSet1
            // 
            this.costPartListDataSet1.DataSetName = "CostPartListDataSet";
            this.costPartListDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.costPartListDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnPartLookup
            // 
            this.btnPartLookup.DBColumn = "partList";
            this.btnPartLookup.EpiBinding = "ReportParam.partList";
            this.btnPartLookup.EpiGuid = "05672cdd-3a87-4a78-b718-ec0ec6fcda99";
            this.btnPartLookup.Location = new System.Drawing.Point(16, 7);
            this.btnPartLookup.Name = "btnPartLookup";
            this.btnPartLookup.Size = new System.Drawing.Size(96, 22);
            this.btnPartLookup.TabIndex = 81;
            resources.ApplyResources(this.btnPartLookup, "btnPartLookup");
            this.btnPartLookup.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // partPanel
            // 
            this.Controls.Add(this.btnPartLookup);
            this.Controls.Add(this.grdPart);
            this.Name = "partPanel";
            this.Size = new System.Drawing.Size(496, 344);
            this.Controls.SetChildIndex(this.grdPart, 0);
            this.Controls.SetChildIndex(this.btnPartLookup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costPartListDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
