/*
 * Builds one row of a message list from an add-on message. The row shows a title with HTML tags
 * removed, an optional expiration date, a type icon and a dismiss or restore button. The
 * constructor reads the add-on's capabilities once and wires mouse and Return-key handlers on the
 * title and the button. Activating the title runs its tagged action, drops the bold weight and
 * raises OnMessageClicked. Activating the button runs its tagged action, executes the message's
 * action for the opposite dismissed state, raises OnMessageDismissedChanged and redraws the button
 * and icon from the message's state.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PelviMex.AddOn;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui.Presentation;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;

namespace PelviMex.AddOns.Pages.Messages {
    using PelviMex.AddOn;

    /// <summary>
    /// Interaction logic for MessageSummaryItem.xaml
    /// </summary>
    public partial class MessageSummaryItem {
        /// <summary>
        /// Set once by the public constructor and read by every helper that picks icons, styles or
        /// actions.
        /// </summary>
        public IMessageWrapper message;

        public EventHandler OnMessageClicked;

        public EventHandler OnMessageDismissedChanged;

        /// <summary>
        /// Only reachable through the public constructor's this() chain, so XAML children such as
        /// Title and DismissImage exist before they are configured.
        /// </summary>
        private MessageSummaryItem () {
            InitializeComponent ();
        }

        public MessageSummaryItem (IMessageWrapper message)
            : this () {
            this.message = message;
            Name = message.AddOn.ProvideType<IContextUniqueIdentification> ().Name;
            Tag = ElementTagHelper.CreateFromElement (this, UIElementSignificance.Critical);

            // Without ILabeled the title keeps whatever text the XAML gives it.
            var labeled = message.AddOn.ProvideType<ILabeled> ();
            if (labeled != null) {
                this.Title.Text = StripHtml (labeled.Label);
            }

            this.Title.Name = "MessageLabel";
            this.Title.FontWeight = message.IsNew () ? FontWeights.Bold : FontWeights.Normal;
            this.Title.Tag = ElementTagHelper.CreateFromElement (new ElementTagWithAction (Core.Instance.ActionFactory.CreateSubPageSimple ("MessageClicked", PelviMex.Actions.SubpageUpdates.ManagementPane, "")), this.Title);
            this.Title.MouseLeftButtonDown += LabelMouseDoubleClick;
            this.Title.KeyDown += LabelKeyDown;
            this.Title.Cursor = Cursors.Hand;

            var expirable = message.AddOn.ProvideType<IExpirable> ();
            // The date is shown only when the utility does not report it as the minimum or maximum
            // DateTime; otherwise the text stays empty.
            if (expirable != null && !(DateTimeUtility.IsMaxDateTime (expirable.ExpirationDate) || DateTimeUtility.IsMinDateTime (expirable.ExpirationDate))) {
                this.ExpirationDate.Text = expirable.ExpirationDate.ToShortDateString ();
            }

            SetMessageTypeIcon ();
            // SetDismissImageSource must run before the tag is built, because that step assigns
            // the "Dismiss" or "Restore" name that the tag's action reads.
            SetDismissImageSource ();
            this.DismissImage.Tag = ElementTagHelper.CreateFromElement (new ElementTagWithAction (Core.Instance.ActionFactory.CreateSubPageSimple (this.DismissImage.Name, PelviMex.Actions.SubpageUpdates.ManagementPane, "")), this.DismissImage);
            this.DismissImage.Focusable = true;
            this.DismissImage.MouseLeftButtonDown += DismissOrRestoreMessageClicked;
            this.DismissImage.KeyDown += DismissOrRestoreMessageKeyDown;
            this.DismissImage.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Severity must exceed 0.66 and marketing value must be zero; for example, 0.8 is
        /// critical, exactly 0.66 counts as support, and any nonzero marketing value falls to the
        /// information icon.
        /// </summary>
        private bool IsCritical () { return message.Severity > 0.66 && message.MarketingValue == 0; }

        private bool IsSupport () { return message.Severity <= 0.66 && message.MarketingValue == 0; }

        private void SetMessageTypeIcon () {
            string imagePath;
            // A dismissed message shows the disabled icon regardless of its severity.
            if (message.IsDismissed ()) {
                imagePath = @"img16_16\disabled";
            } else if (IsCritical ()) {
                imagePath = @"img16_16\error_1";
            } else if (IsSupport ()) {
                imagePath = @"img16_16\warning";
            } else {
                imagePath = @"img16_16\system_information";
            }

            // The image arrives through a callback, so the icon source is assigned whenever the
            // manager delivers it.
            Framework.Get.ImageManager.GetImage (imagePath, delegate (ImageSource imageSource) { MessageTypeIcon.Source = imageSource; });
        }

        private static string StripHtml (string title) {
            if (string.IsNullOrEmpty (title)) {
                return title;
            }

            // The lazy pattern matches from each '<' to the nearest '>', so "<b>Hi</b>" becomes
            // "Hi"; Replace removes every occurrence of each matched tag.
            Regex stripHtmlRegex = new Regex (@"\<.*?\>");
            foreach (Match match in stripHtmlRegex.Matches (title)) {
                title = title.Replace (match.Value, "");
            }

            return title;
        }

        private void SetDismissImageSource () {
            if (message.IsDismissed ()) {
                Framework.Get.ImageManager.GetImage (@"inc\restore_message", delegate (ImageSource imageSource) { this.DismissImage.Source = imageSource; });
                this.DismissImage.Name = "Restore";
                this.DismissImage.ToolTip = Core.Instance.Localization.GetString ("messages.page.restore");
                // Dismissed rows show italic text in the LightText resource style; the other
                // branch clears those styles again.
                this.Title.FontStyle = ExpirationDate.FontStyle = FontStyles.Italic;
                this.Title.Style = ExpirationDate.Style = UIElementHelper.FindResource ("LightText") as Style;
            } else {
                Framework.Get.ImageManager.GetImage (@"inc\delete_message", delegate (ImageSource imageSource) { this.DismissImage.Source = imageSource; });
                this.DismissImage.Name = "Dismiss";
                this.DismissImage.ToolTip = Core.Instance.Localization.GetString ("messages.page.dismiss");
                this.Title.FontStyle = ExpirationDate.FontStyle = FontStyles.Normal;
                this.Title.ClearValue (StyleProperty);
                this.ExpirationDate.ClearValue (StyleProperty);
            }
        }

        /// <summary>
        /// Fires on a single left-button press, not only on a double click.
        /// </summary>
        private void LabelMouseDoubleClick (Object sender, MouseButtonEventArgs e) { MessageClicked (sender); }

        private void LabelKeyDown (Object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                MessageClicked (sender);
            }
        }

        private void MessageClicked (Object sender) {
            // The tagged action runs before the row is marked read and listeners are notified.
            ElementTagHelper.ExecuteActionOfTaggedElement (sender);
            this.MarkAsRead ();
            if (OnMessageClicked != null) {
                OnMessageClicked (this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Changes only the visual weight; the message's new state is not altered here.
        /// </summary>
        public void MarkAsRead () { this.Title.FontWeight = FontWeights.Normal; }

        private void DismissOrRestoreMessageClicked (Object sender, MouseButtonEventArgs e) { DismissImageClicked (sender); }

        private void DismissOrRestoreMessageKeyDown (object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                DismissImageClicked (sender);
            }
        }

        private void DismissImageClicked (Object sender) {
            ElementTagHelper.ExecuteActionOfTaggedElement (sender);
            // The state is read before executing, so the action requests the opposite; a dismissed
            // message gets GetDismissedAction(false) and is restored.
            var isDismissed = message.IsDismissed();
            Core.Instance.ActionManager.Execute (message.GetDismissedAction(!isDismissed));

            if (OnMessageDismissedChanged != null) {
                OnMessageDismissedChanged (this, EventArgs.Empty);
            }

            // Redrawn after listeners run, reading the message's state again so the button, styles
            // and icon match it.
            SetDismissImageSource ();
            SetMessageTypeIcon ();
        }
    }
}
