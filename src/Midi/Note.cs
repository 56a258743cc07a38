/*
 * Catalog of pitched notes as shared instances numbered 1 to 128 in semitone steps from A0, each
 * with an English name, a German spelling, a frequency in hertz and a halftone flag read from the
 * English name. The explicit casts convert between a note and its Number by indexing the All
 * array. GetNext and GetNextFullTone walk upward through All the same way and return null past its
 * last slot.
 */
using System;

namespace Ralnetec.ZALBEVIO.Midi
{
  public class Note
  {
    public static System.Collections.IEnumerable FullTones;
    public static System.Collections.IEnumerable HalfTones;

    /// <summary>
    /// One step is one semitone, e.g. c1 is 40 and cis1 is 41; the number also serves as the index
    /// into All.
    /// </summary>
    public int Number;
    public string Name;
    /// <summary>
    /// Scientific pitch name; a halftone lists both its sharp and flat spellings, as in "C#4/Db4",
    /// and the '#' is what sets IsHalftone.
    /// </summary>
    public string EnglishName;
    /// <summary>
    /// German spelling: H is the English B and B is B-flat, and the octave shows in case and
    /// suffix, running from H2 and C1 through C and c to c1, which is C4.
    /// </summary>
    public string GermanNotation;
    /// <summary>
    /// Hertz; twelve numbers up doubles it, e.g. A0 at 1 is 27.5, A1 at 13 is 55 and A4 at 49 is
    /// 440.
    /// </summary>
    public double Frequency;
    /// <summary>
    /// Fixed in the constructor; GetNextFullTone skips notes where it is true.
    /// </summary>
    public bool IsHalftone;

    /// <summary>
    /// Gives back Number, e.g. (int)Note.a1 is 49.
    /// </summary>
    public static explicit operator int(Note note)
    {
      return note.Number;
    }

    /// <summary>
    /// Plain array read, so a number below 0 or above 128 throws IndexOutOfRangeException.
    /// </summary>
    public static explicit operator Note(int number)
    {
      return All[number];
    }

    /// <summary>
    /// Numbers 1 to 88 match the 88 keys of a standard piano, A0 through C8; the series then keeps
    /// counting semitones up to 128.
    /// </summary>
    public static Note A2 = new Note(1, "A0", "A2", 27.5);
    public static Note Ais2 = new Note(2, "A#0/Bb0", "Ais2/B2", 29.1352);
    public static Note H2 = new Note(3, "B0", "H2", 30.8677);
    public static Note C1 = new Note(4, "C1", "C1", 32.7032);
    public static Note Cis1 = new Note(5, "C#1/Db1", "Cis1/Des1", 34.6478);
    public static Note D1 = new Note(6, "D1", "D1", 36.7081);
    public static Note Dis1 = new Note(7, "D#1/Eb1", "Dis1/Es1", 38.8909);
    public static Note E1 = new Note(8, "E1", "E1", 41.2034);
    public static Note F1 = new Note(9, "F1", "F1", 43.6535);
    public static Note Fis1 = new Note(10, "F#1/Gb1", "Fis1/Ges1", 46.2493);
    public static Note G1 = new Note(11, "G1", "G1", 48.9994);
    public static Note Gis1 = new Note(12, "G#1/Ab1", "Gis1/As1", 51.9131);
    public static Note A1 = new Note(13, "A1", "A1", 55);
    public static Note Ais1 = new Note(14, "A#1/Bb1", "Ais1/B1", 58.2705);
    public static Note H1 = new Note(15, "B1", "H1", 61.7354);

    /// <summary>
    /// Blocks of twelve run C to H: the German spelling has no octave digit from 16 to 27, turns
    /// lower case at 28 and gains digits again from 40.
    /// </summary>
    public static Note C = new Note(16, "C2", "C", 65.4064);
    public static Note Cis = new Note(17, "C#2/Db2", "Cis/Des", 69.2957);
    public static Note D = new Note(18, "D2", "D", 73.4162);
    public static Note Dis = new Note(19, "D#2/Eb2", "Dis/Es", 77.7817);
    public static Note E = new Note(20, "E2", "E", 82.4069);
    public static Note F = new Note(21, "F2", "F", 87.3071);
    public static Note Fis = new Note(22, "F#2/Gb2", "Fis/Ges", 92.4986);
    public static Note G = new Note(23, "G2", "G", 97.9989);
    public static Note Gis = new Note(24, "G#2/Ab2", "Gis/As", 103.826);
    public static Note A = new Note(25, "A2", "A", 110);
    public static Note Ais = new Note(26, "A#2/Bb2", "Ais/B", 116.541);
    public static Note H = new Note(27, "B2", "H", 123.471);

