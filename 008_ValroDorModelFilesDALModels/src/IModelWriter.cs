/*
 * Declares how model input files are written: hot-start files are saved or copied, the simulation
 * time window and time series are written, and Close ends the writing.
 */
using ValroDor.TimeSeries.Domain;
using System;

namespace ValroDor.ModelFiles.DAL.Models
    {
        public interface IModelWriter
            {

                string InputFile { get; }

                void SaveHotsartFile(DateTime dateTime, string fromFile, string toFile);

                void WriteHotStart(string inputHotStart, string outputHotstart);
                void WriteTimeControll(DateTime startTime, DateTime endTime);
                void WriteTimeSerie(TimeSerie timeSerie);

                void Close();
            }
    }
