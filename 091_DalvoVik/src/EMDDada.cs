/*
 * Builds a tree from indented text lines. Each node takes one line and reads the name-and-value
 * pairs on it. Every following line indented deeper than the node becomes a child, and each child
 * claims its own deeper lines in the same way. All nodes share one line array and one index passed
 * by reference, so the parse is a single forward pass.
 */
using PrideZa.BIMLink;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalvoVik
{
    internal class EMDDada
    {
        private string[] txtLines;

        /// <summary>
        /// Child nodes, in the order their lines appear.
        /// </summary>
        internal System.Collections.Generic.List<EMDDada> SubData = new System.Collections.Generic.List<EMDDada>();

        /// <summary>
        /// Name-to-value pairs read from this node's own line; a name repeated on one line makes
        /// Dictionary.Add throw.
        /// </summary>
        internal System.Collections.Generic.Dictionary<string, string> Local = new System.Collections.Generic.Dictionary<string, string>();


        internal EMDDada(string key, string[] txtLines, int level)
        {
            this.txtLines = txtLines;
            this.Key = key;
            this.Level = level;
        }

        /// <summary>
        /// Always returns true; on return correntLine points at the first line not indented deeper
        /// than Level, or at the array's end.
        /// </summary>
        internal bool ReadData(ref int correntLine)
        {

            var line = txtLines[correntLine++];

            this.Line = line;

            // estimate level
            int charOnLine = 1;
            int level = GetLevelLine(line);

            ReadLocalData(line, charOnLine);

            while (correntLine < txtLines.Count())
            {
                line = txtLines[correntLine++];

                // estimate level
                level = GetLevelLine(line);
                if (level <= this.Level)
                {
                    // A line at the same or shallower indent belongs to a parent or sibling, so
                    // the index steps back to leave it unread.
                    correntLine = correntLine - 1;
                    break;
                }

                // it is going to sublevel
                // lets read sub line name
                int SpaceSatart = 1;
                SpaceSatart = GetSpace(line, SpaceSatart);

                // go to the end of the word
                charOnLine = SpaceSatart + 1;
                charOnLine = GetNonSpace(line, charOnLine);


                // Store the word
                SpaceSatart++;
                // For "   (BEAM 1" the first non-space is index 3 and the next space is index 8;
                // the increment skips the leading character, giving "BEAM".
                string word = line.Substring(SpaceSatart, charOnLine - SpaceSatart);


                // Stepped back so the child's ReadData starts on this same line as its own header.
                correntLine = correntLine - 1;

                // The child's level is this line's indent, so only lines indented deeper than it
                // become its children.
                EMDDada dataSub = new EMDDada(word, txtLines, level);
                dataSub.ReadData(ref correntLine);
                this.SubData.Add(dataSub);
            }



            return true;
        }

        private static int GetNonSpace(string tx, int Position)
        {
            for (; tx[Position] != ' '; ++Position) ;
            return Position;
        }

        private static int GetSpace(string tx, int KeyStart)
        {
            while (tx[KeyStart] == ' ') KeyStart++;
            return KeyStart;
        }

        /// <summary>
        /// Character 0 is not counted, so "   (B" gives level 2.
        /// </summary>
        private static int GetLevelLine(string tx)
        {
            int Level = 0;
            int charOnLine = 1;
            while (tx[charOnLine] == ' ')
            {
                charOnLine++;
                Level++;
            }

            return Level;

        }

        /// <summary>
        /// The line must hold a space after its first word; the text after that space is split on
        /// ':' into pieces, each read as a name and then a value.
        /// </summary>
        private void ReadLocalData(string tx, int position)
        {
            int KeyEnd = 1;

            char[] sep = { ':' };

            int nama = 1;
            while (tx[nama] == ' ') nama++;
            KeyEnd = nama + 1;
            while (tx[KeyEnd] != ' ') KeyEnd++;

            nama++;
            string word = tx.Substring(nama, KeyEnd - nama);

            KeyEnd++;
            string[] txs = tx.Substring(KeyEnd, tx.Length - KeyEnd).Split(sep, StringSplitOptions.RemoveEmptyEntries);

            // With no pieces there is no name and value pair, so the node keeps no
            // local data.
            if (txs.Length < 1) return;

            for (int i = 0; i < txs.Length; i++)
            {

                nama = 0;
                string txa = txs[i];
                while (txa[nama] == ' ') nama++;
                int end = nama;
                while (txa[end] != ' ' && txa[end] != ')') end++;

                word = txa.Substring(nama, end - nama);
                nama = end;

                nama++;
                end++;
                while (txa[end] != ' ' && txa[end] != ')') end++;

                string data = txa.Substring(nama, end - nama);

                this.Local.Add(word, data);
            }
        }
        internal string Line
        {
            get; private set;
        }
        internal int Level
        {
            get; private set;
        }
        internal string Key
        {
            get; private set;
        }
    }
}
