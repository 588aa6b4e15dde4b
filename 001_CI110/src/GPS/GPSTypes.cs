namespace GPS
{
    /// <summary>
    /// HCHDG - Magnetic Compass Heading Data
    /// </summary>
    public struct HCHDGData
    {
        public double Heading;
        public double Deviation;
        public double Variation;
        /// <summary>
        /// In NMEA heading sentences this holds the E or W letter that gives the sign of the
        /// variation.
        /// </summary>
        public char VariationDirection;
    }

    /// <summary>
    /// GPGGA - Global Positioning System Fix Data
    /// </summary>
    public class GPGGAData
    {
        public GPSQuality GPSQuality;
        public double Altitude;
        public int NumberOfSatellitesInUse;
    }

    /// <summary>
    /// GPRMC - Recommended Minimum Specific GNSS Data. Latitude and Longitude are decimal degrees,
    /// negative to the south and west.
    /// </summary>
    public class GPRMCData
    {
        public double Latitude;
        public double Longitude;
    }

    /// <summary>
    /// GPGSV - Satellites in View, keyed by PRN. GPGSA sentences set Used.
    /// </summary>
    public class GPGSVData
    {
        public Satellites Satellites = new Satellites();
    }

    /// <summary>
    /// NMEA Parser States.
    /// </summary>
    public enum NMEAState : int
    {
        /// <summary>
        /// States follow sentence order: the '$' opener, the command, the data fields, then the two
        /// checksum characters after '*'.
        /// </summary>
        NP_STATE_SOM = 0,										// Hit start of message
        NP_STATE_CMD = 1,										// Hit command (i.e. RMC part of GPRMC)
        NP_STATE_DATA = 2,										// Hit data field
        NP_STATE_CHECKSUM_1 = 3,								// Hit * (start of checksum) Character
        NP_STATE_CHECKSUM_2 = 4									// Hit 2nd character of checksum
    };


    /// <summary>
    /// Indications as to whether an N/S/E/W field is North/South/East/West
    /// </summary>
    public enum Cardinal : uint
    {
        North = 0,
        South = 1,
        East = 2,
        West = 3
    };

    /// <summary>
    /// Indications as to what mode the GPS it operating in
    /// </summary>
    public enum GPSQuality : uint
    {
        /// <summary>
        /// Values match the GGA fix quality digits 0 to 3.
        /// </summary>
        FixNotAvailable = 0,
        GPS_SPSMode = 1,
        Differential_GPS_SPSMode_FixValid = 2,
        GPS_PPSMode_FixValid = 3
    };

};
