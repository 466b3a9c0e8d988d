/*
 * Defines an internal class that has only an empty constructor.
 */
namespace Cysafen.Knight.Core.Monitor
{
    class IisMonitor
    {
        public IisMonitor()
        {
        }
    }
}
