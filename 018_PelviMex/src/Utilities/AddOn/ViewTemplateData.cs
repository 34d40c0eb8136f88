using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;
using IBlock = PelviMex.AddOn.Text.IBlock;
using IList = PelviMex.AddOn.Text.IList;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A stock implementation of data of a parameterized view.
    /// </summary>
    public class ViewTemplateData : IViewTemplateData
    {
        private readonly ITypeProvider view;
        private readonly List<IUIElement> elements = new List<IUIElement>();

        private readonly List<Action<IViewTemplateData>> redrawTemplateDelegates = new List<Action<IViewTemplateData>>();

        /// <summary>
        /// Creates a new view template data instance for the given view.
        /// </summary>
        /// <param name="view">The type of the view.</param>
        [Obsolete]
        public ViewTemplateData(IView view)
            : this(
                Core.Instance.Providers.FindById(new StringToIProcessUniqueIdentification("PelviMex.Provider.Proxy"))
                    .ProvideType<IInstanceWrapper<object, ITypeProvider>>().WrapInstance(view))
        {
        }

        /// <summary>
        /// Creates a new view template data instance for the given view.
        /// </summary>
        /// <param name="viewTypeProvider">A type provider which can provide an instance of the view.</param>
        public ViewTemplateData(ITypeProvider viewTypeProvider)
        {
            view = viewTypeProvider;
        }

        /// <summary>
        /// Returns the type of the view. This is a method instead of a field so that derived classes can
        /// override it.
        /// </summary>
        public virtual ITypeProvider View { get { return view; } }

        IEnumerable<IViewNavigationLink[]> navigationLinks;

        /// <summary>
        /// A set of navigation links for the view. Each collection will occur as a navigation link bar.
        /// Some templates may decide to not show all navigation link bars, especially if they're consecutive.
        /// </summary>
        public virtual IEnumerable<IViewNavigationLink[]> NavigationLinks
        {
            get
            {
                if (navigationLinks == null)
                {
                    var links = new List<IViewNavigationLink[]>();
                    links.Add(
                        elements.Where(element => element is IViewNavigationLink)
                            .Select(element => element as IViewNavigationLink)
                            .ToArray());
                    return links;
                }
                return navigationLinks;
            }

            set
            {
                navigationLinks = value;
            }
        }

        /// <summary>
        /// A set of text blocks to display on the view.
        /// </summary>
        public virtual IEnumerable<IBlock> TextBlocks
        {
            get
            {
                return elements.Where(element => element is IBlock)
                                            .Select(element => element as IBlock);
            }
        }

        /// <summary>
        /// A set of tables to display on the view.
        /// </summary>
        public virtual IEnumerable<IParagraph[][]> Tables
        {
            get
            {
                return elements.OfType<ITable>().Select(table => table.Rows.ToArray());
            }
        }

        /// <summary>
        /// A set of lists to display on the view.
        /// </summary>
        public virtual IEnumerable<IParagraph[]> Lists
        {
            get
            {
                return elements.OfType<IList>().Select(list => list.Items.ToArray());
            }
        }

        /// <summary>
        /// A set of image paths to display on the view.
        /// </summary>
        public virtual IEnumerable<string> ImagePaths
        {
            get
            {
                return elements.OfType<IImage>().Select(image => image.Path);
            }
        }

        /// <summary>
        /// The requested type of the template to display.
        /// </summary>
        public virtual Type TemplateType { get; set; }

        /// <inheritdoc/>
        public IEnumerable<IUIElement> Elements
        {
            get { return elements; }
        }

        /// <summary>
        /// Indicates if a PelviMex four template already drew its content once to
        /// avoid double drawing which is only available for templates refreshing their contents.
        /// </summary>
        public bool AlreadyDrawn { get; set; }

        /// <summary>
        /// Adds a navigation link to the view.
        /// </summary>
        /// <param name="navigationLink">The navigation to add.</param>
        [Obsolete]
        public void AddNavigationLink(IViewNavigationLink navigationLink)
        {
            elements.Add(navigationLink);
        }

        /// <summary>
        /// Adds a text block to the view.
        /// </summary>
        /// <param name="textBlock">The text block to add.</param>
        [Obsolete]
        public void AddTextBlock(IBlock textBlock)
        {
            elements.Add(textBlock);
        }

        /// <summary>
        /// Adds a table to the view.
        /// </summary>
        /// <param name="table">The table to add.</param>
        [Obsolete]
        public void AddTable(IParagraph[][] table)
        {
            elements.Add(new Text.Table
            {
                Rows = table
            });
        }

        /// <summary>
        /// Adds a list to the view.
        /// </summary>
        /// <param name="list">The list to add.</param>
        [Obsolete]
        public void AddList(IParagraph[] list)
        {
            elements.Add(new Text.List
            {
                Items = list
            });
        }

        /// <summary>
        /// Adds an image URI to the view.
        /// </summary>
        /// <param name="imagePath">The image path to add.</param>
        [Obsolete]
        public void AddImagePath(string imagePath)
        {
            elements.Add(new Image {Path = imagePath});
        }

        /// <summary>
        /// Adds a UI element to the view.
        /// </summary>
        /// <param name="element">The UI element to add.</param>
        public void AddElement(IUIElement element)
        {
            elements.Add(element);
        }

        internal void ClearData()
        {
            lock (this)
            {
                elements.Clear();
                navigationLinks = null;
                AlreadyDrawn = false;
            }
        }

        /// <summary>
        /// The background of the template.
        /// </summary>
        public IBackground Background
        {
            get;
            set;
        }

        /// <summary>
        /// A trackable label that can be used internally by an AddOn developer.
        /// The name has no external meaning and PelviMex will not read that one.
        /// </summary>
        public string TrackableName
        {
            get; set;
        }

        /// <summary>
        /// Adds an action that shall be triggered whenever an redraw of the template
        /// is initiated.
        /// </summary>
        /// <param name="action">The action to be added.</param>
        public void AddRedrawTemplateAction(Action<IViewTemplateData> action)
        {
            if (action == null)
            {
                return;
            }
            lock (redrawTemplateDelegates)
            {
                redrawTemplateDelegates.Add(action);
            }
        }

        /// <summary>
        /// Get the list of registered redraw actions.
        /// </summary>
        /// <returns>The redraw actions.</returns>
        public List<Action<IViewTemplateData>> GetRedrawTemplateActions()
        {
            lock (redrawTemplateDelegates)
            {
                return redrawTemplateDelegates.ToList();
            }
        }
    }
}
