using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Runs what is posted to it one item at a time on the thread that pumps it, as a UI's message
/// loop would.
/// </summary>
public sealed class SingleThreadSynchronizationContext : SynchronizationContext
{
    private readonly BlockingCollection<KeyValuePair<SendOrPostCallback, object>> queue = new BlockingCollection<KeyValuePair<SendOrPostCallback, object>>();

    public override void Post(SendOrPostCallback d, object state)
    {
        queue.Add(new KeyValuePair<SendOrPostCallback, object>(d, state));
    }

    /// <summary>
    /// Runs the posted items until done() is true; throws TimeoutException when nothing is
    /// posted for a minute.
    /// </summary>
    public void RunUntil(Func<bool> done)
    {
        KeyValuePair<SendOrPostCallback, object> item;
        while (!done())
        {
            if (!queue.TryTake(out item, TimeSpan.FromMinutes(1))) { throw new TimeoutException("Nothing was posted for a minute."); }
            item.Key(item.Value);
        }
    }

    /// <summary>
    /// Runs the items posted so far, the ones they post meanwhile included.
    /// </summary>
    public void RunPosted()
    {
        var ran = false;
        Post(delegate(object state) { ran = true; }, null);
        RunUntil(() => ran);
    }
}
