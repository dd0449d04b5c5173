// The library's caller: dotnet run --project example -- PAYMENT DOCUMENT...
using System;
using System.Linq;

// Every argument after the first is a document number text; args[0] is the form of payment used
// for each collection.
var appObject = new cobros();
appObject.p_isReady(out bool ready);
Console.WriteLine("p_isReady: " + ready);
string[] states = { "unpaid", "not found", "already paid" };
foreach (string document in args.Skip(1))
{
    appObject.p_GetDocum(document, out string tipo, out int numero, out int baseDoc, out int importe, out int error);
    Console.WriteLine($"{document}: type {tipo}, number {numero}, base {baseDoc}, amount {importe}, error {error} ({states[error]})");
    // Only unpaid documents are collected, passing on the type, number and base that p_GetDocum
    // returned.
    if (error == 0)
    {
        appObject.p_Cobro(tipo, numero, baseDoc, args[0], out bool ok);
        Console.WriteLine($"{document}: collected in {args[0]}: {ok}");
    }
}
