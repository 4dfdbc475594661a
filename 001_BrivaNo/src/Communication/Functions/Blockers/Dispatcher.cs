/*
 * Holds one shared instance per blocker kind in a static array. Callers reach the right instance
 * either from a MainDatabase.Types value or through typed static properties.
 */
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.Statistics;


namespace BrivaNo.Communication.Functions.Blockers
{
	public class Dispatcher
	{
		/// <summary>
		/// Each value is an index into Discpatchers and Num is the array's length, so the array
		/// initialiser must list the dispatchers in exactly this order.
		/// </summary>
		public enum BlockerTypes : int
		{
			LogFilter		= 0,
			Filter			= 1,
			SpecialDevices	= 2, 
			Printer			= 3, 
			Quarantine		= 4, 
			RuleGroup		= 5,
			Num
		}

		public static IBlockerDispatcher [] Discpatchers = new IBlockerDispatcher [(int)BlockerTypes.Num]	
		{
			new CLogFilterDispatcher(),
			new CFilterDispatcher(),
			new CSpecialDeviceDispatcher(),
			new CPrinterDispatcher(),
			new CQuarantineDispatcher(),
			new CRuleGroupDispatcher()
		};
		
		/// <summary>
		/// Types.Role maps to the rule-group dispatcher. Any type not listed returns null, so
		/// callers must check the result before using it.
		/// </summary>
		public static IBlockerDispatcher getDispatcherByType(MainDatabase.Types type)
		{
			switch(type)
			{
				case MainDatabase.Types.Quarantine : return Discpatchers[(int)BlockerTypes.Quarantine];
				case MainDatabase.Types.Filter : return Discpatchers[(int)BlockerTypes.Filter];
				case MainDatabase.Types.Printer : return Discpatchers[(int)BlockerTypes.Printer];
				case MainDatabase.Types.Role : return Discpatchers[(int)BlockerTypes.RuleGroup];
				case MainDatabase.Types.SpecialDevice : return Discpatchers[(int)BlockerTypes.SpecialDevices];
				case MainDatabase.Types.LogFilter : return Discpatchers[(int)BlockerTypes.LogFilter];
				default:
					return null;
			}
		}

		/// <summary>
		/// The typed properties cast the array entry, so an entry replaced with a different
		/// dispatcher class makes the cast throw InvalidCastException.
		/// </summary>
		public static CFilterDispatcher filterDispatcher
		{
			get
			{
				return (CFilterDispatcher)Discpatchers[(int)BlockerTypes.Filter];
			}
		}

		public static CLogFilterDispatcher logfilterDispatcher
		{
			get
			{
				return (CLogFilterDispatcher)Discpatchers[(int)BlockerTypes.LogFilter];
			}
		}

		public static CSpecialDeviceDispatcher specialDeviceDispatcher
		{
			get
			{
				return (CSpecialDeviceDispatcher)Discpatchers[(int)BlockerTypes.SpecialDevices];
			}
		}
		public static CPrinterDispatcher printerDispatcher
		{
			get
			{
				return (CPrinterDispatcher)Discpatchers[(int)BlockerTypes.Printer];
			}
		}
		public static CQuarantineDispatcher quarantineDispatcher
		{
			get
			{
				return (CQuarantineDispatcher)Discpatchers[(int)BlockerTypes.Quarantine];
			}
		}
		public static CRuleGroupDispatcher ruleDispatcher
		{
			get
			{
				return (CRuleGroupDispatcher)Discpatchers[(int)BlockerTypes.RuleGroup];
			}
		}

	}
}
