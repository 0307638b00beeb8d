/*
 * Checks that Arguments reads slash, dash and double-dash switches with '=', ':' or the next token
 * as value, matches keys case-insensitively and strips quotes.
 */
using CommandLine.Utility;
using Xunit;

namespace DocumentImaging.Tests
{
    public class ArgumentsTests
    {
        [Fact]
        public void ParsesEveryFormFirstOccurrenceWinning()
        {
            Arguments arguments = new Arguments(new[] {
                "/Source=C:\\a.pdf", "-Target:\"out dir\"", "--TIFFCompression", "LZW", "/debug",
                "/source=b.pdf", "stray", "--endPage", "'7'", "/last" });

            // The later "/source=b.pdf" is ignored, so the first occurrence of a repeated switch
            // keeps its value.
            Assert.Equal("C:\\a.pdf", arguments["SOURCE"]);
            Assert.Equal("out dir", arguments["target"]);
            Assert.Equal("LZW", arguments["TIFFCompression"]);
            // A switch with no value reads as "true". The bare "stray" token never becomes a key.
            Assert.Equal("true", arguments["debug"]);
            Assert.Equal("7", arguments["endPage"]);
            Assert.Equal("true", arguments["last"]);
            Assert.Null(arguments["stray"]);
            Assert.Null(arguments["Output"]);
        }
    }
}
