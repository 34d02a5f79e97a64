/*
 * Writes a small keyword file to a temp path and reads it with EnterData. It walks node blocks,
 * reads keys inside and outside blocks, and rewinds to the first block. It then rewrites the same
 * path in write mode and reads the new block back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MOHID.Utils;
using Xunit;

namespace ValroDor.Tests.MOHIDUtils
{
    public class EnterDataTests
    {
        [Fact]
        public void ReadsBlocksAndKeys_WritesAndReadsBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
            // The "! comment" tail must be dropped on reading, because TITLE is expected to be
            // just "Net 1".
            File.WriteAllLines(file, new[] { "TITLE : Net 1 ! comment", "<BeginNode>", "ID : 1", "COORDINATES : 1.5 -2.5", "<EndNode>",
                "<BeginNode>", "ID : 2", "OPEN : 1", "<EndNode>" });
            EnterData data = new EnterData(file, FileAccess.Read);
            List<int> ids = new List<int>();
            bool open = false;
            // Each ExtractBlock call moves to the next node block and returns false after the last
            // one, so this loop runs twice.
            while (data.ExtractBlock("<BeginNode>", "<EndNode>"))
            {
                int id = 0;
                data.GetData("ID", ref id);
                ids.Add(id);
                // Only the second block has OPEN, so open ends up true.
                data.GetData("OPEN", ref open);
            }
            Assert.Equal(new[] { 1, 2 }, ids);
            Assert.True(open);
            string title = null;
            // TITLE sits outside any block and is still found after block extraction has run out.
            Assert.True(data.GetData("TITLE", ref title));
            Assert.Equal("Net 1", title);

            data.RewindBuffer();
            Assert.True(data.ExtractBlock("<BeginNode>", "<EndNode>"));
            IList<double> coordinates = new List<double>();
            data.GetData("COORDINATES", ref coordinates);
            Assert.Equal(new[] { 1.5, -2.5 }, coordinates);
            // After the rewind, the current block is the first node again. That block has no OPEN
            // key, so the lookup returns false.
            Assert.False(data.GetData("OPEN", ref open));

            // Write mode on the same path replaces the earlier contents. The last ExtractBlock
            // returning false shows that only the one reach block remains.
            EnterData output = new EnterData(file, FileAccess.Write);
            output.WriteLine("<BeginReach>");
            output.WriteLine("LENGTH", 12.5);
            output.WriteLine("<EndReach>");
            output.Save();
            EnterData back = new EnterData(file, FileAccess.Read);
            double length = 0;
            Assert.True(back.ExtractBlock("<BeginReach>", "<EndReach>"));
            Assert.True(back.GetData("LENGTH", ref length));
            Assert.Equal(12.5, length);
            Assert.False(back.ExtractBlock("<BeginReach>", "<EndReach>"));
            File.Delete(file);
        }
    }
}
