/*
 * Builds the drug rows of the card's pharmacy sections. Each row is a DrugSearchControl that takes
 * the row item as its data and the commands of the owning card through root; the three sealed
 * subclasses add nothing, so they all build identical rows.
 */
namespace Bradadex.Member.Mobile.Controls;

public partial class DrugPharmacySearchResultCard
{
    /// <summary>
    /// Builds one drug row of a pharmacy section: a DrugSearchControl bound to the row's price
    /// item, with the card's commands.
    /// </summary>
    private abstract class DrugsTemplate
    {
        /// <summary>
        /// The card whose commands every row binds to; set it before LoadDataTemplate runs.
        /// </summary>
        internal DrugPharmacySearchResultCard root;

        internal object LoadDataTemplate()
        {
            var drug = new DrugSearchControl();
            // "." binds the whole row item, not one of its properties.
            drug.SetBinding(DrugSearchControl.DrugPriceDataProperty, new Binding("."));
            drug.SetBinding(DrugSearchControl.CostDetailsCommandProperty, new Binding("CostDetailsCommand", source: root));
            drug.SetBinding(DrugSearchControl.ExpandRejectionMessageCommandProperty, new Binding("ExpandRejectionMessageCommand", source: root));
            drug.SetBinding(DrugSearchControl.ShowDrugRejectionMessagesCommandProperty, new Binding("ShowDrugRejectionMessagesCommand", source: root));
            return drug;
        }
    }

    private sealed class RetailDrugsTemplate : DrugsTemplate
    {
    }

    private sealed class MailDrugsTemplate : DrugsTemplate
    {
    }

    private sealed class SpecialtyDrugsTemplate : DrugsTemplate
    {
    }
}
