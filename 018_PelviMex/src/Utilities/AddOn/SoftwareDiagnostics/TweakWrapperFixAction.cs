/*
 * Wraps a software tweak so it can be offered as an issue's fix. The tweak supplies the header
 * text, the key and whether the fix can run, and ExecuteInternal runs it and turns the result into
 * the fix status.
 */
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    /// <summary>
    /// Offers a software tweak as the fix of an issue: executing the fix runs the tweak.
    /// </summary>
    public class TweakWrapperFixAction : FixActionBase
    {
        private readonly ISoftwareTweak tweak;

        public TweakWrapperFixAction(ISoftwareTweak tweak, string priority)
        {
            this.tweak = tweak;
            HeaderString = tweak.Description;
            int value;
            // A priority that is null or not an integer, such as "high", becomes 0; "5" becomes 5.
            Priority = int.TryParse(priority, out value) ? value : 0;
        }

        public ISoftwareTweak Tweak
        {
            get { return tweak; }
        }

        public override string Key
        {
            get { return tweak.Id; }
        }

        public override bool CanExecute()
        {
            return tweak.CanRun;
        }

        protected override void ExecuteInternal()
        {
            // A tweak that returns false still counts as launched, just with errors.
            Status = tweak.Run() ? FixActionStatus.Launched : FixActionStatus.Launched_with_errors;
        }
    }
}
