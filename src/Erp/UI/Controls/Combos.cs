namespace Erp.Adapters.Controls
{
    /// <summary>Lists the server's plant cost IDs and writes the chosen one into its bound column.</summary>
    public class PlantCostCombo : Ice.Lib.Framework.EpiCombo
    {
        public override void LoadList(object sender)
        {
            ListFrom(sender, "PlantCostAdapter", "PlantCostID", "PlantCostID");
        }
    }
}

namespace Erp.UI.Controls.Combos
{
    /// <summary>Lists the server's reason codes and writes the chosen one into its bound column.</summary>
    public class ReasonCombo : Ice.Lib.Framework.EpiCombo
    {
        public override void LoadList(object sender)
        {
            ListFrom(sender, "ReasonAdapter", "ReasonCode", "Description");
        }
    }
}
