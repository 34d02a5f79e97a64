/*
 * Keeps a process-wide registry of gadget IDs, split into chart IDs and map IDs, behind a lazily
 * created singleton. AddGadget files an ID under the list that matches the full type name passed
 * in. RemoveGadget deletes the ID from whichever list holds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.RiskManagement.Domain;
using ValroDor.TimeSeries.Domain;
using Microsoft.Practices.Composite.Events;

namespace ValroDor.Client.WPF.CommonDialogs
{
    public class WorksapceManager
    {
        static WorksapceManager current;
        public static WorksapceManager Current
        {
            get
            {
                if (current == null)
                    current = new WorksapceManager();
                return current;
            }
            private set
            {
                current = value;
            }
        }

        #region GlobalIntialization
        List<long> chartIDS;
        public List<long> ChartIDS
        {
            get { return chartIDS; }
            set { chartIDS = value; }
        }

        List<long> mapIDS;
        public List<long> MapIDS
        {
            get { return mapIDS; }
            set { mapIDS = value; }
        }
        
        #endregion
        private WorksapceManager()
        {
            ChartIDS = new List<long>();
            MapIDS = new List<long>();
        }

        public void AddGadget(string objectType,long id) 
        {
            // Type names are compared exactly and case-sensitively, and any other name is ignored.
            // Adding the same ID twice stores it twice.
            if (objectType == "ValroDor.Controls.WPF.Charts.D3InterActiveChart")
                ChartIDS.Add(id);
            else if (objectType == "ValroDor.Controls.WPF.Maps.MapControl")
                MapIDS.Add(id);
        }
        public void RemoveGadget(long id)
        {
            // Charts are checked first, so an ID present in both lists is removed only from
            // ChartIDS. List.Remove drops a single occurrence, and an unknown ID changes nothing.
            if (ChartIDS.Contains(id))
                ChartIDS.Remove(id);
            else if (MapIDS.Contains(id))
                MapIDS.Remove(id);
        }
    }
}
