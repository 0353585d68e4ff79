/*
 * Holds one photo entry: text details such as names, title and file name as settable strings, a
 * list of scores, and the awards given to it. Awards are kept as code/description pairs in
 * insertion order. AddAward appends to them; HasAward, HasAwardDescription and RemoveAward scan
 * them linearly; and GetAllAwards flattens the codes into one "~"-separated string. No setter
 * validates its value or derives one field from another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Appreciative
{
    public class PhotoEntry
    {
        private string category;
        private string categoryName;
        private string sequence;
        private string memberid;
        private string firstName;
        private string lastName;
        private string starrating;
        private string title;
        private string filename;
        private string intref;
        private string email;
        private string honours;
        private string pssaMemberid;
        private string clubname;
        /// <summary>
        /// Scores stay as strings in the order callers add them; the property has no setter, so
        /// callers fill this list through the getter.
        /// </summary>
        private List<string> scores = new List<string>();
        /// <summary>
        /// Starts empty rather than null, unlike the other text fields; callers set it, and nothing
        /// here sums Scores into it.
        /// </summary>
        private string scoreTotal = string.Empty;
        private string comments;
        /// <summary>
        /// Each inner list is one award as [code, description]; the award methods read index 0 for
        /// the code and index 1 for the description.
        /// </summary>
        private List<List<string>> awards = new List<List<string>>();

        /// <summary>
        /// The text form is the title alone, which is null until Title is set.
        /// </summary>
        public override string ToString()
        {
            return this.title;
        }

        /// <summary>
        /// There is no duplicate check, so the same code can be added twice.
        /// </summary>
        public void AddAward(string awardCode, string awardDescription)
        {
            List<string> award = new List<string>();
            award.Add(awardCode);
            award.Add(awardDescription);
            awards.Add(award);
        }

        /// <summary>
        /// Returns the stored pair itself, so changing it changes the entry; an index at or past
        /// AwardCount() gives null.
        /// </summary>
        public List<string> GetAward(int index)
        {
            if (index < awards.Count)
            {
                return awards[index];
            }
            else
            {
                return null;
            }
        }

        public int AwardCount()
        {
            return awards.Count;
        }

        /// <summary>
        /// Removes only the first award with this code; a second copy added by AddAward stays.
        /// </summary>
        public void RemoveAward(string awardCode)
        {
            for (int i = 0; i < awards.Count; i++)
            {
                if (awards[i][0] == awardCode)
                {
                    awards.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Codes compare with ordinal, case-sensitive string equality.
        /// </summary>
        public bool HasAward(string awardCode)
        {
            bool hasAward = false;
            for (int i = 0; i < awards.Count; i++)
            {
                if (awards[i][0] == awardCode)
                {
                    hasAward = true;
                    break;
                }
            }
            return hasAward;
        }

        /// <summary>
        /// Same search as HasAward, but on the description at index 1.
        /// </summary>
        public bool HasAwardDescription(string Description)
        {
            bool hasAward = false;
            for (int i = 0; i < awards.Count; i++)
            {
                if (awards[i][1] == Description)
                {
                    hasAward = true;
                    break;
                }
            }
            return hasAward;
        }

        /// <summary>
        /// Joins the codes in insertion order with "~": awards A1 then A2 give "A1~A2", one award
        /// gives "A1", and none gives an empty string.
        /// </summary>
        public string GetAllAwards()
        {
            string concatenatedAwards = "";
            for (int i = 0; i < awards.Count; i++)
            {
                if (concatenatedAwards.Length > 0)
                {
                    concatenatedAwards += "~" + awards[i][0];
                }
                else
                {
                    concatenatedAwards += awards[i][0];
                }
            }
            return concatenatedAwards;
        }

        #region "Properties"
        public string Category
        {
            get { return this.category; }
            set { this.category = value; }
        }

        public string CategoryName
        {
            get { return this.categoryName; }
            set { this.categoryName = value; }
        }

        public string Sequence
        {
            get { return this.sequence; }
            set { this.sequence = value; }
        }

        public string Memberid
        {
            get { return this.memberid; }
            set { this.memberid = value; }
        }

        public string FirstName
        {
            get { return this.firstName; }
            set { this.firstName = value; }
        }

        public string LastName
        {
            get { return this.lastName; }
            set { this.lastName = value; }
        }

        public string Starrating
        {
            get { return this.starrating; }
            set { this.starrating = value; }
        }

        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        public string Filename
        {
            get { return this.filename; }
            set { this.filename = value; }
        }

        public string IntRef
        {
            get { return this.intref; }
            set { this.intref = value; }
        }

        public string Email
        {
            get { return this.email; }
            set { this.email = value; }
        }

        public string Honours
        {
            get { return this.honours; }
            set { this.honours = value; }
        }

        public string PssaMemberid
        {
            get { return this.pssaMemberid; }
            set { this.pssaMemberid = value; }
        }

        public string Clubname
        {
            get { return this.clubname; }
            set { this.clubname = value; }
        }

        public List<string> Scores
        {
            get { return this.scores; }
        }

        public string ScoreTotal
        {
            get { return this.scoreTotal; }
            set { this.scoreTotal = value; }
        }

        public string Comments
        {
            get { return this.comments; }
            set { this.comments = value; }
        }

        #endregion
    }
}
