// Stand-in for the wrench device, not part of BatchCapture: it takes the place of a wrench on
// pseudo-terminals made with socat, so the program can be tried without one. This file parses
// the arguments and runs the console commands; each wrench half lives in its own file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace WrenchStandIn
{
    internal static class Program
    {
        /// <summary>
        /// What each running wrench half does on "pull" (torque, angle).
        /// </summary>
        private static readonly List<Action<double, double>> Pulls = new List<Action<double, double>>();
        private static TextWrench bt;

        private static int Main(string[] args)
        {
            if (args.Length % 2 != 0)
                return Usage();
            for (int i = 0; i < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--bt":
                        bt = new TextWrench(args[i + 1]);
                        Pulls.Add(bt.Pull);
                        break;
                    case "--hid":
                        HidWrench hid = new HidWrench(args[i + 1]);
                        hid.Start();
                        Pulls.Add((torque, angle) => hid.Pull(torque));
                        break;
                    default:
                        return Usage();
                }
            }
            if (Pulls.Count == 0)
                return Usage();

            Console.WriteLine("commands: pull <torque> [angle], tag <id>, preset <n> <low> <high>");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double torque, angle = 0, low, high;
                int preset;
                if (words.Length >= 2 && words.Length <= 3 && words[0] == "pull"
                    && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out torque)
                    && (words.Length == 2 || double.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out angle)))
                {
                    foreach (Action<double, double> pull in Pulls)
                        pull(torque, angle);
                }
                else if (words.Length == 2 && words[0] == "tag" && bt != null)
                {
                    bt.Tag(words[1]);
                }
                else if (words.Length == 4 && words[0] == "preset" && bt != null
                    && int.TryParse(words[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out preset)
                    && double.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out low)
                    && double.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out high))
                {
                    bt.SetLimits(preset, low, high);
                }
                else if (words.Length > 0)
                {
                    Console.WriteLine("commands: pull <torque> [angle], tag <id>, preset <n> <low> <high>");
                }
            }
            // No console (input closed): keep answering until stopped.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: WrenchStandIn.exe [--bt <pty path>] [--hid <pty path>]");
            return 2;
        }
    }
}
