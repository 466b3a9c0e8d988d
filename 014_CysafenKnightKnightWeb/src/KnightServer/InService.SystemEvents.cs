#pragma warning disable 1591

namespace Cysafen.Knight.KnightWeb.KnightServer {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class InService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event DatabaseStatusCompletedEventHandler DatabaseStatusCompleted {
            // Subscribing appends value to the end of the current invocation list, so handlers run
            // in the order they were added. While the field is still null, Combine simply returns
            // value.
            add {
                // The cast is required because Combine returns the base Delegate type. Both
                // arguments have the same delegate type, so the cast succeeds, and a null result
                // stays null.
                this.databaseStatusCompleted = ((DatabaseStatusCompletedEventHandler)(System.Delegate.Combine(this.databaseStatusCompleted, value)));
            }
            // Unsubscribing with a handler that was never added, or with null, assigns the field
            // back unchanged and throws nothing.
            remove {
                // Removing the only handler yields null, so the field returns to its empty state.
                // Any code that invokes the field must test for null first.
                this.databaseStatusCompleted = ((DatabaseStatusCompletedEventHandler)(System.Delegate.Remove(this.databaseStatusCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event MySqlConfigCompletedEventHandler MySqlConfigCompleted {
            // Adding the same handler twice stores it twice, so it runs twice per invocation. For
            // example, with A present, adding A again gives the list A, A.
            add {
                this.mySqlConfigCompleted = ((MySqlConfigCompletedEventHandler)(System.Delegate.Combine(this.mySqlConfigCompleted, value)));
            }
            // One remove takes out a single copy, searching from the end. For example, starting
            // from A, B, A and removing A leaves A, B.
            remove {
                this.mySqlConfigCompleted = ((MySqlConfigCompletedEventHandler)(System.Delegate.Remove(this.mySqlConfigCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event MySQLConfigureExistCompletedEventHandler MySQLConfigureExistCompleted {
            // Adding null changes nothing here, because Combine(existing, null) returns existing.
            add {
                this.mySQLConfigureExistCompleted = ((MySQLConfigureExistCompletedEventHandler)(System.Delegate.Combine(this.mySQLConfigureExistCompleted, value)));
            }
            remove {
                // Removal matches by delegate equality, meaning the same target object and method.
                // A handler made from the same instance method on the same object can be removed
                // with a fresh delegate instance.
                this.mySQLConfigureExistCompleted = ((MySQLConfigureExistCompletedEventHandler)(System.Delegate.Remove(this.mySQLConfigureExistCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event DatabasesCompletedEventHandler DatabasesCompleted {
            // If value is itself multicast, its whole list is appended in order. For example,
            // field A plus value B, C gives A, B, C.
            add {
                this.databasesCompleted = ((DatabasesCompletedEventHandler)(System.Delegate.Combine(this.databasesCompleted, value)));
            }
            // Removing a multicast value works only when its exact sequence appears contiguously.
            // From A, B, C, removing B, C leaves A, but removing A, C leaves all three.
            remove {
                this.databasesCompleted = ((DatabasesCompletedEventHandler)(System.Delegate.Remove(this.databasesCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event GlobalMsgCompletedEventHandler GlobalMsgCompleted {
            add {
                // The assignment replaces the field's reference rather than editing a list. A copy
                // of the delegate read earlier keeps the old handler list.
                this.globalMsgCompleted = ((GlobalMsgCompletedEventHandler)(System.Delegate.Combine(this.globalMsgCompleted, value)));
            }
            remove {
                // Removing from a field that is still null returns null, so unsubscribing before
                // any subscription has no effect.
                this.globalMsgCompleted = ((GlobalMsgCompletedEventHandler)(System.Delegate.Remove(this.globalMsgCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event AdminLoginCompletedEventHandler AdminLoginCompleted {
            add {
                // A handler from a static method has no target object and compares equal by method
                // alone, so any delegate for that method removes it.
                this.adminLoginCompleted = ((AdminLoginCompletedEventHandler)(System.Delegate.Combine(this.adminLoginCompleted, value)));
            }
            remove {
                // A lambda passed inline creates a delegate that no later expression compares
                // equal to. To unsubscribe it, keep the reference used when adding.
                this.adminLoginCompleted = ((AdminLoginCompletedEventHandler)(System.Delegate.Remove(this.adminLoginCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event AdminEditCompletedEventHandler AdminEditCompleted {
            add {
                this.adminEditCompleted = ((AdminEditCompletedEventHandler)(System.Delegate.Combine(this.adminEditCompleted, value)));
            }
            remove {
                this.adminEditCompleted = ((AdminEditCompletedEventHandler)(System.Delegate.Remove(this.adminEditCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event SysInfoCompletedEventHandler SysInfoCompleted {
            add {
                // Like every accessor in this class, this one touches only its own backing field,
                // so subscribers of other events are unaffected.
                this.sysInfoCompleted = ((SysInfoCompletedEventHandler)(System.Delegate.Combine(this.sysInfoCompleted, value)));
            }
            remove {
                this.sysInfoCompleted = ((SysInfoCompletedEventHandler)(System.Delegate.Remove(this.sysInfoCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event SystemRebootCompletedEventHandler SystemRebootCompleted {
            add {
                // Handlers for this event accumulate across calls on the same proxy instance until
                // they are removed.
                this.systemRebootCompleted = ((SystemRebootCompletedEventHandler)(System.Delegate.Combine(this.systemRebootCompleted, value)));
            }
            remove {
                this.systemRebootCompleted = ((SystemRebootCompletedEventHandler)(System.Delegate.Remove(this.systemRebootCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopPortCompletedEventHandler RemoteDesktopPortCompleted {
            add {
                this.remoteDesktopPortCompleted = ((RemoteDesktopPortCompletedEventHandler)(System.Delegate.Combine(this.remoteDesktopPortCompleted, value)));
            }
            remove {
                // Remove never throws for a missing handler, so calling it defensively during
                // cleanup does not fail.
                this.remoteDesktopPortCompleted = ((RemoteDesktopPortCompletedEventHandler)(System.Delegate.Remove(this.remoteDesktopPortCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopPortEdtCompletedEventHandler RemoteDesktopPortEdtCompleted {
            add {
                this.remoteDesktopPortEdtCompleted = ((RemoteDesktopPortEdtCompletedEventHandler)(System.Delegate.Combine(this.remoteDesktopPortEdtCompleted, value)));
            }
            remove {
                this.remoteDesktopPortEdtCompleted = ((RemoteDesktopPortEdtCompletedEventHandler)(System.Delegate.Remove(this.remoteDesktopPortEdtCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopStateCompletedEventHandler RemoteDesktopStateCompleted {
            add {
                // Order matters if handlers depend on one another: for example, after adding A
                // then B, A runs before B.
                this.remoteDesktopStateCompleted = ((RemoteDesktopStateCompletedEventHandler)(System.Delegate.Combine(this.remoteDesktopStateCompleted, value)));
            }
            remove {
                this.remoteDesktopStateCompleted = ((RemoteDesktopStateCompletedEventHandler)(System.Delegate.Remove(this.remoteDesktopStateCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event RemoteDesktopConfigCompletedEventHandler RemoteDesktopConfigCompleted {
            add {
                this.remoteDesktopConfigCompleted = ((RemoteDesktopConfigCompletedEventHandler)(System.Delegate.Combine(this.remoteDesktopConfigCompleted, value)));
            }
            remove {
                this.remoteDesktopConfigCompleted = ((RemoteDesktopConfigCompletedEventHandler)(System.Delegate.Remove(this.remoteDesktopConfigCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event FirewallEnableCompletedEventHandler FirewallEnableCompleted {
            add {
                // Each add allocates a new delegate holding the combined list. For example, after
                // three adds the field refers to a delegate with three entries.
                this.firewallEnableCompleted = ((FirewallEnableCompletedEventHandler)(System.Delegate.Combine(this.firewallEnableCompleted, value)));
            }
            remove {
                this.firewallEnableCompleted = ((FirewallEnableCompletedEventHandler)(System.Delegate.Remove(this.firewallEnableCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event FirewallConfigCompletedEventHandler FirewallConfigCompleted {
            add {
                this.firewallConfigCompleted = ((FirewallConfigCompletedEventHandler)(System.Delegate.Combine(this.firewallConfigCompleted, value)));
            }
            remove {
                this.firewallConfigCompleted = ((FirewallConfigCompletedEventHandler)(System.Delegate.Remove(this.firewallConfigCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event FirewallPortRuleConfigCompletedEventHandler FirewallPortRuleConfigCompleted {
            add {
                this.firewallPortRuleConfigCompleted = ((FirewallPortRuleConfigCompletedEventHandler)(System.Delegate.Combine(this.firewallPortRuleConfigCompleted, value)));
            }
            remove {
                // After each add has been matched by its own remove, the field is null again,
                // whatever order the removes came in.
                this.firewallPortRuleConfigCompleted = ((FirewallPortRuleConfigCompletedEventHandler)(System.Delegate.Remove(this.firewallPortRuleConfigCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event CpuUsageCompletedEventHandler CpuUsageCompleted {
            add {
                this.cpuUsageCompleted = ((CpuUsageCompletedEventHandler)(System.Delegate.Combine(this.cpuUsageCompleted, value)));
            }
            remove {
                this.cpuUsageCompleted = ((CpuUsageCompletedEventHandler)(System.Delegate.Remove(this.cpuUsageCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event DiskReadRecordCompletedEventHandler DiskReadRecordCompleted {
            add {
                this.diskReadRecordCompleted = ((DiskReadRecordCompletedEventHandler)(System.Delegate.Combine(this.diskReadRecordCompleted, value)));
            }
            remove {
                this.diskReadRecordCompleted = ((DiskReadRecordCompletedEventHandler)(System.Delegate.Remove(this.diskReadRecordCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event DiskWriteRecordCompletedEventHandler DiskWriteRecordCompleted {
            add {
                // The same handler may also be added to several events, and each event's field
                // holds its own reference to it.
                this.diskWriteRecordCompleted = ((DiskWriteRecordCompletedEventHandler)(System.Delegate.Combine(this.diskWriteRecordCompleted, value)));
            }
            remove {
                this.diskWriteRecordCompleted = ((DiskWriteRecordCompletedEventHandler)(System.Delegate.Remove(this.diskWriteRecordCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event PhyMemoryRecordCompletedEventHandler PhyMemoryRecordCompleted {
            add {
                this.phyMemoryRecordCompleted = ((PhyMemoryRecordCompletedEventHandler)(System.Delegate.Combine(this.phyMemoryRecordCompleted, value)));
            }
            remove {
                this.phyMemoryRecordCompleted = ((PhyMemoryRecordCompletedEventHandler)(System.Delegate.Remove(this.phyMemoryRecordCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event VirtualMemoryRecordCompletedEventHandler VirtualMemoryRecordCompleted {
            add {
                this.virtualMemoryRecordCompleted = ((VirtualMemoryRecordCompletedEventHandler)(System.Delegate.Combine(this.virtualMemoryRecordCompleted, value)));
            }
            remove {
                this.virtualMemoryRecordCompleted = ((VirtualMemoryRecordCompletedEventHandler)(System.Delegate.Remove(this.virtualMemoryRecordCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event NetSentRecordCompletedEventHandler NetSentRecordCompleted {
            add {
                // If value already sits at the end of the list, it is appended again rather than
                // merged. For example, A, B plus B gives A, B, B.
                this.netSentRecordCompleted = ((NetSentRecordCompletedEventHandler)(System.Delegate.Combine(this.netSentRecordCompleted, value)));
            }
            remove {
                this.netSentRecordCompleted = ((NetSentRecordCompletedEventHandler)(System.Delegate.Remove(this.netSentRecordCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event NetRecvRecordCompletedEventHandler NetRecvRecordCompleted {
            add {
                this.netRecvRecordCompleted = ((NetRecvRecordCompletedEventHandler)(System.Delegate.Combine(this.netRecvRecordCompleted, value)));
            }
            remove {
                this.netRecvRecordCompleted = ((NetRecvRecordCompletedEventHandler)(System.Delegate.Remove(this.netRecvRecordCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProcListCompletedEventHandler ProcListCompleted {
            add {
                this.procListCompleted = ((ProcListCompletedEventHandler)(System.Delegate.Combine(this.procListCompleted, value)));
            }
            remove {
                this.procListCompleted = ((ProcListCompletedEventHandler)(System.Delegate.Remove(this.procListCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProcKillCompletedEventHandler ProcKillCompleted {
            add {
                this.procKillCompleted = ((ProcKillCompletedEventHandler)(System.Delegate.Combine(this.procKillCompleted, value)));
            }
            remove {
                // Removing a handler from an empty list, or one left empty by earlier removes,
                // leaves the field null.
                this.procKillCompleted = ((ProcKillCompletedEventHandler)(System.Delegate.Remove(this.procKillCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event OsSvrListCompletedEventHandler OsSvrListCompleted {
            add {
                this.osSvrListCompleted = ((OsSvrListCompletedEventHandler)(System.Delegate.Combine(this.osSvrListCompleted, value)));
            }
            remove {
                this.osSvrListCompleted = ((OsSvrListCompletedEventHandler)(System.Delegate.Remove(this.osSvrListCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event OsSvrStopCompletedEventHandler OsSvrStopCompleted {
            add {
                // For example, with handlers A, B and C added in order, removing B leaves A, C,
                // and A still runs first.
                this.osSvrStopCompleted = ((OsSvrStopCompletedEventHandler)(System.Delegate.Combine(this.osSvrStopCompleted, value)));
            }
            remove {
                this.osSvrStopCompleted = ((OsSvrStopCompletedEventHandler)(System.Delegate.Remove(this.osSvrStopCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event OsSvrStartCompletedEventHandler OsSvrStartCompleted {
            add {
                this.osSvrStartCompleted = ((OsSvrStartCompletedEventHandler)(System.Delegate.Combine(this.osSvrStartCompleted, value)));
            }
            remove {
                // Removing the last remaining copy leaves null here too, so these accessors end
                // each field either as null or as a non-empty list.
                this.osSvrStartCompleted = ((OsSvrStartCompletedEventHandler)(System.Delegate.Remove(this.osSvrStartCompleted, value)));
            }
        }
    }
    
#pragma warning restore 1591
}
