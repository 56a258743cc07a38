/*
 * Decodes a 24-bit Bluetooth Class of Device value into service flags, a major class number and a
 * readable description. All the work happens once, in the constructor. It tests each service bit
 * on its own and takes the major class from bits 8 to 12. A branch for each major class then pulls
 * out that class's minor field, using its own shift and mask, and picks a label. The raw value in
 * hex is appended to the label, and ToString returns the result. The fields are public and are not
 * recomputed if they are changed later.
 */
using System;

namespace Ralnetec.ZALBEVIO
{
    public class BluetoothClassOfDevice
    {
        /// <summary>
        /// Major class, taken from bits 8 to 12, so it ranges from 0 to 31.
        /// </summary>
        public int    Major;
        /// <summary>
        /// Final description with the hex value appended; the constructor sets it once.
        /// </summary>
        public string Text;

        /// <summary>
        /// Each service flag is true when its single bit of the constructor argument is set. This
        /// one uses bit 13, and the eight that follow use bits 16 to 23 in declaration order.
        /// </summary>
        public bool ServiceLimitedDiscoverableMode;
        public bool ServicePositioning;
        public bool ServiceNetworking;
        public bool ServiceRendering;
        public bool ServiceCapturing;
        public bool ServiceObjectTransfer;
        public bool ServiceAudio;
        public bool ServiceTelephony;
        public bool ServiceInformation;


