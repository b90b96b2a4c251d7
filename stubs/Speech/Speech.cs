// Plain stand-in for System.Speech, which Mono lacks: the SpeechSynthesizer members the program
// calls. SpeakAsync prints the words to standard output and, when espeak-ng is installed, speaks them
// with it in the background.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        public string Name { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private const string Espeak = "/usr/bin/espeak-ng";

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return new List<InstalledVoice> { new InstalledVoice { VoiceInfo = new VoiceInfo { Name = "espeak-ng" } } }.AsReadOnly();
        }

        // Like System.Speech: the name must be one of the installed voices.
        public void SelectVoice(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (name != "espeak-ng") throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", nameof(name));
        }

        public void SpeakAsync(string textToSpeak)
        {
            Console.WriteLine(textToSpeak);
            if (!File.Exists(Espeak)) return;
            var psi = new ProcessStartInfo(Espeak, "\"" + textToSpeak.Replace("\"", "\\\"") + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            Process.Start(psi);
        }

        public void Dispose() { }
    }
}

// Only imported by the program, never used; a namespace needs one type to exist.
namespace System.Speech.Recognition
{
    internal class NamespaceMarker { }
}
