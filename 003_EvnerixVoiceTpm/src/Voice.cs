/*
 * Speaks text through System.Speech using a new synthesizer per call, with the given rate and an
 * adult male voice hint. Errors are printed, not thrown.
 */
using System;
using System.Speech.Synthesis;

namespace Evnerix.VoiceTpm
{
    public class Voice
    {
        #region 调用微软自带的语音引擎将文本转换为语音朗读
        /// <summary>
        /// 朗读方法
        /// </summary>
        /// <param name="text">要朗读的字符串</param>
        /// <param name="rate">语速：-10~10</param>
        public static void Readcontext(string text, int rate = -2)
        {
            try
            {
                using SpeechSynthesizer tts = new();
                tts.Rate = rate;                    //设置朗读速度的值，取值范围为-10～10之间的整数，未设置前默认值是0.其值越小速度越慢，其值越大速度越快。
                tts.SelectVoiceByHints(VoiceGender.Male, VoiceAge.Adult, 1);//选择合成音频的声音，此处选择成年男声
                // Speak blocks until the text is spoken, and the using declaration then disposes
                // the synthesizer.
                tts.Speak(text);    //调用文本转语音并朗读的方法
            }
            catch (Exception ex)
            {
                Console.WriteLine($"语音朗读发生错误：{ex}");
            }
        }
        #endregion
    }
}
