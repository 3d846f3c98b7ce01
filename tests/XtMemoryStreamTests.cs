/*
 * Tests the in-memory stream's text writes, reads from an offset and saving to disk.
 */
using System;
using System.IO;
using Xunit;

namespace LansaNor.NET.Extensions.IO.Tests
{
    public class XtMemoryStreamTests
    {
        [Fact]
        public void WritesAndReadsBackFromByteOffset()
        {
            XtMemoryStream stream = new XtMemoryStream();
            stream.Write("é");
            stream.WriteLine("ab");
            Assert.Equal("éab" + Environment.NewLine, stream.ReadContentAsString());
            // The offset counts bytes rather than characters: é fills the first two bytes, so
            // offset 2 starts at a.
            Assert.Equal("ab" + Environment.NewLine, stream.ReadContentAsString(2));
            stream.Write("c");
            // Reading does not consume content, and a later write appends after everything written
            // so far.
            Assert.Equal("éab" + Environment.NewLine + "c", stream.ReadContentAsString());
        }

        [Fact]
        public void SaveReplacesFileWithWholeContent()
        {
            string path = Path.GetTempFileName();
            // Longer existing text shows that Save truncates the file instead of overwriting only
            // its first bytes.
            File.WriteAllText(path, "a much longer text already there");
            XtMemoryStream stream = new XtMemoryStream();
            stream.Write("saved");
            stream.Save(path);
            Assert.Equal("saved", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
