/*
 * Manages subscriptions to the completion events of the InService client, a SoapHttpClientProtocol
 * subclass, with each event backed by its own delegate field in the partial class. Every accessor
 * changes its field without a lock. It reads the current handler list, builds a new list with
 * Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange, retrying
 * until no other thread has replaced the field in between. Handlers can therefore be attached and
 * detached from any thread. Any reader of a field gets either the whole old list or the whole new
 * one, never a partly built list.
 */
namespace Cysafen.Knight.KnightWeb.KnightServer {
    public partial class InService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event OsSoftListCompletedEventHandler OsSoftListCompleted {
            // Adds value to osSoftListCompleted by swapping in a new combined delegate, retrying
            // on contention, so a subscription made at the same moment on another thread is never
            // overwritten and lost.
            add {
                // One plain read seeds the loop. A stale value is harmless because the
                // compare-exchange below rejects it and hands back the current one.
                OsSoftListCompletedEventHandler h = osSoftListCompleted;
                OsSoftListCompletedEventHandler o;
                do {
                    o = h;
                    // Delegate.Combine never changes o; it returns a new delegate whose list is
                    // o's entries followed by value's. Combine(null, a) gives a, and Combine(o,
                    // null) gives o, so adding null just writes the same reference back.
                    OsSoftListCompletedEventHandler next = (OsSoftListCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // CompareExchange stores next only if osSoftListCompleted still refers to o,
                    // and either way returns what the field held just before the call.
                    h = System.Threading.Interlocked.CompareExchange(ref osSoftListCompleted, next, o);
                } while ((object)h != (object)o);
            }
            // Removes value with the same retry loop; it ends only once the field has been swapped
            // from exactly the list this attempt started from.
            remove {
                OsSoftListCompletedEventHandler h = osSoftListCompleted;
                OsSoftListCompletedEventHandler o;
                do {
                    o = h;
                    // Delegate.Remove drops the last occurrence of value's invocation list. If
                    // value is not subscribed, o comes back unchanged; if value was the only
                    // handler, the result is null and the field is cleared.
                    OsSoftListCompletedEventHandler next = (OsSoftListCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref osSoftListCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event GetDiskUsedChartCompletedEventHandler GetDiskUsedChartCompleted {
            // Worked case: threads A and B both read null and try to add a and b. A's exchange
            // succeeds. B's exchange finds a and returns it, so h differs from o and B retries
            // with o = a, storing the list a, b.
            add {
                GetDiskUsedChartCompletedEventHandler h = getDiskUsedChartCompleted;
                GetDiskUsedChartCompletedEventHandler o;
                do {
                    // o records the value this attempt expects the field to hold. It is set before
                    // next is built, so both come from the same snapshot.
                    o = h;
                    GetDiskUsedChartCompletedEventHandler next = (GetDiskUsedChartCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref getDiskUsedChartCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                GetDiskUsedChartCompletedEventHandler h = getDiskUsedChartCompleted;
                GetDiskUsedChartCompletedEventHandler o;
                do {
                    o = h;
                    // Removing a from the list a, b, a takes out only the final a and leaves a, b.
                    // A handler added twice therefore needs two removals before it is gone.
                    GetDiskUsedChartCompletedEventHandler next = (GetDiskUsedChartCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref getDiskUsedChartCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event IsUsedPortCompletedEventHandler IsUsedPortCompleted {
            // No duplicate check is made. Adding the same handler twice to isUsedPortCompleted
            // puts it in the list twice, and it is called twice each time the combined delegate is
            // invoked.
            add {
                IsUsedPortCompletedEventHandler h = isUsedPortCompleted;
                IsUsedPortCompletedEventHandler o;
                do {
                    o = h;
                    // The cast is needed because Delegate.Combine is declared to return Delegate.
                    // Here both operands are of this handler type or null, so the result has the
                    // same type.
                    IsUsedPortCompletedEventHandler next = (IsUsedPortCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref isUsedPortCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                IsUsedPortCompletedEventHandler h = isUsedPortCompleted;
                IsUsedPortCompletedEventHandler o;
                do {
                    o = h;
                    // Removing from a null field gives Delegate.Remove(null, value), which is
                    // null. The exchange then swaps null for null and the loop ends at once with
                    // nothing changed.
                    IsUsedPortCompletedEventHandler next = (IsUsedPortCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref isUsedPortCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrExistCompletedEventHandler WebSvrExistCompleted {
            // Lock-free progress: an exchange fails only when another thread has just written
            // webSvrExistCompleted successfully, so some caller always moves forward even when
            // many subscribe at once.
            add {
                WebSvrExistCompletedEventHandler h = webSvrExistCompleted;
                WebSvrExistCompletedEventHandler o;
                // The loop test compares h and o as object references. Delegate equality would
                // treat two different delegates with the same targets and methods as equal, but
                // only reference identity shows that the exchange found exactly o and therefore
                // succeeded.
                do {
                    o = h;
                    WebSvrExistCompletedEventHandler next = (WebSvrExistCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrExistCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrExistCompletedEventHandler h = webSvrExistCompleted;
                WebSvrExistCompletedEventHandler o;
                do {
                    o = h;
                    // Remove(o, null) returns o, so unsubscribing null writes back the same
                    // reference and ends after one pass.
                    WebSvrExistCompletedEventHandler next = (WebSvrExistCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrExistCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrCanUseCompletedEventHandler WebSvrCanUseCompleted {
            // Adds value to webSvrCanUseCompleted. Under contention the loop may run several
            // times, but each pass costs only one Combine and one exchange.
            add {
                WebSvrCanUseCompletedEventHandler h = webSvrCanUseCompleted;
                WebSvrCanUseCompletedEventHandler o;
                do {
                    // o is reassigned on every pass, so after a failed exchange the next attempt
                    // starts from the value the exchange reported instead of reading
                    // webSvrCanUseCompleted again.
                    o = h;
                    WebSvrCanUseCompletedEventHandler next = (WebSvrCanUseCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrCanUseCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrCanUseCompletedEventHandler h = webSvrCanUseCompleted;
                WebSvrCanUseCompletedEventHandler o;
                do {
                    o = h;
                    // Delegates are immutable, so Remove builds a fresh list rather than editing
                    // o. Any code that copied the old reference keeps a complete list of the old
                    // handlers.
                    WebSvrCanUseCompletedEventHandler next = (WebSvrCanUseCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrCanUseCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrStatusCompletedEventHandler WebSvrStatusCompleted {
            // Subscribing a multicast value adds all of its entries in order. Adding a delegate
            // that holds c and d to a list holding a gives a, c, d.
            add {
                WebSvrStatusCompletedEventHandler h = webSvrStatusCompleted;
                WebSvrStatusCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrStatusCompletedEventHandler next = (WebSvrStatusCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // When several adders race, webSvrStatusCompleted ends up holding every
                    // handler. Their order follows the order in which the exchanges succeeded, not
                    // the order in which the calls began.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrStatusCompleted, next, o);
                } while ((object)h != (object)o);
            }
            // Unsubscribing a multicast value removes its entries only as one contiguous run in
            // the same order. Removing c, d from a, c, d gives a, while removing it from c, a, d
            // leaves the list unchanged.
            remove {
                WebSvrStatusCompletedEventHandler h = webSvrStatusCompleted;
                WebSvrStatusCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrStatusCompletedEventHandler next = (WebSvrStatusCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrStatusCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrStopCompletedEventHandler WebSvrStopCompleted {
            // Adds value to webSvrStopCompleted with the combine-and-exchange loop, so this
            // accessor can be called from any thread while others subscribe or unsubscribe.
            add {
                WebSvrStopCompletedEventHandler h = webSvrStopCompleted;
                WebSvrStopCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrStopCompletedEventHandler next = (WebSvrStopCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // If the exchange fails, next is simply discarded. It was never published, so
                    // building it had no visible effect.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrStopCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrStopCompletedEventHandler h = webSvrStopCompleted;
                WebSvrStopCompletedEventHandler o;
                do {
                    o = h;
                    // Unsubscribing a handler that is not in the list is silent. Remove returns o,
                    // the exchange rewrites the same reference, and the loop ends.
                    WebSvrStopCompletedEventHandler next = (WebSvrStopCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrStopCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrStartCompletedEventHandler WebSvrStartCompleted {
            // The ordering between adds and removes on webSvrStartCompleted is the order of their
            // successful exchanges. A remove that wins before the matching add finds nothing to
            // remove and leaves the later add in place.
            add {
                WebSvrStartCompletedEventHandler h = webSvrStartCompleted;
                WebSvrStartCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrStartCompletedEventHandler next = (WebSvrStartCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // A failed exchange leaves h holding the newer list. That list is also the
                    // starting point of the next attempt, so nothing is read twice.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrStartCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrStartCompletedEventHandler h = webSvrStartCompleted;
                WebSvrStartCompletedEventHandler o;
                do {
                    o = h;
                    // Removing the only subscriber makes next null, returning the field to its
                    // empty state, in which an add through Combine(null, value) stores value
                    // itself.
                    WebSvrStartCompletedEventHandler next = (WebSvrStartCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrStartCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrRestartCompletedEventHandler WebSvrRestartCompleted {
            // Adds value to webSvrRestartCompleted with a compare-and-swap loop.
            add {
                WebSvrRestartCompletedEventHandler h = webSvrRestartCompleted;
                WebSvrRestartCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrRestartCompletedEventHandler next = (WebSvrRestartCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // The exchange is atomic with respect to every other accessor of
                    // webSvrRestartCompleted, which is why each add and remove in this class
                    // writes the field only through CompareExchange.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrRestartCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrRestartCompletedEventHandler h = webSvrRestartCompleted;
                WebSvrRestartCompletedEventHandler o;
                do {
                    o = h;
                    // Remove compares entries by target and method, not by reference. A new
                    // delegate created for the same instance method still detaches the earlier
                    // subscription.
                    WebSvrRestartCompletedEventHandler next = (WebSvrRestartCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrRestartCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrInstallCompletedEventHandler WebSvrInstallCompleted {
            // Adds value to webSvrInstallCompleted; duplicates and null are accepted as described
            // for the other accessors.
            add {
                WebSvrInstallCompletedEventHandler h = webSvrInstallCompleted;
                WebSvrInstallCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrInstallCompletedEventHandler next = (WebSvrInstallCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // The exchange can fail repeatedly only while other threads keep succeeding on
                    // the same field. A single thread on its own always finishes in one pass.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrInstallCompletedEventHandler h = webSvrInstallCompleted;
                WebSvrInstallCompletedEventHandler o;
                do {
                    o = h;
                    // Remove(null, value) is null, so detaching from an event nobody has
                    // subscribed to succeeds quietly.
                    WebSvrInstallCompletedEventHandler next = (WebSvrInstallCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrUnInstallCompletedEventHandler WebSvrUnInstallCompleted {
            // Adds value to webSvrUnInstallCompleted without a lock, so a handler can subscribe
            // while another thread on the same client is unsubscribing.
            add {
                WebSvrUnInstallCompletedEventHandler h = webSvrUnInstallCompleted;
                WebSvrUnInstallCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrUnInstallCompletedEventHandler next = (WebSvrUnInstallCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // The result of CompareExchange goes into h, not into o, because the loop test
                    // must compare what was found against what was expected.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrUnInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrUnInstallCompletedEventHandler h = webSvrUnInstallCompleted;
                WebSvrUnInstallCompletedEventHandler o;
                do {
                    o = h;
                    // Detaching a handler added three times leaves two copies, because each call
                    // removes only the last occurrence.
                    WebSvrUnInstallCompletedEventHandler next = (WebSvrUnInstallCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrUnInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrVerCompletedEventHandler WebSvrVerCompleted {
            // Adds value to webSvrVerCompleted; the resulting list keeps earlier handlers first
            // and value last.
            add {
                WebSvrVerCompletedEventHandler h = webSvrVerCompleted;
                WebSvrVerCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrVerCompletedEventHandler next = (WebSvrVerCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // Only this exchange writes to webSvrVerCompleted in this accessor; the read
                    // at the start and the Combine call leave the field untouched.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrVerCompletedEventHandler h = webSvrVerCompleted;
                WebSvrVerCompletedEventHandler o;
                do {
                    o = h;
                    // Delegate.Remove returns a new list, or o when nothing matched, and never
                    // edits the shared delegate in place.
                    WebSvrVerCompletedEventHandler next = (WebSvrVerCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrPortCompletedEventHandler WebSvrPortCompleted {
            // Adds value to webSvrPortCompleted. Each successful pass replaces the field with one
            // new delegate object holding the whole list.
            add {
                WebSvrPortCompletedEventHandler h = webSvrPortCompleted;
                WebSvrPortCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrPortCompletedEventHandler next = (WebSvrPortCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // Because the exchange returns the value it found, the loop needs no separate
                    // read to learn about a competing write.
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrPortCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrPortCompletedEventHandler h = webSvrPortCompleted;
                WebSvrPortCompletedEventHandler o;
                do {
                    o = h;
                    // The removal loop has the same retry rule as the add. A concurrent add
                    // landing between Remove and the exchange makes the exchange fail, and Remove
                    // is retried on the list that includes the new handler.
                    WebSvrPortCompletedEventHandler next = (WebSvrPortCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrPortCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event WebSvrPortEdtCompletedEventHandler WebSvrPortEdtCompleted {
            // Adds value to webSvrPortEdtCompleted. Combining with an empty field stores value
            // directly, so a single subscriber costs no extra list object.
            add {
                WebSvrPortEdtCompletedEventHandler h = webSvrPortEdtCompleted;
                WebSvrPortEdtCompletedEventHandler o;
                do {
                    o = h;
                    WebSvrPortEdtCompletedEventHandler next = (WebSvrPortEdtCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrPortEdtCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                WebSvrPortEdtCompletedEventHandler h = webSvrPortEdtCompleted;
                WebSvrPortEdtCompletedEventHandler o;
                do {
                    o = h;
                    // If value occurs once in a two-entry list, Remove returns the single
                    // remaining handler rather than a one-entry multicast wrapper.
                    WebSvrPortEdtCompletedEventHandler next = (WebSvrPortEdtCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref webSvrPortEdtCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event DefDocumentCompletedEventHandler DefDocumentCompleted {
            // Adds value to defDocumentCompleted with the usual retry loop.
            add {
                DefDocumentCompletedEventHandler h = defDocumentCompleted;
                DefDocumentCompletedEventHandler o;
                do {
                    o = h;
                    DefDocumentCompletedEventHandler next = (DefDocumentCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // Example: the field holds a, and this thread adds b while another removes a.
                    // If the remove lands first, this exchange finds null rather than a, fails,
                    // and retries to store b alone.
                    h = System.Threading.Interlocked.CompareExchange(ref defDocumentCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                DefDocumentCompletedEventHandler h = defDocumentCompleted;
                DefDocumentCompletedEventHandler o;
                do {
                    o = h;
                    DefDocumentCompletedEventHandler next = (DefDocumentCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref defDocumentCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event DefDocumentEdtCompletedEventHandler DefDocumentEdtCompleted {
            // Adds value to defDocumentEdtCompleted; the same null, duplicate and ordering rules
            // hold as for the other events.
            add {
                DefDocumentEdtCompletedEventHandler h = defDocumentEdtCompleted;
                DefDocumentEdtCompletedEventHandler o;
                do {
                    o = h;
                    DefDocumentEdtCompletedEventHandler next = (DefDocumentEdtCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref defDocumentEdtCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                DefDocumentEdtCompletedEventHandler h = defDocumentEdtCompleted;
                DefDocumentEdtCompletedEventHandler o;
                do {
                    o = h;
                    // Removal needs no extra lock even while an add is racing on
                    // defDocumentEdtCompleted, because both sides publish only through the
                    // exchange.
                    DefDocumentEdtCompletedEventHandler next = (DefDocumentEdtCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref defDocumentEdtCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event DotNetVerCompletedEventHandler DotNetVerCompleted {
            // Adds value to dotNetVerCompleted without blocking the calling thread.
            add {
                DotNetVerCompletedEventHandler h = dotNetVerCompleted;
                DotNetVerCompletedEventHandler o;
                do {
                    o = h;
                    DotNetVerCompletedEventHandler next = (DotNetVerCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref dotNetVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                DotNetVerCompletedEventHandler h = dotNetVerCompleted;
                DotNetVerCompletedEventHandler o;
                do {
                    o = h;
                    // A failed exchange during removal is retried against the list the exchange
                    // reported, so a handler added by another thread meanwhile is kept.
                    DotNetVerCompletedEventHandler next = (DotNetVerCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref dotNetVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event DotNetDefVerCompletedEventHandler DotNetDefVerCompleted {
            // Adds value to dotNetDefVerCompleted; a handler is not checked against those already
            // present.
            add {
                DotNetDefVerCompletedEventHandler h = dotNetDefVerCompleted;
                DotNetDefVerCompletedEventHandler o;
                do {
                    o = h;
                    DotNetDefVerCompletedEventHandler next = (DotNetDefVerCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref dotNetDefVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                DotNetDefVerCompletedEventHandler h = dotNetDefVerCompleted;
                DotNetDefVerCompletedEventHandler o;
                do {
                    o = h;
                    // Detaching the last remaining handler leaves dotNetDefVerCompleted null.
                    DotNetDefVerCompletedEventHandler next = (DotNetDefVerCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref dotNetDefVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event SoftsInstallCompletedEventHandler SoftsInstallCompleted {
            // Adds value to softsInstallCompleted using the retry loop.
            add {
                SoftsInstallCompletedEventHandler h = softsInstallCompleted;
                SoftsInstallCompletedEventHandler o;
                do {
                    o = h;
                    SoftsInstallCompletedEventHandler next = (SoftsInstallCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    // Success is decided only by reference identity between the found and expected
                    // delegates, as checked in the loop test.
                    h = System.Threading.Interlocked.CompareExchange(ref softsInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                SoftsInstallCompletedEventHandler h = softsInstallCompleted;
                SoftsInstallCompletedEventHandler o;
                do {
                    o = h;
                    SoftsInstallCompletedEventHandler next = (SoftsInstallCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref softsInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event SoftsUnInstallCompletedEventHandler SoftsUnInstallCompleted {
            // Adds value to softsUnInstallCompleted; concurrent adds each end up in the list.
            add {
                SoftsUnInstallCompletedEventHandler h = softsUnInstallCompleted;
                SoftsUnInstallCompletedEventHandler o;
                do {
                    o = h;
                    SoftsUnInstallCompletedEventHandler next = (SoftsUnInstallCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref softsUnInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                SoftsUnInstallCompletedEventHandler h = softsUnInstallCompleted;
                SoftsUnInstallCompletedEventHandler o;
                do {
                    o = h;
                    // Delegate.Remove here yields o, a shorter list, or null, and the exchange
                    // publishes whichever it is.
                    SoftsUnInstallCompletedEventHandler next = (SoftsUnInstallCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref softsUnInstallCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event FtpExistCompletedEventHandler FtpExistCompleted {
            // Adds value to ftpExistCompleted through the compare-and-swap loop.
            add {
                FtpExistCompletedEventHandler h = ftpExistCompleted;
                FtpExistCompletedEventHandler o;
                do {
                    o = h;
                    FtpExistCompletedEventHandler next = (FtpExistCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpExistCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                FtpExistCompletedEventHandler h = ftpExistCompleted;
                FtpExistCompletedEventHandler o;
                do {
                    o = h;
                    // Removal by target and method means an equal but separately created delegate
                    // still detaches the handler.
                    FtpExistCompletedEventHandler next = (FtpExistCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpExistCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event FtpPathCompletedEventHandler FtpPathCompleted {
            // Adds value to ftpPathCompleted; the new list appends value after the current
            // entries.
            add {
                FtpPathCompletedEventHandler h = ftpPathCompleted;
                FtpPathCompletedEventHandler o;
                do {
                    o = h;
                    FtpPathCompletedEventHandler next = (FtpPathCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpPathCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                FtpPathCompletedEventHandler h = ftpPathCompleted;
                FtpPathCompletedEventHandler o;
                do {
                    o = h;
                    // Missing handlers are ignored on removal rather than raising an error.
                    FtpPathCompletedEventHandler next = (FtpPathCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpPathCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event FtpVerCompletedEventHandler FtpVerCompleted {
            // Adds value to ftpVerCompleted without a lock.
            add {
                FtpVerCompletedEventHandler h = ftpVerCompleted;
                FtpVerCompletedEventHandler o;
                do {
                    o = h;
                    FtpVerCompletedEventHandler next = (FtpVerCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                FtpVerCompletedEventHandler h = ftpVerCompleted;
                FtpVerCompletedEventHandler o;
                do {
                    o = h;
                    // Retry is driven by the exchange result, the same as on the add side.
                    FtpVerCompletedEventHandler next = (FtpVerCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event FtpVersionCompletedEventHandler FtpVersionCompleted {
            // Adds value to ftpVersionCompleted; adding null leaves the list unchanged.
            add {
                FtpVersionCompletedEventHandler h = ftpVersionCompleted;
                FtpVersionCompletedEventHandler o;
                do {
                    o = h;
                    FtpVersionCompletedEventHandler next = (FtpVersionCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpVersionCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                FtpVersionCompletedEventHandler h = ftpVersionCompleted;
                FtpVersionCompletedEventHandler o;
                do {
                    o = h;
                    // Removing from an empty ftpVersionCompleted field is a no-op that ends after
                    // one pass.
                    FtpVersionCompletedEventHandler next = (FtpVersionCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ftpVersionCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event ZendExistCompletedEventHandler ZendExistCompleted {
            // Adds value to zendExistCompleted with the retry loop.
            add {
                ZendExistCompletedEventHandler h = zendExistCompleted;
                ZendExistCompletedEventHandler o;
                do {
                    o = h;
                    ZendExistCompletedEventHandler next = (ZendExistCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendExistCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                ZendExistCompletedEventHandler h = zendExistCompleted;
                ZendExistCompletedEventHandler o;
                do {
                    o = h;
                    // Only the last matching run of entries is removed per call.
                    ZendExistCompletedEventHandler next = (ZendExistCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendExistCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event ZendPathCompletedEventHandler ZendPathCompleted {
            // Adds value to zendPathCompleted; duplicates are kept.
            add {
                ZendPathCompletedEventHandler h = zendPathCompleted;
                ZendPathCompletedEventHandler o;
                do {
                    o = h;
                    ZendPathCompletedEventHandler next = (ZendPathCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendPathCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                ZendPathCompletedEventHandler h = zendPathCompleted;
                ZendPathCompletedEventHandler o;
                do {
                    o = h;
                    // A concurrent change to zendPathCompleted makes this exchange fail and the
                    // removal start again from the newer list.
                    ZendPathCompletedEventHandler next = (ZendPathCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendPathCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event ZendVerCompletedEventHandler ZendVerCompleted {
            // Adds value to zendVerCompleted through compare-and-swap.
            add {
                ZendVerCompletedEventHandler h = zendVerCompleted;
                ZendVerCompletedEventHandler o;
                do {
                    o = h;
                    ZendVerCompletedEventHandler next = (ZendVerCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                ZendVerCompletedEventHandler h = zendVerCompleted;
                ZendVerCompletedEventHandler o;
                do {
                    o = h;
                    // Removing the sole handler leaves zendVerCompleted null.
                    ZendVerCompletedEventHandler next = (ZendVerCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendVerCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event ZendVersionCompletedEventHandler ZendVersionCompleted {
            // Adds value to zendVersionCompleted; order follows the order of successful exchanges.
            add {
                ZendVersionCompletedEventHandler h = zendVersionCompleted;
                ZendVersionCompletedEventHandler o;
                do {
                    o = h;
                    ZendVersionCompletedEventHandler next = (ZendVersionCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendVersionCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                ZendVersionCompletedEventHandler h = zendVersionCompleted;
                ZendVersionCompletedEventHandler o;
                do {
                    o = h;
                    // Unsubscribing null or an absent handler leaves zendVersionCompleted
                    // unchanged.
                    ZendVersionCompletedEventHandler next = (ZendVersionCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref zendVersionCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
        
        /// <remarks/>
        public event SitesCompletedEventHandler SitesCompleted {
            // Adds value to sitesCompleted using the same combine-and-exchange loop as every other
            // event here.
            add {
                SitesCompletedEventHandler h = sitesCompleted;
                SitesCompletedEventHandler o;
                do {
                    o = h;
                    SitesCompletedEventHandler next = (SitesCompletedEventHandler)(object)System.Delegate.Combine(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref sitesCompleted, next, o);
                } while ((object)h != (object)o);
            }
            remove {
                SitesCompletedEventHandler h = sitesCompleted;
                SitesCompletedEventHandler o;
                do {
                    o = h;
                    // Removes the last occurrence of value from sitesCompleted, retrying if
                    // another thread changed the field first.
                    SitesCompletedEventHandler next = (SitesCompletedEventHandler)(object)System.Delegate.Remove(o, value);
                    h = System.Threading.Interlocked.CompareExchange(ref sitesCompleted, next, o);
                } while ((object)h != (object)o);
            }
        }
    }
}
