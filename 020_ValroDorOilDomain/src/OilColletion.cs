namespace ValroDor.Oil.Domain
{
    using System.Collections.Generic;
    using Galretor.Controls.Utilities;

    /// <summary>
    /// Oil colletion class
    /// </summary>
    [System.Serializable]
    public class OilColletion: Serializable<OilColletion>
    {
        /// <summary>
        /// Oils
        /// </summary>
        private List<OilDescription> _oils;

        /// <summary>
        /// Gets or sets Oils.
        /// </summary>
        public List<OilDescription> Oils
        {
            get => _oils;
            set => _oils = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OilColletion"/> class.
        /// </summary>
        public OilColletion()
        {
            // Starts with an empty list so Oils is never null on a newly constructed collection;
            // the setter can still replace it with null or with a list shared elsewhere.
            Oils = new List<OilDescription>();
        }
        
    }
}
