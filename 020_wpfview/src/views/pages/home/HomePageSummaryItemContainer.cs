/*
 * Builds one row of a home-page message list: an icon (background plus overlay image), a title
 * hyperlink, a received date, a dismiss link and a separator line, placed by AddToGrid into
 * columns 0–3 of a caller's Grid with the line spanning all four. The constructor reads priority,
 * new-ness, click action and image locations from the add-on's type provider. SetActionAndIcons
 * has to run before CreateIcon, which reads the image locations, and before CreateTitle, which
 * wires up clickAction. The static SystemHealthImage is shared by every item: SetSystemHealthImage
 * picks it from the chassis type, and UpdateSystemHealthImage then applies it to a single health
 * item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Shapes;

using PelviMex;
using PelviMex.AddOn;
using PelviMex.GAPI;
using PelviMex.Actions;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;

using meldanix.models.sysinfo.custom;
using meldanix.models.properties;
using wpfview.controllers.actions.pagenav;
using wpfview.models.properties;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.models.messages;

using FontWeights = System.Windows.FontWeights;
using ManagerGroup = meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>;

namespace wpfview.views.pages.home {
    /// <summary>
    /// Marker type for this container kind; ViewContainerType hands out its single Instance.
    /// </summary>
    public class HomePageSummaryItemContainerType : IViewContainerType, ITypeIsIdentity {
        public static readonly IViewContainerType Instance = new HomePageSummaryItemContainerType();
    }

    class HomePageSummaryItem : IViewContainer {
        
        public TextBlock Title { get; private set; }
        public TextBlock Date { get; private set; }
        public Grid Icon { get; private set; }
        public Grid Line { get; private set; }
        public TextBlock DismissLink { get; private set; }
        
        public bool IsInSystemHealth { get; private set; }
        /// <summary>
        /// Starts at the IPriority value, or 0 when there is none, and is then raised in
        /// SetActionAndIcons; for example, an Error action item whose IPriority is 10 ends up at
        /// 510.
        /// </summary>
        public double Priority { get; private set; }
        public bool IsNew { get; private set; }
        public String  Name { get; private set; }
        
        /// <summary>
        /// Stays null when no overlay image was found, and UpdateSystemHealthImage then does
        /// nothing.
        /// </summary>
        private Image overlayImage = null;
        private bool canBeNew;
        private IAction clickAction = null;

        private String bgImageLocation;
        private String overlayImageLocation;
        
        private Hyperlink dismissHyperlink = null;
         
        public HomePageSummaryItem(String category, String name, ITypeProvider addOn)         {
            Name = name;
            IsInSystemHealth = false;
            IPriority pr = addOn.ProvideType<IPriority>();
            if (pr != null) {
                Priority = pr.Priority;
            }
            INewInfo ni = addOn.ProvideType<INewInfo>();
            // An add-on without INewInfo counts as able to be new.
            canBeNew = ni == null || ni.CanBeNew;

            SetActionAndIcons(category, addOn);
            CreateIcon();
            CreateLine();
            CreateTitle(addOn);
            CreateDate();
            CreateDismissLink(name);
            // Only non-action items get the bold/normal weight from the view flag; action items
            // keep the default weight.
            if(addOn.ProvideType<IActionItem>() == null) {
                OnNewChanged();
            }
        }

        private void OnNewChanged() {
            // An item is new only when it can be new and the view flag for Name is not set;
            // OnNewChanged is handed to ViewFlag.Get together with the name.
            IsNew = canBeNew && !ViewFlag.Get(Name, OnNewChanged);
            if (IsNew) {
                // The font weight change is queued through MainController.BeginInvoke rather than
                // set inline.
                MainController.Instance.BeginInvoke(delegate(object[] a) {
                    Title.FontWeight = Date.FontWeight = FontWeights.Bold;
                });
            } else {
                MainController.Instance.BeginInvoke(delegate(object[] a) {
                    Title.FontWeight = Date.FontWeight = FontWeights.Normal;
                });
            }
        }

        public void AddToGrid(Grid grid, int row) {
            Grid.SetRow(Icon, row); Grid.SetColumn(Icon, 0);
            Grid.SetRow(Title, row); Grid.SetColumn(Title, 1);
            Grid.SetRow(Date, row); Grid.SetColumn(Date, 2);
            Grid.SetRow(DismissLink, row); Grid.SetColumn(DismissLink, 3);
            // Line shares the row and spans all four columns; it is bottom-aligned, so it draws
            // under the row's other cells.
            Grid.SetRow(Line, row); Grid.SetColumnSpan(Line, 4);
            grid.Children.Add(Icon);
            grid.Children.Add(Title);
            grid.Children.Add(Date);
            grid.Children.Add(DismissLink);
            grid.Children.Add(Line);
        }

        public void RemoveFromGrid(Grid grid) {
            grid.Children.Remove(Icon);
            grid.Children.Remove(Title);
            grid.Children.Remove(Date);
            grid.Children.Remove(DismissLink);
            grid.Children.Remove(Line);
        }

        /// <summary>
        /// Changes only the row; the columns and the span set in AddToGrid stay as they were.
        /// </summary>
        public void MoveToRow(int row) {
            Grid.SetRow(Icon, row);
            Grid.SetRow(Title, row);
            Grid.SetRow(Date, row);
            Grid.SetRow(DismissLink, row);
            Grid.SetRow(Line, row);
        }

        public void Focus() {
            if (dismissHyperlink != null) {
                dismissHyperlink.Focus();
            }
        }

        /// <summary>
        /// Steps in order: a navigation link supplies the first clickAction; an action item
        /// replaces it; the category switch can then replace it again. Example: a Warning action
        /// item in Security gets the yellow background, Priority +100, the show-action-item action
        /// and the security overlay.
        /// </summary>
        private void SetActionAndIcons(String category, ITypeProvider addOn) {
            IViewNavigationLink vnl = addOn.ProvideType<IViewNavigationLink>();
            if(vnl != null) {
                // no special icons, just the default for the category
                clickAction = vnl.Action;
            } else if (category == "PelviMex.AddOns.Jaldalix.Support") {
                // Done only when there is no navigation link, so Support then falls into the Value
                // case of the switch below.
                category = "PelviMex.AddOns.Jaldalix.Value"; // they are both in the same place
            }

            IActionItem actionView = addOn.ProvideType<IActionItem>();
            if (actionView != null) {
                // Error and Critical share the red background and the same +500 boost.
                if (actionView.Status == ActionItemStatus.Error || actionView.Status == ActionItemStatus.Critical) {
                    bgImageLocation = "jaldalix\\msg_icon_bg_red";
                    Priority += 500;
                } else if (actionView.Status == ActionItemStatus.Warning) {
                    bgImageLocation = "jaldalix\\msg_icon_bg_yellow";
                    Priority += 100;
                } else {
                    bgImageLocation = "jaldalix\\msg_icon_bg_gray";
                }
                
                clickAction = MainController.Instance.Core.ActionFactory.CreateShowActionItemAddOn(category, Name);
                
            } else if (category == "PelviMex.AddOns.Jaldalix.CriticalAlert") {
                Priority += 1000; // raise priority of critical alerts
                bgImageLocation = "jaldalix\\msg_icon_bg_red";
            } else {
                bgImageLocation = "jaldalix\\msg_icon_bg_gray";
            }

            // Uses the category after the Support-to-Value remap.
            switch (category) {
                case "PelviMex.AddOns.Jaldalix.Health":
                    IsInSystemHealth = true;
                    // Takes whatever SystemHealthImage holds at construction;
                    // UpdateSystemHealthImage can replace it later.
                    overlayImageLocation = SystemHealthImage; // Overridden later
                    break;
                case "PelviMex.AddOns.Jaldalix.Security":
                    overlayImageLocation = "jaldalix\\security_networking_small_msgs";
                    break;
                case "PelviMex.AddOns.Jaldalix.Diagnostics":
                    overlayImageLocation = "jaldalix\\diagnostics_small_msgs";
                    break;
                case "PelviMex.AddOns.Jaldalix.NewsAndInformation":
                    overlayImageLocation = "jaldalix\\news_information_small_msgs";
                    break;
                case "PelviMex.AddOns.Jaldalix.Accessories":
                case "PelviMex.AddOns.Jaldalix.Value":
                    overlayImageLocation = "jaldalix\\evritra_value_small_msgs";
                    clickAction = new ShowPanel(category, Name);
                    break;
                case "PelviMex.AddOns.Jaldalix.Welcome":
                    overlayImageLocation = "jaldalix\\my_idea_small_msgs";
                    clickAction = new ShowPanel(category, Name);
                    break;
                case "PelviMex.AddOns.Jaldalix.CriticalAlert":
                case "PelviMex.AddOns.Jaldalix.NonCriticalAlert":
                    // The "idea" variant gets its own overlay; every other variant gets the value
                    // overlay.
                    overlayImageLocation = MainController.Instance.Core.Configuration.Variant != "idea" ? 
                                                "jaldalix\\evritra_value_small_msgs" : "jaldalix\\my_idea_small_msgs";
                    // Alerts build the panel action from the add-on itself, whereas the other
                    // panel cases pass Name.
                    clickAction = new ShowPanel(category, addOn);
                    break;
                default:
                    overlayImageLocation = "jaldalix\\external_link";
                    break;
            }
        }

        private void CreateDismissLink(String name) {
            DismissLink = new TextBlock () {
                Text = MeldanixLocalization.GetString("homepage.messages.dismiss"),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0)
            };

            // The hyperlink spans the whole dismiss text, and its Name uses FixName so it can
            // serve as an identifier.
            AccessibleHyperlink hl = new AccessibleHyperlink(DismissLink.ContentStart, DismissLink.ContentEnd) {
                Name = "DismissLink_" + FixName(Name)
            };
            dismissHyperlink = hl;
            // The tag carries a SetDismissFlag action for this item's Name with the value true;
            // the click handler only runs that tagged action.
            hl.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SetDismissFlag(new StringToIProcessUniqueIdentification(Name), true)), hl);
            hl.Click += delegate(object a, RoutedEventArgs b) {
                // dismiss this item
                ElementTagHelper.ExecuteActionOfTaggedElement(hl);
            };
        }

        /// <summary>
        /// Replaces dashes and dots with underscores, e.g. "a.b-c" becomes "a_b_c"; its callers
        /// pass the Name property, not their own parameter.
        /// </summary>
        private String FixName(String name) {
            // make it a valid IDentifier so LTE will see it in UIDevMode
            return name.Replace('-', '_').Replace('.', '_');
        }

        private void CreateDate() {
            // Format gives abbreviated month, two-digit day and four-digit year.
            Date = new AccessibleTextBlock {
                Text = ViewFlag.GetMessageReceivedDate(Name).ToString("MMM dd, yyyy"),
                Style = UIElementHelper.FindResource("DeEmphasizedText") as Style,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 10,
                Margin = new Thickness(10, 0, 0, 0)
            };
        }

        private void CreateTitle(ITypeProvider addOn) {
            Title = new TextBlock (){
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.WordEllipsis,
                Margin = new Thickness(10, 0, 0, 0),
                Name = "MessageLink_" + FixName(Name)
            };
            // Any tags in the add-on's label are removed before it is shown.
            Title.Inlines.Add(new Run(StripHtml(addOn.ProvideType<ILabeled>().Label)));
            // The hyperlink wraps the whole title; null decorations drop the underline, and the
            // foreground follows the system control-text brush, so the title looks like plain
            // text.
            Hyperlink link = new Hyperlink(Title.ContentStart, Title.ContentEnd) {
                TextDecorations = null
            };
            link.SetResourceReference(TextElement.ForegroundProperty, SystemColors.ControlTextBrushKey);

            // Without a clickAction no click handler is attached, and the title stays an inert
            // hyperlink.
            if (clickAction != null) {
                if (clickAction is IActionForUIElement) {
                    (clickAction as IActionForUIElement).UIElementInfo = null;
                }
                Title.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(clickAction), Title);
                link.Click += delegate(object a, RoutedEventArgs b) {
                    // Only navigation-link items set their view flag on click, which is the same
                    // flag OnNewChanged reads.
                    if (addOn.ProvideType<IViewNavigationLink>() != null) {
                        ViewFlag.Set(Name, true);
                    }

                    ElementTagHelper.ExecuteActionOfTaggedElement(Title);
                };
            }
        }

        /// <summary>
        /// The non-greedy pattern removes each tag on its own, e.g. "&lt;b&gt;Hi&lt;/b&gt; there"
        /// becomes "Hi there"; null or empty input is returned unchanged.
        /// </summary>
        private string StripHtml(string title) {
            if (!string.IsNullOrEmpty(title)) {
                Regex expression = new Regex(@"\<.*?\>");
                foreach (Match foundHtml in expression.Matches(title)) {
                    title = title.Replace(foundHtml.Value, "");
                }
            }
            return title;
        }

        /// <summary>
        /// Static, so a change made by SetSystemHealthImage affects every item built or updated
        /// afterwards.
        /// </summary>
        private static String SystemHealthImage = "jaldalix\\system_health_desktop_small_msgs";
        /// <summary>
        /// 22×22 grid; the background image fills it as a brush, and the overlay is added as a
        /// child of the same size only when found.
        /// </summary>
        private void CreateIcon() {
            Icon = new Grid {
                Height = 22,
                Width = 22
            };

            ImageSource bg = ManagerGroup.GetImage(bgImageLocation);
            ImageSource overlay = ManagerGroup.GetImage(overlayImageLocation);
            double gridSize = 22;

            Icon.Background = new ImageBrush(bg);

            if (overlay != null) {
                overlayImage = new Image() {
                    Source = overlay,
                    Height = gridSize,
                    Width = gridSize
                };
                Icon.Children.Add(overlayImage);
            }
        }

        public void UpdateSystemHealthImage () {
            // Only health items that actually have an overlay are switched to the current
            // SystemHealthImage.
            if (overlayImage != null && IsInSystemHealth) {
                overlayImage.Source = ManagerGroup.GetImage(SystemHealthImage);
            }
        }

        /// <summary>
        /// ChassisType receives a callback that calls this method again with the same onUpdate. An
        /// empty result changes nothing; "Laptop" selects the notebook image and any other value
        /// the desktop image; onUpdate is then queued on the view controller.
        /// </summary>
        public static void SetSystemHealthImage (ExecuteOperationDelegate onUpdate) {
            String currentDeviceChassisType = SystemTypeInfo.ChassisType(delegate() {
                SetSystemHealthImage(onUpdate);
            });
            if (!String.IsNullOrEmpty(currentDeviceChassisType)) {
                if (currentDeviceChassisType == "Laptop") {
                    HomePageSummaryItem.SystemHealthImage = "jaldalix\\system_health_notebook_small_msgs";
                } else {
                    HomePageSummaryItem.SystemHealthImage = "jaldalix\\system_health_desktop_small_msgs";
                }
                if (onUpdate != null) {
                    MainController.Instance.ViewController.QueueAsynchronousProcess(onUpdate);
                }
            }
        }

        /// <summary>
        /// The opacity mask fades the ends: transparent at 0 and 1, opaque from 5% to 95% along a
        /// horizontal gradient (angle 0).
        /// </summary>
        private void CreateLine() {
            GradientStopCollection c = new GradientStopCollection();
            c.Add(new GradientStop(Colors.Transparent, 0));
            c.Add(new GradientStop(Colors.Black, .05));
            c.Add(new GradientStop(Colors.Black, 0.95));
            c.Add(new GradientStop(Colors.Transparent, 1));

            Line = new Grid() {
                OpacityMask = new LinearGradientBrush(c, 0),
                VerticalAlignment = VerticalAlignment.Bottom
            };
            Line lighttop = new Line() {
                Height = 1,
                VerticalAlignment = VerticalAlignment.Bottom,
                Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0xE7, 0xE7, 0xE7)),
                Stretch = Stretch.Fill,
                X1 = 0,
                X2 = 1,
                Y1 = 0,
                Y2 = 0
            };

            // The darker 1-pixel line is pushed one pixel down by the negative bottom margin, so
            // it sits under the lighter one.
            Line darkbotton = new Line {
                Height = 1,
                VerticalAlignment = VerticalAlignment.Bottom,
                Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0xBA, 0xBA, 0xBA)),
                Margin = new Thickness(0, 0, 0, -1),
                Stretch = Stretch.Fill,
                X1 = 0,
                X2 = 1,
                Y1 = 0,
                Y2 = 0
            };
            Line.Children.Add(lighttop);
            Line.Children.Add(darkbotton);
        }

        /// <summary>
        /// Left empty on purpose; action items are handled in the constructor.
        /// </summary>
        public void SetActionItem(IActionItem actionItem){
            //not needed
        }

        /// <summary>
        /// Returns null because no template is applied.
        /// </summary>
        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData){
            //not needed
            return null;
        }

        /// <summary>
        /// Looks up the add-on by the view's identification and reads the new label now, before
        /// queuing. The queued step rebuilds the title with a fresh hyperlink.
        /// </summary>
        public void SetView(IView view) {
            //JALDALIX uses this interface weirdly: passes news in as view, so I have to undo AddOn.Id
            IProcessUniqueIdentification viewIdWrongNameLegacy = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(view);
            ITypeProvider addOn = Core.Instance.AddOnLoader.GetLoadedAddOnById(viewIdWrongNameLegacy);
            ILabeled innerView = view as ILabeled;
            String updatedLabel = innerView.Label;
            MainController.Instance.ViewController.QueueAsynchronousProcess (delegate {
                // Clearing the inlines also drops the old hyperlink and its click handler.
                Title.Inlines.Clear();
                Title.Inlines.Add(new Run(StripHtml(updatedLabel)));
                
                Hyperlink link = new Hyperlink(Title.ContentStart, Title.ContentEnd) {
                    TextDecorations = null
                };
                link.SetResourceReference(TextElement.ForegroundProperty, SystemColors.ControlTextBrushKey);

                // For navigation-link add-ons a click marks the item as viewed and replaces
                // clickAction and the title tag; in every case it then runs the tag's action,
                // which can be the one set in CreateTitle.
                link.Click += delegate(object a, RoutedEventArgs b) {
                    if (addOn.ProvideType<IViewNavigationLink>() != null) {
                        ViewFlag.Set(Name, true);

                        clickAction = addOn.ProvideType<IViewNavigationLink>().Action;
                        Title.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(clickAction), Title);
                    }
                    ElementTagHelper.ExecuteActionOfTaggedElement(Title);
                };
            });
        }

        /// <summary>
        /// Always the shared marker instance, so all summary items report the same container type.
        /// </summary>
        public IViewContainerType ViewContainerType {
            get {
                return HomePageSummaryItemContainerType.Instance;
            }
        }
    }
}
