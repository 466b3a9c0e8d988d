#pragma warning disable 1591

namespace Cysafen.Knight.KnightWeb.KnightServer {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class InService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event DatabaseStatusCompletedEventHandler DatabaseStatusCompleted {
            add {
                // Delegate.Combine returns a new multicast delegate rather than changing the
                // stored one, so the result must be written back to the field. The cast is needed
                // because Combine is typed to return the base Delegate. If the field is null, the
                // result is just the added handler. Adding the same handler twice makes it run
                // twice per completion.
                this.r = ((DatabaseStatusCompletedEventHandler)(System.Delegate.Combine(this.r, value)));
            }
            remove {
                // Delegate.Remove drops the last matching entry only, so a handler added twice
                // needs two removals. Removing a handler that was never added leaves the field
                // unchanged. Removing the last remaining handler sets the field back to null, so
                // any raise must check for null first.
                this.r = ((DatabaseStatusCompletedEventHandler)(System.Delegate.Remove(this.r, value)));
            }
        }
        
        /// <remarks/>
        public event MySqlConfigCompletedEventHandler MySqlConfigCompleted {
            add {
                // Each event keeps its own backing field, here s, so handlers on one operation
                // never fire for another. Combine and Remove behave the same as for
                // DatabaseStatusCompleted above.
                this.s = ((MySqlConfigCompletedEventHandler)(System.Delegate.Combine(this.s, value)));
            }
            remove {
                this.s = ((MySqlConfigCompletedEventHandler)(System.Delegate.Remove(this.s, value)));
            }
        }
        
        /// <remarks/>
        public event MySQLConfigureExistCompletedEventHandler MySQLConfigureExistCompleted {
            add {
                // Handlers stored in t run in the order they were added when the
                // MySQLConfigureExist call completes.
                this.t = ((MySQLConfigureExistCompletedEventHandler)(System.Delegate.Combine(this.t, value)));
            }
            remove {
                this.t = ((MySQLConfigureExistCompletedEventHandler)(System.Delegate.Remove(this.t, value)));
            }
        }
        
        /// <remarks/>
        public event DatabasesCompletedEventHandler DatabasesCompleted {
            add {
                this.u = ((DatabasesCompletedEventHandler)(System.Delegate.Combine(this.u, value)));
            }
            remove {
                this.u = ((DatabasesCompletedEventHandler)(System.Delegate.Remove(this.u, value)));
            }
        }
        
        /// <remarks/>
        public event GlobalMsgCompletedEventHandler GlobalMsgCompleted {
            add {
                // The read of v, the combine and the write back are three separate steps. Two
                // threads adding handlers to v at the same moment can lose one of the additions.
                this.v = ((GlobalMsgCompletedEventHandler)(System.Delegate.Combine(this.v, value)));
            }
            remove {
                this.v = ((GlobalMsgCompletedEventHandler)(System.Delegate.Remove(this.v, value)));
            }
        }
        
        /// <remarks/>
        public event AdminLoginCompletedEventHandler AdminLoginCompleted {
            add {
                // Handlers for the AdminLogin completion live in w. A page that subscribes on
                // every request without unsubscribing adds one more invocation to each later
                // completion.
                this.w = ((AdminLoginCompletedEventHandler)(System.Delegate.Combine(this.w, value)));
            }
            remove {
                this.w = ((AdminLoginCompletedEventHandler)(System.Delegate.Remove(this.w, value)));
            }
        }
        
        /// <remarks/>
        public event AdminEditCompletedEventHandler AdminEditCompleted {
            add {
                this.x = ((AdminEditCompletedEventHandler)(System.Delegate.Combine(this.x, value)));
            }
            remove {
                this.x = ((AdminEditCompletedEventHandler)(System.Delegate.Remove(this.x, value)));
            }
        }
        
        /// <remarks/>
        public event SysInfoCompletedEventHandler SysInfoCompleted {
            add {
                this.y = ((SysInfoCompletedEventHandler)(System.Delegate.Combine(this.y, value)));
            }
            remove {
                this.y = ((SysInfoCompletedEventHandler)(System.Delegate.Remove(this.y, value)));
            }
        }
        
