/*
 * Reads the firmware file when the form is shown and records which serial ports already exist. A
 * timer then polls until a new port appears, opens it at 115200 8N1 and sends "BOOTLOADER?" on
 * every tick until a reply starting with "BOOTLOADER" arrives. It then stops the timer and sends
 * "FLASH" with the image length. It writes the image only after READY and counts the update as
 * done only if the last reply is OK. Both finish and a cancel go through closePort, and _updated
 * alone chooses the dialog result.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace TalriVan
{
	/// <summary>
	/// Sends a firmware image to the module's bootloader: waits for the serial port that appears
	/// when the module restarts in bootloader mode, then "BOOTLOADER?", "FLASH size" and the bytes.
	/// </summary>
	public partial class FormUpdate : Form
	{
		private enum UpdateStep
		{
			WaitingPort = 0,
			WaitingBootLoader,
			Done
		} // enum UpdateStep

		private string _fileName;
		private string _stepPreparation;
		private string _stepCompleted;
		private string _stepAborted;
		private string _stepRecuperationInformation;
		private string _stepPortDetecte;
		private string _stepWaitingBootLoader;
		private string _stepWaitingReady;
		private string _stepDoneOk;
		private string _stepDoneKo;
		private string _quitter;

		private byte[] _image;
		/// <summary>
		/// Snapshot taken before polling starts; a port counts as the bootloader's only if it is
		/// missing here.
		/// </summary>
		private string[] _knownPorts;
		private SerialPort _port = new SerialPort();
		private UpdateStep _step = UpdateStep.WaitingPort;
		/// <summary>
		/// Becomes true only when finish receives ok, so a cancel or error leaves the dialog result
		/// at Cancel.
		/// </summary>
		private bool _updated = false;

		public FormUpdate()
		{
			InitializeComponent();
		} // FormUpdate()

		public void SetRessources(string fileName, string titre, string annuler, string stepPreparation, string stepCompleted, string stepAborted, string stepRecuperationInformation, string stepPortDetecte, string stepWaitingBootLoader, string stepWaitingReady, string stepDoneOk, string stepDoneKo, string quitter)
		{
			_fileName = fileName;
			fileLabel.Text = fileName;
			Text = titre;
			actionButton.Text = annuler;
			_stepPreparation = stepPreparation;
			_stepCompleted = stepCompleted;
			_stepAborted = stepAborted;
			_stepRecuperationInformation = stepRecuperationInformation;
			_stepPortDetecte = stepPortDetecte;
			_stepWaitingBootLoader = stepWaitingBootLoader;
			_stepWaitingReady = stepWaitingReady;
			_stepDoneOk = stepDoneOk;
			_stepDoneKo = stepDoneKo;
			_quitter = quitter;
		} // SetRessources

		private void step(string text)
		{
			stepTextBox.AppendText(text + Environment.NewLine);
		} // step

		private void FormUpdate_Shown(object sender, EventArgs e)
		{
			step(_stepPreparation);
			step(_stepRecuperationInformation);
			try
			{
				_image = File.ReadAllBytes(_fileName);
				// The bootloader's port is the first one that is not there yet.
				_knownPorts = SerialPort.GetPortNames();
				pollTimer.Start();
			}
			catch (Exception ex)
			{
				finish(false, ex.Message);
			}
		} // FormUpdate_Shown

		private void pollTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (_step == UpdateStep.WaitingPort)
				{
					// With COM1 and COM3 known and COM1, COM3 and COM5 now listed, this picks
					// COM5; with nothing new it returns null and the next tick retries.
					string pname = SerialPort.GetPortNames().FirstOrDefault(p => !_knownPorts.Contains(p));
					if (pname == null) return;

					step(_stepPortDetecte + " " + pname);
					_port.PortName = pname;
					_port.BaudRate = 115200;
					_port.Parity = Parity.None;
					_port.DataBits = 8;
					_port.StopBits = StopBits.One;
					// Short enough for the Cancel button to stay live between two polls.
					_port.ReadTimeout = 300;
					_port.WriteTimeout = 1000;
					_port.Open();
					_step = UpdateStep.WaitingBootLoader;
					step(_stepWaitingBootLoader);
				}

				// Runs on every tick once the port is open, including the tick that opened it.
				_port.WriteLine("BOOTLOADER?");
				string reply;
				try
				{
					reply = _port.ReadLine();
				}
				catch (TimeoutException)
				{
					// With a ReadTimeout of 300 ms, a timeout only means no answer yet, so the
					// next tick polls again.
					return;
				}
				if (!reply.StartsWith("BOOTLOADER")) return;

				// Stopping here keeps later ticks from sending more polls during the transfer.
				pollTimer.Stop();
				// The FLASH exchange gets a much longer wait than the 300 ms poll.
				_port.ReadTimeout = 5000;
				step(_stepWaitingReady);
				_port.WriteLine("FLASH " + _image.Length.ToString());
				reply = readReply();
				// Any other reply, such as KO, skips the write and becomes the error detail shown
				// by finish.
				if (reply == "READY")
				{
					_port.Write(_image, 0, _image.Length);
					reply = readReply();
				}
				finish(reply == "OK", reply);
			}
			catch (Exception ex)
			{
				finish(false, ex.Message);
			}
		} // pollTimer_Tick

		/// <summary>
		/// Skips the answers to the earlier "BOOTLOADER?" polls that may still be on their way.
		/// </summary>
		private string readReply()
		{
			string reply;
			do
			{
				// Trim removes a trailing "\r" left when the line ends in "\r\n".
				reply = _port.ReadLine().Trim();
			} while (reply.StartsWith("BOOTLOADER"));
			return reply;
		} // readReply

		private void closePort()
		{
			// The timer is stopped here too, so cancelling while still waiting for the port also
			// ends the polling.
			pollTimer.Stop();
			try
			{
				_port.Close();
			}
			catch (Exception ex)
			{
				step(ex.Message);
			}
		} // closePort

		private void finish(bool ok, string detail)
		{
			closePort();
			_step = UpdateStep.Done;
			_updated = ok;
			if (ok)
			{
				step(_stepDoneOk);
				step(_stepCompleted);
			}
			else
			{
				step(_stepDoneKo + " : " + detail);
				step(_stepAborted);
			}
			actionButton.Text = _quitter;
		} // finish

		private void actionButton_Click(object sender, EventArgs e)
		{
			// In Done, finish has already logged the outcome, so only an update still in progress
			// is aborted here.
			if (_step != UpdateStep.Done)
			{
				closePort();
				step(_stepAborted);
			}
			DialogResult = _updated ? DialogResult.OK : DialogResult.Cancel;
		} // actionButton_Click
	} // FormUpdate
} // TalriVan
