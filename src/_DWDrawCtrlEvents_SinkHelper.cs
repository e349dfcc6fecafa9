namespace WDrawCtrl100Lib {

/// <summary>
/// WDrawCtrlClass の eventsinkhelper クラスです。
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
 System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class _DWDrawCtrlEvents_SinkHelper : _DWDrawCtrlEvents{
	// デリゲートと接続ポイントのクッキーを保持する変数.
	public _DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler m_OpenGraphicDrawingsDelegate;
	public _DWDrawCtrlEvents_ActivateDrawingWindowEventHandler m_ActivateDrawingWindowDelegate;
	public _DWDrawCtrlEvents_ZoomInFlagChangedEventHandler m_ZoomInFlagChangedDelegate;
	public _DWDrawCtrlEvents_PrintWDrawEventHandler m_PrintWDrawDelegate;
	public _DWDrawCtrlEvents_ZoomChangedEventHandler m_ZoomChangedDelegate;
	/// <summary>
	/// The cookie from Advise, which remove passes to Unadvise. It is 0 until Advise returns.
	/// </summary>
	public int m_dwCookie;
	
	/// <summary>
	/// このコール メソッドは、システムです。
	/// これらの情報の詳細については、WDrawCtrlClass のトピックをご覧下さい。
	/// </summary>
	/// <param name='drawings'>drawings システムの drawings に対応します。</param>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public void OpenGraphicDrawings(string drawings){
		// The control calls every event on every sink, but a sink holds only one delegate. Events
		// whose delegate is unset are dropped without effect.
		if(m_OpenGraphicDrawingsDelegate != null)
			m_OpenGraphicDrawingsDelegate(drawings);
	}
	
	/// <summary>
	/// このコール メソッドは、システムです。
	/// これらの情報の詳細については、WDrawCtrlClass のトピックをご覧下さい。
	/// </summary>
	/// <param name='windowName'>windowName システムの windowName に対応します。</param>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public void ActivateDrawingWindow(string windowName){
		// A null check like this guards each of the five forwarding methods.
		if(m_ActivateDrawingWindowDelegate != null)
			m_ActivateDrawingWindowDelegate(windowName);
	}
	
	/// <summary>
	/// このコール メソッドは、システムです。
	/// これらの情報の詳細については、WDrawCtrlClass のトピックをご覧下さい。
	/// </summary>
	/// <param name='zoomInFlag'>zoomInFlag システムの zoomInFlag に対応します。</param>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public void ZoomInFlagChanged(int zoomInFlag){
		if(m_ZoomInFlagChangedDelegate != null)
			m_ZoomInFlagChangedDelegate(zoomInFlag);
	}
	
	/// <summary>
	/// このコール メソッドは、システムです。
	/// これらの情報の詳細については、WDrawCtrlClass のトピックをご覧下さい。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public void PrintWDraw(){
		if(m_PrintWDrawDelegate != null)
			m_PrintWDrawDelegate();
	}
	
	/// <summary>
	/// このコール メソッドは、システムです。
	/// これらの情報の詳細については、WDrawCtrlClass のトピックをご覧下さい。
	/// </summary>
	/// <param name='zoomFactor'>zoomFactor システムの zoomFactor に対応します。</param>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public void ZoomChanged(double zoomFactor){
		// The double is passed through unchanged, while GetCurrentZoomFactor reports the factor as
		// a float.
		if(m_ZoomChangedDelegate != null)
			m_ZoomChangedDelegate(zoomFactor);
	}
	
	/// <summary>
	/// コンストラクタです。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	internal _DWDrawCtrlEvents_SinkHelper(){
		// The constructor is internal, so only this assembly creates sinks. The provider fills in
		// the cookie and one delegate right after Advise.
		m_dwCookie = 0;
		m_OpenGraphicDrawingsDelegate = null;
		m_ActivateDrawingWindowDelegate = null;
		m_ZoomInFlagChangedDelegate = null;
		m_PrintWDrawDelegate = null;
		m_ZoomChangedDelegate = null;
	}
} 

}
