namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>
    /// The web pages and mail addresses that <see cref="FileSystemHelper.GetLocalizableResource"/>
    /// returns.
    /// </summary>
    public enum LocalizableResources
    {
        Homepage,
        Buynow,
        RequestSupport,
        RequestSupportSales,
        DownloadsURL,
        QuickStartTutorial,
        NewVersionDownload
    }
}

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Texts of the registration form and of the importers, as the code outside the helpers names
    /// them; the links it asks <see cref="Helpers.FileSystemHelper.GetLocalizableResource"/> for
    /// are the values of the <see cref="Helpers.LocalizableResources"/> enum.
    /// </summary>
    internal static class LocalizableResources
    {
        internal const Helpers.LocalizableResources Homepage = Helpers.LocalizableResources.Homepage;
        internal const Helpers.LocalizableResources RequestSupport = Helpers.LocalizableResources.RequestSupport;
        internal const Helpers.LocalizableResources RequestSupportSales = Helpers.LocalizableResources.RequestSupportSales;
        internal const Helpers.LocalizableResources NewVersionDownload = Helpers.LocalizableResources.NewVersionDownload;

        internal const string DirectAccess = "DirectAccess";
        internal const string TabTitle = " - {0} {1}";
        internal const string FormRegistracion_Load1 = "Registration form loaded";
        internal const string ClickToEvaluateDirectAccessPro = "Click to evaluate the Pro edition";
        internal const string ClickToEvaluateDirectAccessStandard = "Click to evaluate the Standard edition";
        internal const string CompareFreeDirectAccessStandardAndLightSpeedNow = Constants.COMPARE_EDITIONS_URL;
        internal const string WordAutocorrect_Objetive = "Imports the AutoCorrect entries of Microsoft Word as autocorrect phrases.";
    }
}
