/*
 * The other part of the broker events provider, whose fields and add_ and remove_ methods are in
 * EventSinks.cs: the three events of _IBrokerGUIEvents_Event, implemented explicitly and handed on
 * to those methods, and the cleanup that Dispose runs.
 */
namespace MiteZo {
    using System;
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class _IBrokerGUIEvents_EventProvider {
        
        event _IBrokerGUIEvents_OnBrokerRowDblClickEventHandler _IBrokerGUIEvents_Event.OnBrokerRowDblClick {
            add { add_OnBrokerRowDblClick(value); }
            remove { remove_OnBrokerRowDblClick(value); }
        }

        event _IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler _IBrokerGUIEvents_Event.OnBrokerContextMenuCommand {
            add { add_OnBrokerContextMenuCommand(value); }
            remove { remove_OnBrokerContextMenuCommand(value); }
        }

        event _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler _IBrokerGUIEvents_Event.OnBrokerMainMenuCommand {
            add { add_OnBrokerMainMenuCommand(value); }
            remove { remove_OnBrokerMainMenuCommand(value); }
        }

        /// <summary>
        /// Under the same lock as the add and remove methods, unadvises every sink still listed and
        /// releases the connection point, which returns the provider to its initial state.
        /// </summary>
        public void Finalize() {
            lock(this) {
                if (m_ConnectionPoint != null) {
                    foreach (_IBrokerGUIEvents_SinkHelper _sinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
