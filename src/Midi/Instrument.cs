using System;

namespace Ralnetec.ZALBEVIO.Midi
{
	/// <summary>
	/// One entry for each General MIDI program, 1 to 128, in groups of eight that share a sound
	/// family. The set is closed because the constructor is private and the fields are readonly.
	/// </summary>
	public class Instrument
	{
		#region Implicit operators
		/// <summary>
		/// Throws NullReferenceException on a null instrument.
		/// </summary>
		public static implicit operator int(Instrument i)
		{
			return i.Number;
		}

		/// <summary>
		/// Returns null for 0, and for any number before an InstrumentCollection has been built,
		/// since only that fills All. Numbers below 0 or above 128 throw IndexOutOfRangeException.
		/// </summary>
		public static implicit operator Instrument(int number)
		{
			return All[number];
		}
		#endregion

		//  No. Group        Instrument
		//  001	Piano		Acoustic Grand Piano
		public static readonly Instrument AcousticGrandPiano = new Instrument(1, "Acoustic Grand Piano");
		//	002	Piano		Bright Acoustic Piano
		public static readonly Instrument BrightAcousticPiano = new Instrument(2, "Bright Acoustic Piano");
		//	003	Piano		Electric Grand Piano
		public static readonly Instrument ElectricGrandPiano = new Instrument(3, "Electric Grand Piano");
		//	004	Piano		Honky-tonk Piano
		public static readonly Instrument HonkyTonkPiano = new Instrument(4, "Honky-tonk Piano");
		//	005	Piano		Electric Piano 1
		public static readonly Instrument ElectricPiano1 = new Instrument(5, "Electric Piano 1");
		//	006	Piano		Electric Piano 2
		public static readonly Instrument ElectricPiano2 = new Instrument(6, "Electric Piano 2");
		//	007	Piano		Harpsichord 
		public static readonly Instrument Harpsichord = new Instrument(7, "Harpsichord");
		//	008	Piano		Clavi
		public static readonly Instrument Clavi = new Instrument(8, "Clavi");
		
		//	009	Chrom Perc	Celesta 
		public static readonly Instrument Celesta = new Instrument(9, "Celesta");
		//	010	Chrom Perc	Glockenspiel 
		public static readonly Instrument Glockenspiel = new Instrument(10, "Glockenspiel");
		//	011	Chrom Perc	Music Box 
		public static readonly Instrument MusicBox = new Instrument(11, "Music Box");
		//	012	Chrom Perc	Vibraphone 
		public static readonly Instrument Vibraphone = new Instrument(12, "Vibraphone");
		//	013	Chrom Perc	Marimba 
		public static readonly Instrument Marimba = new Instrument(13, "Marimba");
		//	014	Chrom Perc	Xylophone 
		public static readonly Instrument Xylophone = new Instrument(14, "Xylophone");
		//	015	Chrom Perc	Tubular Bells 
		public static readonly Instrument TubularBells = new Instrument(15, "Tubular Bells");
		//	016	Chrom Perc	Dulcimer 
		public static readonly Instrument Dulcimer = new Instrument(16, "Dulcimer");
		
		//	017	Organ		Drawbar Organ
		public static readonly Instrument DrawbarOrgan = new Instrument(17, "Drawbar Organ");
		//	018	Organ		Percussive Organ
		public static readonly Instrument PercussiveOrgan = new Instrument(18, "Percussive Organ");
		//	019	Organ		Rock Organ
		public static readonly Instrument RockOrgan = new Instrument(19, "Rock Organ");
		//	020	Organ		Church Organ
		public static readonly Instrument ChurchOrgan = new Instrument(20, "Church Organ");
		//	021	Organ		Reed Organ
		public static readonly Instrument ReedOrgan = new Instrument(21, "Reed Organ");
		//	022	Organ		Accordion
		public static readonly Instrument Accordion = new Instrument(22, "Accordion");
		//	023	Organ		Harmonica
		public static readonly Instrument Harmonica = new Instrument(23, "Harmonica");
		//	024	Organ		Tango Accordion
		public static readonly Instrument TangoAccordion = new Instrument(24, "Tango Accordion");
		
