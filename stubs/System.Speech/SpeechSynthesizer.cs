// Stand-in for System.Speech (the Windows speech engine, a device; Mono has none). Speak hands the text to
// espeak-ng's Mandarin voice: into a numbered WAV file in the folder that SPEECH_OUT names, or played where it
// is unset; each spoken text is written as one line on standard output.
using System.Diagnostics;
using System.IO;
using System.Text;

namespace System.Speech.Synthesis
{
    public enum VoiceGender
    {
        NotSet,
        Male,
        Female,
        Neutral
    }

    public enum VoiceAge
    {
        NotSet = 0,
        Child = 10,
        Teen = 15,
        Adult = 30,
        Senior = 65
    }

    public class SpeechSynthesizer : IDisposable
    {
        private int rate;
        private int volume = 100;
        private string voice = "cmn";

        /// <summary>-10 to 10; espeak-ng speaks 175 x 3^(Rate/10) words per minute.</summary>
        public int Rate
        {
            get => rate;
            set => rate = value >= -10 && value <= 10 ? value : throw new ArgumentOutOfRangeException(nameof(Rate));
        }

        /// <summary>0 to 100, handed to espeak-ng as its amplitude.</summary>
        public int Volume
        {
            get => volume;
            set => volume = value >= 0 && value <= 100 ? value : throw new ArgumentOutOfRangeException(nameof(Volume));
        }

        public void SelectVoice(string name)
        {
            if (name != "Microsoft Huihui Desktop")
                throw new ArgumentException("No installed voice is named " + name, nameof(name));
            voice = "cmn+f3";
        }

        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age, int voiceAlternate)
        {
            voice = gender == VoiceGender.Female ? "cmn+f3" : "cmn+m3";
        }

        /// <summary>Returns when the speech is done.</summary>
        public void Speak(string textToSpeak)
        {
            string args = $"--stdin -v {voice} -s {(int)Math.Round(175 * Math.Pow(3, rate / 10.0))} -a {volume}";
            string outDir = Environment.GetEnvironmentVariable("SPEECH_OUT");
            if (!string.IsNullOrEmpty(outDir))
            {
                Directory.CreateDirectory(outDir);
                args += $" -w \"{Path.Combine(outDir, $"speech{Directory.GetFiles(outDir, "*.wav").Length + 1:D4}.wav")}\"";
            }
            using (Process espeak = Process.Start(new ProcessStartInfo("espeak-ng", args) { UseShellExecute = false, RedirectStandardInput = true }))
            {
                byte[] text = Encoding.UTF8.GetBytes(textToSpeak);
                espeak.StandardInput.BaseStream.Write(text, 0, text.Length);
                espeak.StandardInput.Close();
                espeak.WaitForExit();
            }
            Console.WriteLine(textToSpeak);
        }

        public void Dispose()
        {
        }
    }
}
