/*
 * Loads star grades and their award rules from comma-separated config files, then looks up award
 * codes by star code and score. The constructor stores the score type and calls LoadStars, which
 * reads stars.sce into StarRuleList. For type 0 it then reads slidingscale.sce, attaching each
 * rule to one matching star; for type 1 it reads starscale.sce, attaching each rule to every star.
 * GetSlidingScaleAward picks the first loaded rule whose comparison holds, while GetStarPointAward
 * needs an exact score match. Lookups by index or code fall back to empty text, or to senior, when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Appreciative
{
    public class StarGrading
    {
        /// <summary>
        /// Stars are held in stars.sce line order, and the index-based getters use positions in
        /// this list.
        /// </summary>
        List<Stars> StarRuleList = new List<Stars>();
        /// <summary>
        /// A value of 0 loads sliding-scale rules and 1 loads star-scale rules; any other value
        /// adds no rules to the stars.
        /// </summary>
        private int scoreType = -1;
        private bool honoursFlag = false;
        public short successCutoff = 0;
        Form1 parent = null;

        public StarGrading(int ScoreType, Form1 _parent)
        {
            scoreType = ScoreType;
            parent = _parent;
            LoadStars();
        }

        public int Count()
        {
            return StarRuleList.Count;
        }

        /// <summary>
        /// Reads the first rule of the first star, which under the star scale is the value on the
        /// first valid starscale.sce line; it needs at least one star with a rule.
        /// </summary>
        public int GetCreditCount()
        {
            return StarRuleList[0].StarRules[0].ScoreValue;
        }

        public string GetStarCode(int index)
        {
            string code = string.Empty;
            // An out-of-range index gives an empty string instead of throwing.
            if (index > -1 && index < StarRuleList.Count)
            {
                code = StarRuleList[index].StarCode;
            }
            return code;
        }

        public string GetDescription(int index)
        {
            string starType = string.Empty;
            if (index > -1 && index < StarRuleList.Count)
            {
                starType = StarRuleList[index].Description;
            }
            return starType;
        }

        /// <summary>
        /// The first star with a matching code wins; an unknown code gives an empty string.
        /// </summary>
        public string GetDescription(string Code)
        {
            string starType = string.Empty;
            foreach (Stars star in StarRuleList)
            {
                if (star.StarCode == Code)
                {
                    starType = star.Description;
                    break;
                }
            }
            return starType;
        }

        /// <summary>
        /// An out-of-range index gives false here and true from IsSenior, so both methods treat a
        /// missing star as senior, as GetJunior and GetSenior do for unknown codes.
        /// </summary>
        public bool IsJunior(int index)
        {
            bool retValue = false;
            if (index > -1 && index < StarRuleList.Count)
            {
                retValue = !StarRuleList[index].Senior;
            }
            return retValue;
        }

        public bool IsSenior(int index)
        {
            bool retValue = true;
            if (index > -1 && index < StarRuleList.Count)
            {
                retValue = StarRuleList[index].Senior;
            }
            return retValue;
        }

        public bool GetJunior(string Code)
        {
            bool retValue = false;
            foreach (Stars star in StarRuleList)
            {
                if (star.StarCode == Code)
                {
                    retValue = !star.Senior;
                    break;
                }
            }
            return retValue;
        }

        public bool GetSenior(string Code)
        {
            bool retValue = true;
            foreach (Stars star in StarRuleList)
            {
                if (star.StarCode == Code)
                {
                    retValue = star.Senior;
                    break;
                }
            }
            return retValue;
        }

        public void LoadStars()
        {
            // Removes the product-name and version segments from the per-user data path, so the
            // config folder is found in the same place whatever the version.
            string appDataPath = System.Windows.Forms.Application.UserAppDataPath;
            appDataPath = appDataPath.Replace(System.Windows.Forms.Application.ProductName + @"\", "");
            appDataPath = appDataPath.Replace(System.Windows.Forms.Application.ProductVersion, "");

            // A missing file makes StreamReader throw, and the exception leaves LoadStars and the
            // constructor.
            string starPath = appDataPath + @"\config\stars.sce";

            // Clearing first lets a second call reload the list rather than append duplicate
            // stars.
            StarRuleList.Clear();
            // load in the stars first
            using (System.IO.StreamReader sr = new System.IO.StreamReader(starPath))
            {
                string buffer;
                while ((buffer = sr.ReadLine()) != null)
                {
                    string[] field = buffer.Split(',');
                    // Two fields default to senior; with three fields, only an exact,
                    // case-sensitive "T" is senior. Nothing is trimmed or quoted, so a description
                    // with one comma is cut and its tail is read as the flag; lines with other
                    // field counts are skipped.
                    if (field.Length == 2)
                    {
                        Add(field[0], field[1], "T");
                    }
                    else if (field.Length == 3)
                    {
                        Add(field[0], field[1], field[2]);
                    }
                }
            }
            // now load the sliding scale rules
            if (scoreType == 0)
            {
                string slidingPath = appDataPath + @"\config\slidingscale.sce";
                using (System.IO.StreamReader sr = new System.IO.StreamReader(slidingPath))
                {
                    string buffer;
                    int index = 0;
                    while ((buffer = sr.ReadLine()) != null)
                    {
                        // Each line is starCode,awardCode,operator+score, for example "S1,A2,>70";
                        // lines with other field counts are ignored.
                        string[] field = buffer.Split(',');
                        if (field.Length == 3)
                        {
                            AddSlidingscaleRule(field[0], field[1], field[2]);
                        }
                        if (honoursFlag && index == 0)
                        {
                            if (!(short.TryParse(field[2].Substring(1, 1), out successCutoff)))
                                successCutoff = 9;
                        }
                        index++;
                    }
                }
            }
            // load the star scale rules
            if (scoreType == 1)
            {
                string starscalePath = appDataPath + @"\config\starscale.sce";
                using (System.IO.StreamReader sr = new System.IO.StreamReader(starscalePath))
                {
                    string buffer;
                    while ((buffer = sr.ReadLine()) != null)
                    {
                        // Lines are awardCode,score, and each rule goes to every star already
                        // loaded, so the stars must be read first.
                        string[] field = buffer.Split(',');
                        if (field.Length == 2)
                        {
                            AddStarValueRule(field[0], field[1]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the rule to each star in turn, rebuilding the entry at i with the same code,
        /// description and senior flag plus the rule list holding the new rule. A value that
        /// int.Parse rejects shows the message once per star, and no star gets the rule.
        /// </summary>
        private void AddStarValueRule(string awardCode, string value)
        {
            for (int i = 0; i < StarRuleList.Count; i++)
            {
                Stars star = new Stars();
                star.StarRules = StarRuleList[i].StarRules;
                if (star.StarRules == null)
                {
                    star.StarRules = new List<StarRule>();
                }
                StarRule rule = new StarRule();
                star.StarCode = StarRuleList[i].StarCode;
                star.Description = StarRuleList[i].Description;
                star.Senior = StarRuleList[i].Senior;
                rule.AwardCode = awardCode;
                try
                {
                    rule.ScoreValue = int.Parse(value);
                    star.StarRules.Add(rule);
                    StarRuleList[i] = star;
                }
                catch
                {
                    MessageBox.Show(string.Format("Error while loading awards.  Possibly incorrectly defined (Award: AwardCode: {0}, Score: {1}", awardCode, value));
                }
            }
        }

        /// <summary>
        /// Attaches the rule only to the first star with this code; a code absent from stars.sce
        /// drops the rule without a message.
        /// </summary>
        private void AddSlidingscaleRule(string starCode, string awardCode, string value)
        {
            for (int i = 0; i < StarRuleList.Count; i++)
            {
                if (StarRuleList[i].StarCode == starCode)
                {
                    Stars star = new Stars();
                    star.StarRules = StarRuleList[i].StarRules;
                    if (star.StarRules == null)
                    {
                        star.StarRules = new List<StarRule>();
                    }
                    StarRule rule = new StarRule();
                    star.StarCode = StarRuleList[i].StarCode;
                    star.Description = StarRuleList[i].Description;
                    star.Senior = StarRuleList[i].Senior;
                    rule.AwardCode = awardCode;
                    // The first character picks the comparison and the rest is the number: ">70"
                    // gives More with 70, and "=50" gives Equal with 50.
                    string comparisonOperator = value.Substring(0, 1);
                    string scoreValue = value.Substring(1);
                    switch (comparisonOperator)
                    {
                        case "<":
                            rule.RuleOperator = RuleOperator.Less;
                            break;
                        case ">":
                            rule.RuleOperator = RuleOperator.More;
                            break;
                        case "=":
                            rule.RuleOperator = RuleOperator.Equal;
                            break;
                    }
                    // A bad number shows the message and skips only this rule; the star keeps any
                    // rules already added.
                    try
                    {
                        rule.ScoreValue = int.Parse(scoreValue);
                        star.StarRules.Add(rule);
                        StarRuleList[i] = star;
                    }
                    catch
                    {
                        MessageBox.Show(string.Format("Error while loading awards.  Possibly incorrectly defined (Award: AwardCode: {0}, Score: {1}", awardCode, scoreValue));
                    }
                    break;
                }
            }
        }

        private void Add(string starCode, string starDescription, string Senior)
        {
            Stars star = new Stars();
            star.StarCode = starCode;
            star.Description = starDescription;
            star.Senior = Senior == "T" ? true : false;
            StarRuleList.Add(star);
        }

        /// <summary>
        /// Scans the star's rules in load order and returns the code of the first one that holds;
        /// Less and More include the bound. With rules &gt;80 for A1, &gt;70 for A2 and &lt;70 for
        /// A3, a score of 70 fails 70&gt;=80, passes 70&gt;=70 and gives A2, while 85 gives A1. An
        /// unknown star code or no matching rule gives an empty string.
        /// </summary>
        public string GetSlidingScaleAward(string starCode, int score)
        {
            string awardCode = "";
            bool found = false;
            foreach (Stars star in StarRuleList)
            {
                if (star.StarCode == starCode)
                {
                    // A star with no rules shows an error, then the scan goes on to any later star
                    // with the same code.
                    if (star.StarRules == null)
                    {
                        MessageBox.Show("No Award Rules found for " + star.Description + ".  Please check your configuration", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    foreach (StarRule rule in star.StarRules)
                    {
                        switch (rule.RuleOperator)
                        {
                            case RuleOperator.Less:
                                if (score <= rule.ScoreValue)
                                {
                                    awardCode = rule.AwardCode;
                                    found = true;
                                }
                                break;
                            case RuleOperator.More:
                                if (score >= rule.ScoreValue)
                                {
                                    awardCode = rule.AwardCode;
                                    found = true;
                                }
                                break;
                            case RuleOperator.Equal:
                                if (score == rule.ScoreValue)
                                {
                                    awardCode = rule.AwardCode;
                                    found = true;
                                }
                                break;
                        }
                        if (found)
                        {
                            break;
                        }
                    }
                }
                if (found)
                {
                    break;
                }
            }
            return awardCode;
        }

        /// <summary>
        /// Returns the code of the first rule whose value equals the score, or an empty string.
        /// Under the star scale every star holds the same rules, so lines A1,3 and A2,3 give A1 for
        /// a score of 3 and nothing for 4.
        /// </summary>
        public string GetStarPointAward(string starCode, int score)
        {
            string awardCode = "";
            bool found = false;
            foreach (Stars star in StarRuleList)
            {
                if (star.StarCode == starCode)
                {
                    // Expects rules to be loaded for this star, as type 1 loading gives to every
                    // star.
                    foreach (StarRule rule in star.StarRules)
                    {
                        if (rule.ScoreValue == score)
                        {
                            awardCode = rule.AwardCode;
                            found = true;
                            break;
                        }
                    }
                }
                if (found)
                {
                    break;
                }
            }
            return awardCode;
        }

    }
   
}
