/*
 * Checks DataLib's parsing of SQL text, its type mapping and its reading of column-access files.
 * Also checks the DataContainer and DataRecordset tables in memory. Rows go in one cell at a time,
 * as whole DataRows, or from NameValueCategories or NameValuePairs. Placeholders in SQL text are
 * then filled from a chosen row. Each object test ends on HasError and passes ErrorMessage, so an
 * error recorded inside the object shows up in the assertion.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>DataLib's query-text helpers, DataContainer and DataRecordset in memory (no SQL Server here).</summary>
    public class DataTests
    {
        [Fact]
        public void DataLibTakesQueryTextsApart()
        {
            DataLib dat = new DataLib();
            string q = "SELECT id, Name, count(x) as n FROM people p, towns t WHERE id > 3";
            // The select list comes back lower-cased, with the function call and alias kept whole.
            Assert.Equal("id, name, count(x) as n", dat.GetSelectColumnsString(q));
            Assert.Equal(new[] { "id", "name", "count(x) as n" }, dat.GetSelectColumnsFromString(q).Cast<string>());
            // Simplifying drops the parenthesised argument and the "as", so "count(x) as n"
            // becomes "count n".
            Assert.Equal("id, name, count n", dat.SimplifyQueryToColumns(q, DataLib.QueryTypes.Select));
            Assert.Equal(3, dat.HowManyQueryColumns(q));
            Assert.True(dat.IsValidSelect(q));
            Assert.False(dat.IsValidSelect("update people set id = 1"));
            // Aliases are dropped from the FROM list ("people p" gives "people"), and the WHERE
            // clause is not read as tables.
            Assert.Equal(new[] { "people", "towns" }, dat.GetTableNames(q).Cast<string>());
            dat.SQLSELECT = "select title from books";
            // Once SQLSELECT is set, the parameterless overloads parse that statement.
            Assert.Equal("books", dat.GetTableName());
            Assert.Equal("title", dat.GetSelectColumnsString());
            // The embedded quote is doubled and the whole value wrapped in quotes, while the int
            // on the next line stays bare.
            Assert.Equal("'O''Neil'", dat.GetSQLStringValue(new DataColumn("s", typeof(string)), "O'Neil"));
            Assert.Equal("5", dat.GetSQLStringValue(new DataColumn("i", typeof(int)), 5));
            // An empty string for a non-nullable bool column still comes out as a quoted empty
            // string.
            Assert.Equal("''", dat.GetSQLStringValue(new DataColumn("b", typeof(bool)) { AllowDBNull = false }, ""));
            Assert.Equal(DataLib.SystemDataTypes.Int64, dat.GetDataType(typeof(long)));
        }

        [Fact]
        public void DataLibReadsColumnAccessFromAFile()
        {
            DataLib dat = new DataLib();
            // A unique temp name keeps concurrent runs apart, and the finally block removes the
            // file even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "obmeNoAccess" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "// columns that may be edited\nName\nid,other table\n");
            try
            {
                // The "//" line is skipped, and "Name" in the file matches "name" ignoring case,
                // giving CanEdit.
                Assert.Equal(DataLib.GetAccessTypes.CanEdit, dat.GetColumnAccess(file, "name", "user", "group"));
                // The line naming id carries a second comma field, and for this user and group the
                // result is None.
                Assert.Equal(DataLib.GetAccessTypes.None, dat.GetColumnAccess(file, "id", "user", "group"));
                // A file that does not exist gives CanEdit.
                Assert.Equal(DataLib.GetAccessTypes.CanEdit, dat.GetColumnAccess(file + ".none", "id", "user", "group"));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void DataContainerHoldsTablesFilledByColumnPairsAndCategories()
        {
            DataContainer dc = new DataContainer();
            DataColumnInfo name = new DataColumnInfo { ColumnName = "name" };
            DataColumnInfo age = new DataColumnInfo { ColumnName = "age", DataType = typeof(int) };
            Assert.True(dc.CreateTable("people", new ArrayList { name, age }));
            Assert.Equal(new[] { "people" }, dc.GetTables().Cast<string>());
            Assert.Equal(new[] { "name", "age" }, dc.GetColumns("people").Cast<DataColumnInfo>().Select(c => c.ColumnName));
            // Ordinal lookup ignores case, and "AGE" is at position 1.
            Assert.Equal(1, dc.GetColumnOrdinalPosition("people", "AGE"));
            // Row -1 appends a new row, and the next call with row 0 fills the age of that same
            // row.
            Assert.True(dc.PutData("people", -1, "name", "Ann"));
            Assert.True(dc.PutData("people", 0, "age", 30));
            Assert.Equal(new object[] { "Ann", 30 }, dc.Tables["people"].Rows[0].ItemArray);

            NameValueCategories row = new NameValueCategories();
            row.Add("0", "name", "Anna");
            row.Add("0", "age", 31);
            // The category "0" addresses row 0, so UpdateInsertALL overwrites Ann and 30 in place.
            Assert.True(dc.PutData("people", row, DataContainer.PutDataNameValueCateogriesTypes.UpdateInsertALL));
            Assert.Equal(new object[] { "Anna", 31 }, dc.Tables["people"].Rows[0].ItemArray);
            // Without a database the column types come from nowhere, so every value is quoted as text.
            Assert.Equal("select * from people where name='Anna' and age='31'",
                dc.ReplaceSQLStringValues(0, "select * from people where name=<name> and age=<age>"));
            // The @name form is filled the same way as <name>.
            Assert.Equal("select * from people where name='Anna'", dc.ReplaceSQLStringValues(0, "select * from people where name=@name"));
            DataTable towns = new DataTable("towns");
            towns.Columns.Add("town");
            dc.Tables.Add(towns);
            // A table added straight to Tables is still listed by GetColumns.
            Assert.Equal(new[] { "town" }, dc.GetColumns("towns").Cast<DataColumnInfo>().Select(c => c.ColumnName));
            Assert.False(dc.HasError, dc.ErrorMessage);
        }

        [Fact]
        public void DataContainerPutsRowsOfNameValuePairs()
        {
            DataContainer dc = new DataContainer();
            dc.CreateTable("people", new ArrayList { new DataColumnInfo { ColumnName = "name" }, new DataColumnInfo { ColumnName = "age", DataType = typeof(int) } });
            NameValuePairs rows = new NameValuePairs { useUniqueNames = false };
            rows.Add("name", "Ann"); rows.Add("age", 30); rows.Add("name", "Bob"); rows.Add("age", 5);
            // Row -1 turns the four pairs into two appended rows of two pairs each, so repeated
            // names need useUniqueNames off.
            Assert.True(dc.PutData("people", -1, 0, 2, rows));
            Assert.Equal(new[] { "Ann", "Bob" }, dc.Tables["people"].Rows.Cast<DataRow>().Select(r => r["name"]));
            NameValuePairs change = new NameValuePairs { useUniqueNames = false };
            change.Add("name", "Anna"); change.Add("age", 31); change.Add("name", "Bert"); change.Add("age", 6);
            // Starting at row 0, the same shape overwrites the two existing rows instead of
            // appending.
            Assert.True(dc.PutData("people", 0, 0, 2, change));
            Assert.Equal(new object[] { "Anna", 31, "Bert", 6 }, dc.Tables["people"].Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            Assert.False(dc.HasError, dc.ErrorMessage);
        }

        [Fact]
        public void DataRecordsetPutsGetsAndFillsStatements()
        {
            DataRecordset rs = new DataRecordset { TableName = "people" };
            rs.Columns.Add("name");
            rs.Columns.Add("age", typeof(int));
            // PutData addresses cells by row and column ordinal, and -1 appends a row.
            rs.PutData(-1, 0, "Ann");
            rs.PutData(0, 1, 30);
            DataRow more = rs.GetEmptyDataRow();
            more["name"] = "Bob";
            more["age"] = 5;
            // A row from GetEmptyDataRow has this table's columns and is appended whole.
            rs.PutData(-1, more);
            Assert.Equal(new object[] { 30, "Bob" }, new[] { rs.GetValue(0, 1), rs.GetValue(1, 0) });
            Assert.Equal(1, rs.GetColumnPosition("AGE"));
            Assert.Equal(typeof(int), rs.GetColumn("age").DataType);
            Assert.Equal(new[] { "name", "age" }, rs.GetColumns().Cast<string>());
            Assert.Equal(new[] { rs.Rows[0], rs.Rows[1] }, rs.GetDataRows(0, 1).Cast<DataRow>());
            // Age is quoted even though the column is an int.
            Assert.Equal("update people set age='30' where name='Ann'", rs.ReplaceSQLStringValues(0, "update people set age=<age> where name=<name>"));
            Assert.Equal("insert into people values ('Bob', '5')", rs.ReplaceSQLStringValues(1, "insert into people values (@name, @age)"));
            Assert.Equal("update people set age='30' where name='Ann'", rs.ReplaceSQLStringValues(0, "update people set age=@age where name=@name"));
            Assert.False(rs.HasError, rs.ErrorMessage);
        }

        [Fact]
        public void DataRecordsetTakesWholeRows()
        {
            DataRecordset rs = new DataRecordset { TableName = "people" };
            rs.Columns.Add("name");
            rs.Columns.Add("age", typeof(int));
            DataRow first = rs.GetEmptyDataRow();
            first["name"] = "Ann";
            first["age"] = 30;
            rs.PutData(-1, first);
            DataRow copy = rs.GetEmptyDataRow();
            copy["name"] = "Bob";
            copy["age"] = 5;
            // Passing row 0 copies the values over the existing row instead of adding one.
            rs.PutData(0, copy);
            Assert.Equal(new object[] { "Bob", 5 }, rs.Rows[0].ItemArray);
            // A row of another shape goes in by its column names.
            DataTable other = new DataTable();
            other.Columns.Add("age", typeof(int));
            DataRow part = other.NewRow();
            part["age"] = 7;
            // Only age is copied from the one-column row: row 0 keeps "Bob", and the appended row
            // gets DBNull for name.
            rs.PutData(0, part);
            rs.PutData(-1, part);
            Assert.Equal(new object[] { "Bob", 7, DBNull.Value, 7 }, rs.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            Assert.False(rs.HasError, rs.ErrorMessage);
        }
    }
}
