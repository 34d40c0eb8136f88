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
    }
}
