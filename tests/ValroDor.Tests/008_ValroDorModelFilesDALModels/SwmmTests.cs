/*
 * Tests for the SWMM model-file readers: the binary .out reader, the results wrapper that finds
 * .out positions from the element names in the .inp file, and the text .rpt report parser.
 * WriteOut builds synthetic .out files whose every cell holds Value of its own coordinates, so
 * each read can be checked against a computed number. The tests write to fixed temp paths and
 * reuse one reader across several files, closing it after each check.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ValroDor.ModelFiles.DAL.Models.SWMM;
using Xunit;

namespace ValroDor.Tests.ModelFiles
{
    public class SwmmTests
    {
        // Nodes J1 J2 O1, links C1 P1 OR1 W1 in the order SWMM numbers them, one pollutant.
        internal const string Inp = "[TITLE]\r\n\r\n[SUBCATCHMENTS]\r\n;;Name Raingage Outlet\r\nS1 RG1 J1 1 25 100 0.5 0\r\n" +
            "[JUNCTIONS]\r\nJ1 10 2 0 0 0\r\nJ2 9 2 0 0 0\r\n[OUTFALLS]\r\nO1 8 FREE NO\r\n" +
            "[CONDUITS]\r\nC1 J1 J2 100 0.01 0 0 0\r\n[PUMPS]\r\nP1 J2 O1 Curve1 ON 0 0\r\n" +
            "[ORIFICES]\r\nOR1 J2 O1 SIDE 0 0.65 NO\r\n[WEIRS]\r\nW1 J1 O1 TRANSVERSE 0 3.33 NO 0 0\r\n" +
            "[POLLUTANTS]\r\nTSS MG/L 0 0 0 0 0\r\n" +
            "[COORDINATES]\r\nJ1 -60000 -100000\r\nJ2 -59000 -100000\r\nO1 -58000 -100500\r\n[VERTICES]\r\nC1 -59500 -99900\r\n";

        // The value each .out cell holds: kind 0 subcatchment, 1 node, 2 link, 3 system.
        internal static float Value(int period, int kind, int element, int variable)
        {
            // Each digit encodes one coordinate: period 1, node (kind 1), element 2, variable 6
            // gives 1000 + 100 + 20 + 6 = 1126. Values stay distinct only while element and
            // variable stay below 10.
            return period * 1000 + kind * 100 + element * 10 + variable;
        }

        /// <summary>
        /// A SWMM 5.0 binary results file: header, property and variable sections, start date
        /// 2020-01-01 with a 600 s step, the periods, and the closing records.
        /// </summary>
        internal static void WriteOut(string path, int nSub, int nNodes, int nLinks, int nPoll, int periods, int version = 50018, int magicAtEnd = 516114522, int errorCode = 0)
        {
            // Variables per kind: subcatchments and nodes get 6 plus one per pollutant, links 5
            // plus one per pollutant, and the system 2. With one pollutant that is 7, 7 and 6, as
            // the first test expects.
            int[] vars = { 6 + nPoll, 6 + nPoll, 5 + nPoll, 2 };
            int[] counts = { nSub, nNodes, nLinks, 1 };
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // Header: the opening magic number, the version, a zero, then the three element
                // counts and the pollutant count.
                foreach (int v in new[] { 516114522, version, 0, nSub, nNodes, nLinks, nPoll }) w.Write(v);
                // No element names are written, so both the name offset and the input offset in
                // the closing records point here.
                int inputPos = (int)w.BaseStream.Position;
                foreach (int[] props in new[] { new[] { 1, nSub }, new[] { 3, nNodes }, new[] { 5, nLinks } })
                {
                    w.Write(props[0]);
                    // Each property section holds a count, that many codes, and that many values
                    // per element: three node properties over 3 nodes write 3 + 9 zeros.
                    for (int i = 0; i < props[0] + props[0] * props[1]; i++) w.Write(0);
                }
                foreach (int n in vars)
                {
                    w.Write(n);
                    // Each kind's variable count followed by the codes 0 to n-1.
                    for (int i = 0; i < n; i++) w.Write(i);
                }
                // Start date as an OLE automation double, then the 600 s report step. The reader
                // reports the first period one step later, at 00:10, and with 2 periods the end at
                // 00:20.
                w.Write(new DateTime(2020, 1, 1).ToOADate());
                w.Write(600);
                // The closing records point here as the first period.
                int outputPos = (int)w.BaseStream.Position;
                for (int p = 0; p < periods; p++)
                {
                    // Each period opens with a zero date, then float cells kind by kind, element
                    // by element and variable by variable.
                    w.Write(0.0);
                    for (int kind = 0; kind < 4; kind++)
                        for (int e = 0; e < counts[kind]; e++)
                            for (int v = 0; v < vars[kind]; v++) w.Write(Value(p, kind, e, v));
                }
                // Closing records. Changing magicAtEnd or errorCode, or writing 0 periods, yields
                // the broken runs checked below.
                foreach (int v in new[] { inputPos, inputPos, outputPos, periods, errorCode, magicAtEnd }) w.Write(v);
            }
        }

        [Fact]
        public void BinaryReaderReadsHeaderAndValuesAndRefusesBadRuns()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "swmmout")).FullName;
            string file = Path.Combine(dir, "run.out");
            WriteOut(file, 2, 3, 4, 1, 2);
            var reader = new SWMBinaryReader();
            // An empty status means the run is usable.
            Assert.Equal("", reader.CheckRunStatus(file));
            reader.GetBasicOutput();
            Assert.Equal(new[] { 2, 3, 4, 1, 7, 7, 6 }, new[] { reader.NSubcatchs, reader.NNodes, reader.NLinks, reader.NPolluts, reader.NSubcatchsVars, reader.NNodesVars, reader.NLinksVars });
            Assert.Equal(new DateTime(2020, 1, 1, 0, 10, 0), reader.ReportStartDate);
            Assert.Equal(new DateTime(2020, 1, 1, 0, 20, 0), reader.ReportEndDate);
            // The accessors take the variable, then the period, then the element: (3, 1, 1) is
            // Value(1, 0, 1, 3).
            Assert.Equal(Value(1, 0, 1, 3), reader.GetSubcatchOutVal(3, 1, 1));
            Assert.Equal(Value(1, 1, 2, 6), reader.GetNodeOutVal(6, 1, 2));
            Assert.Equal(Value(1, 2, 3, 1), reader.GetLinkOutVal(1, 1, 3));
            reader.CloseOutputFile();

            // Each broken file gives its own status text. Closing the reader after each check
            // releases the file before the next WriteOut recreates it.
            WriteOut(file, 1, 1, 1, 0, 1, magicAtEnd: 0);
            Assert.Equal("Run imcompleta", reader.CheckRunStatus(file));
            reader.CloseOutputFile();
            WriteOut(file, 1, 1, 1, 0, 1, errorCode: 1);
            Assert.Equal("Run com erros", reader.CheckRunStatus(file));
            reader.CloseOutputFile();
            WriteOut(file, 1, 1, 1, 0, 0);
            Assert.Equal("Run sem resultados", reader.CheckRunStatus(file));
            reader.CloseOutputFile();
            WriteOut(file, 1, 1, 1, 0, 1, version: 51000);
            Assert.Equal("Versão Errada", reader.CheckRunStatus(file));
            reader.CloseOutputFile();
        }

        [Fact]
        public void BinaryResultsFindElementsByInputName()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "swmmres")).FullName;
            // The appended outlet makes five links, numbered C1, P1, OR1, W1 and OL1, so W1 is
            // link 3 and OL1 is link 4.
            File.WriteAllText(Path.Combine(dir, "run.inp"), Inp + "[OUTLETS]\r\nOL1 J2 O1 0 TABULAR/DEPTH Curve1 NO\r\n");
            WriteOut(Path.Combine(dir, "run.out"), 1, 3, 5, 1, 2);
            var results = new SwmmBinaryResults(Path.Combine(dir, "run.out"), Path.Combine(dir, "run.inp"));
            try
            {
                // The weir comes after the orifice in the link numbering.
                Assert.Equal(new double[] { Value(0, 2, 3, 0), Value(1, 2, 3, 0) }, results.GetSpecificTimeSerie("W1", "Flow").Values.Select(v => v.Value));
                // Outlets come last, after the weirs.
                Assert.Equal(new double[] { Value(0, 2, 4, 0), Value(1, 2, 4, 0) }, results.GetSpecificTimeSerie("OL1", "Flow").Values.Select(v => v.Value));
                // O1 is the third node (index 2), and DepthNode is variable 0.
                Assert.Equal(Value(1, 1, 2, 0), results.GetSpecificTimeSerie("O1", "DepthNode").Values[1].Value);
                // The pollutant TSS follows the six node variables, so it reads variable 6.
                Assert.Equal(Value(0, 1, 1, 6), results.GetSpecificTimeSerie("J2", "TSS").Values[0].Value);
                // A name that is neither a node variable nor a pollutant reads no other variable.
                Assert.Null(results.GetSpecificTimeSerie("J2", "Depth"));
                // Link index 2 is OR1. Its series are the four link variables followed by the
                // pollutant.
                var all = results.GetAllTimeSeries(2, SwmmBinaryResults.StructureTypes.Link);
                Assert.Equal(new[] { "Flow", "Velocity", "Depth", "Percent", "TSS" }, all.Select(s => s.Name));
                // The third series, Depth, reads variable 1, so the series order is not the
                // variable order.
                Assert.Equal(Value(1, 2, 2, 1), all[2].Values[1].Value);
            }
            finally
            {
                results.CloseSWMResults();
            }
        }

        [Fact]
        public void TextReportSeriesInEachOfSwmmsDateOrders()
        {
            // One path, overwritten on each pass of the loop.
            string rpt = Path.Combine(Path.GetTempPath(), "swmm.rpt");
            // January 1st 2020 as SWMM writes it under DATE_FORMAT M/D/Y, Y/M/D and D/M/Y.
            foreach (string day in new[] { "JAN-01-2020", "2020-JAN-01", "01-JAN-2020" })
            {
                // A two-row subcatchment block, then a one-row link block, then the line of
                // asterisks that ends the report.
                File.WriteAllText(rpt,
                    "  <<< Subcatchment S1 >>>\r\n  ----------\r\n                      Precip.    Losses    Runoff\r\n  Date        Time      in/hr     in/hr       CFS\r\n  ----------\r\n" +
                    "  " + day + " 00:10:00    1.000     0.250     0.500\r\n  " + day + " 00:20:00    2.000     0.500     1.500\r\n\r\n" +
                    "  <<< Link C1 >>>\r\n  ----------\r\n                          Flow  Velocity     Depth  Capacity/\r\n  Date        Time         CFS    ft/sec        ft   Setting\r\n  ----------\r\n" +
                    "  " + day + " 00:10:00    3.000     0.700     0.400     0.100\r\n\r\n  ***********\r\n");
                var report = new SwmmResults();
                var link = report.GetAllTimeSeries(rpt, "C1", "Link");
                // The Capacity/Setting column comes back as the series named Percent.
                Assert.Equal(new[] { "Flow", "Velocity", "Depth", "Percent" }, link.Select(s => s.Name));
                Assert.Equal(new[] { 3.0, 0.7, 0.4, 0.1 }, link.Select(s => s.Values.Single().Value));
                var runoff = report.GetSpecificTimeSerie(rpt, "S1", "Subcatchment", "Runoff");
                Assert.Equal(new[] { 0.5, 1.5 }, runoff.Values.Select(v => v.Value));
                // Each value keeps its row's date, parsed the same way in all three date orders.
                Assert.Equal(new DateTime(2020, 1, 1, 0, 20, 0), runoff.Values[1].DateTime);
            }
        }

        [Fact]
        public void TextReportBlockIsTheElementsTableWithPollutantColumns()
        {
            // As SWMM 5.0 writes it: a warning naming the node, the node's table with a pollutant
            // column as the report's last block, then the closing lines.
            string rpt = Path.Combine(Path.GetTempPath(), "swmmqual.rpt");
            // The warning names Node J2 before its table, and the table is the last block,
            // followed by the timing lines instead of asterisks.
            File.WriteAllText(rpt, "\r\n  WARNING 02: maximum depth increased for Node J2\r\n  \r\n  ************\r\n  Node Results\r\n  ************\r\n  \r\n" +
                "  <<< Node J2 >>>\r\n  ----------------------------------------------------------------------------\r\n" +
                "                           Inflow  Flooding     Depth      Head       TSS\r\n  Date        Time            CFS       CFS      feet      feet      MG/L\r\n" +
                "  ----------------------------------------------------------------------------\r\n" +
                "   JAN-01-2020 00:10:00      1.000     0.000     0.500    10.500    12.000\r\n   JAN-01-2020 00:20:00      2.000     0.000     0.600    10.600    13.000\r\n  \r\n\r\n" +
                "  Analysis begun on:  Wed Jan  1 10:00:00 2020\r\n  Analysis ended on:  Wed Jan  1 10:00:02 2020\r\n  Total elapsed time: 00:00:02");
            var report = new SwmmResults();
            var node = report.GetAllTimeSeries(rpt, "J2", "Node");
            // Series 2 is the Depth column, after Inflow and Flooding.
            Assert.Equal(new[] { 0.5, 0.6 }, node[2].Values.Select(v => v.Value));
            // On a thread whose culture writes a decimal comma the report still reads as SWMM
            // writes it, and the thread keeps its culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // pt-PT writes a decimal comma, so parsing 10.500 with the thread's culture would not
            // give 10.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
            try
            {
                Assert.Equal(new[] { 10.5, 10.6 }, report.GetSpecificTimeSerie(rpt, "J2", "Node", "Head").Values.Select(v => v.Value));
                Assert.Equal("pt-PT", Thread.CurrentThread.CurrentCulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // A column the block lacks yields null, not another column's series.
            Assert.Null(report.GetSpecificTimeSerie(rpt, "J2", "Node", "Level"));
        }
    }
}
