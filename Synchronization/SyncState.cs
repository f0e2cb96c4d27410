/*
 * Keeps two shared static values, a SynchronizationContext that starts as null and an int counter
 * that starts at zero.
 */
namespace Synchronization
{
    static class SyncState
    {
        /// <summary>
        /// The debugger hides both fields from its variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static System.Threading.SynchronizationContext SyncContext = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter = 0;
    }

}
