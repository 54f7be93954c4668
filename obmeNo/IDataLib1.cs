/*
 * Contract for a data-access helper that handles connection settings, error reporting, SQL text
 * parsing (table names, selected columns, query checks), counting, reading into a DataSet or
 * another shape, and running statements. DataContainer relies on a DataLib object whose
 * GetTableName, IsValidSelect, GetColumnInfo, GetSQLCount, SQLExecute, GetSQLStringValue and
 * HasErrors calls match signatures declared here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Collections;

namespace obmeNo 
{
	interface IDataLib1
	{
        string ConnectionString { get; set; }
		DataLib.ConnectionTypes ConnectionType { get; set; }
		int ErrorCode { get; }
		/// <summary>
		/// Write-only here, unlike the readable ErrorLogFile of the container interfaces.
		/// </summary>
		string ErrorLogFile { set; }
		string ErrorMessage { get; }		
		int FieldCount { get; }
        DataLib.GetAccessTypes GetColumnAccess(string TableFileName, string ColumnName, string UserName, string GroupName);
        DataColumnInfo GetColumnInfo(string Table, string ColumnName);
        /// <summary>
        /// The ColumnInfoTypes argument sets the element type of the returned list; DataContainer
        /// asks for DataColumn or DataColumnInfo elements.
        /// </summary>
        ArrayList GetColumnInfo(string Table, DataLib.ColumnInfoTypes cType);
		ArrayList GetColumnInfo(string Table, string dbConnection, DataLib.ColumnInfoTypes cType);
        DataLib.SystemDataTypes GetDataType(Type gType);
        ArrayList GetFieldNames(string Table);
        ArrayList GetSelectColumnsFromString(string gSQLSelect);
        string GetSelectColumnsString(string querySelect);
        string GetSelectColumnsString();
        int GetSQLCount();
        int GetSQLCount(string connectionString, string queryString);
        int GetSQLCount(string queryString);
        /// <summary>
        /// Formats a value as SQL literal text using the column's metadata; placeholder
        /// substitution in DataContainer goes through this.
        /// </summary>
        string GetSQLStringValue(DataColumn gField, object gValue);
        string GetTableName();
        string GetTableName(string queryString);
        ArrayList GetTableNames();
        ArrayList GetTableNames(string queryString);
        bool HasErrors { get; }
		int HowManyQueryColumns(string querySelect);
        bool IsValidSelect(string querySelect);
		DataSet ReadData(string queryString);
        DataSet ReadData(string connectionString, string queryString);
        DataSet ReadData();
        /// <summary>
        /// Returns an object whose shape the DataReturnTypes argument selects, so callers cast the
        /// result.
        /// </summary>
        object ReadDataCS(DataLib.DataReturnTypes rType);
        object ReadDataCS(string queryString, DataLib.DataReturnTypes rType);
        object ReadDataCS(string connectionString, string queryString, DataLib.DataReturnTypes rType);
		int RecordCount { get; }
		void ResetErrors();
		string SeparatorCharacter { get; set; }
        string SimplifyQueryToColumns(string querySelect, DataLib.QueryTypes qType);
		string SQLDELETE { get; set; }
		/// <summary>
		/// Returns an int; DataContainer passes it to CBool and treats a false result as a failed
		/// statement.
		/// </summary>
		int SQLExecute(string queryString);
        int SQLExecute(DataLib.SQLExecuteTypes sType);
        int SQLExecute(string connectionString, string queryString);
		string SQLINSERT { get; set; }
		string SQLSELECT { get; set; }
		string SQLUPDATE { get; set; }
	}
}
