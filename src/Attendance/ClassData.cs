/*
 * Reads lists and attendance records from one table and writes rows to it; the table name is set
 * once in the static constructor. Each read method opens the connection through
 * DataAccess.Database, builds its text from looked-up fragments and caller values, fills a
 * DataSet, copies the rows into an ArrayList and closes the connection in a finally block. The
 * write methods pass the table name and text to DataAccess.Database. Caller strings go through
 * EscapeSql before they are joined in.
 */
using System;
using System.Collections;

namespace Attendance {
    internal class ClassData {
        public static ArrayList GetClassList() {
            var arrayList = new ArrayList();
            // This entry is added before the query runs, so the list holds at least one item even
            // when the query fails or returns no rows.
            arrayList.Add(jx.StringTable.gt(14110));
            var text = jx.StringTable.gt(14124) + tableName;
            // Any exception is swallowed, so the caller gets the leading entry plus whatever rows
            // were copied before the failure.
            try {
                DataAccess.Database.EnsureOpen();
                var dataSet = DataAccess.Database.FillDataSet(text, tableName);
                for (var i = 0; i < dataSet.Tables[0].Rows.Count; i++) {
                    // Only the first column of each row is kept, as a string.
                    var value = dataSet.Tables[0].Rows[i][0].ToString();
                    arrayList.Add(value);
                }
            } catch (Exception) {
            } finally {
                DataAccess.Database.CloseConnection();
            }
            return arrayList;
        }

        public static ArrayList GetGradeList() {
            var arrayList = new ArrayList();
            // As in GetClassList, a leading entry comes before the first column of each row, and a
            // failure leaves the list partly filled.
            arrayList.Add(jx.StringTable.gt(14188));
            var text = jx.StringTable.gt(14206) + tableName;
            try {
                DataAccess.Database.EnsureOpen();
                var dataSet = DataAccess.Database.FillDataSet(text, tableName);
                for (var i = 0; i < dataSet.Tables[0].Rows.Count; i++) {
                    var value = dataSet.Tables[0].Rows[i][0].ToString();
                    arrayList.Add(value);
                }
            } catch (Exception) {
            } finally {
                DataAccess.Database.CloseConnection();
            }
            return arrayList;
        }

        public static ArrayList QueryRecords(DateTime startTime, DateTime endTime, string className, string studentName) {
            var result = new ArrayList();
            var text = jx.StringTable.gt(14268) + tableName;
            var num = 0;
            // Widens the end bound by 59 seconds, so an end of 10:30:00 becomes 10:30:59 before it
            // is formatted into the text.
            endTime = endTime.AddSeconds(59.0);
            text += jx.StringTable.gt(14300);
            text +=
                jx.StringTable.gt(14318) + startTime.ToString(jx.StringTable.gt(14352)) +
                jx.StringTable.gt(14394) + endTime.ToString(jx.StringTable.gt(14436)) +
                jx.StringTable.gt(14478);
            // num counts the conditions already appended. After the time range it is 1, so each
            // later filter gets its separator fragment first.
            num++;
            // A null name adds no filter, so passing null for both names returns every row in the
            // time range.
            if (className != null) {
                if (num > 0) text += jx.StringTable.gt(14486);
                text = text + jx.StringTable.gt(14500) + EscapeSql(className) + jx.StringTable.gt(14542);
                num++;
            }
            if (studentName != null) {
                if (num > 0) text += jx.StringTable.gt(14552);
                text = text + jx.StringTable.gt(14566) + EscapeSql(studentName) + jx.StringTable.gt(14606);
            }
            try {
                DataAccess.Database.EnsureOpen();
                var dataSet = DataAccess.Database.FillDataSet(text, tableName);
                for (var i = 0; i < dataSet.Tables[0].Rows.Count; i++) {
                    var record = new AttendanceRecord();
                    // Columns are read by position: 0 serial number, 1 log time, 2 class name, 3
                    // student name, 4 flag. A parse failure here drops this row and all later
                    // ones.
                    record.Serialnum = int.Parse(dataSet.Tables[0].Rows[i][0].ToString());
                    record.Classname = dataSet.Tables[0].Rows[i][2].ToString();
                    record.Studentname = dataSet.Tables[0].Rows[i][3].ToString();
                    record.Logtime = DateTime.Parse(dataSet.Tables[0].Rows[i][1].ToString());
                    record.Flag = dataSet.Tables[0].Rows[i][4].ToString();
                    result.Add(record);
                }
            } catch (Exception) {
            } finally {
                DataAccess.Database.CloseConnection();
            }
            return result;
        }

        public static void LogEvent(string className, string studentName, string flag) {
            // The row is written only when j(192) returns true, and any insert error is ignored.
            if (jx.StringTable.j(192)) {
                try {
                    // The timestamp is DateTime.Now in its default ToString form for the current
                    // culture.
                    var now = DateTime.Now;
                    var field = jx.StringTable.gt(14616);
                    var text =
                        jx.StringTable.gt(14694) +
                        now.ToString() +
                        jx.StringTable.gt(14700) + EscapeSql(className) +
                        jx.StringTable.gt(14710) + EscapeSql(studentName) +
                        jx.StringTable.gt(14720) + EscapeSql(flag) + jx.StringTable.gt(14730);
                    DataAccess.Database.InsertRecord(tableName, field, text);
                } catch (Exception) {
                }
            }
        }

        public static void LogOperation(string className, string studentName, string logTime, string flag) {
            // This runs only when j(196) returns false, the opposite of the test in LogEvent. The
            // caller supplies logTime as a string, and it is escaped like the other values.
            if (!jx.StringTable.j(196)) {
                try {
                    var field = jx.StringTable.gt(14736);
                    var text =
                        jx.StringTable.gt(14814) +
                        EscapeSql(logTime) + jx.StringTable.gt(14820) + EscapeSql(className) +
                        jx.StringTable.gt(14830) + EscapeSql(studentName) +
                        jx.StringTable.gt(14840) + EscapeSql(flag) + jx.StringTable.gt(14850);
                    DataAccess.Database.InsertRecord(tableName, field, text);
                } catch (Exception) {
                }
            }
        }

        public static void UpdateLevel(int level) {
            // The integer is appended in its default string form, so 3 becomes "3". Exceptions
            // from ExecuteCommand reach the caller, unlike in the log methods.
            DataAccess.Database.ExecuteCommand(tableName, jx.StringTable.gt(14856) + level);
        }

        public static void ResetState() {
            DataAccess.Database.ExecuteCommand(tableName, jx.StringTable.gt(14866));
        }

        private static string EscapeSql(string value) {
            // Each single quote is doubled, so it's becomes it''s, which keeps the value inside a
            // quoted SQL literal. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string tableName;

        /// <summary>
        /// Runs once before any member is used. InitializeStatics is called before tableName is
        /// read, and every method shares that table name.
        /// </summary>
        static ClassData() {
            Bootstrap.BootstrapLoader.InitializeStatics();
            tableName = jx.StringTable.gt(14878);
        }
    }
}
