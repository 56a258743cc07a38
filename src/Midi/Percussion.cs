/*
 * Named percussion sounds as shared instances, each pairing a key number with an English display
 * name. The keys follow the General MIDI percussion map and run from 35 to 81 without gaps, one
 * instance per key, 47 in all, declared in ascending order.
 */
namespace Ralnetec.ZALBEVIO.Midi
{
  public class Percussion
  {
    /// <summary>
    /// General MIDI percussion key; in that standard these keys select drum sounds on MIDI channel
    /// 10 rather than pitches.
    /// </summary>
    public int Number;
    /// <summary>
    /// English label, printed by ToString after the number.
    /// </summary>
    public string Name;

    /// <summary>
    /// Variants of one instrument carry a number or a high/low or mute/open word, and the numbers
    /// do not rise with the key: Bass Drum 2 is 35 and Bass Drum 1 is 36.
    /// </summary>
    public static readonly Percussion BassDrum2 = new Percussion(35, "Bass Drum 2");
    public static readonly Percussion BassDrum1 = new Percussion(36, "Bass Drum 1");
    public static readonly Percussion SideStick = new Percussion(37, "Side Stick");
    public static readonly Percussion SnareDrum1 = new Percussion(38, "Snare Drum 1");
    public static readonly Percussion HandClap = new Percussion(39, "Hand Clap");
    public static readonly Percussion SnareDrum2 = new Percussion(40, "Snare Drum 2");
    public static readonly Percussion LowTom2 = new Percussion(41, "Low Tom 2");
    /// <summary>
    /// Hi-hat keys alternate with tom keys: closed 42, pedal 44 and open 46 sit between the toms at
    /// 41, 43, 45 and 47, so neighbouring keys are not always the same instrument.
    /// </summary>
    public static readonly Percussion ClosedHiHat = new Percussion(42, "Closed Hi-hat");
    public static readonly Percussion LowTom1 = new Percussion(43, "Low Tom 1");
    public static readonly Percussion PedalHiHat = new Percussion(44, "Pedal Hi-hat");
    public static readonly Percussion MidTom2 = new Percussion(45, "Mid Tom 2");
    public static readonly Percussion OpenHiHat = new Percussion(46, "Open Hi-hat");
    public static readonly Percussion MidTom1 = new Percussion(47, "Mid Tom 1");
    public static readonly Percussion HighTom2 = new Percussion(48, "High Tom 2");
    public static readonly Percussion CrashCymbal1 = new Percussion(49, "Crash Cymbal 1");
    public static readonly Percussion HighTom1 = new Percussion(50, "High Tom 1");
    public static readonly Percussion RideCymbal1 = new Percussion(51, "Ride Cymbal 1");
    public static readonly Percussion ChineseCymbal = new Percussion(52, "Chinese Cymbal");
    public static readonly Percussion RideBell = new Percussion(53, "Ride Bell");
    public static readonly Percussion Tambourine = new Percussion(54, "Tambourine");
    public static readonly Percussion SplashCymbal = new Percussion(55, "Splash Cymbal");
    public static readonly Percussion Cowbell = new Percussion(56, "Cowbell");
    public static readonly Percussion CrashCymbal2 = new Percussion(57, "Crash Cymbal 2");
    public static readonly Percussion VibraSlap = new Percussion(58, "Vibra Slap");
    public static readonly Percussion RideCymbal2 = new Percussion(59, "Ride Cymbal 2");
    public static readonly Percussion HighBongo = new Percussion(60, "High Bongo");
    public static readonly Percussion LowBongo = new Percussion(61, "Low Bongo");
    /// <summary>
    /// High conga, cuica and triangle come as mute and open pairs on consecutive keys, e.g. 62 and
    /// 63, 78 and 79, 80 and 81.
    /// </summary>
    public static readonly Percussion MuteHighConga = new Percussion(62, "Mute High Conga");
    public static readonly Percussion OpenHighConga = new Percussion(63, "Open High Conga");
    public static readonly Percussion LowConga = new Percussion(64, "Low Conga");
    public static readonly Percussion HighTimbale = new Percussion(65, "High Timbale");
    public static readonly Percussion LowTimbale = new Percussion(66, "Low Timbale");
    public static readonly Percussion HighAgogo = new Percussion(67, "High Agogo");
    public static readonly Percussion LowAgogo = new Percussion(68, "Low Agogo");
    public static readonly Percussion Cabasa = new Percussion(69, "Cabasa");
    public static readonly Percussion Maracas = new Percussion(70, "Maracas");
    /// <summary>
    /// Whistle and guiro pair short and long variants, 71 with 72 and 73 with 74.
    /// </summary>
    public static readonly Percussion ShortWhistle = new Percussion(71, "Short Whistle");
    public static readonly Percussion LongWhistle = new Percussion(72, "Long Whistle");
    public static readonly Percussion ShortGuiro = new Percussion(73, "Short Guiro");
    public static readonly Percussion LongGuiro = new Percussion(74, "Long Guiro");
    public static readonly Percussion Claves = new Percussion(75, "Claves");
    public static readonly Percussion HighWoodBlock = new Percussion(76, "High Wood Block");
    public static readonly Percussion LowWoodBlock = new Percussion(77, "Low Wood Block");
    public static readonly Percussion MuteCuica = new Percussion(78, "Mute Cuica");
    public static readonly Percussion OpenCuica = new Percussion(79, "Open Cuica");
    public static readonly Percussion MuteTriangle = new Percussion(80, "Mute Triangle");
    public static readonly Percussion OpenTriangle = new Percussion(81, "Open Triangle");

    /// <summary>
    /// Private, so the 47 static fields are the only instances.
    /// </summary>
    private Percussion(int number, string name)
    {
      this.Number = number;
      this.Name = name;
    }

    /// <summary>
    /// Key then name, e.g. "38 Snare Drum 1".
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0} {1}", this.Number, this.Name);
    }

  }
}
