using System;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Pages through a query: the rows of one page, with the total record and page counts.
/// </summary>
public class AdoPagerSh
{
	Lucky sqldata = new Lucky();

	public DataTable ExecutePager(int pageIndex, int pageSize, string strWhere, string sql, string fields, string order, out int pageCount, out int recordCount, string key)
	{
		if (strWhere != "")
		{
			sql = sql + " and " + strWhere;
		}
		recordCount = Convert.ToInt32(sqldata.GetValue("select count(*) from (" + sql + ")"));
		pageCount = (recordCount + pageSize - 1) / pageSize;

		DataSet ds = new DataSet();
		new OleDbDataAdapter(sql + " order by " + order, new OleDbConnection(sqldata.connstring())).Fill(ds, (pageIndex - 1) * pageSize, pageSize, "temp");
		return ds.Tables["temp"];
	}
}
