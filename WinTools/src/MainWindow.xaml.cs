/*
 * Builds the launcher when the window is created: every leaf folder under Widgets beside the
 * application becomes a tab, and every public concrete IToolsInterface type found in that folder's
 * dlls becomes a button in the tab's wrap panel. Each button carries its tool instance in Tag, so
 * one click handler serves them all. A click asks the tool for its UI and shows it as the only
 * child of gUc, replacing whatever tool was shown before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ToolsInterface.Interfaces;
using WinTools.Tools;

namespace WinTools
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
                // Must follow InitializeComponent, since loading adds tabs to tcToolkClass, which
                // exists only after the XAML is loaded.
                LoadWidgets();
        }

        /// <summary>
        /// 加载实际功能库
        /// </summary>
        private void LoadWidgets()
        {
            /*
             * 获取目录信息
             * 1.遍历目录
             * 2.创建TabItem
             * 3.创建WrapPanel
             * 4.遍历获取dll文件
             * 5.实例化IToolsInterface实现类
             * 6.实际功能->变量载入
             */
            //拿实际工作目录
            string apppath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // Plain concatenation relies on the base path ending in a separator.
            string dllPath = apppath + "Widgets/";
            if (!Directory.Exists(dllPath))
            {
                MessageBox.Show("未找到相关的Widgets文件夹信息，请确认相关的文件夹是否存在。");
                // Without the folder the window opens with no tabs.
                return;
            }
            DirectoryInfo dir=new DirectoryInfo(dllPath);
            List<DirectoryInfo> dirs = new List<DirectoryInfo>(); 
            // Only leaf folders get tabs: with Widgets/Text/Encode and Widgets/Image, the tabs are
            // Encode and Image, and Text gets none.
            FileToolsHelper.GetEndDirectories(dir, dirs);
            foreach (DirectoryInfo directoryInfo in dirs)
            {
                WrapPanel wp = null;
                // The tab is made before any dll is read, so a folder with no tools still shows an
                // empty tab.
                TabItem ti=UCToolsHelper.CreateTabByDirName(directoryInfo.Name, tcToolkClass);
                wp=UCToolsHelper.CreateWrapPanel(ti);
                string[] dlls = Directory.GetFiles(directoryInfo.FullName, "*.dll");
                foreach (string dllpath in dlls)
                {
                    Type[] types;
                    try
                    {
                        Assembly asl= Assembly.LoadFile(dllpath);
                        types = asl.GetExportedTypes();
                    }
                    catch (Exception)
                    {
                        // A native dll, or one whose dependencies are missing, holds no tool and is skipped.
                        continue;
                    }
                    foreach (Type type in types)
                    {
                        // IsAssignableFrom is also true for the interface itself, so the
                        // IsAbstract test keeps interfaces and abstract classes out; Activator
                        // needs a public parameterless constructor.
                        if (typeof (IToolsInterface).IsAssignableFrom(type) && !type.IsAbstract)
                        {
                            IToolsInterface item = Activator.CreateInstance(type) as IToolsInterface;
                            if (item != null) wp.Children.Add(CreateFunction(item));
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// 创建功能按钮
        /// </summary>
        private UIElement CreateFunction(ToolsInterface.Interfaces.IToolsInterface toolsInterface)
        {
            Button btn=new Button();
            btn.Click += Btn_Click;
            btn.Content = toolsInterface.ToolName;
            btn.Width = 100;
            btn.Height = 50;
            btn.Margin=new Thickness(5,0,0,0);
            btn.Background = toolsInterface.BackgroundBrush;
            btn.Foreground = toolsInterface.ForgroundBrush;
            btn.Tag = toolsInterface;
            return btn;
        }

        private void Btn_Click(object sender, RoutedEventArgs e)
        {
           Button btn= sender as Button ;
            if (btn != null)
            {
                IToolsInterface tools = btn.Tag as IToolsInterface;
                if (tools!=null)
                {
                    // Each click asks the tool for a new result, which replaces the previous one
                    // in gUc.
                    var runr=  tools.RunToolApplication();
                    gUc.Children.Clear();
                    gUc.Children.Add(runr);
                }
                else
                {
                    MessageBox.Show("实例化接口失败");
                }
            }
            else
            {
                MessageBox.Show("实例化按钮失败");
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
