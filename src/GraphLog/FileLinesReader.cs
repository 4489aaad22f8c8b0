using System.Collections.Generic;
using System.IO;

namespace GraphLog
{
    /// <summary>
    /// Reads a text log line by line; a missing file throws.
    /// </summary>
    public class FileLinesReader
    {
        public List<string> GetNmeaLines(string path)
        {
            return new List<string>(File.ReadAllLines(path));
        }
    }
}
