// Stand-in for the host's API (Autodesk.Revit.DB), not the host's code: a document that holds
// elements under ids, and schedules that export their rows, as the add-in and the example use them.
using System.Collections.Generic;
using System.IO;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }
    }

    public class ElementSet
    {
    }

    public class Element
    {
        public string Name { get; set; }
    }

    public class ViewScheduleExportOptions
    {
    }

    public class ViewSchedule : Element
    {
        private readonly string[] rows;

        public ViewSchedule(string name, params string[] rows)
        {
            Name = name;
            this.rows = rows;
        }

        /// <summary>
        /// Writes the schedule's rows to the file name in folder, one row a line.
        /// </summary>
        public void Export(string folder, string name, ViewScheduleExportOptions options)
        {
            File.WriteAllLines(Path.Combine(folder, name), rows);
        }
    }

    public class Document
    {
        private readonly Dictionary<int, Element> elements = new Dictionary<int, Element>();

        public ElementId AddElement(Element element)
        {
            var id = new ElementId(elements.Count + 1);
            elements.Add(id.IntegerValue, element);
            return id;
        }

        public Element GetElement(ElementId id)
        {
            return elements.TryGetValue(id.IntegerValue, out var element) ? element : null;
        }
    }
}
