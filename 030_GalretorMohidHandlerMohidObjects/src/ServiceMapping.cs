/*
 * Holds a service's mapping settings as mutable public fields and properties, with no logic or
 * validation; callers set each value directly.
 */
using System;
using Galretor.Utilities.DataStructures;
using System.Collections.Generic;

namespace Galretor.MohidHandler.MohidObjects
{
    public class ServiceMapping
    {
        /// <summary>
        /// Each entry is one array of points; both area lists start empty, not null, so callers can
        /// add to them at once.
        /// </summary>
        public List<Point[]> DataAreas = new List<Point[]>();
        public List<Point[]> NoDataAreas = new List<Point[]>();
        public Int64 LastDataUpdate;
        public Int64 LastHdfUpdate;
        public string Engine;
        /// <summary>
        /// MinValue and MaxValue defaults leave the date range open on both ends until set.
        /// </summary>
        public DateTime StartDate = DateTime.MinValue;
        public DateTime EndDate = DateTime.MaxValue;
        public string[] DomainsPriority;

        private int deltaX;
        private int deltaY;
        private int gridX;
        private int gridY;
        private int deltaT;
        private string projectName;
        private string baseDomain;

        public int DeltaX { get => deltaX; set => deltaX = value; }
        public int DeltaY { get => deltaY; set => deltaY = value; }
        public int GridX { get => gridX; set => gridX = value; }
        public int GridY { get => gridY; set => gridY = value; }
        public int DeltaT { get => deltaT; set => deltaT = value; }
        public string ProjectName { get => projectName; set => projectName = value; }
        public string BaseDomain { get => baseDomain; set => baseDomain = value; }
    }
}
