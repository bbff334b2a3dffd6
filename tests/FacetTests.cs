/*
 * Checks GetCategory, which hands back a char ctype facet, and the conversions done through that
 * facet; each test frees its facet with Module.delete.
 */
using Xunit;

public unsafe class FacetTests {
    /// <summary>
    /// GetCategory returns 2 and fills the empty slot with a new facet.
    /// </summary>
    static std.ctype* NewFacet() {
        std.locale.facet* slot = null;
        Assert.Equal(2u, Module.GetCategory(&slot));
        Assert.True(slot != null);
        return (std.ctype*)slot;
    }
    
    [Fact]
    public void GetCategoryFillsOnlyAnEmptySlot() {
        std.ctype* facet = NewFacet();
        std.locale.facet* slot = (std.locale.facet*)facet;
        // A slot that already holds a facet is left as it is, and a null slot is accepted; both
        // calls return 2.
        Assert.Equal(2u, Module.GetCategory(&slot));
        Assert.True(slot == (std.locale.facet*)facet);
        Assert.Equal(2u, Module.GetCategory(null));
        Module.delete(facet);
    }
    
    [Fact]
    public void ConvertsCaseInPlace() {
        std.ctype* facet = NewFacet();
        byte[] text = System.Text.Encoding.ASCII.GetBytes("Mixed Case 123!");
        fixed (byte* chars = text) {
            sbyte* first = (sbyte*)chars, last = first + text.Length;
            // The range forms convert in place and return last, leaving digits, spaces and '!'
            // alone; an empty range returns first and changes nothing.
            Assert.True(Module.ToUpper(facet, first, last) == last);
            Assert.Equal("MIXED CASE 123!", System.Text.Encoding.ASCII.GetString(text));
            Assert.True(Module.ToLower(facet, first, last) == last);
            Assert.Equal("mixed case 123!", System.Text.Encoding.ASCII.GetString(text));
            Assert.True(Module.ToUpper(facet, first, first) == first);
            Assert.Equal((byte)'m', chars[0]);
        }
        Assert.Equal((sbyte)'Q', Module.ToUpper(facet, (sbyte)'q'));
        Assert.Equal((sbyte)'q', Module.ToLower(facet, (sbyte)'Q'));
        Assert.Equal((sbyte)'x', Module.Widen(facet, (sbyte)'x'));
        Assert.Equal((sbyte)'x', Module.Narrow(facet, (sbyte)'x', (sbyte)'?'));
        Module.delete(facet);
    }
}
