using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;


namespace obmeNo
{
	/// <summary>
	/// DataRecordset extends the base .NET functionality of the
	/// ADO.NET model to allow the best of both worlds ADO wthin the
	/// .NET Architecture.
	/// This allows us to use the feature and forfit the negatives of
	/// both by mixing the two worlds.  The benefits of using the 
	/// best of ADO and ADO.NET through the use of similar methods
	/// and objects while preserving the bound of the 2 technologies.
	/// </summary>
	public class DataRecordset : System.Data.DataTable, IDataRecordset
	{

		#region Private Members
		/// <summary>
		/// Errors from every method here are recorded in this object rather than thrown, so callers
		/// must check HasError after each call.
		/// </summary>
		private    DataLib dat = new DataLib();
		private    GenericLib gen = new GenericLib();
		private    string     m_ConnectionString = "";
		private    string     m_SQLSelect = "";
		private    string     m_SQLUpdate = "";
		private    string     m_SQLInsert = "";
		private    string     m_SQLDelete = "";

		#endregion
		#region Public Methods

		public string ConnectionString
		{
			set{ m_ConnectionString = value; }
			get{ return m_ConnectionString; }
		}

		public string SQLSelect
		{
			set{ m_SQLSelect = value; }
			get{ return m_SQLSelect; }
		}

		public string SQLUpdate
		{
			set{ m_SQLUpdate = value; }
			get{ return m_SQLUpdate; }
		}

		public string SQLInsert
		{
			set{ m_SQLInsert = value; }
			get{ return m_SQLInsert; }
		}

		public string SQLDelete
		{
			set{ m_SQLDelete = value; }
			get{ return m_SQLDelete; }
		}
		
		public int FieldCount
		{
			get{ return Columns.Count; }
		}
		public bool HasError
		{
			get{ return gen.HasError; }
		}

		public string ErrorMessage
		{
			get{ return gen.ErrorMessage; }
		}

		public int ErrorCode
		{
			get{ return gen.ErrorCode; }
		}
		
		public string ErrorLogFile
		{
			set{ gen.ErrorLogFile = value; }
			get{ return gen.ErrorLogFile; }
		}

		public void ResetErrors()
		{
			gen.ResetErrors();
		}


		/// <summary>
		/// Stored query and connection fill in for empty arguments. A non-empty argument is stored
		/// only while the stored value is still empty, so later calls never overwrite it.
		/// </summary>
		public void Initialize(string queryString, string ConnectionString)
		{

			//-- We need to know if we are missing the "core" information
			//-- So we may fall back on existing values.
			if( gen.IsEmpty( queryString) && !gen.IsEmpty( m_SQLSelect ) )
			{
				queryString = m_SQLSelect;
			}

			if( ! gen.IsEmpty( queryString ) && gen.IsEmpty( m_SQLSelect ) )
			{
				m_SQLSelect = queryString;
			}

			if( gen.IsEmpty( ConnectionString) && !gen.IsEmpty( m_ConnectionString) )
			{
				ConnectionString = m_ConnectionString;
			}

			if( ! gen.IsEmpty( ConnectionString )&& gen.IsEmpty( m_ConnectionString ) )
			{
				m_ConnectionString = ConnectionString;
			}

			
			// Both values must be present after the fallback. Otherwise the error is recorded and
			// nothing is loaded.
			if( ! gen.IsEmpty( queryString ) && ! gen.IsEmpty( ConnectionString ) )
			{
				if( dat.IsValidSelect( queryString ) )
				{
					try
					{
						//-- Create the two main objects and bring back the data
						//-- from the Database and it'll be packaged into it's matching
						//-- DataTable that

						using (SqlCommand objCommand = new SqlCommand(queryString, new SqlConnection(ConnectionString)))
						{
                            SqlDataAdapter objDataAdapter = new SqlDataAdapter(objCommand);
							// Fill writes straight into this table, so the loaded rows are what
							// Bind and the row accessors return.
							objDataAdapter.Fill(this);
						}
					}	
					catch( SqlException se )
					{
						gen.SetErrors( se ); 
					}
					catch( Exception exc )
					{
						gen.SetErrors( exc); 
					}
				}
				else
				{
					gen.SetErrors("Invalid queryString used to Initialize DataRecordset");
					return;
				}
			
			}
			else
			{
				gen.SetErrors("SQLSelect or queryString and ConnectionString are required to Initialize");
				return;
			}

		}

