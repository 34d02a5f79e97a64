/*
 * Holds one shared collection of oil descriptions that starts empty and is replaced whole when
 * LoadOilCollection reads an XML file, then returns either the full list or the single entry that
 * matches an OilID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.Oil.Domain;
using Galretor.Controls.Utilities;

namespace ValroDor.Oil.DAL
{
    public class OilXMLRepository
    {
        /// <summary>
        /// Each load replaces this whole collection rather than merging into it, so lookups see
        /// only the file loaded last.
        /// </summary>
        OilColletion exsitingOils;

        static OilXMLRepository current;

        public static OilXMLRepository Current
        {
            get
            {
                if (current == null)
                    current = new OilXMLRepository();
                return current;
            }
        }

        private OilXMLRepository()
        {
            exsitingOils = new OilColletion();
        }
        public void LoadOilCollection(string xmlFile)
        {
            exsitingOils = Serializable<OilColletion>.Load(xmlFile);
        }
        public IList<OilDescription> GetOilDescriptions()
        {
            return exsitingOils.Oils;
        }
        public OilDescription GetOilDescriptionByID(int oilID)
        {
            var x = from p in exsitingOils.Oils
                    where p.OilID == oilID
                    select p;
            // When several oils share an ID the first one wins, and when none matches the method
            // returns null.
            if (x.Count() > 0)
                return x.First();
            return null;
        }
    }

}
