/*
 * Holds a nullable start and end stream position; Complete is true only when both are set.
 */
using System;

namespace ValroDor.ModelFiles.DAL.Models
{
    public struct StreamInterval
    {
        public Int64? StartPosition { get; set; }
        public Int64? EndPosition { get; set; }

        public Boolean Complete
        {
            get
            {
                return (StartPosition != null && EndPosition != null);
            }
        }
    }
}
