/*
 * Checks the settings file that a start writes and reads under XDG_DATA_HOME, and the parsing done
 * by Localisation and CmdInfo without any module. Passing one DataHome to several Ui instances
 * lets a later start see the file an earlier one wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TalriVan.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartWritesTheDefaultSettingsAndLaterStartsReadThem()
		{
			string dataHome, file;
			using (Ui ui = new Ui())
			{
				// Kept so the later starts reuse this folder and find the file written here.
				dataHome = ui.DataHome;
				file = ui.SettingsFile;
				Assert.True(File.Exists(file));
				Assert.Contains("New langage file in " + ui.SettingsFile, ui.Log);
				Assert.Contains("Début de l'application", ui.Log);
				Assert.Equal("Quitter", ui.Get<Button>("quitButton").Text);
			}

			Localisation loc = Localisation.Load(file);
			loc.Quitter["fr"] = "Sortir";
			// The edited fr label and a blank InfoId are saved; the next start shows the new label
			// and replaces the blank InfoId with the admin hash.
			loc.InfoId = " ";
			Localisation.Save(loc, file);
			using (Ui ui = new Ui(dataHome))
			{
				Assert.DoesNotContain("New langage file", ui.Log);
				Assert.Equal("Sortir", ui.Get<Button>("quitButton").Text);
				Assert.Equal(Localisation.GetStringSha256Hash("<DEFAULT_ADMIN_PASSWORD>"), Localisation.Load(file).InfoId);
			}
			// A start while another reader holds the settings file open still reads it.
			using (File.OpenRead(file))
			using (Ui ui = new Ui(dataHome))
			{
				Assert.Equal("Sortir", ui.Get<Button>("quitButton").Text);
			}
		}

		[Fact]
		public void ChoosingEnglishRelabelsTheWindowAndIsKept()
		{
			string dataHome;
			using (Ui ui = new Ui())
			{
				dataHome = ui.DataHome;
				ui.Get<ComboBox>("langueComboBox").SelectedItem = "eng";
				// Choosing eng relabels at once and saves Langue, which the next start on the same
				// folder restores.
				Assert.Equal("Quit", ui.Get<Button>("quitButton").Text);
				Assert.Equal("Connect", ui.Get<Button>("connectButton").Text);
				Assert.Equal("eng", Localisation.Load(ui.SettingsFile).Langue);
			}
			using (Ui ui = new Ui(dataHome))
			{
				Assert.Equal("eng", ui.Get<ComboBox>("langueComboBox").SelectedItem);
				Assert.Equal("Refresh", ui.Get<Button>("refreshListButton").Text);
			}
		}

		[Fact]
		public void LocalisationRoundTripsThroughFilesAndStrings()
		{
			Localisation loc = new Localisation { Langue = "eng", Langues = new List<string> { "fr", "eng" }, InfoId = "ABC" };
			// CRLF and an accented letter must survive both the file and the string round trip.
			loc.StepPreparation = new Dictionary<string, string> { { "fr", "Eteindre\r\nAllumer é" }, { "eng", "Off\r\nOn" } };
			string file = Path.GetTempFileName();

			Localisation.Save(loc, file);
			Localisation fromFile = Localisation.Load(file);
			Localisation fromString = Localisation.LoadString(Localisation.SaveString(loc));

			foreach (Localisation read in new[] { fromFile, fromString })
			{
				Assert.Equal("eng", read.Langue);
				Assert.Equal(loc.Langues, read.Langues);
				Assert.Equal("ABC", read.InfoId);
				Assert.Equal(loc.StepPreparation, read.StepPreparation);
				// A dictionary that was never set stays null after reading.
				Assert.Null(read.Quitter);
			}
			File.Delete(file);
			Assert.Throws<FileNotFoundException>(() => Localisation.Load(file));
		}

		[Fact]
		public void CmdInfoParsesNameTypeAndInfo()
		{
			Assert.Equal(CmdInfo.CmdTypeArgs.Int, new CmdInfo("MOD : i : Mode").CmdType);
			Assert.Equal(CmdInfo.CmdTypeArgs.String, new CmdInfo("A : s : x").CmdType);
			Assert.Equal(CmdInfo.CmdTypeArgs.Float, new CmdInfo("A : f : x").CmdType);
			Assert.Equal(CmdInfo.CmdTypeArgs.Bool, new CmdInfo("A : b : x").CmdType);
			Assert.Equal(CmdInfo.CmdTypeArgs.None, new CmdInfo("A : n : x").CmdType);
			// Any letter other than i, s, f or b, such as z, gives None.
			Assert.Equal(CmdInfo.CmdTypeArgs.None, new CmdInfo("A : z : x").CmdType);

			CmdInfo query = new CmdInfo(" MOD? : n : Mode actuel ");
			Assert.True(query.IsValid);
			// Surrounding spaces are trimmed, and a name ending in '?' makes a request.
			Assert.True(query.IsRequest);
			Assert.Equal("MOD?", query.ToString());
			Assert.Equal("Mode actuel", query.ToInfo());
			Assert.False(new CmdInfo("MOD : i : x").IsRequest);

			CmdInfo empty = new CmdInfo(" : i : text");
			Assert.False(empty.IsValid);
			Assert.Equal("Unknown", empty.ToString());
			Assert.Equal("---", empty.ToInfo());

			// Fewer than three colon-separated fields throw a plain Exception, the exact type
			// Assert.Throws needs; colons after the second separator stay in Info, as a:b shows.
			Assert.Throws<Exception>(() => new CmdInfo("MOD : i"));
			Assert.Equal("a:b", new CmdInfo("f? : i : a:b").Info);
		}
	} // StartTests
} // TalriVan.Tests
