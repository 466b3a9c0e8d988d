/*
 * Kinds of site event; None is zero, the default value.
 */
using System.Windows.Forms;
using Mirevo.RemoteManager.SiteManager.Properties;
using MySQLDriverCS;

namespace Mirevo.RemoteManager.SiteManager
{
    internal enum SiteMngEventType
    {
        None = 0,
        Create,
        Edit,
    }
}
