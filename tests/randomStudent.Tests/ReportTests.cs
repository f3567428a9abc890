using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Attendance;
using ClosedXML.Excel;
using ExcelReporting;
using Reports;
using SortableBinding;
using SortComparers;
using Xunit;

namespace randomStudent.Tests
{
    public class ReportTests
    {
        static SortableBindingList<AttendanceRecord> Records()
        {
            SortableBindingList<AttendanceRecord> records = new SortableBindingList<AttendanceRecord>();
            string[] names = { "李四", "王五", "张三" };
            for (int i = 0; i < names.Length; i++)
            {
                AttendanceRecord record = new AttendanceRecord();
                record.Serialnum = new[] { 2, 3, 1 }[i];
                record.Classname = "1班";
                record.Studentname = names[i];
                record.Logtime = new DateTime(2026, 12, 1 + i, 8, 0, 0);
                record.Flag = "q";
                records.Add(record);
            }
            return records;
        }

        static ReportForm ShowReport(SortableBindingList<AttendanceRecord> records)
        {
            ReportForm report = ReportForm.GetInstance();
            report.Show();
            Private.Field<DataGridView>(report, "dgvResult").DataSource = records;
            return report;
        }

        [Fact]
        public void HeaderClickSortsDescendingAndTheListSortsAscendingToo()
        {
            SortableBindingList<AttendanceRecord> records = Records();
            using (ReportForm report = ShowReport(records))
            {
                DataGridViewCellMouseEventArgs click = new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Private.Call(report, "dgvResult_ColumnHeaderMouseClick", report, click);

                Assert.True(((IBindingList)records).IsSorted);
                Assert.Equal(new[] { 3, 2, 1 }, new[] { records[0].Serialnum, records[1].Serialnum, records[2].Serialnum });

                PropertyDescriptor logtime = TypeDescriptor.GetProperties(typeof(AttendanceRecord))["Logtime"];
                records.Sort(logtime, ListSortDirection.Ascending);
                Assert.Equal(ListSortDirection.Ascending, ((IBindingList)records).SortDirection);
                Assert.Equal(new[] { "李四", "王五", "张三" }, new[] { records[0].Studentname, records[1].Studentname, records[2].Studentname });

                ((IBindingList)records).RemoveSort();
                Assert.False(((IBindingList)records).IsSorted);
            }
        }

        [Fact]
        public void ExportWritesAWorkbookWithTitleRecordsAndBorders()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            SortableBindingList<AttendanceRecord> records = Records();
            using (ReportForm report = ShowReport(records))
            {
                Private.SetField(report, "type", "xlsx");
                Private.SetField(report, "file", file);
                for (int i = 0; i < records.Count; i++)
                {
                    Private.Call(report, "tmrExcel_Tick", report, EventArgs.Empty);
                }
            }

            using (XLWorkbook book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                Assert.True(sheet.Range("A1:D1").IsMerged());
                Assert.Equal(XLAlignmentHorizontalValues.Center, sheet.Cell(1, 1).Style.Alignment.Horizontal);
                Assert.Equal(XLAlignmentVerticalValues.Center, sheet.Cell(1, 1).Style.Alignment.Vertical);
                Assert.Equal("1班", sheet.Cell(5, 1).GetString());
                Assert.Equal("李四", sheet.Cell(5, 2).GetString());
                Assert.Equal(records[2].Logtime.ToString(), sheet.Cell(7, 3).GetString());
                Assert.Equal("q", sheet.Cell(7, 4).GetString());
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(1, 1).Style.Border.TopBorder);
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(1, 1).Style.Border.LeftBorder);
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(5, 2).Style.Border.BottomBorder);
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(5, 2).Style.Border.RightBorder);
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(7, 4).Style.Border.BottomBorder);
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(7, 4).Style.Border.RightBorder);
                Assert.Equal(XLBorderStyleValues.None, sheet.Cell(8, 4).Style.Border.BottomBorder);
                Assert.Equal(XLBorderStyleValues.None, sheet.Cell(1, 1).Style.Border.DiagonalBorder);
            }
            File.Delete(file);
        }

        [Fact]
        public void ColumnsPastZAreNamedWithTwoLetters()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            ExcelWorkbookWriter excel = new ExcelWorkbookWriter();
            excel.CreateWorkbook();
            excel.SetColumnWidth(26, 26, 11);
            excel.SetColumnWidth(28, 28, 22);
            excel.SetColumnWidth(52, 52, 33);
            Assert.True(excel.SaveWorkbookAs(file));
            excel.CloseWorkbook();

            using (XLWorkbook book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                Assert.Equal(11, sheet.Column("Z").Width);
                Assert.Equal(22, sheet.Column("AB").Width);
                Assert.Equal(33, sheet.Column("AZ").Width);
            }
            File.Delete(file);
        }

        [Fact]
        public void SaveWorkbookWritesToThePathGivenAtTheStart()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            ExcelWorkbookWriter excel = new ExcelWorkbookWriter(file);
            excel.CreateWorkbook();
            excel.WriteCell("1班", 1, 1);
            Assert.True(excel.SaveWorkbook());
            excel.CloseWorkbook();

            using (XLWorkbook book = new XLWorkbook(file))
            {
                Assert.Equal("1班", book.Worksheet(1).Cell(1, 1).GetString());
            }
            File.Delete(file);
        }

        class Tag
        {
            public readonly string Text;

            public Tag(string text)
            {
                Text = text;
            }

            public override bool Equals(object other)
            {
                return other is Tag && ((Tag)other).Text == Text;
            }

            public override int GetHashCode()
            {
                return Text.GetHashCode();
            }

            public override string ToString()
            {
                return Text;
            }
        }

        class Tagged
        {
            public Tag Label { get; set; }
        }

        [Fact]
        public void ValuesThatAreNotComparableAreOrderedByTheirText()
        {
            PropertyDescriptor label = TypeDescriptor.GetProperties(typeof(Tagged))["Label"];
            PropertyComparer<Tagged> ascending = new PropertyComparer<Tagged>(label, ListSortDirection.Ascending);
            PropertyComparer<Tagged> descending = new PropertyComparer<Tagged>(label, ListSortDirection.Descending);
            Tagged a = new Tagged { Label = new Tag("a") };
            Tagged b = new Tagged { Label = new Tag("b") };

            Assert.Equal(0, ascending.Compare(a, new Tagged { Label = new Tag("a") }));
            Assert.True(ascending.Compare(a, b) < 0);
            Assert.True(descending.Compare(a, b) > 0);
            Assert.True(ascending.Compare(new Tagged(), a) < 0);
            Assert.Equal(0, ascending.Compare(new Tagged(), new Tagged()));
        }
    }
}
