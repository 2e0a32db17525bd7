using System;
using System.IO;
using Seldetix.FFMpeg;
using FF = Seldetix.FFMpeg.FFmpeg;

namespace Examples
{
    /// <summary>
    /// transcode IN OUT.opus [LEVEL]: any audio FFmpeg reads to 48 kHz Opus in Ogg, printing
    /// SamplesWritten and ffmpeg's log lines at LEVEL (a FFLogLevel, AV_LOG_INFO by default).
    /// </summary>
    static class Transcode
    {
        public static int Run(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: transcode IN OUT.opus [LEVEL]");
                return 2;
            }
            FF.InitFFMpeg();
            FF.LogLevel = args.Length > 3 ? (FF.FFLogLevel)Enum.Parse(typeof(FF.FFLogLevel), args[3]) : FF.FFLogLevel.AV_LOG_INFO;
            FF.LogCallback += (line, level) => Console.Write($"[{level}] {line}");
            FF.OverrideFFMpegLogging();
            using (var input = File.OpenRead(args[1]))
            using (var output = File.Create(args[2]))
            using (var transcoder = new FFTranscoder(input, output))
            {
                try
                {
                    transcoder.Transcode();
                }
                catch (FFmpegException e)
                {
                    Console.WriteLine("Error: " + e.Message);
                }
                Console.WriteLine($"SamplesWritten: {transcoder.SamplesWritten}, {output.Length} bytes");
            }
            return 0;
        }
    }
}
