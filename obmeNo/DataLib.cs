using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;

using obmeNo;

namespace obmeNo {

	/// <summary>
	/// Summary description for DataLib.
	/// </summary>
	public class DataLib : IDataLib1 {
		#region DataReturnTypes enum Data Module
		/// <summary>
		/// Summary description for DataReturnTypes enumeration
		/// </summary>
		public enum DataReturnTypes {
			NameValueCollection,	// returns a NameValueCollection
			SingleArrayList,		// returns an ArrayList with one line per record, fields joined by the Separator character
			ArrayListOfNameValuePairs,
			ArrayListOfStringValues,
			DataSet,				// native data structure to .NET Data Framework
			SortedList,
			HashTable,
			NameValuePairs,
			NameValueCatories,
			SingleValueString,		// returns the 1st column of 1st record only
		}
		#endregion
		#region ConnectionTypes enum Data Module
		/// <summary>
		/// Summary description for ConnectionTypes enumeration
		/// </summary>
		public enum ConnectionTypes {
			SQL,
			ODBC,
			OleDB,
		}
		#endregion
		#region QueryTypes enum Data Module
		/// <summary>
		/// Summary description for QueryTypes enumeration
		/// </summary>
		public enum QueryTypes {
			Select,
			Delete,
			Insert,
			Update,
		}
		#endregion
		#region ColumnInfoTypes enum Data Module
		/// <summary>
		/// Summary description for ColumnInfoTypes enumeration
		/// </summary>
		public enum ColumnInfoTypes {
			ReturnFieldNamesONLY,
			ReturnAsDataColumnInfo,
			ReturnAsDataColumn,
		}
		#endregion
		#region GetAccessTypes enum Data Module
		/// <summary>
		/// Summary description for GetAccessTypes enumeration
		/// </summary>
		public enum GetAccessTypes {
			CanEdit,
			CanRead,
			None,
		}
		#endregion
		#region SystemDataTypes enum Data Module
		/// <summary>
		/// Summary description for SystemDataTypes enumeration
		/// </summary>
		public enum SystemDataTypes {
			Unknown,
			Boolean,
			Byte,
			Char,
			DateTime,
			Decimal,
			Double,
			Int16,
			Int32,
			Int64,
			SByte,
			Single,
			String,
			TimeSpan,
			UInt16,
			UInt32,
			UInt64
		}
		#endregion
		#region SQLExecuteTypes enum Data Module
		/// <summary>
		/// Summary description for SQLExecuteTypes enumeration
		/// </summary>
		public enum SQLExecuteTypes {
			Delete,
			Insert,
			Update,
			UpdateInsert
		}
		#endregion

		#region Instantiations, members and properties Data Module
		// generic methods access
		private GenericLib gen = new GenericLib();
		// file methods access
		private FilesLib FIL = new FilesLib();

		#region HasErrors
		public bool HasErrors {
			get {
				return gen.HasError;
			}
		}
		#endregion
		#region ErrorMessage
		public string ErrorMessage {
			get {
				return gen.ErrorMessage;
			}
		}
		#endregion
		#region ErrorCode
		public int ErrorCode {
			get {
				return gen.ErrorCode;
			}
		}
		#endregion
		#region ErrorLogFile
		public string ErrorLogFile {
			set {
				if (!gen.IsEmpty(value)) {
					gen.ErrorLogFile = value;
					FIL.ErrorLogFile = value;
				}
			}
		}
		#endregion

		#region m_FieldCount (read only)
		private int m_FieldCount = 0;
		/// <summary>
		/// last call to ReadSingle... populates this property with Number of Fields found
		/// </summary>
		public int FieldCount {
			get { return m_FieldCount; }
		}
		#endregion
		#region m_RecordCount (read only)
		private int m_RecordCount = 0;
		/// <summary>
		/// last read or execute call populates this property with Number of Records found or affected
		/// </summary>
		public int RecordCount {
			get { return m_RecordCount; }
		}
		#endregion
		#region m_separatorchar
		private string m_separatorchar = ",";
		/// <summary>
		/// Character used to parse resultant string reads from a DB
		/// </summary>
		public string SeparatorCharacter {
			get {
				return m_separatorchar;
			}
			set {
				m_separatorchar = value;
			}
		}
		#endregion

