/*
 * Tests how the part filter is chosen and how it locks the other filters: the part search dialog
 * lists a group's parts, chosen parts fill the part grid without repeats, and the part list,
 * product-group picker and part-class picker each lock the others. Each test drives a fresh screen
 * through its helpers. A dialog answer is always armed before the click that opens the dialog,
 * because that click blocks until the dialog closes.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Erp.UIProc.CostWBPost.Tests
{
    public class PartTests
    {
        [Fact]
        public void PickingPartsListsTheGroupsManufacturedPartsOnceAndLocksThePickers()
        {
            // Disposing stops every armed dialog timer, closes the form if it is still open and
            // deletes this test's copy of the data file.
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                string[] offered = null;
                // The armed timer polls every 50 ms for the topmost visible modal form. It copies
                // the part numbers from that form's only grid, then cancels, so nothing gets
                // added.
                Screen.OnDialog(dialog =>
                {
                    offered = dialog.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PartNum"].Value.ToString()).ToArray();
                    ((Button)dialog.CancelButton).PerformClick();
                });
                // The part button sits on a tab page, so its tab is brought to the front first, as
                // a user would do.
                Screen.ShowTab(screen.Trans.partButton);
                screen.Trans.partButton.PerformClick();
                // Exactly these four parts must be offered, in this order and each once.
                Assert.Equal(new[] { "P100", "P200", "P300", "P500" }, offered);
                // Cancelling the dialog must leave the part grid empty.
                Assert.Empty(screen.Parts);

                screen.ChooseParts("P100", "P300");
                // Choosing P100 a second time must not add another row, so the grid keeps two
                // parts.
                screen.ChooseParts("P100");
                Assert.Equal(new[] { "P100", "P300" }, screen.Parts.OrderBy(p => p));
                // Once any part is in the grid, both list pickers must be read-only.
                Assert.True(screen.Trans.productGroupListPicker.ReadOnly);
                Assert.True(screen.Trans.partClassListPicker.ReadOnly);
            }
        }

        [Fact]
        public void DeletingTheLastPartsUnlocksThePickers()
        {
            using (Screen screen = new Screen())
            {
                screen.ChooseGroup("G100");
                screen.ChooseParts("P100", "P300");
                // The grid is focused and its first row selected so the delete button has a row to
                // act on.
                screen.Trans.partGrid.Focus();
                screen.Trans.partGrid.Rows[0].Selected = true;
                screen.Form.btnDeleteParts.PerformClick();
                Assert.Single(screen.Parts);
                // With one part still listed, the pickers stay locked.
                Assert.True(screen.Trans.productGroupListPicker.ReadOnly);

                screen.Trans.partGrid.Rows[0].Selected = true;
                screen.Form.btnDeleteParts.PerformClick();
                Assert.Empty(screen.Parts);
                Assert.Equal(0, screen.Trans.partGrid.Rows.Count);
                // The pickers unlock only once the last part has been deleted.
                Assert.False(screen.Trans.productGroupListPicker.ReadOnly);
                Assert.False(screen.Trans.partClassListPicker.ReadOnly);
            }
        }

        [Fact]
        public void PickingProductGroupsLocksThePartsButtonAndThePartClassPicker()
        {
            using (Screen screen = new Screen())
            {
                CheckedListBox picker = screen.Trans.productGroupListPicker;
                Screen.ShowTab(picker);
                // Checking item 1 must record its code "SUB" as the only key of the picker's
                // Hashtable target list.
                picker.SetItemChecked(1, true);
                Assert.True(screen.Trans.productGroupSelected);
                Assert.Equal(new[] { "SUB" }, ((Hashtable)screen.Trans.productGroupListPicker.TargetList).Keys.Cast<string>());
                Assert.True(screen.Trans.partButton.ReadOnly);
                Assert.True(screen.Trans.partClassListPicker.ReadOnly);

                // Unchecking the only checked item clears the flag and unlocks both other filters.
                picker.SetItemChecked(1, false);
                Assert.False(screen.Trans.productGroupSelected);
                Assert.False(screen.Trans.partButton.ReadOnly);
                Assert.False(screen.Trans.partClassListPicker.ReadOnly);
            }
        }

        [Fact]
        public void PickingPartClassesLocksThePartsButtonAndTheProductGroupPicker()
        {
            using (Screen screen = new Screen())
            {
                CheckedListBox picker = screen.Trans.partClassListPicker;
                Screen.ShowTab(picker);
                picker.SetItemChecked(0, true);
                picker.SetItemChecked(2, true);
                Assert.True(screen.Trans.partClassSelected);
                // Item indexes 0 and 2 give the keys C1 and C3. Hashtable key order is not fixed,
                // so the keys are sorted before they are compared.
                Assert.Equal(new[] { "C1", "C3" }, ((Hashtable)screen.Trans.partClassListPicker.TargetList).Keys.Cast<string>().OrderBy(k => k));
                Assert.True(screen.Trans.partButton.ReadOnly);
                Assert.True(screen.Trans.productGroupListPicker.ReadOnly);

                // Both items must be unchecked before the flag clears and the locks lift.
                picker.SetItemChecked(0, false);
                picker.SetItemChecked(2, false);
                Assert.False(screen.Trans.partClassSelected);
                Assert.False(screen.Trans.partButton.ReadOnly);
                Assert.False(screen.Trans.productGroupListPicker.ReadOnly);
            }
        }

        [Fact]
        public void LoadParmsReloadsTheStoredPartsOfTheGroupWithoutADialog()
        {
            using (Screen screen = new Screen())
            {
                string dialog = null;
                // Any dialog that shows gets its title recorded and is closed, so a null title
                // afterwards proves that no dialog appeared.
                Screen.OnDialog(d => { dialog = d.Text; d.Close(); });
                // The group is set by a direct lookup instead of through the search dialog.
                screen.Trans.LookupGroupID(false, "G100");
                // The stored list is tilde-separated. P600 is not among the parts offered for
                // G100, so only P200 and P500 are expected to come back.
                screen.Param.Row["PartList"] = "P200~P500~P600";
                screen.Trans.loadParms();
                Assert.Null(dialog);
                Assert.Equal(new[] { "P200", "P500" }, screen.Parts.OrderBy(p => p));
            }
        }
    }
}
