/*
 * Enumerations used for MOHID files; the time series units carry explicit numbers, and Unknown is
 * zero, which is the default value.
 */
namespace ValroDor.ModelFiles.DAL.Models.Mohid
    {
        public enum MOHIDFileType
            {
                HDF,
                GRIDData,
                TimeSerie
            }

        public enum MOHIDTSUnits
            {
                Unknown=0,
                SECONDS=1,
                MINUTES=2,
                HOURS=3,
                DAYS=4,
                MONTHS=5
            }

    }
