/*
 * Runs DeSerializeAction against a temporary folder, first without ClientSettings.xml, where
 * GetResult is null, then with a file that sets one option, which must come back true.
 */
using System;
using System.IO;
using TalveTo.look4me.Action;
using TalveTo.look4me.Framework;
using Xunit;

namespace TalveTo.look4me.Tests
{
	public class DeSerializeActionTests
	{
		private static DeSerializeAction ReadFrom(string folder)
		{
			// Singleton.AppPath is static, so it is restored in finally for the other tests even
			// when Execute throws.
			string appPath = Singleton.AppPath;
			Singleton.AppPath = folder + Path.DirectorySeparatorChar;
			try
			{
				DeSerializeAction action = new DeSerializeAction();
				action.Execute();
				return action;
			}
			finally
			{
				Singleton.AppPath = appPath;
			}
		}

		[Fact]
		public void ReadsTheClientSettingsOrNothingWithoutTheFile()
		{
			// A new GUID-named folder starts empty.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			try
			{
				Assert.Null(ReadFrom(folder).GetResult());

				File.WriteAllText(Path.Combine(folder, "ClientSettings.xml"),
					"<ClientModelHolder><ShareSearchOptionsVO><IncludePageInResults>true</IncludePageInResults></ShareSearchOptionsVO></ClientModelHolder>");
				Assert.True(ReadFrom(folder).GetResult().ShareSearchOptionsVO.IncludePageInResults);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
