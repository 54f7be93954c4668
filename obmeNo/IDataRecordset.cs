/*
 * Contract for a single-table counterpart of the container: Bind returns one DataTable, rows and
 * cells are read and written by index or column name, and SaveDataToDB takes no table name.
 * Initialize takes a query and connection string, and the error properties follow the same pattern
 * as IDataContainer.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using obmeNo;

namespace obmeNo
{
	interface IDataRecordset
	{
		DataTable Bind();
        string ConnectionString { get; set; }
		int ErrorCode { get; }
		string ErrorLogFile { get; set; }
		string ErrorMessage { get; }
		int FieldCount { get; }
		DataColumn GetColumn(int ColumnIndex);
		DataColumn GetColumn(string byColumnName);
		int GetColumnPosition(string ByColumnName);
		ArrayList GetColumns();
		DataRow GetDataRow(int RowIndex);
		ArrayList GetDataRows(int StartRowIndex, int EndRowIndex);
		DataRow GetEmptyDataRow();
		object GetValue(int RowIndex, int ColumnPosition);
		bool HasError { get; }
		void Initialize(string queryString, string ConnectionString);
		/// <summary>
		/// Range checks for a column position and a row index within the one table.
		/// </summary>
		bool IsValidColumnElement(int cValue);
		bool IsValidRowIndex(int rValue);
        void PutData(int RowIndex, int ColumnPosition, object CellValue);
        void PutData(int RowIndex, DataRow dr);
		string ReplaceSQLStringValues(int RowIndex, string sSQL);
		void ResetErrors();
        /// <summary>
        /// Same update-or-insert save as the container version, applied to this recordset's single
        /// table.
        /// </summary>
        bool SaveDataToDB(string ConnectionString, string selectString, string updateString, string insertString);
        string SQLDelete { get; set; }
        string SQLInsert { get; set; }
        string SQLSelect { get; set; }
        string SQLUpdate { get; set; }
	}	
}
