/*
 * Checks the CString and std::string helpers on blocks laid out by hand. The chars of a CString
 * sit 16 bytes past a header that holds the length @4, the allocated length @8 and the references
 * @12, and the tests follow sharing, forking and growth through those fields. The file also covers
 * CStringWrapper and the COM interop helper.
 */
using Xunit;

public unsafe class StringTests {
    // A CString laid out by hand, as the module's constructors would leave it.
    internal static ATL.CSimpleStringT NewCString(string text, int allocLength) {
        // The block holds the header, then allocLength chars, then a terminator; with one
        // reference, the string starts unshared. Each char is cut to a byte, so only ASCII text
        // keeps its value.
        byte* data = (byte*)Module.malloc((uint)(16 + allocLength + 1));
        *(int*)(data + 4) = text.Length;
        *(int*)(data + 8) = allocLength;
        *(int*)(data + 12) = 1;
        for (int i = 0; i < text.Length; i++) {
            data[16 + i] = (byte)text[i];
        }
        data[16 + text.Length] = 0;
        ATL.CSimpleStringT str;
        *(byte**)&str = data + 16;
        return str;
    }
    
    // The CStringData field at offset: 4 length, 8 allocated length, 12 references.
    static int Header(ATL.CSimpleStringT* str, int offset) {
        return *(int*)(*(byte**)str - 16 + offset);
    }
    
    internal static string Text(sbyte* chars) {
        return new string(chars, 0, (int)Module.strlen(chars), System.Text.Encoding.UTF8);
    }
    
    [Fact]
    public void SetStringThenGetString() {
        ATL.CSimpleStringT str = NewCString("", 0);
        fixed (byte* hello = System.Text.Encoding.ASCII.GetBytes("hello\0")) {
            // This overload measures the source up to its terminator, which gives length 5; a null
            // source empties the string to length 0.
            Module.SetString(&str, (sbyte*)hello);
        }
        Assert.Equal("hello", Text(Module.GetString(&str)));
        Assert.Equal(5, Header(&str, 4));
        Module.SetString(&str, null);
        Assert.Equal("", Text(Module.GetString(&str)));
        Assert.Equal(0, Header(&str, 4));
    }
    
    [Fact]
    public void CopyConstructSharesUntilAWriteForks() {
        ATL.CSimpleStringT str = NewCString("shared", 6);
        ATL.CSimpleStringT copy;
        // The copy takes the same chars and raises the references to 2 instead of copying them.
        Assert.True(Module.CopyConstruct(&copy, &str) == &copy);
        Assert.True(Module.GetString(&copy) == Module.GetString(&str));
        Assert.Equal(2, Header(&str, 12));
        // A request below the length still keeps all the chars.
        sbyte* buffer = Module.GetBuffer(&copy, 2);
        // Getting a buffer forks the copy into a block of its own, so writing to it leaves the
        // original alone, and each block ends up with one reference.
        Assert.True(buffer != Module.GetString(&str));
        Assert.Equal("shared", Text(buffer));
        buffer[0] = (sbyte)'S';
        Assert.Equal("shared", Text(Module.GetString(&str)));
        Assert.Equal("Shared", Text(Module.GetString(&copy)));
        Assert.Equal(1, Header(&str, 12));
        Assert.Equal(1, Header(&copy, 12));
        Assert.Equal(6, Header(&copy, 4));
    }
    
    [Theory]
    [InlineData(100, 150, 200)]
    [InlineData(2000, 2100, 3024)]
    [InlineData(10, 50, 50)]
    public void PrepareWriteGrowsByTheRule(int allocLength, int needed, int grown) {
        // Each row gives the allocated length, the need and the expected result: 100 grows to 200
        // for a need of 150, 2000 grows to 3024 for 2100, and 10 goes straight to the 50 needed.
        // The length 4 and the text survive every time.
        ATL.CSimpleStringT str = NewCString("kept", allocLength);
        Module.PrepareWrite(&str, needed);
        Assert.Equal(grown, Header(&str, 8));
        Assert.Equal(4, Header(&str, 4));
        Assert.Equal("kept", Text(Module.GetString(&str)));
    }
    
    [Fact]
    public void StringCopyConstructCopiesShortLongAndEmpty() {
        foreach (string text in new[] { "short", "a string of forty chars, kept in a block", "" }) {
            byte[] chars = System.Text.Encoding.ASCII.GetBytes(text + "\0");
            var right = new std.basic_string();
            byte* r = (byte*)&right;
            fixed (byte* block = chars) {
                // A short source is stored inline @4 with capacity 15, and a long one as a pointer
                // to the pinned array with capacity equal to its length; the empty text takes the
                // inline path.
                if (text.Length < 16) {
                    System.Runtime.InteropServices.Marshal.Copy(chars, 0, (System.IntPtr)(r + 4), chars.Length);
                    *(int*)(r + 24) = 15;
                } else {
                    *(byte**)(r + 4) = block;
                    *(int*)(r + 24) = text.Length;
                }
                *(int*)(r + 20) = text.Length;
                var str = new std.basic_string();
                byte* s = (byte*)&str;
                Assert.True(Module.StringCopyConstruct(&str, &right) == &str);
                Assert.Equal(text.Length, *(int*)(s + 20));
                int capacity = *(int*)(s + 24);
                // As in StringAssign, a capacity below 16 means the chars are inline.
                sbyte* copied = capacity < 16 ? (sbyte*)s + 4 : *(sbyte**)(s + 4);
                Assert.Equal(text, Text(copied));
                if (text.Length < 16) {
                    Assert.Equal(15, capacity);
                } else {
                    Assert.True(capacity >= text.Length);
                    // A long copy gets its own block rather than pointing at the source's chars.
                    Assert.True(copied != (sbyte*)block);
                }
            }
        }
    }
    
    [Fact]
    public void CStringWrapperHandsOnAnsiCharsAndReleasesThem() {
        var wrapper = new CStringWrapper("text");
        Assert.Equal("text", Text(wrapper.GetString()));
        wrapper.__dtor();
        // After __dtor the wrapper gives null, as does a wrapper made from a null string.
        Assert.True(wrapper.GetString() == null);
        Assert.True(new CStringWrapper(null).GetString() == null);
    }
    
    [Fact]
    public void ComInteropHelperConstructReturnsTheHelper() {
        var helper = new CCOMInteropHelper();
        // The constructor returns the helper it was given.
        Assert.True(Module.ComInteropHelperConstruct(&helper) == &helper);
        Module.ComInteropHelperDestroy(&helper);
    }
}