        /// <remarks/>
        public event SystemRebootCompletedEventHandler SystemRebootCompleted {
            add {
                // Handlers in z fire when the SystemReboot call completes. Removal by reference
                // means an anonymous method can only be removed if the same delegate instance was
                // kept.
                this.z = ((SystemRebootCompletedEventHandler)(System.Delegate.Combine(this.z, value)));
            }
            remove {
                this.z = ((SystemRebootCompletedEventHandler)(System.Delegate.Remove(this.z, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopPortCompletedEventHandler RemoteDesktopPortCompleted {
            add {
                // The RemoteDesktopPort query and its edit counterpart below use separate fields,
                // aa and ab. A handler for one is never called for the other.
                this.aa = ((RemoteDesktopPortCompletedEventHandler)(System.Delegate.Combine(this.aa, value)));
            }
            remove {
                this.aa = ((RemoteDesktopPortCompletedEventHandler)(System.Delegate.Remove(this.aa, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopPortEdtCompletedEventHandler RemoteDesktopPortEdtCompleted {
            add {
                this.ab = ((RemoteDesktopPortEdtCompletedEventHandler)(System.Delegate.Combine(this.ab, value)));
            }
            remove {
                this.ab = ((RemoteDesktopPortEdtCompletedEventHandler)(System.Delegate.Remove(this.ab, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopStateCompletedEventHandler RemoteDesktopStateCompleted {
            add {
                this.ac = ((RemoteDesktopStateCompletedEventHandler)(System.Delegate.Combine(this.ac, value)));
            }
            remove {
                this.ac = ((RemoteDesktopStateCompletedEventHandler)(System.Delegate.Remove(this.ac, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopConfigCompletedEventHandler RemoteDesktopConfigCompleted {
            add {
                this.ad = ((RemoteDesktopConfigCompletedEventHandler)(System.Delegate.Combine(this.ad, value)));
            }
            remove {
                this.ad = ((RemoteDesktopConfigCompletedEventHandler)(System.Delegate.Remove(this.ad, value)));
            }
        }
        
        /// <remarks/>
        public event FirewallEnableCompletedEventHandler FirewallEnableCompleted {
            add {
                // The firewall enable, config and port-rule events each have their own field, ae,
                // af and ag. Subscribe to each one separately.
                this.ae = ((FirewallEnableCompletedEventHandler)(System.Delegate.Combine(this.ae, value)));
            }
            remove {
                this.ae = ((FirewallEnableCompletedEventHandler)(System.Delegate.Remove(this.ae, value)));
            }
        }
        
        /// <remarks/>
        public event FirewallConfigCompletedEventHandler FirewallConfigCompleted {
            add {
                this.af = ((FirewallConfigCompletedEventHandler)(System.Delegate.Combine(this.af, value)));
            }
            remove {
                this.af = ((FirewallConfigCompletedEventHandler)(System.Delegate.Remove(this.af, value)));
            }
        }
        
        /// <remarks/>
        public event FirewallPortRuleConfigCompletedEventHandler FirewallPortRuleConfigCompleted {
            add {
                this.ag = ((FirewallPortRuleConfigCompletedEventHandler)(System.Delegate.Combine(this.ag, value)));
            }
            remove {
                this.ag = ((FirewallPortRuleConfigCompletedEventHandler)(System.Delegate.Remove(this.ag, value)));
            }
        }
        
        /// <remarks/>
        public event CpuUsageCompletedEventHandler CpuUsageCompleted {
            add {
                // The performance-history events from CPU usage through NetRecvRecord are stored
                // in ah to an. Each event needs its own handler even if the same method serves
                // them all.
                this.ah = ((CpuUsageCompletedEventHandler)(System.Delegate.Combine(this.ah, value)));
            }
            remove {
                this.ah = ((CpuUsageCompletedEventHandler)(System.Delegate.Remove(this.ah, value)));
            }
        }
        
        /// <remarks/>
        public event DiskReadRecordCompletedEventHandler DiskReadRecordCompleted {
            add {
                this.ai = ((DiskReadRecordCompletedEventHandler)(System.Delegate.Combine(this.ai, value)));
            }
            remove {
                this.ai = ((DiskReadRecordCompletedEventHandler)(System.Delegate.Remove(this.ai, value)));
            }
        }
        
        /// <remarks/>
        public event DiskWriteRecordCompletedEventHandler DiskWriteRecordCompleted {
            add {
                this.aj = ((DiskWriteRecordCompletedEventHandler)(System.Delegate.Combine(this.aj, value)));
            }
            remove {
                this.aj = ((DiskWriteRecordCompletedEventHandler)(System.Delegate.Remove(this.aj, value)));
            }
        }
        
        /// <remarks/>
        public event PhyMemoryRecordCompletedEventHandler PhyMemoryRecordCompleted {
            add {
                this.ak = ((PhyMemoryRecordCompletedEventHandler)(System.Delegate.Combine(this.ak, value)));
            }
            remove {
                this.ak = ((PhyMemoryRecordCompletedEventHandler)(System.Delegate.Remove(this.ak, value)));
            }
        }
        
        /// <remarks/>
        public event VirtualMemoryRecordCompletedEventHandler VirtualMemoryRecordCompleted {
            add {
                this.al = ((VirtualMemoryRecordCompletedEventHandler)(System.Delegate.Combine(this.al, value)));
            }
            remove {
                this.al = ((VirtualMemoryRecordCompletedEventHandler)(System.Delegate.Remove(this.al, value)));
            }
        }
        
        /// <remarks/>
        public event NetSentRecordCompletedEventHandler NetSentRecordCompleted {
            add {
                this.am = ((NetSentRecordCompletedEventHandler)(System.Delegate.Combine(this.am, value)));
            }
            remove {
                this.am = ((NetSentRecordCompletedEventHandler)(System.Delegate.Remove(this.am, value)));
            }
        }
        
        /// <remarks/>
        public event NetRecvRecordCompletedEventHandler NetRecvRecordCompleted {
            add {
                this.an = ((NetRecvRecordCompletedEventHandler)(System.Delegate.Combine(this.an, value)));
            }
            remove {
                this.an = ((NetRecvRecordCompletedEventHandler)(System.Delegate.Remove(this.an, value)));
            }
        }
        
        /// <remarks/>
        public event ProcListCompletedEventHandler ProcListCompleted {
            add {
                this.ao = ((ProcListCompletedEventHandler)(System.Delegate.Combine(this.ao, value)));
            }
            remove {
                this.ao = ((ProcListCompletedEventHandler)(System.Delegate.Remove(this.ao, value)));
            }
        }
        
        /// <remarks/>
        public event ProcKillCompletedEventHandler ProcKillCompleted {
            add {
                // Handlers in ap fire when the ProcKill call completes, whatever its outcome. Any
                // result or error is carried in the event arguments rather than decided by this
                // accessor.
                this.ap = ((ProcKillCompletedEventHandler)(System.Delegate.Combine(this.ap, value)));
            }
            remove {
                this.ap = ((ProcKillCompletedEventHandler)(System.Delegate.Remove(this.ap, value)));
            }
        }
        
        /// <remarks/>
        public event OsSvrListCompletedEventHandler OsSvrListCompleted {
            add {
                this.aq = ((OsSvrListCompletedEventHandler)(System.Delegate.Combine(this.aq, value)));
            }
            remove {
                this.aq = ((OsSvrListCompletedEventHandler)(System.Delegate.Remove(this.aq, value)));
            }
        }
        
        /// <remarks/>
        public event OsSvrStopCompletedEventHandler OsSvrStopCompleted {
            add {
                // The stop and start events for OS services are held in ar and at. Keep each
                // accessor pair writing to the same field it reads, or removals will miss handlers
                // added through the other field.
                this.ar = ((OsSvrStopCompletedEventHandler)(System.Delegate.Combine(this.ar, value)));
            }
            remove {
                this.ar = ((OsSvrStopCompletedEventHandler)(System.Delegate.Remove(this.ar, value)));
            }
        }
        
        /// <remarks/>
        public event OsSvrStartCompletedEventHandler OsSvrStartCompleted {
            add {
                // Combine with a null value returns the stored delegate unchanged, so subscribing
                // null has no effect.
                this.at = ((OsSvrStartCompletedEventHandler)(System.Delegate.Combine(this.at, value)));
            }
            remove {
                this.at = ((OsSvrStartCompletedEventHandler)(System.Delegate.Remove(this.at, value)));
            }
        }
    }
    
#pragma warning restore 1591
}
