/*
 * Reads a binary simulation results file in two phases: CheckRunStatus validates the file and
 * records where the period records start, then GetBasicOutput reads the element counts, the
 * per-element variable counts and the reporting times. After both calls, GetSubcatchOutVal,
 * GetNodeOutVal and GetLinkOutVal seek straight to one 4-byte float. Each of them computes its
 * byte position from the shared offsets and counts. All reads go through one FileStream and
 * BinaryReader pair that is opened by OpenOutputFile and released by CloseOutputFile.
 */
using System;
using System.IO;

namespace ValroDor.ModelFiles.DAL.Models.SWMM
{
    public class SWMBinaryReader
    {
        /// <summary>
        /// Compared with both the first and the last integer of the file; a mismatch at either end
        /// makes CheckRunStatus report the run as incomplete.
        /// </summary>
        private int magicNumber = 516114522;
        /// <summary>
        /// Byte width of every integer and float record; all offset arithmetic multiplies a value
        /// count by this.
        /// </summary>
        private int recordSize = 4;
        /// <summary>
        /// Lower and upper bounds, both inclusive, for the version integer read as the file's
        /// second integer.
        /// </summary>
        private int versionD1 = 50001;
        private int versionD2 = 50018;
        private FileStream fileStream;
        private BinaryReader reader;
        private string pathFile;
        /// <summary>
        /// Set from the file trailer by CheckRunStatus and used by GetBasicOutput as the base
        /// position of the variable-count section.
        /// </summary>
        private long offSet0;
        /// <summary>
        /// Byte position of the first period's record, also read from the trailer; the value
        /// readers add whole-period offsets to it.
        /// </summary>
        private long offSet1;
        /// <summary>
        /// Byte length of one period's record, computed at the end of GetBasicOutput; it stays zero
        /// until then.
        /// </summary>
        private long offSet2;
        private int nSysViews;
        private DateTime _reportStartDate;
        private DateTime _reportEndDate;
        private TimeSpan _reportStep;
        private long _nPeriods;
        private int _nLinks;
        private int _nLinksVars;
        private int _nNodes;
        private int _nNodesVars;
        private int _nSubcatchs;
        private int _nSubcatchsVars;
        private int _nPolluts;
        private int _nsysVars;
        private int _qUnits;

        public DateTime ReportStartDate
        {
            get
            {
                return _reportStartDate;
            }
            private set
            {
                this._reportStartDate = value;
            }
        }

        public DateTime ReportEndDate
        {
            get
            {
                return _reportEndDate;
            }
            private set
            {
                this._reportEndDate = value;
            }
        }

        public TimeSpan ReportStep
        {
            get
            {
                return _reportStep;
            }
            private set
            {
                this._reportStep = value;
            }
        }

        public long NPeriods
        {
            get
            {
                return _nPeriods;
            }
            private set
            {
                this._nPeriods = value;
            }
        }

        public int NLinks
        {
            get
            {
                return _nLinks;
            }
            private set
            {
                this._nLinks = value;
            }
        }

        public int NLinksVars
        {
            get
            {
                return _nLinksVars;
            }
            private set
            {
                this._nLinksVars = value;
            }
        }

        public int NNodes
        {
            get
            {
                return _nNodes;
            }
            private set
            {
                this._nNodes = value;
            }
        }

        public int NNodesVars
        {
            get
            {
                return _nNodesVars;
            }
            private set
            {
                this._nNodesVars = value;
            }
        }

        public int NSubcatchs
        {
            get
            {
                return _nSubcatchs;
            }
            private set
            {
                this._nSubcatchs = value;
            }
        }

        public int NSubcatchsVars
        {
            get
            {
                return _nSubcatchsVars;
            }
            private set
            {
                this._nSubcatchsVars = value;
            }
        }

        public int NPolluts
        {
            get
            {
                return _nPolluts;
            }
            private set
            {
                this._nPolluts = value;
            }
        }

