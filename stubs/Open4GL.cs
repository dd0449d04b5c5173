// Stand-in for the Progress Open4GL .NET runtime, which cannot be had here: only the members that
// src/cobros.cs calls, written from those calls. Procedures run on the AppServer stand-in, CobrosAppServer.
using System;
using System.Linq;
using Progress.Open4GL.DynamicAPI;
using Progress.Open4GL.Exceptions;

namespace Progress.Open4GL
{
    public static class RunTimeProperties
    {
        public static int DynamicApiVersion = 5;
        public static object tracer;
    }

    public class Connection
    {
        /// <summary>
        /// This stub ignores userId, password and appServerInfo and keeps only the URL; the Open4GL
        /// runtime uses them to log in to the AppServer.
        /// </summary>
        public Connection(string url, string userId, string password, string appServerInfo)
        {
            Url = url;
        }

        public string Url { get; set; }

        // The AppObject keeps the connection it was opened on: nothing is left to free.
        public void ReleaseConnection() { }
    }
}

namespace Progress.Open4GL.Exceptions
{
    public class Open4GLException : Exception
    {
        public Open4GLException(string message, object[] args) : base(message) { }
    }
}

namespace Progress.Open4GL.DynamicAPI
{
    public class RqContext
    {
        public void _release() { }
    }

    public class ParameterSet
    {
        public const int INPUT = 1;
        public const int OUTPUT = 2;
        readonly object[] values;
        readonly int[] modes;

        public ParameterSet(int count)
        {
            values = new object[count];
            modes = new int[count];
        }

        public void setStringParameter(int position, string value, int mode) => set(position, value, mode);

        public void setIntegerParameter(int position, int value, int mode, bool isUnknown = false) =>
            set(position, isUnknown ? null : value, mode);

        public void setBooleanParameter(int position, bool value, int mode, bool isUnknown) =>
            set(position, isUnknown ? null : value, mode);

        public object getOutputParameter(int position) => values[position - 1];

        void set(int position, object value, int mode)
        {
            values[position - 1] = value;
            modes[position - 1] = mode;
        }

        internal object[] Inputs() => values.Where((value, i) => modes[i] == INPUT).ToArray();

        internal void SetOutputs(object[] outputs)
        {
            int next = 0;
            for (int i = 0; i < values.Length; i++)
                if (modes[i] == OUTPUT) values[i] = outputs[next++];
        }
    }
}

namespace Progress.Open4GL.Proxy
{
    public abstract class AppObject
    {
        protected const string WrongProxyVer = "The proxy was generated for another version of the Open4GL runtime";
        protected const string NotAvailable = "The AppServer session is not available";
        bool connected;

        /// <summary>
        /// This stub only checks that the last URL segment names the cobros AppService and opens no
        /// session, unlike the Open4GL runtime, which connects to the AppServer here.
        /// </summary>
        protected void initAppObject(string name, Connection connection, object tracer, object unused, int proxyGenVersion)
        {
            string service = connection.Url.Substring(connection.Url.LastIndexOf('/') + 1);
            if (service != CobrosAppServer.AppService)
                throw new Open4GLException("The AppServer does not serve the AppService " + service, null);
            connected = true;
        }

        protected bool isSessionAvailable() => connected;

        protected RqContext runProcedure(string procedure, ParameterSet parms)
        {
            parms.SetOutputs(CobrosAppServer.Run(procedure, parms.Inputs()));
            return new RqContext();
        }
    }
}
