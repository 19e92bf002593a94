using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SQLMERGXLib {

  /// <summary>
  /// The coclass interface: the default interface ISQLMerge plus the Status event, under the same
  /// IID, so that "new SQLMerge()" creates a SQLMergeClass.
  /// </summary>
  [ComImport()]
  [Guid("84923188-F94B-11D0-A8E8-00C04FC2DEB3")]
  [CoClass(typeof(SQLMergeClass))]
  public interface SQLMerge : ISQLMerge, _SQLMergeEvents_Event {
  }

  /// <summary>
  /// The Status event of _SQLMergeEvents as add and remove methods; _SQLMergeEvents_EventProvider
  /// connects each handler to the component's connection point.
  /// </summary>
  [ComEventInterface(typeof(_SQLMergeEvents), typeof(_SQLMergeEvents_EventProvider))]
  [TypeLibType(((short)(TypeLibTypeFlags.FHidden)))]
  [ComVisible(false)]
  public interface _SQLMergeEvents_Event {
    void add_Status(_SQLMergeEvents_StatusEventHandler handler);
    void remove_Status(_SQLMergeEvents_StatusEventHandler handler);
  }

  /// <summary>
  /// The Status event's add and remove, bound by the runtime through the event provider.
  /// </summary>
  public partial class SQLMergeClass {

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void add_Status(_SQLMergeEvents_StatusEventHandler handler);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void remove_Status(_SQLMergeEvents_StatusEventHandler handler);
  }

  /// <summary>
  /// The finalizer, which Dispose runs early: it disconnects every handler still advised and releases
  /// the connection point.
  /// </summary>
  internal sealed partial class _SQLMergeEvents_EventProvider {

    ~_SQLMergeEvents_EventProvider() {
      this.Unadvise();
    }

    private void Unadvise() {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint != null)) {
          foreach (_SQLMergeEvents_SinkHelper s in this.m_aEventSinkHelpers) {
            this.m_ConnectionPoint.Unadvise(s.m_dwCookie);
          }
          System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
          this.m_ConnectionPoint = null;
          this.m_aEventSinkHelpers = null;
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
  }

  /// <summary>
  /// One alternate synchronisation partner, handed to the component as an interface pointer. No caller
  /// reads its members.
  /// </summary>
  public interface AlternateSyncPartner {
  }

  /// <summary>
  /// The coclass interface of the partner list, under the IID of IAlternateSyncPartners.
  /// </summary>
  [ComImport()]
  [Guid("0A98450F-04A9-11D3-A8FB-00C04F9FC436")]
  [CoClass(typeof(AlternateSyncPartnersClass))]
  public interface AlternateSyncPartners : IAlternateSyncPartners {
  }
}