		public DataTable Bind()
		{
			return this;
		}
		
		public DataRow GetEmptyDataRow()
		{
			return NewRow();
		}

		/// <summary>
		/// A RowIndex of -1 or less appends a new row holding only this cell. An index past the
		/// last row is ignored without recording an error.
		/// </summary>
		public void PutData( int RowIndex, int ColumnPosition, object CellValue )
		{

			try
			{
				if( IsValidColumnElement( ColumnPosition ) )
				{
					if ( RowIndex <= -1 )
					{
						DataRow dr = NewRow();
						dr[ColumnPosition] = CellValue;
						Rows.Add( dr );
					}

					else if ( IsValidRowIndex( RowIndex ) )
					{
						Rows[RowIndex][ColumnPosition] = CellValue;
					}
				}
				else
				{
					gen.SetErrors("Invalid Column Position requested");
				}
			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}

		}

		public void PutData( int RowIndex, DataRow dr )
		{

			try
			{
				// A valid index implies at least one row, so reading Rows[0] below cannot go out
				// of range.
				if( IsValidRowIndex( RowIndex ) )
				{
					if( dr.ItemArray.GetUpperBound(0) == Rows[0].ItemArray.GetUpperBound(0) )
					{
						for( int i = 0; i <= dr.ItemArray.GetUpperBound(0);i++ )
						{
							Rows[RowIndex][i] = dr.ItemArray.GetValue( i );
						}
					}
					else
					{
						// When the column counts differ, values are matched by column name. Source
						// columns with no match here are skipped.
						for( int i = 0; i <= dr.ItemArray.GetUpperBound(0);i++ )
						{
							DataColumn dc = dr.Table.Columns[i];
							int iPos = GetColumnPosition(dc.ColumnName);
							if( IsValidColumnElement( iPos ) )
							{
								Rows[RowIndex][iPos] = dr.ItemArray.GetValue( i );
							}
						}

					}

				}
				else if( dr.ItemArray.GetUpperBound(0) == Columns.Count - 1 )
				{
					Rows.Add( dr );
				}
				else
				{
					DataRow temp = NewRow();

					for( int i = 0; i <= dr.ItemArray.GetUpperBound(0);i++ )
					{
						DataColumn dc = dr.Table.Columns[i];
						int iPos = GetColumnPosition(dc.ColumnName);
						if( IsValidColumnElement( iPos ) )
						{
							temp[iPos] = dr.ItemArray.GetValue( i );
						}
					}
					
					Rows.Add( temp );

				}
			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}

		}

		//-- Use this method to save the contents of the DataTable to the
		//-- referenced database.
		public bool SaveDataToDB(string ConnectionString, string selectString,
								string updateString, string insertString)
		{

			bool bRetVal = false;

			try
			{
				
				//-- If the structures aren't sent in the call yet we have them
				//-- we will use the previous ones to where this Table's current
				//-- values were created from.
				if( gen.IsEmpty( selectString ) && ! gen.IsEmpty( m_SQLSelect ) )
				{
					selectString = m_SQLSelect;
				}

				if( gen.IsEmpty( updateString ) && ! gen.IsEmpty( m_SQLSelect ) )
				{
					updateString = m_SQLUpdate;
				}
				
				if( gen.IsEmpty( insertString ) && ! gen.IsEmpty( m_SQLSelect ) )
				{
					insertString = m_SQLInsert;
				}
				
				if( gen.IsEmpty( ConnectionString) && !gen.IsEmpty( m_ConnectionString) )
				{
					ConnectionString = m_ConnectionString;
				}

				// The insert string is not checked here. A row that needs an insert with no insert
				// text runs an empty statement.
				if( !gen.IsEmpty( selectString ) &&
					!gen.IsEmpty( updateString ) &&
					!gen.IsEmpty( ConnectionString) )
				{
					//-- We don't need the columns yet, but 99.9% of the time
					//-- we should have to the column info in the cache
					//-- making this operation light and fast.
					dat.GetSelectColumnsFromString( selectString );

					//-- We have everything we need to do an update,
					//-- so do it.
					for( int iCount = 0; iCount < Rows.Count; iCount++ )
					{ 
						string sSelect = ReplaceSQLStringValues( iCount, selectString );
						string sUpdate = ReplaceSQLStringValues( iCount, updateString );
						string sInsert = ReplaceSQLStringValues( iCount, insertString );

						string sWorkSQL = String.Empty;
						if( iCount == 0 )
						{
							// The result starts true only when a first row exists, so an empty
							// table returns false. Any failed row leaves it false, while later
							// rows still run.
							bRetVal = true;
						}

						//-- Make sure there is a row to update.
						if( gen.CBool( dat.GetSQLCount( sSelect ) ) )
						{
							//-- There were rows so use the UpdateString
							sWorkSQL = sUpdate;
						}
						else
						{
							//-- There was NO row to update so use the insertString
							sWorkSQL = sInsert;
						}

						if( ! gen.CBool( dat.SQLExecute( ConnectionString, sWorkSQL ) ) )
						{
							if( dat.HasErrors )
							{
								gen.SetErrors( dat.ErrorMessage );
								dat.ResetErrors();
							}
							else
							{
								// The message shows the template with its placeholders, not the
								// substituted statement.
								gen.SetErrors( "Update Failed [" + updateString + "]" );
							}

							bRetVal = false;
						}

					}

				}
				else
				{
					gen.SetErrors( "All parameters are required, NONE can be empty!" ); 
					bRetVal = false;
				}

				
			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}

			return bRetVal;
		}

