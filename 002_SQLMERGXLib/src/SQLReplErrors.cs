/*
 * Declares COM interfaces for replication error records and for a collection of them. Each record
 * exposes five read/write properties. The collection lets callers count, enumerate and index
 * records, and append them either from five separate values with AddReplError or from an existing
 * record with Add. Every member is runtime-implemented and dispatched to the COM object by the IDs
 * shown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SQLMERGXLib {

  /// <summary>
  /// Each property uses one dispatch ID, 1 through 5, for both its getter and its setter;
  /// late-bound callers reach the property by that ID.
  /// </summary>
  [ComImport()]
  [Guid("35CE087C-2E4E-11D2-B6D4-00C04FB93D6B")]
  [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)))]
  public interface ISQLReplError {
    
    [DispId(1)]
    string Description {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(1)]
      set;
    }
    
    [DispId(2)]
    string Source {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(2)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(2)]
      set;
    }
    
    [DispId(3)]
    int ErrorNumber {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispId(3)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispId(3)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// SourceType crosses COM as an int, and a C# enum holds any int, so a value outside
    /// ERRORSOURCE_TYPE can still come back from the getter.
    /// </summary>
    [DispId(4)]
    ERRORSOURCE_TYPE SourceType {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispId(4)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispId(4)]
      [param: In()]
      set;
    }
    
    [DispId(5)]
    string ErrorNumberString {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(5)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(5)]
      set;
    }
  }

  [ComImport()]
  [Guid("35CE087B-2E4E-11D2-B6D4-00C04FB93D6B")]
  [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)))]
  public interface ISQLReplErrors : System.Collections.IEnumerable {
    
    /// <summary>
    /// DispId -4 is DISPID_NEWENUM; the marshaler wraps the COM enumerator so that foreach over the
    /// errors works.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
    new System.Collections.IEnumerator GetEnumerator();
    
    [DispId(1)]
    int Count {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispId(1)]
      get;
    }
    
    /// <summary>
    /// The five parameters line up with the five ISQLReplError properties in dispatch-ID order:
    /// Description, Source, ErrorNumber, SourceType and ErrorNumberString.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AddReplError(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDescription, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string bstrSource, 
                    [In()] int lErrorNumber, 
                    [In()] ERRORSOURCE_TYPE ErrorSourceType, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string bstrErrorNumberString);
    
    /// <summary>
    /// Marked restricted in the type library, which keeps it from macro languages, but this
    /// early-bound declaration can still call it.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
    void ClearErrors();
    
    /// <summary>
    /// DispId 0 makes this the collection's default member. The index is marshaled as a VARIANT, so
    /// the COM side receives whatever type the caller passes.
    /// </summary>
    [DispId(0)]
    ISQLReplError this[[In()] [MarshalAs(UnmanagedType.Struct)] object varIndex] {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
      [DispId(0)]
      get;
    }
    
    /// <summary>
    /// Appends an already-built record instead of separate field values.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Add([In()] [MarshalAs(UnmanagedType.Interface)] ISQLReplError pISQLReplError);
  }
}
