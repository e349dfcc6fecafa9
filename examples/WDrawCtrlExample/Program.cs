/*
 * Runs the drawing control once from the command line: it checks for a single drawing-file
 * argument, registers the control class and gets an event provider for the new control, then hooks
 * console-printing handlers to its five events. It loads the file and its first section, walks
 * through four zoom steps, prints, asks for bitmap handles for an 800x600 area, and finally
 * unhooks the handlers.
 */
using System;
using WDrawCtrl100Lib;
using WDrawCtrlServer;

namespace WDrawCtrlExample {

internal static class Program
{
	private static int Main(string[] args){
		if(args.Length != 1){
			Console.Error.WriteLine("使い方: WDrawCtrlExample.exe 描画ファイル");
			return 1;
		}

		// ホスト側の準備: 代役コントロールのクラス登録 (Windows ではコントロールが登録済み) と、
		// Mono に無い [ComEventInterface] の代わりのイベント プロバイダ (Windows では ctrl.ZoomChanged += ...).
		WDrawCtrlStub.Register();
		WDrawCtrl aCtrl = new WDrawCtrl();
		_DWDrawCtrlEvents_Event aEvents = ComEventInterfaceRuntime.GetEvents(aCtrl);

		_DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler aOpen = s => Console.WriteLine("OpenGraphicDrawings: " + s);
		_DWDrawCtrlEvents_ActivateDrawingWindowEventHandler aActivate = s => Console.WriteLine("ActivateDrawingWindow: " + s);
		_DWDrawCtrlEvents_ZoomInFlagChangedEventHandler aFlag = f => Console.WriteLine("ZoomInFlagChanged: " + f);
		_DWDrawCtrlEvents_PrintWDrawEventHandler aPrint = () => Console.WriteLine("PrintWDraw");
		_DWDrawCtrlEvents_ZoomChangedEventHandler aZoom = z => Console.WriteLine("ZoomChanged: " + z);
		aEvents.OpenGraphicDrawings += aOpen;
		aEvents.ActivateDrawingWindow += aActivate;
		aEvents.ZoomInFlagChanged += aFlag;
		aEvents.PrintWDraw += aPrint;
		aEvents.ZoomChanged += aZoom;

		string aSections = aCtrl.LoadFile(args[0]);
		Console.WriteLine("LoadFile: \"" + aSections + "\"");
		// Splitting an empty result would give one empty name, so the check skips activation when
		// no sections came back; only the first comma-separated section is loaded.
		if(aSections.Length > 0)
			aCtrl.LoadDrawingSection(aSections.Split(',')[0]);

		// After each zoom step the factor and flag are read back, so every output line shows the
		// state left by that step.
		Action[] aZooms = { aCtrl.ZoomIn, () => aCtrl.ZoomToScale(0.5f), aCtrl.RestoreZoom, aCtrl.ZoomToFit };
		foreach(Action aZoomStep in aZooms){
			aZoomStep();
			Console.WriteLine("GetCurrentZoomFactor: " + aCtrl.GetCurrentZoomFactor() + ", GetZoomInFlag: " + aCtrl.GetZoomInFlag());
		}

		aCtrl.Print();
		Console.WriteLine("GetDrawGraphicBitmapHandles: \"" + aCtrl.GetDrawGraphicBitmapHandles(800, 600) + "\"");

		// Each handler is removed through the same provider and the same delegate instance that
		// added it.
		aEvents.OpenGraphicDrawings -= aOpen;
		aEvents.ActivateDrawingWindow -= aActivate;
		aEvents.ZoomInFlagChanged -= aFlag;
		aEvents.PrintWDraw -= aPrint;
		aEvents.ZoomChanged -= aZoom;
		return 0;
	}
}

}