		//	025	Guitar		Acoustic Guitar (nylon)
		public static readonly Instrument AcousticGuitarNylon = new Instrument(25, "Acoustic Guitar (nylon)");
		//	026	Guitar		Acoustic Guitar (steel)
		public static readonly Instrument AcousticGuitarSteel = new Instrument(26, "Acoustic Guitar (steel)");
		//	027	Guitar		Electric Guitar (jazz)
		public static readonly Instrument ElectricGuitarJazz = new Instrument(27, "Electric Guitar (jazz)");
		//	028	Guitar		Electric Guitar (clean)
		public static readonly Instrument ElectricGuitarClean = new Instrument(28, "Electric Guitar (clean)");
		//	029	Guitar		Electric Guitar (muted)
		public static readonly Instrument ElectricGuitarMuted = new Instrument(29, "Electric Guitar (muted)");
		//	030	Guitar		Overdriven Guitar
		public static readonly Instrument OverdrivenGuitar = new Instrument(30, "Overdriven Guitar");
		//	031	Guitar		Distortion Guitar
		public static readonly Instrument DistortionGuitar = new Instrument(31, "Distortion Guitar");
		//	032	Guitar		Guitar harmonics 
		public static readonly Instrument GuitarHarmonics = new Instrument(32, "Guitar harmonics");

		//	033	Bass		Acoustic Bass 
		public static readonly Instrument AcousticBass = new Instrument(33, "Acoustic Bass");
		//	034	Bass		Electric Bass (finger) 
		public static readonly Instrument ElectricBassFinger = new Instrument(34, "Electric Bass (finger)");
		//	035	Bass		Electric Bass (pick) 
		public static readonly Instrument ElectricBassPick = new Instrument(35, "Electric Bass (pick)");
		//	036	Bass		Fretless Bass 
		public static readonly Instrument FretlessBass = new Instrument(36, "Fretless Bass");
		//	037	Bass		Slap Bass 1 
		public static readonly Instrument SlapBass1 = new Instrument(37, "Slap Bass 1");
		//	038	Bass		Slap Bass 2 
		public static readonly Instrument SlapBass2 = new Instrument(38, "Slap Bass 2");
		//	039	Bass		Synth Bass 1 
		public static readonly Instrument SynthBass1 = new Instrument(39, "Synth Bass 1");
		//	040	Bass		Synth Bass 2 
		public static readonly Instrument SynthBass2 = new Instrument(40, "Synth Bass 2");
		
		//	041	Strings		Violin 
		public static readonly Instrument Violin = new Instrument(41, "Violin");
		//	042	Strings		Viola 
		public static readonly Instrument Viola = new Instrument(42, "Viola");
		//	043	Strings		Cello 
		public static readonly Instrument Cello = new Instrument(43, "Cello");
		//	044	Strings		Contrabass 
		public static readonly Instrument Contrabass = new Instrument(44, "Contrabass");
		//	045	Strings		Tremolo Strings 
		public static readonly Instrument TremoloStrings = new Instrument(45, "Tremolo Strings");
		//	046	Strings		Pizzicato Strings 
		public static readonly Instrument PizzicatoStrings = new Instrument(46, "Pizzicato Strings");
		//	047	Strings		Orchestral Harp 
		public static readonly Instrument OrchestralHarp = new Instrument(47, "Orchestral Harp");
		//	048	Strings		Timpani 
		public static readonly Instrument Timpani = new Instrument(48, "Timpani");
		//	049	Strings		String Ensemble 1 
		public static readonly Instrument StringEnsemble1 = new Instrument(49, "String Ensemble 1");
		//	050	Strings		String Ensemble 2 
		public static readonly Instrument StringEnsemble2 = new Instrument(50, "String Ensemble 2");
		//	051	Strings		Synth Strings 1 
		public static readonly Instrument SynthStrings1 = new Instrument(51, "Synth Strings 1");
		//	052	Strings		Synth Strings 2 
		public static readonly Instrument SynthStrings2 = new Instrument(52, "Synth Strings 2");
		
