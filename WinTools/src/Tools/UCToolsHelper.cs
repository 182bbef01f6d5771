/*
 * Builds the containers LoadWidgets fills: a tab appended to the given tab control, then a
 * left-aligned wrap panel set as that tab's content.
 */
using System.Windows;
using System.Windows.Controls;

namespace WinTools.Tools
{
    class UCToolsHelper
    {
        /// <summary>
        /// 根据目录名创建功能栏
        /// </summary>
        public static TabItem CreateTabByDirName(string header, TabControl tc)
        {
            TabItem ti=new TabItem();
            ti.Header = header;
            // Appending keeps tabs in the order the folders were found.
            tc.Items.Add(ti);
            return ti;
        }

        /// <summary>
        /// 创建WrapPanel
        /// </summary>
        public static WrapPanel CreateWrapPanel(TabItem ti)
        {
            WrapPanel wp=new WrapPanel();
            wp.HorizontalAlignment=HorizontalAlignment.Left;
            wp.VerticalAlignment=VerticalAlignment.Center;
            wp.Margin=new Thickness(2);
            ti.Content = wp;
            return wp;
        }
    }
}
