/*
 * Builds the content of a standard panel singleton, with an optional background image, a large
 * bold title, the body and a row of buttons. The constructor uses reflection to copy a DateTime
 * property named LegacyExpirationDate into ExpirationDate, if the concrete type declares one.
 * AddBodyToContainer checks the container id, picks PanelTemplate or PanelPreviewTemplate, adds
 * the elements and registers the redraw action. Buttons are stored by AddButton as constructor
 * delegates and are only built when GetButtons runs, so their labels, tracking info and actions
 * are read at render time, not at registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Templates.Panel;
using PelviMex.Utilities.AddOn;
using PelviMex.View;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Extensions;

namespace PelviMex.AddOns.Jaldalix.Common
{
    public class SingletonPanelBase : SingletonViewPriorityBase, ILabeled, IExpirable, ITypedMessage
    {
        public Type MessageType { get; protected set; }

        public SingletonPanelBase()
        {
            // The lookup uses the runtime type, so it finds a property declared on a subclass. Its
            // getter runs inside the base constructor, before the subclass constructor body, so it
            // must not depend on state set there. A property of any other type is ignored, and
            // ExpirationDate then keeps its default value.
            var field = this.GetType().GetProperty("LegacyExpirationDate");
            if (field != null && field.PropertyType == typeof(DateTime))
            {
                ExpirationDate = (DateTime)field.GetValue(this, null);
            }
        }

        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            var templateData = new ViewTemplateData(host.InstanceExternal);

            var viewContainerType = viewContainer.ViewContainerType.GetProcessUniqueId();
            // For an unknown container id the method returns before any template is set.
            if (!IsValidViewContainer(viewContainerType))
                return;

            SetTemplateData(templateData, viewContainerType);

            // The redraw action is registered only after SetTemplate has received the fully
            // populated template.
            templateData.AddRedrawTemplateAction(viewContainer.SetTemplate(templateData));
        }

        protected virtual bool IsValidViewContainer(string viewContainerType)
        {
            return IsPanelViewContainer(viewContainerType) ||
                   IsPreviewViewContainer(viewContainerType);
        }

        protected virtual bool IsPanelViewContainer(string viewContainerType)
        {
            return viewContainerType == "wpfview.views.CustomControls.AddOnPanelContainerType" ||
                   viewContainerType == "PelviMex.Content.View.CustomControls.AddOnPanelContainerType" ||
                   viewContainerType == "PelviMex.AddOns.Pages.Messages.MessageContainerType";
        }

        protected virtual bool IsPreviewViewContainer(string viewContainerType)
        {
            return viewContainerType == "PelviMex.AddOns.ViewContainers.PanelPreviewContainerType";
        }

        private void SetTemplateData(ViewTemplateData templateData, string viewContainerType)
        {
            if (IsPanelViewContainer(viewContainerType))
            {
                templateData.TemplateType = typeof (PanelTemplate);
                SetPanelTemplateData(templateData);
            }
            else if (IsPreviewViewContainer(viewContainerType))
            {
                templateData.TemplateType = typeof (PanelPreviewTemplate);
                SetPreviewTemplateData(templateData);
            }
        }

        protected virtual void SetPreviewTemplateData(ViewTemplateData templateData)
        {
            // The preview shows only the large title, with no body and no buttons.
            SetCommonTemplateData(templateData, FontSize.Large);
        }

        protected virtual void SetPanelTemplateData(ViewTemplateData templateData)
        {
            SetCommonTemplateData(templateData, FontSize.Large);

            templateData.AddElement(new SimpleParagraph(Body));

            // Each button becomes an auto-width column, in registration order and aligned left. If
            // no buttons were added, the panel has no columns.
            templateData.AddElement(new HorizontalPanel()
                                        {
                                            Columns =
                                                GetButtons().Select(
                                                    button => new Column() { Content = button, Width = PanelUnitType.Auto }).Cast<IPanelColumn>(),
                                            HorizontalPlacement = HorizontalPlacement.Left
                                        });
        }
        
        protected virtual void SetCommonTemplateData(ViewTemplateData templateData, FontSize titleSize)
        {
            // A name ending in .png is used with the extension removed, so promo.png becomes
            // promo. Any other name gets the folder prefix, so promo becomes \jaldalix\home\promo.
            if (!string.IsNullOrEmpty(BackgroundImage))
                templateData.Background = new ImageBackground(BackgroundImage.ToLowerInvariant().EndsWith(".png") ? BackgroundImage.Replace(".png", "") : @"\jaldalix\home\" + BackgroundImage);

            // With a background image set, a top margin of 65 moves the title down. Without one,
            // the margin is 0.
            templateData.AddElement(
                new SimpleParagraph(Title, FontStyle.Bold, titleSize)
                {
                    Margin = new Margin(0, string.IsNullOrEmpty(BackgroundImage) ? 0 : 65, 0, 0)
                });
        }

        /// <summary>
        /// Calling each stored constructor creates new Button objects on every call.
        /// </summary>
        protected List<IViewNavigationLink> GetButtons()
        {
            return buttonConstructors.Select(constructor => constructor()).ToList();
        }

        [Obsolete]
        protected void AddButton(string trackingName, string text, IAction action)
        {
            AddButton(() => trackingName,
                      () => text,
                      () => action);
        }

        /// <summary>
        /// The fixed strings are wrapped in delegates, while the action delegate is still evaluated
        /// each time a button is built.
        /// </summary>
        protected void AddButton(string trackingName, string text, IActionDelegate actionDelegate)
        {
            AddButton(() => trackingName,
                      () => text,
                      actionDelegate);
        }

        /// <summary>
        /// All three delegates run inside the stored lambda, so each GetButtons call uses their
        /// current values. The margin adds 20 units of space to the right and below each button.
        /// </summary>
        protected void AddButton(StringDelegate trackInfoDelegate, StringDelegate labelDelegate, IActionDelegate actionDelegate)
        {
            buttonConstructors.Add(
                () => new Button(trackInfoDelegate())
                {
                    Action = actionDelegate(),
                    Label = labelDelegate(),
                    Margin = new Margin(0, 0, 20, 20)
                }
            );
        }

        private string label = "";
        public virtual string Label
        {
            get { return label; }
            protected set { label = value; }
        }

        /// <summary>
        /// Defaults to Label. Override it to show a heading that differs from the label.
        /// </summary>
        protected virtual string Title
        {
            get { return Label; }
        }

        private string body = "";
        public virtual string Body
        {
            get { return body; }
            protected set { body = value; }
        }

        /// <summary>
        /// Stays at DateTime.MinValue unless the constructor's reflection step or a subclass sets
        /// it.
        /// </summary>
        public DateTime ExpirationDate { get; protected set; }

        /// <summary>
        /// An empty string means no background is applied and the title keeps a zero top margin.
        /// </summary>
        protected string BackgroundImage = "";

        /// <summary>
        /// The list order is the order of the buttons' columns in the panel.
        /// </summary>
        private readonly List<IViewNavigationLinkDelegate> buttonConstructors = new List<IViewNavigationLinkDelegate>();
    }
}
