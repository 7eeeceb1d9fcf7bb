/*
 * Checks MyFunc's conversions between decimal, binary and hexadecimal strings, including zero and
 * how binary is padded to whole hex digits.
 */
using vellatec;
using Xunit;

public class ConversionesTests
{
    readonly MyFunc conversor = new MyFunc();

    [Fact]
    public void DecBin_y_BinDec()
    {
        Assert.Equal("110", conversor.DecBin(6));
        Assert.Equal("0", conversor.DecBin(0));
        Assert.Equal("1", conversor.DecBin(1));
        Assert.Equal(5, conversor.BinDec("101"));
    }

    [Fact]
    public void DecHex_y_HexDec()
    {
        Assert.Equal("FF", conversor.DecHex(255));
        Assert.Equal("A", conversor.DecHex(10));
        Assert.Equal(26, conversor.HexDec("1A"));
    }

    [Fact]
    public void BinHex_rellena_con_ceros_hasta_multiplo_de_4()
    {
        // 11010 is padded to 00011010; 0001 gives 1 and 1010 gives A.
        Assert.Equal("1A", conversor.BinHex("11010"));
    }

    [Fact]
    public void HexBin_conserva_los_4_bits_de_cada_digito()
    {
        // 1 becomes 0001, so leading zeros are kept.
        Assert.Equal("00011010", conversor.HexBin("1A"));
    }
}
