using System.Windows;

namespace WinTools
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {
    }
}
