/*
 * Holds a category code and its description, fixed by the constructor and exposed through get-only
 * properties; ToString returns the description alone.
 */
namespace Appreciative
{
    public class Category
    {
        private string _category;
        private string _description;

        public Category(string category, string description)
        {
            _category = category;
            _description = description;
        }

        public string CategoryCode
        {
            get { return _category; }
        }

        public string Description
        {
            get { return _description; }
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