		//	053	Ensemble	Voice Aahs 
		public static readonly Instrument VoiceAahs = new Instrument(53, "Voice Aahs");
		//	054	Ensemble	Voice Oohs 
		public static readonly Instrument VoiceOohs = new Instrument(54, "Voice Oohs");
		//	055	Ensemble	Synth Voice 
		public static readonly Instrument SynthVoice = new Instrument(55, "Synth Voice");
		//	056	Ensemble	Orchestra Hit 
		public static readonly Instrument OrchestraHit = new Instrument(56, "Orchestra Hit");
		
		//	057	Brass		Trumpet 
		public static readonly Instrument Trumpet = new Instrument(57, "Trumpet");
		//	058	Brass		Trombone 
		public static readonly Instrument Trombone = new Instrument(58, "Trombone");
		//	059	Brass		Tuba 
		public static readonly Instrument Tuba = new Instrument(59, "Tuba");
		//	060	Brass		Muted Trumpet 
		public static readonly Instrument MutedTrumpet = new Instrument(60, "Muted Trumpet");
		//	061	Brass		French Horn
		public static readonly Instrument FrenchHorn = new Instrument(61, "French Horn");
		//	062	Brass		Brass Section 
		public static readonly Instrument BrassSection = new Instrument(62, "Brass Section");
		//	063	Brass		Synth Brass 1 
		public static readonly Instrument SynthBrass1 = new Instrument(63, "Synth Brass 1");
		//	064	Brass		Synth Brass 2 
		public static readonly Instrument SynthBrass2 = new Instrument(64, "Synth Brass 2");
		
		//	065	Reed		Soprano Sax 
		public static readonly Instrument SopranoSax = new Instrument(65, "Soprano Sax");
		//	066	Reed		Alto Sax 
		public static readonly Instrument AltoSax = new Instrument(66, "Alto Sax");
		//	067	Reed		Tenor Sax 
		public static readonly Instrument TenorSax = new Instrument(67, "Tenor Sax");
		//	068	Reed		Baritone Sax 
		public static readonly Instrument BaritoneSax = new Instrument(68, "Baritone Sax");
		//	069	Reed		Oboe 
		public static readonly Instrument Oboe = new Instrument(69, "Oboe");
		//	070	Reed		English Horn 
		public static readonly Instrument EnglishHorn = new Instrument(70, "English Horn");
		//	071	Reed		Bassoon 
		public static readonly Instrument Bassoon = new Instrument(71, "Bassoon");
		//	072	Reed		Clarinet
		public static readonly Instrument Clarinet = new Instrument(72, "Clarinet");
		
		//	073	Pipe		Piccolo 
		public static readonly Instrument Piccolo = new Instrument(73, "Piccolo");
		//	074	Pipe		Flute 
		public static readonly Instrument Flute = new Instrument(74, "Flute");
		//	075	Pipe		Recorder 
		public static readonly Instrument Recorder = new Instrument(75, "Recorder");
		//	076	Pipe		Pan Flute 
		public static readonly Instrument PanFlute = new Instrument(76, "Pan Flute");
		//	077	Pipe		Blown Bottle 
		public static readonly Instrument BlownBottle = new Instrument(77, "Blown Bottle");
		//	078	Pipe		Shakuhachi 
		public static readonly Instrument Shakuhachi = new Instrument(78, "Shakuhachi");
		//	079	Pipe		Whistle 
		public static readonly Instrument Whistle = new Instrument(79, "Whistle");
		//	080	Pipe		Ocarina 
		public static readonly Instrument Ocarina = new Instrument(80, "Ocarina");
		
