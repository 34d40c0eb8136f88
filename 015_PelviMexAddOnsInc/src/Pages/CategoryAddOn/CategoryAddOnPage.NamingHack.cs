/*
 * Wraps a CategoryAddOnPage as a singleton view element and forwards IContainer Content to that
 * page, creating the page the first time either accessor runs.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Inc.Pages.CategoryAddOn
{
    [Singleton]
    public class CategoryAddOnPageAddOn : SingletonViewElementBase<CategoryAddOnPage>, IContainer<IProcessUniqueIdentification>
    {
        public IProcessUniqueIdentification Content
        {
            get
            {
                if (element == null)
                    element = new CategoryAddOnPage();
                // The page implements Content explicitly, so it is reached through this cast; if
                // the cast fails, get returns null and set does nothing.
                var container = element as IContainer<IProcessUniqueIdentification>;
                return container != null ?
                    container.Content :
                    null;
            }
            set
            {
                if (element == null)
                    element = new CategoryAddOnPage();
                var container = element as IContainer<IProcessUniqueIdentification>;

                if (container == null)
                    return;

                container.Content = value;
            }
        }


    }
}
