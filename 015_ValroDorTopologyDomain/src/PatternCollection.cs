/*
 * Groups pattern strings under a numeric category type and a category name. The constructor starts
 * Patterns as an empty list, so callers can add to it straight away. The setter can replace that
 * list with any other list, null included.
 */
using System.Collections.Generic;
using GeoAPI.Geometries;

namespace ValroDor.Topology.Domain
{
    public class PatternCollection
    {
        #region Fields

        private int patternCategoryType;

        private string patternCategoryName;

        private List<string> patterns;

        #endregion

        #region Properties

        public int PatternCategoryType
        {
            get { return patternCategoryType; }
            set { patternCategoryType = value; }
        }

        public string PatternCategoryName
        {
            get { return patternCategoryName; }
            set { patternCategoryName = value; }
        }

        public List<string> Patterns
        {
            get { return patterns; }
            set { patterns = value; }
        }
        #endregion

        #region Constructors

        public PatternCollection()
        {
            // Without this, Patterns would be null until a caller assigned it.
            Patterns = new List<string>();
        }

        #endregion
    }
}
