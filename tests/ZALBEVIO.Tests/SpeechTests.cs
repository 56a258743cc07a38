/*
 * Checks that the program's speakers turn text into audio at their own rate, that each text source
 * is mapped to its speaker, and that voices are chosen per language. SpeakAndCapture puts a script
 * named aplay first on PATH, speaks through the config source, and returns the WAV bytes the
 * script stored. Seconds turns those bytes into a duration, so rates can be compared. The rate and
 * language tests change shared speaker and language state and restore it in finally blocks,
 * because every test shares the static objects of Program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Windows.Media.SpeechSynthesis;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// Speech: Program.Speakers (three speakers, voices per language) speaking through the WinRT
	/// stand-in (espeak-ng makes the WAV, aplay plays it).
	/// </summary>
	[Collection("Program")]
	public class SpeechTests
	{
		/// <summary>
		/// Speaks the text from the config menu's source and returns the WAV that reached aplay: a
		/// script named aplay, first on PATH, stores what it reads.
		/// </summary>
		static byte[] SpeakAndCapture(string text)
		{
			// A new folder on each call keeps an earlier capture's WAV from being read as this
			// one's.
			string dir = Path.Combine(TestApp.ConfigHome, "aplay-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string aplay = Path.Combine(dir, "aplay");
			// The script writes standard input to a .tmp file and only then renames it to .wav, so
			// the .wav appears only once every byte is in it and the polling below never reads
			// half a file.
			File.WriteAllText(aplay, "#!/bin/sh\ncat > \"$0.tmp\" && mv \"$0.tmp\" \"$0.wav\"\n");
			Process.Start("chmod", "+x " + aplay).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// Putting the folder before the old PATH makes this script the aplay that is found.
			Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
			try
			{
				Program.Speakers.Speak(SpeakerSource.Config, text);
				// Waits up to 2000 x 10 ms, about 20 s; if the file never appears, ReadAllBytes
				// below throws and the test fails.
				for (int i = 0; i < 2000 && !File.Exists(aplay + ".wav"); i++) Thread.Sleep(10);
				return File.ReadAllBytes(aplay + ".wav");
			}
			finally
			{
				// PATH is restored even when speaking or reading fails, so later tests find the
				// usual programs.
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		/// <summary>The length of a PCM WAV: data bytes / bytes per second.</summary>
		static double Seconds(byte[] wav)
		{
			Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
			Assert.Equal("WAVE", Encoding.ASCII.GetString(wav, 8, 4));
			// Reads the data chunk size at offset 40 and the byte rate at offset 28 of a 44-byte
			// header, which assumes the data chunk directly follows a 16-byte fmt chunk; for
			// example 88200 data bytes at 44100 bytes per second give 2.0 s.
			return (double)BitConverter.ToInt32(wav, 40) / BitConverter.ToInt32(wav, 28);
		}

		[Fact]
		public void SpeakingATextPlaysTheSpeechOfItAtTheSpeakersRate()
		{
			TestApp.Start();
			Speaker speaker = Program.Speakers.SpeakerOther;
			// The rate is saved because SpeakerOther is shared with the other tests and is put
			// back in finally.
			double rate = speaker.Rate;
			try
			{
				speaker.Rate = 1;
				double normal = Seconds(SpeakAndCapture("The quick brown fox jumps over the lazy dog"));
				speaker.Rate = 2;
				double fast = Seconds(SpeakAndCapture("The quick brown fox jumps over the lazy dog"));

				Assert.InRange(normal, 1.5, 6);
				// Doubling the rate should roughly halve the length, so 0.5 is expected; the range
				// 0.35 to 0.75 allows for pauses that do not scale with the rate.
				Assert.InRange(fast / normal, 0.35, 0.75);
			}
			finally
			{
				speaker.Rate = rate;
			}
		}

		[Theory]
		[InlineData(SpeakerSource.UIA, 0)]
		[InlineData(SpeakerSource.Device, 1)]
		[InlineData(SpeakerSource.ZALBEVIO, 1)]
		[InlineData(SpeakerSource.Config, 2)]
		public void EachSourceSpeaksWithItsSpeaker(SpeakerSource source, int index)
		{
			TestApp.Start();
			// Device and ZALBEVIO share speaker 1, while UIA has speaker 0 and Config has speaker
			// 2.
			Assert.Same(Program.Speakers[index], Program.Speakers.GetSpeakerBySource(source));
		}

		[Fact]
		public void WithoutSavedSpeakersEachLanguageGetsItsFirstVoiceAndAnUnknownVoiceTheDefault()
		{
			TestApp.Start();
			SpeakerCollection speakers = Program.Speakers;
			// This guards the voice lists themselves: if the first German voice were not German,
			// the Same checks below would pass without showing anything.
			Assert.StartsWith("de", ((VoiceInformation)speakers.VoicesDE[0]).Language);
			foreach (Speaker speaker in speakers)
			{
				Assert.Same(speakers.VoicesEN[0], speaker.VoiceEN);
				Assert.Same(speakers.VoicesDE[0], speaker.VoiceDE);
				Assert.Same(speakers.VoicesES[0], speaker.VoiceES);
			}
			// An unknown voice id falls back to the synthesizer's default voice rather than null.
			Assert.Same(SpeechSynthesizer.DefaultVoice, speakers.FindVoiceById("no such voice"));
		}

		[Fact]
		public void TheLanguageSwitchChangesTheVoice()
		{
			TestApp.Start();
			Speaker speaker = Program.Speakers.SpeakerDevice;
			try
			{
				Language.Current = Languages.de;
				// Setting Language.Current alone is not enough for the check below; ChangeControls
				// is what makes the speaker take up the new language.
				Language.ChangeControls();
				Assert.Same(speaker.VoiceDE, speaker.Voice);
				Language.Current = Languages.es;
				Language.ChangeControls();
				Assert.Same(speaker.VoiceES, speaker.Voice);
			}
			finally
			{
				Language.Current = Languages.en;
				Language.ChangeControls();
			}
			// Checked after the finally block, so this also shows that restoring English switches
			// the voice back.
			Assert.Same(speaker.VoiceEN, speaker.Voice);
		}
	}
}
