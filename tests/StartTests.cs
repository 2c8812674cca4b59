/*
 * Checks the state a new Harness starts in before any line is received: the gauges and chart
 * windows are MDI children, the data set holds three run tables sharing one ordered column list,
 * the chart shows nine of its 25 series with RPM plotted against time, and each run's grid mirrors
 * its table.
 */
using System.Data;
using System.Linq;
using norvoTo;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace DynoTests
{
    public class StartTests
    {
        [Fact]
        public void Start_opens_gauges_and_chart_with_three_empty_runs_and_RPM_vs_Time()
        {
            using (Harness h = new Harness())
            {
                Assert.Contains(h.Main.MdiChildren, f => f is frmDynoGauges);
                Assert.Contains(h.Main.MdiChildren, f => f is frmDynoChart);
                // Assert.Equal on the two sequences compares names in index order, so the order of
                // the tables matters as well as their names.
                Assert.Equal(new[] { "Run_1", "Run_2", "Run_3" }, h.Data.Tables.Cast<DataTable>().Select(t => t.TableName));
                string[] columns = { "rpm", "torque", "power_out", "voltage", "current", "temp1", "temp2", "power_in", "units",
                    "dyno_type", "efficiency", "time", "kV", "inertia", "counts", "tranny_ratio", "markers" };
                foreach (DataTable table in h.Data.Tables)
                    Assert.Equal(columns, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

                ChartControl chart = h.Chart.chartDyno;
                Assert.Equal(25, chart.Series.Count);
                int[] visible = Enumerable.Range(0, 25).Where(i => chart.Series[i].Visible).ToArray();
                // Three groups of three series are on from the start; turning on any other index
                // would break the exact match.
                Assert.Equal(new[] { 2, 3, 4, 10, 11, 12, 19, 20, 21 }, visible);
                Assert.Equal("RPM", chart.PrimaryYAxis.Title);
                Assert.Equal("Time (seconds)", chart.PrimaryXAxis.Title);

                // Each grid shows its run's table: the columns, and only the new-row placeholder.
                foreach (var grid in new[] { h.Chart.dataGridRun1, h.Chart.dataGridRun2, h.Chart.dataGridRun3 })
                {
                    Assert.Equal(columns, grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Select(c => c.Name));
                    Assert.Equal(1, grid.RowCount);
                }
                Assert.Equal("Run_2 - Live", h.Chart.lblfileName_Run2.Text);
            }
        }
    }
}
