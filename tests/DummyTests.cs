/*
 * Checks that the example dictionary holds exactly three entries keyed by call signature: an index
 * array, a match flag and a reversed greeting.
 */
using System.Collections.Generic;
using Xunit;

namespace LansaNor.NET.Extensions.IO.Tests
{
    public class DummyTests
    {
        [Fact]
        public void GetExampleShowsThreeCalls()
        {
            Dictionary<string, object> example = new Dummy().GetExample();
            Assert.Equal(3, example.Count);
            Assert.Equal(new int[] { 1, 7 }, example["IndexOf(char[] values)"]);
            Assert.Equal(true, example["Match(string pattern)"]);
            Assert.Equal("!tleW ollaH", example["Reverse()"]);
        }
    }
}
