// Plain stand-in for the Crystal Reports runtime's viewer control (the renderer is not rebuilt).
// Given a report it shows the report's name and parameter values above its rows in a read-only grid.
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.ReportSource;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None = 0, GroupTree = 1, ParameterPanel = 2 }

    public class CrystalReportViewer : UserControl
    {
        public readonly Label Title = new Label { Dock = DockStyle.Top, AutoSize = true };
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(Grid);
            Controls.Add(Title);
        }

        public int ActiveViewIndex { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                var rs = value as IReportSource;
                if (rs == null) return;
                string text = Path.GetFileName((rs.FileName ?? "").Replace('\\', '/'));
                foreach (var p in rs.ParameterValues) text += "\n" + p.Key + ": " + p.Value;
                Title.Text = text;
                Grid.DataSource = rs.DataSourceTables.Count > 0 ? rs.DataSourceTables[0] : null;
            }
        }
    }
}
