// Does the host's part with the stand-in of stubs/: starts the add-in, prints its ribbon and clicks
// each button as the host would. The windows are WPF: it runs on Windows only.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlnoTor.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var application = new UIControlledApplication();
            var app = new App();
            app.OnStartup(application);

            var panels = application.GetRibbonPanels("GALNENIX");
            foreach (var panel in panels)
            {
                Console.WriteLine(panel.Name);
                foreach (var button in panel.GetItems())
                {
                    Console.WriteLine($"    {button.Text}: {button.ClassName}");
                }
            }

            var document = new Document();
            var uiDocument = new UIDocument(document);
            uiDocument.Selection.SetElementIds(new[]
            {
                document.AddElement(new ViewSchedule("Спецификация дверей", "Марка;Ширина;Высота", "Д-1;900;2100", "Д-2;800;2100")),
                document.AddElement(new ViewSchedule("Спецификация окон", "Марка;Ширина;Высота", "ОК-1;1200;1500", "ОК-2;900;1200")),
                document.AddElement(new Element { Name = "Стена" })
            });
            var commandData = new ExternalCommandData { Application = new UIApplication { ActiveUIDocument = uiDocument } };

            foreach (var button in panels.SelectMany(panel => panel.GetItems()))
            {
                // The host creates the command by reflection from the button's assembly and class.
                var command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
                string message = null;
                command.Execute(commandData, ref message, new ElementSet());
            }

            app.OnShutdown(application);
        }
    }
}
