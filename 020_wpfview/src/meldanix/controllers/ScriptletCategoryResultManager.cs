using System.Collections.Generic;
using PelviMex.AddOn;

namespace meldanix.controllers
{
    /// <summary>The colour a category of action items shows on its button, from the states of its items.</summary>
    public static class ScriptletCategoryResultManager
    {
        public enum ScriptletCategoryColor
        {
            None,
            Indeterminate,
            Green,
            Blue,
            Yellow,
            Red,
            Gray
        }

        /// <summary>
        /// Red when an item failed, else yellow when one has a recommendation ready, else green; indeterminate while
        /// no item has reported.
        /// </summary>
        public static ScriptletCategoryColor CategoryColorFromActionItemStatuses(IEnumerable<ActionItemStatus> statuses)
        {
            ScriptletCategoryColor color = ScriptletCategoryColor.Indeterminate;
            foreach (ActionItemStatus status in statuses)
            {
                if (status == ActionItemStatus.Failed || status == ActionItemStatus.HardwareFailure)
                {
                    return ScriptletCategoryColor.Red;
                }
                if (status == ActionItemStatus.RecommendationReady)
                {
                    color = ScriptletCategoryColor.Yellow;
                }
                else if (color == ScriptletCategoryColor.Indeterminate)
                {
                    color = ScriptletCategoryColor.Green;
                }
            }
            return color;
        }
    }
}
