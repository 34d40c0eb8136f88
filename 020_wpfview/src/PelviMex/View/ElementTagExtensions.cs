namespace PelviMex.View
{
    /// <summary>
    /// The element-tag helpers in the form the views call them: on the element (sender.ExecuteActionOfTaggedElement()).
    /// </summary>
    public static class ElementTagExtensions
    {
        public static void ExecuteActionOfTaggedElement(this object element)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(element);
        }

        public static T FromTaggedElement<T>(this object element) where T : class
        {
            return ElementTagHelper.FromTaggedElement<T>(element);
        }
    }
}
