/*
 * Tests of the cobros proxy run against the AppServer in stubs, whose documents come from the file
 * that COBROS_DOCUMENTOS names, so each test writes its own file first.
 */
using System;
using System.IO;
using Progress.Open4GL;
using Progress.Open4GL.Exceptions;
using Xunit;

// One class, so that the tests, which set COBROS_DOCUMENTOS, run one at a time.
public class CobrosTests
{
    /// <summary>
    /// A fresh temporary file per call keeps earlier tests' payments from leaking in; it must run
    /// before the proxy reads the documents.
    /// </summary>
    static void Documentos(string lines)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, lines);
        Environment.SetEnvironmentVariable("COBROS_DOCUMENTOS", file);
    }

    [Fact]
    public void OpensOnlyTheCobrosAppService()
    {
        // With an empty URL, the test expects the constructor to fill in the AppService name
        // "cobros".
        var connection = new Connection("", null, null, null);
        new cobros(connection);
        Assert.Equal("cobros", connection.Url);
        // The last URL segment "otro" is not the cobros AppService, so opening it must throw.
        Assert.Throws<Open4GLException>(() => new cobros("AppServer://localhost:5162/otro", null, null, null));
    }

    [Fact]
    public void RefusesAnotherRuntimeVersion()
    {
        // DynamicApiVersion is static and shared by every test, so the finally block puts back 5.
        RunTimeProperties.DynamicApiVersion = 4;
        try { Assert.Throws<Open4GLException>(() => new cobros()); }
        finally { RunTimeProperties.DynamicApiVersion = 5; }
    }

    [Fact]
    public void IsReadyWhenTheDocumentsFileExists()
    {
        Documentos("");
        new cobros().p_isReady(out bool ready);
        Assert.True(ready);
        // A path that does not exist makes p_isReady answer false.
        Environment.SetEnvironmentVariable("COBROS_DOCUMENTOS", "no-such-file.txt");
        new cobros().p_isReady(out ready);
        Assert.False(ready);
    }

    [Fact]
    public void GetDocumFindsADocumentByItsNumberText()
    {
        // Number text FA-7, type FA, number 7, base 1, amount 1200, and an empty form of payment,
        // so the document is unpaid.
        Documentos("FA-7;FA;7;1;1200;\n");
        var appObject = new cobros("cobros", "user", "secret", "");
        appObject.p_GetDocum("FA-7", out string tipo, out int numero, out int baseDoc, out int importe, out int error);
        Assert.Equal(("FA", 7, 1, 1200, 0), (tipo, numero, baseDoc, importe, error));
        appObject.p_GetDocum("FA-8", out tipo, out numero, out baseDoc, out importe, out error);
        // An unknown number text gives an empty type, zeros and error 1.
        Assert.Equal(("", 0, 0, 0, 1), (tipo, numero, baseDoc, importe, error));
    }

    [Fact]
    public void CobroCollectsAnUnpaidDocumentOnce()
    {
        Documentos("NC-3;NC;3;2;500;\n");
        var appObject = new cobros("user", "secret", "");
        appObject.p_Cobro("NC", 3, 2, "EFECTIVO", out bool ok);
        Assert.True(ok);
        // Collecting fills the form of payment, so the document now reads as already paid (2), and
        // a second p_Cobro finds no unpaid match.
        appObject.p_GetDocum("NC-3", out _, out _, out _, out _, out int error);
        Assert.Equal(2, error);
        appObject.p_Cobro("NC", 3, 2, "TARJETA", out ok);
        Assert.False(ok);
    }
}
