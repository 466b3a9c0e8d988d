/*
 * Keeps the subscriber lists for the completion events of InService, a SOAP HTTP client proxy that
 * derives from SoapHttpClientProtocol. Every event here has explicit add and remove accessors over
 * a delegate field with the same name but a lowercase first letter. Each accessor runs the same
 * lock-free loop: read the field, build a new invocation list with Delegate.Combine or
 * Delegate.Remove, then publish it with Interlocked.CompareExchange only if no other thread
 * changed the field in between. The accessors make no network calls, and each event has its own
 * field, so subscribing to one event never contends with another.
 */
namespace Cysafen.Knight.KnightWeb.KnightServer {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class InService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// A += on SiteInfoCompleted runs the add accessor and a -= runs the remove accessor, and
        /// both work only on the siteInfoCompleted field. Because nothing here locks the instance,
        /// outside code that locks the proxy object cannot stall a subscription.
        /// </summary>
        public event SiteInfoCompletedEventHandler SiteInfoCompleted {
            // Adding a handler never blocks. If another thread changes siteInfoCompleted first, the loop retries
            // against the newer value, so neither subscription is dropped.
            add {
                // This is a single snapshot of siteInfoCompleted taken before the first attempt. Later attempts
                // reuse the value CompareExchange returns, so siteInfoCompleted is not read again directly.
                SiteInfoCompletedEventHandler current = siteInfoCompleted;
                // previous holds the exact reference that this pass builds on, and the exchange
                // succeeds only if the field still holds that reference. It is reassigned at the
                // top of every pass, so a retry never builds on a list that another thread has
                // already replaced.
                SiteInfoCompletedEventHandler previous;
                do {
                    // Because delegates are immutable, Combine never alters previous. A reader
                    // that copied the field earlier keeps invoking the list it copied, however
                    // many retries happen here.
                    previous = current;
                    // Delegate.Combine returns value itself when previous is null, so the first
                    // subscriber's delegate becomes the field's whole content. With a null value
                    // it returns previous unchanged, and the exchange then writes back the same
                    // reference. The cast is needed because Combine is typed to return Delegate.
                    SiteInfoCompletedEventHandler updated = (SiteInfoCompletedEventHandler)Delegate.Combine(previous, value);
                    // CompareExchange stores updated only if siteInfoCompleted still holds previous, and it
                    // always returns what siteInfoCompleted held before the call. If another thread subscribed or
                    // unsubscribed after the read, the returned value differs, nothing is written,
                    // and the loop tries again with that newer value.
                    current = System.Threading.Interlocked.CompareExchange(ref siteInfoCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // The remove accessor mirrors add, with Delegate.Remove in place of Combine. The retry
            // rules are the same: a pass succeeds only when the field has not changed since it was
            // read.
            remove {
                // A stale read here costs at most an extra pass. The exchange compares against the
                // live field, not against this local copy.
                SiteInfoCompletedEventHandler current = siteInfoCompleted;
                SiteInfoCompletedEventHandler previous;
                do {
                    previous = current;
                    // Delegate.Remove drops the last occurrence of value's invocation list. It
                    // returns previous unchanged when value is null or absent, and returns null
                    // when it removes the only handler left.
                    SiteInfoCompletedEventHandler updated = (SiteInfoCompletedEventHandler)Delegate.Remove(previous, value);
                    // Interlocked.CompareExchange acts as a full memory barrier, so a reader on
                    // another thread that later sees the new list also sees it fully built.
                    current = System.Threading.Interlocked.CompareExchange(ref siteInfoCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Contention trace for SiteCrtCompleted: siteCrtCompleted holds [A], and this thread reads
        /// it and builds [A, C]. Meanwhile another thread publishes [A, B]. The exchange returns
        /// [A, B], which is not previous [A], so nothing is written. The next pass combines [A, B]
        /// with C and publishes [A, B, C], keeping both subscriptions.
        /// </summary>
        public event SiteCrtCompletedEventHandler SiteCrtCompleted {
            add {
                SiteCrtCompletedEventHandler current = siteCrtCompleted;
                SiteCrtCompletedEventHandler previous;
                do {
                    previous = current;
                    // Combine appends value after previous. Handlers therefore run in the order
                    // their exchanges succeeded, which under contention need not match the order
                    // in which threads called +=.
                    SiteCrtCompletedEventHandler updated = (SiteCrtCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteCrtCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removal from siteCrtCompleted follows the same compare-and-retry cycle as adding to
            // it.
            remove {
                SiteCrtCompletedEventHandler current = siteCrtCompleted;
                SiteCrtCompletedEventHandler previous;
                do {
                    previous = current;
                    // With duplicates, only one occurrence goes per call. If siteCrtCompleted
                    // holds [A, B, A], removing A leaves [A, B], and a second -= of A leaves [B].
                    SiteCrtCompletedEventHandler updated = (SiteCrtCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteCrtCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// The loop condition casts both sides to object so that it compares references. The
        /// delegate equality operator compares invocation lists by content, and an equal-looking
        /// list that another thread published would then be mistaken for a successful exchange.
        /// </summary>
        public event SiteEdtCompletedEventHandler SiteEdtCompleted {
            add {
                SiteEdtCompletedEventHandler current = siteEdtCompleted;
                SiteEdtCompletedEventHandler previous;
                do {
                    previous = current;
                    // The updated list built on a pass whose exchange fails is simply discarded.
                    // The next pass rebuilds it from the newer value, so a failed attempt leaves
                    // no trace in siteEdtCompleted.
                    SiteEdtCompletedEventHandler updated = (SiteEdtCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteEdtCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Unsubscribing from SiteEdtCompleted needs the same handler that was added, or one
            // equal to it. Delegate.Remove matches by target and method, not by reference.
            remove {
                SiteEdtCompletedEventHandler current = siteEdtCompleted;
                SiteEdtCompletedEventHandler previous;
                do {
                    previous = current;
                    // When value is not subscribed, Remove returns previous itself. The exchange
                    // then writes that same reference back and succeeds on the first pass, so an
                    // unmatched -= is a harmless no-op.
                    SiteEdtCompletedEventHandler updated = (SiteEdtCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteEdtCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// SiteDelCompleted follows the same pattern. Adding and removing the same handler at the
        /// same time gives a result that depends on which exchange lands first, as the remove trace
        /// below shows.
        /// </summary>
        public event SiteDelCompletedEventHandler SiteDelCompleted {
            add {
                SiteDelCompletedEventHandler current = siteDelCompleted;
                SiteDelCompletedEventHandler previous;
                do {
                    previous = current;
                    // Delegate.Combine with a multicast value appends all of its handlers in their
                    // own order. For example, [A] combined with [B, C] gives [A, B, C].
                    SiteDelCompletedEventHandler updated = (SiteDelCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteDelCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Each removal pass on siteDelCompleted starts from the latest published list and
            // never edits that list in place.
            remove {
                SiteDelCompletedEventHandler current = siteDelCompleted;
                SiteDelCompletedEventHandler previous;
                do {
                    previous = current;
                    // Order trace: siteDelCompleted holds [A], one thread removes B and another
                    // adds B. If the remove lands first, nothing matches and the add then gives
                    // [A, B]. If the add lands first, the remove's exchange fails, it retries on
                    // [A, B] and leaves [A].
                    SiteDelCompletedEventHandler updated = (SiteDelCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteDelCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Subscribing the same handler twice to SiteExistCompleted stores it twice, and it then
        /// runs twice per invocation. Add does not check for duplicates.
        /// </summary>
        public event SiteExistCompletedEventHandler SiteExistCompleted {
            add {
                SiteExistCompletedEventHandler current = siteExistCompleted;
                SiteExistCompletedEventHandler previous;
                do {
                    previous = current;
                    // A null value makes Combine return previous. The exchange therefore re-stores
                    // the current reference and the loop ends after one pass.
                    SiteExistCompletedEventHandler updated = (SiteExistCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // The loop that removes from siteExistCompleted ends only when its own exchange
            // succeeds. Each failed pass means another thread's change went in first.
            remove {
                SiteExistCompletedEventHandler current = siteExistCompleted;
                SiteExistCompletedEventHandler previous;
                do {
                    previous = current;
                    // When the last subscriber is removed, Remove returns null and
                    // siteExistCompleted becomes null. Any code reading the field has to allow for
                    // that.
                    SiteExistCompletedEventHandler updated = (SiteExistCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// SiteStatusCompleted has the same lock-free accessors. Under heavy contention the loop
        /// can repeat, but every failure means another thread made progress, so the threads as a
        /// whole never deadlock.
        /// </summary>
        public event SiteStatusCompletedEventHandler SiteStatusCompleted {
            add {
                SiteStatusCompletedEventHandler current = siteStatusCompleted;
                SiteStatusCompletedEventHandler previous;
                do {
                    previous = current;
                    // If the field returns to a reference it held before, that reference still
                    // means the same immutable list. Building on it is therefore correct even
                    // after changes in between.
                    SiteStatusCompletedEventHandler updated = (SiteStatusCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteStatusCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removal from siteStatusCompleted leaves the other handlers in their original order.
            remove {
                SiteStatusCompletedEventHandler current = siteStatusCompleted;
                SiteStatusCompletedEventHandler previous;
                do {
                    previous = current;
                    // Removing a multicast value works only when its whole list appears as a
                    // contiguous run. If the field holds [A, B, C], removing [B, C] leaves [A],
                    // but removing [A, C] leaves all three.
                    SiteStatusCompletedEventHandler updated = (SiteStatusCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref siteStatusCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpExistCompleted repeats the pattern on phpExistCompleted. The only difference from the
        /// events above is the delegate type, which fixes which handler signature can subscribe.
        /// </summary>
        public event PhpExistCompletedEventHandler PhpExistCompleted {
            add {
                PhpExistCompletedEventHandler current = phpExistCompleted;
                PhpExistCompletedEventHandler previous;
                do {
                    previous = current;
                    // Combine creates a new delegate whenever both arguments are non-null. Readers
                    // holding the old phpExistCompleted value are unaffected by it.
                    PhpExistCompletedEventHandler updated = (PhpExistCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removal from phpExistCompleted matches handlers by value, not by reference, and
            // otherwise follows the remove rules above.
            remove {
                PhpExistCompletedEventHandler current = phpExistCompleted;
                PhpExistCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpExistCompletedEventHandler updated = (PhpExistCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpVersionCompleted uses the same loop over phpVersionCompleted. The initial read
        /// happens only once, and later passes rely on what CompareExchange returns.
        /// </summary>
        public event PhpVersionCompletedEventHandler PhpVersionCompleted {
            add {
                PhpVersionCompletedEventHandler current = phpVersionCompleted;
                PhpVersionCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpVersionCompletedEventHandler updated = (PhpVersionCompletedEventHandler)Delegate.Combine(previous, value);
                    // On success, CompareExchange returns previous itself, so the reference check
                    // ends the loop. On failure, current carries the newer list into the next
                    // pass.
                    current = System.Threading.Interlocked.CompareExchange(ref phpVersionCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removing from phpVersionCompleted with a handler never added returns after one pass
            // and writes back an unchanged reference.
            remove {
                PhpVersionCompletedEventHandler current = phpVersionCompleted;
                PhpVersionCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpVersionCompletedEventHandler updated = (PhpVersionCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpVersionCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpRootPathCompleted and its field phpRootPathCompleted behave exactly like the events
        /// above, including the first subscriber becoming the field's whole value.
        /// </summary>
        public event PhpRootPathCompletedEventHandler PhpRootPathCompleted {
            add {
                PhpRootPathCompletedEventHandler current = phpRootPathCompleted;
                PhpRootPathCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpRootPathCompletedEventHandler updated = (PhpRootPathCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpRootPathCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // When phpRootPathCompleted drops to zero handlers it becomes null. A later add then
            // starts again from Combine(null, value).
            remove {
                PhpRootPathCompletedEventHandler current = phpRootPathCompleted;
                PhpRootPathCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpRootPathCompletedEventHandler updated = (PhpRootPathCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpRootPathCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpUploadMaxSizeSettingCompleted is independent of PhpUploadMaxSizeCompleted below. Each
        /// has its own field, so subscribing to one never alters the other's list.
        /// </summary>
        public event PhpUploadMaxSizeSettingCompletedEventHandler PhpUploadMaxSizeSettingCompleted {
            add {
                PhpUploadMaxSizeSettingCompletedEventHandler current = phpUploadMaxSizeSettingCompleted;
                PhpUploadMaxSizeSettingCompletedEventHandler previous;
                do {
                    previous = current;
                    // The explicit cast cannot fail here, because previous and value share the
                    // delegate type and Combine keeps it.
                    PhpUploadMaxSizeSettingCompletedEventHandler updated = (PhpUploadMaxSizeSettingCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpUploadMaxSizeSettingCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removal from phpUploadMaxSizeSettingCompleted retries only while other threads are
            // changing that same field.
            remove {
                PhpUploadMaxSizeSettingCompletedEventHandler current = phpUploadMaxSizeSettingCompleted;
                PhpUploadMaxSizeSettingCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpUploadMaxSizeSettingCompletedEventHandler updated = (PhpUploadMaxSizeSettingCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpUploadMaxSizeSettingCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpUploadMaxSizeCompleted works on phpUploadMaxSizeCompleted with the same
        /// compare-and-retry publication.
        /// </summary>
        public event PhpUploadMaxSizeCompletedEventHandler PhpUploadMaxSizeCompleted {
            add {
                PhpUploadMaxSizeCompletedEventHandler current = phpUploadMaxSizeCompleted;
                PhpUploadMaxSizeCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpUploadMaxSizeCompletedEventHandler updated = (PhpUploadMaxSizeCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpUploadMaxSizeCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Unsubscribing from phpUploadMaxSizeCompleted removes one occurrence per call,
            // starting from the end of the list.
            remove {
                PhpUploadMaxSizeCompletedEventHandler current = phpUploadMaxSizeCompleted;
                PhpUploadMaxSizeCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpUploadMaxSizeCompletedEventHandler updated = (PhpUploadMaxSizeCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpUploadMaxSizeCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpExtendCompleted repeats the pattern. Subscribers added concurrently all end up in
        /// phpExtendCompleted, because every lost exchange is rebuilt on the winner's list.
        /// </summary>
        public event PhpExtendCompletedEventHandler PhpExtendCompleted {
            add {
                PhpExtendCompletedEventHandler current = phpExtendCompleted;
                PhpExtendCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpExtendCompletedEventHandler updated = (PhpExtendCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpExtendCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Concurrent removals from phpExtendCompleted are each applied to the latest list, so
            // two threads removing different handlers both take effect.
            remove {
                PhpExtendCompletedEventHandler current = phpExtendCompleted;
                PhpExtendCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpExtendCompletedEventHandler updated = (PhpExtendCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpExtendCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpFileCanUploadCompleted and phpFileCanUploadCompleted follow the same add and remove
        /// rules as every event in this class.
        /// </summary>
        public event PhpFileCanUploadCompletedEventHandler PhpFileCanUploadCompleted {
            add {
                PhpFileCanUploadCompletedEventHandler current = phpFileCanUploadCompleted;
                PhpFileCanUploadCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpFileCanUploadCompletedEventHandler updated = (PhpFileCanUploadCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpFileCanUploadCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // A failed pass here leaves phpFileCanUploadCompleted untouched, because
            // CompareExchange writes nothing unless it finds previous.
            remove {
                PhpFileCanUploadCompletedEventHandler current = phpFileCanUploadCompleted;
                PhpFileCanUploadCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpFileCanUploadCompletedEventHandler updated = (PhpFileCanUploadCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpFileCanUploadCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpFileUploadSettingCompleted stores its handlers in phpFileUploadSettingCompleted,
        /// which is read once before the loop and then tracked through CompareExchange's return
        /// value.
        /// </summary>
        public event PhpFileUploadSettingCompletedEventHandler PhpFileUploadSettingCompleted {
            add {
                PhpFileUploadSettingCompletedEventHandler current = phpFileUploadSettingCompleted;
                PhpFileUploadSettingCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpFileUploadSettingCompletedEventHandler updated = (PhpFileUploadSettingCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpFileUploadSettingCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removing from phpFileUploadSettingCompleted behaves the same as for the other
            // events, including on null, absent or duplicate handlers.
            remove {
                PhpFileUploadSettingCompletedEventHandler current = phpFileUploadSettingCompleted;
                PhpFileUploadSettingCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpFileUploadSettingCompletedEventHandler updated = (PhpFileUploadSettingCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpFileUploadSettingCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpSupportCompleted uses the same lock-free accessors on phpSupportCompleted.
        /// </summary>
        public event PhpSupportCompletedEventHandler PhpSupportCompleted {
            add {
                PhpSupportCompletedEventHandler current = phpSupportCompleted;
                PhpSupportCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpSupportCompletedEventHandler updated = (PhpSupportCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpSupportCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removal from phpSupportCompleted can run at the same time as additions to it, and
            // the reference check sequences them.
            remove {
                PhpSupportCompletedEventHandler current = phpSupportCompleted;
                PhpSupportCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpSupportCompletedEventHandler updated = (PhpSupportCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpSupportCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpDisabledCompleted keeps its list in phpDisabledCompleted, which starts empty as null
        /// until the first successful add.
        /// </summary>
        public event PhpDisabledCompletedEventHandler PhpDisabledCompleted {
            add {
                PhpDisabledCompletedEventHandler current = phpDisabledCompleted;
                PhpDisabledCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpDisabledCompletedEventHandler updated = (PhpDisabledCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpDisabledCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removing from phpDisabledCompleted never throws for a handler that is not
            // subscribed. Remove simply returns the list unchanged.
            remove {
                PhpDisabledCompletedEventHandler current = phpDisabledCompleted;
                PhpDisabledCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpDisabledCompletedEventHandler updated = (PhpDisabledCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpDisabledCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// RewriteExistCompleted follows the same add and remove loop over rewriteExistCompleted.
        /// </summary>
        public event RewriteExistCompletedEventHandler RewriteExistCompleted {
            add {
                RewriteExistCompletedEventHandler current = rewriteExistCompleted;
                RewriteExistCompletedEventHandler previous;
                do {
                    previous = current;
                    RewriteExistCompletedEventHandler updated = (RewriteExistCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rewriteExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removal from rewriteExistCompleted keeps the remaining handlers' order.
            remove {
                RewriteExistCompletedEventHandler current = rewriteExistCompleted;
                RewriteExistCompletedEventHandler previous;
                do {
                    previous = current;
                    RewriteExistCompletedEventHandler updated = (RewriteExistCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rewriteExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// RewriteSupportCompleted stores subscribers in rewriteSupportCompleted and publishes each
        /// change with one successful CompareExchange.
        /// </summary>
        public event RewriteSupportCompletedEventHandler RewriteSupportCompleted {
            add {
                RewriteSupportCompletedEventHandler current = rewriteSupportCompleted;
                RewriteSupportCompletedEventHandler previous;
                do {
                    previous = current;
                    RewriteSupportCompletedEventHandler updated = (RewriteSupportCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rewriteSupportCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // The remove loop for rewriteSupportCompleted ends once its exchange sees the
            // reference it built on.
            remove {
                RewriteSupportCompletedEventHandler current = rewriteSupportCompleted;
                RewriteSupportCompletedEventHandler previous;
                do {
                    previous = current;
                    RewriteSupportCompletedEventHandler updated = (RewriteSupportCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rewriteSupportCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// RewriteDisabledCompleted repeats the pattern on rewriteDisabledCompleted.
        /// </summary>
        public event RewriteDisabledCompletedEventHandler RewriteDisabledCompleted {
            add {
                RewriteDisabledCompletedEventHandler current = rewriteDisabledCompleted;
                RewriteDisabledCompletedEventHandler previous;
                do {
                    previous = current;
                    RewriteDisabledCompletedEventHandler updated = (RewriteDisabledCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rewriteDisabledCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Concurrent -= calls on RewriteDisabledCompleted serialize through the exchange, so
            // neither removal is lost.
            remove {
                RewriteDisabledCompletedEventHandler current = rewriteDisabledCompleted;
                RewriteDisabledCompletedEventHandler previous;
                do {
                    previous = current;
                    RewriteDisabledCompletedEventHandler updated = (RewriteDisabledCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rewriteDisabledCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpMyAdminExistCompleted and the next four PhpMyAdmin events each have their own field,
        /// so their subscriber lists never mix.
        /// </summary>
        public event PhpMyAdminExistCompletedEventHandler PhpMyAdminExistCompleted {
            add {
                PhpMyAdminExistCompletedEventHandler current = phpMyAdminExistCompleted;
                PhpMyAdminExistCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminExistCompletedEventHandler updated = (PhpMyAdminExistCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removing from phpMyAdminExistCompleted follows the remove rules above.
            remove {
                PhpMyAdminExistCompletedEventHandler current = phpMyAdminExistCompleted;
                PhpMyAdminExistCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminExistCompletedEventHandler updated = (PhpMyAdminExistCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpMyAdminPathCompleted keeps its handlers in phpMyAdminPathCompleted under the same
        /// compare-and-retry scheme.
        /// </summary>
        public event PhpMyAdminPathCompletedEventHandler PhpMyAdminPathCompleted {
            add {
                PhpMyAdminPathCompletedEventHandler current = phpMyAdminPathCompleted;
                PhpMyAdminPathCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminPathCompletedEventHandler updated = (PhpMyAdminPathCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminPathCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                PhpMyAdminPathCompletedEventHandler current = phpMyAdminPathCompleted;
                PhpMyAdminPathCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminPathCompletedEventHandler updated = (PhpMyAdminPathCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminPathCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// InstallPhpMyAdminCompleted uses installPhpMyAdminCompleted. Adding here runs only the
        /// local Combine and exchange and does nothing else.
        /// </summary>
        public event InstallPhpMyAdminCompletedEventHandler InstallPhpMyAdminCompleted {
            add {
                InstallPhpMyAdminCompletedEventHandler current = installPhpMyAdminCompleted;
                InstallPhpMyAdminCompletedEventHandler previous;
                do {
                    previous = current;
                    InstallPhpMyAdminCompletedEventHandler updated = (InstallPhpMyAdminCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref installPhpMyAdminCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                InstallPhpMyAdminCompletedEventHandler current = installPhpMyAdminCompleted;
                InstallPhpMyAdminCompletedEventHandler previous;
                do {
                    previous = current;
                    InstallPhpMyAdminCompletedEventHandler updated = (InstallPhpMyAdminCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref installPhpMyAdminCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpMyAdminVerCompleted and PhpMyAdminVersionCompleted are separate events with separate
        /// fields. A handler added to one does not run for the other.
        /// </summary>
        public event PhpMyAdminVerCompletedEventHandler PhpMyAdminVerCompleted {
            add {
                PhpMyAdminVerCompletedEventHandler current = phpMyAdminVerCompleted;
                PhpMyAdminVerCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminVerCompletedEventHandler updated = (PhpMyAdminVerCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminVerCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                PhpMyAdminVerCompletedEventHandler current = phpMyAdminVerCompleted;
                PhpMyAdminVerCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminVerCompletedEventHandler updated = (PhpMyAdminVerCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminVerCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// PhpMyAdminVersionCompleted publishes changes to phpMyAdminVersionCompleted only through
        /// CompareExchange.
        /// </summary>
        public event PhpMyAdminVersionCompletedEventHandler PhpMyAdminVersionCompleted {
            add {
                PhpMyAdminVersionCompletedEventHandler current = phpMyAdminVersionCompleted;
                PhpMyAdminVersionCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminVersionCompletedEventHandler updated = (PhpMyAdminVersionCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminVersionCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                PhpMyAdminVersionCompletedEventHandler current = phpMyAdminVersionCompleted;
                PhpMyAdminVersionCompletedEventHandler previous;
                do {
                    previous = current;
                    PhpMyAdminVersionCompletedEventHandler updated = (PhpMyAdminVersionCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref phpMyAdminVersionCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// MySQLExistCompleted and MySQLStateCompleted, spelled with uppercase SQL, sit beside
        /// MySqlPathCompleted and MySqlVerCompleted. Each of the four has its own field.
        /// </summary>
        public event MySQLExistCompletedEventHandler MySQLExistCompleted {
            add {
                MySQLExistCompletedEventHandler current = mySQLExistCompleted;
                MySQLExistCompletedEventHandler previous;
                do {
                    previous = current;
                    MySQLExistCompletedEventHandler updated = (MySQLExistCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySQLExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                MySQLExistCompletedEventHandler current = mySQLExistCompleted;
                MySQLExistCompletedEventHandler previous;
                do {
                    previous = current;
                    MySQLExistCompletedEventHandler updated = (MySQLExistCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySQLExistCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// MySQLStateCompleted follows the same loop over mySQLStateCompleted.
        /// </summary>
        public event MySQLStateCompletedEventHandler MySQLStateCompleted {
            add {
                MySQLStateCompletedEventHandler current = mySQLStateCompleted;
                MySQLStateCompletedEventHandler previous;
                do {
                    previous = current;
                    MySQLStateCompletedEventHandler updated = (MySQLStateCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySQLStateCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                MySQLStateCompletedEventHandler current = mySQLStateCompleted;
                MySQLStateCompletedEventHandler previous;
                do {
                    previous = current;
                    MySQLStateCompletedEventHandler updated = (MySQLStateCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySQLStateCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// MySqlPathCompleted stores its list in mySqlPathCompleted, which becomes null again after
        /// its last handler is removed.
        /// </summary>
        public event MySqlPathCompletedEventHandler MySqlPathCompleted {
            add {
                MySqlPathCompletedEventHandler current = mySqlPathCompleted;
                MySqlPathCompletedEventHandler previous;
                do {
                    previous = current;
                    MySqlPathCompletedEventHandler updated = (MySqlPathCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySqlPathCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                MySqlPathCompletedEventHandler current = mySqlPathCompleted;
                MySqlPathCompletedEventHandler previous;
                do {
                    previous = current;
                    MySqlPathCompletedEventHandler updated = (MySqlPathCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySqlPathCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// MySqlVerCompleted repeats the pattern on mySqlVerCompleted. As with every event here, a
        /// += or -= takes effect in one exchange, and other threads see either the old list or the
        /// new one, never a partly built one.
        /// </summary>
        public event MySqlVerCompletedEventHandler MySqlVerCompleted {
            add {
                MySqlVerCompletedEventHandler current = mySqlVerCompleted;
                MySqlVerCompletedEventHandler previous;
                do {
                    previous = current;
                    MySqlVerCompletedEventHandler updated = (MySqlVerCompletedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySqlVerCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
            // Removing from mySqlVerCompleted returns after one pass when no other thread is
            // changing the field at the same time.
            remove {
                MySqlVerCompletedEventHandler current = mySqlVerCompleted;
                MySqlVerCompletedEventHandler previous;
                do {
                    previous = current;
                    MySqlVerCompletedEventHandler updated = (MySqlVerCompletedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mySqlVerCompleted, updated, previous);
                } while ((object)current != (object)previous);
            }
        }
    }
}
