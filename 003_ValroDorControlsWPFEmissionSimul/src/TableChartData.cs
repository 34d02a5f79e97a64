/*
 * Holds one timestamped reading of a named property with its value and unit, all set by the
 * constructor and changeable later through setters. InstantToSring is a text view of Instant:
 * reading it formats the stored time, and writing it parses text back into that same field.
 */
using System;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class TableChartData
    {
        private DateTime _instant;
        private string _property;
        private double _value;
        private string _unit;

        public DateTime Instant {
            get 
            { 
                return this._instant; 
            }
            set 
            { 
                this._instant = value; 
            }
        }

        public string InstantToSring
        {
            get
            {
                // Seconds and smaller parts are left out, so writing the returned text back into
                // this property drops them from Instant.
                return Instant.ToString("dd-MM-yyyy HH:mm");
            }
            set
            {
                // ParseExact throws FormatException when the text strays from the pattern, such as
                // a missing leading zero or added seconds.
                Instant = DateTime.ParseExact(value, "dd-MM-yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public string Property {
            get {
                return this._property; 
            }
            set {
                this._property = value; 
            }
        }

        public double Value {
            get {
                return this._value; 
            }
            set {
                this._value = value; 
            }
        }
        
        public string Unit {
            get {
                return this._unit;
            } 
            set {
                this._unit = value; 
            }
        }

        public TableChartData(DateTime instant, string property, double value, string unit) {
            this.Instant = instant;
            this.Property = property;
            this.Value = value;
            this.Unit = unit;
        }
    }
}
