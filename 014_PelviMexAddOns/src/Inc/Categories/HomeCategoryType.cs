/*
 * Empty marker type that the home tiles pass to LogicalCategory.
 */
namespace PelviMex.AddOns.Inc.Categories
{
    public class HomeCategoryType
    {
    }
}
