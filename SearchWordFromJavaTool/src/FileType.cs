/*
 * Wildcard patterns passed to GetFiles select Java or C# source files.
 */
namespace SearchWordFromJavaTool
{
    /// <summary>
    /// 定义文件类型
    /// </summary>
    class FileType
    {
        public FileType() { }

      public static string type_Java  = "*.java";
      public static string type_Csharp  = "*.cs";
    }
}
