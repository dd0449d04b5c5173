// Stand-in for the cobros AppServer, which cannot be had here. Its documents are the lines of the file
// that COBROS_DOCUMENTOS names: "number text;type;number;base;amount;form of payment", the last field
// empty while the document is unpaid. p_GetDocum.p answers pi_error 0 (unpaid), 1 (no such document)
// or 2 (already paid).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Progress.Open4GL.Exceptions;

static class CobrosAppServer
{
    internal const string AppService = "cobros";

    // Runs a procedure on its INPUT values and answers its OUTPUT values, both in their order.
    internal static object[] Run(string procedure, object[] input)
    {
        string file = Environment.GetEnvironmentVariable("COBROS_DOCUMENTOS");
        switch (procedure)
        {
            case "p_isReady.p":
                return new object[] { File.Exists(file) };
            case "p_GetDocum.p":
                foreach (string[] document in Read(file))
                    if (document[0] == (string)input[0])
                        return new object[] { document[1], int.Parse(document[2]), int.Parse(document[3]),
                            int.Parse(document[4]), document[5] == "" ? 0 : 2 };
                return new object[] { "", 0, 0, 0, 1 };
            case "p_Cobro.p":
                List<string[]> documents = Read(file);
                string[] unpaid = documents.Find(document => document[1] == (string)input[0]
                    && int.Parse(document[2]) == (int)input[1] && int.Parse(document[3]) == (int)input[2]
                    && document[5] == "");
                if (unpaid != null)
                {
                    unpaid[5] = (string)input[3];
                    File.WriteAllLines(file, documents.Select(document => string.Join(";", document)));
                }
                return new object[] { unpaid != null };
        }
        throw new Open4GLException("The AppServer has no procedure " + procedure, null);
    }

    static List<string[]> Read(string file) =>
        File.ReadAllLines(file).Where(line => line != "").Select(line => line.Split(';')).ToList();
}
