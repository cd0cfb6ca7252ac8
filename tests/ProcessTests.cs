/*
 * Tests what submitting does and the toolbar actions around it: an immediate post that changes
 * part costs and writes a log, a scheduled submit stored as an agent task and reopened, saving and
 * restoring a task definition, Clear, the token list, and closing the form. Costs are read back
 * from the session's PartCost table for cost ID MAIN. Every test works on its own fresh copy of
 * the data file, and a filter is always set after choosing a group, because Clear also blanks the
 * group.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.Adapters;
using Xunit;

namespace Erp.UIProc.CostWBPost.Tests
{
    public class ProcessTests
    {
        /// <summary>
        /// Single throws unless exactly one PartCost row matches the part and the MAIN cost ID, so
        /// a missing or duplicated row fails the test here.
        /// </summary>
        private static decimal Cost(Screen screen, string part, string column)
        {
            return (decimal)screen.Table("PartCost").Select("PartNum = '" + part + "' AND CostID = 'MAIN'").Single()[column];
        }

        /// <summary>
        /// Ticks the named posting option, sets reason RC02 and the log path, then submits at once
        /// with no schedule chosen.
        /// </summary>
        private static void Submit(Screen screen, string log, string option)
        {
            screen.Find<CheckBox>(option).Checked = true;
            screen.Form.detailPanel.cboReason.SelectedValue = "RC02";
            screen.Form.detailPanel.txtLogFilename.Text = log;
            screen.Form.btnSubmit.PerformClick();
        }

        [Fact]
        public void SubmitNowPostsOnlyTheFilteredPartsAndLogsThem()
        {
            using (Screen screen = new Screen())
            {
                // GetTempFileName creates an empty file, and the post writes its log there.
                string log = Path.GetTempFileName();
                screen.ChooseGroup("G100");
                screen.ChooseParts("P100", "P300");
                Submit(screen, log, "chkLaborRates");
                // PartList holds the grid's part numbers joined by "~". Their order is not
                // guaranteed, so they are sorted before comparing.
                Assert.Equal(new[] { "P100", "P300" }, screen.Param["PartList"].ToString().Split('~').OrderBy(p => p));
                Assert.Equal(screen.Param["PartList"], screen.Form.detailPanel.txtPart.Text);
                // After the labor-rate post, P100 must read labor 12.50, burden 5 and material 40.
                Assert.Equal(new[] { 12.50m, 5m, 40m }, new[] { Cost(screen, "P100", "StdLaborCost"), Cost(screen, "P100", "StdBurdenCost"), Cost(screen, "P100", "StdMaterialCost") });
                Assert.Equal(55m, Cost(screen, "P300", "StdMaterialCost"));
                // P200 was not chosen, and its material cost must read 20.
                Assert.Equal(20m, Cost(screen, "P200", "StdMaterialCost"));
                string[] lines = File.ReadAllLines(log);
                // Two chosen parts give two log lines, and each line must carry the reason code.
                Assert.Equal(2, lines.Length);
                Assert.All(lines, l => Assert.Contains("RC02", l));

                screen.Tool("Clear");
                screen.ChooseGroup("G100");
                // Item 1 is product group SUB, and it becomes the whole ProdGroupList value.
                screen.Trans.productGroupListPicker.SetItemChecked(1, true);
                Submit(screen, log, "chkBurdenRates");
                Assert.Equal("SUB", screen.Param["ProdGroupList"]);
                Assert.Equal(new[] { 4m, 3m }, new[] { Cost(screen, "P200", "StdBurdenCost"), Cost(screen, "P500", "StdBurdenCost") });
                Assert.Equal(new[] { 7m, 5m }, new[] { Cost(screen, "P200", "StdLaborCost"), Cost(screen, "P500", "StdLaborCost") });
                // P300 is outside the SUB filter, and its burden cost must read 9.
                Assert.Equal(9m, Cost(screen, "P300", "StdBurdenCost"));

                screen.Tool("Clear");
                screen.ChooseGroup("G100");
                // Item 2 of the part-class picker is C3, and the expected result is P400's
                // material cost of 3.20.
                screen.Trans.partClassListPicker.SetItemChecked(2, true);
                Submit(screen, log, "chkLaborRates");
                Assert.Equal(3.20m, Cost(screen, "P400", "StdMaterialCost"));
                // The log is reused from the first post yet holds a single line, so each post
                // replaces the file instead of appending to it.
                Assert.Single(File.ReadAllLines(log));
                File.Delete(log);
            }
        }

        [Fact]
        public void ScheduledSubmitStoresATaskThatReopensWithItsPartsAndALockedSchedule()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                screen.ChooseParts("P100", "P200");
                // Choosing a schedule other than 0 makes submit store a task instead of only
                // posting.
                screen.Form.cboSchedule.SelectedValue = 2L;
                screen.Form.chkRecurring.Checked = true;
                screen.Form.btnSubmit.PerformClick();
                DataRow task = screen.Table("SysAgentTask").Rows.Cast<DataRow>().Single();
                // The task row must hold the agent ID, schedule 2, task number 1 and the process
                // name, in that column order.
                Assert.Equal(new object[] { "SystemTaskAgent", 2L, 1, "Erp.UIProc.CostWBPost" }, task.ItemArray);
                Assert.Equal(35m, Cost(screen, "P100", "StdMaterialCost"));

                // A second adapter on the same transaction must read the stored parameters back by
                // agent, schedule and task number.
                CostWBPostAdapter fresh = new CostWBPostAdapter(screen.Trans);
                fresh.BOConnect();
                fresh.GetParamsFromAgent("SystemTaskAgent", 2L, 1);
                Assert.Equal("G100", fresh.ReportData.CostWBPost.Rows[0]["GroupID"]);

                screen.Tool("Clear");
                Assert.Empty(screen.Parts);
                // The task search answer is armed before the toolbar click that opens the search
                // dialog.
                Screen.Choose("AgentTaskNum", "1");
                screen.Tool("Open Scheduled Task");
                Assert.Equal("G100", screen.Param["GroupID"]);
                Assert.Equal(1, screen.Param["AgentTaskNum"]);
                Assert.Equal(true, screen.Param["RecurringTask"]);
                Assert.Equal(new[] { "P100", "P200" }, screen.Parts.OrderBy(p => p));
                Assert.Equal(2L, screen.Form.cboSchedule.SelectedValue);
                // A reopened task keeps its schedule, and the schedule combo is disabled.
                Assert.False(screen.Form.cboSchedule.Enabled);

                screen.Find<CheckBox>("chkLaborRates").Checked = true;
                screen.Form.btnSubmit.PerformClick();
                // Resubmitting the reopened task must update its one task row, not add a second,
                // and the stored parameters must now include the labor option.
                Assert.Single(screen.Table("SysAgentTask").Rows);
                Assert.Contains("<PostLabor>true</PostLabor>", screen.Table("SysTaskParam").Rows[0]["Params"].ToString());
            }
        }

        [Fact]
        public void SaveTaskThenClearThenTaskDefinitionBringsTheParametersBack()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                screen.Trans.productGroupListPicker.SetItemChecked(0, true);
                screen.Tool("Save Task");
                screen.Tool("Clear");
                // Clear resets ProdGroupList to an empty string, not to null.
                Assert.Equal("", screen.Param["ProdGroupList"]);
                screen.Tool("Task Definition");
                Assert.Equal("G100", screen.Param["GroupID"]);
                // Task Definition restores the group and product-group item 0, whose code is FG.
                Assert.Equal("FG", screen.Form.detailPanel.txtProdGroup.Text);
            }
        }

        [Fact]
        public void ClearResetsPartsPickersAndParameters()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                screen.ChooseParts("P100");
                screen.Form.cboSchedule.SelectedValue = 1L;
                screen.Tool("Clear");
                Assert.Empty(screen.Parts);
                Assert.False(screen.Trans.productGroupListPicker.ReadOnly);
                Assert.False(screen.Trans.partClassListPicker.ReadOnly);
                Assert.Equal("", screen.Param["GroupID"]);
                // Clear sets the schedule back to 0 as a long.
                Assert.Equal(0L, screen.Form.cboSchedule.SelectedValue);

                // Clear must also uncheck a checked product group, clear its flag and unlock the
                // part button.
                screen.Trans.productGroupListPicker.SetItemChecked(0, true);
                screen.Tool("Clear");
                Assert.False(screen.Trans.productGroupSelected);
                Assert.Empty(screen.Trans.productGroupListPicker.CheckedItems.Cast<object>());
                Assert.False(screen.Trans.partButton.ReadOnly);
            }
        }

        [Fact]
        public void TokenListReturnsTheTypesTokens()
        {
            using (Screen screen = new Screen())
            {
                CostWBPostAdapter adapter = new CostWBPostAdapter(screen.Trans);
                adapter.BOConnect();
                Assert.Equal("Today~Tomorrow~FirstDayOfMonth", adapter.GetTokenList("Date"));
                // A type with no tokens gives an empty string, not null.
                Assert.Equal("", adapter.GetTokenList("Number"));
            }
        }

        [Fact]
        public void ClosingDetachesTheTransactionsHandlersQuietly()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                // Message presses the accept button of any box that appears, so null means closing
                // showed none.
                Assert.Null(Screen.Message(() => screen.Form.Close()));
                Assert.True(screen.Form.IsDisposed);
                screen.Param.Row["PostToPlantCostID"] = "WEST";
                // After closing, a new plant cost ID no longer reaches affectedPlants, so it keeps
                // the two plants it held.
                Assert.Equal(new[] { "MfgSys", "Assy" }, screen.Plants);
            }
        }
    }
}
