/*
 * Holds one search result: the package or namespace text, the file name and a use count.
 * ReadAndSearch merges per-hit entries of this type into one counted entry per key.
 */
namespace SearchWordFromJavaTool
{
    class ContentEntity
    {
        private string _paOrns;

        public string PaOrns
        {
            get { return _paOrns; }
            set { _paOrns = value; }
        }
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        int useCount;

        public int UseCount
        {
            get { return useCount; }
            set { useCount = value; }
        }
    }
}
