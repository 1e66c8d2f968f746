/*
 * Speaks text synchronously at full volume through a new SpeechSynthesizer on each call,
 * swallowing any error so the caller continues.
 */
using System;
using System.Speech.Synthesis;

namespace Evnerix.Voice
{
    public class Voice
    {
        /// <summary>
        /// A rate outside -10 to 10 makes the Rate setter throw, which the catch swallows, so
        /// nothing is spoken.
        /// </summary>
        public static void Readcontext(string text, int rate = -2)
        {
            try
            {
                using SpeechSynthesizer speech = new SpeechSynthesizer();
                // 设定声音的音量：1-100  
                speech.Volume = 100;
                //设定声音的速度：语音合成的语速
                speech.Rate = rate;
                // 设定发音的方式，以同步方式进行朗读。朗读时，应用程序会暂停，直到当前工作完成后才会继续。  
                speech.Speak(text);
            }
            catch (Exception ex)
            {
            }
        }

    }
}
