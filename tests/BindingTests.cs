/*
 * Checks that the process form's controls write straight through to the CostWBPost parameter row,
 * and that the row rules enable and disable the recurring check box and the schedule combo. Each
 * test builds its own Screen and disposes of it at the end.
 */
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

namespace Erp.UIProc.CostWBPost.Tests
{
    public class BindingTests
    {
        [Fact]
        public void OptionsReachTheParameterRowThroughTheBoundControls()
        {
            using (Screen screen = new Screen())
            {
                screen.Form.detailPanel.txtLogFilename.Text = "/tmp/post.log";
                screen.Find<CheckBox>("chkLaborRates").Checked = true;
                screen.Find<CheckBox>("chkBurdenRates").Checked = true;
                screen.Form.detailPanel.cboReason.SelectedValue = "RC02";

                // Each value is read from the parameter row right after its control changed, with
                // no save or validate call in between.
                Assert.Equal("/tmp/post.log", screen.Param["LogFileName"]);
                Assert.Equal(true, screen.Param["PostLabor"]);
                Assert.Equal(true, screen.Param["PostBurden"]);
                Assert.Equal("RC02", screen.Param["ReasonCode"]);
            }
        }

        [Fact]
        public void RowRulesDisableRecurringForNowAndTheScheduleOnceATaskExists()
        {
            using (Screen screen = new Screen())
            {
                // While the schedule is 0 (run now), recurring is expected to be off.
                Assert.False(screen.Form.chkRecurring.Enabled);
                // Schedule values are longs, the same type the test expects in the row's
                // AgentSchedNum.
                screen.Form.cboSchedule.SelectedValue = 1L;
                Assert.Equal(1L, screen.Param["AgentSchedNum"]);
                Assert.True(screen.Form.chkRecurring.Enabled);
                screen.Form.cboSchedule.SelectedValue = 0L;
                Assert.False(screen.Form.chkRecurring.Enabled);

                Assert.True(screen.Form.cboSchedule.Enabled);
                // AgentTaskNum is changed on the row itself, so an Initialize notification is sent
                // on the view before the schedule combo's state is checked. It is expected
                // disabled for task 3 and enabled again for task 0.
                screen.Param.Row["AgentTaskNum"] = 3;
                screen.Trans.ReportParmsView.Notify(new EpiNotifyArgs(screen, 0, EpiTransaction.NotifyType.Initialize));
                Assert.False(screen.Form.cboSchedule.Enabled);
                screen.Param.Row["AgentTaskNum"] = 0;
                screen.Trans.ReportParmsView.Notify(new EpiNotifyArgs(screen, 0, EpiTransaction.NotifyType.Initialize));
                Assert.True(screen.Form.cboSchedule.Enabled);
            }
        }

        [Fact]
        public void ReadOnlyColumnsCannotBeEdited()
        {
            using (Screen screen = new Screen())
            {
                // The group ID box is read-only from the start. The part grid's PartNum column is
                // expected read-only once a group and a part have been chosen.
                Assert.True(screen.Form.detailPanel.txtGroupID.ReadOnly);
                screen.ChooseGroup("G100");
                screen.ChooseParts("P100");
                Assert.True(screen.Trans.partGrid.Columns["PartNum"].ReadOnly);
            }
        }
    }
}
