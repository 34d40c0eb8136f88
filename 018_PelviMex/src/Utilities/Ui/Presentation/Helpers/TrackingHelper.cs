/*
 * Tags ToggleButtons for tracking by renaming them on every toggle to the base name plus
 * "_uncheck" when checked or "_check" otherwise, with a matching Settings action in the Tag.
 * TrackElement sets the first tag and subscribes. PauseTracking and ResumeTracking remove or add
 * the toggle handlers.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
	public class TrackingHelper
	{
		public static void TrackElement(ToggleButton checkBox)
		{
			TrackElement(checkBox, checkBox.Name);
		}

		public static void TrackElement(ToggleButton checkBox, string name)
		{
			var container = new StringContainer(name);
			TagToggleButton(checkBox, container);
			ResumeTracking(checkBox);
		}

		public static void PauseTracking(ToggleButton checkBox)
		{
			checkBox.Checked -= new RoutedEventHandler(OnToggled);
			checkBox.Unchecked -= new RoutedEventHandler(OnToggled);
		}

		public static void ResumeTracking(ToggleButton checkBox)
		{
			// Each call adds one more subscription, and PauseTracking removes one.
			checkBox.Checked += new RoutedEventHandler(OnToggled);
			checkBox.Unchecked += new RoutedEventHandler(OnToggled);
		}

		private static void OnToggled(object sender, RoutedEventArgs e)
		{
			// Runs the action tagged before the toggle. Checking an unchecked box runs
			// "name_check", then re-tags as "name_uncheck" for the next toggle.
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);

			var toggleButton = sender as ToggleButton;
			// The base name comes from the container in the composite tag. Without it, as for
			// buttons not set up by TrackElement, nothing is re-tagged.
			var container = ElementTagHelper.FromTaggedElement<StringContainer>(sender);
			if (toggleButton != null && container != null)
				TagToggleButton(toggleButton, container);
		}

		private static void TagToggleButton(ToggleButton checkBox, StringContainer container)
		{
			// An indeterminate (null) state counts as unchecked.
			var isChecked = checkBox.IsChecked.GetValueOrDefault();
			checkBox.Name = container.String + "_" + (isChecked ? "uncheck" : "check");
			var tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(checkBox.Name, SubpageUpdates.Settings)), checkBox);
			tag.AddTag(container);
			checkBox.Tag = tag;
		}

		private class StringContainer
		{
			public readonly string String;
			public StringContainer(string s)
			{
				this.String = s;
			}
		}
	}
}
