using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Evnerix.Voice.Helper;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;

namespace Evnerix.Voice
{
    public class Voice
    {
        /// <summary>
        /// Readcontexts the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="rate">The rate. Rate between -10 and 10. 0 is the default value. Negative values make the voice slower and positive values make the speech faster.</param>
        public static void Readcontext(string text, int rate = -2)
        {
            // Disposed after each call, so every announcement creates a new synthesizer.
            using var synthesizer = new SpeechSynthesizer();
            // Throws if this voice is not installed on the machine.
            synthesizer.SelectVoice("Microsoft Huihui Desktop");
            // Clamped to the range the synthesizer accepts, e.g. 15 becomes 10 and -20 becomes
            // -10.
            synthesizer.Rate = Math.Max(-10, Math.Min(10, rate));
            // Synchronous: blocks the caller until speech finishes.
            synthesizer.Speak(text);
        }
    }
}
