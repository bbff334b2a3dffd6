// The native C++ types that Module's code points at. Only the offsets that the code reads are
// laid out; they are those of 32-bit Windows, with room for a 64-bit pointer where one is kept.

namespace std {
    /// basic_ios of char: the ios_base state @8, exception mask @12, stream buffer pointer @40.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    public struct basic_ios {
    }
    
    /// The first 40 bytes of std.basic_ios.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
    public struct ios_base {
    }
    
    /// Stream buffer: the get area's next char pointer @0 and its end @8.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    public struct basic_streambuf {
    }
    
    /// ctype of char: references @4, _Ctypevec @8.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    public struct ctype {
    }
    
    /// std::string: @4 the chars while the capacity is below 16, else a pointer to them; size @20;
    /// capacity @24.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
    public struct basic_string {
    }
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct locale {
        
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public struct facet {
        }
    }
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    public struct _Lockit {
    }
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct _Mutex {
    }
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct _Locinfo {
    }
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    public struct _String_base {
    }
}

namespace ATL {
    /// CString: the character pointer @0, 16 bytes past its CStringData.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct CSimpleStringT {
    }
    
    /// The CString that LoadString fills; the same layout as CSimpleStringT.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct CStringT {
    }
    
    /// @0 unused (blocks come from malloc, not a string manager), length @4, allocated length @8,
    /// references @12; the allocated length + 1 chars follow.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    public struct CStringData {
    }
    
    /// A string table entry: its length in UTF-16 chars @0, the chars from @2.
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    public struct ATLSTRINGRESOURCEIMAGE {
    }
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct IAtlStringMgr {
    }
}

/// Mono returns a struct by value correctly only when it has fields, so these four stay.
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
public struct _Ctypevec {
    public uint _Hand;
    public uint _Page;
    public int _Table;
    public int _Delfl;
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
public struct HINSTANCE__ {
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
public struct HRSRC__ {
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
public struct CCOMInteropHelper {
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public struct CWinApp {
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
public struct bad_cast {
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
public struct _s__ThrowInfo {
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 148)]
public struct _OSVERSIONINFOA {
}
