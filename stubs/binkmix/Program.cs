// Stand-in for binkmix.exe, the video tool that mixes a sound file into a video; it can't be had
// here. Called as
//   binkmix.exe "<video>" "<sound>" "<output>" /I1 /O /#
// it writes the output as the video followed by the sound, then a trailer with the video's
// length and "MIX1", so that a later mix replaces the sound of an earlier one.
using System;
using System.IO;
using System.Text;

class Program
{
    static int Main(string[] args)
    {
        string video = args[0].Replace('\\', Path.DirectorySeparatorChar);
        string sound = args[1].Replace('\\', Path.DirectorySeparatorChar);
        if (File.Exists(video) == false || File.Exists(sound) == false)
        {
            Console.Error.WriteLine("binkmix: input file not found");
            return 1;
        }

        byte[] videoBytes = File.ReadAllBytes(video);
        byte[] soundBytes = File.ReadAllBytes(sound);
        long videoLength = videoBytes.Length;
        if (videoBytes.Length >= 12 && Encoding.ASCII.GetString(videoBytes, videoBytes.Length - 4, 4) == "MIX1")
            videoLength = BitConverter.ToInt64(videoBytes, videoBytes.Length - 12);

        using (FileStream output = File.Create(args[2].Replace('\\', Path.DirectorySeparatorChar)))
        {
            output.Write(videoBytes, 0, (int)videoLength);
            output.Write(soundBytes, 0, soundBytes.Length);
            output.Write(BitConverter.GetBytes(videoLength), 0, 8);
            output.Write(Encoding.ASCII.GetBytes("MIX1"), 0, 4);
        }
        return 0;
    }
}
