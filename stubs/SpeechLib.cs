// Stand-in for Windows speech (SAPI's SpeechLib): there is no voice here, so the text that the
// program asks to be spoken is written to standard output.
using System;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFlagsAsync = 1,
        SVSFIsXML = 8
    }

    public class SpVoice
    {
        public void Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            Console.WriteLine(text);
        }
    }
}
