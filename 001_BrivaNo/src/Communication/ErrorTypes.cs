using System;

namespace BrivaNo.Communication
{
	/// <summary>
	/// Result codes the server answers to attaching a blocker to a host, group or every host.
	/// -1 is also what a request without an answer reads.
	/// </summary>
	public enum ErrorTypes
	{
		DB_TransactionError	= -1,
		Err_Success			= 1,
		DB_ExistingBlocker	= 2
	}
}
