// Plain stand-in for the Crystal Reports runtime's ReportDocument (the renderer is not rebuilt).
// It reads no .rpt file: it keeps the file name, the data source tables, the subreports' tables
// and the parameter values, so the viewer can show them and PrintToPrinter can write them out.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IReportSource, IDisposable
    {
        public string FileName { get; private set; }
        public List<DataTable> DataSourceTables { get; } = new List<DataTable>();
        public Dictionary<string, object> ParameterValues { get; } = new Dictionary<string, object>();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public Subreports Subreports { get; } = new Subreports();

        public void Load(string filename) { FileName = filename; }

        public void SetDataSource(DataTable table)
        {
            DataSourceTables.Clear();
            DataSourceTables.Add(table);
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSourceTables.Clear();
            foreach (DataTable t in dataSet.Tables) DataSourceTables.Add(t);
        }

        public void SetParameterValue(string name, object val) { ParameterValues[name] = val; }

        // One line with the report's name, one per parameter, then the rows tab-separated.
        public string Describe()
        {
            var sb = new StringBuilder("REPORT " + Path.GetFileName((FileName ?? "").Replace('\\', '/')) + Environment.NewLine);
            foreach (var p in ParameterValues) sb.AppendLine(p.Key + " = " + p.Value);
            foreach (DataTable t in DataSourceTables)
            {
                var cols = new List<string>();
                foreach (DataColumn c in t.Columns) cols.Add(c.ColumnName);
                sb.AppendLine(string.Join("\t", cols));
                foreach (DataRow r in t.Rows) sb.AppendLine(string.Join("\t", r.ItemArray));
            }
            return sb.ToString();
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Console.Write("PRINT to '" + PrintOptions.PrinterName + "' x" + nCopies + Environment.NewLine + Describe());
            for (int i = 0; i < Subreports.Count; i++) Console.Write("SUBREPORT " + i + Environment.NewLine + Subreports[i].Describe());
        }

        public void Close() { }

        public void Dispose() { }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
        public PaperOrientation PaperOrientation { get; set; }
    }

    // Subreports are made on first use, since no .rpt file says which exist.
    public class Subreports
    {
        private readonly List<ReportDocument> list = new List<ReportDocument>();

        public int Count => list.Count;

        public ReportDocument this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new ReportDocument());
                return list[index];
            }
        }
    }
}
