namespace wpfview.views.pages.testing.scriptconfirmation
{
    /// <summary>
    /// The number of passes chosen on the script-confirmation page; its device rows share it and give it to the
    /// scripts they make.
    /// </summary>
    public class PassCountHolder
    {
        public uint Passes { get; set; } = 1;
    }
}
