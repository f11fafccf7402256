/*
 * Ordered list of the coordinate systems a service offers, looked up by position or by full Value
 * text such as "EPSG:2180". Names and ToString build their text from each entry's Value on every
 * call. Projections turns only the EPSG entries into DotSpatial projections.
 */
using DotSpatial.Projections;
using System;
using System.Collections.Generic;
using System.Linq;


namespace WMS
{
    /// <summary>
    /// Lista dostepnych CRSS
    /// </summary>
    public class WMSCRSs
    {
        /// <summary>
        /// Kept in insertion order; duplicates are allowed and the string indexer returns the first
        /// match.
        /// </summary>
        List<WMSCoordinates> _CRSs;
        public WMSCRSs()
        {
            _CRSs = new List<WMSCoordinates>();
        }
        public WMSCRSs(WMSCoordinates l)
        {
            _CRSs = new List<WMSCoordinates>();
            _CRSs.Add(l);
        }

        public int Count
        {
            get { return _CRSs.Count; }
        }

        /// <summary>
        /// Pobiera lub ustawia element o podanym kluczu.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public WMSCoordinates this[int key]
        {
            get
            {
                return _CRSs[key];
            }
            set
            {
                _CRSs[key] = value;
            }
        }
        public WMSCoordinates this[string key]
        {
            get
            {
                // Linear scan that ignores case, so "epsg:2180" finds the "EPSG:2180" entry; no
                // match throws KeyNotFoundException.
                foreach (WMSCoordinates crs in _CRSs)
                    if (crs.Value().Equals(key, StringComparison.InvariantCultureIgnoreCase))
                        return crs;
                throw new KeyNotFoundException();
            }
        }
        public void Add(WMSCoordinates crs)
        {
            _CRSs.Add(crs);
        }
        public List<string> Names
        {
            get
            {
                var titles = new List<string>();
                for (int i = 0; i < _CRSs.Count; i++)
                {
                    titles.Add(_CRSs[i].Value());
                }
                return titles;
            }
        }

        public List<DotSpatial.Projections.ProjectionInfo> Projections
        {
            get
            {
                List<ProjectionInfo> result = new List<ProjectionInfo>();
                _CRSs.ForEach(n =>
                {
                    // Entries that are not WMSEPSG, such as CRS:84, are skipped, so the result can
                    // be shorter than Count.
                    var epsg = n as WMSEPSG;
                    if (epsg != null) result.Add(ProjectionInfo.FromEpsgCode(epsg.Code));
                });
                
                return result;
            }
        }
        public DotSpatial.Projections.ProjectionInfo DefaultProjection
        {
            get {        
                // Always EPSG 4326, whatever the list holds; WMS_RangeReader treats layer bounds
                // as being in this projection.
                return ProjectionInfo.FromEpsgCode(4326);            
            }
        }

        public override string ToString()
        {
            // Gives e.g. "EPSG:4326,EPSG:2180,CRS:84"; an empty list gives an empty string.
            return string.Join(",", Names);
        }



    }
}
