/*
 * Chooses a wave boundary file handler, either from a file's first line or from a model type,
 * through a lazily created single instance. The file overload opens the file read-only while
 * allowing other writers, reads one line and releases the file before deciding. A first line
 * starting with 'WAVEWATCH III SPECTRA' yields a WWIII handler; any other line yields a SWAN
 * handler.
 */
using System;
using System.IO;
using ValroDor.ModelFiles.DAL.Models.WWIII;
using ValroDor.ModelFiles.DAL.Models.SWAN;
using ValroDor.Operational.Domain.Models;

namespace ValroDor.ModelFiles.DAL.Models
{
    public class WaveHandlerBuilder
    {
        private static WaveHandlerBuilder current;

        /// <summary>
        /// The instance is created on first access and reused for every later call.
        /// </summary>
        public static WaveHandlerBuilder Current
        {
            get
            {
                if (current == null)
                    current = new WaveHandlerBuilder();
                return current;
            }
        }

        private WaveHandlerBuilder()
        {

        }

        /// <summary>
        /// Example: a first line of "  'WAVEWATCH III SPECTRA'   3 ..." trims to a match and
        /// returns the WWIII handler. For an empty file ReadLine returns null and Trim throws
        /// NullReferenceException.
        /// </summary>
        public IWaveBoundaryHandler GetWaveBoundaryHandler(String fileName)
        {
            // FileShare.ReadWrite allows opening the file even while another process has it open
            // for writing.
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader reader = new StreamReader(fileStream);
            String firstLine = reader.ReadLine();

            reader.Close();
            reader.DiscardBufferedData();
            reader.Dispose();

            fileStream.Close();
            fileStream.Dispose();

            if (firstLine.Trim().StartsWith("'WAVEWATCH III SPECTRA'"))
                return new WWIIBoundaryFielHandler();
            else 
                return new SWANBoundaryFileHandler();
        }

        /// <summary>
        /// Only Swan and WWIII produce a handler; every other model type, including ones not
        /// listed, falls through to return null, so callers must check the result.
        /// </summary>
        public IWaveBoundaryHandler GetWaveBoundaryHandler(ModelTypes type)
        {
            switch (type)
            {
                case ModelTypes.DamBreachAnalysis:
                    break;
                case ModelTypes.HSMType1:
                    break;
                case ModelTypes.Swan:
                    return new SWANBoundaryFileHandler();
                case ModelTypes.WWIII:
                    return new WWIIBoundaryFielHandler();
                case ModelTypes.LandSedimentTransport:
                    break;
                case ModelTypes.SewerGems:
                    break;
                case ModelTypes.WaterGems:
                    break;
                case ModelTypes.Gstarsedy:
                    break;
                case ModelTypes.MohidLand:
                    break;
                case ModelTypes.MohidWater:
                    break;
                default:
                    break;
            }

            return null;
        }
    }
}
