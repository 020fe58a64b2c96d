/*
 * Keeps one shared speech player: the two-argument getInstance creates it on first use and, on
 * every call, hands it the current settings and window, which changes the voice and rebuilds every
 * sound. Callers on any thread add phrases through Speak. A background worker takes them off the
 * queue one at a time, sets the rate, starts asynchronous speech and waits for the synthesizer's
 * completion event before taking the next, so phrases never overlap. The queue is shared under a
 * lock on itself, and two events pass control between callers, worker and synthesizer. Close shuts
 * this down in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// Calls laps by voice and plays the modes' sounds. Phrases are queued and spoken in order on one
    /// worker, in the voice the settings name, at the announcement speed; while phrases pile up, the
    /// voice boost settings speed the speech up (VoiceBoostCount1/2 phrases waiting add
    /// VoiceBoostSpeed1/2). Each sound is built from the file and volume its setting names, plus the
    /// master volume.
    /// </summary>
    public class RpkSpeech
    {
        /// <summary>
        /// The one shared player. Only the two-argument getInstance creates it and Close clears it,
        /// so the no-argument getInstance returns null before the first two-argument call and after
        /// Close.
        /// </summary>
        private static RpkSpeech instance = null;

        /// <summary>
        /// The sound fields are replaced on every UpdateConfig call, and the objects they held
        /// before are disposed first, so callers should read a field when they play its sound
        /// rather than keep an old reference.
        /// </summary>
        public ZonPlaySound entrySound;
        public ZonPlaySound start1Sound;
        public ZonPlaySound start2Sound;
        public ZonPlaySound passSound;
        public ZonPlaySound dobonSound;
        public ZonPlaySound dobonSplas;
        public ZonPlaySound dobonSoundJust;
        public ZonPlaySound dobonSoundSafe1;
        public ZonPlaySound cbastSound;
        public ZonPlaySound bastSound;
        public ZonPlaySound bastSound2;
        public ZonPlaySound bbsPassSound;
        public ZonPlaySound startSound;

        private RaceConfig raceConfig;
        private SpeechSynthesizer synthesizer = new SpeechSynthesizer();
        /// <summary>
        /// Each queued item holds the text and an optional speed; a null speed means the
        /// announcement speed plus any boost. Both Enqueue and the worker lock this queue object
        /// itself.
        /// </summary>
        private Queue<KeyValuePair<string, int?>> phrases = new Queue<KeyValuePair<string, int?>>();
        /// <summary>
        /// Wakes the worker when it is idle. A Set that comes while the worker is speaking stays
        /// signalled, which only costs the worker one extra pass that finds the queue empty.
        /// </summary>
        private AutoResetEvent queued = new AutoResetEvent(false);
        /// <summary>
        /// Set by the SpeakCompleted handler, and reset by the worker before each phrase.
        /// </summary>
        private AutoResetEvent spoken = new AutoResetEvent(false);
        private Thread worker;
        private bool running = true;

        private RpkSpeech()
        {
            synthesizer.SetOutputToDefaultAudioDevice();
            // SpeakCompleted is also raised for speech cut off by SpeakAsyncCancelAll, so StopAll
            // and Close release a worker that is waiting here.
            synthesizer.SpeakCompleted += (sender, e) => spoken.Set();
            worker = new Thread(new ThreadStart(speakThreadFunc));
            // A background thread does not keep the process alive if Close is never called.
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// This call rebuilds every sound even when the settings have not changed, because
        /// UpdateConfig always runs.
        /// </summary>
        public static RpkSpeech getInstance(RaceConfig raceConfig, Form form)
        {
            if (instance == null)
            {
                instance = new RpkSpeech();
            }
            instance.UpdateConfig(raceConfig, form);
            return instance;
        }

        public static RpkSpeech getInstance()
        {
            return instance;
        }

        public void UpdateConfig(RaceConfig raceConfig, Form form)
        {
            this.raceConfig = raceConfig;
            // If the voice name is empty, the current voice is kept. If SelectVoice fails, for
            // example because that voice is not installed, the error is logged and the previous
            // voice stays in use.
            if (!string.IsNullOrEmpty(raceConfig.RaceVoiceConfig.VoiceName))
            {
                try
                {
                    synthesizer.SelectVoice(raceConfig.RaceVoiceConfig.VoiceName);
                }
                catch (Exception e)
                {
                    LogManager.GetLogger(GetType()).Error(e.Message, e);
                }
            }
            RaceVoiceConfig voice = raceConfig.RaceVoiceConfig;
            BBSConfig bbs = raceConfig.BbsConfig;
            StakerCallConfig staker = raceConfig.StakerCallConfig;
            // The old sounds are disposed before the new ones are built. This also runs before
            // raceConfig is read in CreateSound, which needs the new config already stored.
            DisposeSounds();
            entrySound = CreateSound(form, voice.EntrySound, voice.EntrySoundVol);
            start1Sound = CreateSound(form, voice.Signal1Sound, voice.Signal1SoundVol);
            start2Sound = CreateSound(form, voice.Signal2Sound, voice.Signal2SoundVol);
            passSound = CreateSound(form, voice.PassSound, voice.PassSoundVol);
            dobonSound = CreateSound(form, voice.DobonSound, voice.DobonSoundVol);
            dobonSplas = CreateSound(form, voice.DobonSplas, voice.DobonSplasVol);
            dobonSoundJust = CreateSound(form, voice.DobonSoundJust, voice.DobonSoundJustVol);
            dobonSoundSafe1 = CreateSound(form, voice.DobonSoundSafe1, voice.DobonSoundSafe1Vol);
            cbastSound = CreateSound(form, bbs.CourseTimeSound, bbs.CourseTimeSoundVol);
            bastSound = CreateSound(form, bbs.BastLapSound, bbs.BastLapSoundVol);
            bastSound2 = CreateSound(form, bbs.BastLapSound2, bbs.BastLapSound2Vol);
            bbsPassSound = CreateSound(form, bbs.LapSound, bbs.LapSoundVol);
            startSound = CreateSound(form, staker.CallSound, staker.CallSoundVol);
        }

        private ZonPlaySound CreateSound(Form form, string file, int volume)
        {
            // The volume passed on is the master volume plus the sound's own offset. For example,
            // SoundVol 0 and LapSoundVol -50 give -50.
            return new ZonPlaySound(form, Common.GetFilePath(file), raceConfig.SoundVol + volume);
        }

        private void DisposeSounds()
        {
            foreach (ZonPlaySound sound in new[] { entrySound, start1Sound, start2Sound, passSound, dobonSound, dobonSplas,
                dobonSoundJust, dobonSoundSafe1, cbastSound, bastSound, bastSound2, bbsPassSound, startSound })
            {
                // Before the first UpdateConfig call every field is still null, so the null check
                // is needed.
                if (sound != null)
                {
                    sound.Dispose();
                }
            }
        }

        /// <summary>
        /// Queues a phrase at the announcement speed.
        /// </summary>
        public void Speak(string text)
        {
            Enqueue(text, null);
        }

        /// <summary>
        /// Queues a phrase at the given speed (-10 to 10).
        /// </summary>
        public void Speak(string text, int speed)
        {
            Enqueue(text, speed);
        }

        private void Enqueue(string text, int? speed)
        {
            lock (phrases)
            {
                phrases.Enqueue(new KeyValuePair<string, int?>(text, speed));
            }
            // Set after the lock is released. If the worker is idle, this releases it.
            queued.Set();
        }

        /// <summary>
        /// Drops every phrase still waiting and cuts off the one being spoken.
        /// </summary>
        public void StopAll()
        {
            lock (phrases)
            {
                phrases.Clear();
            }
            // Cancelling the current prompt raises SpeakCompleted, which lets the worker go on to
            // an empty queue.
            synthesizer.SpeakAsyncCancelAll();
        }

        public void Close()
        {
            // The order matters. Clearing running first makes the worker leave its loop once it
            // wakes. StopAll frees a worker waiting on speech, and queued.Set frees a worker
            // waiting for phrases. Join waits at most one second, and the synthesizer is disposed
            // whether or not the worker has ended.
            running = false;
            StopAll();
            queued.Set();
            worker.Join(1000);
            DisposeSounds();
            synthesizer.Dispose();
            // The static is cleared only when it still points to this object.
            if (instance == this)
            {
                instance = null;
            }
        }

        private void speakThreadFunc()
        {
            while (running)
            {
                KeyValuePair<string, int?> phrase;
                int waiting;
                // The phrase is taken and the remaining count read under one lock. For example,
                // with three phrases queued, the first is taken and waiting is 2.
                lock (phrases)
                {
                    if (phrases.Count == 0)
                    {
                        // A null key means nothing was queued.
                        phrase = new KeyValuePair<string, int?>(null, null);
                    }
                    else
                    {
                        phrase = phrases.Dequeue();
                    }
                    waiting = phrases.Count;
                }
                if (phrase.Key == null)
                {
                    // After waking, the worker loops so that running is checked again.
                    queued.WaitOne();
                    continue;
                }
                try
                {
                    // An explicit speed overrides any boost. Count2 is tested first and only one
                    // boost ever applies. For example, with AnSpeed 2, Count1 2, Speed1 1, Count2
                    // 4 and Speed2 3: 5 waiting gives 5, 3 waiting gives 3 and 1 waiting gives 2.
                    int rate = raceConfig.AnSpeed;
                    if (phrase.Value.HasValue)
                    {
                        rate = phrase.Value.Value;
                    }
                    else if (waiting >= raceConfig.VoiceBoostCount2)
                    {
                        rate += raceConfig.VoiceBoostSpeed2;
                    }
                    else if (waiting >= raceConfig.VoiceBoostCount1)
                    {
                        rate += raceConfig.VoiceBoostSpeed1;
                    }
                    // SpeechSynthesizer.Rate only accepts -10 to 10 and throws outside that range,
                    // so boosted or passed-in rates are clamped first.
                    synthesizer.Rate = Math.Max(-10, Math.Min(10, rate));
                    // Clears any completion left over from a cancelled prompt, so the wait below
                    // does not end at once.
                    spoken.Reset();
                    synthesizer.SpeakAsync(phrase.Key);
                    spoken.WaitOne();
                }
                catch (Exception e)
                {
                    // A failed phrase is logged and skipped, and the worker carries on with the
                    // next one.
                    LogManager.GetLogger(GetType()).Error(e.Message, e);
                }
            }
        }
    }
}
