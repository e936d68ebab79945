/*
 * Parses a one-line command description of the form "name: type: description" into a name, an
 * argument type and a help text. All parsing happens in the constructor, and ToString and ToInfo
 * return placeholders when no usable name was found.
 */
using System;

namespace TalriVan {
    public class CmdInfo {
        public string Nom {
            get => _nom;
            set => _nom = value;
        }

        public string Info {
            get => _info;
            set => _info = value;
        }

        public CmdTypeArgs CmdType {
            get => _cmdType;
            set => _cmdType = value;
        }

        public enum CmdTypeArgs {
            None, String, Int, Float, Bool
        }

        private string _nom;
        private CmdTypeArgs _cmdType;
        private string _info;
        private bool _isRequest;
        private bool _isValid;

        public bool IsRequest {
            get => _isRequest;
            set => _isRequest = value;
        }

        public bool IsValid {
            get => _isValid;
            set => _isValid = value;
        }

        //cmd: type: description
        public CmdInfo(string cmd) {
            IsValid = false;
            // Capping the split at three parts keeps later colons in the description, so
            // "go:s:a:b" gives Info "a:b".
            string[] args = cmd.Split(new char[] { ':' }, count: 3);
            if (args.Length == 3) {
                string type = args[1].Trim();
                // Letters other than i, s, f and b fall back to None, the same as n.
                if (type == "i")
                    CmdType = CmdTypeArgs.Int;
                else if (type == "s")
                    CmdType = CmdTypeArgs.String;
                else if (type == "f")
                    CmdType = CmdTypeArgs.Float;
                else if (type == "b")
                    CmdType = CmdTypeArgs.Bool;
                else if (type == "n")
                    CmdType = CmdTypeArgs.None;
                else
                    CmdType = CmdTypeArgs.None;
                Nom = args[0].Trim();
                Info = args[2].Trim();
                // A name ending in "?" marks a request, and the "?" stays in Nom.
                IsRequest = Nom.EndsWith("?");
                // ": i: x" parses but stays invalid because the trimmed name is empty.
                IsValid = !string.IsNullOrEmpty(Nom);
            } else {
                // Input with fewer than two colons, such as "go:s", throws instead of producing an
                // invalid entry.
                throw new Exception("***Erreur avec " + cmd);
            }
        }

        public override string ToString() {
            return (IsValid ? Nom : "Unknown");
        }

        public string ToInfo() {
            return (IsValid ? Info : "---");
        }
    }
}
