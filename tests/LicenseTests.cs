using GameExplorerLite;
using Xunit;

public class LicenseTests
{
    [Theory]
    [InlineData("PROG-ABCD-EFGH-JKL")]      // too short
    [InlineData("PROG-ABCD-EFGH-JKLMN")]    // too long
    [InlineData("PRXG-ABCD-EFGH-JKLM")]     // no "PROG"
    [InlineData("PROG-ABCO-EFGH-JKLM")]     // O is not in the alphabet
    [InlineData("PROG-AB01-EFGH-JKLM")]     // nor 0 and 1
    [InlineData("PROG-ABCI-EFGH-JKLM")]     // nor I
    [InlineData("PROG-ABCD-EFGH-JKLM")]     // well formed, wrong check characters
    [InlineData("")]
    [InlineData(null)]
    public void IsValid_refuses_malformed_and_wrong_codes(string? code) =>
        Assert.False(License.IsValid(code));

    [Fact]
    public void Normalize_drops_dashes_and_spaces_and_upper_cases() =>
        Assert.Equal("PROGABCDEFGH", License.Normalize(" prog-abcd efgh "));

    [Fact]
    public void Format_groups_the_code_in_fours() =>
        Assert.Equal("PROG-ABCD-EFGH-JKLM", License.Format("progabcdefghjklm"));
}
