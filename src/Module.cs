// The members of Module that its code calls and that the module's C++ code held elsewhere.

internal unsafe partial class Module {
    
    /// <summary>
    /// The next char of the get area as 0..255, left in place; -1 when the area is used up.
    /// </summary>
    public static int PeekChar(std.basic_streambuf* buffer) {
        byte* next = *(byte**)buffer;
        if (next >= *(byte**)((byte*)buffer + 8)) {
            return -1;
        }
        return *next;
    }
    
    /// <summary>
    /// Like PeekChar, but the char is consumed.
    /// </summary>
    public static int ReadChar(std.basic_streambuf* buffer) {
        int ch = PeekChar(buffer);
        if (ch != -1) {
            *(byte**)buffer += 1;
        }
        return ch;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static std.ctype* CtypeConstruct(std.ctype* facet, int _Table, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Deletetable, uint _Refs) {
        *(uint*)((byte*)facet + 4) = _Refs;
        _Ctypevec* ctype = (_Ctypevec*)((byte*)facet + 8);
        *ctype = _Getctype();
        // A table handed in by the caller replaces the locale's, and is freed by the facet only
        // when the caller says so.
        if (_Table != 0) {
            ctype->_Table = _Table;
            ctype->_Delfl = _Deletetable ? 1 : 0;
        }
        return facet;
    }
    
    /// <summary>
    /// Shares the data with one more string.
    /// </summary>
    public static ATL.CStringData* StringDataAddRef(ATL.CStringData* data) {
        InterlockedIncrement((int*)((byte*)data + 12));
        return data;
    }
    
    /// <summary>
    /// Gives str a private copy of its shared data, with room for nLength chars.
    /// </summary>
    public static void Fork(ATL.CSimpleStringT* str, int nLength) {
        byte* old = *(byte**)str - 16;
        int length = *(int*)(old + 4);
        byte* data = (byte*)malloc((uint)(16 + nLength + 1));
        if (data == null) {
            ThrowOutOfMemory();
        }
        *(int*)(data + 4) = length;
        *(int*)(data + 8) = nLength;
        *(int*)(data + 12) = 1;
        memmove(data + 16, old + 16, (uint)(length + 1));
        // The other strings keep the old data; the last one to let go of it frees it.
        if (InterlockedDecrement((int*)(old + 12)) <= 0) {
            free(old);
        }
        *(byte**)str = data + 16;
    }
    
    /// <summary>
    /// Moves the unshared data of str to a block with room for nLength chars.
    /// </summary>
    public static void Reallocate(ATL.CSimpleStringT* str, int nLength) {
        byte* old = *(byte**)str - 16;
        byte* data = (byte*)malloc((uint)(16 + nLength + 1));
        if (data == null) {
            ThrowOutOfMemory();
        }
        // The header comes along; only the allocated length changes.
        memmove(data, old, (uint)(16 + *(int*)(old + 4) + 1));
        *(int*)(data + 8) = nLength;
        free(old);
        *(byte**)str = data + 16;
    }
    
    public static void SetString(ATL.CSimpleStringT* str, sbyte* pszSrc, int nLength) {
        sbyte* buffer = GetBuffer(str, nLength);
        memmove(buffer, pszSrc, (uint)nLength);
        *(int*)((byte*)buffer - 12) = nLength;
        buffer[nLength] = 0;
    }
    
    /// <summary>
    /// Returns 0 when the module has no such string, else 1 with the string loaded into str.
    /// </summary>
    public static int LoadString(ATL.CStringT* str, HINSTANCE__* hInstance, uint nID) {
        ATL.ATLSTRINGRESOURCEIMAGE* image = FindStringResourceImage(hInstance, nID);
        if (image == null) {
            return 0;
        }
        ushort* chars = (ushort*)((byte*)image + 2);
        int wideLength = *(ushort*)image;
        // The first call only measures the converted string.
        int length = WideCharToMultiByte(GetConversionCodePage(), 0u, chars, wideLength, null, 0, null, null);
        sbyte* buffer = GetBuffer((ATL.CSimpleStringT*)str, length);
        WideCharToMultiByte(GetConversionCodePage(), 0u, chars, wideLength, buffer, length, null, null);
        *(int*)((byte*)buffer - 12) = length;
        buffer[length] = 0;
        return 1;
    }
    
    /// <summary>
    /// The entry for id in its block of 16; null when the block ends first or the entry is empty.
    /// </summary>
    public static ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, HRSRC__* hResource, uint id) {
        byte* image = (byte*)LockResource(LoadResource(hInstance, hResource));
        byte* end = image + SizeofResource(hInstance, hResource);
        // Each entry is its UTF-16 length followed by that many chars.
        for (uint index = id & 15u; index > 0 && image < end; index--) {
            image += 2 + 2 * *(ushort*)image;
        }
        if (image >= end || *(ushort*)image == 0) {
            return null;
        }
        return (ATL.ATLSTRINGRESOURCEIMAGE*)image;
    }
    
    /// <summary>
    /// Assigns at most _Count chars of _Right, from _Roff on, to str.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* str, std.basic_string* _Right, uint _Roff, uint _Count) {
        uint size = *(uint*)((byte*)_Right + 20);
        if (size < _Roff) {
            StringRangeError((std._String_base*)_Right);
        }
        uint count = size - _Roff;
        if (_Count < count) {
            count = _Count;
        }
        // Below a capacity of 16 the chars are kept in the string itself.
        sbyte* source = *(uint*)((byte*)_Right + 24) < 16u ? (sbyte*)_Right + 4 : *(sbyte**)((byte*)_Right + 4);
        sbyte* chars = (sbyte*)str + 4;
        if (count >= 16u) {
            chars = (sbyte*)@new(count + 1u);
            *(sbyte**)((byte*)str + 4) = chars;
            *(uint*)((byte*)str + 24) = count;
        }
        memmove(chars, source + _Roff, count);
        chars[count] = 0;
        *(uint*)((byte*)str + 20) = count;
        return str;
    }
}
