/*
 * Ties link-panel navigation to the layout's main and sub link panel controls, and acts only when
 * MAIN_PAGE_STYLE is TAB_PANEL. The overloads without a context default to the main page.
 * GetCurrentState saves both selections as one string, and SetCurrentState restores them by
 * passing each "context:button" pair back to SetCurrentLinkPanelButton.
 */
using meldanix.interfaces;
using meldanix.models.properties;
using wpfview.views.layouts;
using PelviMex.View;
using System;

namespace wpfview
{
    public class WPFNavigationManager : INavigationManager
    {
        /// <summary>
        /// The panels are read from the layout on every call instead of being stored, so the
        /// current controls are always used.
        /// </summary>
        private readonly ILayout _layout;

        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(WPFViewController));

        public WPFNavigationManager(ILayout layout)
        {
            _layout = layout;
        }

        public void SetCurrentLinkPanelButton(string buttonName)
        {
            SetCurrentLinkPanelButton(buttonName, NavigationContext.MAIN_PAGE);
        }

        public void SetCurrentLinkPanelButton(string buttonName, NavigationContext context)
        {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.TAB_PANEL)
            {
                switch (context)
                {
                    case NavigationContext.MAIN_PAGE:
                        // A panel that does not implement INavigable is skipped without an error.
                        INavigable linkPanel = _layout.LinkPanelControl as INavigable;
                        if (linkPanel != null)
                        {
                            linkPanel.CurrentNavigation = buttonName;
                        }
                        break;
                    case NavigationContext.SUB_PAGE:
                        linkPanel = _layout.SubLinkPanelControl as INavigable;
                        if (linkPanel != null)
                        {
                            linkPanel.CurrentNavigation = buttonName;
                        }
                        break;
                }
            }
            else
            {
                LOG.Debug("PageStyle doesn't support link panel navigation");
                return;
            }

            LOG.Debug("linkPanel was null for NavigationContext: " + context);
        }

        public string GetCurrentLinkPanelButton()
        {
            return GetCurrentLinkPanelButton(NavigationContext.MAIN_PAGE);
        }

        /// <summary>
        /// Returns null when the page style is not TAB_PANEL, when the panel for the context is not
        /// INavigable, or when the context matches neither case.
        /// </summary>
        public string GetCurrentLinkPanelButton(NavigationContext context)
        {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.TAB_PANEL)
            {
                switch (context)
                {
                    case NavigationContext.MAIN_PAGE:
                        INavigable linkPanel = _layout.LinkPanelControl as INavigable;
                        if (linkPanel != null)
                        {
                            return linkPanel.CurrentNavigation;
                        }
                        break;
                    case NavigationContext.SUB_PAGE:
                        linkPanel = _layout.SubLinkPanelControl as INavigable;
                        if (linkPanel != null)
                        {
                            return linkPanel.CurrentNavigation;
                        }
                        break;
                }
            }
            else
            {
                LOG.Debug("PageStyle doesn't support link panel navigation");
                return null;
            }
            
            LOG.Debug("linkPanel was null for NavigationContext: " + context);
            return null;
        }


        /// <summary>
        /// Example: with main selection "Home" and sub selection "Details", this returns
        /// "MAIN_PAGE:Home;SUB_PAGE:Details". The ";" is added only when a main part was written.
        /// It returns an empty string when the style is not TAB_PANEL or neither panel is
        /// navigable.
        /// </summary>
        public object GetCurrentState()
        {
            var buf = new System.Text.StringBuilder();
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.TAB_PANEL)
            {
                INavigable linkPanel = _layout.LinkPanelControl as INavigable;
                if (linkPanel != null)
                {
                    buf.Append(NavigationContext.MAIN_PAGE);
                    buf.Append(":");
                    buf.Append(linkPanel.CurrentNavigation);
                }
                linkPanel = _layout.SubLinkPanelControl as INavigable;
                if (linkPanel != null)
                {
                    if (buf.Length > 0)
                    {
                        buf.Append(";");
                    }
                    buf.Append(NavigationContext.SUB_PAGE);
                    buf.Append(":");
                    buf.Append(linkPanel.CurrentNavigation);
                }
            }

            LOG.Debug("WPFNavigationManager -> GetCurrentState will return: " + buf);
            return buf.ToString();
        }

        public void SetCurrentState(object state)
        {
            // Any non-string state, including null, fails the check below.
            String _state = state as String;
            LOG.Debug("WPFNavigationManager.SetCurrentState" + _state);
            if (_state == null)
            {
                throw new ArgumentException("Invalid state argument : null");
            }
            // Empty segments are dropped, so "" or ";;" changes nothing.
            foreach (String st in _state.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                String[] cs = st.Split(new[] { ':' }, StringSplitOptions.None);

                // A segment needs exactly one colon, so a button name that itself contains ':' is
                // rejected.
                if (cs.Length != 2)
                {
                    throw new ArgumentException("Invalid state argument : "+_state);
                }

                // Enum.IsDefined with a string matches exact, case-sensitive names only, so
                // "MAIN_PAGE" passes while "main_page" or "0" throws.
                if (!Enum.IsDefined(typeof(NavigationContext), cs[0]))
                {
                    throw new ArgumentException("Invalid state argument : " + _state);
                }

                NavigationContext c = (NavigationContext)Enum.Parse(typeof(NavigationContext), cs[0]);
                var buttonName = cs[1];

                // Segments are applied in order, so if a context appears twice, the later button
                // wins.
                SetCurrentLinkPanelButton(buttonName, c);
            }
        }
    }
}