        public int NsysVars
        {
            get
            {
                return _nsysVars;
            }
            private set
            {
                this._nsysVars = value;
            }
        }

        public int QUnits
        {
            get
            {
                return _qUnits;
            }
            private set
            {
                this._qUnits = value;
            }
        }


        /// <summary>
        /// Any stream already open is closed before the new one is opened, so a single instance
        /// reads one file at a time.
        /// </summary>
        public void OpenOutputFile(string filename)
        {
            this.pathFile = filename;
            if (this.fileStream != null)
                this.CloseOutputFile();
            this.fileStream = System.IO.File.OpenRead(filename);
            this.reader = new BinaryReader((Stream)this.fileStream);
        }

        /// <summary>
        /// Closes and disposes the stream and its reader when one was opened; otherwise only the
        /// path is cleared.
        /// </summary>
        public void CloseOutputFile()
        {
            this.pathFile = (string)null;
            if (this.fileStream == null)
                return;
            this.fileStream.Close();
            this.reader.Close();
            this.fileStream.Dispose();
        }

        /// <summary>
        /// Returns an empty string when every check passes; otherwise it returns the message for
        /// the first failing check. Must run before GetBasicOutput, because it sets offSet0,
        /// offSet1 and NPeriods.
        /// </summary>
        public string CheckRunStatus(string filename)
        {
            this.OpenOutputFile(filename);
            // The trailer is the last six integers: 6 × 4 = 24 bytes back from the end of the
            // file.
            this.offSet0 = -6 * this.recordSize;
            this.fileStream.Seek(this.offSet0, SeekOrigin.End);
            // The first trailer integer is read only to move forward; the next read overwrites it,
            // so offSet0 ends up holding the second integer.
            this.offSet0 = this.reader.ReadInt32();
            this.offSet0 = this.reader.ReadInt32();
            this.offSet1 = this.reader.ReadInt32();
            this.NPeriods = this.reader.ReadInt32();
            int errorCode = this.reader.ReadInt32();
            int endMagicNumber = this.reader.ReadInt32();
            // Rewinds to read the leading magic number and version so they can be compared after
            // the trailer.
            this.fileStream.Seek(0L, SeekOrigin.Begin);
            int startMagicNumber = this.reader.ReadInt32();
            int version = this.reader.ReadInt32();
            // Checks run in this order: matching magic numbers, zero error code, at least one
            // period, then version range. A file that fails several checks reports only the first.
            if (this.magicNumber != endMagicNumber || this.magicNumber != startMagicNumber)
                return "Run imcompleta";
            if (errorCode != 0)
                return "Run com erros";
            if (this.NPeriods <= 0L)
                return "Run sem resultados";
            if (version < this.versionD1 || version > this.versionD2)
                return "Versão Errada";
            return string.Empty;
        }

