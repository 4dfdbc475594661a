using System;

namespace BrivaNo.Communication
{
	/// <summary>
	/// The numbered message texts. DefaultStringTable holds the built-in English texts that
	/// Comm_Window.Message shows by number; LanguageTable holds the few texts kept per language,
	/// indexed through StringIndexLanguage.
	/// </summary>
	public static class StringLoader
	{
		public class StringTable
		{
			public string[] items;

			public StringTable(string[] items)
			{
				this.items = items;
			}
		}

		public static StringTable DefaultStringTable = new StringTable(BuildDefault());

		public static StringTable LanguageTable = new StringTable(new string[] {
			"No Category",	// StringIndexLanguage.ENGLISH.NULL
			"분류 없음"		// StringIndexLanguage.KOREAN.NULL
		});

		/// <summary>
		/// Entries no caller shows stay empty; the table is as long as the highest index used.
		/// </summary>
		private static string[] BuildDefault()
		{
			string[] t = new string[270];
			for (int i = 0; i < t.Length; ++i)
			{
				t[i] = "";
			}
			t[198] = "Report";
			t[199] = "The report is finished with {0} events.";
			t[200] = "The report has no result.";
			t[(int)ixmeniaCommunicationStrings.FirstIndex.Messages] = "Message";
			t[(int)ixmeniaCommunicationStrings.MessagesIndex.AutoReport_RESTART_AFTER_MODIFY] = "The auto report was modified. Start it again after the change";
			t[222] = "Licence";
			t[223] = "The licence was transferred.";
			t[224] = "The licence was renewed.";
			t[225] = "No licence is available for the host";
			t[226] = "The licence was registered.";
			t[227] = "The licence could not be registered";
			t[228] = "The host was given a licence.";
			t[229] = "The licence could not be renewed";
			t[230] = "The licence could not be transferred";
			t[238] = "Rule Groups";
			t[239] = "A rule group cannot be moved into its own subgroup";
			t[(int)TextId.ProblemHostError] = "Host Error";
			t[(int)TextId.ProblemHostInternalDelete] = "The host could not be moved; it was deleted on the server";
			t[264] = "Operator";
			t[265] = "You are logged in as the sample user. Create your own operator and change the passwords.";
			t[266] = "The operator could not be created";
			t[267] = "Auto Report";
			t[268] = "The type of the auto report differed on the server; the server's type is shown";
			t[(int)TextId.Rules] = "Rules";
			return t;
		}
	}

	/// <summary>
	/// Indexes into StringLoader.DefaultStringTable.
	/// </summary>
	public enum TextId
	{
		ProblemHostError			= 240,
		ProblemHostInternalDelete	= 241,
		/// <summary>Title of the "created" and "deleted" notices of ItemCollectionCommWindow.</summary>
		Rules						= 269
	}

	/// <summary>
	/// Title and message indexes into StringLoader.DefaultStringTable.
	/// </summary>
	public class ixmeniaCommunicationStrings
	{
		public enum FirstIndex
		{
			Messages = 201
		}

		public enum MessagesIndex
		{
			AutoReport_RESTART_AFTER_MODIFY = 202
		}
	}

	/// <summary>
	/// Language of the numbered string tables.
	/// </summary>
	public enum Language
	{
		ENGLISH,
		KOREAN
	}

	/// <summary>
	/// Per language, the indexes of its texts in StringLoader.LanguageTable.
	/// </summary>
	public class StringIndexLanguage
	{
		// Classes of constants, not enums: the index chosen by language is an int either way.
		public static class ENGLISH
		{
			public const int NULL = 0;
		}

		public static class KOREAN
		{
			public const int NULL = 1;
		}
	}
}
