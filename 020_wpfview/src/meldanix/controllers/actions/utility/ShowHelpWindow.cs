using System.Collections;
using meldanix.models.properties;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Opens the help: the help address (url.help) through LaunchWebPage, its "{concept}" placeholder filled with the
    /// help concept of the test or category asked about (empty for the help's start page).
    /// </summary>
    public class ShowHelpWindow : LaunchWebPage
    {
        public ShowHelpWindow()
            : this("")
        {
        }

        public ShowHelpWindow(zalnono.Test test)
            : this(test.helpConcept())
        {
        }

        public ShowHelpWindow(zalnono.CategoryNode category)
            : this(category.helpConcept())
        {
        }

        public ShowHelpWindow(string concept)
            : base(AppSetting.URL_HELP.StringValue)
        {
            Concept = concept ?? "";
            Substitutions = new Hashtable { { "concept", Concept } };
        }

        public string Concept { get; private set; }
    }
}
