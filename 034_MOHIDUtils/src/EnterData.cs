using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MOHID.Utils
{
    /// <summary>
    /// Reads and writes MOHID keyword files: lines "KEYWORD : value" ('!' starts a comment), grouped in blocks
    /// such as &lt;BeginNode&gt; ... &lt;EndNode&gt;. Numbers use the invariant culture.
    /// </summary>
    public class EnterData
    {
        private readonly string fileName;
        private readonly List<string> lines;
        // First line the next ExtractBlock searches from.
        private int position;
        // The block GetData searches; null means the whole file.
        private EnterDataBlock block;

        /// <summary>Read (or ReadWrite) loads the file; Write starts empty and Save writes it.</summary>
        public EnterData(string fileName, FileAccess access)
        {
            this.fileName = fileName;
            lines = access == FileAccess.Write ? new List<string>() : new List<string>(File.ReadAllLines(fileName));
        }

        /// <summary>Moves to the next block between the two tags; false, and the whole file again, at the end.</summary>
        public bool ExtractBlock(string beginTag, string endTag)
        {
            for (int start = position; start < lines.Count; start++)
            {
                if (lines[start].Trim() != beginTag) continue;
                for (int end = start + 1; end < lines.Count; end++)
                {
                    if (lines[end].Trim() != endTag) continue;
                    block = new EnterDataBlock(start, end, beginTag, endTag);
                    position = end + 1;
                    return true;
                }
            }
            block = null;
            position = lines.Count;
            return false;
        }

        public void RewindBuffer()
        {
            position = 0;
            block = null;
        }

        public bool GetData(string key, ref int value)
        {
            string text = Find(key);
            if (text != null) value = int.Parse(text, CultureInfo.InvariantCulture);
            return text != null;
        }

        public bool GetData(string key, ref double value)
        {
            string text = Find(key);
            if (text != null) value = double.Parse(text, CultureInfo.InvariantCulture);
            return text != null;
        }

        public bool GetData(string key, ref string value)
        {
            string text = Find(key);
            if (text != null) value = text;
            return text != null;
        }

        /// <summary>MOHID logicals are 1 / 0; true / false are read too.</summary>
        public bool GetData(string key, ref bool value)
        {
            string text = Find(key);
            if (text != null) value = text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            return text != null;
        }

        /// <summary>A list of numbers separated by spaces.</summary>
        public bool GetData(string key, ref IList<double> values)
        {
            string text = Find(key);
            if (text == null) return false;
            values = new List<double>();
            foreach (string item in text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                values.Add(double.Parse(item, CultureInfo.InvariantCulture));
            return true;
        }

        public void WriteLine(string line)
        {
            lines.Add(line);
        }

        public void WriteLine(string key, int value)
        {
            WriteLine(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteLine(string key, double value)
        {
            WriteLine(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void WriteLine(string key, string value)
        {
            lines.Add(key + " : " + value);
        }

        public void Save()
        {
            File.WriteAllLines(fileName, lines);
        }

        /// <summary>The value of the first line of the current block (or file) whose keyword is key, or null.</summary>
        private string Find(string key)
        {
            int first = block == null ? 0 : block.StartLine + 1;
            int last = block == null ? lines.Count : block.EndLine;
            for (int i = first; i < last; i++)
            {
                string line = lines[i];
                int comment = line.IndexOf('!');
                if (comment >= 0) line = line.Substring(0, comment);
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim() == key) return line.Substring(colon + 1).Trim();
            }
            return null;
        }
    }
}
