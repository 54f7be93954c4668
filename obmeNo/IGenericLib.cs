using System;

namespace obmeNo
{
	/// <summary>
	/// Defines an Object that is a Abstract Class for Generic Methods that all objects can use
	/// </summary>
	public partial interface IGenericLib
	{
	}
}
