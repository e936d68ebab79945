/*
 * Main window of a serial-port tool that talks to a radio device through a line-based text
 * protocol, where each exchange in Transaction writes one command line and reads one reply line.
 * On load it reads the JSON localisation file, or builds and saves a default one. Connecting at
 * 115200 baud runs PopulateContent, which fetches the command list, the identification and the
 * pairing list; if that fails, the port is closed again. The _currentMode field is raised by the
 * password dialog or by a machine check at load, and it decides which commands are listed and
 * which tabs updateComStatus shows. Handlers send their errors to log, which marshals to the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

namespace TalriVan
{
	public partial class mainForm : Form
	{
		/// <summary>
		/// The values are ordered, so a test such as &gt;= AdminMode also covers LantedorMode.
		/// </summary>
		private enum SoftwareMode
		{
			UserMode = 0,
			AdminMode,
			LantedorMode
		} // enum SoftwareMode

		private Localisation _loc;

		/// <summary>
		/// updateLocalisation appends this to the localised window title.
		/// </summary>
		private string VERSION = "PN200268B";

		/// <summary>
		/// adminButton_Click compares this hash with the one returned by the password dialog; a
		/// match grants LantedorMode.
		/// </summary>
		private string lantedorHash = Localisation.GetStringSha256Hash("<MAINTENANCE_PASSWORD>");
		/// <summary>
		/// One SerialPort instance is reused for every connect and disconnect, and
		/// connectButton_Click sets its settings again each time.
		/// </summary>
		private SerialPort _comPort = new SerialPort();

		/// <summary>
		/// This path sits under the user's local application data folder; Load creates the folder
		/// before reading or writing the file.
		/// </summary>
		private string configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lantedor", "Oxymaf60Radio", "configuration.json");

		/// <summary>
		/// This field drives command filtering in PopulateContent, the visible tabs and the colour
		/// of the command group in updateComStatus.
		/// </summary>
		private SoftwareMode _currentMode = SoftwareMode.UserMode;

		public SerialPort ComPort { get => _comPort; set => _comPort = value; }

		public mainForm()
		{
			InitializeComponent();
		} // mainForm()

		private void mainForm_Load(object sender, EventArgs e)
		{
			try
			{
				// GetDirectoryName strips the file name, so only the folder chain is created; a
				// failure is logged and loading goes on.
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(configFile));
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
			// Gestion du fichier de localisation

			try
			{
				// Any failure to read or parse the file falls into the catch below, which builds a
				// French/English default set and saves it, so the next start finds a file.
				_loc = Localisation.Load(configFile);
			}
			catch (Exception)
			{
				// Construction par défaut si absent
				_loc = new Localisation();
				_loc.Langues = new List<string> { "fr", "eng" };
				_loc.Langue = "fr";
				_loc.Quitter = new Dictionary<string, string> { { "fr", "Quitter" }, { "eng", "Quit" } };
				_loc.Titre = new Dictionary<string, string> { { "fr", "Oxymaf60 Radio" }, { "eng", "Oxymaf60 Radio" } };
				_loc.Rafraichir = new Dictionary<string, string> { { "fr", "Rafraichir" }, { "eng", "Refresh" } };
				_loc.Rafraichir_tips = new Dictionary<string, string> { { "fr", "Mettre à jour la liste des ports séries disponibles" }, { "eng", "Update available serial link list" } };
				_loc.Disconnect = new Dictionary<string, string> { { "fr", "Déconnecter" }, { "eng", "Disconnect" } };
				_loc.Disconnect_tips = new Dictionary<string, string> { { "fr", "Déconnecter le port série" }, { "eng", "Disconnect serial port" } };
				_loc.Connect = new Dictionary<string, string> { { "fr", "Connecter" }, { "eng", "Connect" } };
				_loc.Connect_tips = new Dictionary<string, string> { { "fr", "Connecter le port série" }, { "eng", "Connect serial port" } };
				_loc.Set = new Dictionary<string, string> { { "fr", "Envoyer" }, { "eng", "Set" } };
				_loc.Set_tips = new Dictionary<string, string> { { "fr", "Transaction avec une commande d\'envoi de paramètre" }, { "eng", "Transaction with a command sending a parameter" } };
				_loc.Get = new Dictionary<string, string> { { "fr", "Recevoir" }, { "eng", "Get" } };
				_loc.Get_tips = new Dictionary<string, string> { { "fr", "Transaction avec une commande de réception de paramètre" }, { "eng", "Transaction with a command receiving a parameter" } };
				_loc.Ports = new Dictionary<string, string> { { "fr", "Ports" }, { "eng", "Ports" } };
				_loc.Action = new Dictionary<string, string> { { "fr", "Action" }, { "eng", "Action" } };
				_loc.Parametre = new Dictionary<string, string> { { "fr", "Paramètre" }, { "eng", "Parameter" } };
				_loc.Command = new Dictionary<string, string> { { "fr", "Commande" }, { "eng", "Command" } };
				_loc.Infos = new Dictionary<string, string> { { "fr", "Infos:" }, { "eng", "About:" } };
				_loc.Administrer = new Dictionary<string, string> { { "fr", "Maintenance" }, { "eng", "Maintenance" } };
				_loc.Update = new Dictionary<string, string> { { "fr", "Mettre à jour" }, { "eng", "Update" } };
				_loc.UpdateQuestion = new Dictionary<string, string> { { "fr", "Voulez-vous mettre à jour le firmware ?" }, { "eng", "Do you want to update firmware ?" } };
				_loc.UpdateTitre = new Dictionary<string, string> { { "fr", "Mettre à jour le firmware" }, { "eng", "Firmware Update" } };
				_loc.UpdateDone = new Dictionary<string, string> { { "fr", "Mise à jour effectuée" }, { "eng", "Update done" } };
				_loc.Emetteur = new Dictionary<string, string> { { "fr", "Maitre" }, { "eng", "Master" } };
				_loc.Recepteur = new Dictionary<string, string> { { "fr", "Esclave" }, { "eng", "Slave" } };
				_loc.Inconnu = new Dictionary<string, string> { { "fr", "Indéfini" }, { "eng", "Indefinite" } };
				_loc.ChangerModeQuestion = new Dictionary<string, string> { { "fr", "Voulez-vous changer de mode de fonctionnement pour devenir" }, { "eng", "Do you want to change the operating mode to become" } };
				_loc.ChangerModeTitre = new Dictionary<string, string> { { "fr", "Définition de mode" }, { "eng", "Mode change" } };
				_loc.EffacerAppairage = new Dictionary<string, string> { { "fr", "Supprimer" }, { "eng", "Remove" } };
				_loc.EffacerAppairageQuestion = new Dictionary<string, string> { { "fr", "Voulez-vous supprimer l\'appairage" }, { "eng", "Do you want to remove the pairing" } };
				_loc.EffacerAppairageTitre = new Dictionary<string, string> { { "fr", "Suppression d\'appairage" }, { "eng", "Pairing removal" } };
				_loc.GbCommunications = new Dictionary<string, string> { { "fr", "Communications" }, { "eng", "Communications" } };
				_loc.GbGestion = new Dictionary<string, string> { { "fr", "Gestion" }, { "eng", "Management" } };
				_loc.GbRSSI = new Dictionary<string, string> { { "fr", "RSSI" }, { "eng", "RSSI" } };
				_loc.GbMode = new Dictionary<string, string> { { "fr", "Mode" }, { "eng", "Mode" } };
				_loc.GbAppairage = new Dictionary<string, string> { { "fr", "Appairage" }, { "eng", "Pairing" } };
				_loc.GbLogs = new Dictionary<string, string> { { "fr", "Logs" }, { "eng", "Logs" } };
				_loc.Logdebut = new Dictionary<string, string> { { "fr", "Début de l\'application" }, { "eng", "Start application" } };
				_loc.Logopen = new Dictionary<string, string> { { "fr", "ouvert" }, { "eng", "open" } };
				_loc.Logclosed = new Dictionary<string, string> { { "fr", "fermé" }, { "eng", "closed" } };
				_loc.Logselected = new Dictionary<string, string> { { "fr", "sélectionné" }, { "eng", "selected" } };
				_loc.Logreply = new Dictionary<string, string> { { "fr", "Réponse" }, { "eng", "Reply" } };

				_loc.StepPreparation = new Dictionary<string, string> { { "fr", "Eteindre le module\r\nAttendre qqs secondes\r\nAllumer le module et appuyer-relacher sur le bouton\r\nLa led doit devenir rose fixe." }, { "eng", "Switch off the module\r\nWait few seconds\r\nSwitch on the module and press-release the button\r\nStatus led may become pink" } };
				_loc.StepCompleted = new Dictionary<string, string> { { "fr", "Mise à jour terminée" }, { "eng", "Update completed" } };
				_loc.StepAborted = new Dictionary<string, string> { { "fr", "Mise à jour annulée" }, { "eng", "Update aborted" } };
				_loc.StepRecuperationInformation = new Dictionary<string, string> { { "fr", "Récupération d\'information" }, { "eng", "Gathering information" } };
				_loc.StepPortDetecte = new Dictionary<string, string> { { "fr", "Port détecté" }, { "eng", "Detected port" } };
				_loc.StepWaitingBootLoader = new Dictionary<string, string> { { "fr", "Attente bootloader" }, { "eng", "Waiting bootloader" } };
				_loc.StepWaitingReady = new Dictionary<string, string> { { "fr", "Attente ready" }, { "eng", "Waiting ready" } };
				_loc.StepDoneOk = new Dictionary<string, string> { { "fr", "Terminé avec succés" }, { "eng", "Done with success" } };
				_loc.StepDoneKo = new Dictionary<string, string> { { "fr", "Terminé mais erreur" }, { "eng", "Done but error" } };
				_loc.Annuler = new Dictionary<string, string> { { "fr", "Annuler" }, { "eng", "Cancel" } };
				string infos = "VENDOR" + System.Environment.NewLine + "1 rue de l\'Exemple" + System.Environment.NewLine + "Zone Artisanale" + System.Environment.NewLine
					+ "00000 Villexemple, France" + System.Environment.NewLine + "tél: 00 00 00 00 00" + System.Environment.NewLine + "www.vendor.example";

				_loc.InfoImage = new Dictionary<string, string> { { "fr", infos }, { "eng", infos } };

				_loc.InfoId = Localisation.GetStringSha256Hash("<DEFAULT_ADMIN_PASSWORD>");
				Localisation.Save(_loc, configFile);

				log("New langage file in " + configFile);
			} // new Localisation
			// An empty admin hash is replaced by the default one and saved, so the admin
			// comparison has a stored hash to match.
			if (string.IsNullOrEmpty(_loc.InfoId.Trim()))
			{
				_loc.InfoId = Localisation.GetStringSha256Hash("<DEFAULT_ADMIN_PASSWORD>");
				Localisation.Save(_loc, configFile);
			}
			// Initialiser valeurs
			rssiNumericUpDown.Tag = -1; // Non traité
			langueComboBox.Items.Clear();
			langueComboBox.Items.AddRange(_loc.Langues.ToArray());
			// Setting SelectedItem raises langueComboBox_SelectedIndexChanged, which saves the
			// file and relabels the form; if the stored language is not in the list, nothing is
			// selected and the designer texts stay.
			langueComboBox.SelectedItem = _loc.Langue;

			log(R(_loc.Logdebut));

			// SerialPort raises ErrorReceived on a worker thread, which is why log checks
			// InvokeRequired.
			ComPort.ErrorReceived += ComPort_ErrorReceived;

			// Each pair of buttons shares one spot; updateComStatus and
			// cmdComboBox_SelectedIndexChanged toggle Visible so that only one of each pair shows.
			disconnectButton.Location = connectButton.Location;
			getButton.Location = setButton.Location;

			// When the machine and user names match, the admin button is shown and LantedorMode is
			// granted without a password.
			if (System.Environment.MachineName.Contains("devpc.example") && System.Environment.UserName.Contains("jdoe"))
			{
				adminButton.Visible = true;
				_currentMode = SoftwareMode.LantedorMode;
			}

			// This call must come after _loc is set, because selecting the last port raises
			// portComboBox_SelectedIndexChanged, which calls R and so reads _loc.Langue.
			updatePortList();

			updateComStatus();
		} // mainForm_Load

		/// <summary>
		/// Reads every user-facing text from _loc through R and runs on each language change, so
		/// any new control text has to be added here to follow the language.
		/// </summary>
		private void updateLocalisation()
		{
			this.Text = R(_loc.Titre) + " " + VERSION;
			quitButton.Text = R(_loc.Quitter);
			refreshListButton.Text = R(_loc.Rafraichir);
			mainToolTip.SetToolTip(refreshListButton, R(_loc.Rafraichir_tips));
			disconnectButton.Text = R(_loc.Disconnect);
			mainToolTip.SetToolTip(disconnectButton, R(_loc.Disconnect_tips));
			connectButton.Text = R(_loc.Connect);
			mainToolTip.SetToolTip(connectButton, R(_loc.Connect_tips));
			setButton.Text = R(_loc.Set);
			mainToolTip.SetToolTip(setButton, R(_loc.Set_tips));
			set2Button.Text = R(_loc.Set);
			mainToolTip.SetToolTip(set2Button, R(_loc.Set_tips));
			getButton.Text = R(_loc.Get);
			mainToolTip.SetToolTip(getButton, R(_loc.Get_tips));
			get2Button.Text = R(_loc.Get);
			mainToolTip.SetToolTip(get2Button, R(_loc.Get_tips));
			portsLlabel.Text = R(_loc.Ports);
			action1Label.Text = R(_loc.Action);
			action2Label.Text = R(_loc.Action);
			action3Label.Text = R(_loc.Action);
			action4Label.Text = R(_loc.Action);
			action5Label.Text = R(_loc.Action);
			parametreLabel.Text = R(_loc.Parametre);
			commandLabel.Text = R(_loc.Command);
			infoTLlabel.Text = R(_loc.Infos);
			adminButton.Text = R(_loc.Administrer);
			updateButton.Text = R(_loc.Update);
			delPairButton.Text = R(_loc.EffacerAppairage);
			// infoLabel is placed one pixel to the right of its caption, whose AutoSize width
			// changes with the translated text.
			infoLabel.Left = infoTLlabel.Left + infoTLlabel.Width + 1;
			emetteurButton.Text = R(_loc.Emetteur);
			recepteurButton.Text = R(_loc.Recepteur);

			communicationsGroupBox.Text = R(_loc.GbCommunications);

			tabMode.Text = R(_loc.GbMode);
			tabAppairage.Text = R(_loc.GbAppairage);
			tabPilotage.Text = R(_loc.GbGestion);
			tabRSSI.Text = R(_loc.GbRSSI);

			logsGroupBox.Text = R(_loc.GbLogs);
			mainToolTip.SetToolTip(lantedorPictureBox, R(_loc.InfoImage));
		}

		/// <summary>
		/// Picks the translation for _loc.Langue. A dictionary without that key falls back to its
		/// first entry, and a null or empty one yields "Unknown !". For example, with Langue "de"
		/// and {fr: Quitter, eng: Quit}, the result is "Quitter".
		/// </summary>
		private string R(Dictionary<string, string> ress)
		{
			string res = "Unknown !";
			if (ress != null && ress.Count > 0)
			{
				if (ress.ContainsKey(_loc.Langue))
				{
					res = ress[_loc.Langue];
				}
				else
				{
					res = ress.First().Value;
				}
			}
			return res;
		}


		/// <summary>
		/// Derives the control state from ComPort.IsOpen and _currentMode, so it is called after
		/// every open, close or mode change.
		/// </summary>
		private void updateComStatus()
		{
			bool connected = ComPort.IsOpen;
			connectButton.Visible = !connected;
			disconnectButton.Visible = connected;

			refreshListButton.Enabled = !connected;
			portComboBox.Enabled = !connected;
			adminButton.Enabled = connected;
			updateButton.Enabled = !connected;

			// Pages are removed and re-added rather than hidden. When disconnected no page
			// remains, and only AdminMode or LantedorMode gets the Pilotage and RSSI pages.
			mainTabControl.TabPages.Clear();

			if (connected)
			{
				mainTabControl.TabPages.Add(tabMode);
				mainTabControl.TabPages.Add(tabAppairage);

				if (_currentMode >= SoftwareMode.AdminMode)
				{
					mainTabControl.TabPages.Add(tabPilotage);
					mainTabControl.TabPages.Add(tabRSSI);
				}
			}


			switch (_currentMode)
			{
				case SoftwareMode.UserMode:
					cmdGroupBox.BackColor = Color.FromKnownColor(KnownColor.Control);
					break;
				case SoftwareMode.AdminMode:
					cmdGroupBox.BackColor = Color.Orange;
					break;
				case SoftwareMode.LantedorMode:
					cmdGroupBox.BackColor = Color.LightPink;
					break;
				default:
					break;
			}
		}

		private void ComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
		}

		private void updatePortList()
		{
			string[] ports = SerialPort.GetPortNames();
			portComboBox.Items.Clear();
			portComboBox.Items.AddRange(ports);
			// Selects the last listed port; with no ports, Count - 1 is -1, which leaves nothing
			// selected.
			portComboBox.SelectedIndex = portComboBox.Items.Count - 1;
		}

		private delegate void logCallback(string s);

		/// <summary>
		/// Appends a timestamped line to the log box; blank or whitespace-only text is dropped.
		/// </summary>
		private void log(string v)
		{
			// Si le contrôle est confiné dans un autre thread => invoker le thread principal pour mettre à jour l'IU

			if (logTextBox.InvokeRequired)
			{
				// Calls log again on the UI thread with the same text, because serial events can
				// arrive from another thread.
				Invoke(new logCallback(log), v);
			}
			else
			{
				string trimmedValue = v.Trim();
				if (!string.IsNullOrEmpty(trimmedValue))
				{
					DateTime date = DateTime.Now;
					// Milliseconds are padded to three digits, so 7 ms gives ".007".
					string timestamp = date.ToShortDateString() + " " + date.ToLongTimeString() + "." + date.Millisecond.ToString("D3");
					logTextBox.AppendText("[" + timestamp + "] " + trimmedValue + Environment.NewLine);
					logTextBox.ScrollToCaret();
				}
			}
		}

		private void connectButton_Click(object sender, EventArgs e)
		{
			bool aok = false;
			try
			{
				// With no port selected, pname is null and setting PortName throws, which the
				// catch logs.
				string pname = portComboBox.SelectedItem as string;
				ComPort.PortName = pname;
				ComPort.BaudRate = 115200;
				ComPort.Parity = Parity.None;
				ComPort.DataBits = 8;
				ComPort.StopBits = StopBits.One;
				// Transaction's ReadLine gives up after 1000 ms with a TimeoutException, which
				// each caller's catch logs.
				ComPort.ReadTimeout = 1000;
				ComPort.WriteTimeout = 1000;

				ComPort.Open();
				log("Port " + ComPort.PortName + " " + R(_loc.Logopen));
				// The port only stays open if the device answers the command-count query with a
				// positive number.
				aok = PopulateContent();
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}

			if (!aok)
			{
				// Any failure, thrown or returned by PopulateContent, closes the port, and closing
				// also refreshes the controls.
				CloseCommPort();
			}
			else updateComStatus();
		}

		/// <summary>
		/// Rebuilds the command list from the device: CMDS.COUNT? gives n, then CMDS.GET? 0 to n-1
		/// return one descriptor line each. Returns true when n &gt; 0, even if mode filtering
		/// keeps no command; a non-numeric count throws, is logged, and returns false.
		/// </summary>
		private bool PopulateContent()
		{
			bool bRes = false;
			cmdComboBox.Items.Clear();

			try
			{
				//... ajout des commands
				string reply = Transaction("CMDS.COUNT?");

				int count = int.Parse(reply);
				for (int t = 0; t < count; t++)
				{
					string line = Transaction("CMDS.GET? " + t.ToString());
					bool hide = line.StartsWith("#");
					// LantedorMode keeps every line, AdminMode keeps lines not starting with "#",
					// and UserMode keeps none.
					if (!((_currentMode == SoftwareMode.LantedorMode) || ((_currentMode == SoftwareMode.AdminMode) && !hide))) continue;

					log("===> Ajout de " + line);
					try
					{
						// A line that CmdInfo cannot parse is logged and skipped, and the loop
						// goes on.
						cmdComboBox.Items.Add(new CmdInfo(line));
					}
					catch (Exception ex)
					{
						log(ex.Message);
					}
				}
				bRes = count > 0;
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}

			if (cmdComboBox.Items.Count > 0) cmdComboBox.SelectedIndex = 0;
			if (bRes)
			{
				// Identification and pairings are only read when the command query succeeded.
				updateIdentification();
				updateAppairage();
			}

			return bRes;
		}

		/// <summary>
		/// The reply is a comma-separated list of row:serial pairs, so "0:12,1:345" lists "0: 0012"
		/// and "1: 0345", and entries without exactly two parts are skipped. delPairButton_Click
		/// parses the row number back out of this text, so the "row: " prefix must stay.
		/// </summary>
		private void updateAppairage()
		{
			//... correspondance des appairages (0 à 19 ou moins)
			delPairButton.Enabled = false;
			appairageListBox.Items.Clear();
			try
			{
				string reply = Transaction("APPAIRAGE.LIST?");
				string[] items = reply.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string item in items)
				{
					string[] parts = item.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length == 2)
					{
						appairageListBox.Items.Add(parts[0] + ": " + snFormat(parts[1]));
					}
				}
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
		}

		/// <summary>
		/// Both mode buttons start disabled. A reply not starting with "Talrivan" leaves the box
		/// empty without logging. Otherwise exactly 5 fields are expected: manufacturer, firmware
		/// number, firmware date, serial number and mode.
		/// </summary>
		private void updateIdentification()
		{
			//... device info avec Emetteur/récepteur
			recepteurButton.Enabled = false;
			emetteurButton.Enabled = false;

			aboutTextBox.Clear();

			try
			{
				string reply = Transaction("*IDN?");
				bool aok = reply.StartsWith("Talrivan");
				if (aok)
				{
					string[] splits = reply.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					if (splits.Length != 5) throw new Exception("Expecting 5 comma separated values, instead of " + reply);

					string manufacturer = splits[0];
					string firmwarenumber = splits[1];
					string firmwaredate = splits[2];
					string serialnumber = snFormat(splits[3]);
					string mode = splits[4];

					// Mode "1" enables only the button that switches to the other mode, and "2"
					// does the reverse; an unknown mode enables both.
					if (mode.StartsWith("1"))
					{
						mode = R(_loc.Emetteur);
						recepteurButton.Enabled = true;
					}
					else if (mode.StartsWith("2"))
					{
						mode = R(_loc.Recepteur);
						emetteurButton.Enabled = true;
					}
					else
					{
						log(R(_loc.Inconnu) + " => " + mode);
						mode = R(_loc.Inconnu);
						recepteurButton.Enabled = true;
						emetteurButton.Enabled = true;
					}

					aboutTextBox.Text = manufacturer + " " + firmwarenumber + " (" + firmwaredate + ")" + Environment.NewLine + serialnumber + Environment.NewLine + mode;
				}
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
		}

		/// <summary>
		/// Formats a serial number as at least four characters. Numbers are zero-padded but never
		/// cut, so "42" gives "0042" and "123456" stays "123456". Non-numeric text is left-padded
		/// and then cut to its last four characters, so "A12" gives "0A12" and "ABCDE" gives
		/// "BCDE".
		/// </summary>
		private string snFormat(string v)
		{
			string res = string.Empty;
			int number;
			if (int.TryParse(v, out number))
			{
				res = number.ToString("D04");
			}
			else
			{
				res = "0000" + v;
				res = res.Substring(res.Length - 4, 4);
			}
			return res;
		}

		/// <summary>
		/// Only logs the error type; the port stays as it is.
		/// </summary>
		private void ComPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			log("Erreur de " + e.EventType.ToString());
		} // ComPort_ErrorReceived

		/// <summary>
		/// Only logs the choice; connectButton_Click opens the port with this selection.
		/// </summary>
		private void portComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				string pname = portComboBox.SelectedItem as string;
				log("Port " + pname + " " + R(_loc.Logselected));
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
		}

		private void disconnectButton_Click(object sender, EventArgs e)
		{
			CloseCommPort();
		} // disconnectButton_Click

		/// <summary>
		/// A close failure is logged, and the controls are refreshed from the resulting IsOpen
		/// state in every case.
		/// </summary>
		private void CloseCommPort()
		{
			try
			{
				ComPort.Close();
				log("Port " + ComPort.PortName + " " + R(_loc.Logclosed));
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}

			updateComStatus();
		} // CloseCommPort

		/// <summary>
		/// Fits the parameter box and the shared set/get spot to the chosen CmdInfo; an item that
		/// is not a CmdInfo is ignored.
		/// </summary>
		private void cmdComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			infoLabel.Text = "...";
			if (cmdComboBox.SelectedItem != null)
			{
				try
				{
					CmdInfo cmdInfo = cmdComboBox.SelectedItem as CmdInfo;
					if (cmdInfo != null)
					{
						log("Sélection de la commande " + cmdInfo);
						infoLabel.Text = cmdInfo.Info + "(" + cmdInfo.CmdType + ")";
						paramTextBox.Text = string.Empty;
						// Commands of type None take no parameter. IsRequest decides whether the get
						// or the set button is shown in the shared spot.
						paramTextBox.Enabled = cmdInfo.CmdType != CmdInfo.CmdTypeArgs.None;
						setButton.Visible = !cmdInfo.IsRequest;
						getButton.Visible = cmdInfo.IsRequest;
					}
				}
				catch (Exception ex)
				{
					log(ex.Message);
				}

			}
		}

		/// <summary>
		/// Stores the chosen language, writes the whole localisation file and relabels the form; if
		/// saving fails, the error is logged and the relabel still happens.
		/// </summary>
		private void langueComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			_loc.Langue = langueComboBox.SelectedItem as string;
			try
			{
				Localisation.Save(_loc, configFile);
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
			updateLocalisation();
		} // langueComboBox_SelectedIndexChanged

		private void quitButton_Click(object sender, EventArgs e)
		{
			Close();
		} // quitButton_Click

		private void lantedorPictureBox_Click(object sender, EventArgs e)
		{
			log(R(_loc.InfoImage));
		} // lantedorPictureBox_Click

		/// <summary>
		/// Sends the selected command name followed by the parameter text, and Trim drops the
		/// trailing space when the parameter is empty, so "MOD" with no parameter is sent as "MOD".
		/// With nothing selected, cmdInfo is null and the resulting exception is logged.
		/// </summary>
		private void setButton_Click(object sender, EventArgs e)
		{
			try
			{
				CmdInfo cmdInfo = cmdComboBox.SelectedItem as CmdInfo;
				string info = (cmdInfo.Nom + " " + paramTextBox.Text).Trim();
				string reply = Transaction(info);
				log(R(_loc.Logreply) + " : " + reply);
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}

		} // setButton_Click

		/// <summary>
		/// Runs the same exchange as setButton_Click; only the visible button differs.
		/// </summary>
		private void getButton_Click(object sender, EventArgs e)
		{
			try
			{
				CmdInfo cmdInfo = cmdComboBox.SelectedItem as CmdInfo;
				string info = (cmdInfo.Nom + " " + paramTextBox.Text).Trim();
				string reply = Transaction(info);
				log(R(_loc.Logreply) + " : " + reply);
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
		}


		// Traiter une question et retourner le résultat si ok
		private string Transaction(string cmd)
		{
			// Discards stale input and output first, so the line read back belongs to this
			// command. The command is sent as one line, and ReadLine blocks until a full reply
			// line arrives or ReadTimeout expires.
			ComPort.DiscardInBuffer();
			ComPort.DiscardOutBuffer();

			if (ComPort.BytesToRead > 0) ComPort.ReadExisting();
			ComPort.WriteLine(cmd);
			return ComPort.ReadLine();
		} // Transaction

		/// <summary>
		/// Returns the SHA-256 of the UTF-8 text as hex: 32 bytes become 64 uppercase hex digits
		/// once BitConverter's dashes are removed. Null or empty text returns an empty string
		/// instead of a hash.
		/// </summary>
		internal static string GetStringSha256Hash(string text)
		{
			if (string.IsNullOrEmpty(text)) return string.Empty;
			using (var sha = new System.Security.Cryptography.SHA256Managed())
			{
				byte[] textData = System.Text.Encoding.UTF8.GetBytes(text);
				byte[] hash = sha.ComputeHash(textData);
				return BitConverter.ToString(hash).Replace("-", string.Empty);
			}
		}


		/// <summary>
		/// Enabled only while connected, because the command list has to be read again under the
		/// new mode.
		/// </summary>
		private void adminButton_Click(object sender, EventArgs e)
		{
			using (userForm pForm = new userForm())
			{
				DialogResult result = pForm.ShowDialog();
				if (result != DialogResult.OK) return;

				string hash = pForm.getUserHash();
				if (hash == lantedorHash)
				{
					_currentMode = SoftwareMode.LantedorMode;
				}
				else
				{
					// Any other hash, including a wrong password, drops back to UserMode.
					_currentMode = (hash == _loc.InfoId) ? SoftwareMode.AdminMode : SoftwareMode.UserMode;
				}
				// Reloads commands with the new filter before updateComStatus rebuilds the tabs
				// for the mode.
				PopulateContent();
				updateComStatus();
			}
		} // adminButton_Click

		private void emetteurButton_Click(object sender, EventArgs e)
		{
			// The dialog's default button is No, so pressing Enter does not change the mode.
			DialogResult res = MessageBox.Show(R(_loc.ChangerModeQuestion) + " " + R(_loc.Emetteur), R(_loc.ChangerModeTitre), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (res != DialogResult.Yes) return;

			// MOD 1 changer en mode émission
			try
			{
				// The mode is set first and the pairings are cleared after it; a failure in either
				// is logged, and the display is read back from the device in any case.
				Transaction("MOD 1");
				Transaction("!APPAIRAGE.XDEL");
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
			updateIdentification();
			updateAppairage();
		} // emetteurButton_Click

		/// <summary>
		/// Mirrors emetteurButton_Click, but sends MOD 2.
		/// </summary>
		private void recepteurButton_Click(object sender, EventArgs e)
		{
			DialogResult res = MessageBox.Show(R(_loc.ChangerModeQuestion) + " " + R(_loc.Recepteur), R(_loc.ChangerModeTitre), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (res != DialogResult.Yes) return;

			// MOD 2 changer en mode réception
			try
			{
				Transaction("MOD 2");
				Transaction("!APPAIRAGE.XDEL");
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
			updateIdentification();
			updateAppairage();
		} // recepteurButton_Click

		private void appairageListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			delPairButton.Enabled = appairageListBox.SelectedItem != null;
		} // appairageListBox_SelectedIndexChanged

		private void delPairButton_Click(object sender, EventArgs e)
		{
			if (appairageListBox.SelectedItem != null)
			{
				// The text is "row: serial" as built by updateAppairage, so "3: 0012" splits into
				// "3" and " 0012" and row 3 is deleted.
				string line = appairageListBox.SelectedItem as string;
				DialogResult res = MessageBox.Show(R(_loc.EffacerAppairageQuestion) + " " + line, R(_loc.EffacerAppairageTitre), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (res == DialogResult.Yes)
				{
					try
					{
						// L'appairage est un texte avec le numéro de ligne et le numéro de série.
						// Le séparateur est ":"
						string[] items = line.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
						if (items.Length != 2) throw new Exception("Expecting 2 : separated values, instead of " + line);

						int row;
						// Only delete if valid device
						if (int.TryParse(items[0], out row))
						{
							Transaction("!APPAIRAGE.DEL " + row.ToString());
							// Waits half a second before updateAppairage queries the list again.
							System.Threading.Thread.Sleep(500);
						}
					}
					catch (Exception ex)
					{
						log(ex.Message);
					}
					updateAppairage();
				}
			}
		} // delPairButton_Click

		private void refreshListButton_Click(object sender, EventArgs e)
		{
			updatePortList();
		} // refreshListButton_Click

		/// <summary>
		/// These flags track whether Ctrl and Shift are held; KeyPreview lets the form see key
		/// events even when a child control has focus.
		/// </summary>
		bool bKeyControl = false;
		bool bShiftControl = false;

		private void mainForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ControlKey)
			{
				bKeyControl = true;
			}
			if (e.KeyCode == Keys.ShiftKey)
			{
				bShiftControl = true;
			}

			// Shows the key state in the window title, replacing the localised title until
			// updateLocalisation runs again.
			this.Text = (bKeyControl ? "Ctrl-" : "-") + (bShiftControl ? "Shift" : "-");

		} // mainForm_KeyDown

		

		/// <summary>
		/// Double-clicking the logo while Ctrl and Shift are held reveals the admin button; the
		/// flags are then cleared, so the gesture has to be made again.
		/// </summary>
		private void lantedorPictureBox_DoubleClick(object sender, EventArgs e)
		{
			if (bKeyControl && bShiftControl)
			{
				bKeyControl = false;
				bShiftControl = false;
				adminButton.Visible = true;
			}
		} // lantedorPictureBox_DoubleClick

		private void mainForm_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ControlKey)
			{
				bKeyControl = false;
			}
			if (e.KeyCode == Keys.ShiftKey)
			{
				bShiftControl = false;
			}
			this.Text = (bKeyControl ? "CTrl-" : "-") + (bShiftControl ? "Shift" : "-");
		} // mainForm_KeyUp

		/// <summary>
		/// The update button is enabled only while the port is closed. FormUpdate gets the firmware
		/// path and all its texts in the current language, and success is logged only when it
		/// returns OK.
		/// </summary>
		private void updateButton_Click(object sender, EventArgs e)
		{
			DialogResult res = firmwareOpenFileDialog.ShowDialog();
			if (res != DialogResult.OK) return;

			DialogResult answer = MessageBox.Show(R(_loc.UpdateQuestion) + Environment.NewLine + firmwareOpenFileDialog.FileName, R(_loc.UpdateTitre), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (answer != DialogResult.Yes) return;

			FormUpdate update = new FormUpdate();
			update.SetRessources(firmwareOpenFileDialog.FileName, R(_loc.UpdateTitre), R(_loc.Annuler), R(_loc.StepPreparation), R(_loc.StepCompleted), R(_loc.StepAborted), R(_loc.StepRecuperationInformation), R(_loc.StepPortDetecte), R(_loc.StepWaitingBootLoader), R(_loc.StepWaitingReady), R(_loc.StepDoneOk), R(_loc.StepDoneKo), R(_loc.Quitter));

			DialogResult result = update.ShowDialog();
			update.Dispose();
			if (result != DialogResult.OK) return;
			log(R(_loc.UpdateDone) + " " + firmwareOpenFileDialog.FileName);
		} // updateButton_Click

		private void reFillButton_Click(object sender, EventArgs e)
		{
			// Ten rows from top to bottom, matching the labelListBox rows from 100% down to 10%.
			List<string> values = new List<string>()
			{ "204","185","166","147","128","108","89","70","51","32"};
			rssiListBox.Items.Clear();
			rssiListBox.Items.AddRange(values.ToArray());
			ResetSelection();
		} // reFillButton_Click

		/// <summary>
		/// Picking a row other than the one being edited hides the editor, so its value cannot be
		/// written into the wrong row.
		/// </summary>
		private void rssiListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int idx = rssiListBox.SelectedIndex;
			if (idx != -1)
			{
				int prev = (int)rssiNumericUpDown.Tag;
				if (idx != prev)
				{
					ResetSelection();
				}
			}
		} // rssiListBox_SelectedIndexChanged

		/// <summary>
		/// rssiNumericUpDown.Tag holds the index of the edited row, or -1 for none; the RSSI
		/// handlers unbox it as int, so it has to hold an int.
		/// </summary>
		private void ResetSelection()
		{
			rssiNumericUpDown.Tag = -1;
			percentLabel.Visible = false;
			rssiNumericUpDown.Visible = false;
		}

		private void rssiListBox_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int idx = rssiListBox.SelectedIndex;
			if (idx > -1)
			{
				// Value is set before Tag, so the ValueChanged it raises still sees the earlier
				// Tag: -1 after a row change, or this same row, whose text already equals the
				// value.
				rssiNumericUpDown.Value = decimal.Parse(rssiListBox.SelectedItem as string);
				rssiNumericUpDown.Tag = idx;
				percentLabel.Text = labelListBox.Items[idx] as string;
				percentLabel.Visible = true;
				rssiNumericUpDown.Visible = true;
			}
			else
			{
				ResetSelection();
			}
		} // rssiListBox_MouseDoubleClick

		private void get2Button_Click(object sender, EventArgs e)
		{
			List<string> values = new List<string>();
			try
			{
				// De 9 à 0, on envoi le numéro de colonne de 9 à 0
				for (int i = 0; i < 10; i++)
				{
					// Row i reads column 9 - i, so the top row (100%) is column 9 and the bottom
					// row is column 0.
					string reply = Transaction("RSSI.GTAB? " + (9 - i).ToString());
					// Parses only to reject a non-numeric reply; a failure aborts before the list
					// is replaced, so the old values stay.
					int.Parse(reply);
					values.Add(reply);
				}
				rssiListBox.Items.Clear();
				rssiListBox.Items.AddRange(values.ToArray());
				ResetSelection();
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
		} // get2Button_Click

		/// <summary>
		/// Writes the edited value back into the row held in Tag; -1 means no row is being edited,
		/// and the editor is hidden.
		/// </summary>
		private void rssiNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			int prev = (int)rssiNumericUpDown.Tag;
			if (prev > -1)
			{
				rssiListBox.Items[prev] = rssiNumericUpDown.Value.ToString();
			}
			else
			{
				ResetSelection();
			}
		} // rssiNumericUpDown_ValueChanged

		private void set2Button_Click(object sender, EventArgs e)
		{
			// Closes the editor first; the values sent are the ones already written into the list.
			ResetSelection();
			try
			{
				// De 9 à 0, on envoi le numéro de colonne de 9 à 0
				for (int i = 0; i < 10; i++)
				{
					string val = rssiListBox.Items[i].ToString();
					// Row 0 with value 204 is sent as "RSSI.STAB 9,204". A failure stops the loop,
					// and the columns already sent stay changed on the device.
					Transaction("RSSI.STAB " + (9 - i).ToString() + "," + val);
				}
			}
			catch (Exception ex)
			{
				log(ex.Message);
			}
		} // set2Button_Click
	} // mainForm
} // TalriVan
