/*
 * DataContainer is a DataSet that loads tables from SQL Server through SELECT strings, or builds
 * them from column descriptions, and writes values into their cells one at a time or in batches
 * from name/value collections. SaveDataToDB walks a table's rows, fills each row's values into SQL
 * templates written with <Column> or @Column placeholders, and runs either the update or the
 * insert template depending on a count query. Most methods catch exceptions and record them in a
 * shared ErrorsLib instead of throwing, so callers read HasError and ErrorMessage after each call
 * and clear them with ResetErrors. The stored connection string and SQL templates act as fallbacks
 * wherever an argument is empty.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using obmeNo;

namespace obmeNo
{
	/// <summary>
	/// Contract for a multi-table container: loading and creating tables, reading column layout,
	/// writing cell values, and saving rows back through SQL templates, with error state exposed as
	/// properties instead of exceptions.
	/// </summary>
	interface IDataContainer
	{

        string ConnectionString { get; set; }
		bool AddTable(string queryString, string ConnectionString);
        void AddTable();
        DataSet Bind();
        bool CreateTable(string TableName, ArrayList Columns);
		int ErrorCode { get; }
        string ErrorLogFile { get; set; }
		string ErrorMessage { get; }
		int GetColumnOrdinalPosition(string TableName, string ColumnName);
		ArrayList GetColumns(string TableName);
        ArrayList GetData(string TableName, ArrayList Fields, int StartRow, int EndRow);
        ArrayList GetData(string TableName, ArrayList Fields);
        ArrayList GetData(string TableName);
		NameValueCategories GetTableProperties(string TableName);
		ArrayList GetTables();
		bool HasError { get; }
		bool IsValidColumnElement(int iColumn, string TableName);
		bool IsValidTableElement(int Index, string TableName);
        string Name { get; set; }
        bool PutData(string TableName, int BeginRowIndex, int EndRowIndex, int FieldCount, NameValuePairs nvp);
        bool PutData(string TableName, NameValueCategories nvc, DataContainer.PutDataNameValueCateogriesTypes pType);
        bool PutData(string TableName, int RowIndex, string ColumnName, object cValue);
		string ReplaceSQLStringValues(int RowIndex, string sSQL);
		void ResetErrors();
        bool SaveDataToDB(string TableName, string ConnectionString, string selectString, string updateString, string insertString);
        string SQLDelete { get; set; }
        string SQLInsert { get; set; }
        string SQLSelect { get; set; }
        string SQLUpdate { get; set; }		
	}

	/// <summary>
	/// Column metadata that also carries a primary-key flag and a value; GetColumns fills
	/// IsPrimaryKey from the table's PrimaryKey array.
	/// </summary>
	interface IDataColumnInfo
	{
		bool IsPrimaryKey { get; set; }
		object Value { get; set; }
	}

	/// <summary>
	/// Extends DataSet, so its Tables collection is where every loaded or created table lives and
	/// what Bind returns for data binding.
	/// </summary>
	public class DataContainer : DataSet, IDataContainer
	{
		/// <summary>
		/// Collects errors caught by this class; HasError, ErrorMessage and ErrorCode all read from
		/// this one object.
		/// </summary>
		private ErrorsLib Err = new ErrorsLib();
        /// <summary>
        /// Per-table properties keyed by table name: AddTable records the SELECT text and MODE
        /// STATIC, CreateTable records MODE DYNAMIC.
        /// </summary>
        private NameValueCategories dcTables = new NameValueCategories();
        private DataLib dat = new DataLib();
		private GenericLib gen = new GenericLib();
        /// <summary>
        /// Chooses which items of a NameValueCategories the categories overload of PutData writes:
        /// all of them, only NEW or only OLD add types, or only those flagged as changed.
        /// </summary>
        public enum PutDataNameValueCateogriesTypes { UpdateInsertONLYHasChanged, UpdateInsertONLYAllTypesNEW, UpdateInsertONLYAllTypesOLD, UpdateInsertALL };

        private enum ReplaceSQLStringTypes { UseVariableATSign, UseVariableLTGT };

		#region Class Properties

        /// <summary>
        /// The getter reads only Err, while the setter pushes the path into all four helpers so
        /// they all log to the same file.
        /// </summary>
        public string ErrorLogFile
        {
            get
            {   
                return Err.ErrorLogFile; 
            }
            set
            {
                gen.ErrorLogFile=value;
                dat.ErrorLogFile=value;
                dcTables.ErrorLogFile = value;
                Err.ErrorLogFile = value;
            }
        }

        public bool HasError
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

        #endregion			

        #region Service Methods

        /// <summary>
        /// Clears the error state of every helper as well as this class's own, so a stale helper
        /// error does not surface later through HasErrors checks.
        /// </summary>
        public void ResetErrors()
        {
            dcTables.ResetErrors();
            dat.ResetErrors();
            gen.ResetErrors();
            Err.ResetErrors();
        }

        #endregion

        #region Core Methods - Tables & Columns

        /// <summary>
        /// Returns table names in collection order; with no tables the list is empty, and any
        /// exception is recorded in Err with whatever was gathered so far returned.
        /// </summary>
        public ArrayList GetTables()
        {
            ArrayList TableList = new ArrayList();

            try
            {
                if (this.Tables.Count > 0)
                {
                    foreach (DataTable dt in this.Tables)
                    {
                        TableList.Add(dt.TableName);
                    }
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return TableList;
        }

        /// <summary>
        /// Returns one DataColumnInfo per column of the first table whose name matches
        /// case-insensitively; an unknown table gives an empty list.
        /// </summary>
        public ArrayList GetColumns(string TableName)
        {
            ArrayList al = new ArrayList();

            try
            {
                if (this.Tables.Count > 0)
                {
                    DataColumn[] dcPrimekeys;

                    foreach (DataTable dt in this.Tables)
                    {
                        if (dt.TableName.ToLower().CompareTo(TableName.ToLower()) == 0)
                        {
                            dcPrimekeys = dt.PrimaryKey;

                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                DataColumnInfo dci = new DataColumnInfo();
                                // A column that already is a DataColumnInfo is reused as the same
                                // object, so setting IsPrimaryKey below changes the column in the
                                // table; any other column is copied by name and type only.
                                if (dt.Columns[i] is DataColumnInfo)
                                    dci = (DataColumnInfo)dt.Columns[i];
                                else
                                {
                                    dci.ColumnName = dt.Columns[i].ColumnName;
                                    dci.DataType = dt.Columns[i].DataType;
                                }

								// GetUpperBound(0) is -1 for a table with no primary key, so the
								// loop does not run and IsPrimaryKey stays at its default.
								for (int j = 0; j <= dcPrimekeys.GetUpperBound(0); j++)
								{
									if (dci.ColumnName.ToLower().CompareTo(dcPrimekeys[j].ColumnName.ToLower()) == 0)
									{
										dci.IsPrimaryKey = true;
										break;
									}
								}

                                al.Add(dci);
                            }

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return al;
        }

        public void AddTable()
        {
            // Loads a table using the stored SQLSelect and ConnectionString.
            AddTable(this.m_SQLSelect, this.m_ConnectionString);
        }

        public bool AddTable(string queryString, string ConnectionString)
        {
            bool lResult = new bool();
            lResult = false;

            // These fallbacks run before the try block, so an exception raised here propagates to
            // the caller instead of being recorded in Err.
            if (queryString.Trim()=="" && m_SQLSelect.Trim()!="")
                queryString = m_SQLSelect;

            if (ConnectionString.Trim()=="" && m_ConnectionString.Trim()!="")
                ConnectionString = m_ConnectionString;

            try
            {
                // When the connection string is empty, the query is empty or IsValidSelect rejects
                // it, the method returns false without recording an error.
                if (ConnectionString.Trim()!="" && 
                    queryString.Trim()!="" && 
                    dat.IsValidSelect(queryString))
                { 
                    SqlDataAdapter myAdapter = new SqlDataAdapter(queryString, ConnectionString);                    
                    // The DataSet table name comes from the query text, so a second AddTable with
                    // a query on the same table fills into the existing DataTable instead of
                    // creating a new one.
                    string sTable = dat.GetTableName(queryString);                    
                    myAdapter.TableMappings.Add(sTable, sTable);
                    // Fill opens and closes the connection itself and adds the rows to this
                    // DataSet under the mapped name.
                    myAdapter.Fill(this, sTable);
                    myAdapter.Dispose();

                    lResult=true;

                    // Recorded only after Fill succeeds, so a failed load leaves no SELECT or MODE
                    // entry for the table.
                    dcTables.Add(sTable, "SELECT", queryString);
                    dcTables.Add(sTable, "MODE", "STATIC");
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
                lResult=false;
            }

            return lResult;
        }

        /// <summary>
        /// Builds and adds an empty table from DataColumnInfo objects; an element of another type
        /// makes the foreach cast throw, which is recorded in Err with false returned.
        /// </summary>
        public bool CreateTable(string TableName, ArrayList Columns)
        {
            bool lResult = new bool();
            lResult = false;

            try
            {
                if (TableName.Trim()!="" && Columns.Count > 0)
                {
                    DataTable dt = new DataTable(TableName);
                
                    foreach (DataColumnInfo dci in Columns)
                    {                        
                        DataColumn dc = dci;
                        // A DataColumn can belong to only one table, so passing columns already
                        // attached elsewhere, or a name that already exists in this DataSet,
                        // throws and is recorded in Err.
                        dt.Columns.Add(dc);
                    }

                    if (dt.Columns.Count > 0)
                    {
                        this.Tables.Add(dt);
                        lResult=true;

                        dcTables.Add(TableName, "MODE", "DYNAMIC");
                    }
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }

        public NameValueCategories GetTableProperties(string TableName)
		{
            NameValueCategories nvpResult = new NameValueCategories();

            return nvpResult;
        }

        /// <summary>
        /// True for 0 &lt;= Index &lt; Rows.Count; an unknown table name makes the indexer return
        /// null and this throws, so callers rely on their own catch blocks.
        /// </summary>
        public bool IsValidTableElement(int Index, string TableName)
        {
            return (Index > -1 && Index < Tables[TableName].Rows.Count);
        }

        public DataSet Bind()
        {
            return this;
        }

        #endregion

        #region PutData Methods

        /// <summary>
        /// Writes one cell; an existing row is edited in place, a negative RowIndex appends a new
        /// row, and an index past the last row returns false without recording an error.
        /// </summary>
        public bool PutData(string TableName, int RowIndex, string ColumnName, object cValue)
        {
            bool lResult = new bool();
            lResult = false;

            try
            {
                if (TableName.Trim()!="" && ColumnName.Trim()!="")
                {
                    int ColumnPosition = GetColumnOrdinalPosition(TableName, ColumnName);

                    if (IsValidTableElement(RowIndex, TableName))
                    {                        
                        if (ColumnPosition > -1)
                        {
                            Tables[TableName].Rows[RowIndex].BeginEdit();
                            Tables[TableName].Rows[RowIndex][ColumnPosition] = cValue;
                            Tables[TableName].Rows[RowIndex].EndEdit();
                            // AcceptChanges runs on the whole table, so this row and every other
                            // pending change in the table become Unchanged, with their original
                            // values overwritten.
                            Tables[TableName].AcceptChanges();
                            lResult = true;
                        }
                        else 
                            Err.SetErrors("Column Name [" + ColumnName + "] NOT found in Table: " + TableName);
                    }
                    else if (RowIndex < 0)
                    {
                        // The appended row holds only this one value, the other columns keep their
                        // defaults, and no AcceptChanges follows, so it stays in the Added state.
                        DataRow drNewRow = this.Tables[TableName].NewRow();
                        drNewRow[ColumnPosition] = cValue;
                        this.Tables[TableName].Rows.Add(drNewRow);
                        lResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }

        /// <summary>
        /// Case-insensitive linear scan returning the first matching index; e.g. columns Id, Name
        /// with ColumnName "name" gives 1. Empty names, an unknown column or an unknown table
        /// (recorded in Err) give -1.
        /// </summary>
        public int GetColumnOrdinalPosition(string TableName, string ColumnName)
        {
            int iResult = -1;

            try
            {
                if (TableName.Trim()!="" && ColumnName.Trim()!="")
                {
                    for (int i = 0; i < Tables[TableName].Columns.Count; i++)
                    {
                        if (Tables[TableName].Columns[i].ColumnName.ToLower().CompareTo(ColumnName.ToLower()) == 0)
                        {
                            iResult = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return iResult;
        }

        /// <summary>
        /// nvp is a flat list of name/value pairs read in groups of FieldCount per row; pairs whose
        /// names match no column are skipped.
        /// </summary>
        public bool PutData(string TableName, int BeginRowIndex, int EndRowIndex, int FieldCount, NameValuePairs nvp)
        {
            bool lResult = new bool();
            lResult = false;

            try
            {
                if (TableName.Trim() != "" && nvp.Count > 0)
                {
                    bool lUpdateTable = false;
                    // Starts at -1 so the first increment lands on 0, keeping the first pair on
                    // BeginRowIndex.
                    int FIELDIndex = -1;
                    int ROWIndex = BeginRowIndex;
                    int COLPos = -1;

                    // Zero or a negative EndRowIndex means up to the last row, so row 0 cannot be
                    // chosen as the end bound.
                    if (EndRowIndex <= 0)
                        EndRowIndex = Tables[TableName].Rows.Count - 1;

                    NameValuePair nvpElement = new NameValuePair();

					if (IsValidTableElement(BeginRowIndex, TableName))
					{						
						for (int i = 0; i < nvp.Count; i++)
						{
							FIELDIndex++;
							// Advances to the next row after every FieldCount pairs; e.g.
							// FieldCount 2, BeginRowIndex 3 and four pairs: pairs 0 and 1 go to
							// row 3, pairs 2 and 3 go to row 4.
							if (FIELDIndex == FieldCount)
							{
								ROWIndex++;
								FIELDIndex = 0;
							}

							if ((EndRowIndex < ROWIndex))
							{
								// Break if no more elements to put...
								break;
							}

							nvpElement.Reset();
							nvpElement = nvp.GetItem(i);
							COLPos = GetColumnOrdinalPosition(TableName, nvpElement.Name);

							if (COLPos > -1)
							{
								Tables[TableName].Rows[ROWIndex].BeginEdit();
								Tables[TableName].Rows[ROWIndex][COLPos] = nvpElement.Value;
								Tables[TableName].Rows[ROWIndex].EndEdit();
								lUpdateTable = true;
							}
						}
					}
					else if (BeginRowIndex < 0)
					{
						// Append mode: each group of FieldCount pairs fills one new row, which is
						// added once its last pair is written.
						DataRow drNewRow = this.Tables[TableName].NewRow();
						// Starts at 0, unlike the edit branch, so the increment reaches FieldCount
						// exactly on the last pair of a group; e.g. FieldCount 2: the pair at i=0
						// gives 1, the pair at i=1 gives 2 and the row is added.
						FIELDIndex = 0;

						for (int i = 0; i < nvp.Count; i++)
						{
							FIELDIndex++;
							if (FIELDIndex == FieldCount)
							{
								ROWIndex++;

								nvpElement.Reset();
								nvpElement = nvp.GetItem(i);
								COLPos = GetColumnOrdinalPosition(TableName, nvpElement.Name);

								// The row is added only when the group's last pair names an
								// existing column; a trailing group shorter than FieldCount is
								// never added.
								if (COLPos > -1)
								{
									drNewRow[COLPos] = nvpElement.Value;
									
									if (FIELDIndex == FieldCount)
									{
										this.Tables[TableName].Rows.Add(drNewRow);
									}

									lUpdateTable = true;				
								}

								FIELDIndex = 0;
								drNewRow = this.Tables[TableName].NewRow();
							}
							else
							{
								nvpElement.Reset();
								nvpElement = nvp.GetItem(i);
								COLPos = GetColumnOrdinalPosition(TableName, nvpElement.Name);

								if (COLPos > -1)
								{
									drNewRow[COLPos] = nvpElement.Value;
								}
							}
						}
					}

                    // Nothing is committed and false is returned when no pair matched a column.
                    if (lUpdateTable)
                    {
                        Tables[TableName].AcceptChanges();
                        lResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }

        /// <summary>
        /// Writes selected items of a NameValueCategories into the table, treating each item's
        /// Category as a row index and its Name as a column.
        /// </summary>
        public bool PutData(string TableName, NameValueCategories nvc, PutDataNameValueCateogriesTypes pType)
        {
            bool lResult = new bool();
            lResult = false;

            try
            {
                if (TableName.Trim() != "" && nvc.Count > 0)
                {
                    NameValueCategory nvcElement = new NameValueCategory();
                    NameValueCategories nvcSearchedItems = new NameValueCategories();
                    ArrayList al = new ArrayList();
                    SearchTypes st = new SearchTypes();
                    NameValueCategory.AddTypes AddType = new NameValueCategory.AddTypes();
                    string sName = string.Empty;
                    string sValue = string.Empty;
                    int iCategory = 0;
                    int iOrder = 0;

                    #region Get the Values to insert 

                    switch (pType)
                    {
                        case PutDataNameValueCateogriesTypes.UpdateInsertALL:
                            st.SearchType = NameValueCategories.GetItemTypes.ALL;
                            st.SearchValue = "";
                            al.Add(st);
							// GetSearchItems filters nvc by the criteria in the list; each case
							// puts exactly one criterion in it.
							nvcSearchedItems = nvc.GetSearchItems(al);
                            break;

                        case PutDataNameValueCateogriesTypes.UpdateInsertONLYAllTypesNEW:
                            st.SearchType = NameValueCategories.GetItemTypes.byAddType;
                            AddType = NameValueCategory.AddTypes.NEW;
                            st.SearchValue = AddType;
                            al.Add(st);
							nvcSearchedItems = nvc.GetSearchItems(al);
                            break;

                        case PutDataNameValueCateogriesTypes.UpdateInsertONLYAllTypesOLD:
                            st.SearchType = NameValueCategories.GetItemTypes.byAddType;
                            AddType = NameValueCategory.AddTypes.OLD;
                            st.SearchValue = AddType;
                            al.Add(st);
							nvcSearchedItems = nvc.GetSearchItems(al); 
                            break;

                        case PutDataNameValueCateogriesTypes.UpdateInsertONLYHasChanged:
                            st.SearchType = NameValueCategories.GetItemTypes.byHasChanged;
                            st.SearchValue = AddType;
                            al.Add(st);
							nvcSearchedItems = nvc.GetSearchItems(al);
                            break;
                    }

                    #endregion

                    #region Insert Values into DataTable

                    int colPos = -1;

                    for (int i = 0; i < nvcSearchedItems.Count; i++)
                    {
                        nvcElement.Reset();
						nvcElement = nvcSearchedItems.GetItemByIndex(i);

                        colPos = GetColumnOrdinalPosition(TableName, nvcElement.Name);

                        if (IsValidColumnElement(colPos, TableName))
                        {
                            // Category must parse as an integer; a non-numeric one throws
                            // FormatException, which is recorded in Err and abandons the remaining
                            // items while edits already made stay in the table.
                            iOrder = int.Parse(nvcElement.Category);

                            // Zero or more edits that row; a negative Category appends a new row
                            // holding only this one value.
                            if (iOrder > -1)
                            {
                                Tables[TableName].Rows[iOrder].BeginEdit();
                                Tables[TableName].Rows[iOrder][colPos] = nvcElement.Value;
                                Tables[TableName].Rows[iOrder].EndEdit(); 
                            }
                            else
                            {
                                DataRow drNewRow = Tables[TableName].NewRow();
                                drNewRow[colPos] = nvcElement.Value;
                                Tables[TableName].Rows.Add(drNewRow);
                            }

                            // Reset the Changed flag
                            nvcElement.HasChanged = false;

							// The element, with HasChanged now false, is written back into the
							// source collection nvc.
							nvc.Add(nvcElement);
                        }
                    }

                    // True whenever the loop finishes, even if no item matched a column; unlike
                    // the other overloads no AcceptChanges is called, so these edits stay pending
                    // as Modified or Added rows.
                    lResult = true;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }		

		#endregion

		#region Dynamic Methods

        /// <summary>
        /// Saves every row of a table by running, per row, either the update or the insert template
        /// after substituting that row's values.
        /// </summary>
        public bool SaveDataToDB(string TableName, string ConnectionString, string selectString, string updateString, string insertString)
        {
            bool lResult = new bool();
            lResult = false;

            try
            {
                #region Input Validation

                if (gen.IsEmpty(selectString) && !gen.IsEmpty(this.m_SQLSelect))
                    selectString = this.m_SQLSelect;

                if (gen.IsEmpty(updateString) && !gen.IsEmpty(this.m_SQLSelect))
                    updateString = this.m_SQLUpdate;

                if (gen.IsEmpty(insertString) && !gen.IsEmpty(this.m_SQLSelect))
                    insertString = this.m_SQLInsert;

                if (gen.IsEmpty(TableName) && !gen.IsEmpty(this.m_TableName))
                    TableName = this.m_TableName;

                if (gen.IsEmpty(ConnectionString) && !gen.IsEmpty(this.m_ConnectionString))
                    ConnectionString = this.m_ConnectionString;                

                // All five values must be non-empty after the fallbacks; otherwise an error is
                // recorded and false returned.
                if (!gen.IsEmpty(selectString) &&
                    !gen.IsEmpty(updateString) &&
                    !gen.IsEmpty(insertString) &&
                    !gen.IsEmpty(TableName) &&
                    !gen.IsEmpty(ConnectionString))

                #endregion
                {
                    #region Ready to Process the Update/Insert

                    ArrayList alColInfo = dat.GetSelectColumnsFromString(selectString);

                    for (int i = 0; i < Tables[TableName].Rows.Count; i++)
                    {
                        #region For each row...

                        // Each template gets this row's values substituted separately, so every
                        // row runs its own statements.
                        string SQLString = ReplaceSQLStringValues(i, selectString);
                        string UpdateString = ReplaceSQLStringValues(i, updateString);
                        string InsertString = ReplaceSQLStringValues(i, insertString);
                        string CmdString = string.Empty;

                        // The result turns true only at the first row, so a table with no rows
                        // returns false with no error recorded; once a row fails, later rows do
                        // not set it back to true.
                        if (i == 0)
                            lResult = true;

                        // The substituted select is run as a count; a result CBool treats as true
                        // means the row already exists and gets the update statement, otherwise
                        // the insert.
                        if (gen.CBool(dat.GetSQLCount(SQLString)))
                        {
                            CmdString = UpdateString;
                        }
                        else
                        {
                            CmdString = InsertString;
                        }

                        // A failure records an error and marks the result false, but the loop goes
                        // on with the remaining rows.
                        if (!gen.CBool(dat.SQLExecute(ConnectionString, CmdString)))
                        {
                            if (dat.HasErrors)
                            {
                                Err.SetErrors(dat.ErrorMessage);
                                // The helper's error is copied into Err and then cleared, so it is
                                // not reported again for a later row.
                                dat.ResetErrors();
                            }
                            else
                                Err.SetErrors("Update Failed [" + updateString + "]");

                            lResult = false;
                        }

                        #endregion
                    }

                    #endregion
                }
                else
                {
                    Err.SetErrors("All parameters are required, NONE can be empty!");
                    lResult = false;
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }

        /// <summary>
        /// Returns sSQL trimmed, with each placeholder replaced by the value of the same-named
        /// column in row RowIndex of the table named in the SQL text itself.
        /// </summary>
        public string ReplaceSQLStringValues(int RowIndex, string sSQL)
        {
            string lResult = sSQL.Trim();
            string workSQL = lResult;

            try
            {
                // The table is taken from the statement, not passed in, so the statement must name
                // a table present in this DataSet or the row check fails.
                string TableName = dat.GetTableName(workSQL);
                bool IsValidIndex = IsValidTableElement(RowIndex, TableName);

                if (!gen.IsEmpty(workSQL) && IsValidIndex != false)
                {
                    int iStart = -1;
                    int iEnd = -1;
                    int i = -1;
                    bool lCanStart = false;

                    ArrayList colinfo = dat.GetColumnInfo(TableName, DataLib.ColumnInfoTypes.ReturnAsDataColumn);
                    string sField=string.Empty;
                    string txt = string.Empty;

                    // Only one syntax is used per statement: when both < and > appear, @
                    // placeholders are left as they are.
                    if (gen.ExistIn(workSQL, "<") && gen.ExistIn(workSQL, ">"))
                    {
                        #region Substitute the value based on <>...

                        for (i = 0; i < workSQL.Length; i++)
                        {
                            // Positions are scanned in workSQL, which is never changed, while
                            // replacements go into lResult, so the indices stay valid even after a
                            // value of a different length replaces a placeholder.
                            txt = workSQL.Substring(i, 1);

                            if (txt.CompareTo("<")==0)
                            {
                                lCanStart = true;
                                // A later < restarts the placeholder, and a > with no open < is
                                // ignored; e.g. "SET A=<A> WHERE Id=<Id>" yields the fields A and
                                // Id.
                                iStart = i;
                            }
                            else if (txt.CompareTo(">")==0)
                            {
                                if (lCanStart)
                                {
                                    lCanStart = false;
                                    iEnd = i;
                                    sField = workSQL.Substring(iStart + 1, iEnd - iStart - 1).Trim();

                                    // ConnectionString here is this container's stored property,
                                    // not the argument given to SaveDataToDB.
                                    lResult = ReplaceSQLStringValuesII(lResult, colinfo, sField, TableName, ConnectionString, RowIndex, ReplaceSQLStringTypes.UseVariableLTGT);
                                }
                            }
                        }

                        #endregion
                    }
                    else if (gen.ExistIn(workSQL, "@"))
                    {
                        #region Substitute the value based on @... with a delimiter

                        // A space, comma, apostrophe or closing parenthesis ends an @ variable;
                        // e.g. in "VALUES (@A,'x')" the field A ends at the comma.
                        string lDelimiter = " ,')";

                        // the end of the statement also ends a variable
                        for (i = 0; i <= workSQL.Length; i++)
                        {
                            txt = i < workSQL.Length ? workSQL.Substring(i, 1) : " ";

                            if (txt.CompareTo("@")==0)
                            {
                                lCanStart = true;
                                iStart = i;
                            }
                            else if (lCanStart && gen.ExistIn(txt, lDelimiter, GenericLibBE.ExistInTypes.SearchAsCharacters))
                            {
                                lCanStart = false;
                                iEnd = i;
                                sField = workSQL.Substring(iStart + 1, iEnd - iStart - 1).Trim();

                                lResult = ReplaceSQLStringValuesII(lResult, colinfo, sField, TableName, ConnectionString, RowIndex, ReplaceSQLStringTypes.UseVariableATSign);
                            }
                        }

                        #endregion
                    }
                }
                else if (!IsValidIndex)
                    {
                        Err.SetErrors("Invalid Row Index passed");
                        Err.ErrorCode = 1;
                }
                else if (gen.IsEmpty(workSQL))
                {
                    Err.SetErrors("SQL Statement is EMPTY");
                    Err.ErrorCode = 1;
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return lResult;
        }

        /// <summary>
        /// Replaces every occurrence of one placeholder with the row's value, formatted for SQL by
        /// GetSQLStringValue from the column metadata in ColumnInfo.
        /// </summary>
        private string ReplaceSQLStringValuesII(string SQLText, ArrayList ColumnInfo, string FieldName, string TableName, string ConnectionString, int RowIndex, ReplaceSQLStringTypes rType)
        {
            string SQLString = SQLText;
            string sField = FieldName.Trim();
            string FieldTemp = string.Empty;
            string FieldValueString = string.Empty;
            object FieldValue = null;
            int ColumnPosition=-1;

            try
            {
                if (!gen.IsEmpty(sField))
                {
                    DataColumn fieldInfo = new DataColumn();

                    // Metadata is matched by gen.IsDuplicate on the name; with no match, a new
                    // unnamed DataColumn is passed to the formatter.
                    foreach (DataColumn dc in ColumnInfo)
                    {
                        if (gen.IsDuplicate(dc.ColumnName, sField))
                        {
                            fieldInfo = dc;
                            break;
                        }
                    }

                    ColumnPosition = GetColumnOrdinalPosition(TableName, sField);

                    // A field that is not a column of the DataSet table leaves its placeholder in
                    // the text unchanged.
                    if (IsValidColumnElement(ColumnPosition, TableName))
                    {   
                        ArrayList ColInfo = dat.GetColumnInfo(TableName, ConnectionString, DataLib.ColumnInfoTypes.ReturnAsDataColumnInfo);

                        
						switch(rType)
						{
							case ReplaceSQLStringTypes.UseVariableATSign:
								FieldTemp = "@" + sField.Trim();
								break;

							case ReplaceSQLStringTypes.UseVariableLTGT:
								FieldTemp = "<" + sField.Trim() + ">";
								break;
						}
                    
                        FieldValue = Tables[TableName].Rows[RowIndex].ItemArray[ColumnPosition];
                        FieldValueString = dat.GetSQLStringValue(fieldInfo, FieldValue);                        
                        // String.Replace replaces all occurrences, so a placeholder used twice in
                        // a template is filled in both places on the first pass.
                        SQLString = SQLString.Replace(FieldTemp, FieldValueString);
                    }
                }
                else
                {
                    Err.SetErrors("FieldName was EMPTY");
                    Err.ErrorCode = 1;
                }
            }
            catch (Exception ex)
            {
                Err.SetErrors(ex);
            }

            return SQLString;
        }

		/// <summary>
		/// Both short overloads pass -1 as StartRow and EndRow to the four-argument overload.
		/// </summary>
		public ArrayList GetData(string TableName)
		{
            return GetData(TableName, new ArrayList(), -1, -1);
        }

        public ArrayList GetData(string TableName, ArrayList Fields)
        {
            return GetData(TableName, Fields, -1, -1);
        }

        public ArrayList GetData(string TableName, ArrayList Fields, int StartRow, int EndRow)
        {
            ArrayList alResult = new ArrayList();

            return alResult;
        }

        /// <summary>
        /// True for 0 &lt;= iColumn &lt; Columns.Count; -1 from GetColumnOrdinalPosition fails this
        /// check.
        /// </summary>
        public bool IsValidColumnElement(int iColumn, string TableName)
        {
            return (iColumn > -1 && iColumn < Tables[TableName].Columns.Count);
        }

		#endregion

        #region Class Variables + Object

        /// <summary>
        /// Stored settings used as fallbacks when arguments are empty; m_TableName is the fallback
        /// table for SaveDataToDB.
        /// </summary>
        private string m_Name = string.Empty;
		private string m_TableName = string.Empty;
		private ArrayList m_Fields = new ArrayList();
		private string m_ConnectionString = string.Empty;
		private string m_SQLSelect = string.Empty;
		private string m_SQLUpdate = string.Empty;
		private string m_SQLInsert = string.Empty;
		private string m_SQLDelete = string.Empty;

        public DataContainer()
        {
        }

        #endregion

        #region IDataContainer Members

        public string Name
        {
            get { return m_Name;  }
            set { m_Name = value;  }
        }

        /// <summary>
        /// Fallback connection for AddTable and SaveDataToDB, and the connection used to read
        /// column metadata during placeholder substitution.
        /// </summary>
        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set { m_ConnectionString = value; }
        }

        /// <summary>
        /// Default query for AddTable and default select template for SaveDataToDB.
        /// </summary>
        public string SQLSelect
        {
            get { return m_SQLSelect; }
            set { m_SQLSelect = value; }
        }

        /// <summary>
        /// Default update template for SaveDataToDB, with @ or &lt;&gt; placeholders.
        /// </summary>
        public string SQLUpdate
        {
            get { return m_SQLUpdate; }
            set { m_SQLUpdate = value; }
        }

        /// <summary>
        /// Default insert template for SaveDataToDB, with the same placeholder syntax as the update
        /// template.
        /// </summary>
        public string SQLInsert
        {
            get { return m_SQLInsert; }
            set { m_SQLInsert = value; }
        }

        public string SQLDelete
        {
            get { return m_SQLDelete; }
            set { m_SQLDelete = value; }
        }

        #endregion        
	}
}
