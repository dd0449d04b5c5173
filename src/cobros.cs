using System;
using Progress.Open4GL;
using Progress.Open4GL.DynamicAPI;
using Progress.Open4GL.Exceptions;
using Progress.Open4GL.Proxy;

/// <summary>
/// Client proxy for the "cobros" AppServer object. Each operation packs its arguments into a
/// ParameterSet by position and runs the matching .p procedure.
/// </summary>
public class cobros : Progress.Open4GL.Proxy.AppObject
{
	private const int PROXY_VER = 5;
	static private int proxyGenVersion;
	static cobros()
	{
		proxyGenVersion = 1;
	}

    /// <summary>Constructs a dynamic API client proxy.</summary>
    ///    
    /// <param name="connectObj">Connection object</param>
    /// 
    ///  <remarks>
    ///      If the URL is not explicitly set in the Connection object it will default
    ///      to the object's name.
    ///  </remarks>
	public cobros(Connection connectObj) : base()
	{
		try
		{
			// The runtime's dynamic API version must equal PROXY_VER (5). Otherwise construction
			// fails before any connection is touched.
			if (RunTimeProperties.DynamicApiVersion != PROXY_VER)
				throw new Open4GLException(WrongProxyVer,null);
			// A null or empty URL falls back to "cobros". This changes the caller's Connection
			// object in place.
			if (connectObj.Url == null || connectObj.Url.Equals(""))
				connectObj.Url = "cobros";
			
			// The caller keeps ownership of connectObj, so it is not released here.
			this.initAppObject("cobros", connectObj, RunTimeProperties.tracer,null,proxyGenVersion);
		}
		catch (System.Exception e)
		{
			throw e;
		}
	}

    /// <summary>Constructs a dynamic API client proxy.</summary>
    ///    
    /// <param name="urlString">URL to connect to including path information.</param>
    /// <param name="userId">PSC user ID.</param>
    /// <param name="password">Secret clear-text password.</param>
    /// <param name="appServerInfo">Profile information for the broker to use to
    /// start the AppObject.</param>
    public cobros(String urlString,
         String userId,
         String password,
         String appServerInfo) : base()
	{
		try
		{
			if (RunTimeProperties.DynamicApiVersion != PROXY_VER)
				throw new Open4GLException(WrongProxyVer,null);
			Connection ConnectObj = new Connection(urlString, userId, password, appServerInfo);
			this.initAppObject("cobros", ConnectObj, RunTimeProperties.tracer,null,proxyGenVersion);
			// The Connection is created in this constructor, so it is released once initAppObject
			// returns.
			ConnectObj.ReleaseConnection();

		}
		catch (System.Exception e)
		{
			throw e;			
		}
	}

    /// <summary>Constructs a dynamic API client proxy using the default
    /// AppServer URL.</summary>
    ///     
    /// <param name="userId">PSC user ID.</param>
    /// <param name="password">Secret clear-text password.</param>
    /// <param name="appServerInfo">Profile information for the broker to use to
    /// start the AppObject.</param>
    public cobros(String userId,
         String password,
         String appServerInfo) : base()
	{
		try
		{
			if (RunTimeProperties.DynamicApiVersion != PROXY_VER)
				throw new Open4GLException(WrongProxyVer,null);
			Connection ConnectObj = new Connection("cobros",userId, password, appServerInfo);
			this.initAppObject("cobros", ConnectObj, RunTimeProperties.tracer,null,proxyGenVersion);
			ConnectObj.ReleaseConnection();

		}
		catch (System.Exception e)
		{
			throw e;			
		}
	}

    public cobros() : base()
	{

            try
            {
               if (RunTimeProperties.DynamicApiVersion != PROXY_VER)
                   throw new Open4GLException(WrongProxyVer,null);
                // Null user, password and app server info, with the URL fixed to "cobros".
                Connection ConnectObj = new Connection("cobros",null, null, null);
                this.initAppObject("cobros", ConnectObj, RunTimeProperties.tracer,null,proxyGenVersion);
                ConnectObj.ReleaseConnection();
            }
		    catch(Exception e)
            {
              throw e;
            }
	}

