/*
 * Collects the leaf folders, those with no subfolders, of a directory tree depth first into the
 * caller's list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace WinTools.Tools
{
    class FileToolsHelper
    {
        /// <summary>
        /// 获取末级目录
        /// </summary>
        public static void GetEndDirectories(DirectoryInfo dir, List<DirectoryInfo> dirList, bool system = false, bool hidden = false)
        {
            try
            {
                DirectoryInfo[] dirs = dir.GetDirectories();
                // A folder without subfolders is added itself, including the starting one.
                if (dirs.Length == 0) {dirList.Add(dir);  return; }
                foreach (DirectoryInfo dirInfo in dirs)
                {
                    // Unless flagged, system and hidden folders are skipped with their subtree.
                    if (!system && (dirInfo.Attributes & System.IO.FileAttributes.System) == System.IO.FileAttributes.System) continue;
                    if (!hidden && (dirInfo.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden) continue;
                    GetEndDirectories(dirInfo,dirList, system, hidden);
                }
            }
            catch (Exception ex)
            {
                // Each recursion level catches its own errors, so siblings of a failing subtree
                // are still walked.
                MessageBox.Show("获取目录层级失败。" + ex.Message);
            }
        }
    }
}
