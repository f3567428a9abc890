using System;


namespace Attendance
{
    class AttendanceRecord
    {
        private int serialnum;
        private string classname;
        private string studentname;
        private DateTime logtime;
        private string flag;
        public AttendanceRecord()
        {
            serialnum=0;
            classname=jx.StringTable.gt(14078);
            studentname=jx.StringTable.gt(14090);
            flag= jx.StringTable.gt(14102);
 
        }
        public int Serialnum
        {
            set { this.serialnum = value; }
            get { return this.serialnum; }
        }
        public string Classname
        {
            set { this.classname = value; }
            get { return this.classname; }
        }
        public string Studentname
        {

            set { this.studentname = value; }
            get { return this.studentname; }
        }
        public DateTime Logtime
        {
            set { this.logtime = value; }
            get { return this.logtime; }
        }
        public string Flag
        {
            set { this.flag = value; }
            get { return this.flag; }
        }

    }
}
