/*
 * Declares an internal class with no members in the monitor namespace.
 */
using Microsoft.Web.Administration;

namespace Cysafen.Knight.Core.Monitor
{
    class ApppoolMonitor
    {
    }
}
