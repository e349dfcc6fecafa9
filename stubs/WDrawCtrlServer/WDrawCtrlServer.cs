// WDraw コントロール (ネイティブの ActiveX) の代役です。描画はせず、各答えを入力から計算します。
// Windows でコントロールの COM サーバーが起動時にクラスを登録するように、Register() で
// WDrawCtrlClass の CLSID にクラス ファクトリを登録すると、new WDrawCtrl() がこれを作ります。
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using WDrawCtrl100Lib;

namespace WDrawCtrlServer {

/// <summary>
/// COM のクラス ファクトリ インターフェイス。
/// </summary>
[ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IClassFactory
{
	void CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, ref Guid riid, out IntPtr ppvObject);
	void LockServer(bool fLock);
}

/// <summary>
/// 代役コントロールを作るクラス ファクトリ。
/// </summary>
public sealed class WDrawCtrlClassFactory : IClassFactory
{
	public void CreateInstance(object pUnkOuter, ref Guid riid, out IntPtr ppvObject){
		IntPtr aUnknown = Marshal.GetIUnknownForObject(new WDrawCtrlStub());
		try{
			Marshal.ThrowExceptionForHR(Marshal.QueryInterface(aUnknown, ref riid, out ppvObject));
		}
		finally{
			Marshal.Release(aUnknown);
		}
	}

	/// <summary>
	/// This stub's LockServer has an empty body and ignores fLock, whereas under the COM
	/// IClassFactory contract LockServer(true) keeps the server loaded until a matching
	/// LockServer(false).
	/// </summary>
	public void LockServer(bool fLock){
	}
}

/// <summary>
/// 代役コントロール本体。
/// </summary>
public sealed class WDrawCtrlStub : _DWDrawCtrl, IConnectionPointContainer
{
	// コントロールへの全ての呼び出しを引数と共に記録するリスト.
	public static readonly List<string> Calls = new List<string>();

	private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

	// _DWDrawCtrlEvents の接続ポイント (ole32.c のネイティブ オブジェクト).
	private readonly IntPtr m_ConnectionPoint = WDrawCreateConnectionPoint(typeof(_DWDrawCtrlEvents).GUID);

	private string[] m_aSectionNames = new string[0];
	private float m_fZoomFactor = 1;
	private float m_fPreviousZoomFactor = 1;
	private int m_nLastBitmapHandle;

