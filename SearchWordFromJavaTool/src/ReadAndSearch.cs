/*
 * Runs a search from start to finish. Per-hit entries are collected, and entries sharing a package
 * or namespace and a file name are merged into one count. The result becomes a three-column
 * DataTable, which is then opened in Excel. Merging uses a combined string key that is split back
 * into its parts afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SearchWordFromJavaTool
{
    static class ReadAndSearch
    {
        /// <summary>
        /// 读取文件并搜索关键词
        /// </summary>
        /// <param name="searchStr">要查询的关键词</param>
        /// <param name="path">文件夹路径</param>
        /// <param name="type">类型，java/csharp</param>
        public static void RAS(string searchStr, string path,string type)
        {
            //获得搜索结果及结果相关信息的列表
            List<ContentEntity> listInfo = FileAndFloderTools.GetInfoIncludeSearchStr(path, searchStr,type);
            //构造一个字典关键词：数字，key是类名+文件名组合字符，int型是计数器，用来计数每个文件中使用关键词的数量
            Dictionary<string, int> dic = new Dictionary<string, int>();
            // Each entry arrives with UseCount 1; the first one with a key stores that 1 and each
            // later one adds 1, so three hits in Foo.java become one row with Count 3. The key
            // holds only the file name, not its folder, so same-named files in the same package
            // merge into a single row.
            foreach (ContentEntity info in listInfo)
            {
                // Key format is package + "\n" + file + "\n", e.g. " a.b\nFoo.java\n"; Match.GetPaOrNs
                // and Match.GetFileName parse it back by those line breaks, which neither part holds.
                string str=info.PaOrns + "\n" + info.FileName + "\n";//字典默认key是字符串，这里统一使用类名+文件名组合字符
                //使用字典计数
                if (dic.Keys.Contains(str))dic[str] += 1;
                else dic.Add(str, info.UseCount);
            }
            List<ContentEntity> list = new List<ContentEntity>(); 
            //由字典构造列表
            foreach (KeyValuePair<string, int> s in dic)
            {
                ContentEntity info = new ContentEntity()
                {
                    PaOrns = Match.GetPaOrNs(s.Key),
                    FileName = Match.GetFileName(s.Key),
                    UseCount = s.Value,
                };
                list.Add(info);
            }
            //由列表构造数据表
            System.Data.DataTable dt = new System.Data.DataTable();
            // These column names are used again as indexers when the rows are filled below, so
            // both places must match.
            dt.Columns.Add("PackAgeOrNameSpace", typeof(string));
            dt.Columns.Add("FileName", typeof(string));
            dt.Columns.Add("Count", typeof(int));
            foreach (ContentEntity info in list)
            {
                //把内存表放到数据表里面去，根据实际绑定的字段类型进行赋值
                System.Data.DataRow newRow = dt.NewRow();
                newRow["PackAgeOrNameSpace"] = info.PaOrns;
                newRow["FileName"] = info.FileName;
                newRow["Count"] = info.UseCount;
                dt.Rows.Add(newRow);
                dt.AcceptChanges();
            }
            //导入excel报表
            ExcelHelper.ExportExcel(dt);
        }
    }
}
