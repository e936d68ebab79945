/*
 * Drives mainForm through Ui against the module stub that Peer.Module links at /dev/ttyUSB0, with
 * a new stub and a new settings folder for each test, so every test starts from the stub's initial
 * state. A confirmation or password dialog blocks the click that opens it. The answer is therefore
 * queued first, and a timer gives it inside the dialog's message loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TalriVan.Tests
{
	/// <summary>
	/// Each serial feature, through mainForm against the module stand-in, which starts in mode 1
	/// with serial number 1234, pairings 0:101, 1:102 and 2:103, and 10 RSSI values of 32.
	/// </summary>
	public class ModuleTests
	{
		/// <summary>
		/// Admin password typed by Login; StartTests checks that its SHA-256 hash is the InfoId a
		/// first start writes.
		/// </summary>
		const string Admin = "<DEFAULT_ADMIN_PASSWORD>";
		/// <summary>
		/// The ten rows that reFillButton puts in rssiListBox, falling from 204 to 32 by 19 or 20
		/// per row; row 2 is 166.
		/// </summary>
		static readonly string[] Defaults = { "204", "185", "166", "147", "128", "108", "89", "70", "51", "32" };

		[Fact]
		public void RefreshListsTheStandInPortAndTheChoiceIsLogged()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Click("refreshListButton");
				ComboBox ports = ui.Get<ComboBox>("portComboBox");
				// The stub's pseudo-terminal link is listed like any serial port.
				Assert.Contains("/dev/ttyUSB0", ports.Items.Cast<string>());
				ports.SelectedItem = "/dev/ttyUSB0";
				Assert.Contains("Port /dev/ttyUSB0 sélectionné", ui.Log);
			}
		}

		[Fact]
		public void ConnectReadsIdentityAndPairingsAndDisconnectClosesThePort()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Connect();
				Assert.True(ui.Form.ComPort.IsOpen);
				Assert.Contains("Port /dev/ttyUSB0 ouvert", ui.Log);
				Assert.Equal(new[] { "tabMode", "tabAppairage" }, ui.Tabs);
				// Built from the *IDN? reply: name and part number, the third field in
				// parentheses, then serial 1234, and mode 1 shown as Maitre.
				Assert.Equal("Talrivan PN200267 (2016-06-01)" + Environment.NewLine + "1234" + Environment.NewLine + "Maitre", ui.Get<TextBox>("aboutTextBox").Text);
				// Pairing serials are padded to four digits, so 101 shows as 0101.
				Assert.Equal(new[] { "0: 0101", "1: 0102", "2: 0103" }, ui.Items("appairageListBox"));
				Assert.True(ui.Get<Button>("refreshListButton").Enabled == false && ui.Get<Button>("updateButton").Enabled == false);

				ui.Click("disconnectButton");
				Assert.False(ui.Form.ComPort.IsOpen);
				Assert.Contains("Port /dev/ttyUSB0 fermé", ui.Log);
				Assert.Empty(ui.Tabs);
				Assert.True(ui.Get<Button>("connectButton").Visible);
			}
		}

		[Fact]
		public void ConnectWithoutPortOrAnswerLogsTheErrorAndLeavesThePortClosed()
		{
			using (Peer silent = Peer.Silent("/dev/ttyUSB9"))
			using (Ui ui = new Ui())
			{
				// With no port selected, the click leaves the port closed and logs a close
				// message, which is looked for only in the text added after lines.
				ui.Get<ComboBox>("portComboBox").SelectedIndex = -1;
				int lines = ui.Log.Length;
				ui.Click("connectButton");
				Assert.False(ui.Form.ComPort.IsOpen);
				Assert.Contains("fermé", ui.Log.Substring(lines));
				Assert.Empty(ui.Tabs);

				// Nothing ever replies, so the port opens, is closed again and no tab is added.
				ui.Connect("/dev/ttyUSB9");
				Assert.False(ui.Form.ComPort.IsOpen);
				Assert.Contains("Port /dev/ttyUSB9 ouvert", ui.Log);
				Assert.Contains("Port /dev/ttyUSB9 fermé", ui.Log);
				Assert.Empty(ui.Tabs);
			}
		}

		[Fact]
		public void ModeChangesOnlyAfterYesAndClearsThePairings()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Connect();
				// Queued before the click, since the confirmation box blocks PerformClick until
				// answered; No keeps mode 1 and the three pairings.
				Ui.AnswerMessageBox("No");
				ui.Click("recepteurButton");
				Assert.EndsWith("Maitre", ui.Get<TextBox>("aboutTextBox").Text);
				Assert.Equal(3, ui.Items("appairageListBox").Length);

				Ui.AnswerMessageBox("Yes");
				// Yes switches to mode 2, shown as Esclave, and the pairing list comes back empty.
				ui.Click("recepteurButton");
				Assert.EndsWith("Esclave", ui.Get<TextBox>("aboutTextBox").Text);
				Assert.Empty(ui.Items("appairageListBox"));

				Ui.AnswerMessageBox("Yes");
				ui.Click("emetteurButton");
				Assert.EndsWith("Maitre", ui.Get<TextBox>("aboutTextBox").Text);
			}
		}

		[Fact]
		public void SelectedPairingIsDeletedAfterYes()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Connect();
				ui.Select("tabAppairage");
				Assert.False(ui.Get<Button>("delPairButton").Enabled);
				ui.Get<ListBox>("appairageListBox").SelectedItem = "1: 0102";
				Ui.AnswerMessageBox("Yes");
				ui.Click("delPairButton");
				// Row 1 is gone and rows 0 and 2 keep their serials, as the stub removes a pairing
				// by its row key.
				Assert.Equal(new[] { "0: 0101", "2: 0103" }, ui.Items("appairageListBox"));
			}
		}

		[Fact]
		public void AdminAndMaintenancePasswordsOpenTheirCommandsAndAWrongOneDropsToUserMode()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Connect();
				Assert.False(ui.Get<Button>("adminButton").Visible);
				ComboBox commands = ui.Get<ComboBox>("cmdComboBox");

				ui.Login(Admin);
				Assert.True(ui.Get<Button>("adminButton").Visible);
				Assert.Equal(new[] { "tabMode", "tabAppairage", "tabPilotage", "tabRSSI" }, ui.Tabs);
				// Admin sees 8 of the stub's 9 commands; #SN, whose name starts with '#', is
				// hidden.
				Assert.Equal(8, commands.Items.Count);
				Assert.DoesNotContain(commands.Items.Cast<CmdInfo>(), c => c.Nom.StartsWith("#"));

				ui.Login("<MAINTENANCE_PASSWORD>");
				Assert.Equal(4, ui.Tabs.Length);
				// The maintenance password adds #SN, giving all 9, with the same four tabs.
				Assert.Equal(9, commands.Items.Count);
				Assert.Contains(commands.Items.Cast<CmdInfo>(), c => c.Nom == "#SN");

				ui.Login("wrong");
				Assert.Equal(new[] { "tabMode", "tabAppairage" }, ui.Tabs);
				Assert.Empty(commands.Items);
			}
		}

		[Fact]
		public void PilotageSetsAndGetsACommandAndLogsTheReply()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Connect();
				ui.Login(Admin);
				ui.Select("tabPilotage");
				ComboBox commands = ui.Get<ComboBox>("cmdComboBox");

				commands.SelectedItem = commands.Items.Cast<CmdInfo>().First(c => c.Nom == "MOD");
				// infoLabel joins the description with the parsed type in parentheses; i parses as
				// Int.
				Assert.Equal("Mode de fonctionnement (1 maitre, 2 esclave)(Int)", ui.Get<Label>("infoLabel").Text);
				Assert.True(ui.Get<TextBox>("paramTextBox").Enabled);
				ui.Get<TextBox>("paramTextBox").Text = "2";
				ui.Click("setButton");
				Assert.Contains("Réponse : OK", ui.Log);

				commands.SelectedItem = commands.Items.Cast<CmdInfo>().First(c => c.Nom == "MOD?");
				// MOD? ends with '?', so it is a request, which takes no parameter and has no set
				// button.
				Assert.False(ui.Get<TextBox>("paramTextBox").Enabled);
				Assert.False(ui.Get<Button>("setButton").Visible);
				ui.Click("getButton");
				Assert.Contains("Réponse : 2", ui.Log);
			}
		}

		[Fact]
		public void RssiTableIsRefilledEditedSetAndReadBack()
		{
			using (Peer module = Peer.Module())
			using (Ui ui = new Ui())
			{
				ui.Connect();
				ui.Login(Admin);
				ui.Select("tabRSSI");
				ui.Click("get2Button");
				// Read from the stub, which starts with every row at 32.
				Assert.Equal(Enumerable.Repeat("32", 10), ui.Items("rssiListBox"));

				ui.Click("reFillButton");
				Assert.Equal(Defaults, ui.Items("rssiListBox"));

				ListBox rssi = ui.Get<ListBox>("rssiListBox");
				rssi.SelectedIndex = 2;
				// Double-click on the selected row 2 opens the numeric editor; percentLabel shows
				// 80% for its value of 166.
				Ui.Raise(rssi, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 30, 0));
				NumericUpDown editor = ui.Get<NumericUpDown>("rssiNumericUpDown");
				Assert.True(editor.Visible);
				Assert.Equal("80%", ui.Get<Label>("percentLabel").Text);
				editor.Value = 150;
				Assert.Equal("150", rssi.Items[2]);

				ui.Click("set2Button");
				ui.Click("reFillButton");
				ui.Click("get2Button");
				// Refill resets the list to Defaults and get2Button reads the stub, so 150 at row
				// 2 and the Defaults elsewhere show that set2Button wrote all ten rows.
				Assert.Equal(Defaults.Select((v, i) => i == 2 ? "150" : v), ui.Items("rssiListBox"));
			}
		}

		[Fact]
		public void LogoClickLogsTheVendorAndQuitClosesTheWindow()
		{
			using (Ui ui = new Ui())
			{
				// Needs no serial peer; Quit disposes the form.
				Ui.Raise(ui.Get<PictureBox>("lantedorPictureBox"), "OnClick", EventArgs.Empty);
				Assert.Contains("VENDOR", ui.Log);
				Assert.Contains("www.vendor.example", ui.Log);
				ui.Click("quitButton");
				Assert.True(ui.Form.IsDisposed);
			}
		}
	} // ModuleTests
} // TalriVan.Tests
