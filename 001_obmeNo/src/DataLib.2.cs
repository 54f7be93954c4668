using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using obmeNo;
using Microsoft.Win32;

namespace obmeNo
{
	public partial class DataLib
	{
		System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection();
		System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();

		public enum DataReturnTypes {ReturnAsDataReader, ReturnAsDataSet, ReturnAsRecordCount}
		public enum SQLExecuteTypes {notExecuteString, executeDELETE, executeINSERT, executeUPDATE}
        public enum ConnectionTypes { MicrosoftAccess, MicrosoftSQL, OLEDB }
        public enum SystemDataTypes { DBNull, VarChar, Int, Char, Float, DateTime, Image, Money, Text }
        public enum GetAccessTypes { ACCESS_TYPE_NONE, ACCESS_TYPE_READ, ACCESS_TYPE_WRITE, ACCESS_TYPE_DELETE, ACCESS_TYPE_FULL_AUTHORITY }
        public enum QueryTypes { SELECTONLY, INSERTONLY, UPDATEONLY }
        public enum ColumnInfoTypes { ReturnAsDataColumn, ReturnAsDataColumnInfo }

        #region Class Properties

		private ConnectionTypes cType;
		private string m_ConnectionString = string.Empty;
		private string m_SQLSelect=string.Empty;
		private string m_SQLUpdate=string.Empty;
		private string m_SQLInsert=string.Empty;
		private string m_SQLDelete=string.Empty;
		private int m_FieldCount;
		private char s_Separator=' ';
        private ErrorsLib Err = new ErrorsLib();
        private GenericLib gen = new GenericLib();

		public string ConnectionString
		{
			set { this.m_ConnectionString = value;}
			get { return this.m_ConnectionString; }
		}

        public string ErrorLogFile
        {
            get
            {   
                return Err.ErrorLogFile; 
            }
            set
            {
                gen.ErrorLogFile=value;
                Err.ErrorLogFile = value;
            }
        }

        public bool HasErrors
        {
            get { return Err.HasError; }
        }

		public string ErrorMessage
		{
			get { return Err.ErrorMessage; }
		}
		
		public int ErrorCode
		{
			get { return Err.ErrorCode; }
		}

		public ConnectionTypes ConnectionType
		{
			set { this.cType = value; }
			get { return this.cType; }
		}

		public int FieldCount;
		public int RecordCount;
		
		public string SQLSELECT
		{
			get {return this.m_SQLSelect;}
			set 
			{
				if (!this.m_UserSetDeleteQuery) 
				{
					this.m_SQLDelete = value.Replace("SELECT", "DELETE");
				}
		
				if (!this.m_UserSetInsertQuery) 
				{
					this.m_SQLInsert = value.Replace("SELECT", "INSERT");
				}

				this.m_SQLSelect = value;
			}
		}
		
		public string SQLINSERT
		{
			get {return this.m_SQLInsert;}
			set 
			{
				this.m_SQLInsert = value;
				this.m_UserSetInsertQuery = true;
			}
		}
		
		public string SQLUPDATE
		{
			get {return this.m_SQLUpdate;}
			set 
			{
				this.m_SQLUpdate = value;
				this.m_UserSetUpdateQuery = true;
			}
		}

		public string SQLDELETE
		{
			get {return this.m_SQLDelete;}
			set 
			{
				this.m_SQLDelete = value;
				this.m_UserSetDeleteQuery = true;
			}
		}

		public string SeparatorCharacter
		{
			get {return this.s_Separator.ToString();}
			set 
			{
				if (value.Length == 1)
					s_Separator = Convert.ToChar(value.Substring(0, 1));
			}
		}

        #endregion

		#region BEGIN: PRIVATE variables

		private bool m_UserSetInsertQuery=false;
		private bool m_UserSetDeleteQuery=false;
		private bool m_UserSetUpdateQuery=false;

		#endregion

		#region Service Methods

		public void ResetErrors()
		{
			gen.ResetErrors();
			Err.ResetErrors();
		}

		public void Initialize()
		{
			this.ResetErrors();
			this.ConnectionType = ConnectionTypes.MicrosoftAccess;
			this.ConnectionString = "";
			this.SQLSELECT = "";
			this.SQLUPDATE = "";
			this.SQLINSERT = "";
			this.SQLDELETE = "";
			this.RecordCount = 0;
			this.FieldCount = 0; 
			this.m_UserSetInsertQuery=false;
			this.m_UserSetUpdateQuery=false;
			this.m_UserSetDeleteQuery=false;
			this.SeparatorCharacter = " ";
		}

