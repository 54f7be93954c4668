/*
 * Keeps an integer position inside an inclusive Min to Max range and remembers the value it
 * replaced, because setting Value first copies the old value into PreviousValue.
 */
namespace obmeNo
{
	public class clsWMPosition : IclsWMPosition
	{
		int m_Min, m_Max, m_Value, m_PreviousValue;

		public int Min
		{
			get {return m_Min;}
			set {m_Min = value;}
		}
		public int Max
		{
			get {return m_Max;}
			set {m_Max = value;}
		}

		public int Value
		{
			get {return m_Value;}
			set
			{
				// Out-of-range values are dropped silently; while both bounds are zero only 0
				// passes.
				if (value >= m_Min && value <= m_Max)
				{
					m_PreviousValue = m_Value;
					m_Value = value;
				}
			}
		}

		public int PreviousValue
		{
			get {return m_PreviousValue;}
			set
			{
				if (value >= m_Min && value <= m_Max)
				{
					m_PreviousValue = value;
				}
			}
		}	

		#region Constructor
		public clsWMPosition()
		{
		}
		#endregion
	}
}
