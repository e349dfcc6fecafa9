/*
 * Turns .NET event subscriptions into COM connection-point subscriptions for the control's five
 * events. The constructor keeps only a weak reference to the control. The first add on any event
 * calls `Init`, which looks up the connection point for `_DWDrawCtrlEvents` and creates the helper
 * list. Each add creates one `_DWDrawCtrlEvents_SinkHelper` holding one delegate, advises it and
 * stores its cookie. Each remove finds the first helper with an equal delegate, unadvises it by
 * cookie, and releases the connection point when that helper was the last. All ten accessors lock
 * on `this`, because they share `m_ConnectionPoint` and `m_aEventSinkHelpers`.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System;

namespace WDrawCtrl100Lib {

/// <summary>
/// WDrawCtrlClass の eventprovider クラスです。
/// </summary>
internal sealed class _DWDrawCtrlEvents_EventProvider : _DWDrawCtrlEvents_Event, IDisposable
{
	// このプロバイダを作ったオブジェクトを保持する変数.
	private System.WeakReference m_wkConnectionPointContainer;
	
	// 接続ポイント上の全てのイベント ハンドラを保持するリスト.
	private System.Collections.ArrayList m_aEventSinkHelpers;
	
	// 接続ポイントを保持する変数.
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	
	/// <summary>
	/// 接続ポイントを作る。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	private void Init(){
		// The GUID of the events interface is the key `FindConnectionPoint` looks up. The control
		// must still be alive at this point, because `Target` becomes null once the weakly held
		// object has been collected.
		System.Guid aGUID = typeof(_DWDrawCtrlEvents).GUID;
		((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref aGUID,out m_ConnectionPoint);
		// The list is created only together with the connection point. A null list therefore also
		// means there is no connection point, which the remove accessors rely on.
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}
	
	/// <summary>
	/// OpenGraphicDrawingsイベントのイベント ハンドラを追加・削除する。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public event _DWDrawCtrlEvents_OpenGraphicDrawingsEventHandler OpenGraphicDrawings{
		// Each add makes a new helper even for a delegate that is already present. Adding one
		// handler twice gives two advises and needs two removes.
		add{
			bool aLockTaken = false;
			try{
				// The ref flag becomes true only once the lock is held, so the finally block exits
				// only a lock that was actually taken.
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				
				// 接続ポイントを作る。
				if(m_ConnectionPoint == null)
					Init();
				
				// 接続ポイントに新しい helper クラスを advise する。
				_DWDrawCtrlEvents_SinkHelper aSinkHelper = new _DWDrawCtrlEvents_SinkHelper();
				int aCookie = 0;
				// `Advise` registers the helper as a sink and returns a cookie. If it throws, the
				// helper never reaches the list and the finally block still releases the lock.
				m_ConnectionPoint.Advise(aSinkHelper,out aCookie);
				
				// デリゲートとクッキーを sink helper に保存する。
				aSinkHelper.m_dwCookie = aCookie;
				// Only this delegate field is set. The helper receives every event from the
				// connection point, but its other methods find a null delegate and do nothing.
				aSinkHelper.m_OpenGraphicDrawingsDelegate = value;
				
				// sink helper のリストに新しい helper を追加する。
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
		remove{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				// The list is null before any add and after the last helper has been removed, so a
				// remove then does nothing. Removing a delegate that no helper holds also changes
				// nothing.
				if(m_aEventSinkHelpers != null){
					// 取り除くデリゲートを持っている sink helper を探す。
					int aNumSinks = m_aEventSinkHelpers.Count;
					// `aNumSinks` is the count before removal. The break after `RemoveAt` is what
					// keeps the loop from indexing past the shortened list.
					for(int aSinkIndex = 0; aSinkIndex < aNumSinks; aSinkIndex++){
						// sink helper を取得して、このイベントが対象としているデリゲートをチェックする。
						_DWDrawCtrlEvents_SinkHelper aSinkHelper = (_DWDrawCtrlEvents_SinkHelper)m_aEventSinkHelpers[aSinkIndex];
						// `Delegate.Equals` compares target and method, so a new delegate built
						// from the same method of the same object still matches. Helpers of other
						// events hold null in this field and are skipped.
						if((aSinkHelper.m_OpenGraphicDrawingsDelegate != null) && aSinkHelper.m_OpenGraphicDrawingsDelegate.Equals(value)){
							// helper をリストから削除して、接続ポイントからアンアドバイスする。
							m_aEventSinkHelpers.RemoveAt(aSinkIndex);
							// The helper is taken off the list before `Unadvise`, so it is already
							// gone from the list even if `Unadvise` throws.
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							
							// 最後の handler を削除したら接続ポイントを解放する。
							if(aNumSinks == 1){
								// Example: with two helpers, the first remove sees `aNumSinks` = 2
								// and keeps the connection point. The second remove sees 1, so the
								// reference is released and the next add runs `Init` again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// ActivateDrawingWindowイベントのイベント ハンドラを追加・削除する。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public event _DWDrawCtrlEvents_ActivateDrawingWindowEventHandler ActivateDrawingWindow{
		// The steps match the `OpenGraphicDrawings` add except for the delegate field. All five
		// events share one list and one connection point, so whichever event is added first runs
		// `Init`.
		add{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				
				// 接続ポイントを作る。
				if(m_ConnectionPoint == null)
					Init();
				
				// 接続ポイントに新しい helper クラスを advise する。
				_DWDrawCtrlEvents_SinkHelper aSinkHelper = new _DWDrawCtrlEvents_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(aSinkHelper,out aCookie);
				
				// デリゲートとクッキーを sink helper に保存する。
				aSinkHelper.m_dwCookie = aCookie;
				// A call the helper receives before this assignment finds a null delegate and does
				// nothing.
				aSinkHelper.m_ActivateDrawingWindowDelegate = value;
				
				// sink helper のリストに新しい helper を追加する。
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
		remove{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				if(m_aEventSinkHelpers != null){
					// 取り除くデリゲートを持っている sink helper を探す。
					int aNumSinks = m_aEventSinkHelpers.Count;
					// Example: with the list [`OpenGraphicDrawings`, `ActivateDrawingWindow`,
					// `ZoomChanged`], the match is at index 1. `RemoveAt(1)` leaves two helpers,
					// and because `aNumSinks` is 3 the connection point is kept.
					for(int aSinkIndex = 0; aSinkIndex < aNumSinks; aSinkIndex++){
						// sink helper を取得して、このイベントが対象としているデリゲートをチェックする。
						_DWDrawCtrlEvents_SinkHelper aSinkHelper = (_DWDrawCtrlEvents_SinkHelper)m_aEventSinkHelpers[aSinkIndex];
						if((aSinkHelper.m_ActivateDrawingWindowDelegate != null) && aSinkHelper.m_ActivateDrawingWindowDelegate.Equals(value)){
							// helper をリストから削除して、接続ポイントからアンアドバイスする。
							m_aEventSinkHelpers.RemoveAt(aSinkIndex);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							
							// 最後の handler を削除したら接続ポイントを解放する。
							if(aNumSinks == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// ZoomInFlagChangedイベントのイベント ハンドラを追加・削除する。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public event _DWDrawCtrlEvents_ZoomInFlagChangedEventHandler ZoomInFlagChanged{
		// Same add steps. The handler receives the int that the sink helper's `ZoomInFlagChanged`
		// method is given.
		add{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				
				// 接続ポイントを作る。
				if(m_ConnectionPoint == null)
					Init();
				
				// 接続ポイントに新しい helper クラスを advise する。
				_DWDrawCtrlEvents_SinkHelper aSinkHelper = new _DWDrawCtrlEvents_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(aSinkHelper,out aCookie);
				
				// デリゲートとクッキーを sink helper に保存する。
				aSinkHelper.m_dwCookie = aCookie;
				aSinkHelper.m_ZoomInFlagChangedDelegate = value;
				
				// sink helper のリストに新しい helper を追加する。
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
		remove{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				if(m_aEventSinkHelpers != null){
					// 取り除くデリゲートを持っている sink helper を探す。
					int aNumSinks = m_aEventSinkHelpers.Count;
					for(int aSinkIndex = 0; aSinkIndex < aNumSinks; aSinkIndex++){
						// sink helper を取得して、このイベントが対象としているデリゲートをチェックする。
						_DWDrawCtrlEvents_SinkHelper aSinkHelper = (_DWDrawCtrlEvents_SinkHelper)m_aEventSinkHelpers[aSinkIndex];
						if((aSinkHelper.m_ZoomInFlagChangedDelegate != null) && aSinkHelper.m_ZoomInFlagChangedDelegate.Equals(value)){
							// helper をリストから削除して、接続ポイントからアンアドバイスする。
							m_aEventSinkHelpers.RemoveAt(aSinkIndex);
							// Only this helper's advise ends here; helpers of other events stay
							// advised under their own cookies.
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							
							// 最後の handler を削除したら接続ポイントを解放する。
							if(aNumSinks == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// PrintWDrawイベントのイベント ハンドラを追加・削除する。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public event _DWDrawCtrlEvents_PrintWDrawEventHandler PrintWDraw{
		// The `PrintWDraw` delegate takes no arguments, matching the parameterless sink helper
		// method. The add steps are otherwise unchanged.
		add{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				
				// 接続ポイントを作る。
				if(m_ConnectionPoint == null)
					Init();
				
				// 接続ポイントに新しい helper クラスを advise する。
				_DWDrawCtrlEvents_SinkHelper aSinkHelper = new _DWDrawCtrlEvents_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(aSinkHelper,out aCookie);
				
				// デリゲートとクッキーを sink helper に保存する。
				aSinkHelper.m_dwCookie = aCookie;
				aSinkHelper.m_PrintWDrawDelegate = value;
				
				// sink helper のリストに新しい helper を追加する。
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
		remove{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				// A handler added twice needs two removes, and each remove takes off the earliest
				// matching helper.
				if(m_aEventSinkHelpers != null){
					// 取り除くデリゲートを持っている sink helper を探す。
					int aNumSinks = m_aEventSinkHelpers.Count;
					for(int aSinkIndex = 0; aSinkIndex < aNumSinks; aSinkIndex++){
						// sink helper を取得して、このイベントが対象としているデリゲートをチェックする。
						_DWDrawCtrlEvents_SinkHelper aSinkHelper = (_DWDrawCtrlEvents_SinkHelper)m_aEventSinkHelpers[aSinkIndex];
						if((aSinkHelper.m_PrintWDrawDelegate != null) && aSinkHelper.m_PrintWDrawDelegate.Equals(value)){
							// helper をリストから削除して、接続ポイントからアンアドバイスする。
							m_aEventSinkHelpers.RemoveAt(aSinkIndex);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							
							// 最後の handler を削除したら接続ポイントを解放する。
							if(aNumSinks == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								// With both fields null, the next add for any of the five events
								// calls `Init`, which asks the weakly held control for its
								// connection point again.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// ZoomChangedイベントのイベント ハンドラを追加・削除する。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public event _DWDrawCtrlEvents_ZoomChangedEventHandler ZoomChanged{
		// `ZoomChanged` handlers receive a double from the sink helper, even though
		// `GetCurrentZoomFactor` on the control returns a float.
		add{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				
				// 接続ポイントを作る。
				if(m_ConnectionPoint == null)
					Init();
				
				// 接続ポイントに新しい helper クラスを advise する。
				_DWDrawCtrlEvents_SinkHelper aSinkHelper = new _DWDrawCtrlEvents_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(aSinkHelper,out aCookie);
				
				// デリゲートとクッキーを sink helper に保存する。
				aSinkHelper.m_dwCookie = aCookie;
				aSinkHelper.m_ZoomChangedDelegate = value;

				// sink helper のリストに新しい helper を追加する。
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
		remove{
			bool aLockTaken = false;
			try{
				System.Threading.Monitor.Enter(this,ref aLockTaken);
				if(m_aEventSinkHelpers != null){
					// 取り除くデリゲートを持っている sink helper を探す。
					int aNumSinks = m_aEventSinkHelpers.Count;
					for(int aSinkIndex = 0; aSinkIndex < aNumSinks; aSinkIndex++){
						// sink helper を取得して、このイベントが対象としているデリゲートをチェックする。
						_DWDrawCtrlEvents_SinkHelper aSinkHelper = (_DWDrawCtrlEvents_SinkHelper)m_aEventSinkHelpers[aSinkIndex];
						if((aSinkHelper.m_ZoomChangedDelegate != null) && aSinkHelper.m_ZoomChangedDelegate.Equals(value)){
							// helper をリストから削除して、接続ポイントからアンアドバイスする。
							m_aEventSinkHelpers.RemoveAt(aSinkIndex);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							
							// 最後の handler を削除したら接続ポイントを解放する。
							if(aNumSinks == 1){
								// This branch runs only when the list held exactly one helper
								// before the removal, whichever event that helper served.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally{
				if(aLockTaken)System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// コンストラクタです。
	/// </summary>
	/// <param name='aWdrawCtrl'>aWdrawCtrl システムの aWdrawCtrl に対応します。</param>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public _DWDrawCtrlEvents_EventProvider(object aWdrawCtrl){
		// The cast throws `InvalidCastException` if the object is not an
		// `IConnectionPointContainer`. Passing false for `trackResurrection` means `Target`
		// becomes null as soon as the object is collected, and the weak reference does not keep
		// the control alive.
		m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aWdrawCtrl,false);
	}

	/// <summary>
	/// このコール メソッドは、システムです。
	/// これらの情報の詳細については、WDrawCtrlClass のトピックをご覧下さい。
	/// </summary>
	/// <remarks>このメソッドは、システムです。
	///  アプリケーションのコードでは、このメソッドを直接呼び出さないで下さい。</remarks>
	public void Dispose() {
		// `Dispose` only suppresses finalization. Helpers stay advised and the connection point
		// stays held until each handler is removed through its event.
		System.GC.SuppressFinalize(this);
	}
}


}
