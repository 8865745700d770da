// Stand-in for the host's API (Autodesk.Revit.UI), not the host's code: the ribbon, the active
// document and the interfaces of an add-in, as the add-in and the example use them.
using System.Collections.Generic;
using System.Windows.Media;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Imitates the host's ribbon, active document and add-in interfaces, keeping tabs, panels,
    /// buttons and selected ids in memory; Result has only Succeeded here, while the Revit API also
    /// has Failed and Cancelled.
    /// </summary>
    public enum Result
    {
        Succeeded
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIApplication
    {
        public UIDocument ActiveUIDocument { get; set; }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Selection.Selection Selection { get; } = new Selection.Selection();
    }

    public class UIControlledApplication
    {
        private readonly Dictionary<string, List<RibbonPanel>> tabs = new Dictionary<string, List<RibbonPanel>>();

        /// <summary>
        /// Throws an ArgumentException when the tab already exists.
        /// </summary>
        public void CreateRibbonTab(string tabName)
        {
            tabs.Add(tabName, new List<RibbonPanel>());
        }

        /// <summary>
        /// The panels on the tab, in the order they were created; an empty list for a tab with none.
        /// </summary>
        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            return tabs.TryGetValue(tabName, out var panels) ? new List<RibbonPanel>(panels) : new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var panel = new RibbonPanel(panelName);
            // An unknown tab throws KeyNotFoundException in this stub rather than the
            // ArgumentException that Revit raises.
            tabs[tabName].Add(panel);
            return panel;
        }
    }

    public class RibbonPanel
    {
        private readonly List<PushButtonData> items = new List<PushButtonData>();

        internal RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void AddItem(PushButtonData item)
        {
            // Revit's AddItem returns the RibbonItem it creates, while this stub returns nothing.
            items.Add(item);
        }

        public IList<PushButtonData> GetItems()
        {
            return items.AsReadOnly();
        }
    }

    public class PushButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Name = name;
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string Name { get; }

        public string Text { get; }

        public string AssemblyName { get; }

        public string ClassName { get; }

        public ImageSource LargeImage { get; set; }

        public ImageSource Image { get; set; }

        public string ToolTip { get; set; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private List<ElementId> ids = new List<ElementId>();

        public ICollection<ElementId> GetElementIds()
        {
            return new List<ElementId>(ids);
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            ids = new List<ElementId>(elementIds);
        }
    }
}