		//	081	Synth Lead	Lead 1 (square) 
		public static readonly Instrument Lead1Square = new Instrument(81, "Lead 1 (square)");
		//	082	Synth Lead	Lead 2 (sawtooth) 
		public static readonly Instrument Lead2Sawtooth = new Instrument(82, "Lead 2 (sawtooth)");
		//	083	Synth Lead	Lead 3 (calliope) 
		public static readonly Instrument Lead3Calliope = new Instrument(83, "Lead 3 (calliope)");
		//	084	Synth Lead	Lead 4 (chiff) 
		public static readonly Instrument Lead4Chiff = new Instrument(84, "Lead 4 (chiff)");
		//	085	Synth Lead	Lead 5 (charang) 
		public static readonly Instrument Lead5Charang = new Instrument(85, "Lead 5 (charang)");
		//	086	Synth Lead	Lead 6 (voice) 
		public static readonly Instrument Lead6Voice = new Instrument(86, "Lead 6 (voice)");
		//	087	Synth Lead	Lead 7 (fifths) 
		public static readonly Instrument Lead7Fifths = new Instrument(87, "Lead 7 (fifths)");
		//	088	Synth Lead	Lead 8 (bass + lead) 
		public static readonly Instrument Lead8BassLead = new Instrument(88, "Lead 8 (bass + lead)");
		
		//	089	Synth Pad	Pad 1 (new age) 
		public static readonly Instrument Pad1NewAge = new Instrument(89, "Pad 1 (new age)");
		//	090	Synth Pad	Pad 2 (warm) 
		public static readonly Instrument Pad2Warm = new Instrument(90, "Pad 2 (warm)");
		//	091	Synth Pad	Pad 3 (polysynth) 
		public static readonly Instrument Pad3Polysynth = new Instrument(91, "Pad 3 (polysynth)");
		//	092	Synth Pad	Pad 4 (choir) 
		public static readonly Instrument Pad4Choir = new Instrument(92, "Pad 4 (choir)");
		//	093	Synth Pad	Pad 5 (bowed) 
		public static readonly Instrument Pad5Bowed = new Instrument(93, "Pad 5 (bowed)");
		//	094	Synth Pad	Pad 6 (metallic) 
		public static readonly Instrument Pad6Metallic = new Instrument(94, "Pad 6 (metallic)");
		//	095	Synth Pad	Pad 7 (halo) 
		public static readonly Instrument Pad7Halo = new Instrument(95, "Pad 7 (halo)");
		//	096	Synth Pad	Pad 8 (sweep) 
		public static readonly Instrument Pad8Sweep = new Instrument(96, "Pad 8 (sweep)");
		
		//	097	Synth Effects	FX 1 (rain) 
		public static readonly Instrument FX1Rain = new Instrument(97, "FX 1 (rain)");
		//	098	Synth Effects	FX 2 (soundtrack) 
		public static readonly Instrument FX2Soundtrack = new Instrument(98, "FX 2 (soundtrack)");
		//	099	Synth Effects	FX 3 (crystal) 
		public static readonly Instrument FX3Crystal = new Instrument(99, "FX 3 (crystal)");
		//	100	Synth Effects	FX 4 (atmosphere) 
		public static readonly Instrument FX4Atmosphere = new Instrument(100, "FX 4 (atmosphere)");
		//	101	Synth Effects	FX 5 (brightness) 
		public static readonly Instrument FX5Brightness = new Instrument(101, "FX 5 (brightness)");
		//	102	Synth Effects	FX 6 (goblins) 
		public static readonly Instrument FX6Goblins = new Instrument(102, "FX 6 (goblins)");
		//	103	Synth Effects	FX 7 (echoes) 
		public static readonly Instrument FX7Echoes = new Instrument(103, "FX 7 (echoes)");
		//	104	Synth Effects	FX 8 (sci-fi) 
		public static readonly Instrument FX8SciFi = new Instrument(104, "FX 8 (sci-fi)");
		
