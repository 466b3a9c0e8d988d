/*
 * Numbers the tab pages by stage: before install, after install and site manager for each of Imp,
 * Amp and Nmp, then two server pages.
 */
namespace Mirevo.RemoteManager.EnvironmentConfig
{
    enum TabPageType
    {
        ImpBeforeInstall = 0,
        AmpBeforeInstall = 1,
        NmpBeforeInstall = 2,
        ImpAfterInstall = 3,
        AmpAfterInstall = 4,
        NmpAfterInstall = 5,
        ImpSiteManager = 6,
        AmpSiteManager = 7,
        NmpSiteManager = 8,
        ServerBeforeInstall = 9,
        ServerAfterInstall = 10
    }
}
