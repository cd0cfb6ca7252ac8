/*
 * Wraps the product group and part class list datasets in framework adapters. Each constructor
 * hands the base adapter its name and a new empty dataset, and the typed property casts the base's
 * ListData back to that dataset type.
 */
using Ice.Lib.Framework;

namespace Erp.Adapters
{
    public class ProdGrupAdapter : EpiBaseAdapter
    {
        public ProdGrupAdapter(object sender) : base(sender, "ProdGrupAdapter", new Erp.BO.ProdGrupListDataSet())
        {
        }

        public Erp.BO.ProdGrupListDataSet ProdGrupList { get { return (Erp.BO.ProdGrupListDataSet)ListData; } }
    }

    public class PartClassAdapter : EpiBaseAdapter
    {
        public PartClassAdapter(object sender) : base(sender, "PartClassAdapter", new Erp.BO.PartClassListDataSet())
        {
        }

        public Erp.BO.PartClassListDataSet PartClassList { get { return (Erp.BO.PartClassListDataSet)ListData; } }
    }
}
