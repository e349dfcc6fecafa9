/*
 * Exercises the WDrawCtrl COM control against a registered stub. It checks both the values the
 * control returns and the call log that the stub keeps in WDrawCtrlStub.Calls. Each test builds a
 * control and may write and load a drawing file with WriteDrawing. The shared log is then cleared
 * so that only the calls under test are compared. The event tests get a provider from
 * ComEventInterfaceRuntime.GetEvents and attach their handlers to it rather than to the control.
 */
using System.Collections.Generic;
using System.IO;
using WDrawCtrlServer;
using Xunit;

namespace WDrawCtrl100Lib.Tests {

public class WDrawCtrlTests
{
	static WDrawCtrlTests(){
		// Windows でコントロールが登録されているのと同じく、代役のクラスを登録する。
		WDrawCtrlStub.Register();
	}

	/// <summary>
	/// Writes each argument as one line of a new temporary file and returns that file's path.
	/// </summary>
	private static string WriteDrawing(params string[] sections){
		string aPath = Path.GetTempFileName();
		File.WriteAllLines(aPath, sections);
		return aPath;
	}

	[Fact]
	public void CreateAndLoad(){
		WDrawCtrl aCtrl = new WDrawCtrl();
		Assert.IsType<WDrawCtrlClass>(aCtrl);
		// The blank middle line shows that empty lines are not reported as sections, since
		// LoadFile returns only "Plan,Section A".
		string aPath = WriteDrawing("Plan", "", "Section A");
		WDrawCtrlStub.Calls.Clear();

		Assert.Equal("Plan,Section A", aCtrl.LoadFile(aPath));
		aCtrl.LoadDrawingSection("Plan");
		aCtrl.SetEDRFileName("a.edr");
		aCtrl.SetLogoFilePath("logo.bmp");
		aCtrl.SetEmbeddedInFormFlag(1);
		Assert.Equal(new[] { "LoadFile(" + aPath + ")", "LoadDrawingSection(Plan)", "SetEDRFileName(a.edr)", "SetLogoFilePath(logo.bmp)", "SetEmbeddedInFormFlag(1)" },
			WDrawCtrlStub.Calls);
	}

	[Fact]
	public void Zoom(){
		WDrawCtrl aCtrl = new WDrawCtrlClass();
		aCtrl.ZoomToScale(0.5f);
		float aScale = 0;
		aCtrl.GetScaleFactor(ref aScale);
		Assert.Equal(0.5f, aScale);
		Assert.Equal(0, aCtrl.GetZoomInFlag());

		// Two ZoomIn calls are expected to give a zoom factor of 2 and set the zoom-in flag.
		// ZoomOut then gives 1, RestoreZoom brings back 2, and ZoomToFit resets the factor to 1
		// and the flag to 0.
		aCtrl.ZoomIn();
		aCtrl.ZoomIn();
		Assert.Equal(2f, aCtrl.GetCurrentZoomFactor());
		Assert.Equal(1, aCtrl.GetZoomInFlag());
		aCtrl.ZoomOut();
		Assert.Equal(1f, aCtrl.GetCurrentZoomFactor());
		aCtrl.RestoreZoom();
		Assert.Equal(2f, aCtrl.GetCurrentZoomFactor());
		aCtrl.ZoomToFit();
		Assert.Equal(1f, aCtrl.GetCurrentZoomFactor());
		Assert.Equal(0, aCtrl.GetZoomInFlag());
	}

