using System;
using System.Collections;
using System.Data;



namespace DataAccess
{
    class RecordRepository
    {
        static string strName = jx.StringTable.gt(14060);

        public static ArrayList GetRecordNames()
        {
            ArrayList arrayRsult = new ArrayList();
            string strSQL = jx.StringTable.gt(13936) + strName;
            try
            {
                DataAccess.Database.EnsureOpen();
                DataSet ds = DataAccess.Database.FillDataSet(strSQL, strName);

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string strValue = ds.Tables[0].Rows[i][0].ToString();
                    arrayRsult.Add(strValue);
                }

            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }

            return arrayRsult;
        }

        public static void RemoveRecord(string newValue)
        {
            DataAccess.Database.ExecuteCommand(strName, jx.StringTable.gt(13986) + newValue + jx.StringTable.gt(14014));

        }

        public static void AddRecord(string newValue)
        {
            try
            {
                DataAccess.Database.InsertRecord(strName, jx.StringTable.gt(14020), jx.StringTable.gt(14048) + newValue + jx.StringTable.gt(14054));

            }
            catch (System.Exception ex)
            {

            }

        }
    }
}
