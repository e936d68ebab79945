/*
 * Holds the application's catalogue of interface texts and converts it to and from JSON with
 * DataContractJsonSerializer. Each public property marked DataMember becomes a JSON member with
 * the same name. Almost all of them are string-to-string dictionaries; Langue, Langues and InfoId
 * hold plain values. Load reads a file and LoadString reads text, and both pass a stream to
 * LoadStream, which rewinds it and deserializes. Save and SaveString write the catalogue back out,
 * and a separate helper turns text into an uppercase hexadecimal SHA-256 digest.
 */
namespace TalriVan
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.Text;


    /// <summary>
    /// DataContract makes serialization opt-in, so only the properties marked DataMember are
    /// written or read, and the private fields behind them are reached only through those
    /// accessors. Deserialization does not run the constructor, so any member missing from the JSON
    /// stays null. Code that reads a text must therefore allow for a null dictionary. Members are
    /// written in alphabetical order of their names by default, whatever order they are declared
    /// in.
    /// </summary>
    [DataContract]
    public class Localisation
    {
        /// <summary>
        /// A single string backing Langue, unlike the dictionaries that follow.
        /// </summary>
        private string _langue;
        /// <summary>
        /// Backs Langues; null unless it is set or present in the loaded JSON.
        /// </summary>
        private List<string> _langues;
        /// <summary>
        /// Every dictionary field from here on backs exactly one DataMember property. The class
        /// never looks up a key itself, so what the keys mean is decided by the JSON content and by
        /// the callers.
        /// </summary>
        private Dictionary<string, string> _titre;
        private Dictionary<string, string> _quitter;
        private Dictionary<string, string> _rafraichir;
        private Dictionary<string, string> _rafraichir_tips;
        private Dictionary<string, string> _connect;
        private Dictionary<string, string> _connect_tips;
        private Dictionary<string, string> _disconnect;
        private Dictionary<string, string> _disconnect_tips;
        private Dictionary<string, string> _set;
        private Dictionary<string, string> _set_tips;
        private Dictionary<string, string> _get;
        private Dictionary<string, string> _get_tips;
        private Dictionary<string, string> _ports;
        private Dictionary<string, string> _action;
        private Dictionary<string, string> _parametre;
        private Dictionary<string, string> _command;
        private Dictionary<string, string> _infos;
        private Dictionary<string, string> _administrer;
        private Dictionary<string, string> _update;
        private Dictionary<string, string> _emetteur;
        private Dictionary<string, string> _recepteur;
        private Dictionary<string, string> _inconnu;
        private Dictionary<string, string> _changerModeQuestion;
        private Dictionary<string, string> _changerModeTitre;
        private Dictionary<string, string> _updateQuestion;
        private Dictionary<string, string> _updateTitre;
        private Dictionary<string, string> _updateDone;
        private Dictionary<string, string> _effacerAppairage;
        private Dictionary<string, string> _effacerAppairageQuestion;
        private Dictionary<string, string> _effacerAppairageTitre;

        private Dictionary<string, string> _gbCommunications;
        private Dictionary<string, string> _gbGestion;
        private Dictionary<string, string> _gbRSSI;
        private Dictionary<string, string> _gbMode;
		private Dictionary<string, string> _gbAppairage;
		private Dictionary<string, string> _gbLogs;
        private Dictionary<string, string> _logdebut;
        private Dictionary<string, string> _logopen;
        private Dictionary<string, string> _logselected;
        private Dictionary<string, string> _logclosed;


        private Dictionary<string, string> _logreply;
        private Dictionary<string, string> _infoImage;
        /// <summary>
        /// A plain string, not a dictionary like its neighbours, so its JSON value is a single
        /// string.
        /// </summary>
        private string _infoId;

        private Dictionary<string, string> _stepPreparation;
        private Dictionary<string, string> _stepCompleted;
        private Dictionary<string, string> _stepAborted;
        private Dictionary<string, string> _stepRecuperationInformation;
        private Dictionary<string, string> _stepPortDetecte;
        private Dictionary<string, string> _stepWaitingBootLoader;
        private Dictionary<string, string> _stepWaitingReady;
        private Dictionary<string, string> _stepDoneOk;
        private Dictionary<string, string> _stepDoneKo;
        private Dictionary<string, string> _annuler;

        /// <summary>
        /// The property name is the JSON member name, so renaming any DataMember property stops
        /// existing JSON files from filling it.
        /// </summary>
        [DataMember]
        public string Langue
        {
            get { return _langue; }
            set { _langue = value; }
        }

        [DataMember]
        public List<string> Langues
        {
            get { return _langues; }
            set { _langues = value; }
        }

        /// <summary>
        /// By default DataContractJsonSerializer writes a dictionary as an array of pairs, for
        /// example [{"Key":"k","Value":"v"}], not as a JSON object with one member per key.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Titre
        {
            get { return _titre; }
            set { _titre = value; }
        }


        [DataMember]
        public Dictionary<string, string> Quitter
        {
            get { return _quitter; }
            set { _quitter = value; }
        }


        [DataMember]
        public Dictionary<string, string> Logdebut
        {
            get { return _logdebut; }
            set { _logdebut = value; }
        }

        [DataMember]
        public Dictionary<string, string> Logopen
        {
            get { return _logopen; }
            set { _logopen = value; }
        }

        [DataMember]
        public Dictionary<string, string> Rafraichir
        {
            get { return _rafraichir; }
            set { _rafraichir = value; }
        }


        /// <summary>
        /// The underscore is kept in the JSON member name, so the file must spell it
        /// "Rafraichir_tips".
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Rafraichir_tips
        {
            get { return _rafraichir_tips; }
            set { _rafraichir_tips = value; }
        }

        [DataMember]
        public Dictionary<string, string> Logselected
        {
            get { return _logselected; }
            set { _logselected = value; }
        }

        [DataMember]
        public Dictionary<string, string> Connect
        {
            get { return _connect; }
            set { _connect = value; }
        }


        [DataMember]
        public Dictionary<string, string> Connect_tips
        {
            get { return _connect_tips; }
            set { _connect_tips = value; }
        }

        [DataMember]
        public Dictionary<string, string> Disconnect
        {
            get { return _disconnect; }
            set { _disconnect = value; }
        }


        [DataMember]
        public Dictionary<string, string> Disconnect_tips
        {
            get { return _disconnect_tips; }
            set { _disconnect_tips = value; }
        }

        [DataMember]
        public Dictionary<string, string> Set
        {
            get { return _set; }
            set { _set = value; }
        }

        [DataMember]
        public Dictionary<string, string> Set_tips
        {
            get { return _set_tips; }
            set { _set_tips = value; }
        }

        [DataMember]
        public Dictionary<string, string> Get
        {
            get { return _get; }
            set { _get = value; }
        }


        [DataMember]
        public Dictionary<string, string> Get_tips
        {
            get { return _get_tips; }
            set { _get_tips = value; }
        }

        [DataMember]
        public Dictionary<string, string> Ports
        {
            get { return _ports; }
            set { _ports = value; }
        }

        [DataMember]
        public Dictionary<string, string> Action
        {
            get { return _action; }
            set { _action = value; }
        }

        [DataMember]
        public Dictionary<string, string> Parametre
        {
            get { return _parametre; }
            set { _parametre = value; }
        }

        /// <summary>
        /// Commandes
        /// </summary>
        [DataMember]
        public Dictionary<string, string> GbCommunications
        {
            get { return _gbCommunications; }
            set { _gbCommunications = value; }
        }

        /// <summary>
        /// Gestion
        /// </summary>
        [DataMember]
        public Dictionary<string, string> GbGestion
        {
            get { return _gbGestion; }
            set { _gbGestion = value; }
        }

        /// <summary>
        /// RSSI
        /// </summary>
        [DataMember]
        public Dictionary<string, string> GbRSSI
        {
            get { return _gbRSSI; }
            set { _gbRSSI = value; }
        }

        /// <summary>
        /// Mode
        /// </summary>
        [DataMember]
        public Dictionary<string, string> GbMode
        {
            get { return _gbMode; }
            set { _gbMode = value; }
        }

        /// <summary>
        /// Appairage
        /// </summary>
        [DataMember]
        public Dictionary<string, string> GbAppairage
        {
            get { return _gbAppairage; }
            set { _gbAppairage = value; }
        }


        [DataMember]
        public Dictionary<string, string> GbLogs
        {
            get { return _gbLogs; }
            set { _gbLogs = value; }
        }

        [DataMember]
        public Dictionary<string, string> Command
        {
            get { return _command; }
            set { _command = value; }
        }

        [DataMember]
        public Dictionary<string, string> Infos
        {
            get { return _infos; }
            set { _infos = value; }
        }

        [DataMember]
        public Dictionary<string, string> InfoImage
        {
            get { return _infoImage; }
            set { _infoImage = value; }
        }

        [DataMember]
        public Dictionary<string, string> Logreply
        {
            get { return _logreply; }
            set { _logreply = value; }
        }

        [DataMember]
        public Dictionary<string, string> Administrer
        {
            get { return _administrer; }
            set { _administrer = value; }
        }


        /// <summary>
        /// Serialized as a bare JSON string, unlike the dictionary members around it.
        /// </summary>
        [DataMember]
        public string InfoId
        {
            get { return _infoId; }
            set { _infoId = value; }
        }

        [DataMember]
        public Dictionary<string, string> Emetteur
        {
            get { return _emetteur; }
            set { _emetteur = value; }
        }

        [DataMember]
        public Dictionary<string, string> Recepteur
        {
            get { return _recepteur; }
            set { _recepteur = value; }
        }

        [DataMember]
        public Dictionary<string, string> Inconnu
        {
            get { return _inconnu; }
            set { _inconnu = value; }
        }

        [DataMember]
        public Dictionary<string, string> ChangerModeQuestion
        {
            get { return _changerModeQuestion; }
            set { _changerModeQuestion = value; }
        }

        [DataMember]
        public Dictionary<string, string> ChangerModeTitre
        {
            get { return _changerModeTitre; }
            set { _changerModeTitre = value; }
        }

        [DataMember]
        public Dictionary<string, string> EffacerAppairage
        {
            get { return _effacerAppairage; }
            set { _effacerAppairage = value; }
        }

        [DataMember]
        public Dictionary<string, string> EffacerAppairageQuestion
        {
            get { return _effacerAppairageQuestion; }
            set { _effacerAppairageQuestion = value; }
        }

        [DataMember]
        public Dictionary<string, string> EffacerAppairageTitre
        {
            get { return _effacerAppairageTitre; }
            set { _effacerAppairageTitre = value; }
        }

        [DataMember]
        public Dictionary<string, string> Logclosed
        {
            get { return _logclosed; }
            set { _logclosed = value; }
        }

        [DataMember]
        public Dictionary<string, string> Update
        {
            get { return _update; }
            set { _update = value; }
        }

        [DataMember]
        public Dictionary<string, string> UpdateQuestion
        {
            get { return _updateQuestion; }
            set { _updateQuestion = value; }
        }

        [DataMember]
        public Dictionary<string, string> UpdateTitre
        {
            get { return _updateTitre; }
            set { _updateTitre = value; }
        }

        [DataMember]
        public Dictionary<string, string> UpdateDone
        {
            get { return _updateDone; }
            set { _updateDone = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepPreparation
        {
            get { return _stepPreparation; }
            set { _stepPreparation = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepCompleted
        {
            get { return _stepCompleted; }
            set { _stepCompleted = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepAborted
        {
            get { return _stepAborted; }
            set { _stepAborted = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepRecuperationInformation
        {
            get { return _stepRecuperationInformation; }
            set { _stepRecuperationInformation = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepPortDetecte
        {
            get { return _stepPortDetecte; }
            set { _stepPortDetecte = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepWaitingBootLoader
        {
            get { return _stepWaitingBootLoader; }
            set { _stepWaitingBootLoader = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepWaitingReady
        {
            get { return _stepWaitingReady; }
            set { _stepWaitingReady = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepDoneOk
        {
            get { return _stepDoneOk; }
            set { _stepDoneOk = value; }
        }

        [DataMember]
        public Dictionary<string, string> StepDoneKo
        {
            get { return _stepDoneKo; }
            set { _stepDoneKo = value; }
        }

        [DataMember]
        public Dictionary<string, string> Annuler
        {
            get { return _annuler; }
            set { _annuler = value; }
        }

        /// <summary>
        /// Leaves every member null; the JSON loaders do not call this constructor, so setup placed
        /// here would not apply to loaded catalogues.
        /// </summary>
        public Localisation()
        {

        }

        /// <summary>
        /// Load a file with json format for localisations applications.
        /// </summary>
        /// <param name="file"></param>
        /// <returns>The string catalog</returns>
        public static Localisation Load(string file)
        {
            // Each branch below either assigns this or throws, so null is never returned from this
            // path.
            Localisation results = null;
            // File.Exists returns false for a null, empty or inaccessible path, so all of those
            // end in the FileNotFoundException below, whose message is the path. FileStream's own
            // exceptions still apply if opening fails after this check.
            if (File.Exists(file))
            {
                // Read access only, so a read-only file or one another process reads loads too.
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    // The object is fully built before the using block disposes the file stream.
                    results = LoadStream(fs);
                }
            }
            else
                throw new FileNotFoundException(file);

            return results;
        }
        /// <summary>
        /// Load a string with json format for localisations applications.
        /// </summary>
        /// <param name="content"></param>
        /// <returns>The string catalog</returns>
        public static Localisation LoadString(string content)
        {
            // Holds the UTF-8 bytes of the text so they can go through the same stream-based
            // loader as a file.
            MemoryStream fs = new MemoryStream();
            // A null content makes GetBytes throw ArgumentNullException.
            byte[] array = Encoding.UTF8.GetBytes(content);
            fs.Write(array, 0, array.Length);
            // After Write, the position sits at the end, for example at 120 for 120 bytes.
            // LoadStream resets it to 0, which lets the serializer read anything.
            return LoadStream(fs);
        }

        public static Localisation LoadStream(Stream s)

        {
            // Requires a seekable stream, since setting Position on a non-seekable one throws
            // NotSupportedException. The whole stream is read from its start, whatever position
            // the caller left it at. The caller keeps ownership and disposes it.
            s.Position = 0;
            DataContractJsonSerializer jsonSer = new DataContractJsonSerializer(typeof(Localisation));
            // Malformed JSON raises a SerializationException. JSON members with no matching
            // DataMember are skipped, because the type does not keep unknown data.
            return (Localisation)jsonSer.ReadObject(s);
        }


        /// <summary>
        /// Save a catalog to a file with Json format
        /// </summary>
        /// <param name="c"></param>
        /// <param name="file"></param>
        public static void Save(Localisation c, string file)
        {
            // Built for the same type that LoadStream reads, so a saved file loads back into an
            // equal set of members.
            DataContractJsonSerializer jsonSer = new DataContractJsonSerializer(typeof(Localisation));
            // FileMode.Create truncates an existing file or creates a new one, but the containing
            // directory must already exist.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                // Writes UTF-8 JSON with no indentation, and null members are written as JSON
                // null.
                jsonSer.WriteObject(fs, c);
            }
        }


        internal static string SaveString(Localisation c)
        {
            DataContractJsonSerializer jsonSer = new DataContractJsonSerializer(typeof(Localisation));
            // The serializer needs a stream target, so the JSON is built in memory and then read
            // back as text.
            MemoryStream fs = new MemoryStream();
            jsonSer.WriteObject(fs, c);
            // WriteObject leaves the position at the end, and without this rewind ReadToEnd would
            // return an empty string.
            fs.Position = 0;
            // StreamReader defaults to UTF-8, which matches the encoding the serializer writes.
            StreamReader sr = new StreamReader(fs);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// Calcul la signature d'un texte en SHA256
        /// </summary>
        /// <param name="text">Le texte dont on souhaite la signature</param>
        /// <returns>Signature convertit en Hexa Majuscule</returns>
        internal static string GetStringSha256Hash(string text)
        {
            // Null and empty input both return an empty string, not the digest of zero bytes, so a
            // caller cannot tell these apart from each other by the result.
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            using (var sha = new SHA256Managed())
            {
                // Hashing the UTF-8 bytes means the same text gives the same digest whatever the
                // machine's default encoding is.
                byte[] textData = System.Text.Encoding.UTF8.GetBytes(text);
                byte[] hash = sha.ComputeHash(textData);
                // BitConverter writes uppercase hex pairs joined by dashes, for example bytes
                // 0x0A,0xFF give "0A-FF", which becomes "0AFF". A 32-byte digest therefore ends as
                // 64 characters.
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }

        }
    }
}
