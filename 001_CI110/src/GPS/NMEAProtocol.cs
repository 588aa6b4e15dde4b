/*
 * Turns a stream of NMEA bytes into the public GPGGA, GPRMC, GPGSV and HCHDG data objects.
 * ParseBuffer hands each byte to ProcessByte, which splits a sentence into its name and
 * comma-separated fields while XOR-ing the checksum, and on a match calls ProcessCommand; sentence
 * names not listed there are ignored. GPGSA adds no data of its own but sets the Used flags of
 * satellites held from GPGSV. Numeric fields go through ParseDouble and ParseInt, so bad text
 * becomes 0 rather than an exception.
 */
using System.Globalization;
using System.Text;

namespace GPS
{
    /// <summary>
    /// NMEA 0183 parser. Bytes are fed through the NMEAState states and the state is kept between
    /// buffers, so a sentence split over two reads is used once it is whole. A sentence is used only
    /// when its checksum (XOR of the characters between '$' and '*') matches.
    /// </summary>
    public class NMEAProtocol
    {
        public GPGGAData GPGGA = new GPGGAData();
        public GPRMCData GPRMC = new GPRMCData();
        public GPGSVData GPGSV = new GPGSVData();
        public HCHDGData HCHDG;

        /// <summary>
        /// Bytes before the first '$' fall through the switch, which has no case for this state,
        /// and are ignored.
        /// </summary>
        private NMEAState m_State = NMEAState.NP_STATE_SOM;
        private StringBuilder m_Command = new StringBuilder();
        private StringBuilder m_Data = new StringBuilder();
        private int m_Checksum;
        private int m_ReceivedChecksum;

        /// <summary>
        /// Zero bytes (the unfilled end of a read) are skipped in every state.
        /// </summary>
        public void ParseBuffer(byte[] buffer)
        {
            foreach (byte b in buffer)
            {
                if (b != 0)
                {
                    // Each byte becomes the char of the same code, which fits the ASCII text of
                    // NMEA.
                    ProcessByte((char)b);
                }
            }
        }

        private void ProcessByte(char c)
        {
            // '$' restarts from any state, so a sentence cut short is dropped when the next one
            // begins; '$' itself is not in the checksum.
            if (c == '$')
            {
                m_State = NMEAState.NP_STATE_CMD;
                m_Command.Length = 0;
                m_Data.Length = 0;
                m_Checksum = 0;
                return;
            }
            switch (m_State)
            {
                case NMEAState.NP_STATE_CMD:
                case NMEAState.NP_STATE_DATA:
                    if (c == '*')
                    {
                        m_State = NMEAState.NP_STATE_CHECKSUM_1;
                    }
                    else if (c == '\r' || c == '\n')
                    {
                        // A sentence without a checksum is dropped.
                        m_State = NMEAState.NP_STATE_SOM;
                    }
                    else
                    {
                        // Commas count toward the checksum too. For '$GP*17', 'G' (0x47) XOR 'P'
                        // (0x50) gives 0x17, which matches.
                        m_Checksum ^= c;
                        if (m_State == NMEAState.NP_STATE_DATA)
                        {
                            m_Data.Append(c);
                        }
                        else if (c == ',')
                        {
                            // The first comma ends the sentence name and is not stored; later
                            // commas go into m_Data, so Split yields fields with the one after the
                            // name at index 0.
                            m_State = NMEAState.NP_STATE_DATA;
                        }
                        else
                        {
                            m_Command.Append(c);
                        }
                    }
                    break;
                case NMEAState.NP_STATE_CHECKSUM_1:
                case NMEAState.NP_STATE_CHECKSUM_2:
                    // Upper-casing first lets lower-case hex digits match too; any other character
                    // drops the sentence.
                    int digit = "0123456789ABCDEF".IndexOf(char.ToUpperInvariant(c));
                    if (digit < 0)
                    {
                        m_State = NMEAState.NP_STATE_SOM;
                    }
                    else if (m_State == NMEAState.NP_STATE_CHECKSUM_1)
                    {
                        // The first digit is the high nibble: '*4F' gives 0x40 here, then 0x40 |
                        // 0xF = 0x4F.
                        m_ReceivedChecksum = digit << 4;
                        m_State = NMEAState.NP_STATE_CHECKSUM_2;
                    }
                    else
                    {
                        if ((m_ReceivedChecksum | digit) == m_Checksum)
                        {
                            // A sentence with no fields still splits into one empty string.
                            ProcessCommand(m_Command.ToString(), m_Data.ToString().Split(','));
                        }
                        m_State = NMEAState.NP_STATE_SOM;
                    }
                    break;
            }
        }

