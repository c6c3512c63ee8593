// Stand-in helper shared by the DirectSound and System.Management stand-ins: the sound cards of
// this machine, as Linux lists them in /proc/asound/cards. No file, or no card, is an empty list.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Stubs
{
    internal static class SoundCards
    {
        // " 0 [PCH            ]: HDA-Intel - HDA Intel PCH": the name follows the " - ".
        private static readonly Regex CardLine = new Regex(@"^\s*\d+\s+\[[^\]]*\]:\s*\S+\s+-\s+(.+?)\s*$");

        public static List<string> Names()
        {
            List<string> names = new List<string>();
            if (File.Exists("/proc/asound/cards"))
            {
                foreach (string line in File.ReadAllLines("/proc/asound/cards"))
                {
                    Match match = CardLine.Match(line);
                    if (match.Success)
                        names.Add(match.Groups[1].Value);
                }
            }
            return names;
        }
    }
}
