/*
 * Overrides launch setup to build the CostWBPost transaction and form.
 */
namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            lTrans = new Erp.UI.Proc.CostWBPost.Transaction(this);
            // The transaction must exist first because the form's constructor takes it.
            lForm = new Erp.UI.Proc.CostWBPost.CostWBPostForm(lTrans);
        }
    }
}
