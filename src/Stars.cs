using System.Collections.Generic;

namespace Appreciative
{
    public enum RuleOperator
    {
        Less,
        More,
        Equal
    }

    /// <summary>
    /// One award rule of a star grade: the award goes to a score that meets ScoreValue under
    /// RuleOperator, or, for point rules, to a score equal to ScoreValue.
    /// </summary>
    public class StarRule
    {
        public string AwardCode;
        public RuleOperator RuleOperator;
        public int ScoreValue;
    }

    /// <summary>
    /// A star grade and its award rules. StarRules stays null until a rule is added.
    /// </summary>
    public class Stars
    {
        public string StarCode;
        public string Description;
        public bool Senior;
        public List<StarRule> StarRules;
    }
}