		public ArrayList GetColumns()
		{

			ArrayList alTemp = new ArrayList();

			try
			{
				
				//-- This yeilds an enumerator for DataColumns
				//-- in the columns collection.  Put them in an ArrayList
				//-- and return it.
				for( int i = 0; i < Columns.Count; i++ )
				{
					alTemp.Add( Columns[i].ColumnName );
				}

			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}

			return alTemp;
		}

		/// <summary>
		/// Never returns null. An out-of-range index yields a new, unattached column.
		/// </summary>
		public DataColumn GetColumn(int ColumnIndex)
		{
			DataColumn dcRetVal = new DataColumn();
			if( IsValidColumnElement( ColumnIndex ) )
			{
				dcRetVal = this.Columns[ColumnIndex];
			}
			return dcRetVal;
		}
		public DataColumn GetColumn(string byColumnName)
		{

			DataColumn dcRetVal = new DataColumn();
			int iPos = GetColumnPosition( byColumnName );
			if( IsValidColumnElement( iPos ) )
			{
				dcRetVal = this.Columns[iPos];
			}

			return dcRetVal;
		}


		//-- GetDataRow
		//-------------------------------------------------------------------
		public DataRow GetDataRow( int RowIndex )
		{

			DataRow dr = NewRow();
			//-- Returns back a DataRow based on the RowIndex passed.

			if( IsValidRowIndex( RowIndex) )
			{
				dr = this.Rows[RowIndex];
			}

			return dr;
		}
		//-------------------------------------------------------------------

		//-- GetDataRows
		//-------------------------------------------------------------------
		public ArrayList GetDataRows( int StartRowIndex, int EndRowIndex)
		{

			//-- Build the empty range
			ArrayList alRetVal = new ArrayList();

			// Both ends must be existing rows. If the start is after the end, the list comes back
			// empty.
			if( IsValidRowIndex( StartRowIndex ) && IsValidRowIndex( EndRowIndex ) )
			{

				//-- Go thru the files rows and copy every
				//-- DataRow that falls within the ranges indicated
				//-- Rows start at 0 as the 1st element in the 
				//-- collection, as they do in the DataTable.
				for( int i = StartRowIndex; i <= EndRowIndex; i++ )
				{
					DataRow dr = this.Rows[i];
					alRetVal.Add( dr );
				}
			}

			//-- Calling Method needs to verify the ArrayList
			//-- contains DataRows. 12.15.04
			return alRetVal;

		}
		//-------------------------------------------------------------------

		public bool IsValidRowIndex( int rValue )
		{

			bool bRetVal = false;

			// Valid range is 0 to Rows.Count - 1, so an empty table rejects every index.
			if( rValue > -1 && rValue < Rows.Count )
			{
				bRetVal = true;
			}


			return bRetVal;
		}

		//-- IsValidColumnElement
		//-------------------------------------------------------------------
		public bool IsValidColumnElement( int cValue )
		{
			
			bool bRetVal = false;

			if( cValue > -1 && cValue < Columns.Count )
			{
				bRetVal = true;
			}

			return bRetVal;
		}
		//-------------------------------------------------------------------

