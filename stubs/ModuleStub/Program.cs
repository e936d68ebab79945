// Stand-in for the radio module, which does not exist on the machines that build and test the
// program. It plays the module on its standard input/output, one command line in, one reply line
// out, as stubs/start-module.sh joins it to a pseudo-terminal that the program opens as a serial
// port. It keeps the module's state and computes every reply from it. With --bootloader FILE it
// plays the module's bootloader instead and writes the firmware image it receives to FILE.
// Options: --serial N, --pairings "row:serial,...", --bootloader FILE, --flash-size BYTES.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ModuleStub
{
	static class Program
	{
		// Description lines as CMDS.GET? gives them, in ASCII as the serial line reads them; a name starting with '#' is for maintenance.
		static readonly string[] Commands =
		{
			"*IDN? : n : Identification du module",
			"MOD : i : Mode de fonctionnement (1 maitre, 2 esclave)",
			"MOD? : n : Mode de fonctionnement",
			"APPAIRAGE.LIST? : n : Liste des appairages (ligne:numero de serie)",
			"!APPAIRAGE.DEL : i : Suppression de l'appairage d'une ligne",
			"!APPAIRAGE.XDEL : n : Suppression de tous les appairages",
			"RSSI.GTAB? : i : Valeur RSSI d'une colonne (0 a 9)",
			"RSSI.STAB : s : Valeur RSSI d'une colonne (colonne,valeur)",
			"#SN : i : Numero de serie du module",
		};

		static int serialNumber = 1234;
		static int mode = 1;
		static SortedDictionary<int, int> pairings = new SortedDictionary<int, int> { { 0, 101 }, { 1, 102 }, { 2, 103 } };
		static int[] rssi = Enumerable.Repeat(32, 10).ToArray();

		static Stream input = new BufferedStream(Console.OpenStandardInput());
		static Stream output = Console.OpenStandardOutput();

		static int Main(string[] args)
		{
			string imageFile = null;
			int flashSize = 256 * 1024;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--serial": serialNumber = int.Parse(args[i + 1]); break;
					case "--pairings":
						pairings.Clear();
						foreach (string item in args[i + 1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
						{
							string[] parts = item.Split(':');
							pairings[int.Parse(parts[0])] = int.Parse(parts[1]);
						}
						break;
					case "--bootloader": imageFile = args[i + 1]; break;
					case "--flash-size": flashSize = int.Parse(args[i + 1]); break;
					default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
				}
			}

			string line;
			while ((line = ReadLine()) != null)
			{
				string reply;
				try
				{
					reply = imageFile == null ? Module(line) : BootLoader(line, imageFile, flashSize);
				}
				catch (Exception ex)
				{
					reply = "ERR " + ex.Message;
				}
				Console.Error.WriteLine("> " + line + Environment.NewLine + "< " + reply);
				byte[] bytes = Encoding.UTF8.GetBytes(reply + "\n");
				output.Write(bytes, 0, bytes.Length);
				output.Flush();
			}
			return 0;
		} // Main

		/// <summary>
		/// One command of the module, "NAME" or "NAME parameter"; set commands change the state.
		/// </summary>
		static string Module(string line)
		{
			int space = line.IndexOf(' ');
			string name = space < 0 ? line : line.Substring(0, space);
			string param = space < 0 ? "" : line.Substring(space + 1).Trim();
			switch (name)
			{
				case "CMDS.COUNT?": return Commands.Length.ToString();
				case "CMDS.GET?": return Commands[int.Parse(param)];
				case "*IDN?": return "Talrivan,PN200267,2016-06-01," + serialNumber + "," + mode;
				case "MOD?": return mode.ToString();
				case "MOD":
					int newMode = int.Parse(param);
					if (newMode != 1 && newMode != 2) return "ERR mode 1 or 2";
					mode = newMode;
					return "OK";
				case "APPAIRAGE.LIST?": return string.Join(",", pairings.Select(p => p.Key + ":" + p.Value));
				case "!APPAIRAGE.DEL": return pairings.Remove(int.Parse(param)) ? "OK" : "ERR no pairing on row " + param;
				case "!APPAIRAGE.XDEL":
					pairings.Clear();
					return "OK";
				case "RSSI.GTAB?": return rssi[int.Parse(param)].ToString();
				case "RSSI.STAB":
					string[] cv = param.Split(',');
					int value = int.Parse(cv[1]);
					if (value < 0 || value > 255) return "ERR value 0 to 255";
					rssi[int.Parse(cv[0])] = value;
					return "OK";
				case "#SN":
					serialNumber = int.Parse(param);
					return "OK";
				default: return "ERR unknown command " + name;
			}
		} // Module

		/// <summary>
		/// The bootloader: "BOOTLOADER?", then "FLASH size", READY, the image's bytes and OK.
		/// </summary>
		static string BootLoader(string line, string imageFile, int flashSize)
		{
			if (line == "BOOTLOADER?") return "BOOTLOADER " + flashSize;
			if (!line.StartsWith("FLASH ")) return "ERR unknown command " + line;

			int size = int.Parse(line.Substring(6));
			if (size <= 0 || size > flashSize) return "KO";
			output.Write(Encoding.UTF8.GetBytes("READY\n"), 0, 6);
			output.Flush();

			byte[] image = new byte[size];
			int count = 0;
			int n;
			while (count < size && (n = input.Read(image, count, size - count)) > 0)
				count += n;
			if (count < size) return "KO";
			File.WriteAllBytes(imageFile, image);
			return "OK";
		} // BootLoader

		/// <summary>
		/// Reads bytes up to "\n" and drops a trailing "\r"; null at the end of the input.
		/// </summary>
		static string ReadLine()
		{
			List<byte> bytes = new List<byte>();
			int b;
			while ((b = input.ReadByte()) != -1 && b != '\n')
				bytes.Add((byte)b);
			if (b == -1 && bytes.Count == 0) return null;
			return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
		} // ReadLine
	} // Program
} // ModuleStub
