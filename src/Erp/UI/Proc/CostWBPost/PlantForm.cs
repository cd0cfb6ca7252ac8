/*
 * A modal dialog that lists the rows of a table named AffectedPlants in a grid, hides its SysRowid
 * column once loaded, and closes with DialogResult.OK when the button is clicked.
 */
namespace Erp.UI.Proc.CostWBPost
{
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.Data;
   using System.Resources;
   
   
   
   using System.Data.OleDb;
   using Ice.Lib.Framework;
   using Ice.UI.FormFunctions;
   using Ice.Lib;      
   
   
   using Erp.Proc;
   

	public class PlantForm : Ice.Lib.Framework.EpiBaseForm
	{
		/// <summary>
		/// Only the Transaction constructor sets this; the Win2WebArgs constructor leaves it null.
		/// </summary>
		private Transaction trans;
		public Ice.Lib.Framework.EpiUltraGrid ugdPlants;
		public Ice.Lib.Framework.EpiButton btnOK;
		/// <summary>
		/// Its table name, AffectedPlants, matches the grid's EpiBinding string.
		/// </summary>
		public System.Data.DataTable affectedPlants;
		private System.ComponentModel.Container components = null;

		public PlantForm(Ice.Lib.Framework.Win2WebArgs args)
		{
			InitializeComponent();
		}
		public PlantForm(Transaction iTrans)
			: base(iTrans)
		{
			InitializeComponent();
			this.trans = iTrans;
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				try
				{
					// Unhooks the handler that InitializeComponent attached; if this throws, a
					// message names the form and disposal continues.
					this.btnOK.Click -= new System.EventHandler(this.btnOK_Click);
				}
				catch
				{
					Ice.Lib.EpiMessageBox.Show (Ice.Lib.Framework.EpiString.GetString("EventDeregError") + this.Name);
				}

				if(components != null)
					components.Dispose();
				
			}
		
			base.Dispose( disposing );
		}
		protected override void OnFormLoaded()
		{

			ugdPlants.DisplayLayout.Bands[0].Columns["SysRowid"].Hidden = true;
			
			base.OnFormLoaded();
		}
		private void InitializeComponent()
		{
      this.btnOK = new Ice.Lib.Framework.EpiButton();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlantForm));
      this.ugdPlants = new Ice.Lib.Framework.EpiUltraGrid();
      this.affectedPlants = new System.Data.DataTable();
      ((System.ComponentModel.ISupportInitialize)(this.ugdPlants)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.affectedPlants)).BeginInit();
      this.SuspendLayout();

      // btnOK
      //
			this.btnOK.EpiGuid = "ea68fe30-43fd-426f-a80c-57d53a9025b5";
      this.btnOK.Location = new System.Drawing.Point(24, 199);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 22);
      this.btnOK.TabIndex = 1;
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // ugdPlants
      // 
			this.ugdPlants.Anchor = ( (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) );
      this.ugdPlants.BaseCurrencyCols = new string[0];
      this.ugdPlants.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.ugdPlants.DisabledColumns = new string[0];
      this.ugdPlants.DisplayLayout.MaxBandDepth = 1;
      this.ugdPlants.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ugdPlants.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.ugdPlants.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ugdPlants.DocCurrencyCols = new string[0];
      this.ugdPlants.EpiBinding = "AffectedPlants";
			this.ugdPlants.EpiGuid = "9180a6b1-8e96-466d-971c-095642adc50d";
      this.ugdPlants.InsertNewRowAfterLastRow = false;
      this.ugdPlants.Location = new System.Drawing.Point(8, 16);
      this.ugdPlants.Name = "ugdPlants";
      this.ugdPlants.PreserveColSettings = new string[0];
      this.ugdPlants.Size = new System.Drawing.Size(368, 168);
      this.ugdPlants.TabIndex = 0;
      //
      // affectedPlants
      //
      this.affectedPlants.TableName = "AffectedPlants";

      // PlantForm
      // 
      this.ClientSize = new System.Drawing.Size(392, 230);
      this.Controls.Add(this.btnOK);      
      this.Controls.Add(this.ugdPlants);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PlantForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.ugdPlants)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.affectedPlants)).EndInit();
      this.ResumeLayout(false);

		this.EpiGuid = "8dcbec1b-0016-4a4b-b93b-78fae70e9b06";
		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A caller using ShowDialog sees OK as the result; Close then ends the dialog.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

	}

}
