/*
 * Holds a process-wide first-in first-out queue of message strings; CurrentEvent removes and
 * returns the oldest one, or an empty string when none are waiting.
 */
using System.Collections;

namespace Cysafen.Knight.Core
{
    public static class GlobalEvent
    {

        private static Queue globalEvent = new Queue();

        public static void Enqueue(string msg)
        {
            globalEvent.Enqueue(msg);
        }

        public static string CurrentEvent()
        {
            if (globalEvent.Count > 0)
                return globalEvent.Dequeue().ToString();
            else
                return string.Empty;
        }
    }
}
