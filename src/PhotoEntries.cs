using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Appreciative
{
    /// <summary>
    /// The competition's entries. The entries file and the score log share one format: a line an
    /// entry, its fields separated by commas, the award codes joined by '~' and one score a judge
    /// at the end of the line.
    /// </summary>
    public class PhotoEntries : List<PhotoEntry>
    {
        public void Load(string fileName, AwardList awards)
        {
            Clear();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] field = line.Split(',');
                if (field.Length < 17)
                {
                    continue;
                }
                PhotoEntry entry = new PhotoEntry();
                entry.Category = field[0];
                entry.CategoryName = field[1];
                entry.Sequence = field[2];
                entry.Memberid = field[3];
                entry.FirstName = field[4];
                entry.LastName = field[5];
                entry.Starrating = field[6];
                entry.Title = field[7];
                entry.Filename = field[8];
                entry.IntRef = field[9];
                entry.Email = field[10];
                entry.Honours = field[11];
                entry.PssaMemberid = field[12];
                entry.Clubname = field[13];
                entry.ScoreTotal = field[14];
                entry.Comments = field[15];
                foreach (string code in field[16].Split('~').Where(c => c.Length > 0))
                {
                    entry.AddAward(code, awards.GetDescription(code));
                }
                entry.Scores.AddRange(field.Skip(17));
                Add(entry);
            }
        }

        public void SaveToLog(string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                foreach (PhotoEntry p in this)
                {
                    List<string> field = new List<string> { p.Category, p.CategoryName, p.Sequence, p.Memberid, p.FirstName, p.LastName,
                        p.Starrating, p.Title, p.Filename, p.IntRef, p.Email, p.Honours, p.PssaMemberid, p.Clubname, p.ScoreTotal,
                        p.Comments, p.GetAllAwards() };
                    field.AddRange(p.Scores);
                    writer.WriteLine(string.Join(",", field));
                }
            }
        }
    }
}
