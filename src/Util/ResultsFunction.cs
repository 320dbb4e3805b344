using System;
using System.Collections;
using TalveTo.look4me.Model;

namespace TalveTo.look4me.Util
{
	/// <summary>
	/// Helpers over lists of ResultsValueObject.
	/// </summary>
	public class ResultsFunction
	{
		/// <summary>
		/// Whether a ResultsValueObject in the list has this Result.
		/// </summary>
		public static bool Contains(ArrayList results, string result)
		{
			IEnumerator it = results.GetEnumerator();
			while (it.MoveNext())
			{
				if (((ResultsValueObject)it.Current).Result == result)
				{
					return true;
				}
			}
			return false;
		}
	}
}
