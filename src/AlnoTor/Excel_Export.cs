/*
 * Exports the Revit schedule views in the current selection as CSV files into a folder the user
 * picks. The command keeps only selected elements whose exact runtime type is ViewSchedule and
 * passes that lazy sequence to a modal window. In the window, the folder button stores a path in a
 * field. The export button refuses to run until that path is set. It then writes one file per
 * schedule and shows the success and failure counts in a text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using MessageBox = System.Windows.MessageBox;

namespace AlnoTor
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class Command_ExcelExport : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            Document doc = uiDoc.Document;

            ICollection<ElementId> selectedIds = uiDoc.Selection.GetElementIds();
            // The query is deferred, so GetElement runs again each time the window enumerates it
            // rather than here.
            var schedules = selectedIds
                .Where(id => doc.GetElement(id).GetType() == typeof(ViewSchedule))
                .Select(id => doc.GetElement(id));

            Excel_Export frm = new Excel_Export(schedules);
            frm.ShowDialog();

            return Result.Succeeded;
        }
    }

    public partial class Excel_Export : Window
    {
        private string selectedFolderPath;
        private IEnumerable<Element> schedules;

        public Excel_Export(IEnumerable<Element> schedules)
        {
            InitializeComponent();
            this.schedules = schedules;
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            // Export is blocked until SelectFolderButton_Click has set the path; cancelling the
            // folder dialog leaves the field as it was.
            if (string.IsNullOrEmpty(selectedFolderPath))
            {
                MessageBox.Show("Сначала выберите папку для сохранения.");
                return;
            }

            int failedCount = 0;
            int successCount = 0;

            foreach (var schedule in schedules)
            {
                if (schedule is ViewSchedule viewSchedule)
                {
                    try
                    {
                        // The word "Спецификация" is removed wherever it appears in the name and
                        // the surrounding spaces are trimmed, so "Спецификация стен" becomes
                        // "стен.csv".
                        string fileName = viewSchedule.Name.Replace("Спецификация", "").Trim() + ".csv";
                        viewSchedule.Export(selectedFolderPath, fileName, new ViewScheduleExportOptions());
                        successCount++;
                    }
                    catch
                    {
                        // Any exception counts as one failure, and the loop moves on to the next
                        // schedule.
                        failedCount++;
                    }
                }
            }

            exportResultTextBox.Text = $"Успешно экспортировано спецификаций: {successCount} шт.\n" +
                                       $"Не удалось экспортировать: {failedCount} шт.\n\n" +
                                       $"Файлы располагаются по пути: {selectedFolderPath}";
        }

        private void SelectFolderButton_Click(object sender, RoutedEventArgs e)
        {
            var folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                selectedFolderPath = folderDialog.SelectedPath;
                MessageBox.Show($"Выбрана папка: {selectedFolderPath}");
            }
        }
    }
}
