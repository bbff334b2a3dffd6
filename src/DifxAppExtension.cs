/*
 * Declares unmanaged entry points and builds small helpers on them that read and write native
 * objects at fixed byte offsets. The entry points are bound to libc, to a library named stubs, or
 * have no DllImport library named at all. String buffer helpers find a header 16 bytes before the
 * character pointer: GetBuffer calls PrepareWrite only when that header requires it, and
 * PrepareWrite then picks Fork or Reallocate. Stream helpers merge flag bits before passing the
 * result to IosBaseClear, and the ctype helpers convert characters through a table 8 bytes into
 * the facet. CStringWrapper owns one unmanaged ANSI copy of a managed string and frees it in its
 * finalizer, which __dtor can run early.
 */
using System;


internal unsafe partial class Module {
    /// Return Type: unsigned char*
    ///p0: unsigned char* 
    ///p1: unsigned char* 
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern byte* _mbsstr(byte* p0, byte* p1) ;
    
    
    /// Return Type: LONG->int
    ///p0: LONG*
    ///p1: LONG->int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int InterlockedExchange(int* p0, int p1) ;
    
    
    /// Return Type: UINT->unsigned int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern uint GetACP() ;
    
    
    /// Return Type: int
    ///p0: LCID->unsigned int
    ///p1: LCTYPE->unsigned int
    ///p2: LPSTR->CHAR*
    ///p3: int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3) ;
    
    
    /// Return Type: UINT->unsigned int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern uint GetThreadLocale() ;
    
    
    /// Return Type: BOOL->int
    ///p0: LPOSVERSIONINFOA->_OSVERSIONINFOA*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int GetVersionExA(_OSVERSIONINFOA* p0) ;
    
    
    /// Return Type: int
    ///p0: unsigned char* 
    ///p1: unsigned char* 
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int _mbscmp(byte* p0, byte* p1) ;
    
    
    /// Return Type: void
    ///p0: HRESULT->LONG->int
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void AfxThrowOleException(int p0) ;
    
    
    /// Return Type: void
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void AfxThrowMemoryException() ;
    
    
    /// Return Type: DWORD->unsigned int
    ///p0: HINSTANCE->HINSTANCE__*
    ///p1: HRSRC->HRSRC__*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1) ;
    
    
    /// Return Type: LPVOID->void*
    ///p0: HGLOBAL->HANDLE->void*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void* LockResource(void* p0) ;
    
    
    /// Return Type: HGLOBAL->HANDLE->void*
    ///p0: HINSTANCE->HINSTANCE__*
    ///p1: HRSRC->HRSRC__*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void* LoadResource(HINSTANCE__* p0, HRSRC__* p1) ;
    
    
    /// Return Type: HRSRC->HRSRC__*
    ///p0: HINSTANCE->HINSTANCE__*
    ///p1: LPCSTR->CHAR*
    ///p2: LPCSTR->CHAR*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2) ;
    
    
    /// Return Type: LONG->int
    ///p0: LONG*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int InterlockedIncrement(int* p0) ;
    
    
    /// Return Type: LONG->int
    ///p0: LONG*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int InterlockedDecrement(int* p0) ;
    
    
    /// Return Type: size_t->unsigned int
    ///p0: char*
    [System.Runtime.InteropServices.DllImportAttribute("libc")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern uint strlen(sbyte* p0) ;
    
    
    /// Return Type: const _Ctypevec
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern _Ctypevec _Getctype() ;
    
    
    /// Return Type: void
    ///p0: _Lockit*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void LockitLock(std._Lockit* p0) ;
    /// <summary>
    /// Like the other SpecialName constructors here, it takes the object's storage as its first
    /// argument and returns a pointer of the same type. ComInteropHelperConstruct, the one such
    /// constructor with a body shown, hands that pointer straight back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static extern std._Lockit* LockitConstruct(std._Lockit* p0, int p1) ;
    
    
    /// Return Type: void
    ///p0: void*
    [System.Runtime.InteropServices.DllImportAttribute("libc", EntryPoint = "free")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void delete(void* p0) ;
    
    
    /// Return Type: void
    ///p0: void*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void CleanUp(void* p0) ;
    [System.Runtime.InteropServices.DllImportAttribute("libc")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void free(void* p0) ;
    
    
    /// Return Type: HINSTANCE->HINSTANCE__*
    ///p0: UINT->unsigned int
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern HINSTANCE__* AfxFindStringResourceHandle(uint p0) ;
    
    
    /// Return Type: IAtlStringMgr*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern ATL.IAtlStringMgr* AfxGetStringManager() ;
    
    
    /// Return Type: void
    ///p0: ios_base*
    ///p1: int
    ///p2: bool
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void IosBaseClear(std.ios_base* p0, int p1, bool p2) ;
    
    
    /// Return Type: void
    ///p0: _Mutex*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void MutexLock(std._Mutex* p0) ;
    
    
    /// Return Type: int
    ///p0: UINT->unsigned int
    ///p1: DWORD->unsigned int
    ///p2: LPCWSTR->WCHAR*
    ///p3: int
    ///p4: LPSTR->CHAR*
    ///p5: int
    ///p6: LPCSTR->CHAR*
    ///p7: LPBOOL->int*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7) ;
    
    
    /// Return Type: void
    ///p0: _Mutex*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void MutexUnlock(std._Mutex* p0) ;
    
    
    /// Return Type: void*
    ///p0: void*
    ///p1: void*
    ///p2: size_t->unsigned int
    [System.Runtime.InteropServices.DllImportAttribute("libc")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void* memmove(void* p0, void* p1, uint p2) ;
    
    
    /// Return Type: void
    ///p0: _Locinfo*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void LocinfoRelease(std._Locinfo* p0) ;
    
    
    /// Return Type: _Locinfo*
    ///p0: _Locinfo*
    ///p1: char*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static extern std._Locinfo* LocinfoConstruct(std._Locinfo* p0, sbyte* p1) ;
    
    
    /// Return Type: int
    ///p0: int
    ///p1: const _Ctypevec*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int _Tolower(int p0, _Ctypevec* p1) ;
    
    
    /// Return Type: int
    ///p0: int
    ///p1: const _Ctypevec*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int _Toupper(int p0, _Ctypevec* p1) ;
    
    
    /// Return Type: void*
    ///p0: size_t->unsigned int
    [System.Runtime.InteropServices.DllImportAttribute("libc", EntryPoint = "malloc")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void* @new(uint p0) ;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void FacetRelease(std.locale.facet* p0) ;
    
    
    /// Return Type: void
    ///p0: void*
    ///p1: _s__ThrowInfo*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1) ;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static extern bad_cast* BadCastConstruct(bad_cast* p0, sbyte* p1) ;
    
    
    /// Return Type: std::locale::facet*
    ///p0: std::locale*
    ///p1: size_t->unsigned int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern std.locale.facet* LocaleGetFacet(std.locale* p0, uint p1) ;
    
    
    /// Return Type: void
    ///p0: void*
    ///p1: int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void __CxxUnregisterExceptionObject(void* p0, int p1) ;
    
    
    /// Return Type: int
    ///p0: void*
    ///p1: void*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int __CxxRegisterExceptionObject(void* p0, void* p1) ;
    
    
    /// Return Type: int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int __CxxQueryExceptionSize() ;
    
    
    /// Return Type: int
    ///p0: void*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int __CxxDetectRethrow(void* p0) ;
    
    
    /// Return Type: int
    ///p0: void*
    ///p1: void*
    ///p2: int
    ///p3: void*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3) ;
    
    
    /// Return Type: bool
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool IsStartupReady() ;
    
    
    /// Return Type: LPSTR->CHAR*
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern sbyte* GetCommandLineA() ;
    
    
    /// Return Type: HMODULE->HINSTANCE->HINSTANCE__*
    ///p0: LPCSTR->CHAR*
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern HINSTANCE__* GetModuleHandleA(sbyte* p0) ;
    
    
    /// Return Type: int
    ///p0: HINSTANCE->HINSTANCE__*
    ///p1: HINSTANCE->HINSTANCE__*
    ///p2: LPCTSTR->CHAR*
    ///p3: int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int AfxWinInit(HINSTANCE__* p0, HINSTANCE__* p1, sbyte* p2, int p3) ;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static extern CWinApp* WinAppConstruct(CWinApp* p0, sbyte* p1) ;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void ShutdownNative() ;
    
    
    /// Return Type: void*
    ///p0: size_t->unsigned int
    [System.Runtime.InteropServices.DllImportAttribute("libc")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void* malloc(uint p0) ;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern int _resetstkoflw() ;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void StringTidy(std._String_base* p0) ;
    /// <summary>
    /// Bound to the stubs library like the Afx and resource helpers above, while StringTidy just
    /// before it names no DllImport library.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("stubs")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern void StringRangeError(std._String_base* p0) ;
    
    
    /// Return Type: unsigned int
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern uint _mainCRTStartup() ;
    
    
    /// <summary>
    /// Performs no initialization: the storage is returned as given, so its contents stay whatever
    /// the caller's memory already held.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CCOMInteropHelper* ComInteropHelperConstruct(CCOMInteropHelper* helper) {
        return helper;
    }
    
    /// <summary>
    /// Empty counterpart of ComInteropHelperConstruct. Nothing is released, so the caller still
    /// owns the helper's storage.
    /// </summary>
    public static void ComInteropHelperDestroy(CCOMInteropHelper* helper) {
    }
    
    /// <summary>
    /// Routes through ThrowHResult with the one code that ThrowHResult tests for, so the call takes
    /// the AfxThrowMemoryException branch there.
    /// </summary>
    public static void ThrowOutOfMemory() {
        ThrowHResult(-2147024882);
    }
    
    /// <summary>
    /// Chooses the thrower by comparing hr with the constant ThrowOutOfMemory passes. Any other
    /// value, for example a positive one, goes straight to AfxThrowOleException with hr unchanged.
    /// </summary>
    public static void ThrowHResult(int hr) {
        if (hr == -2147024882) {
            AfxThrowMemoryException();
        }
        // There is no else, so this call is also reached whenever AfxThrowMemoryException returns
        // to this method.
        AfxThrowOleException(hr);
    }
    
    /// <summary>
    /// Adds bits to the stream state rather than replacing it: the int at offset 8 is read, _State
    /// is ORed in, and bit 4 is added when the int at offset 40 is zero. For example, current state
    /// 2, _State 1 and a zero at offset 40 give 2 | 1 | 4 = 7, which IosBaseClear then receives
    /// along with _Except.
    /// </summary>
    public static void SetState(std.basic_ios* ios, int _State, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except) {
        // A zero _State skips the call entirely, so IosBaseClear is not reached even when offset
        // 40 holds zero.
        if (_State != 0) {
            int state = *(int*)((byte*)ios + 8) | _State;
            // A zero at offset 40 forces bit 4 into the new state whatever the caller asked for;
            // ClearState applies the same test.
            if (*(int*)((byte*)ios + 40) == 0) {
                state = state | 4;
            }
            IosBaseClear((std.ios_base*)ios, state, _Except);
        }
    }
    
    /// <summary>
    /// Replaces the state instead of merging it, because the current value at offset 8 is never
    /// read. With _State 0 and a zero int at offset 40 the result is 4; with a nonzero int there it
    /// is exactly _State. Unlike SetState, a zero _State still reaches IosBaseClear.
    /// </summary>
    public static void ClearState(std.basic_ios* ios, int _State, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except) {
        int state = _State;
        if (*(int*)((byte*)ios + 40) == 0) {
            state = _State | 4;
        }
        IosBaseClear((std.ios_base*)ios, state, _Except);
    }
    
    /// <summary>
    /// Returns -1 without calling ReadChar when PeekChar reports -1. Otherwise the character comes
    /// from ReadChar, so the peek always happens before the read.
    /// </summary>
    public static int NextChar(std.basic_streambuf* buffer) {
        if (PeekChar(buffer) == -1) {
            return -1;
        }
        return ReadChar(buffer);
    }
    
    public static uint GetCategory(std.locale.facet** _Ppf) {
        if (_Ppf != null && *_Ppf == null) {
            // Raw malloc storage through @new. If the allocation returns null, the ternary below
            // skips construction and the slot receives null.
            std.ctype* facet = (std.ctype*)@new(24u);
            bool constructed = false;
            std.ctype* result;
            // constructed becomes true only after CtypeConstruct returns, so the finally block
            // frees the block only when construction throws. On normal exit the block belongs to
            // *_Ppf.
            try {
                result = facet != null ? CtypeConstruct(facet, 0, false, 0u) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete(facet);
                }
            }
            *_Ppf = (std.locale.facet*)result;
        }
        return 2u;
    }
    
    /// <summary>
    /// Converts in place through _Tolower, using the table 8 bytes into the facet. Each byte is
    /// cast to byte first, so a negative sbyte such as -1 is passed as 255 rather than as a
    /// negative int. Returns the advanced pointer, which equals _Last; an empty range returns
    /// _First untouched.
    /// </summary>
    public static sbyte* ToLower(std.ctype* facet, sbyte* _First, sbyte* _Last) {
        _Ctypevec* ctype = (_Ctypevec*)((byte*)facet + 8);
        while (_First != _Last) {
            *_First = (sbyte)_Tolower((byte)(*_First), ctype);
            _First++;
        }
        return _First;
    }
    
    /// <summary>
    /// Single-character form of the range overload, with the same byte cast and the same table
    /// offset.
    /// </summary>
    public static sbyte ToLower(std.ctype* facet, sbyte _Ch) {
        return (sbyte)_Tolower((byte)_Ch, (_Ctypevec*)((byte*)facet + 8));
    }
    
    /// <summary>
    /// Mirror of the ToLower range overload using _Toupper. The loop writes each converted byte
    /// back and returns _Last.
    /// </summary>
    public static sbyte* ToUpper(std.ctype* facet, sbyte* _First, sbyte* _Last) {
        _Ctypevec* ctype = (_Ctypevec*)((byte*)facet + 8);
        while (_First != _Last) {
            *_First = (sbyte)_Toupper((byte)(*_First), ctype);
            _First++;
        }
        return _First;
    }
    
    /// <summary>
    /// Uses the same table offset and byte cast as the single-character ToLower.
    /// </summary>
    public static sbyte ToUpper(std.ctype* facet, sbyte _Ch) {
        return (sbyte)_Toupper((byte)_Ch, (_Ctypevec*)((byte*)facet + 8));
    }
    
    /// <summary>
    /// Identity mapping: the byte is returned unchanged and the facet is not read.
    /// </summary>
    public static sbyte Widen(std.ctype* facet, sbyte _Byte) {
        return _Byte;
    }
    
    /// <summary>
    /// Returns _Ch unchanged; _Default and the facet are never used.
    /// </summary>
    public static sbyte Narrow(std.ctype* facet, sbyte _Ch, sbyte _Default) {
        return _Ch;
    }
    
    /// <summary>
    /// The header sits 16 bytes before the character pointer stored in str. An OR of two ints is
    /// negative exactly when either one is, so PrepareWrite runs when the int at header offset 12
    /// exceeds 1 or the int at offset 8 is below nLength. Example: offset 12 = 1, offset 8 = 10 and
    /// nLength 20 give 0 | -10, which is negative, so the buffer is prepared; with offset 8 = 50
    /// the result is 0 | 30 and the existing buffer is returned.
    /// </summary>
    public static sbyte* GetBuffer(ATL.CSimpleStringT* str, int nLength) {
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)str - 16);
        if ((1 - *(int*)((byte*)data + 12) | *(int*)((byte*)data + 8) - nLength) < 0) {
            PrepareWrite(str, nLength);
        }
        // Read from str after the optional PrepareWrite call, not cached before it, so the method
        // returns whatever pointer that call leaves in str.
        return *(sbyte**)str;
    }
    
    /// <summary>
    /// Never asks for less than the int at header offset 4, because nLength is first raised to that
    /// value. When the int at offset 12 is above 1, Fork receives the raised length. Otherwise the
    /// buffer grows only if the int at offset 8 is smaller than needed.
    /// </summary>
    public static void PrepareWrite(ATL.CSimpleStringT* str, int nLength) {
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)str - 16);
        int dataLength = *(int*)((byte*)data + 4);
        if (dataLength > nLength) {
            nLength = dataLength;
        }
        // This is the same offset-12 test GetBuffer makes. Above 1, the string goes to Fork and
        // the growth policy below is skipped.
        if (*(int*)((byte*)data + 12) > 1) {
            Fork(str, nLength);
        } else {
            int allocLength = *(int*)((byte*)data + 8);
            if (allocLength < nLength) {
                int newLength;
                // Growth step: above 1024, add 1024; otherwise double. For example, 600 needing
                // 700 becomes 1200, and 2000 needing 2100 becomes 3024.
                if (allocLength > 1024) {
                    newLength = allocLength + 1024;
                } else {
                    newLength = allocLength << 1;
                }
                // Covers requests beyond one step, and an allocation of 0, where doubling stays 0.
                // For example, 10 needing 50 doubles to 20 and is then raised to 50.
                if (newLength < nLength) {
                    newLength = nLength;
                }
                Reallocate(str, newLength);
            }
        }
    }
    
