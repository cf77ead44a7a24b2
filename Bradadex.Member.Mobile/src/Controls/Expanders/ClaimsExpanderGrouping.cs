/*
 * Collects ExpanderModel items, raising change notifications whenever items are added, removed or
 * replaced.
 */
using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Controls.Expanders
{
    public class ClaimsExpanderGrouping : ObservableCollection<ExpanderModel>
    {
        public ClaimsExpanderGrouping()
        {
        }
    }
}
