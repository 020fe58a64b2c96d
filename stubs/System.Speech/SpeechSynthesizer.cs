// Stand-in for System.Speech, which Mono does not ship. It holds just the members the program calls.
// There is no speech engine here: the one voice it lists is this console. Phrases are spoken one
// after another: each is printed on one line with the voice and rate it would be spoken with, then
// takes 30 ms a character (the time speaking would take) unless it is cancelled.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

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

    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(bool cancelled, object userState)
            : base(null, cancelled, userState)
        {
        }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly VoiceInfo console = new VoiceInfo("Console");
        private VoiceInfo voice = console;
        private readonly object speakLock = new object();
        private Task speaking = Task.FromResult(0);
        private CancellationTokenSource cancel = new CancellationTokenSource();

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        private int rate;

        /// <summary>Speaking rate, -10 to 10.</summary>
        public int Rate
        {
            get { return rate; }
            set
            {
                if (value < -10 || value > 10)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                rate = value;
            }
        }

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
            Prompt prompt = new Prompt(textToSpeak);
            string line = string.Format("Speech [{0}, rate {1}]: {2}", voice.Name, Rate, textToSpeak);
            lock (speakLock)
            {
                CancellationToken token = cancel.Token;
                speaking = speaking.ContinueWith(previous =>
                {
                    if (!token.IsCancellationRequested)
                    {
                        Console.WriteLine(line);
                        token.WaitHandle.WaitOne(30 * textToSpeak.Length);
                    }
                    EventHandler<SpeakCompletedEventArgs> completed = SpeakCompleted;
                    if (completed != null)
                    {
                        completed(this, new SpeakCompletedEventArgs(token.IsCancellationRequested, prompt));
                    }
                });
            }
            return prompt;
        }

        public void SpeakAsyncCancelAll()
        {
            lock (speakLock)
            {
                cancel.Cancel();
                cancel = new CancellationTokenSource();
            }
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
