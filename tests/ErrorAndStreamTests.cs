/*
 * Checks the module's exception helpers, its stream state helpers and its get-area reader,
 * building basic_ios and basic_streambuf by hand at the offsets the module reads and checking
 * those fields after each call.
 */
using Xunit;

public unsafe class ErrorAndStreamTests {
    [Fact]
    public void ThrowOutOfMemoryGivesOutOfMemoryException() {
        Assert.Throws<System.OutOfMemoryException>(() => Module.ThrowOutOfMemory());
    }
    
    [Fact]
    public void ThrowHResultGivesComExceptionForOtherFailures() {
        // E_FAIL
        var e = Assert.Throws<System.Runtime.InteropServices.COMException>(() => Module.ThrowHResult(unchecked((int)0x80004005)));
        Assert.Equal(unchecked((int)0x80004005), e.HResult);
    }
    
    [Fact]
    public void SetStateMergesAndClearStateReplaces() {
        var ios = new std.basic_ios();
        byte* p = (byte*)&ios;
        *(long*)(p + 40) = 1;
        // SetState ORs bits into the state, and ClearState replaces the state. Setting 1 then 2
        // gives 3, setting 0 leaves 3, and clearing with 2 gives 2; the nonzero buffer pointer @40
        // keeps bit 4 out.
        Module.SetState(&ios, 1, false);
        Module.SetState(&ios, 2, false);
        Assert.Equal(3, *(int*)(p + 8));
        Module.SetState(&ios, 0, false);
        Assert.Equal(3, *(int*)(p + 8));
        Module.ClearState(&ios, 2, false);
        Assert.Equal(2, *(int*)(p + 8));
        // Without a stream buffer, bit 4 comes too.
        *(long*)(p + 40) = 0;
        // With no buffer pointer, setting 1 gives 3 | 1 | 4 = 7, and clearing with 0 still leaves
        // 4.
        Module.SetState(&ios, 1, false);
        Assert.Equal(7, *(int*)(p + 8));
        Module.ClearState(&ios, 0, false);
        Assert.Equal(4, *(int*)(p + 8));
    }
    
    [Fact]
    public void SetStateThrowsForABitInTheExceptionMask() {
        // The exception mask @12 holds 2, so setting bit 1 only records it, while setting bit 2
        // throws IOException.
        std.basic_ios* ios = (std.basic_ios*)Module.malloc(48u);
        *(long*)((byte*)ios + 40) = 1;
        *(int*)((byte*)ios + 8) = 0;
        *(int*)((byte*)ios + 12) = 2;
        Module.SetState(ios, 1, false);
        Assert.Throws<System.IO.IOException>(() => Module.SetState(ios, 2, false));
        Module.free(ios);
    }
    
    [Fact]
    public void NextCharReadsEachByteThenTheEnd() {
        // 0xFF comes back as 255, not -1, so no char of the text can look like the end; past the
        // end, every call keeps giving -1.
        byte* chars = stackalloc byte[] { (byte)'A', 0xFF, (byte)'b' };
        var buffer = new std.basic_streambuf();
        *(byte**)&buffer = chars;
        *(byte**)((byte*)&buffer + 8) = chars + 3;
        Assert.Equal(65, Module.NextChar(&buffer));
        Assert.Equal(255, Module.NextChar(&buffer));
        Assert.Equal(98, Module.NextChar(&buffer));
        Assert.Equal(-1, Module.NextChar(&buffer));
        Assert.Equal(-1, Module.NextChar(&buffer));
    }
}
