/*
 * Declares the managed view of a COM merge object and of its Status event. Calls on SQLMergeClass
 * go through runtime-implemented extern members to the COM object by the dispatch IDs shown.
 * Status events reach .NET handlers through a connection point. The event provider looks the point
 * up on the first subscription, advises one sink helper per handler and keeps its cookie, and
 * releases the point when the last handler is removed. A collection of alternate sync partners is
 * exposed the same way.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SQLMERGXLib {

  /// <summary>
  /// Dual automation interface whose dispatch IDs 35–40 and 52 are repeated on SQLMergeClass, since
  /// both describe the same COM methods.
  /// </summary>
  [ComImport()]
  [Guid("84923188-F94B-11D0-A8E8-00C04FC2DEB3")]
  [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)))]
  public interface ISQLMerge {
    
    [DispId(35)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Initialize();
    
    [DispId(36)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AddSubscription(
                    [In()] DBADDOPTION DBADDOPTION, 
                    [In()] SUBSCRIPTION_HOST SubscriptionHost);
    
    [DispId(37)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void DropSubscription([In()] DBDROPOPTION DBDROPOPTION);
    
    [DispId(38)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Run();
    
    [DispId(39)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Terminate();
    
    [DispId(40)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ReinitializeSubscription([In()] bool bUploadBeforeReinit = false);
    
    [DispId(52)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void CopySubscription([In()] [MarshalAs(UnmanagedType.BStr)] string bstrSubscriptionFileName, [In()] FILECREATE_OPTION FileCreateOption = FILECREATE_OPTION.CREATE_NEW_FILE);
  }

  [ComImport()]
  [Guid("08B0B2E8-3FB3-11D3-A4DE-00C04F610189")]
  [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate)))]
  [ClassInterface(((short)(ClassInterfaceType.None)))]
  [ComSourceInterfaces(typeof(_SQLMergeEvents))]
  public partial class SQLMergeClass : ISQLMerge, SQLMerge, _SQLMergeEvents_Event {
    
    /// <summary>
    /// These members are extern with InternalCall, so they have no managed body; the runtime
    /// forwards each call to the underlying COM object under its dispatch ID.
    /// </summary>
    [DispId(35)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Initialize();
    
    [DispId(36)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void AddSubscription(
                    [In()] DBADDOPTION DBADDOPTION, 
                    [In()] SUBSCRIPTION_HOST SubscriptionHost);
    
    [DispId(37)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void DropSubscription([In()] DBDROPOPTION DBDROPOPTION);
    
    [DispId(38)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Run();
    
    [DispId(39)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Terminate();
    
    [DispId(40)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void ReinitializeSubscription([In()] bool bUploadBeforeReinit = false);
    
    [DispId(52)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void CopySubscription([In()] [MarshalAs(UnmanagedType.BStr)] string bstrSubscriptionFileName, [In()] FILECREATE_OPTION FileCreateOption = FILECREATE_OPTION.CREATE_NEW_FILE);
  }

  [ComImport()]
  [Guid("84923186-F94B-11D0-A8E8-00C04FC2DEB3")]
  [InterfaceType(((short)(ComInterfaceType.InterfaceIsIDispatch)))]
  [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
  public interface _SQLMergeEvents {
    
    /// <summary>
    /// PreserveSig makes the STATUS_RETURN_CODE the raw return value of the call instead of an
    /// HRESULT turned into an exception, so a handler's SUCCESS (0) or CANCEL (1) goes back to the
    /// event source unchanged.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    STATUS_RETURN_CODE Status(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Message, 
                    [In()] int Percent);
  }

  [ComVisible(false)]
  public delegate STATUS_RETURN_CODE _SQLMergeEvents_StatusEventHandler(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Message, 
                    [In()] int Percent);

  /// <summary>
  /// One instance is created per subscribed handler and advised on the connection point as the
  /// COM-side receiver of Status calls.
  /// </summary>
  [ClassInterface(((short)(ClassInterfaceType.None)))]
  [TypeLibType(((short)(TypeLibTypeFlags.FHidden)))]
  public sealed class _SQLMergeEvents_SinkHelper : _SQLMergeEvents {
    
    public _SQLMergeEvents_StatusEventHandler m_StatusDelegate;
    
    /// <summary>
    /// Cookie returned by Advise for this sink; remove_Status passes it to Unadvise to detach
    /// exactly this sink.
    /// </summary>
    public int m_dwCookie;
    
    public STATUS_RETURN_CODE Status(string message, int percent) {
      if ((this.m_StatusDelegate != null)) {
        return this.m_StatusDelegate(message, percent);
      }
      // With no handler attached, this returns default(STATUS_RETURN_CODE), which is 0, i.e.
      // SUCCESS.
      return new STATUS_RETURN_CODE();
    }
    
    internal _SQLMergeEvents_SinkHelper() {
      this.m_dwCookie = 0;
      this.m_StatusDelegate = null;
    }
  }

  internal sealed partial class _SQLMergeEvents_EventProvider : _SQLMergeEvents_Event, IDisposable {
    
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    
    /// <summary>
    /// Holds the advised sink helpers in subscription order. It is null until the first add, and
    /// null again after the last remove.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    /// <summary>
    /// A null value means there is no active subscription; add_Status uses that to decide whether
    /// Init must run again.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Finds the connection point for the event interface ID built below and starts an empty sink
    /// list. It is called only from add_Status, while the lock is held.
    /// </summary>
    private void Init() {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp0;
      tmp0 = this.m_ConnectionPoint;
      System.Guid tmp1;
      // The event interface ID, built from its 16 raw bytes in Guid byte-array order.
      tmp1 = new System.Guid(new byte[] {
                              134, 49, 146, 132, 75, 249, 208, 17, 
                              168, 232, 0, 192, 79, 194, 222, 179 });
      this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp1, out tmp0);
      this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp0));
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    /// <summary>
    /// Each call advises a new sink, even for a handler already added, so a handler added twice has
    /// two sinks and runs once per sink.
    /// </summary>
    public void add_Status(_SQLMergeEvents_StatusEventHandler handler) {
      // Locks on the provider itself so adds and removes cannot interleave while the connection
      // point and the list change.
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        _SQLMergeEvents_SinkHelper helper;
        helper = new _SQLMergeEvents_SinkHelper();
        int cookie;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_StatusDelegate = handler;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    /// <summary>
    /// Removes only the first sink whose delegate equals handler. A handler that is not found, or a
    /// call made while no sink list exists, changes nothing.
    /// </summary>
    public void remove_Status(_SQLMergeEvents_StatusEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt;
          // cnt is the count before removal. Breaking right after RemoveAt means the shifted list
          // is never walked further.
          cnt = this.m_aEventSinkHelpers.Count;
          int index;
          index = 0;
          for (
          ; (index < cnt); 
              index = (index + 1)) {
            _SQLMergeEvents_SinkHelper s;
            s = ((_SQLMergeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
            if (((s.m_StatusDelegate != null) 
                        && s.m_StatusDelegate.Equals(handler))) {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(s.m_dwCookie);
              // cnt == 1 means the removed sink was the last, so the point is released and both
              // fields are nulled, and the next add_Status runs Init again. Example: after adding
              // A and B, removing A sees cnt 2 and keeps the point; removing B then sees cnt 1 and
              // releases it.
              if ((cnt == 1)) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    /// <summary>
    /// container is cast to IConnectionPointContainer here, so a COM object that does not support
    /// that interface fails at construction with InvalidCastException.
    /// </summary>
    public _SQLMergeEvents_EventProvider(object container) {
      this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
    }
    
    public void Dispose() {
      this.Unadvise();
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the COM IEnumVARIANT into
  /// a .NET IEnumerator, so the collection works with foreach.
  /// </summary>
  [ComImport()]
  [Guid("0A98450F-04A9-11D3-A8FB-00C04F9FC436")]
  [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)))]
  public interface IAlternateSyncPartners : System.Collections.IEnumerable {
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
    void Add([In()] [MarshalAs(UnmanagedType.Interface)] AlternateSyncPartner pPartner);
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
    void Clear();
    
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
    new System.Collections.IEnumerator GetEnumerator();
  }

  [ComImport()]
  [Guid("0A984510-04A9-11D3-A8FB-00C04F9FC436")]
  [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate)))]
  [ClassInterface(((short)(ClassInterfaceType.None)))]
  public class AlternateSyncPartnersClass : IAlternateSyncPartners, 
      AlternateSyncPartners, System.Collections.IEnumerable {
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
    public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)] AlternateSyncPartner pPartner);
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
    public virtual extern void Clear();
    
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
  }
}