    /// <summary>
    /// Operation p_Cobro
    /// </summary>
    /// <param name="pc_tip_doc">pc_tip_doc as character</param>
    /// <param name="pi_num_doc">pi_num_doc as integer</param>
    /// <param name="pi_base">pi_base as integer</param>
    /// <param name="pc_pago">pc_pago as character</param>
    /// <param name="pl_ok">pl_ok as logical</param>
    public void p_Cobro(String pc_tip_doc, 
                        Int32 pi_num_doc, 
                        Int32 pi_base, 
                        String pc_pago, 
                        out Boolean pl_ok)
    {
        RqContext rqCtx = null;
        // Fails with NotAvailable before any parameters are built or a procedure is run.
        if (! isSessionAvailable())
           throw new Open4GLException(NotAvailable,null);
    
		// Positions are 1-based and must match the parameter order declared by p_Cobro.p. The
		// count of 5 must equal the highest index used.
		ParameterSet parms = new ParameterSet(5);

        parms.setStringParameter(1, pc_tip_doc, ParameterSet.INPUT);
        parms.setIntegerParameter(2, pi_num_doc, ParameterSet.INPUT);
        parms.setIntegerParameter(3, pi_base, ParameterSet.INPUT);
        parms.setStringParameter(4, pc_pago, ParameterSet.INPUT);
        // Output slot: false is only a placeholder until runProcedure fills it in.
        parms.setBooleanParameter(5, false, ParameterSet.OUTPUT, false);

        rqCtx = runProcedure("p_Cobro.p", parms);

        // The index must match the position registered above. The cast then requires the returned
        // object to be a Boolean.
        Object pl_okValue = (Object)parms.getOutputParameter(5);
        pl_ok = (Boolean)pl_okValue;

        // Runs only after every output value has been copied into the out parameters.
        if (rqCtx != null) rqCtx._release();
    }
    /// <summary>
    /// Operation p_GetDocum
    /// </summary>
    /// <param name="pc_num_doc">pc_num_doc as character</param>
    /// <param name="pc_tipo">Get pc_tipo as character</param>
    /// <param name="pi_num_doc">Get pi_num_doc as integer</param>
    /// <param name="pi_base">Get pi_base as integer</param>
    /// <param name="pi_importe">Get pi_importe as integer</param>
    /// <param name="pi_error">Get pi_error as integer</param>
    public void p_GetDocum(String pc_num_doc, 
                           out String pc_tipo, 
                           out Int32 pi_num_doc, 
                           out Int32 pi_base, 
                           out Int32 pi_importe, 
                           out Int32 pi_error)
    {
        RqContext rqCtx = null;
        if (! isSessionAvailable())
            throw new Open4GLException(NotAvailable,null);
    
        ParameterSet parms = new ParameterSet(6);

        parms.setStringParameter(1, pc_num_doc, ParameterSet.INPUT);
        // The string output starts as null and the integer outputs start as 0. All of these are
        // overwritten by the procedure's results.
        parms.setStringParameter(2, null, ParameterSet.OUTPUT);
        parms.setIntegerParameter(3, 0, ParameterSet.OUTPUT, false);
        parms.setIntegerParameter(4, 0, ParameterSet.OUTPUT, false);
        parms.setIntegerParameter(5, 0, ParameterSet.OUTPUT, false);
        parms.setIntegerParameter(6, 0, ParameterSet.OUTPUT, false);

        rqCtx = runProcedure("p_GetDocum.p", parms);

        // Indexes 2 to 6 mirror the registration order above. Shifting one without the other
        // misassigns the outputs.
        Object pc_tipoValue = (Object)parms.getOutputParameter(2);
        pc_tipo = (String)pc_tipoValue;
        Object pi_num_docValue = (Object)parms.getOutputParameter(3);
        pi_num_doc = (Int32)pi_num_docValue;
        Object pi_baseValue = (Object)parms.getOutputParameter(4);
        pi_base = (Int32)pi_baseValue;
        Object pi_importeValue = (Object)parms.getOutputParameter(5);
        pi_importe = (Int32)pi_importeValue;
        Object pi_errorValue = (Object)parms.getOutputParameter(6);
        pi_error = (Int32)pi_errorValue;

        if (rqCtx != null) rqCtx._release();
    }
    /// <summary>
    /// Operation p_isReady
    /// </summary>
    /// <param name="pl_ok">pl_ok as logical</param>
    public void p_isReady(out Boolean pl_ok)
    {
        RqContext rqCtx = null;
        if (! isSessionAvailable())
            throw new Open4GLException(NotAvailable,null);
    
        // p_isReady.p takes no inputs and has one output flag.
        ParameterSet parms = new ParameterSet(1);

        parms.setBooleanParameter(1, false, ParameterSet.OUTPUT, false);

        rqCtx = runProcedure("p_isReady.p", parms);

        Object pl_okValue = (Object)parms.getOutputParameter(1);
        pl_ok = (Boolean)pl_okValue;

        if (rqCtx != null) rqCtx._release();
    }
}
