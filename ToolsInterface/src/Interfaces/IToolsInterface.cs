using System.Windows;
using System.Windows.Media;

namespace ToolsInterface.Interfaces
{
    /// <summary>
    /// 工具接口：WinTools 加载 Widgets 下的 dll，实现此接口的类即为一个工具按钮
    /// </summary>
    public interface IToolsInterface
    {
        /// <summary>
        /// 按钮背景色
        /// </summary>
        Brush BackgroundBrush { get; }

        /// <summary>
        /// 按钮前景色
        /// </summary>
        Brush ForgroundBrush { get; }

        /// <summary>
        /// 是否弹出显示
        /// </summary>
        bool IsPopUp { get; }

        /// <summary>
        /// 工具名称，显示在按钮上
        /// </summary>
        string ToolName { get; }

        /// <summary>
        /// 运行工具，返回显示在主区域的界面
        /// </summary>
        FrameworkElement RunToolApplication();
    }
}