        /// <summary>
        /// Needs an open file and a prior CheckRunStatus call; it fills the count properties, the
        /// report dates and offSet2, which every value reader depends on.
        /// </summary>
        public void GetBasicOutput()
        {
            this.fileStream.Seek(0L, SeekOrigin.Begin);
            // Skips the magic number and version, which CheckRunStatus has already checked.
            this.reader.ReadInt32();
            this.reader.ReadInt32();
            this.QUnits = this.reader.ReadInt32();
            this.NSubcatchs = this.reader.ReadInt32();
            this.NNodes = this.reader.ReadInt32();
            this.NLinks = this.reader.ReadInt32();
            this.NPolluts = this.reader.ReadInt32();
            // Skips one fixed-size block per element kind. Example: 2 subcatchments, 3 nodes and 1
            // link give (2+2)·4 + (9+4)·4 + (5+6)·4 = 16 + 52 + 44 = 112 bytes past offSet0.
            long offset = (long)(this.NSubcatchs + 2) * (long)this.recordSize + (long)(3 * this.NNodes + 4) * (long)this.recordSize + (long)(5 * this.NLinks + 6) * (long)this.recordSize + this.offSet0;
            this.fileStream.Seek(offset, SeekOrigin.Begin);
            this.NSubcatchsVars = this.reader.ReadInt32();
            // Each variable list is a count followed by that many integer codes; the codes are
            // read only to skip past them, and only the counts are kept.
            for (int index = 0; index < this.NSubcatchsVars; ++index)
                this.reader.ReadInt32();
            this.NNodesVars = this.reader.ReadInt32();
            for (int index = 0; index < this.NNodesVars; ++index)
                this.reader.ReadInt32();
            this.NLinksVars = this.reader.ReadInt32();
            for (int index = 0; index < this.NLinksVars; ++index)
                this.reader.ReadInt32();
            this.NsysVars = this.reader.ReadInt32();
            for (int index = 0; index < this.NsysVars; ++index)
                this.reader.ReadInt32();
            double num = this.reader.ReadDouble();
            // The stored double counts days from 1899-12-30, so 1.5 becomes 1899-12-31 12:00.
            this.ReportStartDate = new DateTime(1899, 12, 30) + TimeSpan.FromDays(num);
            this.ReportStep = TimeSpan.FromSeconds((double)this.reader.ReadInt32());
            // The start is moved forward by one step, so the first reported value is stamped one
            // step after the stored start time.
            this.ReportStartDate += this.ReportStep;
            // Example: 4 periods with a 600 s step end 3 × 600 = 1800 s after the shifted start.
            this.ReportEndDate = this.ReportStartDate + TimeSpan.FromSeconds((double)(this.NPeriods - 1L) * this.ReportStep.TotalSeconds);
            // The 8 leading bytes precede the values of each period; the value readers skip them
            // with their own +8. Example: 2 subcatchments × 4 vars, 3 nodes × 6, 1 link × 5 and 3
            // system vars give 8 + 4·34 = 144 bytes.
            this.offSet2 = (long) (8 + this.recordSize * (this.NSubcatchs * this.NSubcatchsVars + this.NNodes * this.NNodesVars + this.NLinks * this.NLinksVars + this.NsysVars));
        }

        /// <summary>
        /// Within a period, subcatchment values come first, stored element by element. Example:
        /// catchment 1, variable 2, with 4 vars each → offSet1 + period·offSet2 + 8 + 4·(4+2) = +32
        /// bytes into the period.
        /// </summary>
        public float GetSubcatchOutVal(int variable, long period, int catchment)
        {
            long offset = (long) ((double) this.offSet1 + (double) period * (double) this.offSet2 + (double) 8 + (double) this.recordSize * (double) (catchment * this.NSubcatchsVars + variable));
            this.fileStream.Seek(offset, SeekOrigin.Begin);
            return this.reader.ReadSingle();
        }

        public float GetLinkOutVal(int variable, long period, int link)
        {
            // Link values follow all subcatchment and node values. With the counts from the
            // offSet2 example, link 0 variable 2 sits at 4·(8+18+0+2) = 112 bytes after the
            // period's 8-byte lead.
            long offset = (long) ((double) this.offSet1 + (double) period * (double) this.offSet2 + (double) 8 + (double) this.recordSize * (double) (this.NSubcatchs * this.NSubcatchsVars + this.NNodes * this.NNodesVars + link * this.NLinksVars + variable));
            this.fileStream.Seek(offset, SeekOrigin.Begin);
            return this.reader.ReadSingle();
        }

        public float GetNodeOutVal(int variable, long period, int node)
        {
            // Node values follow all subcatchment values. Example: 8 subcatchment values, node 2
            // with 6 vars, variable 1 → 4·(8+12+1) = 84 bytes after the 8-byte lead.
            long offset = (long) ((double) this.offSet1 + (double) period * (double) this.offSet2 + (double) 8 + (double) this.recordSize * (double) (this.NSubcatchs * this.NSubcatchsVars + node * this.NNodesVars + variable));
            this.fileStream.Seek(offset, SeekOrigin.Begin);
            return this.reader.ReadSingle();
        }
    }
}
