/*
 * Exposes the method search tool to a host through IToolsInterface. It supplies fixed colors, a
 * display name and a non-popup flag. It returns a new SearchUC each time the host runs the tool.
 */
using System.Windows;
using System.Windows.Controls;
using ToolsInterface.Interfaces;
using System.Windows.Media;
namespace SearchWordFromJavaTool
{
    /// <summary>
    /// 方法查询工具类
    /// </summary>
    public class FunctionHelper : IToolsInterface
    {
        #region IToolsInterface 成员

        public Brush BackgroundBrush
        {
            // Each read of a brush property builds a new brush object.
            get { return new SolidColorBrush(Colors.LightBlue); }
        }

        public Brush ForgroundBrush
        {
            get { return new SolidColorBrush(Colors.YellowGreen); }
        }

        public bool IsPopUp
        {
            get { return false; }
        }

        public string ToolName
        {
            get { return "方法查询工具"; }
        }

        public FrameworkElement RunToolApplication()
        {
            return new SearchUC();
        }

        #endregion
    }
}
