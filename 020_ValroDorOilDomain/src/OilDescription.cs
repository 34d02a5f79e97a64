/*
 * Holds an identifier, a name and a set of optional numeric oil properties, and renders the
 * numeric ones as a text block. GetMohiddescription writes a begin marker, then one "KEY : value"
 * line for each property that has a value, in a fixed order, then an end marker. Every line ends
 * in CRLF. A property left null produces no line, and the identifier and name are stored but never
 * written into the block. CultureInfo is imported so numbers are formatted the same way under any
 * culture.
 */
using System.Globalization;

namespace ValroDor.Oil.Domain
{
    /// <summary>
    /// Description of the oil
    /// </summary>
    [System.Serializable]
    public class OilDescription
    {
        /// <summary>
        /// Gets or sets OilID.
        /// </summary>
        public int OilID
        {
            // OilID and OildName only carry identity; GetMohiddescription never reads them.
            get => _OilID;
            set => _OilID = value;
        }

        /// <summary>
        /// Gets or sets OildName.
        /// </summary>
        public string OildName
        {
            get => _OildName;
            set => _OildName = value;
        }

        /// <summary>
        /// Gets or sets API.
        /// </summary>
        public double? API
        {
            get => _API;
            set => _API = value;
        }

        /// <summary>
        /// Gets or sets OilEmulsification.
        /// </summary>
        public double? OilEmulsification
        {
            get => _OilEmulsification;
            set => _OilEmulsification = value;
        }

        /// <summary>
        /// Gets or sets Cemuls.
        /// </summary>
        public double? Cemuls
        {
            get => _Cemuls;
            set => _Cemuls = value;
        }

        /// <summary>
        /// Gets or sets MaxvWaterContent.
        /// </summary>
        public double? MaxvWaterContent
        {
            get => _MaxvWaterContent;
            set => _MaxvWaterContent = value;
        }

        /// <summary>
        /// Gets or sets OilDispersion.
        /// </summary>
        public double? OilDispersion
        {
            get => _OilDispersion;
            set => _OilDispersion = value;
        }

        /// <summary>
        /// Gets or sets Pourpoint.
        /// </summary>
        public double? Pourpoint
        {
            get => _Pourpoint;
            set => _Pourpoint = value;
        }

        /// <summary>
        /// Gets or sets OwinterfacialTension.
        /// </summary>
        public double? OwinterfacialTension
        {
            get => _OwinterfacialTension;
            set => _OwinterfacialTension = value;
        }

        /// <summary>
        /// Gets or sets Tempviscref.
        /// </summary>
        public double? Tempviscref
        {
            get => _Tempviscref;
            set => _Tempviscref = value;
        }

        /// <summary>
        /// Gets or sets Viscref.
        /// </summary>
        public double? Viscref
        {
            get => _Viscref;
            set => _Viscref = value;
        }

        /// <summary>
        /// Gets or sets Visccinref.
        /// </summary>
        public double? Visccinref
        {
            get => _Visccinref;
            set => _Visccinref = value;
        }

        /// <summary>
        /// Gets or sets OilID.
        /// </summary>
        private int _OilID;

        /// <summary>
        /// Gets or sets OildName
        /// </summary>
        private string _OildName;

        /// <summary>
        /// A null in any of these fields means the value is absent, and its whole line is left out
        /// of the rendered block rather than written with a default.
        /// </summary>
        private double? _API;

        private double? _OilEmulsification;

        private double? _Cemuls;

        private double? _MaxvWaterContent;

        private double? _OilDispersion;

        private double? _Pourpoint;

        private double? _OwinterfacialTension;

        private double? _Tempviscref;

        private double? _Viscref;

        private double? _Visccinref;

        /// <summary>
        /// Get Oil Mohid Model Description
        /// </summary>
        /// <returns> Oil Mohid Model Description</returns>
        public string GetMohiddescription()
        {
            // The begin marker is written unconditionally, so an oil with every property null
            // still yields two lines: the begin and end markers.
            string desc = "" + "<<BeginOil>>" + "\r\n";

            // API ?? null evaluates to API itself, so this test is true exactly when API has a
            // value; the same pattern guards every property below.
            if ((API ?? null) != null)
            {
                // Format "00.00" pads the integer part to at least two digits and rounds to two
                // decimals: 7.456 gives "07.46", 123.4 gives "123.40" and -3.5 gives "-03.50". The
                // invariant culture keeps a period as the decimal separator whatever the thread
                // culture is.
                desc += "API                  : " + API.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }

            if ((OilEmulsification ?? null) != null)
            {
                desc += "OIL_EMULSIFICATION   : " + OilEmulsification.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }

            if ((Cemuls ?? null) != null)
            {
                // From here on, each key has a short fixed gap before the colon instead of the
                // aligned padding of the first two keys; each literal is emitted exactly as
                // written.
                desc += "CEMULS   : " + Cemuls.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }

            if ((MaxvWaterContent ?? null) != null)
            {
                desc += "MAXVWATERCONTENT   : " + MaxvWaterContent.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }
            
            if ((OilDispersion ?? null) != null)
            {
                desc += "OIL_DISPERSION   : " + OilDispersion.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }
            
            if ((Pourpoint ?? null) != null)
            {
                desc += "POURPOINT   : " + Pourpoint.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }
            
            if ((OwinterfacialTension ?? null) != null)
            {
                desc += "OWINTERFACIALTENSION   : " + OwinterfacialTension.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }
            
            if ((Tempviscref ?? null) != null)
            {
                desc += "TEMPVISCREF   : " + Tempviscref.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }
            
            if ((Viscref ?? null) != null)
            {
                desc += "VISCREF   : " + Viscref.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }
            
            if ((Visccinref ?? null) != null)
            {
                desc += "VISCCINREF   : " + Visccinref.Value.ToString("00.00", CultureInfo.InvariantCulture) + "\r\n";
            }

            // The end marker is always appended, and the lines appear in the order of the checks
            // above, not in the order the values were set.
            desc += "<<EndOil>>" + "\r\n";

            return desc;
        }
    }
}