		//-- GetValue
		//-------------------------------------------------------------------
		public object GetValue( int RowIndex, int ColumnPosition )
		{

			object oRetVal = null;


			if( IsValidRowIndex( RowIndex ) &&
				IsValidColumnElement( ColumnPosition ) )
			{
				
				DataRow dr = Rows[RowIndex];

				oRetVal = dr.ItemArray.GetValue( ColumnPosition );

			}

			return oRetVal;
		}
		//-------------------------------------------------------------------

		//-- GetColumnPosition
		//-------------------------------------------------------------------
		public int GetColumnPosition( string ByColumnName )
		{
			int iRetVal	= -1;

			//-- This function will perform a lookup inside the collection
			//-- to determine if the sent column exist within this collection.

			//-- Protect the function call and worst case is that
			//-- it had an unexpected error and the user gets 
			//-- back to responsive app and the error is captured.

			try
			{

				if( ! gen.IsEmpty( ByColumnName ) )
				{

					//-- Go thru the collection of DataColumns
					//-- and check match lookup item to the current
					//-- DataColumn name in the collection if
					//-- matched break and return the "seek" value
					for( int i = 0; i < Columns.Count; i++ )
					{
						if( gen.IsDuplicate( Columns[i].ColumnName, ByColumnName ) )
						{
							iRetVal = i;
							break;
						}
					}
				}

			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}

			//-- return the position Value for physical location within the collection and
			//-- the caller will deal with the results if the requested DataColumn was found
			//-- and what to do with the value.
			return iRetVal;
		}
		//-------------------------------------------------------------------


		//-- ReplaceSQLString
		//-------------------------------------------------------------------
		public string ReplaceSQLStringValues( int RowIndex, string sSQL )
		{

			//-- Setup the return value in case an error is encountered then
			//-- exits, is set to the sSQL passed.
			string sRetVal	= sSQL.Trim();
			string workSQL = sRetVal;

			//-- Protect the function call and worst case is that
			//-- it had an unexpected error and the user gets 
			//-- back to responsive app and the error is captured.
			try
			{
		
				//-- See if the RowIndex passed is valid
				bool bIsValidRowIndex = IsValidRowIndex( RowIndex );
				if( ! gen.IsEmpty( workSQL) && bIsValidRowIndex != false )
				{

					//-- Setup delimiters
					int iStart = -1;
					int iEnd   = -1;
					int i = -1;

					bool bStartSearch = false;

					//-- Get the column info and put it into an arraylist so it'll be easier to
					//-- push around in a generic type environment
					ArrayList alCI = dat.GetColumnInfo( this.TableName, DataLib.ColumnInfoTypes.ReturnAsDataColumn );

					string testVar	  = String.Empty;
					string workStr    = String.Empty;

					//-- check to see if we need to use the <> option by determinig if
					//-- this exists inside the sSQL
					if( gen.ExistIn( workSQL, "<" ) && gen.ExistIn( workSQL, ">" ) )
					{
					
						//-- Parse the source and build the RET Value return.
						for( i = 0; i < workSQL.Length; i++ )
						{
							workStr = workSQL.Substring( i, 1);
							// A later < restarts the name, so in "a < <Id>" only Id is taken.
							if( workStr.CompareTo("<") == 0 )
							{
								bStartSearch = true;
								iStart = i;
							}
							else
								if( workStr.CompareTo(">" ) == 0 )
							{
								if( bStartSearch == true )
								{
									//-- A replacement has been found.
									bStartSearch = false;
									iEnd = i;
									testVar = workSQL.Substring(iStart + 1, ( iEnd - iStart ) - 1).Trim();
									// Scanning reads workSQL while replacements go into sRetVal,
									// so positions stay valid against the unchanged text.
									sRetVal = ReplaceSQLStringValuesII( sRetVal, alCI, testVar, this.TableName, this.ConnectionString, RowIndex, DataRecordset.ReplaceSQLStringTypes.UseVariableLTGT);
								}
							}
					
						}
					}
				//-- Check to see if it matches the ATSIGN - @ - variable methodology
				else if( gen.ExistIn( workSQL, "@" ) )
				{

					string EndOfVariableDelimiters = " ,')";

					//-- Parse the source and build the RET Value return.
					//-- The end of the statement also ends a variable.
					for( i = 0; i <= workSQL.Length; i++ )
					{
						workStr = i < workSQL.Length ? workSQL.Substring( i, 1) : " ";
						if( workStr.CompareTo("@") == 0 )
						{
							bStartSearch = true;
							iStart = i;
						}
						else
						{
								
							// A space, comma, quote or closing parenthesis ends a variable. For
							// example, "@a,@b" yields a and b.
							if( bStartSearch == true && 
								gen.ExistIn(workStr, EndOfVariableDelimiters, GenericLibBE.ExistInTypes.SearchAsCharacters )
							  )
							{
								//-- A replacement has been found.
								bStartSearch = false;
								iEnd = i;
								testVar = workSQL.Substring( iStart + 1, ( iEnd - iStart ) - 1).Trim();
								sRetVal = ReplaceSQLStringValuesII( sRetVal, alCI, testVar, this.TableName, this.ConnectionString, RowIndex, DataRecordset.ReplaceSQLStringTypes.UseVariableATSign);
							
							}
						}
					}
				}

				}
				else
				{

					if( ! bIsValidRowIndex )
					{
						gen.SetErrors( "Invalid Row Index passed");
						gen.ErrorCode = 1;
					}
					else if( gen.IsEmpty( workSQL) )
					{
						gen.SetErrors( "SQL Statement is EMPTY");
						gen.ErrorCode = 1;
					}
				}

			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}

			return sRetVal;
		}
		//-------------------------------------------------------------------