		public int SQLExecute(SQLExecuteTypes sType) 
		{
			int lResult = 0;
			string queryString = "";

			if ((SQLExecuteTypes.executeDELETE | sType) == sType) 
			{
				queryString = gen.CStr(this.SQLDELETE);
			}

			if ((SQLExecuteTypes.executeINSERT | sType) == sType) 
			{
				queryString = gen.CStr(this.SQLINSERT);
			}

			if ((SQLExecuteTypes.executeUPDATE | sType) == sType) 
			{
				queryString = gen.CStr(this.SQLUPDATE);
			}

			if ((SQLExecuteTypes.notExecuteString | sType) == sType) 
			{
				queryString = gen.CStr(this.SQLSELECT);
			}

			lResult = this.SQLExecute(queryString);
			return lResult;
		}

        public int SQLExecute(string connectionString, string queryString)
        {
            int lResult = 0;

            try
            {
                m_ConnectionString = connectionString;

                lResult = SQLExecute(queryString);

                m_ConnectionString = string.Empty;
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }

        public int SQLExecute(string queryString)
		{
			int lResult = 0;
			int cCount;

			try
			{
				if (!gen.IsEmpty(queryString) && !gen.IsEmpty(this.m_ConnectionString))
				{
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
					cmd.CommandText = queryString;
					cmd.Connection = this.cn;
					cn.ConnectionString = m_ConnectionString;
					cn.Open();
					cCount = cmd.ExecuteNonQuery();
					lResult = cCount;
					cn.Close();
					cn.Dispose();
				}
			}
			catch (Exception e)
			{
				cn.Close(); 
				cn.Dispose();
				Err.SetErrors(e);
			}
			finally
			{
				cn.Close();
			}

			return lResult;
		}

		public int GetSQLCount() 
		{
			return this.GetSQLCount(this.SQLSELECT);
		}

		public int GetSQLCount(string queryString)
		{
			return this.GetSQLCount(this.m_ConnectionString, queryString);
		}

        public int GetSQLCount(string connectionString, string queryString) 
		{
			int iResult=0;

			try
			{
                if (!gen.IsEmpty(queryString) && !gen.IsEmpty(connectionString) && this.IsValidSelect(queryString)) 
				{
					queryString = this.CreateCustomSelect(queryString, "COUNT(*)");					
					System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter();
					System.Data.DataTable dt = new DataTable();
                    sda.SelectCommand = new System.Data.SqlClient.SqlCommand(queryString, new System.Data.SqlClient.SqlConnection(connectionString));										
					sda.Fill(dt);					
					iResult = Int32.Parse(gen.GetValue(dt, 0, 0));
				}
			}
			catch (Exception e)
			{
				Err.SetErrors(e.Message);
			}

			return iResult;
		}

        public SystemDataTypes GetDataType(Type gType)
        {
            SystemDataTypes dResult = SystemDataTypes.DBNull;

            switch(gType.Name)
            {
                case "System.DBNull":
                    dResult = SystemDataTypes.DBNull;
                    break;

                case "System.Object":                
                    dResult = SystemDataTypes.VarChar;
                    break;

                case "System.String":                
                    dResult = SystemDataTypes.VarChar;
                    break;

                case "System.Int16":
                    dResult = SystemDataTypes.Int; 
                    break;

                case "System.Int32":
                    dResult = SystemDataTypes.Int; 
                    break;

                case "System.Int64":
                    dResult = SystemDataTypes.Int; 
                    break;

                case "System.Char":
                    dResult = SystemDataTypes.Char; 
                    break;

                case "System.Decimal":
                    dResult = SystemDataTypes.Money; 
                    break;

                case "System.Double":
                    dResult = SystemDataTypes.Float; 
                    break;

                case "System.Single":
                    dResult = SystemDataTypes.Float; 
                    break;
            }


            return dResult;
        }
        #endregion

        #region Main Methods

        public string GetSelectColumnsString(string querySelect)
        {
            string sResult = "";

            if (gen.IsEmpty(this.m_SQLSelect))
            {
                querySelect = this.SQLSELECT;
            }

            sResult = gen.GetInString(querySelect, "(", ")");

            return sResult;
        }

        public string GetSelectColumnsString()
        {
            return GetSelectColumnsString(SQLSELECT);
        }

        public ArrayList GetSelectColumnsFromString(string gSQLSelect)
        {
            ArrayList m_Fields = new ArrayList();
            Array aColumns = null;
            int iCount = 0;			
            string sSQL = gSQLSelect;
            sSQL = gen.GetInString(sSQL, "(", ")");

            if (sSQL.Trim()!="")
            {
                gen.SetDelimiter(",");
                aColumns = gen.Split(sSQL);
                iCount = aColumns.GetUpperBound(0) + 1;

				if (iCount > 0)
				{
					DataColumn col = new DataColumn();

					for (int i=0; i<iCount; i++)
					{
						col = new DataColumn();
						col.ColumnName = aColumns.GetValue(i).ToString().Trim();
					
                        m_Fields.Add(col);
	                }
				}
            }     
 
            return m_Fields;
        }        

        public bool IsValidSelect(string querySelect)
		{
			bool iResult;
			
			iResult = false;

			if (!gen.IsEmpty(querySelect))
			{
				if (querySelect.Substring(0,6).ToLower().CompareTo("select") == 0 && gen.ExistIn(querySelect.ToLower(), "from", GenericLib.ExistInTypes.ExistOR)) 
				{
					iResult = true;
				}
			}

			return iResult;
		}

		public int HowManyQueryColumns(string querySelect) 
		{
			int iResult = 0;

			if (!gen.IsEmpty(querySelect))
			{
				string sSQL;
				Array m_columns;
				int i;
					
				sSQL = gen.GetInString(querySelect, "(", ")");
				gen.SetDelimiter(" ");
				m_columns = gen.Split(sSQL);
				
				iResult = m_columns.GetUpperBound(0);
				
				if (iResult != 0) 
				{
					for (i = 0; i <= m_columns.GetUpperBound(0); i++) 
					{
						if (gen.IsEmpty(m_columns.GetValue(i).ToString())) 
						{
							iResult = iResult - 1;
						}
					}
				}
			}

			return iResult;
		}

		public string SimplifyQueryToColumns(string querySelect, QueryTypes qType) 
		{
			string lResult = querySelect;
			
			try
			{
				ArrayList lQueryColumns;
				string sSQL;
				string[] X;
				
				if (gen.IsEmpty(querySelect)) 
				{
					querySelect = this.m_SQLSelect.Trim();
				}
				
				m_FieldCount = this.HowManyQueryColumns(querySelect);
				
				switch (qType) 
				{
					case QueryTypes.SELECTONLY:
						lQueryColumns = this.GetSelectColumnsFromString(querySelect);
						X = new string[lQueryColumns.Count];

						for (int j=0; j<lQueryColumns.Count; j++)
						{
							X = (string[])lQueryColumns.ToArray(typeof(string));
						}
						
						break;

					case QueryTypes.INSERTONLY:
						gen.SetDelimiter("(/)/VALUES(/)");
						X = gen.Split(GetSelectColumnsString(querySelect));
						break;

					case QueryTypes.UPDATEONLY:
						gen.SetDelimiter("=,");
						X = gen.Split(GetSelectColumnsString(querySelect));
						break;
				}
				
				lResult =  "";
				sSQL = gen.GetInString(querySelect, "(", ")");
				gen.SetDelimiter(" ");
				
				if (!gen.IsEmpty(sSQL))
				{
					sSQL = sSQL.Replace("[", "");
					sSQL = sSQL.Replace("]", "");

					Array y = gen.Split(sSQL);
				}
				
				if (gen.Right(lResult, 1).CompareTo(" ") == 0)
				{
					lResult = gen.Right(lResult, lResult.Length - 1);
				}
			}
			catch(Exception e)
			{
				Err.SetErrors("[SimplifyQueryToColumns Methods]" + e.Message);
			}
			
			return lResult;
		}
		
		public string GetTableName() 
		{
			return this.GetTableName(this.m_SQLSelect);
		}

        public string GetTableName(string queryString)
		{
            string cResult = gen.GetInString(queryString, "from [", "]", GenericLib.InStringTypes.CompareIgnoreCase);

            cResult = gen.RemoveDoubleSpaces(cResult.Trim()); // Remove Double Spaces...

            return gen.GetWords(cResult, " ", 1);        
        }

        public string GetSQLStringValue(DataColumn gField, object gValue)
        {
            string lResult = string.Empty;

            try
            {
                #region Input Validation

                if (gField.GetType()!=null && gValue!=null && gValue.ToString().Trim()!="")
				{
					switch (gField.DataType.Name)
					{
						case "System.Int16":
						case "System.Int32":
						case "System.Int64":
						case "System.Single":
						case "System.Money":
                        case "Char":
                        case "Decimal":
                        case "Double":
                        case "Short":
                        case "Integer":
                        case "Long":
							lResult = gValue.ToString();
							break;
						case "System.Object":
							if (gValue is string || gValue is char || gValue is DateTime)
							{
								lResult = "'" + gValue.ToString().Replace("'", "''") + "'";
							}
							else
							{
								lResult = gValue.ToString();
							}
							break;
						case "System.String":
							if (gValue.ToString().Trim().Length > 0) 
							{
								lResult = "'" + gValue.ToString().Replace("'", "''") + "'";
							}
							else 
							{
								lResult = "NULL";
							}
							break;
						case "System.DateTime":
							if (gen.IsDate(gValue.ToString())) 
							{
								lResult = "'" + gValue.ToString().Replace("'", "''") + "'";
							}
							else 
							{
								lResult = "NULL";
							}
							break;
					}
				}
 
                #endregion
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;            
        }

        public ArrayList GetFieldNames(string Table) 
		{
			ArrayList alResult = new ArrayList();			

			try
			{
				if (this.ConnectionString.Trim() != "" && Table.Trim() != "" && this.ConnectionType == ConnectionTypes.MicrosoftSQL)
				{
					this.cn = new System.Data.SqlClient.SqlConnection(this.ConnectionString);
					string cSQL = "select * from [" + Table.Replace("]", "]]") + "] ";
					this.da = new System.Data.SqlClient.SqlDataAdapter(cSQL, this.cn);
					this.da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
					
					DataSet dsTemp = new DataSet();
                    int i = this.da.Fill(dsTemp);

					if (dsTemp.Tables[0].Rows.Count > 0)
					{
						for (i=0; i<dsTemp.Tables[0].Columns.Count; i++)
						{
                            alResult.Add((DataColumnInfo)dsTemp.Tables[0].Columns[i]);
						}
					}
				}

				this.ConnectionString = "";
				this.SQLSELECT = "";
				this.cn = null;
			}
			catch (Exception ex)
			{
				Err.SetErrors(ex);
			}

			return alResult;	
		}	
	
        public DataColumnInfo GetColumnInfo(string Table, string ColumnName)
        {
            DataColumnInfo dci = new DataColumnInfo();

            return dci;
        }

        public ArrayList GetColumnInfo(string Table, ColumnInfoTypes cType)
        {
            ArrayList alResult = new ArrayList();

            alResult = GetColumnInfo(Table, ConnectionString, cType);

            return alResult;
        }

		public ArrayList GetColumnInfo(string Table, string dbConnection, ColumnInfoTypes cType) 
		{
            ArrayList alResult = new ArrayList();
            DataColumnInfo dci = new DataColumnInfo();
            DataColumn dc = new DataColumn();

			try
			{
				if (this.ConnectionString.Trim() != "" && Table.Trim() != "" && this.ConnectionType == ConnectionTypes.MicrosoftSQL)
				{
					this.cn = new SqlConnection(dbConnection);
					string cSQL = "select * from [" + Table.Replace("]", "]]") + "] ";
					this.da = new SqlDataAdapter(cSQL, this.cn);
					this.da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
					
					DataSet dsTemp = new DataSet();
                    int i = this.da.Fill(dsTemp);

					if (dsTemp.Tables[0].Rows.Count > 0)
					{
                        switch (cType)
                        {
                            case ColumnInfoTypes.ReturnAsDataColumn:
                                for (i = 0; i < dsTemp.Tables[0].Columns.Count; i++)
                                {
                                    alResult.Add((DataColumn)dsTemp.Tables[0].Columns[i]);
                                }
                                break;

                            case ColumnInfoTypes.ReturnAsDataColumnInfo:
                                for (i = 0; i < dsTemp.Tables[0].Columns.Count; i++)
                                {                                    
                                    dci = (DataColumnInfo)dsTemp.Tables[0].Columns[i];
                                    
                                    alResult.Add(dci);
                                }
                                break;
                        }
					}
				}

				this.ConnectionString = string.Empty;
				this.SQLSELECT = string.Empty;
				this.cn = null;
			}
			catch (Exception ex)
			{
				Err.SetErrors(ex);
			}

            return alResult;
		}		
		#endregion

		#region ReadData() Methods

        public DataSet ReadData(string queryString)
        {
            DataSet dsResult = new DataSet();
            dsResult = ReadData(this.ConnectionString, queryString);
            return dsResult;
        }

        public DataSet ReadData(string connectionString, string queryString)
        {            
            DataSet dsResult=new DataSet();

            try
            {
                if (this.ConnectionString.Trim() != "" && queryString.Trim() != "")
				{					
					this.SQLSELECT = queryString;

					this.cn = new SqlConnection(connectionString);
					this.da = new SqlDataAdapter(queryString, this.cn);
					this.da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;					
                    
					int i = this.da.Fill(dsResult);
				}
            }
			catch (Exception ex)
			{
				Err.SetErrors(ex);
			}

			this.ConnectionString = "";
			this.SQLSELECT = "";
			this.cn = null;

            return dsResult;
        }

        public DataSet ReadData()
		{
			DataSet dsResult = new DataSet();
			dsResult = this.ReadData(this.ConnectionString, this.SQLSELECT);

			return dsResult;
        }

        public object ReadDataCS(DataReturnTypes rType)
		{
			object dsResult = new object();
			dsResult=this.ReadDataCS(this.SQLSELECT, rType);

			return dsResult;
		}

        public object ReadDataCS(string queryString, DataReturnTypes rType)
        {
            object dsResult = new object();
            dsResult = this.ReadDataCS(this.ConnectionString, queryString, rType);

            return dsResult;
        }

        public object ReadDataCS(string connectionString, string queryString, DataReturnTypes rType)
        {
            object lResult = new object();

            switch(rType)
            {
                case DataReturnTypes.ReturnAsDataReader:
                    lResult = ReadDataCSDataReader(connectionString, queryString);
                    break;

                case DataReturnTypes.ReturnAsDataSet:
                    lResult = ReadDataCSDataSet(connectionString, queryString);
                    break;

                case DataReturnTypes.ReturnAsRecordCount:
                    lResult = ReadDataCSRecordCount(connectionString, queryString);
                    break;
            }

            return lResult;
        }

		private SqlDataReader ReadDataCSDataReader(string connectionString, string queryString)
		{
			SqlDataReader lResult = null;
			SqlCommand dr = new SqlCommand();

			try
			{
				dr = this.ReadDataCSInit(connectionString, queryString);
                this.RecordCount = this.ReadDataCSRecordCount(connectionString, queryString);
				this.FieldCount = HowManyQueryColumns(queryString);
				dr.Connection.Open();
				lResult = dr.ExecuteReader(CommandBehavior.SingleResult);
				dr.Connection.Close();
			}
			catch(Exception ex)
			{
                Err.SetErrors(ex);
			}

			return lResult;
		}

		private DataSet ReadDataCSDataSet(string connectionString, string queryString)
		{
			DataSet lResult = new DataSet();

			try
			{
				cn.ConnectionString = connectionString;
				cn.Open();
				m_ConnectionString = connectionString;
				lResult = this.ReadData(queryString);
				this.m_ConnectionString = "";
				this.cn.Close();
			}
			catch (Exception e)
			{
				this.cn.Close();
                Err.SetErrors(e);
			}

			return lResult;
		}

		private int ReadDataCSRecordCount(string connectionString, string queryString)
		{
            int lResult = -1;
            int iCount; 

			try
			{
				DataSet dsReal = new DataSet();
				string cSQL;
				bool lDistinct;

				dsReal = this.ReadData(connectionString, queryString);

				// Check if SQL statement has the DISTINCT option ...
				queryString = " " + queryString + " ";
				lDistinct = gen.ExistIn(queryString, " DISTINCT ", GenericLib.ExistInTypes.ExistCase);

				// Add fillter for DISTINCT options...
				if (lDistinct)
				{
					cSQL = "SELECT COUNT([" + gen.GetColumnNames(queryString)+ "]) FROM (" + queryString +") as RECORDCOUNT";
				}
				else
				{
					cSQL = "SELECT COUNT(*) FROM (" + queryString + ") as RECORDCOUNT";
				}
				
				DataSet dsTemp = new DataSet();

                using (SqlDataAdapter da = new SqlDataAdapter(cSQL, connectionString)) 
                {
                    iCount = da.Fill(dsReal);
					lResult = Int32.Parse(gen.GetValue(dsReal.Tables[0], 0, 0));
                }
			}
			catch (Exception ex)
			{
                Err.SetErrors(ex);
			}

			return lResult;
		}
	
		private SqlCommand ReadDataCSInit(string connectionString, string queryString)
		{
			SqlCommand lResult = new SqlCommand();

			try
			{
				lResult.CommandText = queryString;
				lResult.CommandType = CommandType.Text;
				lResult.Connection = new SqlConnection(connectionString);
			}
			catch(Exception ex)
			{
                Err.SetErrors(ex);
			}

			return lResult;
		}
		#endregion
	}	
}
