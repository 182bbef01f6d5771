using System.Text.RegularExpressions;

namespace SearchWordFromJavaTool
{
    class Match
    {
        /// <summary>
        /// 正则表达式获得package的方法
        /// </summary>
        /// <param name="str">含有package声明的字符串</param>
        /// <returns>package的名字</returns>
        public static string GetPackage(string str)
        {
            // Takes the text after the first "package" up to the next ";". The leading space is
            // kept: "package a.b;" gives " a.b". Empty when there is no match.
            return System.Text.RegularExpressions.Regex.Match(str, "(?<=package).*?(?=;)").Value;
        }

        /// <summary>
        /// 正则表达式获得Namespace的方法
        /// </summary>
        /// <param name="str">含有Namespace声明的字符串</param>
        /// <returns>Namespace的名字</returns>
        public static string GetNamespace(string str)
        {
            // Stops at the end of the line, CR LF or LF: "namespace X.Y\r\n" and "namespace
            // X.Y\n" both give " X.Y".
            return System.Text.RegularExpressions.Regex.Match(str, "(?<=namespace).*?(?=[\r\n])").Value;
        }

        /// <summary>
        /// Reads the file name between the first two "\n" of a RAS key.
        /// </summary>
        public static string GetFileName(string str)
        {
            return System.Text.RegularExpressions.Regex.Match(str, "(?<=\n).*?(?=\n)").Value;
        }

        /// <summary>
        /// Reads the text before the first "\n" of a RAS key.
        /// </summary>
        public static string GetPaOrNs(string str)
        {
            return System.Text.RegularExpressions.Regex.Match(str, "^.*?(?=\n)").Value;
        }

    }
}
