/*
 * Finds every occurrence of a search string in source files under a folder tree. GetFileList walks
 * the directories recursively and adds matching paths to one list that is passed down through each
 * call. GetInfoIncludeSearchStr reads each file whole and tests the string at every character
 * offset. It adds one entry with UseCount 1 per occurrence, so a file with three hits yields three
 * entries for the caller to merge.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SearchWordFromJavaTool
{
    class FileAndFloderTools
    {
        /// <summary>
        /// 获得特定文件夹下面文件中包含的搜索公式的文件的信息
        /// </summary>
        /// <param name="path">文件夹路径</param>
        /// <param name="searchStr">要查询的关键词</param>
        /// <param name="type">类型，java，csharp</param>
        /// <returns>使用方法的类的信息列表，可能有重复</returns>
        public static List<ContentEntity> GetInfoIncludeSearchStr(string path,string searchStr,string type)
        {
            List<ContentEntity> list = new List<ContentEntity>();
            ContentEntity info;
            int searchCount = searchStr.Length;
            List<string> sourceFiles= GetFileList(path, type, new List<string>(), new List<string>(), true);
            foreach(String s in sourceFiles)
            {
                // FileShare.None opens the file exclusively, so the open throws if another handle
                // to the file is already open.
                FileStream fs = new FileStream(s, FileMode.Open, FileAccess.Read, FileShare.None);
                StreamReader sr = new StreamReader(fs);
                string str = sr.ReadToEnd();
                if (str.Length >= searchCount)
                {
                    // Every offset is tested, so overlapping hits count: searching "aa" in "aaa"
                    // matches at offsets 0 and 1. Equals compares ordinally, so case must match
                    // exactly.
                    for (int i = 0; i <= str.Length - searchCount; i++)
                    {

                        if (str.Substring(i, searchCount).Equals(searchStr))
                        {
                            // The package or namespace is read from the whole file text, so every
                            // hit in one file gets the same value.
                            info = new ContentEntity()
                            {
                                PaOrns = type == FileType.type_Java ? Match.GetPackage(str) : Match.GetNamespace(str),
                                FileName = Path.GetFileName(s),
                                UseCount = 1,
                            };
                            list.Add(info);    
                        }
                    }
                }
                sr.Close();
                fs.Close();
            }
            return list;
        }

        /// <summary>
        /// 获取指定路径下特定文件夹的文件名
        /// </summary>
        /// <param name="strDir">文件件路径</param>
        /// <param name="strFilePattern">指定要搜索的文件名中包含的字符 ，如果含*则是包含字符</param>
        /// <param name="arrDirs">指定文件夹的下的子文件夹路径</param>
        /// <param name="arrFiles">指定文件夹下的文件路径</param>
        /// <param name="bIsRecursive">是否递归</param>
        /// <returns>文件名列表</returns>
        static List<string> GetFileList(string strDir, string strFilePattern,List<string> arrDirs,List<string> arrFiles, bool bIsRecursive)
        {
            DirectoryInfo dirinfo = new DirectoryInfo(strDir);
            if (String.IsNullOrEmpty(strDir)) return null;
            try
            {
                // Only files directly in this folder are matched against the wildcard pattern;
                // subfolders are reached through the recursion below.
                FileInfo[] fileInfoArr = dirinfo.GetFiles(strFilePattern);
                DirectoryInfo[] dirInfoArr = dirinfo.GetDirectories();

                foreach (FileInfo fileInfo in fileInfoArr)
                {
                    arrFiles.Add(fileInfo.FullName);
                }

                foreach (DirectoryInfo subDirInfo in dirInfoArr)
                {
                    arrDirs.Add(subDirInfo.FullName);
                }

                // Each recursive call appends to the same arrFiles and arrDirs lists, so the
                // top-level call returns files from every depth.
                if (bIsRecursive && dirInfoArr.Length != 0)//递归查询子目录
                {
                    foreach (DirectoryInfo subDir in dirInfoArr)
                    {
                        GetFileList(subDir.FullName, strFilePattern,arrDirs,arrFiles, bIsRecursive);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // A folder the user may not read is skipped with its subtree; the search goes on.
            }
            catch (Exception)
            {
                // Errors other than access denial propagate unchanged to the caller.
                throw;
            }
            return arrFiles;
        }
    }
}
