using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;

/// <summary>
/// Registers the ribbon tab, its two panels and one button on each when Revit starts; nothing is
/// released on shutdown.
/// </summary>
public class App : IExternalApplication
{
    /// <summary>
    /// Reuses the panel named name if it is already on the tab and creates it on tab tabName
    /// otherwise, so a repeated startup does not fail on a duplicate panel.
    /// </summary>
    public RibbonPanel GetRibbonPanel(UIControlledApplication application, string tabName, string name)
    {
        RibbonPanel ribbonPanel = null;
        try
        {
            // First() throws when no panel of that name is on the tab, and that exception is what
            // routes a missing panel into the catch branch.
            ribbonPanel = application.GetRibbonPanels(tabName).First(panel => panel.Name == name);
        }
        catch
        {
            ribbonPanel = application.CreateRibbonPanel(tabName, name);
        }

        return ribbonPanel;
    }

    public void CommonTab(RibbonPanel ribbonPanel)
    {
        // The class name string must match the namespace and name of the command class exactly,
        // since Revit loads it by reflection from this assembly.
        ribbonPanel.AddItem(new PushButtonData("ExcelExport", "Экспорт спецификаций",
            Assembly.GetExecutingAssembly().Location, "AlnoTor.Command_ExcelExport")
        {
            LargeImage = new BitmapImage(new Uri(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "GALNENIX/cmd_Excel_Download_32.png"))),
            Image = new BitmapImage(new Uri(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "GALNENIX/cmd_Excel_Download_32.png"))),
            ToolTip = "Экспорт выбранных спецификаций в формат csv"
        });
    }

    public void AboutTab(RibbonPanel ribbonPanel)
    {
        ribbonPanel.AddItem(new PushButtonData("About", "Инфо",
            Assembly.GetExecutingAssembly().Location, "AlnoTor.Command_About")
        {
            LargeImage = new BitmapImage(new Uri(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "GALNENIX/cmd_About_32.png"))),
            Image = new BitmapImage(new Uri(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "GALNENIX/cmd_About_32.png"))),
            ToolTip = "Информация о плагине"
        });
    }

    public Result OnStartup(UIControlledApplication application)
    {
        var tabName = "GALNENIX";

        try
        {
            // Creating a tab that already exists throws, so the exception is swallowed and the
            // existing tab is used.
            application.CreateRibbonTab(tabName);
        }
        catch
        {
            // ignore errors when tab already exists
        }

        var commonPanel = GetRibbonPanel(application, tabName, "Общее");
        var infoPanel = GetRibbonPanel(application, tabName, "Информация");

        // Each call adds a button, so running these twice against the same panels would try to add
        // duplicate button names.
        CommonTab(commonPanel);
        AboutTab(infoPanel);

        return Result.Succeeded;
    }

    public Result OnShutdown(UIControlledApplication application)
    {
        return Result.Succeeded;
    }
}
