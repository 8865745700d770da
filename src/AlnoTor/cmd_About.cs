/*
 * Shows a modal information window from a ribbon command. The window's handlers close it and open
 * three web addresses through Process.Start. For the user guide, they copy the address to the
 * clipboard instead of opening it.
 */
using System.Diagnostics;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlnoTor
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    class Command_About : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // ShowDialog blocks until the window closes, so the command returns only after that.
            Window_About frm = new Window_About();
            frm.ShowDialog();

            return Result.Succeeded;
        }
    }

    public partial class Window_About : Window
    {
        public Window_About()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Hyperlink_youtube(object sender, RoutedEventArgs e)
        {
            Process.Start("https://video.example/channel/");
        }

        private void Hyperlink_telegram(object sender, RoutedEventArgs e)
        {
            Process.Start("https://chat.example/company");
        }

        private void Hyperlink_site(object sender, RoutedEventArgs e)
        {
            Process.Start("https://company.example/");
        }

        private void Hyperlink_UserGuid(object sender, RoutedEventArgs e)
        {
            // Unlike the other link handlers, this one only puts the address on the clipboard and
            // opens nothing.
            Clipboard.SetText("https://company.example/upload/user-guide.pdf");
        }
    }
}
