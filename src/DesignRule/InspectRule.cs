using System.Collections.Generic;

namespace FENBEVO.DesignRule
{
    /// <summary>
    /// The rule of one clause: its sub-items with their rule items.
    /// </summary>
    public class InspectRule
    {
        public InspectRule(List<SubItem> subItems)
        {
            SubItems = subItems;
        }

        public List<SubItem> SubItems { get; }
    }
}