    /// <summary>
    /// When no module is found for nID, returns 0 and leaves str untouched. Otherwise the result
    /// comes from the overload that takes the module handle.
    /// </summary>
    public static int LoadString(ATL.CStringT* str, uint nID) {
        HINSTANCE__* instance = AfxFindStringResourceHandle(nID);
        if (instance == null) {
            return 0;
        }
        return LoadString(str, instance, nID);
    }
    
    /// <summary>
    /// Looks resources up in blocks of 16 ids. The block number is (id &gt;&gt; 4) + 1, passed as
    /// an integer identifier cast to a pointer, with 6 as the type argument. Example: id 35 gives
    /// 35 &gt;&gt; 4 = 2, plus 1 = block 3, the block shared by ids 32 to 47.
    /// </summary>
    public static ATL.ATLSTRINGRESOURCEIMAGE* FindStringResourceImage(HINSTANCE__* hInstance, uint id) {
        HRSRC__* resource = FindResourceA(hInstance, (sbyte*)(ushort)((id >> 4) + 1u), (sbyte*)6);
        // A missing block yields null without calling GetStringResourceImage. That call receives
        // the full id, not the block number.
        if (resource == null) {
            return null;
        }
        return GetStringResourceImage(hInstance, resource, id);
    }
    
    /// <summary>
    /// Returns the constant 3; neither GetACP nor GetThreadLocale is consulted here.
    /// </summary>
    public static uint GetConversionCodePage() {
        return 3u;
    }
    
