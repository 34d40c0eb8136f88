using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Templates.Panel;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Common
{
    public class SingletonPanelBase : SingletonViewPriorityBase, ILabeled
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SingletonPanelBase"/> class.
        /// </summary>
        public SingletonPanelBase()
        {
        }

        /// <summary>
        /// Adds the body to container.
        /// </summary>
        /// <param name="viewContainer">The view container.</param>
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            ViewTemplateData templateData = new ViewTemplateData(host.InstanceExternal);

            string type = MissingInterfaceHandler2.GetProcessUniqueId(viewContainer.ViewContainerType);

            if (type == "wpfview.views.CustomControls.AddOnPanelContainerType" || type == "PelviMex.Content.View.CustomControls.AddOnPanelContainerType")
            {
                templateData.TemplateType = typeof(PanelTemplate);

                if (!string.IsNullOrEmpty(BackgroundImage))
                {
                    templateData.Background = new ImageBackground(BackgroundImage.ToLowerInvariant().EndsWith(".png") ? BackgroundImage.Replace(".png", "") : @"\jaldalix\home\" + BackgroundImage);
                }

                templateData.AddElement(new SimpleParagraph(Label, FontStyle.Bold, FontSize.Medium) { Margin = new Margin(0, string.IsNullOrEmpty(BackgroundImage) ? 0 : 65, 0, 0) });
                templateData.AddElement(new SimpleParagraph(Body));
                templateData.AddElement(new HorizontalPanel()
                                            {
                                                Columns = GetButtons().Select(button => new Column { Content = button, Width = PanelUnitType.Auto }).Cast<IPanelColumn>(),
                                                HorizontalPlacement = HorizontalPlacement.Center,
                                            });
            }
            else
            {
                return;
            }

            templateData.AddRedrawTemplateAction(viewContainer.SetTemplate(templateData));
        }

        /// <summary>
        /// Gets the buttons.
        /// </summary>
        protected List<IViewNavigationLink> GetButtons()
        {
            return buttonConstructors.Select(constructor => constructor()).ToList();
        }

        /// <summary>
        /// Adds the button.
        /// </summary>
        /// <param name="trackingName">Name of the tracking.</param>
        /// <param name="label">The label.</param>
        /// <param name="action">The action.</param>
        [System.Obsolete]
        protected void AddButton(string trackingName, string label, IAction action)
        {
            AddButton(() => trackingName, () => label, () => action);
        }

        /// <summary>
        /// Adds the button.
        /// </summary>
        /// <param name="trackingName">Name of the tracking.</param>
        /// <param name="label">The label.</param>
        /// <param name="actionDelegate">The action delegate.</param>
        protected void AddButton(string trackingName, string label, IActionDelegate actionDelegate)
        {
            AddButton(() => trackingName, () => label, actionDelegate);
        }

        /// <summary>
        /// Adds the button.
        /// </summary>
        /// <param name="trackInfoDelegate">The track info delegate.</param>
        /// <param name="labelDelegate">The label delegate.</param>
        /// <param name="actionDelegate">The action delegate.</param>
        protected void AddButton(StringDelegate trackInfoDelegate, StringDelegate labelDelegate, IActionDelegate actionDelegate)
        {
            buttonConstructors.Add(() => new Button(trackInfoDelegate())
            {
                Action = actionDelegate(),
                Label = labelDelegate(),
                Margin = new Margin(0, 0, 20, 20),
            });
        }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>The body.</value>
        public virtual string Body
        {
            get { return body; }
            protected set { body = value; }
        }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The label.</value>
        public virtual string Label
        {
            get { return label; }
            protected set { label = value; }
        }

        protected string BackgroundImage = "";

        string label = "";
        string body = "";

        readonly List<IViewNavigationLinkDelegate> buttonConstructors = new List<IViewNavigationLinkDelegate>();
    }
}