	[Fact]
	public void Output(){
		WDrawCtrl aCtrl = new WDrawCtrl();
		aCtrl.LoadFile(WriteDrawing("Plan", "Elevation"));
		WDrawCtrlStub.Calls.Clear();
		int aHandle = aCtrl.GetDrawGraphicBitmapHandle();
		// With two sections loaded, the expected handles are the two numbers that follow the
		// single handle, so a handle of 7 should give "8,9".
		Assert.Equal((aHandle + 1) + "," + (aHandle + 2), aCtrl.GetDrawGraphicBitmapHandles(640, 480));

		aCtrl.Print();
		aCtrl.PrintAll();
		aCtrl.PrintPreview();
		aCtrl.PrintSetup();
		aCtrl.Export();
		aCtrl.ExportAll();
		aCtrl.CopyGraphic();
		Assert.Equal(new[] { "GetDrawGraphicBitmapHandle()", "GetDrawGraphicBitmapHandles(640,480)", "Print()", "PrintAll()", "PrintPreview()", "PrintSetup()", "Export()", "ExportAll()", "CopyGraphic()" },
			WDrawCtrlStub.Calls);
	}

	[Fact]
	public void Events(){
		WDrawCtrl aCtrl = new WDrawCtrl();
		_DWDrawCtrlEvents_Event aEvents = ComEventInterfaceRuntime.GetEvents(aCtrl);
		List<string> aRaised = new List<string>();
		_DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler aOpen = s => aRaised.Add("Open " + s);
		_DWDrawCtrlEvents_ActivateDrawingWindowEventHandler aActivate = s => aRaised.Add("Activate " + s);
		_DWDrawCtrlEvents_ZoomInFlagChangedEventHandler aFlag = f => aRaised.Add("Flag " + f);
		_DWDrawCtrlEvents_PrintWDrawEventHandler aPrint = () => aRaised.Add("Print");
		_DWDrawCtrlEvents_ZoomChangedEventHandler aZoom = z => aRaised.Add("Zoom " + z);
		aEvents.OpenGraphicDrawings += aOpen;
		aEvents.ActivateDrawingWindow += aActivate;
		aEvents.ZoomInFlagChanged += aFlag;
		aEvents.PrintWDraw += aPrint;
		aEvents.ZoomChanged += aZoom;

		aCtrl.LoadFile(WriteDrawing("Plan", "Elevation"));
		aCtrl.LoadDrawingSection("Elevation");
		aCtrl.ZoomIn();
		aCtrl.Print();
		// ZoomIn is expected to raise ZoomChanged before ZoomInFlagChanged, so the order of these
		// entries is part of the check.
		Assert.Equal(new[] { "Open Plan,Elevation", "Activate Elevation", "Zoom 2", "Flag 1", "Print" }, aRaised);

		// 1 つ外すとそのハンドラだけが止まる。
		aEvents.ZoomChanged -= aZoom;
		aRaised.Clear();
		aCtrl.ZoomToFit();
		Assert.Equal(new[] { "Flag 0" }, aRaised);

		// 最後のハンドラを外すと接続ポイントを解放し、また追加すれば再び届く。
		aEvents.OpenGraphicDrawings -= aOpen;
		aEvents.ActivateDrawingWindow -= aActivate;
		aEvents.ZoomInFlagChanged -= aFlag;
		aEvents.PrintWDraw -= aPrint;
		aRaised.Clear();
		aCtrl.Print();
		Assert.Empty(aRaised);
		aEvents.ZoomChanged += aZoom;
		aCtrl.ZoomToScale(3);
		Assert.Equal(new[] { "Zoom 3" }, aRaised);
	}

	[Fact]
	public void RemovingAnUnknownHandlerChangesNothing(){
		WDrawCtrl aCtrl = new WDrawCtrl();
		_DWDrawCtrlEvents_Event aEvents = ComEventInterfaceRuntime.GetEvents(aCtrl);
		List<double> aZooms = new List<double>();
		// 何も接続していない間に外しても何も起きない。
		aEvents.ZoomChanged -= z => aZooms.Add(z);

		// Each lambda is a new delegate instance, so the removals around this line never match
		// this handler even though their bodies look alike.
		aEvents.ZoomChanged += z => aZooms.Add(z);
		// 追加していないハンドラを外しても、追加したものは届き続ける。
		aEvents.ZoomChanged -= z => aZooms.Add(-z);
		aCtrl.ZoomToScale(4);
		Assert.Equal(new[] { 4.0 }, aZooms);
	}
}

}
