// Stand-in for System.Speech, which Mono does not ship. It holds just the members the program calls.
// There is no speech engine here: the one voice it lists is this console, and each phrase spoken is
// printed on one line with the voice and rate it would be spoken with.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo info)
        {
            VoiceInfo = info;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class Prompt
    {
        internal Prompt(string text)
        {
            Text = text;
        }

        internal string Text { get; private set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly VoiceInfo console = new VoiceInfo("Console");
        private VoiceInfo voice = console;

        /// <summary>Speaking rate, -10 to 10.</summary>
        public int Rate { get; set; }

        public void SetOutputToDefaultAudioDevice()
        {
        }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return new List<InstalledVoice> { new InstalledVoice(console) }.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            if (name != console.Name)
            {
                throw new ArgumentException("No voice named " + name + " is installed.", "name");
            }
            voice = console;
        }

        public Prompt SpeakAsync(string textToSpeak)
        {
            Console.WriteLine("Speech [{0}, rate {1}]: {2}", voice.Name, Rate, textToSpeak);
            return new Prompt(textToSpeak);
        }

        public void SpeakAsyncCancelAll()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace System.Speech.Synthesis.TtsEngine
{
    /// <summary>Present so that the namespace exists; the program uses nothing from it.</summary>
    public enum TtsEngineAction { Speak }
}