        private void ProcessCommand(string command, string[] f)
        {
            switch (command)
            {
                case "GPGGA":
                    // GGA fields: 5 fix quality, 6 satellites in use, 8 altitude; a shorter
                    // sentence changes nothing.
                    if (f.Length >= 9)
                    {
                        // An empty or bad field parses as 0 and is cast to GPSQuality as is.
                        GPGGA.GPSQuality = (GPSQuality)ParseInt(f[5]);
                        GPGGA.NumberOfSatellitesInUse = ParseInt(f[6]);
                        GPGGA.Altitude = ParseDouble(f[8]);
                    }
                    break;
                case "GPRMC":
                    // Without a fix the position fields are empty and the last position is kept.
                    if (f.Length >= 6 && f[2].Length > 0 && f[4].Length > 0)
                    {
                        // Fields 2 to 5 are latitude, its N/S letter, longitude and its E/W
                        // letter.
                        GPRMC.Latitude = ParseDegrees(f[2], f[3]);
                        GPRMC.Longitude = ParseDegrees(f[4], f[5]);
                    }
                    break;
                case "GPGSV":
                    // After the message count, number and satellites in view come groups of
                    // PRN, elevation, azimuth and SNR.
                    for (int i = 3; i + 3 < f.Length; i += 4)
                    {
                        // Blank PRN slots, as in a last message with fewer satellites, are
                        // skipped.
                        if (f[i].Length > 0)
                        {
                            Satellite sat = new Satellite();
                            sat.Id = sat.PRN = ParseInt(f[i]);
                            sat.Elevation = ParseInt(f[i + 1]);
                            sat.Azimuth = ParseInt(f[i + 2]);
                            sat.SignalQuality = ParseInt(f[i + 3]);
                            // Copies the Used flag from any entry with the same Id, so a GPGSA
                            // already applied is not lost.
                            sat.Used = GPGSV.Satellites.ContainsKey(sat.Id) && GPGSV.Satellites[sat.Id].Used;
                            GPGSV.Satellites.Add(sat);
                        }
                    }
                    break;
                case "GPGSA":
                    // Fields 2 to 13 hold the PRNs of the satellites used in the fix.
                    foreach (Satellite sat in GPGSV.Satellites.Values)
                    {
                        sat.Used = false;
                        // Every known satellite is cleared first and set again only if its PRN is
                        // listed; PRNs not yet seen in GPGSV add nothing.
                        for (int i = 2; i < 14 && i < f.Length; i++)
                        {
                            if (f[i].Length > 0 && ParseInt(f[i]) == sat.PRN)
                            {
                                sat.Used = true;
                            }
                        }
                    }
                    break;
                case "HCHDG":
                    if (f.Length >= 5)
                    {
                        // HDG fields: 0 heading, 1 deviation, 3 variation, 4 the variation's E/W
                        // letter.
                        HCHDG.Heading = ParseDouble(f[0]);
                        HCHDG.Deviation = ParseDouble(f[1]);
                        HCHDG.Variation = ParseDouble(f[3]);
                        if (f[4].Length > 0)
                        {
                            HCHDG.VariationDirection = f[4][0];
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// ddmm.mmmm (or dddmm.mmmm) and its N/S/E/W letter to signed decimal degrees.
        /// </summary>
        private static double ParseDegrees(string value, string cardinal)
        {
            double v = ParseDouble(value);
            // Example: '4807.038' with 'N' gives v 4807.038 and 48 whole degrees, then 7.038 / 60
            // = 0.1173, so 48.1173; 'W' or 'S' would negate it.
            double degrees = (int)(v / 100);
            degrees += (v - degrees * 100) / 60;
            return (cardinal == "S" || cardinal == "W") ? -degrees : degrees;
        }

        private static double ParseDouble(string field)
        {
            double value;
            // A failed parse leaves value 0, so empty fields read as 0.
            double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static int ParseInt(string field)
        {
            int value;
            // Empty or bad text likewise gives 0.
            int.TryParse(field, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
