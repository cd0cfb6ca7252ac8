/*
 * Tests the state right after start: one parameter row holding the agent defaults, and both
 * pickers filled from their source lists. The two source lists are tilde-joined, and each holds
 * three codes, matching the three items in each picker.
 */
using System.Linq;
using Xunit;

namespace Erp.UIProc.CostWBPost.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsServerDefaultsAndSeedsBothPickers()
        {
            using (Screen screen = new Screen())
            {
                Assert.Single(screen.Trans.ReportParmsView.dataView.Cast<object>());
                Assert.Equal(0L, screen.Param["AgentSchedNum"]);
                Assert.Equal(0, screen.Param["AgentTaskNum"]);
                Assert.Equal("SystemTaskAgent", screen.Param["AgentID"]);
                Assert.Equal("FG~SUB~RAW", screen.Trans.pgView.dataView[0]["SourceProdCode"]);
                Assert.Equal("C1~C2~C3", screen.Trans.pcView.dataView[0]["SourceClassID"]);
                Assert.Equal(3, screen.Trans.productGroupListPicker.Items.Count);
                Assert.Equal(3, screen.Trans.partClassListPicker.Items.Count);
            }
        }
    }
}
