using zalnono;

namespace meldanix.models.alerts
{
    /// <summary>Maps the engine's tip types onto the kinds of tip rows the result pages show.</summary>
    public static class MeldanixTip
    {
        public static PelviMex.SystemInformation.TipType GetTipType(TipType tipType)
        {
            return GetTipType(tipType.enumValue());
        }

        /// <summary>A tip the pages have no row for (script, inventory, RMA...) reads as Undefined.</summary>
        public static PelviMex.SystemInformation.TipType GetTipType(TipType.TipType_ENUM tipType)
        {
            switch (tipType)
            {
                case TipType.TipType_ENUM.TEXT_TIP_VAL: return PelviMex.SystemInformation.TipType.TEXT;
                case TipType.TipType_ENUM.URL_TIP_VAL: return PelviMex.SystemInformation.TipType.URL;
                case TipType.TipType_ENUM.APP_LAUNCHER_TIP_VAL: return PelviMex.SystemInformation.TipType.APPLAUNCHER;
                case TipType.TipType_ENUM.APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP_VAL: return PelviMex.SystemInformation.TipType.APPLAUNCHERWITHREFRESH;
                case TipType.TipType_ENUM.MELVATO_HELP_TIP_VAL: return PelviMex.SystemInformation.TipType.PCDHELP;
                case TipType.TipType_ENUM.HELP_AND_SUPPORT_TIP_VAL: return PelviMex.SystemInformation.TipType.WINHELP;
                case TipType.TipType_ENUM.HTML_TIP_VAL: return PelviMex.SystemInformation.TipType.HTML;
                default: return PelviMex.SystemInformation.TipType.Undefined;
            }
        }
    }
}
