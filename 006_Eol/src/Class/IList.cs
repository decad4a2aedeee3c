/*
 * Holds one drop-down list entry as five string properties, each a plain get/set over its own
 * private field.
 */
using System.Collections.Generic;

namespace Eol.Class
{
    /// <summary>
    /// 这是下拉框数据集合
    /// </summary>
    public  class IList
    {
        
        private string _id;
        private string _keyword;
        private string _keywordmini;
        private string _key;
        private string _notes;

        /// <summary>
        /// The constructor fills only id, key and notes. Keyword and keywordmini stay null until
        /// set through their properties, so code that reads them must allow for null.
        /// </summary>
        public IList(string _id, string _key,string _notes)
        {
            this._id = _id;
            this._key  = _key;
            this._notes  = _notes;
        }

      
        
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        public string keywordmini
        {
            get { return _keywordmini; }
            set { _keywordmini = value; }
        }

        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        
    }
}
