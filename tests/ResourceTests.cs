/*
 * Checks string loading from a module that GetModuleHandleA opens from strings.rc beside the test
 * binary; results are read back as UTF-8.
 */
using Xunit;

public unsafe class ResourceTests {
    static HINSTANCE__* LoadScript() {
        var path = new CStringWrapper(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "strings.rc"));
        // The wrapper's ANSI path is needed only for this call, so it is released at once.
        HINSTANCE__* module = Module.GetModuleHandleA(path.GetString());
        path.__dtor();
        Assert.True(module != null);
        return module;
    }
    
    /// <summary>
    /// CStringT has the same layout as CSimpleStringT, so the empty CString is reused as it is.
    /// </summary>
    static ATL.CStringT EmptyCString() {
        ATL.CSimpleStringT str = StringTests.NewCString("", 0);
        return *(ATL.CStringT*)&str;
    }
    
    static string Text(ATL.CStringT* str) {
        return StringTests.Text(Module.GetString((ATL.CSimpleStringT*)str));
    }
    
    [Fact]
    public void LoadStringReadsTheModulesTable() {
        LoadScript();
        ATL.CStringT str = EmptyCString();
        // Each ID picks entry ID & 15 in its block: 37 gives entry 5, 38 gives entry 6 and 100
        // gives entry 4.
        Assert.Equal(1, Module.LoadString(&str, 37u));
        Assert.Equal("Thirty-seven", Text(&str));
        Assert.Equal(1, Module.LoadString(&str, 100u));
        Assert.Equal("In block seven", Text(&str));
        Assert.Equal(1, Module.LoadString(&str, 38u));
        // Text decodes UTF-8, so this passes only when the conversion code page turns the UTF-16
        // chars into UTF-8.
        Assert.Equal("Grüße, ☃", Text(&str));
    }
    
    [Fact]
    public void MissingStringsGiveNothing() {
        HINSTANCE__* module = LoadScript();
        ATL.CStringT str = EmptyCString();
        Assert.Equal(1, Module.LoadString(&str, 37u));
        // A failed load returns 0 and leaves the earlier text in str.
        Assert.Equal(0, Module.LoadString(&str, 39u));
        Assert.Equal("Thirty-seven", Text(&str));
        Assert.True(Module.FindStringResourceImage(module, 500u) == null);
        Assert.True(Module.FindStringResourceImage(module, 39u) == null);
    }
}