    /// <summary>
    /// A null pszSrc is not rejected: it is forwarded with length 0, so the three-argument overload
    /// receives both. A non-null string is measured with libc strlen up to its terminating zero.
    /// </summary>
    public static void SetString(ATL.CSimpleStringT* str, sbyte* pszSrc) {
        int length;
        if (pszSrc == null) {
            length = 0;
        } else {
            length = (int)strlen(pszSrc);
        }
        SetString(str, pszSrc, length);
    }
    
    /// <summary>
    /// The first pointer-sized word of the string object holds the character pointer. The header
    /// helpers subtract 16 from this same value.
    /// </summary>
    public static sbyte* GetString(ATL.CSimpleStringT* str) {
        return *(sbyte**)str;
    }
    
    /// <summary>
    /// Shares the source's data rather than duplicating it. str gets the character area 16 bytes
    /// past the header that StringDataAddRef returns for strSrc's header, and no characters are
    /// copied here. str is overwritten without being read, so any data it pointed to before is not
    /// released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static ATL.CSimpleStringT* CopyConstruct(ATL.CSimpleStringT* str, ATL.CSimpleStringT* strSrc) {
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)strSrc - 16);
        *(byte**)str = (byte*)StringDataAddRef(data) + 16;
        return str;
    }
    
    /// <summary>
    /// Puts str into a defined state before StringAssign reads it: 15 at offset 24, 0 at offset 20
    /// and a zero byte at offset 4. The assignment then starts at position 0 with a count of
    /// uint.MaxValue, the largest unsigned value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static std.basic_string* StringCopyConstruct(std.basic_string* str, std.basic_string* _Right) {
        *(int*)((byte*)str + 24) = 15;
        *(int*)((byte*)str + 20) = 0;
        *((sbyte*)str + 4) = 0;
        StringAssign(str, _Right, 0u, uint.MaxValue);
        return str;
    }
}

public partial class CStringWrapper {
    
    /// <summary>
    /// Unmanaged ANSI copy owned by this object. The constructor allocates it and only the
    /// finalizer body frees it.
    /// </summary>
    unsafe private sbyte* _Chars;
    
    unsafe public CStringWrapper(string str) {
        // StringToHGlobalAnsi allocates from the unmanaged heap and converts to the system ANSI
        // code page; a null str gives a null pointer.
        _Chars = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str).ToPointer();
    }
    
    /// <summary>
    /// The pointer stays valid until the finalizer or __dtor frees it. Callers must not free it
    /// themselves or use it past that point.
    /// </summary>
    unsafe public sbyte* GetString() {
        return this._Chars;
    }
    
    /// <summary>
    /// Runs the finalizer body now. SuppressFinalize comes first so the collector does not run it
    /// again. Then object.Finalize is invoked through reflection, which dispatches to the
    /// ~CStringWrapper override on this instance.
    /// </summary>
    public void __dtor() {
        System.GC.SuppressFinalize(this);
        typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
    }
    
    unsafe ~CStringWrapper() {
        // Null afterwards, so a second run frees nothing.
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)_Chars);
        _Chars = null;
    }
}
