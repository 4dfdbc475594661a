using System;

namespace BrivaNo.Communication
{
	/// <summary>
	/// Kinds of update package, as labelled in the code-to-label table.
	/// </summary>
	public class UpdateManager
	{
		public class UdpateSearcher
		{
			/// <summary>
			/// Each part is its own bit, so every combination of parts is distinct.
			/// </summary>
			[Flags]
			public enum updateTypes
			{
				UPDATE_CLIENT_SERVICE	= 0x0001,
				UPDATE_CLIENT_KERNEL	= 0x0002,
				UPDATE_CLIENT_EAGLEGLUE	= 0x0004,
				UPDATE_CLIENT			= 0x0100,
				UPDATE_CLIENT_ALL		= UPDATE_CLIENT | UPDATE_CLIENT_SERVICE | UPDATE_CLIENT_KERNEL | UPDATE_CLIENT_EAGLEGLUE,
				UPDATE_GUI_LANGUAGE		= 0x0010,
				UPDATE_GUI				= 0x0200,
				UPDATE_GUI_ALL			= UPDATE_GUI | UPDATE_GUI_LANGUAGE,
				UPDATE_SERVER			= 0x0400,
				UPDATE_SERVER_ALL		= UPDATE_SERVER | 0x0020
			}
		}
	}
}
