// Stand-in for the SpeechLib speech interop (SpVoice, SpVoiceClass, SpeechVoiceSpeakFlags).
// Speech is a host service: each text goes to espeak-ng when it is installed, otherwise nothing
// is spoken.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2
    }

    public interface SpVoice
    {
        int Speak(string Text, SpeechVoiceSpeakFlags Flags);
    }

    public class SpVoiceClass : SpVoice
    {
        // Texts wait here and are spoken one after another by a background thread.
        private readonly Queue<string> _queue = new Queue<string>();
        private Thread _worker;
        private Process _speaking;
        private bool _noSpeaker;

        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            lock (_queue)
            {
                if ((Flags & SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) != 0)
                {
                    _queue.Clear();
                    try
                    {
                        if (_speaking != null && !_speaking.HasExited)
                        {
                            _speaking.Kill();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (!string.IsNullOrEmpty(Text) && !_noSpeaker)
                {
                    _queue.Enqueue(Text);
                    if (_worker == null)
                    {
                        _worker = new Thread(SpeakQueue);
                        _worker.IsBackground = true;
                        _worker.Start();
                    }
                }
                while ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0 && _worker != null)
                {
                    Monitor.Wait(_queue);
                }
            }
            // Always 0 in this stub, where SAPI's Speak returns the number of the stream the text
            // was queued on.
            return 0;
        }

        private void SpeakQueue()
        {
            while (true)
            {
                string text;
                lock (_queue)
                {
                    if (_queue.Count == 0)
                    {
                        _worker = null;
                        Monitor.PulseAll(_queue);
                        return;
                    }
                    text = _queue.Dequeue();
                }
                Process process;
                try
                {
                    // This stub speaks through the espeak-ng program and knows only three flags,
                    // where SAPI speaks with the installed system voices and also accepts flags
                    // such as SVSFIsXML and SVSFIsFilename.
                    ProcessStartInfo info = new ProcessStartInfo("espeak-ng");
                    info.UseShellExecute = false;
                    info.RedirectStandardInput = true;
                    info.RedirectStandardError = true;
                    info.CreateNoWindow = true;
                    process = Process.Start(info);
                    // The speaker's complaints (e.g. no sound card) are dropped.
                    process.BeginErrorReadLine();
                }
                catch (Exception)
                {
                    // No espeak-ng on this host: speech is skipped from now on.
                    lock (_queue)
                    {
                        _noSpeaker = true;
                        _queue.Clear();
                    }
                    continue;
                }
                lock (_queue)
                {
                    _speaking = process;
                }
                try
                {
                    process.StandardInput.WriteLine(text);
                    process.StandardInput.Close();
                    process.WaitForExit();
                }
                catch (Exception)
                {
                    // A purge killed the process while it was being fed.
                }
                lock (_queue)
                {
                    _speaking = null;
                }
            }
        }
    }
}
