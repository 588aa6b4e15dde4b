/*
 * Holds satellite readings keyed by Id, where adding a satellite whose Id is already stored
 * updates that stored object in place instead of throwing as Dictionary.Add does.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace GPS
{
    public class Satellite
    {
        public int Id;
        public bool Used;
        public int PRN;
        public int SignalQuality;
        public int Azimuth;
        public int Elevation;
        public Object Thing;
    }

    public class Satellites : Dictionary<int, Satellite>
    {
        public void Add(Satellite sat)
        {
            // Copying into the stored object keeps references held elsewhere current and leaves
            // its Thing field untouched; calling the inherited Add(key, value) directly skips this
            // merge and throws on a duplicate key.
            if (this.ContainsKey(sat.Id))
            {
                Satellite s = this[sat.Id];
                s.Azimuth = sat.Azimuth;
                s.Elevation = sat.Elevation;
                s.PRN = sat.PRN;
                s.SignalQuality = sat.SignalQuality;
                s.Used = sat.Used;
            }
            else
            {
                base.Add(sat.Id, sat);
            }
        }
    }
}
