/*
 * A time series whose values stay in an external SQL table. It stores a connection string and
 * three query templates, built once from table and column names, and fills in the time bounds on
 * request. GetQuery reads the rows inside a range, while the min and max queries each fetch the
 * single nearest row just outside one end. The templates carry @StartDate and @EndDate markers
 * that the Get methods replace with quoted minute-precision timestamps.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [DataContract, Serializable]
    public class PointerTimeSeries : TimeSerie
    {
        #region fields

        /// <summary>
        /// LogIn and Pass have no DataMember, so data-contract serialization leaves them out while
        /// binary serialization keeps them.
        /// </summary>
        private string _logIn;
        private string _pass;
        private string _conectionString;
        private string _searchQuery;
        private string _mindate;
        private string _maxdate;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the LogIn.
        /// </summary>
        public virtual string LogIn
        {
            get { return _logIn; }
            set { _logIn = value; }
        }

        /// <summary>
        /// Gets or sets the Pass.
        /// </summary>
        public virtual string Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        /// <summary>
        /// Gets or sets the ConectionString.
        /// </summary>
        [DataMember]
        public virtual string ConectionString
        {
            get { return _conectionString; }
            set { _conectionString = value; }
        }

        /// <summary>
        /// Gets or sets the SearchQuery.
        /// </summary>
        [DataMember]
        public virtual string SearchQuery
        {
            get { return _searchQuery; }
            set { _searchQuery = value; }
        }

        /// <summary>
        /// Gets or sets the Mindate.
        /// </summary>
        [DataMember]
        public virtual string MindateQuery
        {
            get { return _mindate; }
            set { _mindate = value; }
        }

        /// <summary>
        /// Gets or sets the Maxdate.
        /// </summary>
        [DataMember]
        public virtual string MaxDateQuery
        {
            get { return _maxdate; }
            set { _maxdate = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PointerTimeSeries"/> class with default values
        /// </summary>
        public PointerTimeSeries()
        {
            //empty constructor
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointerTimeSeries"/> class.
        /// </summary>
        public PointerTimeSeries(string ConnectionString, string Table,
                                    string DateColumn, string SignalColumn, string ValueColumn,
                                    string dbSignalID)
        {
            // Inputs are escaped before concatenation. A ] inside a name is doubled so it stays
            // within its [ ] quoting, and a ' in the signal id is doubled so it stays within the
            // literal; for example, table a]b becomes [a]]b]. A null input stays null and
            // concatenates as an empty string.
            Table = EscapeIdentifier(Table);
            DateColumn = EscapeIdentifier(DateColumn);
            SignalColumn = EscapeIdentifier(SignalColumn);
            ValueColumn = EscapeIdentifier(ValueColumn);
            dbSignalID = EscapeLiteral(dbSignalID);
            ConectionString = ConnectionString;
            // The range query returns this signal's rows from start through end inclusive, oldest
            // first, with the date aliased Data and the value aliased value.
            SearchQuery = "SELECT [" + DateColumn + "] AS [Data], [" + ValueColumn + "] AS [value] " +
                            "FROM [" + Table + "] WHERE [" + SignalColumn + "]= '" + dbSignalID + "' " +
                            "AND [" + DateColumn + "] >= @StartDate " +
                            " AND [" + DateColumn + "] <= @EndDate ORDER BY [" + DateColumn + "] ASC";
            // Returns the latest row strictly before the start, found by sorting descending and
            // taking the first.
            MindateQuery = "SELECT TOP 1 [" + DateColumn + "] AS [Data], [" + ValueColumn + "] AS [value] " +
                            "FROM [" + Table + "] WHERE [" + SignalColumn + "]= '" + dbSignalID + "' " +
                            "AND [" + DateColumn + "] < @StartDate ORDER BY [" + DateColumn + "] DESC";
            // Returns the earliest row strictly after the end. Together with the min query it
            // gives the neighbours just outside a range.
            MaxDateQuery = "SELECT TOP 1 [" + DateColumn + "] AS [Data], [" + ValueColumn + "] AS [value] " +
                            "FROM [" + Table + "] WHERE [" + SignalColumn + "]= '" + dbSignalID + "' " +
                            "AND [" + DateColumn + "] > @EndDate ORDER BY [" + DateColumn + "] ASC";
            // This constructor sets them to empty strings. The parameterless constructor leaves
            // them and every query null.
            LogIn = "";
            Pass = "";
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gets the conection.
        /// </summary>
        public virtual string GetConection()
        {
            return ConectionString;
        }

        /// <summary>
        /// Gets the query.
        /// </summary>
        /// <param name="startTime">The start date</param>
        /// <param name="endTime">The end time</param>
        public virtual string GetQuery(DateTime startTime, DateTime endTime)
        {
            // Each marker becomes a quoted yyyy-MM-dd HH:mm string, so seconds are dropped. For
            // example, an end time of 10:15:40 becomes 10:15, and rows after 10:15:00 fall outside
            // the inclusive range. A null template, as after the parameterless constructor, makes
            // Regex.Replace throw ArgumentNullException.
            string timeFilter = System.Text.RegularExpressions.Regex.Replace(SearchQuery, "@StartDate", "'" + startTime.ToString("yyyy-MM-dd HH:mm") + "'");
            timeFilter = System.Text.RegularExpressions.Regex.Replace(timeFilter, "@EndDate", "'" + endTime.ToString("yyyy-MM-dd HH:mm") + "'");
            return timeFilter;
        }

        public virtual string GetMinDateQuery(DateTime startTime)
        {

            // This template holds only the start marker, so only that marker is replaced.
            return System.Text.RegularExpressions.Regex.Replace(MindateQuery, "@StartDate", "'" + startTime.ToString("yyyy-MM-dd HH:mm") + "'");
        }

        public virtual string GetMaxDateQuery(DateTime endTime)
        {

            return System.Text.RegularExpressions.Regex.Replace(MaxDateQuery, "@EndDate", "'" + endTime.ToString("yyyy-MM-dd HH:mm") + "'");
        }

        private static string EscapeIdentifier(string value)
        {
            // Both helpers only double the closing quote character. They rely on the caller
            // wrapping the result in [ ] or ' ', as the constructor does.
            return value == null ? null : value.Replace("]", "]]");
        }

        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
