using System;

namespace TalveTo.look4me.Framework
{
	/// <summary>
	/// Base of the values handed to Action.CommonCallBack.
	/// </summary>
	public class ValueObject
	{
	}
}