		//-- ReplaceSQLStringValuesII
		//-------------------------------------------------------------------
		private string ReplaceSQLStringValuesII( string SQLText, ArrayList ColumnInfo, string FieldName, string TableName,
													string ConnectionString, int RowIndex, ReplaceSQLStringTypes rType )
		{

			string sRetVal		= SQLText;
			string FieldToCheck = FieldName.Trim();
			string VariableToUse = String.Empty;
			string VariableValue = String.Empty;
			object varValue		= null;

			int iPos = -1;

			//-- Protect the function call and worst case is that
			//-- it had an unexpected error and the user gets 
			//-- back to responsive app and the error is captured.
			try
			{
		
				if( ! gen.IsEmpty( FieldToCheck ) )
				{

					//-- Find the DataColumn in the ColumnInfo array
					//-- by the FieldName passed to the method.
					DataColumn dcWork = new DataColumn();

					// If no entry matches, dcWork stays a new blank column and is still passed for
					// value formatting.
					foreach( DataColumn dc in ColumnInfo )
					{
						if( gen.IsDuplicate( dc.ColumnName, FieldToCheck ) )
						{
							dcWork = dc;
							break;
						}
					}

					//-- Get the position of the DataColumn in the DataTable
					iPos = GetColumnPosition( FieldToCheck );

					//-- Make sure we found a valid locateion in the DataTable
					//-- for the column.
					if( IsValidColumnElement( iPos ) )
					{

						dat.GetColumnInfo( TableName, ConnectionString, DataLib.ColumnInfoTypes.ReturnAsDataColumnInfo);

						//-- Setup the type of variable pattern being used
						//-- so it can be properly replaced
						switch( rType )
						{
							case ReplaceSQLStringTypes.UseVariableATSign:
								VariableToUse = "@" + FieldToCheck.Trim();
								break;

							case ReplaceSQLStringTypes.UseVariableLTGT:
								VariableToUse = "<" + FieldToCheck.Trim() + ">";
								break;
						}

						VariableValue = String.Empty;
					
						varValue = Rows[RowIndex].ItemArray.GetValue(iPos);

						//-- Get the SQL String "pretty SQL string" from the DataLib object
						VariableValue = dat.GetSQLStringValue( dcWork, varValue );

						//-- Build the return by doing the replacement on the variable in the
						//-- it's pointed to location.
						sRetVal = sRetVal.Replace( VariableToUse, VariableValue );
					}
				}
				else
				{
					// An empty name, such as the one between the two characters of "<>", is
					// recorded as an error and the text is left unchanged.
					gen.SetErrors( "FieldName was EMPTY");
					gen.ErrorCode = 1;
				}
			}
			catch( Exception exc )
			{
				gen.SetErrors( exc ); 
			}
		
			return sRetVal;
		}
		#endregion 

		//-- To keep the scope of the datalengths and boundaries the way I 
		//-- want them to be I pulled the enumerator out and made it
		//-- private.
		private enum ReplaceSQLStringTypes
		{
			UseVariableATSign = 0,
			UseVariableLTGT = 1
		} 


	}

}
