/*
 * Declares the dispatch interface that reports broker main-menu commands, context-menu commands
 * and row double-clicks, plus one .NET delegate per event with the same parameter list. Handlers
 * receive command, category and row keys as BSTR strings. The context-menu event also receives the
 * row keys as an array passed by reference.
 */
namespace MiteZo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("2936DA6E-7AF8-49C1-90C3-73BDF1EF77FE")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IBrokerGUIEvents
    {
        [DispId(1)]
        void OnBrokerMainMenuCommand([MarshalAs(UnmanagedType.BStr)] string sMenuCommandKey);
        /// <summary>
        /// ppsaRowKeys is passed by ref, so if a handler assigns a new array, the caller sees that
        /// array after the call.
        /// </summary>
        [DispId(2)]
        void OnBrokerContextMenuCommand([MarshalAs(UnmanagedType.BStr)] string sContextCommandKey, ref Array ppsaRowKeys);
        [DispId(3)]
        void OnBrokerRowDblClick([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
    }

    [ComVisible(false)]
    public delegate void _IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler([MarshalAs(UnmanagedType.BStr)] string sContextCommandKey, ref Array ppsaRowKeys);

    [ComVisible(false)]
    public delegate void _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler([MarshalAs(UnmanagedType.BStr)] string sMenuCommandKey);

    [ComVisible(false)]
    public delegate void _IBrokerGUIEvents_OnBrokerRowDblClickEventHandler([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);

    [ComEventInterface(typeof(_IBrokerGUIEvents), typeof(_IBrokerGUIEvents_EventProvider)), ComVisible(false)]
    public interface _IBrokerGUIEvents_Event
    {
        event _IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler OnBrokerContextMenuCommand;
        event _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler OnBrokerMainMenuCommand;
        event _IBrokerGUIEvents_OnBrokerRowDblClickEventHandler OnBrokerRowDblClick;
    }
}
