/*
 * Holds one award's code, description, type and display flag in public fields that the constructor
 * fills and callers may overwrite.
 */
using System;

namespace Appreciative
{
    public class Award
    {
        public string Code;
        public string Description;
        public string Type;
        public bool Display;

        public Award(string code, string description, string type, bool display)
        {
            Code = code;
            Description = description;
            Type = type;
            Display = display;
        }

        /// <summary>
        /// The text form is the description alone.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
