// Plain stand-in for the Crystal Reports runtime: the CrystalDecisions.Shared and
// CrystalDecisions.ReportSource types (the renderer is not rebuilt).
using System.Collections.Generic;
using System.Data;

namespace CrystalDecisions.Shared
{
    public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }
}

namespace CrystalDecisions.ReportSource
{
    // What the viewer shows: the report's name, its parameter values and its rows.
    public interface IReportSource
    {
        string FileName { get; }
        Dictionary<string, object> ParameterValues { get; }
        List<DataTable> DataSourceTables { get; }
    }
}
