/*
 * Checks the group lookup, the plant cost ID combo and the plants dialog against the session's
 * data file, each test on its own Screen. Choosing a group should set GroupID, the group's
 * PlantCostID and the plants of that ID. Picking another ID should replace the plants. An unknown
 * group, a cancelled search and an ID with no plants should each leave the state shown in the
 * assertions.
 */
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Proc.CostWBPost;
using Xunit;

namespace Erp.UIProc.CostWBPost.Tests
{
    public class GroupTests
    {
        [Fact]
        public void GroupLookupSetsTheGroupItsPlantCostIDAndItsPlants()
        {
            using (Screen screen = new Screen())
            {
                // In the data file, G200's plant cost ID is EAST, whose plants are EastA and
                // EastB.
                screen.ChooseGroup("G200");
                Assert.Equal("G200", screen.Form.detailPanel.txtGroupID.Text);
                Assert.Equal("EAST", screen.Param["PostToPlantCostID"]);
                Assert.Equal("EAST", screen.Form.detailPanel.cboPlantCost.SelectedValue);
                Assert.Equal(new[] { "EastA", "EastB" }, screen.Plants);
            }
        }

        [Fact]
        public void ChoosingAnotherPlantCostIDReplacesTheAffectedPlants()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                Assert.Equal(new[] { "MfgSys", "Assy" }, screen.Plants);
                // Changing only the combo must also update PostToPlantCostID and replace the plant
                // list, here MfgSys and Assy with West1.
                screen.Form.detailPanel.cboPlantCost.SelectedValue = "WEST";
                Assert.Equal("WEST", screen.Param["PostToPlantCostID"]);
                Assert.Equal(new[] { "West1" }, screen.Plants);
            }
        }

        [Fact]
        public void PlantsButtonListsTheAffectedPlantsWithSysRowIDHidden()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                string[] listed = null;
                bool sysRowIDShown = true;
                DialogResult result = DialogResult.None;
                // The handler reads the plants dialog's rows as Plant/Name pairs and the SysRowID
                // column's visibility, then closes the dialog with OK. Its results are checked
                // after btnPlants is clicked.
                Screen.OnDialog(dialog =>
                {
                    PlantForm plants = (PlantForm)dialog;
                    listed = plants.ugdPlants.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Plant"].Value + "/" + r.Cells["Name"].Value).ToArray();
                    // The SysRowID column is expected to be present in the grid but not visible.
                    sysRowIDShown = plants.ugdPlants.Columns["SysRowID"].Visible;
                    plants.btnOK.PerformClick();
                    result = plants.DialogResult;
                });
                screen.Find<Button>("btnPlants").PerformClick();
                Assert.Equal(new[] { "MfgSys/Main Manufacturing", "Assy/Assembly Plant" }, listed);
                Assert.False(sysRowIDShown);
                Assert.Equal(DialogResult.OK, result);
            }
        }

        [Fact]
        public void UnknownGroupCancelledSearchAndPlantCostIDWithoutPlants()
        {
            using (Screen screen = new Screen())
            {
                bool found = true;
                // A lookup without the search dialog for an unknown group is expected to raise the
                // RecordNotFound message, return false and leave GroupID empty.
                Assert.Equal("RecordNotFound", Screen.Message(() => found = screen.Trans.LookupGroupID(false, "NOPE")));
                Assert.False(found);
                Assert.Equal("", screen.Param["GroupID"]);

                Assert.True(screen.Trans.LookupGroupID(false, "G300"));
                Assert.Equal(new[] { "West1" }, screen.Plants);
                // Cancelling the search dialog is expected to keep G300 and its plants unchanged.
                Screen.OnDialog(dialog => ((Button)dialog.CancelButton).PerformClick());
                screen.Form.btnGroupID.PerformClick();
                Assert.Equal("G300", screen.Param["GroupID"]);
                Assert.Equal(new[] { "West1" }, screen.Plants);
                // FAR is a plant cost ID that no plant carries, so the plant list becomes empty.
                screen.Form.detailPanel.cboPlantCost.SelectedValue = "FAR";
                Assert.Empty(screen.Plants);
            }
        }
    }
}
