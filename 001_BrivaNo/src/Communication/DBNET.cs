using System;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication
{
	/// <summary>
	/// Node type codes of the trees, as stored in their Type columns.
	/// </summary>
	public class DBNET
	{
		public enum KMTypes : short
		{
			/// <summary>A host node.</summary>
			Computer = (short)MainDatabase.Types.Host
		}
	}
}
