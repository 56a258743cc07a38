/*
 * Holds one wireless network's identity, scan readings, profile settings and connection state as
 * public fields. Channel is not kept in sync with Frequency: callers must run RefreshChannel after
 * setting Frequency, or Channel keeps its old value (0 on a new instance).
 */
using System;

namespace Ralnetec.ZALBEVIO.WLAN
{
    public class Wlan
    {
        public string Id;
        public string Name;
        /// <summary>
        /// RefreshChannel reads this as megahertz, so the 2.4 GHz channel 6 centre must be stored
        /// as 2437, not 2.437 or 2437000.
        /// </summary>
        public int Frequency;
        public int Channel;
        public int RSSI;
        public int Signal;
        public DateTime Timestamp;
        public bool Privacy;
        public bool HasProfil;
        public bool AutomaticConnect;
        public AuthenticationType Authentication;
        public string Password;

        public bool Connected;

        /// <summary>
        /// Only Id is set here; every other field starts at its default (null, 0, false,
        /// DateTime.MinValue) until the caller fills it.
        /// </summary>
        public Wlan(string id)
        {
            this.Id = id;
        }

        /// <summary>
        /// Joins Id and Name with one space; a null Name formats as empty, giving "abc " for Id
        /// "abc".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", Id, Name);
        }
       
        public void RefreshChannel()
        {
            // Maps exact centre frequencies to channels: 2412 to 2484 give 1 to 14, 5180 to 5825
            // give 36 to 165, and 58320 to 64800 give 1 to 4 again. A 2412 and a 58320 network
            // both get Channel 1, so Channel alone does not tell the band apart. Any frequency not
            // listed gives 0; for example 2437 yields 6, but 2438 yields 0.
            if (this.Frequency == 2412) Channel = 1;
            else if (this.Frequency == 2417) Channel = 2;
            else if (this.Frequency == 2422) Channel = 3;
            else if (this.Frequency == 2427) Channel = 4;
            else if (this.Frequency == 2432) Channel = 5;
            else if (this.Frequency == 2437) Channel = 6;
            else if (this.Frequency == 2442) Channel = 7;
            else if (this.Frequency == 2447) Channel = 8;
            else if (this.Frequency == 2452) Channel = 9;
            else if (this.Frequency == 2457) Channel = 10;
            else if (this.Frequency == 2462) Channel = 11;
            else if (this.Frequency == 2467) Channel = 12;
            else if (this.Frequency == 2472) Channel = 13;
            else if (this.Frequency == 2484) Channel = 14;
            else if (this.Frequency == 5180) Channel = 36;
            else if (this.Frequency == 5200) Channel = 40;
            else if (this.Frequency == 5220) Channel = 44;
            else if (this.Frequency == 5240) Channel = 48;
            else if (this.Frequency == 5260) Channel = 52;
            else if (this.Frequency == 5280) Channel = 56;
            else if (this.Frequency == 5300) Channel = 60;
            else if (this.Frequency == 5320) Channel = 64;
            else if (this.Frequency == 5500) Channel = 100;
            else if (this.Frequency == 5520) Channel = 104;
            else if (this.Frequency == 5540) Channel = 108;
            else if (this.Frequency == 5560) Channel = 112;
            else if (this.Frequency == 5580) Channel = 116;
            else if (this.Frequency == 5600) Channel = 120;
            else if (this.Frequency == 5620) Channel = 124;
            else if (this.Frequency == 5640) Channel = 128;
            else if (this.Frequency == 5660) Channel = 132;
            else if (this.Frequency == 5680) Channel = 136;
            else if (this.Frequency == 5700) Channel = 140;
            else if (this.Frequency == 5745) Channel = 149;
            else if (this.Frequency == 5765) Channel = 153;
            else if (this.Frequency == 5785) Channel = 157;
            else if (this.Frequency == 5805) Channel = 161;
            else if (this.Frequency == 5825) Channel = 165;
            else if (this.Frequency == 58320) Channel = 1;
            else if (this.Frequency == 60480) Channel = 2;
            else if (this.Frequency == 62640) Channel = 3;
            else if (this.Frequency == 64800) Channel = 4;
            else Channel = 0;
        }

    }
}
