/*
 * Plain data holders for pump control decisions. A PumpDecision describes one pump by id and label
 * and owns a list of PumpDecisionDetail entries. Each entry pairs a control time with a speed
 * setting and a count of running lag pumps.
 */
using System.Collections.Generic;

namespace ValroDor.WaterGems.DataLib
{
    public class PumpDecision
    {
        /// <summary>
        /// The properties below are bare pass-throughs to these fields, so no value is checked or
        /// normalized on assignment.
        /// </summary>
        private int _pumpID;
        private string _pumpLabel;
        private int _numberOfControlTimes;
        private string _decisionType;
        private List<PumpDecisionDetail> _pumpDecisionSummary;
        public int PumpID
        {
            get { return _pumpID; }
            set { _pumpID = value; }
        }
        public string PumpLabel
        {
            get { return _pumpLabel; }
            set { _pumpLabel = value; }
        }
        public int NumberOfControlTimes
        {
            get { return _numberOfControlTimes; }
            set { _numberOfControlTimes = value; }
        }
        public string DecisionType
        {
            get { return _decisionType; }
            set { _decisionType = value; }
        }
        public List<PumpDecisionDetail> PumpDecisionsSummary
        {
            get { return _pumpDecisionSummary; }
            set { _pumpDecisionSummary = value; }
        }

        /// <summary>
        /// Starts the summary list empty so callers can add details straight away, though the
        /// setter can still replace it with another list or with null.
        /// </summary>
        public PumpDecision()
        {
            PumpDecisionsSummary = new List<PumpDecisionDetail>();
        }
    }

    /// <summary>
    /// One entry per control time; nothing here orders entries by ControlTime or rejects duplicate
    /// times.
    /// </summary>
    public class PumpDecisionDetail
    {
        private long _controlTime;
        private double _pumpSpeedSetting;
        private int _numberOfRunningLagPumps;
        public long ControlTime
        {
            get { return _controlTime; }
            set { _controlTime = value; }
        }

        public double PumpSpeedSetting
        {
            get { return _pumpSpeedSetting; }
            set { _pumpSpeedSetting = value; }
        }

        public int NumberOfRunningLagPumps
        {
            get { return _numberOfRunningLagPumps; }
            set { _numberOfRunningLagPumps = value; }
        }                             
    }
}
