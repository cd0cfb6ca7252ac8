using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Erp.Adapters.Controls;
using Erp.UI.Controls.Combos;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Ice.Lib.Framework;

namespace Erp.UI.Proc.CostWBPost
{
    public class DetailPanel : EpiBasePanel
    {
        #region Required designer variable
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Ice.Lib.Framework.EpiGroupBox groupBox1;
        public Ice.Lib.Framework.EpiTextBox txtLogFilename;
        public Ice.Lib.Framework.EpiButton btnLogFilename;
        public Ice.Lib.Framework.EpiTextBox txtPartClass;
        private Ice.Lib.Framework.EpiLabel lblPartClasses;
        public Ice.Lib.Framework.EpiTextBox txtProdGroup;
        private Ice.Lib.Framework.EpiLabel lblProdGroups;
        public Ice.Lib.Framework.EpiTextBox txtPart;
        private Ice.Lib.Framework.EpiLabel lblParts;
        public Ice.Lib.Framework.EpiTextBox txtGroupID;
        private Ice.Lib.Framework.EpiLabel lblLaborRates;
        private Ice.Lib.Framework.EpiCheckBox chkLaborRates;
        private Ice.Lib.Framework.EpiLabel lblBurdenRates;
        private Ice.Lib.Framework.EpiCheckBox chkBurdenRates;
        private Ice.Lib.Framework.EpiLabel lblReason;
        public PlantCostCombo cboPlantCost;
        public ReasonCombo cboReason;
        private Ice.Lib.Framework.EpiLabel lblPostToPlantCostID;
        private Ice.Lib.Framework.EpiButton btnPlants;
        private Ice.Lib.Framework.EpiLabel lblGroupID;
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DetailPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            this.groupBox1 = new Ice.Lib.Framework.EpiGroupBox();
            this.lblGroupID = new Ice.Lib.Framework.EpiLabel();
            this.btnPlants = new Ice.Lib.Framework.EpiButton();
            this.cboReason = new Erp.UI.Controls.Combos.ReasonCombo();
            this.cboPlantCost = new Erp.Adapters.Controls.PlantCostCombo();
            this.lblReason = new Ice.Lib.Framework.EpiLabel();
            this.chkBurdenRates = new Ice.Lib.Framework.EpiCheckBox();
            this.lblBurdenRates = new Ice.Lib.Framework.EpiLabel();
            this.chkLaborRates = new Ice.Lib.Framework.EpiCheckBox();
            this.lblLaborRates = new Ice.Lib.Framework.EpiLabel();
            this.txtGroupID = new Ice.Lib.Framework.EpiTextBox();
            this.txtPartClass = new Ice.Lib.Framework.EpiTextBox();
            this.lblPartClasses = new Ice.Lib.Framework.EpiLabel();
            this.txtProdGroup = new Ice.Lib.Framework.EpiTextBox();
            this.lblProdGroups = new Ice.Lib.Framework.EpiLabel();
            this.txtPart = new Ice.Lib.Framework.EpiTextBox();
            this.lblParts = new Ice.Lib.Framework.EpiLabel();
            this.lblPostToPlantCostID = new Ice.Lib.Framework.EpiLabel();
            this.txtLogFilename = new Ice.Lib.Framework.EpiTextBox();
            this.btnLogFilename = new Ice.Lib.Framework.EpiButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlantCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBurdenRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLaborRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProdGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFilename)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLogFilename);
            this.groupBox1.Controls.Add(this.btnLogFilename);
            this.groupBox1.Controls.Add(this.lblGroupID);
            this.groupBox1.Controls.Add(this.btnPlants);
            this.groupBox1.Controls.Add(this.cboReason);
            this.groupBox1.Controls.Add(this.cboPlantCost);
            this.groupBox1.Controls.Add(this.lblReason);
            this.groupBox1.Controls.Add(this.chkBurdenRates);
            this.groupBox1.Controls.Add(this.lblBurdenRates);
            this.groupBox1.Controls.Add(this.chkLaborRates);
            this.groupBox1.Controls.Add(this.lblLaborRates);
            this.groupBox1.Controls.Add(this.txtGroupID);
            this.groupBox1.Controls.Add(this.txtPartClass);
            this.groupBox1.Controls.Add(this.lblPartClasses);
            this.groupBox1.Controls.Add(this.txtProdGroup);
            this.groupBox1.Controls.Add(this.lblProdGroups);
            this.groupBox1.Controls.Add(this.txtPart);
            this.groupBox1.Controls.Add(this.lblParts);
            this.groupBox1.Controls.Add(this.lblPostToPlantCostID);
            this.groupBox1.EpiGuid = "e67f0198-2fbc-49a8-b06b-515bb0ce3b1a";
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(594, 261);
            this.groupBox1.TabIndex = 41;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // lblGroupID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblGroupID.Appearance = appearance2;
            this.lblGroupID.EpiGuid = "1cec1197-037b-46e5-8e23-38f71883798c";
            this.lblGroupID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGroupID.Location = new System.Drawing.Point(46, 24);
            this.lblGroupID.Name = "lblGroupID";
            this.lblGroupID.Size = new System.Drawing.Size(120, 20);
            this.lblGroupID.TabIndex = 18;
            resources.ApplyResources(this.lblGroupID, "lblGroupID");
            // 
            // btnPlants
            // 
            this.btnPlants.DBColumn = "ShowAffectedPlants";
            this.btnPlants.EpiBinding = "ReportParam.ShowAffectedPlants";
            this.btnPlants.EpiGuid = "cd8d90ac-8afe-49fb-a01a-0effab4b101b";
            this.btnPlants.Location = new System.Drawing.Point(366, 47);
            this.btnPlants.Name = "btnPlants";
            this.btnPlants.Size = new System.Drawing.Size(96, 22);
            this.btnPlants.TabIndex = 4;
            resources.ApplyResources(this.btnPlants, "btnPlants");
            this.btnPlants.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cboReason
            // 
            this.cboReason.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cboReason.DBColumn = "ReasonCode";
            this.cboReason.DescColumnName = "ReasonCodeDesc";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboReason.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboReason.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cboReason.EpiAltSearchMethod = null;
            this.cboReason.EpiBinding = "ReportParam.ReasonCode";
            this.cboReason.EpiGuid = "ef67d97e-ff6a-4eb1-80ae-2f563682fdc7";
            this.cboReason.EpiHiddenColumnsAppend = new string[] {
        "ReasonType"};
            this.cboReason.EpiLabel = "lblReason";
            this.cboReason.Location = new System.Drawing.Point(174, 186);
            this.cboReason.Name = "cboReason";
            this.cboReason.Size = new System.Drawing.Size(184, 22);
            this.cboReason.TabIndex = 16;
            // 
            // cboPlantCost
            // 
            this.cboPlantCost.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cboPlantCost.CustomBoName = null;
            this.cboPlantCost.DBColumn = "PostToPlantCostID";
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboPlantCost.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cboPlantCost.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cboPlantCost.EpiBinding = "ReportParam.PostToPlantCostID";
            this.cboPlantCost.EpiGuid = "a701e700-02cd-4e25-8550-781c1e7d60ca";
            this.cboPlantCost.EpiLabel = "lblPostToPlantCostID";
            this.cboPlantCost.Location = new System.Drawing.Point(174, 48);
            this.cboPlantCost.Name = "cboPlantCost";
            this.cboPlantCost.RetrieveOnActivate = false;
            this.cboPlantCost.RowFilter = "";
            this.cboPlantCost.SearchFilter = "";
            this.cboPlantCost.SearchMethodName = null;
            this.cboPlantCost.Size = new System.Drawing.Size(184, 22);
            this.cboPlantCost.TabIndex = 3;
            this.cboPlantCost.WhereClauses = null;
            // 
            // lblReason
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblReason.Appearance = appearance3;
            this.lblReason.EpiGuid = "d297c6e9-e1df-4561-a038-a9ae8a6f1245";
            this.lblReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblReason.Location = new System.Drawing.Point(46, 186);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(120, 20);
            this.lblReason.TabIndex = 15;
            resources.ApplyResources(this.lblReason, "lblReason");
            // 
            // chkBurdenRates
            // 
            this.chkBurdenRates.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkBurdenRates.DBColumn = "PostBurden";
            this.chkBurdenRates.EpiBinding = "ReportParam.PostBurden";
            this.chkBurdenRates.EpiGuid = "a1cae9b7-6aaa-4e35-919e-411ffed40a28";
            this.chkBurdenRates.EpiLabel = "lblBurdenRates";
            this.chkBurdenRates.Location = new System.Drawing.Point(174, 162);
            this.chkBurdenRates.Name = "chkBurdenRates";
            this.chkBurdenRates.Size = new System.Drawing.Size(20, 20);
            this.chkBurdenRates.TabIndex = 14;
            // 
            // lblBurdenRates
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblBurdenRates.Appearance = appearance4;
            this.lblBurdenRates.EpiGuid = "0d5ce384-c71a-4ccd-b4ca-41cef8a15cac";
            this.lblBurdenRates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBurdenRates.Location = new System.Drawing.Point(46, 162);
            this.lblBurdenRates.Name = "lblBurdenRates";
            this.lblBurdenRates.Size = new System.Drawing.Size(120, 20);
            this.lblBurdenRates.TabIndex = 13;
            resources.ApplyResources(this.lblBurdenRates, "lblBurdenRates");
            // 
            // chkLaborRates
            // 
            this.chkLaborRates.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkLaborRates.DBColumn = "PostLabor";
            this.chkLaborRates.EpiBinding = "ReportParam.PostLabor";
            this.chkLaborRates.EpiGuid = "bb987c1b-c7fe-4745-8eea-25d96ab04173";
            this.chkLaborRates.EpiLabel = "lblLaborRates";
            this.chkLaborRates.Location = new System.Drawing.Point(174, 144);
            this.chkLaborRates.Name = "chkLaborRates";
            this.chkLaborRates.Size = new System.Drawing.Size(20, 20);
            this.chkLaborRates.TabIndex = 12;
            // 
            // lblLaborRates
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblLaborRates.Appearance = appearance5;
            this.lblLaborRates.EpiGuid = "f5ed1550-cf0f-429a-8cc1-b20a72710205";
            this.lblLaborRates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLaborRates.Location = new System.Drawing.Point(46, 144);
            this.lblLaborRates.Name = "lblLaborRates";
            this.lblLaborRates.Size = new System.Drawing.Size(120, 20);
            this.lblLaborRates.TabIndex = 11;
            resources.ApplyResources(this.lblLaborRates, "lblLaborRates");
            // 
            // txtGroupID
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.txtGroupID.Appearance = appearance6;
            this.txtGroupID.AutoSize = false;
            this.txtGroupID.DBColumn = "GroupID";
            this.txtGroupID.EpiBinding = "ReportParam.GroupID";
            this.txtGroupID.EpiGuid = "9ee8806e-a514-4d07-8c47-5b44dda9df1c";
            this.txtGroupID.EpiLabel = "lblGroupID";
            this.txtGroupID.Location = new System.Drawing.Point(174, 24);
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.Size = new System.Drawing.Size(132, 20);
            this.txtGroupID.TabIndex = 1;
            // 
            // txtPartClass
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.txtPartClass.Appearance = appearance7;
            this.txtPartClass.AutoSize = false;
            this.txtPartClass.EpiGuid = "7b0e919f-81e1-4da5-a880-0481f1ae8c74";
            this.txtPartClass.EpiLabel = "lblPartClasses";
            this.txtPartClass.Location = new System.Drawing.Point(174, 120);
            this.txtPartClass.Name = "txtPartClass";
            this.txtPartClass.ReadOnly = true;
            this.txtPartClass.Size = new System.Drawing.Size(184, 20);
            this.txtPartClass.TabIndex = 10;
            resources.ApplyResources(this.txtPartClass, "txtPartClass");
            // 
            // lblPartClasses
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.lblPartClasses.Appearance = appearance8;
            this.lblPartClasses.EpiGuid = "f0c3af6c-237e-4852-8a2f-f092710041d4";
            this.lblPartClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPartClasses.Location = new System.Drawing.Point(46, 120);
            this.lblPartClasses.Name = "lblPartClasses";
            this.lblPartClasses.Size = new System.Drawing.Size(120, 20);
            this.lblPartClasses.TabIndex = 9;
            resources.ApplyResources(this.lblPartClasses, "lblPartClasses");
            // 
            // txtProdGroup
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.txtProdGroup.Appearance = appearance9;
            this.txtProdGroup.AutoSize = false;
            this.txtProdGroup.EpiGuid = "a77a9e33-6339-4d9d-b270-e34ddba96eea";
            this.txtProdGroup.EpiLabel = "lblProdGroups";
            this.txtProdGroup.Location = new System.Drawing.Point(174, 96);
            this.txtProdGroup.Name = "txtProdGroup";
            this.txtProdGroup.ReadOnly = true;
            this.txtProdGroup.Size = new System.Drawing.Size(184, 20);
            this.txtProdGroup.TabIndex = 8;
            resources.ApplyResources(this.txtProdGroup, "txtProdGroup");
            // 
            // lblProdGroups
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.lblProdGroups.Appearance = appearance10;
            this.lblProdGroups.EpiGuid = "30ccaa86-e079-44f3-b96c-93dc0b00e5f2";
            this.lblProdGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblProdGroups.Location = new System.Drawing.Point(44, 96);
            this.lblProdGroups.Name = "lblProdGroups";
            this.lblProdGroups.Size = new System.Drawing.Size(122, 20);
            this.lblProdGroups.TabIndex = 7;
            resources.ApplyResources(this.lblProdGroups, "lblProdGroups");
            // 
            // txtPart
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.txtPart.Appearance = appearance11;
            this.txtPart.AutoSize = false;
            this.txtPart.EpiGuid = "968fbf82-075e-4309-a0c5-4135f97f3223";
            this.txtPart.EpiLabel = "lblParts";
            this.txtPart.Location = new System.Drawing.Point(174, 72);
            this.txtPart.Name = "txtPart";
            this.txtPart.ReadOnly = true;
            this.txtPart.Size = new System.Drawing.Size(184, 20);
            this.txtPart.TabIndex = 6;
            resources.ApplyResources(this.txtPart, "txtPart");
            // 
            // lblParts
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this.lblParts.Appearance = appearance12;
            this.lblParts.EpiGuid = "52e8b4d4-5b7c-486f-b55f-10f01675bbce";
            this.lblParts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblParts.Location = new System.Drawing.Point(78, 72);
            this.lblParts.Name = "lblParts";
            this.lblParts.Size = new System.Drawing.Size(88, 20);
            this.lblParts.TabIndex = 5;
            resources.ApplyResources(this.lblParts, "lblParts");
            // 
            // lblPostToPlantCostID
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.lblPostToPlantCostID.Appearance = appearance13;
            this.lblPostToPlantCostID.EpiGuid = "51fdfca5-fd73-4719-9e22-201ffd0bc4f6";
            this.lblPostToPlantCostID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPostToPlantCostID.Location = new System.Drawing.Point(7, 48);
            this.lblPostToPlantCostID.Name = "lblPostToPlantCostID";
            this.lblPostToPlantCostID.Size = new System.Drawing.Size(159, 20);
            this.lblPostToPlantCostID.TabIndex = 2;
            resources.ApplyResources(this.lblPostToPlantCostID, "lblPostToPlantCostID");
            // 
            // txtLogFilename
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtLogFilename.Appearance = appearance1;
            this.txtLogFilename.AutoSize = false;
            this.txtLogFilename.DBColumn = "LogFileName";
            this.txtLogFilename.EpiBinding = "ReportParam.LogFileName";
            this.txtLogFilename.EpiGuid = "c7a1d15e-08e2-494d-82af-ac2ff568f34b";
            this.txtLogFilename.EpiLabel = "btnLogFilename";
            this.txtLogFilename.Location = new System.Drawing.Point(174, 225);
            this.txtLogFilename.Name = "txtLogFilename";
            this.txtLogFilename.Size = new System.Drawing.Size(403, 20);
            this.txtLogFilename.TabIndex = 43;
            // 
            // btnLogFilename
            // 
            this.btnLogFilename.EpiGuid = "5387ebe4-af18-49bf-bd7e-c2b4e03e67cb";
            this.btnLogFilename.Location = new System.Drawing.Point(48, 224);
            this.btnLogFilename.Name = "btnLogFilename";
            this.btnLogFilename.Size = new System.Drawing.Size(122, 22);
            this.btnLogFilename.TabIndex = 42;
            resources.ApplyResources(this.btnLogFilename, "btnLogFilename");
            this.btnLogFilename.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(606, 372);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlantCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBurdenRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLaborRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProdGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFilename)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
