/*
 * Describes the control's dispatch interface, plus an interface that lets C# write `new
 * WDrawCtrl()` and get a `WDrawCtrlClass` object. `InterfaceIsIDispatch` means every call goes
 * through `IDispatch::Invoke` by DispId. The order of members therefore does not matter, but each
 * DispId must equal the one on the matching `WDrawCtrlClass` member and the one the object
 * expects. `WDrawCtrl` carries the same GUID as `_DWDrawCtrl` and also extends
 * `_DWDrawCtrlEvents_Event`, so a single variable of that type reaches the methods and the five
 * events.
 */
namespace WDrawCtrl100Lib
{
	/// <summary>
	/// _DWDrawCtrl のプロキシ情報
	/// </summary>
	[
		System.Runtime.InteropServices.ComImport,
		System.Runtime.InteropServices.Guid("2CCF9FC8-E36B-4E8D-B80C-4A8B4D2DEBD3"),
		System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
		System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface _DWDrawCtrl
	{

		/// <summary>
		/// Because the call goes through `Invoke`, both the path and the result travel as VARIANTs
		/// holding BSTRs, and the runtime unpacks the result into a string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000002)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string LoadFile([
						System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
						System.Runtime.InteropServices.In
					] string bstrFilePath);

		/// <summary>
		/// The string is passed exactly as given; no format is imposed on it here, and the method
		/// returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000003)]
		void LoadDrawingSection([
						System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
						System.Runtime.InteropServices.In
					] string bstrFilePathWithSectionName);

		/// <summary>
		/// The scale is sent as a single-precision float and nothing is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000004)]
		void ZoomToScale([System.Runtime.InteropServices.In] float fScale);

		/// <summary>
		/// `ZoomIn`, `ZoomOut` and `ZoomToFit` take nothing and return nothing, so the call itself
		/// brings no value back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000005)]
		void ZoomIn();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000006)]
		void ZoomOut();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000007)]
		void ZoomToFit();

		/// <summary>
		/// `ref` makes the parameter both in and out: the caller's current value is sent, and
		/// whatever the object writes is copied back into the same variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000008)]
		void GetScaleFactor(ref float pScaleFactor);

		/// <summary>
		/// The flag comes back as an int with no marshalling attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000009)]
		int GetZoomInFlag();

		/// <summary>
		/// DispIds 0x0A to 0x10 are 10 to 16. The seven members from `Export` to `PrintSetup` take
		/// no arguments and return nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x0000000A)]
		void Export();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x0000000B)]
		void ExportAll();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x0000000C)]
		void CopyGraphic();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x0000000D)]
		void PrintPreview();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x0000000E)]
		void Print();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x0000000F)]
		void PrintAll();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000010)]
		void PrintSetup();

		/// <summary>
		/// The result is an int. A caller that needs an `IntPtr` has to convert it, for example
		/// with `new IntPtr(value)`.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000011)]
		int GetDrawGraphicBitmapHandle();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000012)]
		void RestoreZoom();

		/// <summary>
		/// Two ints go in and a single BSTR comes back as one string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000013)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetDrawGraphicBitmapHandles([System.Runtime.InteropServices.In] int nPrintAreaWidth, [System.Runtime.InteropServices.In] int nPrintAreaHeight);

		/// <summary>
		/// The three setters with DispIds 0x14 to 0x16 send a value and return none. Two of them
		/// take BSTR paths and one takes an int flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000014)]
		void SetEDRFileName([
						System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
						System.Runtime.InteropServices.In
					] string bstrEDRFileName);

		/// <summary>
		/// Takes a plain int, so C# code must pass a number rather than a bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000015)]
		void SetEmbeddedInFormFlag([System.Runtime.InteropServices.In] int iEmbeddedInForm);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000016)]
		void SetLogoFilePath([
						System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr),
						System.Runtime.InteropServices.In
					] string bstrLogoFilePath);

		/// <summary>
		/// This is the highest DispId in the interface, 0x17 or 23. It must match
		/// `WDrawCtrlClass.GetCurrentZoomFactor`, or a call through this interface reaches a
		/// different member or none at all.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0x00000017)]
		float GetCurrentZoomFactor();
	}

	/// <summary>
	/// WDrawCtrl のコクラス インターフェイス
	/// </summary>
	[
		System.Runtime.InteropServices.ComImport,
		System.Runtime.InteropServices.Guid("2CCF9FC8-E36B-4E8D-B80C-4A8B4D2DEBD3"),
		System.Runtime.InteropServices.CoClass(typeof(WDrawCtrlClass))
	]
	public interface WDrawCtrl : _DWDrawCtrl, _DWDrawCtrlEvents_Event
	{
	}
}
