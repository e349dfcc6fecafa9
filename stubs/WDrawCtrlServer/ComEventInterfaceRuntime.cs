// .NET Framework のランタイムが [ComEventInterface] について行う部分の代役です。
// Mono はこの属性を実装していない (RCW で ctrl.ZoomChanged += h とすると落ちる) ので、
// 属性が名指すイベント プロバイダをコントロールと共に作って返します。
// Windows では呼び出し側はコントロールそのものにハンドラを追加します。
using System;
using System.Runtime.InteropServices;
using WDrawCtrl100Lib;

namespace WDrawCtrlServer {

public static class ComEventInterfaceRuntime
{
	/// <summary>
	/// コントロールのイベントにハンドラを追加・削除するためのプロバイダを作る。
	/// </summary>
	public static _DWDrawCtrlEvents_Event GetEvents(object aWdrawCtrl){
		ComEventInterfaceAttribute aAttribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DWDrawCtrlEvents_Event), typeof(ComEventInterfaceAttribute));
		return (_DWDrawCtrlEvents_Event)Activator.CreateInstance(aAttribute.EventProvider, aWdrawCtrl);
	}
}

}