		#region m_connectiontype
		private ConnectionTypes m_connectiontype;
		/// <summary>
		/// Specify the ConnectionType for the Data Module to connect to the respective ConnectionString specified
		/// </summary>
		public ConnectionTypes ConnectionType {
			get {
				return m_connectiontype;
			}
			set {
				m_connectiontype = value;
			}
		}
		#endregion
		#region m_connectionstring
		private string m_connectionstring = "";
		/// <summary>
		/// Connection string will be used by all methods where the connection string is not explicitly passed as a parameter to a method
		/// </summary>
		public string ConnectionString {
			get {
				return m_connectionstring;
			}
			set {
				m_connectionstring = value;
			}
		}
		#endregion
		#region m_sqlselect
		private string m_sqlselect = "";
		/// <summary>
		/// SQL Select statement will be used by all methods where the select statement is not explicitly passed as a parameter to a method
		/// </summary>
		public string SQLSELECT {
			get {
				return m_sqlselect;
			}
			set {
				m_sqlselect = value;
			}
		}
		#endregion
		#region m_sqlupdate
		private string m_sqlupdate = "";
		/// <summary>
		/// SQL Update statement used by SQLExecute for Update and UpdateInsert
		/// </summary>
		public string SQLUPDATE {
			get {
				return m_sqlupdate;
			}
			set {
				m_sqlupdate = value;
			}
		}
		#endregion
		#region m_sqlinsert
		private string m_sqlinsert = "";
		/// <summary>
		/// SQL Insert statement used by SQLExecute for Insert and UpdateInsert
		/// </summary>
		public string SQLINSERT {
			get {
				return m_sqlinsert;
			}
			set {
				m_sqlinsert = value;
			}
		}
		#endregion
		#region m_sqldelete
		private string m_sqldelete = "";
		/// <summary>
		/// SQL Delete statement used by SQLExecute for Delete
		/// </summary>
		public string SQLDELETE {
			get {
				return m_sqldelete;
			}
			set {
				m_sqldelete = value;
			}
		}
		#endregion

		#endregion

		#region DataLib Constructor, Destructor & ResetErrors Data Module
		public DataLib() {
			// tell how to be mistaken if an error occured, just easier to tell who the hell is calling!
			gen.CallingClassName = "DataLib";
		}
		public void ResetErrors() {
			gen.ResetErrors();
			FIL.ResetErrors();
		}
		/// <summary>
		/// sets the connection, statements, counts and separator back to their starting values
		/// </summary>
		public void Initialize() {
			this.ResetErrors();
			this.ConnectionType = ConnectionTypes.SQL;
			this.ConnectionString = "";
			this.SQLSELECT = "";
			this.SQLUPDATE = "";
			this.SQLINSERT = "";
			this.SQLDELETE = "";
			this.m_RecordCount = 0;
			this.m_FieldCount = 0;
			this.SeparatorCharacter = ",";
		}
		#endregion

		#region GetSQLStringValue(DataColumn gField, object gValue) Data Module
		public string GetSQLStringValue(System.Data.DataColumn gField, Object gValue) { //DataColumn
			// by default just return "NULL"
			string gRetValue	= "NULL";
			string addCharString = "'";

			try {
				// otherwise try and match data type to C# data type; and handle accordingly
				switch (GetDataType(gField.DataType)) {
					case SystemDataTypes.Boolean:
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = addCharString+gen.CBool(gValue).ToString()+ addCharString;
						}
						break;
					case SystemDataTypes.Byte:
						// byte; dbByte
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gen.Iff(gValue, "1", "0").ToString();
						}
						break;
					case SystemDataTypes.Char:
					// char
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = addCharString+gValue.ToString().Replace("'", "''")+ addCharString;
						}
						break;

					case SystemDataTypes.DateTime:
					// date String; dbDate
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = addCharString+gValue.ToString().Replace("'", "''")+ addCharString;
						}
						break;

