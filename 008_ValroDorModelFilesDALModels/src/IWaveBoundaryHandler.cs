/*
 * Declares wave boundary file handling: a file is parsed into a WaveBoundaryFile, several files
 * are joined into one target, or a file is cut to a new time window.
 */
using ValroDor.MetaData.Domain.WaveBoundaries;
using System;
using System.Collections.Generic;

namespace ValroDor.ModelFiles.DAL.Models
    {
        public interface IWaveBoundaryHandler
            {
                WaveBoundaryFile BuildWaveBoundaryFile(String fileName);

                void ConcatenateBoundaryFiles(IList<string> files, string targetFile);

                void CutFileTimes(String file, DateTime newStartDate, DateTime newEndDate);
            }
    }
