/*
 * Runs FormUpdate as a modal dialog against the bootloader stub, with French texts from a freshly
 * written settings file and a 3000-byte image. Run queues timers for three jobs: starting the stub
 * on /dev/ttyUSB1 once the information step shows, pressing the button once it reads Quitter, and
 * pressing it anyway after 60 seconds so that a stalled run cannot hang ShowDialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TalriVan.Tests
{
	/// <summary>
	/// FormUpdate set up as updateButton_Click sets it up, against the bootloader stand-in started
	/// on a new port while the dialog waits, as switching the module on in bootloader mode does.
	/// </summary>
	public class UpdateTests : IDisposable
	{
		readonly string bin = Path.GetTempFileName();
		readonly string image = Path.GetTempFileName();
		readonly FormUpdate update = new FormUpdate();
		Peer bootLoader;

		public UpdateTests()
		{
			// Only the name is kept, so a file present later was written by the stub.
			File.Delete(image);
			// Clears a link left by a killed stub, which would show a port before this test starts
			// one.
			Peer.Free("/dev/ttyUSB1");
			byte[] bytes = new byte[3000];
			// Fixed seed, so the same 3000 bytes are used on each run.
			new Random(7).NextBytes(bytes);
			File.WriteAllBytes(bin, bytes);
			string file;
			// A first start, made only to write the default settings file.
			using (Ui ui = new Ui())
				file = ui.SettingsFile;
			Localisation loc = Localisation.Load(file);
			update.SetRessources(bin, loc.UpdateTitre["fr"], loc.Annuler["fr"], loc.StepPreparation["fr"], loc.StepCompleted["fr"], loc.StepAborted["fr"], loc.StepRecuperationInformation["fr"], loc.StepPortDetecte["fr"], loc.StepWaitingBootLoader["fr"], loc.StepWaitingReady["fr"], loc.StepDoneOk["fr"], loc.StepDoneKo["fr"], loc.Quitter["fr"]);
		}

		string Steps => Ui.Get<TextBox>(update, "stepTextBox").Text;

		DialogResult Run(string options)
		{
			Ui.Answer(f => f == update && Steps.Contains("Récupération d'information"), f => bootLoader = Peer.Module("/dev/ttyUSB1", "--bootloader " + image + " " + options));
			Ui.Answer(f => f == update && Ui.Get<Button>(update, "actionButton").Text == "Quitter", f => Ui.Click(update, "actionButton"));
			DateTime deadline = DateTime.Now.AddSeconds(60);
			Ui.Answer(f => f == update && DateTime.Now > deadline, f => Ui.Click(update, "actionButton"));
			return update.ShowDialog();
		}

		[Fact]
		public void ImageGoesThroughTheBootLoader()
		{
			Assert.Equal(DialogResult.OK, Run(""));
			Assert.Equal(File.ReadAllBytes(bin), File.ReadAllBytes(image));
			Assert.Contains("Eteindre le module", Steps);
			Assert.Contains("Port détecté /dev/ttyUSB1" + Environment.NewLine + "Attente bootloader" + Environment.NewLine + "Attente ready" + Environment.NewLine + "Terminé avec succés" + Environment.NewLine + "Mise à jour terminée", Steps);
		}

		[Fact]
		public void ImageLargerThanTheFlashEndsInKo()
		{
			// 2048 bytes of flash is below the 3000-byte image, so the stub answers KO and writes
			// nothing.
			Assert.Equal(DialogResult.Cancel, Run("--flash-size 2048"));
			Assert.Contains("Attente ready" + Environment.NewLine + "Terminé mais erreur : KO" + Environment.NewLine + "Mise à jour annulée", Steps);
			Assert.False(File.Exists(image));
		}

		[Fact]
		public void CancelWhileWaitingForThePortAborts()
		{
			// Presses Annuler at the first tick; no stub is started, so bootLoader stays null for
			// Dispose.
			Ui.Answer(f => f == update, f => Ui.Click(update, "actionButton"));
			Assert.Equal(DialogResult.Cancel, update.ShowDialog());
			Assert.EndsWith("Mise à jour annulée" + Environment.NewLine, Steps);
			Assert.DoesNotContain("Port détecté", Steps);
		}

		public void Dispose()
		{
			bootLoader?.Dispose();
			update.Dispose();
			File.Delete(bin);
			File.Delete(image);
		}
	} // UpdateTests
} // TalriVan.Tests