	[DllImport("ole32.dll")]
	private static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.Interface)] IClassFactory pUnk, int dwClsContext, int flags, out int lpdwRegister);

	[DllImport("ole32.dll")]
	private static extern IntPtr WDrawCreateConnectionPoint([MarshalAs(UnmanagedType.LPStruct)] Guid riid);

	[DllImport("ole32.dll")]
	private static extern IntPtr WDrawGetSink(IntPtr pConnectionPoint, int n);

	/// <summary>
	/// WDrawCtrlClass の CLSID にクラス ファクトリを登録する。
	/// </summary>
	public static void Register(){
		Guid aCLSID = typeof(WDrawCtrlClass).GUID;
		int aRegister;
		// CLSCTX_LOCAL_SERVER, REGCLS_MULTIPLEUSE
		Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref aCLSID, new WDrawCtrlClassFactory(), 4, 1, out aRegister));
	}

	// advise されている全てのシンクにイベントを送る。
	private void Raise(Action<_DWDrawCtrlEvents> aEvent){
		List<_DWDrawCtrlEvents> aSinks = new List<_DWDrawCtrlEvents>();
		IntPtr aSink;
		for(int i = 0; (aSink = WDrawGetSink(m_ConnectionPoint, i)) != IntPtr.Zero; i++){
			aSinks.Add((_DWDrawCtrlEvents)Marshal.GetObjectForIUnknown(aSink));
			Marshal.Release(aSink);
		}
		foreach(_DWDrawCtrlEvents aEvents in aSinks)
			aEvent(aEvents);
	}

	private static void Record(string name, params object[] args){
		Calls.Add(name + "(" + string.Join(",", args) + ")");
	}

	// 倍率を変えて ZoomChanged を、拡大フラグが変われば ZoomInFlagChanged を送る。
	private void SetZoomFactor(float fZoomFactor){
		int aOldFlag = ZoomInFlag;
		m_fPreviousZoomFactor = m_fZoomFactor;
		m_fZoomFactor = fZoomFactor;
		Raise(e => e.ZoomChanged(fZoomFactor));
		int aNewFlag = ZoomInFlag;
		if(aNewFlag != aOldFlag)
			Raise(e => e.ZoomInFlagChanged(aNewFlag));
	}

	public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP){
		if(riid != typeof(_DWDrawCtrlEvents).GUID)
			Marshal.ThrowExceptionForHR(CONNECT_E_NOCONNECTION);
		ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(m_ConnectionPoint);
	}

	public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum){
		// This stub throws NotImplementedException, which reaches COM callers as E_NOTIMPL,
		// whereas IConnectionPointContainer.EnumConnectionPoints in COM returns an enumerator over
		// the container's connection points; here only FindConnectionPoint works.
		throw new NotImplementedException();
	}

	// 描画ファイルは 1 行に 1 つの図面セクション名を書いたテキスト.
	public string LoadFile(string bstrFilePath){
		Record("LoadFile", bstrFilePath);
		try{
			m_aSectionNames = Array.FindAll(File.ReadAllLines(bstrFilePath), s => s.Trim().Length > 0);
		}
		catch(Exception){
			return "";
		}
		string aNames = string.Join(",", m_aSectionNames);
		Raise(e => e.OpenGraphicDrawings(aNames));
		return aNames;
	}

	public void LoadDrawingSection(string bstrFilePathWithSectionName){
		Record("LoadDrawingSection", bstrFilePathWithSectionName);
		Raise(e => e.ActivateDrawingWindow(bstrFilePathWithSectionName));
	}

	public void ZoomToScale(float fScale){
		Record("ZoomToScale", fScale);
		SetZoomFactor(fScale);
	}

	public void ZoomIn(){
		Record("ZoomIn");
		SetZoomFactor(m_fZoomFactor * 2);
	}

	public void ZoomOut(){
		Record("ZoomOut");
		SetZoomFactor(m_fZoomFactor / 2);
	}

	public void ZoomToFit(){
		Record("ZoomToFit");
		SetZoomFactor(1);
	}

	public void RestoreZoom(){
		Record("RestoreZoom");
		SetZoomFactor(m_fPreviousZoomFactor);
	}

	public void GetScaleFactor(ref float pScaleFactor){
		Record("GetScaleFactor");
		pScaleFactor = m_fZoomFactor;
	}

	public float GetCurrentZoomFactor(){
		Record("GetCurrentZoomFactor");
		return m_fZoomFactor;
	}

	// 倍率が 1 より大きい間は 1.
	private int ZoomInFlag{
		get{ return m_fZoomFactor > 1 ? 1 : 0; }
	}

	public int GetZoomInFlag(){
		Record("GetZoomInFlag");
		return ZoomInFlag;
	}

	public void Print(){
		Record("Print");
		Raise(e => e.PrintWDraw());
	}

	public void PrintAll(){
		Record("PrintAll");
		Raise(e => e.PrintWDraw());
	}

	public void PrintPreview(){
		Record("PrintPreview");
		Raise(e => e.PrintWDraw());
	}

	public int GetDrawGraphicBitmapHandle(){
		Record("GetDrawGraphicBitmapHandle");
		return ++m_nLastBitmapHandle;
	}

	public string GetDrawGraphicBitmapHandles(int nPrintAreaWidth, int nPrintAreaHeight){
		Record("GetDrawGraphicBitmapHandles", nPrintAreaWidth, nPrintAreaHeight);
		return string.Join(",", Array.ConvertAll(m_aSectionNames, s => ++m_nLastBitmapHandle));
	}

	public void Export(){ Record("Export"); }

	public void ExportAll(){ Record("ExportAll"); }

	public void CopyGraphic(){ Record("CopyGraphic"); }

	public void PrintSetup(){ Record("PrintSetup"); }

	public void SetEDRFileName(string bstrEDRFileName){ Record("SetEDRFileName", bstrEDRFileName); }

	public void SetEmbeddedInFormFlag(int iEmbeddedInForm){ Record("SetEmbeddedInFormFlag", iEmbeddedInForm); }

	public void SetLogoFilePath(string bstrLogoFilePath){ Record("SetLogoFilePath", bstrLogoFilePath); }
}

}
