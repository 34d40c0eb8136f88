/*
 * Defines a three-state text box status and an attached property that holds it. The property's
 * setter maps a bool onto the valid or invalid state.
 */
using System.Windows;

namespace PelviMex.Utilities.Ui.Presentation
{
    public enum TextBoxStatusEnum
    {
        NotSet,
        Valid,
        Invalid,
        /// <summary>
        /// The aliases share their values, so Normal equals NotSet and NotValid equals Invalid, and
        /// comparisons treat each pair as the same value.
        /// </summary>
        Normal = NotSet,
        NotValid = Invalid
    }

    public class TextBoxBorderChanger : DependencyObject
    {
        public static readonly DependencyProperty TextBoxStatusProperty = DependencyProperty.RegisterAttached("TextBoxStatus", typeof(TextBoxStatusEnum),
         typeof(TextBoxBorderChanger), new PropertyMetadata(TextBoxStatusEnum.NotSet));

        /// <summary>
        /// NotSet cannot be set through this helper and appears only as the default.
        /// </summary>
        public static void SetTextBoxStatus(DependencyObject target, bool value)
        {
            target.SetValue(TextBoxStatusProperty, value ? TextBoxStatusEnum.Valid : TextBoxStatusEnum.Invalid);
        }

        public static TextBoxStatusEnum GetTextBoxStatus(DependencyObject target)
        {
            return (TextBoxStatusEnum)target.GetValue(TextBoxStatusProperty);
        }

    }
}