    public static Note c = new Note(28, "C3", "c", 130.813);
    public static Note cis = new Note(29, "C#3/Db3", "cis/des", 138.591);
    public static Note d = new Note(30, "D3", "d", 146.832);
    public static Note dis = new Note(31, "D#3/Eb3", "dis/es", 155.563);
    public static Note e = new Note(32, "E3", "e", 164.814);
    public static Note f = new Note(33, "F3", "f", 174.614);
    public static Note fis = new Note(34, "F#3/Gb3", "fis/ges", 184.997);
    public static Note g = new Note(35, "G3", "g", 195.998);
    public static Note gis = new Note(36, "G#3/Ab3", "gis/as", 207.652);
    public static Note a = new Note(37, "A3", "a", 220);
    public static Note ais = new Note(38, "A#3/Bb3", "ais/b", 233.082);
    public static Note h = new Note(39, "B3", "h", 246.942);

    /// <summary>
    /// c1 is middle C, C4, at 261.626 Hz, and a1 at 49 carries the 440 Hz tuning pitch.
    /// </summary>
    public static Note c1 = new Note(40, "C4[3]", "c1", 261.626);
    public static Note cis1 = new Note(41, "C#4/Db4", "cis1/des1", 277.183);
    public static Note d1 = new Note(42, "D4", "d1", 293.665);
    public static Note dis1 = new Note(43, "D#4/Eb4", "dis1/es1", 311.127);
    public static Note e1 = new Note(44, "E4", "e1", 329.628);
    public static Note f1 = new Note(45, "F4", "f1", 349.228);
    public static Note fis1 = new Note(46, "F#4/Gb4", "fis1/ges1", 369.994);
    public static Note g1 = new Note(47, "G4", "g1", 391.995);
    public static Note gis1 = new Note(48, "G#4/Ab4", "gis1/as1", 415.305);
    public static Note a1 = new Note(49, "A4 [2]", "a1", 440);
    public static Note ais1 = new Note(50, "A#4/Bb4", "ais1/b1", 466.164);
    public static Note h1 = new Note(51, "B4", "h1", 493.883);

    public static Note c2 = new Note(52, "C5", "c2", 523.251);
    public static Note cis2 = new Note(53, "C#5/Db5", "cis2/des2", 554.365);
    public static Note d2 = new Note(54, "D5", "d2", 587.33);
    public static Note dis2 = new Note(55, "D#5/Eb5", "dis2/es2", 622.254);
    public static Note e2 = new Note(56, "E5", "e2", 659.255);
    public static Note f2 = new Note(57, "F5", "f2", 698.456);
    public static Note fis2 = new Note(58, "F#5/Gb5", "fis2/ges2", 739.989);
    public static Note g2 = new Note(59, "G5", "g2", 783.991);
    public static Note gis2 = new Note(60, "G#5/Ab5", "gis2/as2", 830.609);
    public static Note a2 = new Note(61, "A5", "a2", 880);
    public static Note ais2 = new Note(62, "A#5/Bb5", "ais2/b2", 932.328);
    public static Note h2 = new Note(63, "B5", "h2", 987.767);

    public static Note c3 = new Note(64, "C6", "c3", 1046.5);
    public static Note cis3 = new Note(65, "C#6/Db6", "cis3/des3", 1108.73);
    public static Note d3 = new Note(66, "D6", "d3", 1174.66);
    public static Note dis3 = new Note(67, "D#6/Eb6", "dis3/es3", 1244.51);
    public static Note e3 = new Note(68, "E6", "e3", 1318.51);
    public static Note f3 = new Note(69, "F6", "f3", 1396.91);
    public static Note fis3 = new Note(70, "F#6/Gb6", "fis3/ges3", 1479.98);
    public static Note g3 = new Note(71, "G6", "g3", 1567.98);
    public static Note gis3 = new Note(72, "G#6/Ab6", "gis3/as3", 1661.22);
    public static Note a3 = new Note(73, "A6", "a3", 1760);
    public static Note ais3 = new Note(74, "A#6/Bb6", "ais3/b3", 1864.66);
    public static Note h3 = new Note(75, "B6", "h3", 1975.53);

    public static Note c4 = new Note(76, "C7", "c4", 2093);
    public static Note cis4 = new Note(77, "C#7/Db7", "cis4/des4", 2217.46);
    public static Note d4 = new Note(78, "D7", "d4", 2349.32);
    public static Note dis4 = new Note(79, "D#7/Eb7", "dis4/es4", 2489.02);
    public static Note e4 = new Note(80, "E7", "e4", 2637.02);
    public static Note f4 = new Note(81, "F7", "f4", 2793.83);
    public static Note fis4 = new Note(82, "F#7/Gb7", "fis4/ges4", 2959.96);
    public static Note g4 = new Note(83, "G7", "g4", 3135.96);
    public static Note gis4 = new Note(84, "G#7/Ab7", "gis4/as4", 3322.44);
    public static Note a4 = new Note(85, "A7", "a4", 3520);
    public static Note ais4 = new Note(86, "A#7/Bb7", "ais4/b4", 3729.31);
    public static Note h4 = new Note(87, "B7", "h4", 3951.07);

