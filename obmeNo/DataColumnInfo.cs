using System.Data;

namespace obmeNo
{
	/// <summary>
	/// DataColumnInfo extends the base .NET functionality of
	/// DataColumn to allow us to provide these extentions which
	/// allows us to treat this type as a InfoType and to use it
	/// for seperation of concerns and possible better performance
	/// by using it to store information about a column and the
	/// value thru out the processing.
	/// </summary>
	public class DataColumnInfo : DataColumn, IDataColumnInfo
	{
		/// <summary>
		/// Holds one cell value beside the column's schema, so a single object carries both through
		/// processing; it stays null until something assigns it.
		/// </summary>
		private object m_Value = null;
		private bool    m_IsPrimaryKey = false;
		/// <summary>
		/// Property Value
		/// </summary>
		public object Value
		{
			set{ m_Value = value; }
			get{ return m_Value; }
		}

		/// <summary>
		/// Property IsPrimaryKey
		/// </summary>
		public bool IsPrimaryKey
		{
			set{ m_IsPrimaryKey = value; }
			get{ return m_IsPrimaryKey; }
		}

		public DataColumnInfo()
		{}

	
	}
}
