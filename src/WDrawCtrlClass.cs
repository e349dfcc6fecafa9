/*
 * Declares the managed class for a COM control. Its GUID is the class id, so `new
 * WDrawCtrlClass()` creates the object through COM. Every extern member below is supplied by the
 * runtime, which forwards the call to that object. Calls are matched by DispId rather than by
 * name, so the number on each method here must equal the one on the `_DWDrawCtrl` method of the
 * same name. `ComSourceInterfaces` names `_DWDrawCtrlEvents` as the interface the object raises
 * events through, and `_DWDrawCtrlEvents_Event` adds the five matching .NET events.
 */
namespace WDrawCtrl100Lib {



/// <summary>
/// CoClass WDrawCtrlClass
/// </summary>
[
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate),
    System.Runtime.InteropServices.Guid("E6D8A3CF-2B5E-46C0-9041-4BB18A240B7C"),
    System.Runtime.InteropServices.ComSourceInterfaces(typeof(WDrawCtrl100Lib._DWDrawCtrlEvents)),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)
]
public class WDrawCtrlClass :
    WDrawCtrl100Lib._DWDrawCtrl,
    WDrawCtrl,
    WDrawCtrl100Lib._DWDrawCtrlEvents_Event
{
    /// <summary>
    /// The path goes to the object as a BSTR, and the BSTR the object returns is turned into a .NET
    /// string by the runtime. A null path is sent as a null BSTR.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000002)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string LoadFile([
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
            System.Runtime.InteropServices.In
        ]
        string bstrFilePath);

    /// <summary>
    /// `[In]` makes the string one-way, so nothing is copied back from the object, and the method
    /// returns no value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000003)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void LoadDrawingSection([
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
            System.Runtime.InteropServices.In
        ]
        string bstrFilePathWithSectionName);

    /// <summary>
    /// `fScale` is a 32-bit float, so a double such as the one `ZoomChanged` delivers needs an
    /// explicit cast first. For example, 1.25 passes unchanged, while 0.1 is rounded to the nearest
    /// float.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000004)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ZoomToScale([System.Runtime.InteropServices.In] float fScale);

    /// <summary>
    /// `ZoomIn`, `ZoomOut` and `ZoomToFit` take no arguments and return nothing. What reaches the
    /// object is DispId 5, 6 or 7, not the method name.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000005)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ZoomIn();

    [System.Runtime.InteropServices.DispId(0x00000006)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ZoomOut();

    [System.Runtime.InteropServices.DispId(0x00000007)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ZoomToFit();

    /// <summary>
    /// This method returns nothing. The value comes back through the ref parameter, so C# needs an
    /// assigned variable, as in `float s = 0; GetScaleFactor(ref s);`, and the object may overwrite
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000008)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void GetScaleFactor(ref float pScaleFactor);

    /// <summary>
    /// The flag comes back as a plain int that this code gives no meaning to. The
    /// `ZoomInFlagChanged` event also carries an int.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000009)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int GetZoomInFlag();

    /// <summary>
    /// `Export` through `PrintSetup` use DispIds 0x0A to 0x10, which is 10 to 16 in decimal. None
    /// of these seven members takes an argument or returns a value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x0000000A)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Export();

    [System.Runtime.InteropServices.DispId(0x0000000B)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ExportAll();

    [System.Runtime.InteropServices.DispId(0x0000000C)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void CopyGraphic();

    [System.Runtime.InteropServices.DispId(0x0000000D)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void PrintPreview();

    [System.Runtime.InteropServices.DispId(0x0000000E)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Print();

    [System.Runtime.InteropServices.DispId(0x0000000F)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void PrintAll();

    [System.Runtime.InteropServices.DispId(0x00000010)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void PrintSetup();

    /// <summary>
    /// The result is a 32-bit int with no marshalling applied, so any meaning given to it comes
    /// from the object and not from this declaration.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000011)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int GetDrawGraphicBitmapHandle();

    [System.Runtime.InteropServices.DispId(0x00000012)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void RestoreZoom();

    /// <summary>
    /// Takes two ints and returns a single BSTR as a string, whereas `GetDrawGraphicBitmapHandle`
    /// returns an int.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000013)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string GetDrawGraphicBitmapHandles([System.Runtime.InteropServices.In] int nPrintAreaWidth, [System.Runtime.InteropServices.In] int nPrintAreaHeight);

    /// <summary>
    /// `SetEDRFileName`, `SetEmbeddedInFormFlag` and `SetLogoFilePath` (DispIds 0x14 to 0x16) only
    /// send values in. No getter here reads those values back.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000014)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetEDRFileName([
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
            System.Runtime.InteropServices.In
        ]
        string bstrEDRFileName);

    /// <summary>
    /// The flag is an int, and C# does not convert a bool to an int implicitly, so callers must
    /// pass a number.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000015)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetEmbeddedInFormFlag([System.Runtime.InteropServices.In] int iEmbeddedInForm);

    [System.Runtime.InteropServices.DispId(0x00000016)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetLogoFilePath([
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
            System.Runtime.InteropServices.In
        ]
        string bstrLogoFilePath);

    /// <summary>
    /// Returns the float directly, unlike `GetScaleFactor`, which fills a ref parameter. DispId
    /// 0x17 is 23, the highest in the class.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x00000017)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern float GetCurrentZoomFactor();

    /// <summary>
    /// As with the extern methods, the add and remove of each event are provided at run time. A
    /// handler gets the same arguments as the sink helper method of the same name, for example one
    /// string for `OpenGraphicDrawings`.
    /// </summary>
    public virtual extern event WDrawCtrl100Lib._DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler OpenGraphicDrawings;

    public virtual extern event WDrawCtrl100Lib._DWDrawCtrlEvents_ActivateDrawingWindowEventHandler ActivateDrawingWindow;

    public virtual extern event WDrawCtrl100Lib._DWDrawCtrlEvents_ZoomInFlagChangedEventHandler ZoomInFlagChanged;

    public virtual extern event WDrawCtrl100Lib._DWDrawCtrlEvents_PrintWDrawEventHandler PrintWDraw;

    /// <summary>
    /// `ZoomChanged` handlers get a double, as the sink helper's `ZoomChanged(double)` shows, while
    /// `GetCurrentZoomFactor` returns a float.
    /// </summary>
    public virtual extern event WDrawCtrl100Lib._DWDrawCtrlEvents_ZoomChangedEventHandler ZoomChanged;
}



}