					case SystemDataTypes.Decimal:
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.Double:
					// dbFloating
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.Int16:
					// Integer; dbInteger
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.Int32:
					// Long; dbLong
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.Int64:
					// Long; dbLong
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.SByte:
						// byte; dbByte
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gen.Iff(gValue, "1", "0").ToString();
						}
						break;
					case SystemDataTypes.Single:
					// Single; dbSingle
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.String:
					// String; dbText
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = addCharString+gValue.ToString().Replace("'", "''")+ addCharString;
						}
						break;
					case SystemDataTypes.TimeSpan:
					// Date String; dbDate
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = addCharString+gValue.ToString().Replace("'", "''")+ addCharString;
						}
						break;
					case SystemDataTypes.UInt16:
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.UInt32:
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					case SystemDataTypes.UInt64:
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = gValue.ToString();
						}
						break;
					default:
					// string; dbText
						if ((gen.IsEmpty(gValue)) && (!gField.AllowDBNull)) {
							gRetValue = addCharString + ""+ addCharString;
						} else {
							gRetValue = addCharString+gValue.ToString().Replace("'", "''")+ addCharString;
						}
						break;
				}
			} catch (Exception ex) {
				gen.SetErrors(ex);
			}
			return gRetValue;
		}
		#endregion
		#region GetDataType(Type gType) Data Module

		public SystemDataTypes GetDataType(System.Type gType) {
			SystemDataTypes t = SystemDataTypes.Unknown;

			try {
				if (gType.Equals(typeof(System.Boolean))) {
					t = SystemDataTypes.Boolean;
				} else if (gType.Equals(typeof(System.Byte))) {
					t = SystemDataTypes.Byte;
				} else if (gType.Equals(typeof(System.Char))) {
					t = SystemDataTypes.Char;
				} else if (gType.Equals(typeof(System.DateTime))) {
					t = SystemDataTypes.DateTime;
				} else if (gType.Equals(typeof(System.Decimal))) {
					t = SystemDataTypes.Decimal;
				} else if (gType.Equals(typeof(System.Double))) {
					t = SystemDataTypes.Double;
				} else if (gType.Equals(typeof(System.Int16))) {
					t = SystemDataTypes.Int16;
				} else if (gType.Equals(typeof(System.Int32))) {
					t = SystemDataTypes.Int32;
				} else if (gType.Equals(typeof(System.Int64))) {
					t = SystemDataTypes.Int64;
				} else if (gType.Equals(typeof(System.SByte))) {
					t = SystemDataTypes.SByte;
				} else if (gType.Equals(typeof(System.Single))) {
					t = SystemDataTypes.Single;
				} else if (gType.Equals(typeof(System.String))) {
					t = SystemDataTypes.String;
				} else if (gType.Equals(typeof(System.TimeSpan))) {
					t = SystemDataTypes.TimeSpan;
				} else if (gType.Equals(typeof(System.UInt16))) {
					t = SystemDataTypes.UInt16;
				} else if (gType.Equals(typeof(System.UInt32))) {
					t = SystemDataTypes.UInt32;
				} else if (gType.Equals(typeof(System.UInt64))) {
					t = SystemDataTypes.UInt64;
				}
			} catch (Exception ex) {
				gen.SetErrors(ex);
			}
			return t;
		}
		#endregion

		#region ReadDataCS(DataReturnTypes rType) Data Module (X)
		/// <summary>
		/// Reads the SQL data as specified in the SQLSELECT property and returns the results in the Return Type expected in rType
		/// </summary>
		/// <param name="rType">Return Type Expected based on the Data Return Type enum</param>
		/// <returns>NameValueCollection, ArrayList (2 flavors), DataSet</returns>
		public object ReadDataCS(DataReturnTypes rType) {
			return ReadDataCS(m_connectionstring, m_sqlselect, rType);
		}
		#endregion
		#region ReadDataCS(string queryString, DataReturnTypes rType) Data Module (X)
		/// <summary>
		/// Reads the SQL data as specified in the queryString and using the ConnectionString in the Connection String property return the results in the Return Type expected in rType
		/// </summary>
		/// <param name="queryString">SQL Select Query to return all the desired field from the DataBase</param>
		/// <param name="rType">Return Type Expected based on the Data Return Type enum</param>
		/// <returns>NameValueCollection, ArrayList (2 flavors), DataSet</returns>
		public object ReadDataCS(string queryString, DataReturnTypes rType) {
			// reads a SQL Statement using the Connection String of the Class CSConnectionString
			// Using the Data Object Framework
			return ReadDataCS(m_connectionstring, queryString, rType);
		}
		#endregion
		#region Data Module SWITCH (ReadData)
		/// <summary>
		/// Reads the SQL data using the statement passed in queryString; using the Connection string provided in the connectionString members; and returning the data in the expected format passed in the rType enum
		/// </summary>
		/// <param name="connectionString">Connection String expected by the OLEDB (OLedDB Specific) Framework</param>
		/// <param name="queryString">SQL Select Query to return all the desired field from the DataBase</param>
		/// <param name="rType">Return Type Expected based on the Data Return Type enum</param>
		/// <returns>NameValueCollection, ArrayList (2 flavors), DataSet</returns>
		public object ReadDataCS(string connectionString, string queryString, DataReturnTypes rType) {
			object rValue		= string.Empty;
			m_RecordCount		= 0;
			gen.ResetErrors();

			// can't operate if these are EMPTY
			if ((gen.IsEmpty(connectionString)) && (!gen.IsEmpty(m_connectionstring))) {
				connectionString = m_connectionstring;
			} else if ((gen.IsEmpty(connectionString)) && (gen.IsEmpty(m_connectionstring))) {
				gen.SetErrors("ConnectionString Property is EMPTY", "ReadDataCS");
				gen.ErrorCode = 1;
			}
			if ((gen.IsEmpty(queryString)) && (!gen.IsEmpty(m_sqlselect))) {
				queryString = m_sqlselect;
			} else if ((gen.IsEmpty(queryString)) && (gen.IsEmpty(m_sqlselect))) {
				gen.SetErrors("ConnectionString Property is EMPTY", "ReadDataCS");
				gen.ErrorCode = 1;
			}

			if (!gen.HasError) {
				switch (rType) {
					case DataReturnTypes.DataSet:
						rValue = ReadData(connectionString, queryString);
					break;

					default:
						connectionString = BuildConnectionString(connectionString);	// Route to each framework...
						using (SqlConnection c = new SqlConnection(connectionString))
							{
							try {
								SqlCommand cmd = new SqlCommand(queryString, c);
								c.Open();

								// populate the SQLDataReader
								SqlDataReader sqlReader = cmd.ExecuteReader();
								if (!sqlReader.IsClosed) {
									m_RecordCount		= 0;
									m_FieldCount		= sqlReader.FieldCount;
									
									switch (rType) {
										case DataReturnTypes.ArrayListOfNameValuePairs:
											ArrayList aList = new ArrayList();
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													NameValuePair NVP		= new NameValuePair();
													NVP.Name				= sqlReader.GetName(i);
													NVP.Value				= sqlReader.GetValue(i).ToString();
													aList.Add(NVP);
												}
											}
											rValue = aList;
											break;
										case DataReturnTypes.ArrayListOfStringValues:
											ArrayList valueList = new ArrayList();
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													valueList.Add(sqlReader.GetValue(i).ToString());
												}
											}
											rValue = valueList;
											break;
										case DataReturnTypes.NameValuePairs:
											NameValuePairs NVPs		= new NameValuePairs();
											NVPs.useUniqueNames		= false;
											NVPs.FieldCount			= m_FieldCount;
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < m_FieldCount; i++ ) {
													NVPs.Add(sqlReader.GetName(i), sqlReader.GetValue(i).ToString());
												}
											}
											rValue = NVPs;
											break;
										case DataReturnTypes.HashTable:
											Hashtable HT = new Hashtable();
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													HT.Add(sqlReader.GetName(i), sqlReader.GetValue(i));
												}
											}
											rValue = HT;
											break;
										case DataReturnTypes.NameValueCatories:
											NameValueCategories nvCat = new NameValueCategories();
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													nvCat.Add(m_RecordCount.ToString(),sqlReader.GetName(i).ToString(),sqlReader.GetValue(i).ToString());
												}
											}
											rValue = nvCat;
											break;
										case DataReturnTypes.NameValueCollection:
											NameValueCollection NVC = new NameValueCollection();
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													NVC.Add(sqlReader.GetName(i), sqlReader.GetValue(i).ToString());
												}
											}
											rValue = NVC;
											break;
										case DataReturnTypes.SingleArrayList:
											ArrayList SAList = new ArrayList();
											string Line = string.Empty;
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													if (i > 0) {
														Line = Line + this.m_separatorchar + sqlReader.GetValue(i).ToString();
													} else {
														Line = sqlReader.GetValue(i).ToString();
													}
												}
												if (!gen.IsEmpty(Line)) {
													SAList.Add(Line);
												}
											}
											rValue = SAList;
											break;
										case DataReturnTypes.SortedList:
											SortedList SL = new SortedList();
											while(sqlReader.Read()) {
												m_RecordCount++;
												for (int i = 0; i < sqlReader.FieldCount; i++ ) {
													SL.Add(sqlReader.GetName(i), sqlReader.GetValue(i).ToString());
												}
											}
											rValue = SL;
											break;
										case DataReturnTypes.SingleValueString:
											string sLine = string.Empty;
											while(sqlReader.Read()) {
												m_RecordCount++;
												sLine = sqlReader.GetValue(0).ToString();
												break;
											}
											if (m_RecordCount > 0) {
												rValue = sLine;
											}
											break;
										default:
											break;
									}
									if (!sqlReader.IsClosed) { sqlReader.Close(); }
								}
							} catch (System.Data.SqlClient.SqlException e) {
								gen.SetErrors(e);
							} catch (Exception e) {
								gen.SetErrors(e);
							}
						}
						break;
				}
			}
			return rValue;
		}


		#endregion
		#region Data Module Connection Framework Specific Methods
		// these methods are all tied to the ConnectionType being used when performing Read, Write, or Update data on its associated Connecition Element
		#region ReadData()
		/// <summary>
		/// reads the SQL Select statement as defined in the SQLSELECT property using the CS COnnectionString as defined in the ConnectionString property
		/// </summary>
		/// <returns>DataSet of results of SQL Select query</returns>
		public DataSet ReadData() {
			return ReadData(m_connectionstring, m_sqlselect);
		}
		#endregion
		#region ReadData(string queryString)
		/// <summary>
		/// reads the SQL Select statement as defined passed in the queryString and using the CS COnnectionString as defined in the ConnectionString property
		/// </summary>
		/// <param name="queryString">SQL Select Statement</param>
		/// <returns>DataSet of the results of the executed SQL Select Query</returns>
		public DataSet ReadData(string queryString) {
			return ReadData(m_connectionstring, queryString);
		}
		#endregion
		#region ReadData(string connectionString, string queryString) SWITCH
		/// <summary>
		/// reads the SQL Select statement as defined in the passed queryString option using the ConnectionString value as passed in the connectionString parameter
		/// </summary>
		/// <param name="connectionString">Connection String expected by the Specified Connection (SQL/Odbc/OleDB)</param>
		/// <param name="queryString">SQL Select Statement</param>
		/// <returns>DataSet of the results of the executed SQL Select Query</returns>
		public DataSet ReadData(string connectionString, string queryString) {
			//this will store the DATA
			DataSet ds			= new DataSet();
			
			try {
				// Gernal Validations
				connectionString	= gen.GetDefaultValue(connectionString, m_connectionstring);
				connectionString	= BuildConnectionString(connectionString);	// Route to each framework...

				if ((!gen.IsEmpty(connectionString)) && (!gen.IsEmpty(queryString))
					&& (queryString.ToLower().StartsWith("select"))) {
						
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(queryString, connectionString);
				
					using (SqlConnection c = new SqlConnection(connectionString))
					{   
						// finally, pull it all in!
						try { 
							sqlDataAdapter.Fill(ds, GetTableName(queryString));
							sqlDataAdapter.Dispose();
						} catch (System.Data.SqlClient.SqlException e) {
							gen.SetErrors(e, "ReadData");
						} catch (Exception e) {
							gen.SetErrors(e, "ReadData");
						}
					}
				}
			} catch (Exception ex) {
				gen.SetErrors(ex, "ReadData");
			}
			return  ds;
		}
		#endregion

		#region GetSQLCount() SWITCH
		/// <summary>
		/// Returns the count of query using the specified queryString and the ConnectionString assigned to the ConnectionString property
		/// </summary>
		/// <returns>Integer Count from queryString in Table</returns>
		public int GetSQLCount() {
			return GetSQLCount(m_connectionstring, m_sqlselect);
		}
		#endregion
		#region GetSQLCount(string queryString) SWITCH
		/// <summary>
		/// Returns the count of query using the specified queryString and the ConnectionString assigned to the ConnectionString property
		/// </summary>
		/// <param name="queryString">SQL Select statement in queryString</param>
		/// <returns>Integer Count from queryString in Table</returns>
		public int GetSQLCount(string queryString) {
			return GetSQLCount(m_connectionstring, queryString);
		}
		#endregion
		#region GetSQLCount(string connectionString, string queryString) Connection Framework Specific RouteRules Data Module
		/// <summary>
		/// Returns the count of query using the specified queryString and the connectionString passed
		/// </summary>
		/// <param name="connectionString">Connection String expected by the specified connection type (OLEDB/ODBC/SQL)</param>
		/// <param name="queryString">SQL Select statement in queryString</param>
		/// <returns>Integer Count from queryString in Table</returns>
		public int GetSQLCount(string connectionString, string queryString) {
			int rValue = -1;
			try {
				// Gernal Validations
				connectionString	= gen.GetDefaultValue(connectionString, m_connectionstring);
				connectionString	= BuildConnectionString(connectionString);	// Route to each framework...
				
				if (!gen.IsEmpty(connectionString)) {
					string compare = "select count(";
					string q = queryString.Trim();
					bool runIt = true;
					if (q.Trim().Length > 0) {
						if (q.ToLower().Trim().Substring(0, compare.Length).CompareTo(compare) != 0) {
							if (gen.Occurs(q, " from ") > 1) {
								runIt = false;
								gen.SetErrors("GetSQLCount cannot parse complex SQL statements for Count...manually create the Count statement and try again.");
							} else {
								int ix = q.ToLower().IndexOf(" from ");
								int length = q.Length-ix;
								q = "Select Count(*) " + q.Substring(ix,length);
							}
						} 
						if (runIt) {
							using (SqlConnection c = new SqlConnection(connectionString))
							{
								SqlCommand cmd = new SqlCommand(q, c);
								c.Open();
	
								// populate the SQLDataReader
								SqlDataReader sqlReader = cmd.ExecuteReader();
								try {
									while(sqlReader.Read()) {
										string s	= sqlReader[0].ToString();
										rValue		= int.Parse(s);
										break;
									}
								} catch (System.Data.SqlClient.SqlException e) {
									gen.SetErrors(e, "GetSQLCount");
								} catch (Exception e) {
									gen.SetErrors(e, "GetSQLCount");
								} finally {
									sqlReader.Close();
								}
							}
						}
					}
				}
			} catch (System.Data.SqlClient.SqlException e) {
				gen.SetErrors(e, "GetSQLCount");
			} catch (Exception e) {
				gen.SetErrors(e, "GetSQLCount");
			}

			return rValue;
		}
		#endregion

		#region SQLExecute() SWITCH
		public int SQLExecute(SQLExecuteTypes sType)  {
			int rValue = -1; 
			string useSQL = "";
			switch (sType)  {
				case SQLExecuteTypes.Delete:
					useSQL = this.m_sqldelete;
					rValue = SQLExecute(BuildConnectionString(), useSQL);
					break;
				
				case SQLExecuteTypes.Insert:
					useSQL = this.m_sqlinsert;
					rValue = SQLExecute(BuildConnectionString(), useSQL);
					break;

				case SQLExecuteTypes.Update:
					useSQL = this.m_sqlupdate;
					rValue = SQLExecute(BuildConnectionString(), useSQL);
					break;

				case SQLExecuteTypes.UpdateInsert:
					if (GetSQLCount(this.m_sqlselect) > 0) {
						useSQL = this.m_sqlupdate;
						rValue = SQLExecute(BuildConnectionString(), useSQL);
					} else {
						useSQL = this.m_sqlinsert;
						rValue = SQLExecute(BuildConnectionString(), useSQL);
					}
					break;

			}

			return rValue;
		}
		#endregion
		#region SQLExecute(string queryString)
		/// <summary>
		/// Used to Execute and SQL Update or Insert, and returns the number of rows affected by the event.
		/// </summary>
		/// <param name="queryString">Valid SQL Update or Insert Statemenst</param>
		/// <returns>number of rows affected by the execution of the query passed in the queryString parameter</returns>
		public int SQLExecute(string queryString) {
			return SQLExecute(m_connectionstring, queryString);
		}
		#endregion
		#region SQLExecute(string connectionString, string queryString) Connection Framework Specific Rule Routing Data Module
		/// <summary>
		/// Used to Execute and SQL Update or Insert, and returns the number of rows affected by the event.
		/// </summary>
		/// <param name="connectionString">Connection String expected by the specified connection type (OLEDB/ODBC/SQL)</param>
		/// <param name="queryString">Valid SQL Update or Insert Statemenst</param>
		/// <returns>number of rows affected by the execution of the query passed in the queryString parameter</returns>
		public int SQLExecute(string connectionString, string queryString) {
			int rValue = -1; 
			m_RecordCount = 0;
			try {
				string q = queryString.Trim();
				if (q.Trim().Length > 0) {
				
					if ((q.ToLower().StartsWith("update ")) 
						|| (q.ToLower().StartsWith("insert "))
						|| (q.ToLower().StartsWith("delete "))) {
						
						// Gernal Validations
						connectionString	= gen.GetDefaultValue(connectionString, m_connectionstring);
						connectionString	= BuildConnectionString(connectionString);	// Route to each framework...
				
						if (!gen.IsEmpty(connectionString)) {
							using (SqlConnection c = new SqlConnection(connectionString))
							{
								SqlCommand cmd = new SqlCommand(q, c);
								c.Open();
								rValue = cmd.ExecuteNonQuery();

								c.Close();
							}
						} else {
							gen.SetErrors(new Exception("ConnectionString property cannot be empty!"), "SQLExecute");
						}
					} else {
						gen.SetErrors("Invalid SQL Query for this method", "SQLExecute");
					}
				}
			} catch (System.Data.SqlClient.SqlException e) {
				gen.SetErrors(e, "SQLExecute");
			} catch (Exception e) {
				gen.SetErrors(e, "SQLExecute");
			}
			m_RecordCount = rValue;
			return rValue;
		}
		#endregion

		#endregion

		#region GetColumnAccess(TableFileName, ColumnName, UserName, GroupName)
		/// <summary>
		/// Gets the Access Type for the specified Table Name and Column Name.
		/// </summary>
		/// <param name="TableFileName">File Name to Access (including path)</param>
		/// <param name="ColumnName">ColumnName to Test Access</param>
		/// <param name="UserName">UserName to Test Access</param>
		/// <param name="GroupName">GroupName to Test Access</param>
		/// <returns>Access to Column as [GetAccessTypes], returns CanEdit if File doesn't exist</returns>
		public GetAccessTypes GetColumnAccess(string TableFileName, string ColumnName, string UserName, string GroupName) {
			GetAccessTypes rValue = GetAccessTypes.None;
			try {
				string useFileName	= TableFileName.Trim();
				
				// See if File Name Exists
				if (FIL.FileExist(useFileName)) {
					ArrayList InfoList		= FIL.ReadFile(useFileName);

					foreach (string i in InfoList) {
						// skip line is commented
						if (!i.StartsWith("//")) { //comment char(s)
							// skip line if it has a comma; which would indicate a different Table
							int p = i.IndexOf(",");
							if (p <= 0) {
								if (i.ToLower().CompareTo(ColumnName.ToLower()) == 0) {
									rValue = GetAccessTypes.CanEdit;
									break;
								}
							}
						}
					}
				} else {
					rValue = GetAccessTypes.CanEdit;
				}
			} catch (Exception e)  {
				gen.SetErrors(e, "GetColumnAccess");
			}
			return rValue;
		}
		#endregion

		#region GetTableName() & GetTableName(queryString)
		/// <summary>
		/// Gets the Table Name from the Select statement contained in the File assigned to the SQLSELECT property
		/// </summary>
		/// <returns>Table Name from the assigned SQLSELECT file</returns>
		public string GetTableName()  {
			return GetTableName(m_sqlselect);
		}
		/// <summary>
		/// Gets the Table Name from the SQL Select Statement passed in the queryString parameter
		/// </summary>
		/// <param name="queryString">SQL Select Statement</param>
		/// <returns>Table Name from the SQL Statemenst passed in queryString</returns>
		public string GetTableName(string queryString) {
			string rValue		= String.Empty;

			try {
				if (!gen.IsEmpty(queryString)) {
					ArrayList n		= GetTableNames(queryString);
					if (n.Count > 0)
						rValue		= n[0].ToString().Trim();
				} else {
					gen.SetErrors("Cannot get Table Name for an EMTPY Select statement", "GetTableName");
				}
			} catch (Exception ex) {
				gen.SetErrors(ex, "GetTableName");
			}
			return rValue;
		}
		#endregion
		#region GetTableNames() & GetTableNames(queryString)
		/// <summary>
		/// Gets the Table Names from the Select statement contained in the File assigned to the SQLSELECT property
		/// </summary>
		/// <returns>ArrayList of Table Names from the assigned SQLSELECT file</returns>
		public ArrayList GetTableNames()  {
			return GetTableNames(m_sqlselect);
		}
		/// <summary>
		/// Gets the Table Names from the SQL Select Statement passed in the queryString parameter
		/// </summary>
		/// <param name="queryString">SQL Select Statement</param>
		/// <returns>ArrayList of Table Name from the SQL Statemenst passed in queryString</returns>
		public ArrayList GetTableNames(string queryString) {
			ArrayList rValue	= new ArrayList();
			int n				= 0;

			try {
				if (gen.IsEmpty(queryString) && (!gen.IsEmpty(m_sqlselect))) {
					queryString = m_sqlselect;
				}

				if (!gen.IsEmpty(queryString)) {
					string q = queryString.Trim();
					int i = q.ToLower().IndexOf(" from ");
					int j = q.ToLower().IndexOf(" where ");
					int k = q.ToLower().IndexOf(" orderby ");
					int l = q.ToLower().IndexOf(" groupby ");
					if (i > 0) {
						n = i + " from ".Length;
						if (j > 0 && j > i) {
							q = q.Substring(n, j - n).Trim();
						} else if (k > 0 && k > i) {
							q = q.Substring(n, k - n).Trim();
						} else if (l > 0 && l > i) {
							q = q.Substring(n, l - n).Trim();
						} else {
							q = q.Substring(n).Trim();
						}
						if (!gen.IsEmpty(q)) {
							if (gen.ExistIn(q, ",")) {
								string[] qA 		= q.Split(new char[] { gen.StringToChar(",") });
								foreach (string t in qA) {
									string x 		= t.Trim();
									if (gen.ExistIn(x, " ")) {
										n			= x.IndexOf(" ");
										x			= x.Substring(0, n).Trim();
									}
									rValue.Add(x);
								}
							} else {
								if (gen.ExistIn(q, " ")) {
									n			= q.IndexOf(" ");
									q			= q.Substring(0, n).Trim();
								}
								rValue.Add(q);
							}
						}
					}
				} else {
					gen.SetErrors("SQLSELECT Property cannot be EMPTY!", "GetTableNames");
					gen.ErrorCode = 1;
				}
			} catch (Exception ex) {
				gen.SetErrors(ex, "GetTableNames");
			}
			return rValue;
		}
		#endregion

		#region GetFieldNames(string Table)
		public ArrayList GetFieldNames(string Table) {
			return GetColumnInfo(Table, m_connectionstring, ColumnInfoTypes.ReturnFieldNamesONLY);
		}
		#endregion

		#region GetColumnInfo(string Table, string ColumnName)
		public DataColumnInfo GetColumnInfo(string Table, string ColumnName) {
			DataColumnInfo rValue = new DataColumnInfo();
			
			try {
				if (!gen.IsEmpty(Table)) {
					if (!gen.IsEmpty(ColumnName)) {
						 ArrayList gA			= GetColumnInfo(Table, ColumnInfoTypes.ReturnAsDataColumnInfo);
						foreach (DataColumnInfo dCI in gA) {
							if (gen.IsDuplicate(dCI.ColumnName, ColumnName)) {
								rValue			= dCI;
								break;
							}
						}
					}
				}
			} catch (Exception e) {
				gen.SetErrors(e, "GetColumnInfo");
			}

			return rValue;
		}
        #endregion
        #region GetColumnInfo-wrappers to GetColumnInfo(Table, dbConnection, cType)
		public System.Collections.ArrayList GetColumnInfo(string Table, ColumnInfoTypes cType)  {
			return GetColumnInfo(Table, m_connectionstring, cType);
		}
        #endregion
        #region GetColumnInfo(Table, dbConnection, cType) Data Module SWITCH
		public System.Collections.ArrayList GetColumnInfo(string Table, string dbConnection, ColumnInfoTypes cType) {
			gen.ResetErrors();
			System.Collections.ArrayList rlist = new System.Collections.ArrayList();

			try {
				dbConnection			= gen.GetDefaultValue(dbConnection, m_connectionstring);
				dbConnection			= BuildConnectionString(dbConnection);
				if (!gen.IsEmpty(dbConnection)) {

					//std SQL
					string sql				= "SELECT TOP 1 * FROM " + QuoteTableName(Table);
					SqlDataAdapter da		= new SqlDataAdapter(sql, dbConnection);
					DataSet ds				= new DataSet();
					da.Fill(ds, Table);

					foreach(DataTable t in ds.Tables) {
						foreach(DataColumn c in t.Columns) {
							switch (cType) {
								case ColumnInfoTypes.ReturnFieldNamesONLY:
									rlist.Add(c.ColumnName);
									break;
								case ColumnInfoTypes.ReturnAsDataColumn:
									rlist.Add(c);
									break;
								case ColumnInfoTypes.ReturnAsDataColumnInfo:
									DataColumnInfo dCI		= new DataColumnInfo();
									dCI.ColumnName			= c.ColumnName;
									dCI.DataType			= c.DataType;
									dCI.AllowDBNull			= c.AllowDBNull;
									rlist.Add(dCI);
									break;
							}
						}
					}
					da.Dispose();
				} else if ((gen.IsEmpty(dbConnection)) && (gen.IsEmpty(m_connectionstring))) {
					gen.SetErrors("ConnectionString Property Required to Get Column Information!", "GetColumnInfo");
					gen.ErrorCode = 1;
				}
			}	catch (Exception e)	{
				gen.SetErrors(e, "GetColumnInfo");
			}
			return rlist;
		}
        #endregion

		private static string QuoteTableName(string table) {
			using (SqlCommandBuilder qb = new SqlCommandBuilder()) {
				string[] parts = table.Trim().Split('.');
				for (int i = 0; i < parts.Length; i++) {
					string part = parts[i].Trim();
					parts[i] = (part.Length == 0) ? part : qb.QuoteIdentifier(qb.UnquoteIdentifier(part));
				}
				return String.Join(".", parts);
			}
		}

		#region SimplifyQueryToColumns(string querySelect, QueryTypes qType)
		public string SimplifyQueryToColumns(string querySelect, QueryTypes qType) {
			string rValue		= GetSelectColumnsString(querySelect);
			try {

				string ltoken;
				string rtoken;
				int l;
				int r;
				string t;
				switch (qType) {
					case QueryTypes.Select:
						ltoken = "(";
						rtoken = ")";
						while ((gen.ExistIn(rValue, ltoken)) && (gen.ExistIn(rValue, rtoken))) {
							l = rValue.IndexOf(ltoken);
							r = rValue.IndexOf(rtoken);
							if ((l >= r) || (l < 0) || r >= rValue.Length) {
								//No more control characters;return result;
								break;
							}
							t = rValue.Substring(l, r - l + 1);
							rValue = rValue.Replace(t, "");
							if (gen.ExistIn(rValue, " as ")) { //alias
								rValue = rValue.Replace(" as ", " ");
							}
						}
						break;
					default:
						gen.SetErrors("Not Implemented Yet for that QueryType", "SimplifyQueryToColumns");
						break;
				}

			} catch (Exception e) {
				gen.SetErrors(e, "SimplifyQueryToColumns");
			}
			return rValue;
		}
		#endregion
		#region GetSelectColumnsString() & GetSelectColumnsString(querySelect)
		/// <summary>
		/// Gets the Columns from the SQL Select Statement in the SQLSELECT property
		/// </summary>
		/// <returns>Comma separated string of Columns</returns>
		public string GetSelectColumnsString() {
			return GetSelectColumnsString(m_sqlselect);
		}
		/// <summary>
		/// Gets the Columns from the SQL Select Statement passed in the querySelect parameter
		/// </summary>
		/// <param name="querySelect">Valid SQL Select Query Statement</param>
		/// <returns>Comma separated string of Columns</returns>
		public string GetSelectColumnsString(string querySelect) {
			gen.ResetErrors();
			string rValue						= querySelect;
			try {
				if (IsValidSelect(querySelect)) {
					string q						= querySelect.ToLower().Replace("select ", "");
					int colPos = q.ToLower().IndexOf(" from ");
					if (colPos > 0) {
						rValue = q.Substring(0,colPos).Trim();
					}
				} else {
					gen.SetErrors("Invalid Select statement passed!", "GetSelectColumnsString");
				}
			} catch (Exception e) {
				gen.SetErrors(e, "GetSelectColumnsString");
			}
			return rValue;
		}
		#endregion
		#region GetSelectColumnsFromString(string gSQLSelect)
		public ArrayList GetSelectColumnsFromString(string gSQLSelect) {
			string cString									= GetSelectColumnsString(gSQLSelect);
			return gen.Split(cString, ",");
		}
		#endregion
		#region HowManyQueryColumns(querySelect)
		public int HowManyQueryColumns(string querySelect) {
			int rValue											= 0;
			try {
				querySelect									= gen.GetDefaultValue(querySelect, m_sqlselect);
				if (!gen.IsEmpty(querySelect)) {
					string n									= SimplifyQueryToColumns(querySelect, QueryTypes.Select);
					if (gen.ExistIn(n, ",")) {
						rValue									= n.Split(new char[] { gen.StringToChar(",")}).Length;
					} else {
						if (n.Length > 0) { rValue = 1; }
					}
				}
			}	catch (Exception e)	{
				gen.SetErrors(e, "HowManyQueryColumns");
			}
			return rValue;
		}
		#endregion

		#region IsValidSelect(string querySelect)
		public bool IsValidSelect(string querySelect) {
			return gen.ExistIn(querySelect.Substring(0, "select ".Length), "select ");
		}
		#endregion

		#region BuildConnectionString() & BuildConnectionString(connStr) Data Module
		private string BuildConnectionString() {
			return BuildConnectionString(String.Empty);
		}
		private string BuildConnectionString(string connStr) {
			string rValue = gen.GetDefaultValue(connStr.Trim(), this.m_connectionstring);
			try {
				#region ConnectionStringSelector
				switch (m_connectiontype) {
					case ConnectionTypes.ODBC:
						OdbcConnectionStringBuilder myOdbc = new OdbcConnectionStringBuilder();
						if (!gen.IsEmpty(rValue)) {
							myOdbc.ConnectionString	= rValue;
							rValue					= myOdbc.ConnectionString;
						}
						break;
					case ConnectionTypes.OleDB:
						OleDbConnectionStringBuilder myOleDb = new OleDbConnectionStringBuilder();
						if (!gen.IsEmpty(rValue)) {
							myOleDb.ConnectionString	= rValue;
							rValue					= myOleDb.ConnectionString;
						}
						break;
					case ConnectionTypes.SQL:
						SqlConnectionStringBuilder mySQLDB = new SqlConnectionStringBuilder();
						if (!gen.IsEmpty(rValue)) {
							mySQLDB.ConnectionString	= rValue;
							rValue						= mySQLDB.ConnectionString;
						}
						break;
				}
				#endregion
			} catch (Exception e) {
				gen.SetErrors(e, "BuildConnectionString");
			}
			return rValue;
		}
		#endregion

	}
}
