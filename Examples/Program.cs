/*
 * Runs the example named by the first argument and turns the outcome into an exit code. Success
 * gives 0, a missing or unknown name gives 2 with a usage line, and any exception gives 1 with its
 * message. hp81200 passes on its own code. Run takes the writers as arguments, so a caller can
 * capture the output instead of using the console.
 */
using System;
using System.IO;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// DormeDorExamples.exe &lt;example&gt; [args]: runs one example of a library.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            return Run(args, Console.Out, Console.Error);
        }

        public static int Run(string[] args, TextWriter output, TextWriter error)
        {
            try
            {
                // With no arguments the name is "", which falls to the usage branch.
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "jbert-files":
                        // A missing folder argument throws IndexOutOfRangeException here, which
                        // the catch reports as exit code 1.
                        JBertFilesExample.Run(args[1], output);
                        return 0;
                    case "eye-diagram":
                        EyeDiagramExample.Run(args[1], output);
                        return 0;
                    case "hp81200":
                        return Hp81200Examples.Run(output);
                    case "bit3000-usb":
                        Bit3000UsbExample.Run(output);
                        return 0;
                    case "dvd-config":
                        DvdConfigExample.Run(args[1], output);
                        return 0;
                    case "measurement-stats":
                        MeasurementStatsExample.Run(output);
                        return 0;
                    case "audio-stream":
                        AudioStreamExample.Run(output);
                        return 0;
                    case "audio-capture":
                        // The capture needs args[1] and a numeric args[2]; a non-numeric count
                        // throws FormatException. Only a fourth argument of exactly "corrupt" sets
                        // the flag.
                        AudioStreamExample.WriteCapture(args[1], int.Parse(args[2]), args.Length > 3 && args[3] == "corrupt", output);
                        return 0;
                    case "excel-live":
                        ExcelViewerExample.RunLive(args[1], output);
                        return 0;
                    case "excel-info":
                        ExcelViewerExample.RunInfo(output);
                        return 0;
                    default:
                        error.WriteLine("usage: DormeDorExamples <example> [args]");
                        return 2;
                }
            }
            catch (Exception e)
            {
                // Only the message is printed, not the exception's type or stack.
                error.WriteLine("Error: " + e.Message);
                return 1;
            }
        }
    }
}
