/*
 * Declares the events a COM drawing control raises and their .NET counterparts. The control calls
 * the dispatch interface's five methods by DispId. Each delegate matches one method's parameters.
 * The _Event interface exposes them as ordinary .NET events, and its attribute names the provider
 * type that links subscriptions to the control.
 */
namespace WDrawCtrl100Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid identifies the source interface the control fires through, so it must match the
    /// control's type library.
    /// </summary>
    [ComImport()]
    [Guid("4DA2031C-EEBD-4BBB-85F2-8568E80285C2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DWDrawCtrlEvents {

        /// <summary>
        /// The DispIds 1 to 5 must equal the ids the control uses, because calls arrive through
        /// IDispatch by id, not by name.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void OpenGraphicDrawings([MarshalAs(UnmanagedType.BStr)] string bstrDrawingsSectionNames);

        [PreserveSig]
        [DispId(2)]
        void ActivateDrawingWindow([MarshalAs(UnmanagedType.BStr)] string bstrDrawName);

        [PreserveSig]
        [DispId(3)]
        void ZoomInFlagChanged(int iFlag);

        [PreserveSig]
        [DispId(4)]
        void PrintWDraw();

        [PreserveSig]
        [DispId(5)]
        void ZoomChanged(double dCurrentZoomFactor);
    }

    /// <summary>
    /// BStr marshalling passes the COM string to the handler as a managed string.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrDrawingsSectionNames);

    [ComVisible(false)]
    public delegate void _DWDrawCtrlEvents_ActivateDrawingWindowEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrDrawName);

    [ComVisible(false)]
    public delegate void _DWDrawCtrlEvents_ZoomInFlagChangedEventHandler(int iFlag);

    [ComVisible(false)]
    public delegate void _DWDrawCtrlEvents_PrintWDrawEventHandler();

    [ComVisible(false)]
    public delegate void _DWDrawCtrlEvents_ZoomChangedEventHandler(double dCurrentZoomFactor);

    [ComEventInterface(typeof(_DWDrawCtrlEvents), typeof(_DWDrawCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DWDrawCtrlEvents_Event {

        event _DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler OpenGraphicDrawings;

        event _DWDrawCtrlEvents_ActivateDrawingWindowEventHandler ActivateDrawingWindow;

        event _DWDrawCtrlEvents_ZoomInFlagChangedEventHandler ZoomInFlagChanged;

        event _DWDrawCtrlEvents_PrintWDrawEventHandler PrintWDraw;

        event _DWDrawCtrlEvents_ZoomChangedEventHandler ZoomChanged;
    }
}
