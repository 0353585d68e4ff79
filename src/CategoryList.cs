/*
 * Maps category codes to descriptions in a dictionary and builds a new Category from the stored
 * pair on each lookup, so it never keeps Category objects itself.
 */
using System.Collections.Generic;

namespace Appreciative
{
    public class CategoryList
    {
        private Dictionary<string, string> _categoryList = new Dictionary<string,string>();

        public Category Add(string categoryCode, string categoryDescription)
        {
            Category newCategory = new Category(categoryCode, categoryDescription);
            // Any exception, such as a repeated code, is swallowed: the first description stays
            // stored while the returned Category carries the new one.
            try
            {
                _categoryList.Add(categoryCode, categoryDescription);
            }
            catch
            {
            }
            return newCategory;
        }

        public List<string> GetKeys()
        {
            return new List<string>(_categoryList.Keys);
        }

        public Category GetValue(string key)
        {
            return new Category(key, _categoryList[key]);
        }

        public void Clear()
        {
            _categoryList = new Dictionary<string, string>();
        }
    }
}
