/// <summary>
/// Declares native imports and a set of host-side routines that each take a CTextHost pointer and
/// answer queries named after text-host callbacks, plus helpers for COM results, _bstr_t data and
/// variants. Most host routines ignore their arguments and return fixed values. The word at byte
/// offset 236 in the host is shared state: GetWordWrap, GetMultiline and TxGetPropertyBits all read
/// it, so changing that word changes all three answers. The formatting queries read offsets 44 and
/// 48 in the same host. CheckError and CopyVariant raise through _com_issue_error whenever a result
/// is negative.
/// </summary>
internal class TextServicesInterop {
    /// <summary>
    /// Raises an error for a failing HRESULT; CheckError and CopyVariant call it only when the
    /// value is below zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void _com_issue_error(int hr);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* memory);
    /// <summary>
    /// Allocates size bytes and pairs with delete.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint size);
    /// <summary>
    /// Takes an optional outer IUnknown for aggregation and a host pointer, and writes the created
    /// services object through the third argument; the returned int is an HRESULT that can be
    /// passed to CheckError.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CreateTextServices(IUnknown* outer, ITextHost* host, IUnknown** services);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern uint GetSysColor(int index);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteObject(void* handle);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcscpy_s(char* destination, uint size, char* source);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetObjectW(void* handle, int size, void* buffer);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrlenA(sbyte* text);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);
    /// <summary>
    /// Allocates size bytes and pairs with free.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint size);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* memory);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetRectEmpty(tagRECT* rect);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void VariantInit(tagVARIANT* variant);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetProcessHeap();
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int VariantCopy(tagVARIANT* destination, tagVARIANT* source);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int HeapFree(void* heap, uint flags, void* memory);
    /// <summary>
    /// Atomically adds one to a 32-bit counter; the _bstr_t helpers below use it on the count
    /// stored eight bytes into the shared string data.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InterlockedIncrement(int* addend);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetWordWrap(Infralution.RichText.CTextHost* host) {
        return (byte)(*(int*)((nint)host + 236) >>> 10 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetMultiline(Infralution.RichText.CTextHost* host) {
        return (byte)(*(int*)((nint)host + 236) >>> 1 & 1) != 0;
    }
    /// <summary>
    /// Ignores the host and builds a new 10-point Arial Font on every call; the Font is
    /// IDisposable, so each caller owns and disposes its own instance.
    /// </summary>
    internal static unsafe System.Drawing.Font GetDefaultFont(Infralution.RichText.CTextHost* host) {
        return new System.Drawing.Font("Arial", 10f);
    }
    /// <summary>
    /// Writes zero over the first 32 bits of the out pointer and returns 1. That value is not
    /// negative, so CheckError would not raise on it, yet no interface is handed out.
    /// </summary>
    internal static unsafe int QueryInterface(Infralution.RichText.CTextHost* host, _GUID* riid, void** ppvObject) {
        *(int*)ppvObject = 0;
        return 1;
    }
    /// <summary>
    /// Returns zero without keeping a count, so the host's lifetime is not tied to COM reference
    /// counting; AddRef and Release calls leave it unchanged.
    /// </summary>
    internal static unsafe uint AddRef(Infralution.RichText.CTextHost* host) {
        return 0u;
    }
    internal static unsafe uint Release(Infralution.RichText.CTextHost* host) {
        return 0u;
    }
    /// <summary>
    /// Supplies no device context, so drawing has to use a context provided in some other way;
    /// TxReleaseDC returns 1 for any handle.
    /// </summary>
    internal static unsafe HDC__* TxGetDC(Infralution.RichText.CTextHost* host) {
        return null;
    }
    internal static unsafe int TxReleaseDC(Infralution.RichText.CTextHost* host, HDC__* hdc) {
        return 1;
    }
    /// <summary>
    /// The scroll-bar routines below do nothing and return 0 whatever the bar, flags or positions.
    /// </summary>
    internal static unsafe int TxShowScrollBar(Infralution.RichText.CTextHost* host, int fnBar, int fShow) {
        return 0;
    }
    internal static unsafe int TxEnableScrollBar(Infralution.RichText.CTextHost* host, int fuSBFlags, int fuArrowflags) {
        return 0;
    }
    internal static unsafe int TxSetScrollRange(Infralution.RichText.CTextHost* host, int fnBar, int nMinPos, int nMaxPos, int fRedraw) {
        return 0;
    }
    internal static unsafe int TxSetScrollPos(Infralution.RichText.CTextHost* host, int fnBar, int nPos, int fRedraw) {
        return 0;
    }
    /// <summary>
    /// The invalidation, view, caret, timer, scrolling, capture and cursor routines below have no
    /// effect on the host.
    /// </summary>
    internal static unsafe void TxInvalidateRect(Infralution.RichText.CTextHost* host, tagRECT* prc, int fMode) {
    }
    internal static unsafe void TxViewChange(Infralution.RichText.CTextHost* host, int fUpdate) {
    }
    internal static unsafe int TxCreateCaret(Infralution.RichText.CTextHost* host, HBITMAP__* hbmp, int xWidth, int yHeight) {
        return 0;
    }
    internal static unsafe int TxShowCaret(Infralution.RichText.CTextHost* host, int fShow) {
        return 0;
    }
    internal static unsafe int TxSetCaretPos(Infralution.RichText.CTextHost* host, int x, int y) {
        return 0;
    }
    internal static unsafe int TxSetTimer(Infralution.RichText.CTextHost* host, uint idTimer, uint uTimeout) {
        return 0;
    }
    internal static unsafe void TxKillTimer(Infralution.RichText.CTextHost* host, uint idTimer) {
    }
    internal static unsafe void TxScrollWindowEx(Infralution.RichText.CTextHost* host, int dx, int dy, tagRECT* lprcScroll, tagRECT* lprcClip, HRGN__* hrgnUpdate, tagRECT* lprcUpdate, uint fuScroll) {
    }
    internal static unsafe void TxSetCapture(Infralution.RichText.CTextHost* host, int fCapture) {
    }
    internal static unsafe void TxReleaseCapture(Infralution.RichText.CTextHost* host) {
    }
    internal static unsafe void TxSetCursor(Infralution.RichText.CTextHost* host, HICON__* hcur, int fText) {
    }
    internal static unsafe int TxScreenToClient(Infralution.RichText.CTextHost* host, tagPOINT* lppt) {
        return 0;
    }
    internal static unsafe int TxClientToScreen(Infralution.RichText.CTextHost* host, tagPOINT* lppt) {
        return 0;
    }
    internal static unsafe int TxActivate(Infralution.RichText.CTextHost* host, int* plOldState) {
        return 0;
    }
    internal static unsafe int TxDeactivate(Infralution.RichText.CTextHost* host, int lNewState) {
        return 0;
    }
    /// <summary>
    /// Copies the 32-bit value stored at offset 44 into *ppCF, so the host holds a pointer to its
    /// character format at that offset.
    /// </summary>
    internal static unsafe int TxGetCharFormat(Infralution.RichText.CTextHost* host, _charformatw** ppCF) {
        *(int*)ppCF = *(int*)((nint)host + 44);
        return 0;
    }
    /// <summary>
    /// Unlike TxGetCharFormat, this does not read a stored value: it writes the address host+48
    /// itself, as a 32-bit int, so the paragraph format is laid out inside the host at that offset.
    /// </summary>
    internal static unsafe int TxGetParaFormat(Infralution.RichText.CTextHost* host, _paraformat** ppPF) {
        *(int*)ppPF = (int)((nint)host + 48);
        return 0;
    }
    /// <summary>
    /// Writes 0 as the back style.
    /// </summary>
    internal static unsafe int TxGetBackStyle(Infralution.RichText.CTextHost* host, TXTBACKSTYLE* pstyle) {
        *(int*)pstyle = 0;
        return 0;
    }
    /// <summary>
    /// Writing -1 through an int pointer stores 0xFFFFFFFF in the uint, the largest value it can
    /// hold, so the length is not limited below that.
    /// </summary>
    internal static unsafe int TxGetMaxLength(Infralution.RichText.CTextHost* host, uint* plength) {
        *(int*)plength = -1;
        return 0;
    }
    /// <summary>
    /// Reports 0 for the scroll-bar bits.
    /// </summary>
    internal static unsafe int TxGetScrollBars(Infralution.RichText.CTextHost* host, uint* pdwScrollBar) {
        *(int*)pdwScrollBar = 0;
        return 0;
    }
    /// <summary>
    /// Returns 1 and leaves *pch unchanged.
    /// </summary>
    internal static unsafe int TxGetPasswordChar(Infralution.RichText.CTextHost* host, char* pch) {
        return 1;
    }
    /// <summary>
    /// Reports -1 as the accelerator position.
    /// </summary>
    internal static unsafe int TxGetAcceleratorPos(Infralution.RichText.CTextHost* host, int* pcp) {
        *pcp = -1;
        return 0;
    }
    /// <summary>
    /// Returns a fixed negative HRESULT and leaves *lpExtent unset, so a caller testing for failure
    /// treats the extent as unavailable.
    /// </summary>
    internal static unsafe int TxGetExtent(Infralution.RichText.CTextHost* host, tagSIZE* lpExtent) {
        return -2147467263;
    }
    /// <summary>
    /// Ignores dwMask and returns the whole word at offset 236, the same word read by GetWordWrap
    /// and GetMultiline.
    /// </summary>
    internal static unsafe int TxGetPropertyBits(Infralution.RichText.CTextHost* host, uint dwMask, uint* pdwBits) {
        *(int*)pdwBits = *(int*)((nint)host + 236);
        return 0;
    }
    /// <summary>
    /// Accepts every notification and returns 0.
    /// </summary>
    internal static unsafe int TxNotify(Infralution.RichText.CTextHost* host, uint iNotify, void* pv) {
        return 0;
    }
    /// <summary>
    /// Supplies no input-method context; TxImmReleaseContext does nothing.
    /// </summary>
    internal static unsafe HIMC__* TxImmGetContext(Infralution.RichText.CTextHost* host) {
        return null;
    }
    internal static unsafe void TxImmReleaseContext(Infralution.RichText.CTextHost* host, HIMC__* himc) {
    }
    /// <summary>
    /// Reports a fixed selection-bar width of 100.
    /// </summary>
    internal static unsafe int TxGetSelectionBarWidth(Infralution.RichText.CTextHost* host, int* lSelBarWidth) {
        *lSelBarWidth = 100;
        return 0;
    }
    /// <summary>
    /// Returns the pointer as given, without calling AddRef.
    /// </summary>
    internal static unsafe IUnknown* GetInterfacePointer(IUnknown* pointer) {
        return pointer;
    }
    /// <summary>
    /// Forwards to GetObjectW with the same handle, buffer size and buffer.
    /// </summary>
    internal static unsafe int GetObject(void* handle, int size, void* pv) {
        return GetObjectW(handle, size, pv);
    }
    /// <summary>
    /// Passes the value on only when it is negative; zero and positive values such as 1 return
    /// silently.
    /// </summary>
    internal static void CheckError(int hr) {
        if (hr < 0) {
            _com_issue_error(hr);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _bstr_t* CopyBstr(_bstr_t* target, _bstr_t* source) {
        int data = *(int*)source;
        *(int*)target = data;
        if (data != 0) {
            InterlockedIncrement((int*)(data + 8));
        }
        return target;
    }
    /// <summary>
    /// Bumps the shared count of an existing _bstr_t in place, skipping a null data pointer.
    /// </summary>
    internal static unsafe void AddRefBstr(_bstr_t* bstr) {
        uint data = (uint)(*(int*)bstr);
        if (data != 0u) {
            InterlockedIncrement((int*)(data + 8u));
        }
    }
    /// <summary>
    /// Increments the count at offset 8 and then returns the value read back after the increment,
    /// e.g. 2 when a single holder is joined by a second.
    /// </summary>
    internal static unsafe uint AddRefBstrData(_bstr_t.Data_t* data) {
        _bstr_t.Data_t* refCount = (_bstr_t.Data_t*)((nint)data + 8);
        InterlockedIncrement((int*)refCount);
        return (uint)(*(int*)refCount);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* CopyVariant(_variant_t* target, _variant_t* varSrc) {
        VariantInit((tagVARIANT*)target);
        int hr = VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
        if (hr < 0) {
            _com_issue_error(hr);
        }
        return target;
    }
}
