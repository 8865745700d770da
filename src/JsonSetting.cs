/// <summary>
/// Holds an export path; GetJsonSetting returns one built with a fixed path and reads nothing.
/// </summary>
public class JsonSetting
{
    public string ExcelExport_path { get; set; }
}

public class Setting
{
    public JsonSetting GetJsonSetting()
    {
        return new JsonSetting
        {
            ExcelExport_path = @"C:\Path\To\Export"
        };
    }
}
