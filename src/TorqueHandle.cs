/*
 * Saves and loads lists of torque handles as delimited text, one handle per line holding a quoted
 * ARGB colour value, a break point and a units string. Writing uses each handle's ToString, so
 * field order and separator come from TorqueHandle. Reading splits lines through ReadFields and
 * rebuilds each handle through its constructors. Those constructors enforce the rules Verify
 * checks: a usable colour, known units and a break point from 0 to 10000. A line whose handle
 * breaks these rules is dropped and the load goes on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Drawing;

namespace BatchCapture{
    public static class WrenchHandleIO {
        public static void WriteToHandlesFile(List<TorqueHandle> handles, string fileName) {
            try {
                using (var fileWriter = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite), System.Text.Encoding.ASCII)) {
                    // A .csv file starts with a "sep=" line naming the separator, which ReadFields
                    // reads back in place of the current setting.
                    if (fileName.ToLower().EndsWith("csv"))
                        fileWriter.WriteLine("sep=" + MainForm.listSperator);
                    foreach (TorqueHandle hand in handles) {
                        // An invalid handle's ToString gives null, which WriteLine writes as an
                        // empty line.
                        fileWriter.WriteLine(hand.ToString());
                    }
                }
            } catch (IOException e) { throw e; }
        }

        /// <summary>
        /// The fields of each line of a file written like the handles file, quotes removed. The
        /// separator is MainForm.listSperator, or the one a .csv file names in its "sep=" line.
        /// </summary>
        internal static IEnumerable<string[]> ReadFields(string fileName) {
            using (var fileReader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read), System.Text.Encoding.ASCII)) {
                string[] testSepArray = new string[] { MainForm.listSperator };
                while (!fileReader.EndOfStream) {
                    string line = fileReader.ReadLine();
                    // An invalid handle is written as an empty line.
                    if (line.Length == 0)
                        continue;
                    if (line.ToLower().StartsWith("sep=")) {
                        if (fileName.ToLower().EndsWith("csv")) {
                            // The separator is taken as the last character of the line, so "sep=;"
                            // gives ";"; a "sep=" line in a non-csv file is skipped without
                            // effect.
                            testSepArray = new string[] { line.Substring(line.Length - 1, 1) };
                        }
                        continue;
                    }
                    // The quotes added by ToString are removed before splitting, so a line of
                    // three quoted values joined by ";" yields the three bare values.
                    yield return line.Replace("\"", "").Split(testSepArray, StringSplitOptions.None);
                }
            }
        }

        public static List<TorqueHandle> ReadHandlesFile(string fileName) {
            List<TorqueHandle> lst = new List<TorqueHandle>();
            int errorCount = 0;
            foreach (string[] fields in ReadFields(fileName)) {
                int colourID; double breakpoint; TorqueUnits units;
                // A failed parse leaves 0, so a colour saved as a name gives colourID 0, and an
                // unreadable break point becomes 0.
                int.TryParse(fields[0], out colourID);
                double.TryParse(fields[1], out breakpoint);
                units = TorqueUnitHelper.GetTorqueUnits(fields[2], false);
                try {
                    // ARGB 0 is rejected by the int constructor, so a name such as "Red" falls
                    // through to the name constructor. Unknown names also give ARGB 0 and end in
                    // the inner catch, as do unknown units or a break point outside 0 to 10000.
                    lst.Add(new TorqueHandle(colourID, breakpoint, units));
                } catch (ArgumentException) {
                    try {
                        lst.Add(new TorqueHandle(fields[0], breakpoint, units));
                    } catch (ArgumentException) {
                        errorCount++;
                        continue;
                    }
                }
            }
            return lst;
        }
    }
    public class TorqueHandle {
        private string _name;
        private Color _colour;
        private int _colourID;
        private bool _isValid;
        private double _breakPoint;
        private TorqueUnits _units;

        [Browsable(false)] public string Name { get { return _name; } set { _name = value; } }
        /// <summary>
        /// Setting Colour keeps ColourID in step as its ARGB value, which is the number ToString
        /// writes.
        /// </summary>
        public Color Colour { get { return _colour; } set { _colour = value; _colourID = value.ToArgb(); } }
        public double BreakPoint { get { return _breakPoint; } set { _breakPoint = value; } }
        public TorqueUnits Units { get { return _units; } set { _units = value; } }
        [Browsable(false)] public bool IsValid { get { return _isValid; } set { _isValid = value; } }
        [Browsable(false)] public int ColourID { get { return _colourID; } set { _colourID = value; } }

        public TorqueHandle(Color colour, double breakPoint, TorqueUnits units) {
            if (colour.IsEmpty)
                throw new ArgumentException("Colour not recognised.");
            if (units == TorqueUnits.Unknown)
                throw new ArgumentException("Units not recognised.");
            if (breakPoint > 10000.0 || breakPoint < 0.0)
                throw new ArgumentException("Break outpoint of a handle cannot exceed 10000.");
            Colour = colour;
            BreakPoint = breakPoint;
            Units = units;
            ColourID = colour.ToArgb();
            IsValid = true;
        }

        /// <summary>
        /// Color.FromArgb does not give an empty colour, so the base check passes and ARGB 0 (fully
        /// transparent black) is caught here instead.
        /// </summary>
        public TorqueHandle(int colourID, double breakPoint, TorqueUnits units) : this(Color.FromArgb(colourID), breakPoint, units) { if(Colour.ToArgb() == 0) { throw new ArgumentException("Unable to read colour."); }}

        public TorqueHandle(string colourName, double breakPoint, TorqueUnits units) : this(Color.FromName(colourName), breakPoint, units) { if (Colour.ToArgb() == 0) { throw new ArgumentException("Unable to read colour."); } }

        /// <summary>
        /// Rechecks the constructor rules after the properties have been edited, records the
        /// outcome in IsValid and returns it; ToString writes nothing for an invalid handle.
        /// </summary>
        public bool Verify() {
            try {
                if (Colour.IsEmpty)
                    throw new ArgumentException("Colour not recognised.");
                if (Units == TorqueUnits.Unknown)
                    throw new ArgumentException("Units not recognised.");
                if (BreakPoint > 10000.0 || BreakPoint < 0.0)
                    throw new ArgumentException("Break outpoint of a handle cannot exceed 10000.");
                IsValid = true;
                return true;
            } catch (ArgumentException) {
                IsValid = false;
                return false;
            }

        }

        public override string ToString() {
            if (!IsValid) { return null; }
            return '"' + ColourID.ToString() + '"' + MainForm.listSperator + '"' + BreakPoint.ToString() + '"' + MainForm.listSperator + '"' + TorqueUnitHelper.GetString(Units) + '"';
        }
    }
}