        /// <summary>
        /// Bits 0 and 1 of c are never read. Bits above 23 affect only the hex part of Text.
        /// </summary>
        public BluetoothClassOfDevice( int c )
        {
            // Example: for c = 0x5A020C, bits 17, 19, 20 and 22 are set. That makes Networking,
            // Capturing, ObjectTransfer and Telephony true, and every other flag false.
            ServiceLimitedDiscoverableMode = ( c & ( 1 << 13 ) ) != 0;
            ServicePositioning             = ( c & ( 1 << 16 ) ) != 0;
            ServiceNetworking              = ( c & ( 1 << 17 ) ) != 0;
            ServiceRendering               = ( c & ( 1 << 18 ) ) != 0;
            ServiceCapturing               = ( c & ( 1 << 19 ) ) != 0;
            ServiceObjectTransfer          = ( c & ( 1 << 20 ) ) != 0;
            ServiceAudio                   = ( c & ( 1 << 21 ) ) != 0;
            ServiceTelephony               = ( c & ( 1 << 22 ) ) != 0;
            ServiceInformation             = ( c & ( 1 << 23 ) ) != 0;

            // Example: 0x5A020C >> 8 is 0x5A02, and masking with 0x1F leaves 2, so the Phone
            // branch is taken.
            Major                          = ( c >> 8 ) & 0x1f;

            // Majors 10 through 30 match none of the branches below and end as "Unknown"; 31 gives
            // "Uncategorized".
            if ( Major == 0x00 ) // Miscellaneous
            {
                Text = "Miscellaneous";
            }
            else if ( Major == 0x01 ) //  Computer
            {
                // Computer uses the six bits 2 to 7 as its minor; values 7 to 63 fall back to
                // plain "Computer".
                int minor = ( c >> 2 ) & 0x3f;
                if      (minor == 0x00) Text = "Computer (Uncategorized)";
                else if (minor == 0x01) Text = "Computer (Desktop workstation)";
                else if (minor == 0x02) Text = "Computer (Server-class computer)";
                else if (minor == 0x03) Text = "Computer (Laptop)";
                else if (minor == 0x04) Text = "Computer (Handheld PC/PDA)";
                else if (minor == 0x05) Text = "Computer (Palm sized PC/PDA)";
                else if (minor == 0x06) Text = "Computer (Wearable computer)";
                else                      Text = "Computer";
            }
            else if ( Major == 0x02 ) //  Phone
            {
                // Example: for 0x5A020C, (c >> 2) & 0x3F is 3, which gives "Phone (Smart phone)".
                // Values 6 to 63 give plain "Phone".
                int minor = ( c >> 2 ) & 0x3f;
                if      (minor == 0x00) Text = "Phone (Uncategorized)";
                else if (minor == 0x01) Text = "Phone (Cellular)";
                else if (minor == 0x02) Text = "Phone (Cordless)";
                else if (minor == 0x03) Text = "Phone (Smart phone)";
                else if (minor == 0x04) Text = "Phone (Wired modem or voice gateway)";
                else if (minor == 0x05) Text = "Phone (Common ISDN Access)";
                else                      Text = "Phone";
            }
            else if ( Major == 0x03 ) // LAN / Network Access point
            {
                // Here only the three bits 5 to 7 are read, as a load band, and bits 2 to 4 are
                // ignored. Example: c = 0x320 has Major 3, and (0x320 >> 5) & 7 is 1, which gives
                // "LAN / Network Access point (1 - 17% utilized)".
                int minor = ( c >> 5 ) & 0x07;
                if      (minor == 0x00) Text = "LAN / Network Access point (Fully available)";
                else if (minor == 0x01) Text = "LAN / Network Access point (1 - 17% utilized)";
                else if (minor == 0x02) Text = "LAN / Network Access point (17 - 33% utilized)";
                else if (minor == 0x03) Text = "LAN / Network Access point (33 - 50% utilized)";
                else if (minor == 0x04) Text = "LAN / Network Access point (50 - 67% utilized)";
                else if (minor == 0x05) Text = "LAN / Network Access point (67 - 83% utilized)";
                else if (minor == 0x06) Text = "LAN / Network Access point (83 - 99% utilized)";
                else if (minor == 0x07) Text = "LAN / Network Access point (No service available)";
                else                      Text = "LAN / Network Access point";
            }
            else if ( Major == 0x04 ) // Audio/Video
            {
                // Minor codes 3 and 0x11 both map to "Reserved". Codes 0x13 to 0x3F give plain
                // "Audio/Video".
                int minor = ( c >> 2 ) & 0x3f;
                if      (minor == 0x00) Text = "Audio/Video (Uncategorized)";
                else if (minor == 0x01) Text = "Audio/Video (Wearable Headset Device)";
                else if (minor == 0x02) Text = "Audio/Video (Hands-free Device)";
                else if (minor == 0x03) Text = "Audio/Video (Reserved)";
                else if (minor == 0x04) Text = "Audio/Video (Microphone)";
                else if (minor == 0x05) Text = "Audio/Video (Loudspeaker)";
                else if (minor == 0x06) Text = "Audio/Video (Headphones)";
                else if (minor == 0x07) Text = "Audio/Video (Portable Audio)";
                else if (minor == 0x08) Text = "Audio/Video (Car audio)";
                else if (minor == 0x09) Text = "Audio/Video (Set-top box)";
                else if (minor == 0x0a) Text = "Audio/Video (HiFi Audio Device)";
                else if (minor == 0x0b) Text = "Audio/Video (VCR)";
                else if (minor == 0x0c) Text = "Audio/Video (Video Camera)";
                else if (minor == 0x0d) Text = "Audio/Video (Camcorder)";
                else if (minor == 0x0e) Text = "Audio/Video (Video Monitor)";
                else if (minor == 0x0f) Text = "Audio/Video (Video Display and Loudspeaker)";
                else if (minor == 0x10) Text = "Audio/Video (Video Conferencing)";
                else if (minor == 0x11) Text = "Audio/Video (Reserved)";
                else if (minor == 0x12) Text = "Audio/Video (Gaming/Toy)";
                else                      Text = "Audio/Video";
            }
            else if ( Major == 0x05 ) // Peripheral
            {
                // Bits 6 and 7 pick keyboard (1), pointing device (2) or both (3), and bits 2 to 5
                // give the sub-type. Example: c = 0x2540 has Major 5, type 1 and minor 0, so
                // Text is "Peripheral, Keyboard (Uncategorized)".
                int type    = ( c >> 6 ) & 0x03;
                // The mask is only four bits wide because bits 6 and 7 already hold the type. So
                // minor ranges from 0 to 15, and 7 to 15 give the bare prefix.
                int minor = ( c >> 2 ) & 0x0f;

                if ( type == 1 )
                {
                    // The three type branches and the fallback below share the same seven sub-type
                    // labels and differ only in their prefix.
                    if      (minor == 0x00) Text = "Peripheral, Keyboard (Uncategorized)";
                    else if (minor == 0x01) Text = "Peripheral, Keyboard (Joystick)";
                    else if (minor == 0x02) Text = "Peripheral, Keyboard (Gamepad)";
                    else if (minor == 0x03) Text = "Peripheral, Keyboard (Remote control)";
                    else if (minor == 0x04) Text = "Peripheral, Keyboard (Sensing device)";
                    else if (minor == 0x05) Text = "Peripheral, Keyboard (Digitizer tablet)";
                    else if (minor == 0x06) Text = "Peripheral, Keyboard (Card Reader)";
                    else                      Text = "Peripheral, Keyboard";
                }
                else if ( type == 2 )
                {
                    if      (minor == 0x00) Text = "Peripheral, Pointing device (Uncategorized)";
                    else if (minor == 0x01) Text = "Peripheral, Pointing device (Joystick)";
                    else if (minor == 0x02) Text = "Peripheral, Pointing device (Gamepad)";
                    else if (minor == 0x03) Text = "Peripheral, Pointing device (Remote control)";
                    else if (minor == 0x04) Text = "Peripheral, Pointing device (Sensing device)";
                    else if (minor == 0x05) Text = "Peripheral, Pointing device (Digitizer tablet)";
                    else if (minor == 0x06) Text = "Peripheral, Pointing device (Card Reader)";
                    else                      Text = "Peripheral, Pointing device";
                }
                else if ( type == 3 )
                {
                    if      (minor == 0x00) Text = "Peripheral, keyboard/pointing (Uncategorized)";
                    else if (minor == 0x01) Text = "Peripheral, keyboard/pointing (Joystick)";
                    else if (minor == 0x02) Text = "Peripheral, keyboard/pointing (Gamepad)";
                    else if (minor == 0x03) Text = "Peripheral, keyboard/pointing (Remote control)";
                    else if (minor == 0x04) Text = "Peripheral, keyboard/pointing (Sensing device)";
                    else if (minor == 0x05) Text = "Peripheral, keyboard/pointing (Digitizer tablet)";
                    else if (minor == 0x06) Text = "Peripheral, keyboard/pointing (Card Reader)";
                    else                      Text = "Peripheral, keyboard/pointing";
                }
                else
                {
                    // Reached only for type 0, since the two-bit mask limits type to the values 0
                    // through 3.
                    if      (minor == 0x00) Text = "Peripheral (Uncategorized)";
                    else if (minor == 0x01) Text = "Peripheral (Joystick)";
                    else if (minor == 0x02) Text = "Peripheral (Gamepad)";
                    else if (minor == 0x03) Text = "Peripheral (Remote control)";
                    else if (minor == 0x04) Text = "Peripheral (Sensing device)";
                    else if (minor == 0x05) Text = "Peripheral (Digitizer tablet)";
                    else if (minor == 0x06) Text = "Peripheral (Card Reader)";
                    else                      Text = "Peripheral";
                }
            }
            else if ( Major == 0x06 )
            {
                // Imaging reads bits 4 to 7 and matches only the single-bit values 1, 2, 4 and 8.
                // Zero or any combination, such as 3 for display plus camera, gives plain
                // "Imaging". Example: c = 0x680 has Major 6 and nibble 8, so it gives "Imaging
                // (Printer)".
                int minor = ( c >> 4 ) & 0x0f;
                if      (minor == 0x01) Text = "Imaging (Display)";
                else if (minor == 0x02) Text = "Imaging (Camera)";
                else if (minor == 0x04) Text = "Imaging (Scanner)";
                else if (minor == 0x08) Text = "Imaging (Printer)";
                else                      Text = "Imaging";
            }
            else if ( Major == 0x07 )
            {
                // Unlike Computer and Phone, minor 0 has no case here and gives plain
                // "Wearable".
                int minor = ( c >> 2 ) & 0x3f;
                if      (minor == 0x01) Text = "Wearable (Wrist Watch)";
                else if (minor == 0x02) Text = "Wearable (Pager)";
                else if (minor == 0x03) Text = "Wearable (Jacket)";
                else if (minor == 0x04) Text = "Wearable (Helmet)";
                else if (minor == 0x05) Text = "Wearable (Glasses)";
                else                      Text = "Wearable";
            }
            else if ( Major == 0x08 )
            {
                // As for Wearable, minor 0 gives plain "Toy".
                int minor = ( c >> 2 ) & 0x3f;
                if      (minor == 0x01) Text = "Toy (Robot)";
                else if (minor == 0x02) Text = "Toy (Vehicle)";
                else if (minor == 0x03) Text = "Toy (Doll / Action Figure)";
                else if (minor == 0x04) Text = "Toy (Controller)";
                else if (minor == 0x05) Text = "Toy (Game)";
                else                      Text = "Toy";
            }
            else if ( Major == 0x09 )
            {
                int minor = ( c >> 2 ) & 0x3f;
                // Minor 0 is labelled "Undefined" here, and minors 8 to 63 give plain "Health".
                if      (minor == 0x00) Text = "Health (Undefined)";
                else if (minor == 0x01) Text = "Health (Blood Pressure Monitor)";
                else if (minor == 0x02) Text = "Health (Thermometer)";
                else if (minor == 0x03) Text = "Health (Weighing Scale)";
                else if (minor == 0x04) Text = "Health (Glucose Meter)";
                else if (minor == 0x05) Text = "Health (Pulse Oximeter)";
                else if (minor == 0x06) Text = "Health (Heart/Pulse Rate Monitor)";
                else if (minor == 0x07) Text = "Health (Health Data Display)";
                else                      Text = "Health";
            }
            else if ( Major == 0x1f ) { Text = "Uncategorized"; }
            else { Text = "Unknown"; }

            // Appends the whole argument as at least six uppercase hex digits. For example,
            // 0x5A020C ends as "Phone (Smart phone) (CoD=5A020C)". A negative c prints eight
            // digits.
            Text = string.Format( "{0} (CoD={1:X6})", Text, c );
        }

        /// <summary>
        /// Returns Text as it currently stands; it is not rebuilt from Major or the service flags.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
