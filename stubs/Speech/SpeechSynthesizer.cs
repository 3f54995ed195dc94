// 代替 System.Speech 的语音合成（System.Speech.Synthesis.SpeechSynthesizer）：不发声，
// 只记下最后一次要说的话（SpeechSynthesizer.LastSpoken），以便读回提示音的内容。
using System;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        /// <summary>最后一次 Speak 的文字</summary>
        public static string LastSpoken { get; private set; }

        public int Volume { get; set; }
        public int Rate { get; set; }

        /// <summary>
        /// Nothing is spoken; System.Speech would say the text aloud.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            LastSpoken = textToSpeak;
        }

        public void Dispose()
        {
        }
    }
}