    public static Note c5 = new Note(88, "C8", "c5", 4186.01);
    public static Note cis5 = new Note(89, "C#8/Db8", "cis5/des5", 9999.99);
    public static Note d5 = new Note(90, "D8", "d5", 9999.99);
    public static Note dis5 = new Note(91, "D#8/Eb8", "dis5/es5", 9999.99);
    public static Note e5 = new Note(92, "E8", "e5", 9999.99);
    public static Note f5 = new Note(93, "F8", "f5", 9999.99);
    public static Note fis5 = new Note(94, "F#8/Gb8", "fis5/ges5", 9999.99);
    public static Note g5 = new Note(95, "G8", "g5", 9999.99);
    public static Note gis5 = new Note(96, "G#8/Ab8", "gis5/as5", 9999.99);
    public static Note a5 = new Note(97, "A8", "a5", 9999.99);
    public static Note ais5 = new Note(98, "A#8/Bb8", "ais5/b5", 9999.99);
    public static Note h5 = new Note(99, "B8", "h5", 9999.99);

    public static Note c6 = new Note(100, "C9", "c6", 9999.99);
    public static Note cis6 = new Note(101, "C#9/Db9", "cis6/des6", 9999.99);
    public static Note d6 = new Note(102, "D9", "d6", 9999.99);
    public static Note dis6 = new Note(103, "D#9/Eb9", "dis6/es6", 9999.99);
    public static Note e6 = new Note(104, "E9", "e6", 9999.99);
    public static Note f6 = new Note(105, "F9", "f6", 9999.99);
    public static Note fis6 = new Note(106, "F#9/Gb9", "fis6/ges6", 9999.99);
    public static Note g6 = new Note(107, "G9", "g6", 9999.99);
    public static Note gis6 = new Note(108, "G#9/Ab9", "gis6/as6", 9999.99);
    public static Note a6 = new Note(109, "A9", "a6", 9999.99);
    public static Note ais6 = new Note(110, "A#9/Bb9", "ais6/b6", 9999.99);
    public static Note h6 = new Note(111, "B9", "h6", 9999.99);

    public static Note c7 = new Note(112, "C10", "c7", 9999.99);
    public static Note cis7 = new Note(113, "C#10/Db10", "cis7/des7", 9999.99);
    public static Note d7 = new Note(114, "D10", "d7", 9999.99);
    public static Note dis7 = new Note(115, "D#10/Eb10", "dis7/es7", 9999.99);
    public static Note e7 = new Note(116, "E10", "e7", 9999.99);
    public static Note f7 = new Note(117, "F10", "f7", 9999.99);
    public static Note fis7 = new Note(118, "F#10/Gb10", "fis7/ges7", 9999.99);
    public static Note g7 = new Note(119, "G10", "g7", 9999.99);
    public static Note gis7 = new Note(120, "G#10/Ab10", "gis7/as7", 9999.99);
    public static Note a7 = new Note(121, "A10", "a7", 9999.99);
    public static Note ais7 = new Note(122, "A#10/Bb10", "ais7/b7", 9999.99);
    public static Note h7 = new Note(123, "B10", "h7", 9999.99);

    /// <summary>
    /// The series ends with e8 at 128, the highest index All can hold.
    /// </summary>
    public static Note c8 = new Note(124, "C11", "c8", 9999.99);
    public static Note cis8 = new Note(125, "C#11/Db11", "cis8/des8", 9999.99);
    public static Note d8 = new Note(126, "D11", "d8", 9999.99);
    public static Note dis8 = new Note(127, "D#11/Eb11", "dis8/es8", 9999.99);
    public static Note e8 = new Note(128, "E11", "e8", 9999.99);

    /// <summary>
    /// Length 129 lets an index equal a Number from 1 to 128, leaving slot 0 without a note number;
    /// because it is declared after every note field, it is initialized after them in textual
    /// order.
    /// </summary>
    public static readonly Note[] All = new Note[129];

    /// <summary>
    /// Private, so the notes are exactly the static fields above. A '#' anywhere in the English
    /// name makes a halftone: "C#1/Db1" gives true, while "C1" and "A4 [2]" give false.
    /// </summary>
    private Note(int number, string englishName, string germanNotation, double frequency)
    {
      this.Number = number;
      this.EnglishName = englishName;
      this.GermanNotation = germanNotation;
      this.Frequency = frequency;

      this.IsHalftone = englishName.IndexOf('#') != -1;
    }

    /// <summary>
    /// Number and Name joined by one space.
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0} {1}", this.Number, this.Name);
    }

    /// <summary>
    /// Steps one semitone up; when Number + 1 reaches All.Length, 129, the result is null, so the
    /// note numbered 128 has no successor.
    /// </summary>
    public Note GetNext()
    {
      int index = this.Number + 1;

      if (index >= Note.All.Length)
        return null;

      return Note.All[index];
    }

    /// <summary>
    /// Finds the next full tone above this note by scanning All. In this series at most one
    /// halftone lies between two full tones, so the scan takes one or two steps unless it runs off
    /// the end.
    /// </summary>
    public Note GetNextFullTone()
    {
      int index = this.Number;

      while (true)
      {
        // Incrementing before the bound check means the starting note is never returned, and index
        // 129 ends the scan with null.
        index++;
        if (index >= Note.All.Length)
          return null;

        Note note = Note.All[index];

        if (note.IsHalftone)
          continue;

        return note;
      }
    }

  }
}