		//	105	Ethnic	Sitar 
		public static readonly Instrument Sitar = new Instrument(105, "Sitar");
		//	106	Ethnic	Banjo 
		public static readonly Instrument Banjo = new Instrument(106, "Banjo");
		//	107	Ethnic	Shamisen 
		public static readonly Instrument Shamisen = new Instrument(107, "Shamisen");
		//	108	Ethnic	Koto 
		public static readonly Instrument Koto = new Instrument(108, "Koto");
		//	109	Ethnic	Kalimba 
		public static readonly Instrument Kalimba = new Instrument(109, "Kalimba");
		//	110	Ethnic	Bagpipe 
		public static readonly Instrument Bagpipe = new Instrument(110, "Bagpipe");
		//	111	Ethnic	Fiddle 
		public static readonly Instrument Fiddle = new Instrument(111, "Fiddle");
		//	112	Ethnic	Shanai 
		public static readonly Instrument Shanai = new Instrument(112, "Shanai");
		
		//	113	Percussive	TinkleBell 
		public static readonly Instrument TinkleBell = new Instrument(113, "Tinkle Bell");
		//	114	Percussive	Agogo Bells 
		public static readonly Instrument AgogoBells = new Instrument(114, "Agogo Bells");
		//	115	Percussive	SteelDrums 
		public static readonly Instrument SteelDrums = new Instrument(115, "Steel Drums");
		//	116	Percussive	Woodblock 
		public static readonly Instrument Woodblock = new Instrument(116, "Woodblock");
		//	117	Percussive	Taiko Drum 
		public static readonly Instrument TaikoDrum = new Instrument(117, "Taiko Drum");
		//	118	Percussive	Melodic Tom 
		public static readonly Instrument MelodicTom = new Instrument(118, "Melodic Tom");
		//	119	Percussive	Synth Drum 
		public static readonly Instrument SynthDrum = new Instrument(119, "Synth Drum");
		//	120	Percussive	Reverse Cymbal 
		public static readonly Instrument ReverseCymbal = new Instrument(120, "Reverse Cymbal");

		//	121	Sound Effects	Guitar Fret Noise 
		public static readonly Instrument GuitarFretNoise = new Instrument(121, "Guitar Fret Noise");
		//	122	Sound Effects	Breath Noise 
		public static readonly Instrument BreathNoise = new Instrument(122, "Breath Noise");
		//	123	Sound Effects	Seashore 
		public static readonly Instrument Seashore = new Instrument(123, "Seashore");
		//	124	Sound Effects	Bird Tweet 
		public static readonly Instrument BirdTweet = new Instrument(124, "Bird Tweet");
		//	125	Sound Effects	Telephone Ring 
		public static readonly Instrument TelephoneRing = new Instrument(125, "Telephone Ring");
		//	126	Sound Effects	Helicopter 
		public static readonly Instrument Helicopter = new Instrument(126, "Helicopter");
		//	127	Sound Effects	Applause 
		public static readonly Instrument Applause = new Instrument(127, "Applause");
		//	128	Sound Effects	Gunshot
		public static readonly Instrument Gunshot = new Instrument(128, "Gunshot");

		/// <summary>
		/// 129 slots so Number can be the index directly; slot 0 stays empty. An instrument
		/// numbered above 128 needs a larger array, or building InstrumentCollection throws. The
		/// constructor never touches All, so declaring it after the fields causes no null access
		/// during static initialization.
		/// </summary>
		public static readonly Instrument[] All = new Instrument[129];

		/// <summary>
		/// Numbered from 1, as in the table above. A General MIDI program change carries 0 to 127,
		/// one less than this: Acoustic Grand Piano is 1 here and 0 in the message.
		/// </summary>
		public int Number;
		/// <summary>
		/// Display name shown by ToString. Unlike Channel and Note, it is not replaced with the
		/// field name.
		/// </summary>
		public string Name;

		private Instrument(int number, string name)
		{
			Number = number;
			Name = name;
		}

		/// <summary>
		/// Example: Violin prints as "41 Violin".
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} {1}", Number, Name);
		}

	}	// Instrument
}
