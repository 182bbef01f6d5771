/*
 * Code-behind for the search panel. One button fills the path box from a folder dialog. The other
 * button checks that both text boxes are filled and then starts the search.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SearchWordFromJavaTool
{
    /// <summary>
    /// SearchUC.xaml 的交互逻辑
    /// </summary>
    public partial class SearchUC : UserControl
    {
        public SearchUC()
        {
            InitializeComponent();
        }

        private void btn_path_Click(object sender, RoutedEventArgs e)
        { 
        System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tb_path.Text = folderBrowserDialog.SelectedPath;
            }
        
        }

        private void btn_search_Click(object sender, RoutedEventArgs e)
        {
            if(String.IsNullOrEmpty(tb_path.Text) || String.IsNullOrEmpty(tb_method.Text))
            {
                MessageBox.Show("请选择路径和填写要搜索的方法名");
                return;
            }
            // A dot is put before the typed name, so typing "Save" searches for ".Save" and
            // matches only member accesses. The search runs synchronously on the UI thread until
            // Excel opens.
            if(rb_java.IsChecked==true)ReadAndSearch.RAS("."+tb_method.Text, tb_path.Text, FileType.type_Java);
            if (rb_cs.IsChecked == true) ReadAndSearch.RAS("." + tb_method.Text, tb_path.Text, FileType.type_Csharp);
        }
    }
}
