/*
 * Extends MemoryStream with a StreamWriter and a StreamReader that are both bound to the stream
 * itself. Text written through the wrapper methods goes into the in-memory buffer, and can then be
 * read back as a string or saved to a file. Reading and saving flush the writer first, because the
 * writer buffers text that would otherwise not yet be in the stream.
 */
using System.IO;

namespace LansaNor.NET.Extensions.IO
{
    public class XtMemoryStream : MemoryStream
    {
        private StreamWriter streamWriter;
        private StreamReader streamReader;
        private FileStream fileStream;

        public XtMemoryStream()
        {
            streamWriter = new StreamWriter(this);
            streamReader = new StreamReader(this);
        }

        ~XtMemoryStream()
        {
            streamWriter.Dispose();
            streamReader.Dispose();
        }

        public void WriteLine (string text) {
            streamWriter.WriteLine(text);
        }

        public void Write (string text) {
            streamWriter.Write(text);
        }

        public string ReadContentAsString (long start = 0) {
              streamWriter.Flush();
              // Writing leaves the shared position at the end, so it is moved back before reading;
              // start is a byte offset, not a character index.
              this.Position = start;
              return streamReader.ReadToEnd();
        }

        public void Save (string file_path) {
              streamWriter.Flush();
              // FileMode.Create overwrites any existing file, and WriteTo copies the whole buffer
              // whatever the current Position is.
              using (fileStream = new FileStream(file_path, FileMode.Create))
              {
                   this.WriteTo(fileStream);
              }
        }
    }
}
