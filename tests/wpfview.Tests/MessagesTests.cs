/*
 * Tests the dismissal flags of add-on messages with their change callbacks, the home page's alert
 * status, the colour a category gets from its action items' statuses, and the HTML-to-XAML
 * conversion of message text. The class joins the "MainController" collection, so xUnit never runs
 * it alongside other classes of that collection that share MainController.Instance.
 */
using meldanix.controllers;
using meldanix.models.messages;
using PelviMex.AddOn;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The home page's alert state, its messages' dismissal, and the category colours the link panel shows.</summary>
    [Collection("MainController")]
    public class MessagesTests
    {
        [Fact]
        public void ADismissedMessageIsHeardAndStaysAsideUntilTheDismissedOnesAreShownAgain()
        {
            // Add-ons are started so the loader has ids, and the first one is used. Flags are
            // reset first so an earlier run cannot leave it dismissed.
            MainController.Instance.StartAddOns();
            DismissFlag.ResetAllDismissedFlags();
            var id = MainController.Instance.Core.AddOnLoader.GetAllLoadedAddonIds()[0];
            int heard = 0;
            // Get registers a callback along with the query. Executing SetDismissFlag then brings
            // the count to 1.
            Assert.False(DismissFlag.Get(id.Id, () => heard++));

            new meldanix.controllers.actions.utility.SetDismissFlag(id, true).Execute();

            Assert.Equal(1, heard);
            Assert.True(DismissFlag.AreAnyDismissed(() => heard++));
            DismissFlag.ResetAllDismissedFlags();
            // AreAnyDismissed registers another callback, and the reset is heard once more, making
            // the count 2.
            Assert.Equal(2, heard);
            // After the reset, a plain Get reports the message as not dismissed.
            Assert.False(DismissFlag.Get(id.Id));
        }

        [Fact]
        public void TheHomePagesCriticalAlertReachesTheLinkPanelAsItsWarning()
        {
            int calls = 0;
            // The counter's Run method is passed as the callback. Two registrations and two Sets
            // of Critical must together produce exactly one call.
            ExecuteOperationCounter counter = new ExecuteOperationCounter(() => calls++);
            AlertStatus.Set(MessageAlertType.None);
            AlertStatus.Get(counter.Run);
            AlertStatus.Get(counter.Run);

            AlertStatus.Set(MessageAlertType.Critical);
            AlertStatus.Set(MessageAlertType.Critical);

            Assert.Equal(1, calls);
            // With the alert Critical, successive Gets return WarningAlert and then HighLight, so
            // the test needs the value to change between reads.
            Assert.Equal(MessageAlertType.WarningAlert, AlertStatus.Get(null));
            Assert.Equal(MessageAlertType.HighLight, AlertStatus.Get(null));
            AlertStatus.Set(MessageAlertType.Normal);
            // After Normal, Get answers Announcement and not Warning.
            Assert.Equal(MessageAlertType.Announcement, AlertStatus.Get(null));
            Assert.NotEqual(MessageAlertType.Warning, AlertStatus.Get(null));
        }

        [Fact]
        public void AFailedItemMakesItsCategoryRedAndARecommendationYellow()
        {
            // No statuses give Indeterminate. A RecommendationReady among passes gives Yellow. A
            // Failed anywhere gives Red, even beside a recommendation.
            Assert.Equal(ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate,
                ScriptletCategoryResultManager.CategoryColorFromActionItemStatuses(new ActionItemStatus[0]));
            Assert.Equal(ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow,
                ScriptletCategoryResultManager.CategoryColorFromActionItemStatuses(new[] { ActionItemStatus.Pass, ActionItemStatus.RecommendationReady }));
            Assert.Equal(ScriptletCategoryResultManager.ScriptletCategoryColor.Red,
                ScriptletCategoryResultManager.CategoryColorFromActionItemStatuses(new[] { ActionItemStatus.RecommendationReady, ActionItemStatus.Failed, ActionItemStatus.Pass }));
        }

        [Fact]
        public void AMessagesHtmlBecomesParagraphsOfXaml()
        {
            // The div's inline font-size and font-weight become Paragraph attributes, div and p
            // both become Paragraph, b becomes Bold and br becomes LineBreak. The HTML comment is
            // dropped, &amp; stays escaped, and all of it sits inside one Section in the WPF
            // presentation namespace.
            string xaml = HTMLConverter.HtmlToXamlConverter.ConvertHtmlToXaml(
                "<div style=\"font-size:16;font-weight:bold\">Title</div><p>Fish &amp; <b>chips</b><br>now<!-- x --></p>", false);

            Assert.Equal("<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">"
                + "<Paragraph FontSize=\"16\" FontWeight=\"bold\">Title</Paragraph>"
                + "<Paragraph>Fish &amp; <Bold>chips</Bold><LineBreak/>now</Paragraph></Section>", xaml);
        }

        /// <summary>
        /// Holds an action so that Run can be handed to AlertStatus.Get as its callback.
        /// </summary>
        private class ExecuteOperationCounter
        {
            private readonly System.Action action;
            public ExecuteOperationCounter(System.Action action) { this.action = action; }
            public void Run() { action(); }
        }
    }
}
