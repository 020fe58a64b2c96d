/*
 * Plays wave files through DirectSound. A constructor binds a device to a control's window and
 * prepares a buffer description, and ChangePlaySound reads a whole file into memory under a lock.
 * Play starts a background thread that builds a secondary buffer from that memory, applies the
 * scaled volume, plays it and waits for it to end before disposing it. Construction errors are
 * logged and leave playing disabled, so later Play calls do nothing.
 */
using System;
using log4net;
using System.IO;
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;
using System.Threading;

namespace QuasaTo
{
    public class ZonPlaySound
    {
        Microsoft.DirectX.DirectSound.Device mDevSnd;

        Microsoft.DirectX.DirectSound.BufferDescription desc;

        string filename;

        /// <summary>
        /// A zero-length array used only as a lock target; it keeps ChangePlaySound's swap of
        /// soundBuff apart from PlaySync rewinding and reading it.
        /// </summary>
        byte[] lockObj = new byte[0];
        Stream soundBuff = null;

        private Control thisControl;

        private bool playok;

        private int volume;

        public ZonPlaySound(Control control, int volume)
        {
            try
            {
                thisControl = control;
                this.volume = volume;
                    CreateWaveOut();
                playok = true;
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
        }
        public ZonPlaySound(Control control, string filename, int volume)
        {
            try
            {
                thisControl = control;
                this.volume = volume;
                CreateWaveOut();

                // A read error skips playok, but a missing file only leaves soundBuff null, so
                // Play runs and plays nothing.
                ChangePlaySound(filename);
                playok = true;
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
        }

        ~ZonPlaySound()
        {
            try
            {
                CloseWaveOut();
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }

        }
        public void Stop()
        {
        }
        public void Dispose()
        {
            try
            {
                CloseWaveOut();
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
        }

        void CreateWaveOut()
        {
            // Any existing device and description are released first, so each call ends with a
            // fresh pair.
            CloseWaveOut();

            if (mDevSnd == null)
            {
                mDevSnd = new Microsoft.DirectX.DirectSound.Device();

                // DirectSound needs a window for its cooperative level; Normal is the lowest
                // level.
                mDevSnd.SetCooperativeLevel(thisControl, CooperativeLevel.Normal);

                desc = new Microsoft.DirectX.DirectSound.BufferDescription();
                // GlobalFocus keeps sound audible while another application has focus;
                // ControlVolume is required for the Volume set in PlaySync.
                desc.ControlPan = true;
                desc.GlobalFocus = true;
                desc.ControlVolume = true;
            }
        }
        void CloseWaveOut()
        {
            if (desc != null)
            {
                desc.Dispose();

                desc = null;
            }
            if (mDevSnd != null)
            {
                mDevSnd.Dispose();

                mDevSnd = null;
            }

        }
        public void ChangePlaySound(string filename)
        {
            lock (lockObj)
            {
                // A name not found as given is retried under the startup folder, so suiteki.wav
                // becomes StartupPath\suiteki.wav. If neither path exists, soundBuff becomes null.
                if (!File.Exists(filename))
                {
                    filename = System.Windows.Forms.Application.StartupPath + @"\" + filename;
                }
                this.filename = filename;
                if (File.Exists(filename))
                {
                    byte[] dat = File.ReadAllBytes(filename);

                    soundBuff = new MemoryStream(dat);
                }
                else
                {
                    soundBuff = null;
                }
            }
        }
        public void Play(string filename, int volume)
        {
            if (playok)
            {
                this.volume = volume;
                this.ChangePlaySound(filename);
                this.Play();
            }
        }

        public void Play()
        {
            if (playok)
            {
                // Each call starts its own background thread, so sounds can overlap and none of
                // them keeps the process alive at exit.
                Thread thread = new Thread(new ThreadStart(PlaySync));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        void PlaySync()
        {
            SecondaryBuffer mBuff = null;
            try
            {
                lock (lockObj)
                {
                    if (soundBuff == null)
                    {
                        return;
                    }
                    soundBuff.Seek(0, SeekOrigin.Begin);
                    mBuff = new SecondaryBuffer(soundBuff, desc, mDevSnd);                    
                    // DirectSound volume is in hundredths of a decibel, from -10000 to 0. A volume
                    // of -20 gives -800, or -8 dB; -300 gives -12000, which is clamped to -10000;
                    // any positive result is clamped to 0.
                    int vol = volume * 40;
                    if (vol < -10000)
                    {
                        vol = -10000;
                    }
                    if (vol > 0)
                    {
                        vol = 0;
                    }
                    mBuff.Volume = vol;
                }
                // Playback runs outside the lock, so a long sound does not block ChangePlaySound
                // or other plays.
                mBuff.Play(0, BufferPlayFlags.Default);

                // Polling once a second keeps the buffer alive until it stops, so disposal can
                // come up to a second after the sound ends.
                while (mBuff.Status.Playing)
                {
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
            finally
            {
                if (mBuff != null)
                {
                    mBuff.Dispose();
                    mBuff = null;
                }
            }
        }
    }
}
