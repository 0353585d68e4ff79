using System.Collections.Generic;
using System.IO;

namespace Appreciative
{
    /// <summary>
    /// The awards read from the config file awards.sce, one a line: code, description, type and
    /// display flag ("T" shows it).
    /// </summary>
    public class AwardList : List<Award>
    {
        public void Load(string fileName)
        {
            Clear();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] field = line.Split(',');
                if (field.Length == 4)
                {
                    Add(new Award(field[0], field[1], field[2], field[3] == "T"));
                }
            }
        }

        public string AwardCode(int index)
        {
            return this[index].Code;
        }

        public string GetDescription(int index)
        {
            return this[index].Description;
        }

        /// <summary>
        /// An unknown code is its own description.
        /// </summary>
        public string GetDescription(string code)
        {
            for (int i = 0; i < Count; i++)
            {
                if (AwardCode(i) == code)
                {
                    return GetDescription(i);
                }
            }
            return code;
        }
    }
}
