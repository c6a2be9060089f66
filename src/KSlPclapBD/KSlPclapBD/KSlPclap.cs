/*
 * Exposes a remote application-server contract to COM clients and forwards each call over a WCF
 * channel. Set_Appserver must run first: it stores the server and service names and builds the
 * channel held in com, which every forwarding method calls through. ProgramLogin records its input
 * so that InicializaServer can rebuild the channel and log in again with the same values. The
 * data-provider methods react to a CommunicationException by reconnecting and retrying once. The
 * other methods turn WCF and general exceptions into COMException so that COM callers receive an
 * error result. Dispose closes the channel, or aborts it if it has faulted.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using KactusDiscovery;
using KSlPclapBD.ServiceReference;

namespace KSlPclapBD
{
	/// <summary>
	/// COM contract for the class. Parameters are typed object so COM callers can pass variants;
	/// the class casts them to object[] before forwarding them to the service.
	/// </summary>
	[ComVisible(true), Guid("13291A85-8078-4409-87EE-9AD04990192C")]
	public interface IKSlPclap
	{
		void Set_Appserver(string pStServidor, string pStServicio);
		/// <summary>
		/// A nonzero return is treated as a failed login by InicializaServer, which then throws
		/// p_txtError as the COMException message.
		/// </summary>
		int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
		int Generic(object pDataIN, out object pDataOUT);
		
		
		#region Codigo Personalizado
		DateTime BuscarFechaServidor();
		void ActualizarSalidas(string pStCodProg);
		void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
		int GenerarRMT(object pDataIN);
		void AsignaEmpresa(object pDataIN);
		int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
		#endregion
		
	}
	
	/// <summary>
	/// AutoDual exposes the public members directly to late- and early-bound COM clients. The AS_
	/// methods implement Midas.IAppServer by forwarding to the same operations on the WCF contract.
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.AutoDual),
	ProgId("KSlPclapBD.KSlPclap"),
	Guid("9A5188AA-AC26-4666-AEDC-19E260BB64B1")]
	public class KSlPclap : IKSlPclap, Midas.IAppServer, IDisposable
	{
		/// <summary>
		/// Channel proxy to the service. It is replaced on every Set_Appserver call, including the
		/// one inside InicializaServer.
		/// </summary>
		IKSlPclapWCF com;
		/// <summary>
		/// Last input passed to ProgramLogin, replayed by InicializaServer after a reconnect.
		/// </summary>
		private object g_data_in;
		/// <summary>
		/// These two receive the outputs of the replayed login; g_Txterror becomes the exception
		/// text when that login fails.
		/// </summary>
		private object g_data_out;
		private string g_Txterror;
		/// <summary>
		/// Endpoint names kept so InicializaServer can rebuild the channel without the caller.
		/// </summary>
		private string g_servidor;
		private string g_servicio;
		
		/// <summary>
		/// Text appended to timeout messages, and in several methods to communication-error
		/// messages, after the exception type name.
		/// </summary>
		private string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

		public KSlPclap() {
		}

		/// <summary>
		/// Rebuilds the channel from the stored endpoint, then repeats the login with the stored
		/// input. The login must be repeated because the new channel starts a new session. A
		/// nonzero login result becomes a COMException carrying the service's error text.
		/// </summary>
		private void InicializaServer()
		{
			Set_Appserver(g_servidor, g_servicio);
			if( ProgramLogin(g_data_in, out g_data_out, out g_Txterror) != 0 ) {
				throw new COMException(g_Txterror);
			}
		}
		
		/// <summary>
		/// Only stores the names and builds the channel; nothing is sent to the service until a
		/// later call.
		/// </summary>
		public void Set_Appserver(string pStServidor, string pStServicio) {
			this.g_servidor = pStServidor;
			this.g_servicio = pStServicio;
			com = new ServiceWrapper<IKSlPclapWCF>(pStServidor, pStServicio).Channel;
		}
		
		/// <summary>
		/// A null result is returned as DBNull.Value, which reaches COM as a null variant instead
		/// of an empty reference.
		/// </summary>
		public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
		{
			try {
				object aDsClone = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
				if (aDsClone == null) {
					return DBNull.Value;
				}
				return aDsClone;
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException) {
				InicializaServer();
				object aDsClone = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
				if (aDsClone == null) {
					return DBNull.Value;
				}
				return aDsClone;
			}
			catch(TimeoutException timeoutException) {
				// Produces, for example, "System.TimeoutException  " followed by Message.
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			}
			catch(Exception exception) {
				// The type name and the message are joined with no separator.
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		#region Generadas por el Asistente
		/// <summary>
		/// Normalizes COM inputs before forwarding. A null CommandText becomes "". DBNull Params
		/// becomes {""}. Any non-array value is wrapped in a one-element array, e.g. Params = 5 is
		/// sent as {5}. An array is passed through unchanged.
		/// </summary>
		public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
		{
			if(CommandText==null) {
				CommandText = "";
			}
			if(Params is DBNull) {
				Params = "";
			}
			object[] obj;
			if( Params is object[] ) {
				obj = (object[]) Params;
			}
			else {
				obj = new object[1];
				obj[0] = Params;
			}
			try {
				object RetVal = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref obj, ref OwnerData);
				// On success the caller's Params always comes back as an empty string; values the
				// service writes into obj are not copied back.
				Params = "";
				return RetVal;
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException) {
				InicializaServer();
				object RetVal = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref obj, ref OwnerData);
				Params = "";
				return RetVal;
			}
			catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			}
			catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		/// <summary>
		/// DBNull Data is sent as {""}. Any other value is cast to object[]. This cast sits outside
		/// the try, so a non-array Data raises InvalidCastException directly, not a COMException.
		/// </summary>
		public object AS_DataRequest(string ProviderName, object Data)
		{
			object[] obj;
			if( !(Data is DBNull) ) {
				obj = (object[])Data;
			}
			else {
				obj    = new object[1];
				obj[0] = "";
			}
			
			try {
				return com.AS_DataRequest(ProviderName, obj);
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException) {
				InicializaServer();
				return com.AS_DataRequest(ProviderName, obj);
			}
			catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			}
			catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		/// <summary>
		/// Same reconnect-and-retry-once pattern as AS_ApplyUpdates, with the result passed through
		/// unchanged.
		/// </summary>
		public object AS_GetProviderNames()
		{
			try {
				return com.AS_GetProviderNames();
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException) {
				InicializaServer();
				return com.AS_GetProviderNames();
			}
			catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			}
			catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		/// <summary>
		/// OwnerData is passed by reference both times, so the caller sees whatever the successful
		/// attempt wrote.
		/// </summary>
		public object AS_GetParams(string ProviderName, ref object OwnerData)
		{
			try {
				return com.AS_GetParams(ProviderName, ref OwnerData);
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException) {
				InicializaServer();
				return com.AS_GetParams(ProviderName, ref OwnerData);
			}
			catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			}
			catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		/// <summary>
		/// Row is forwarded as-is, with no DBNull or array normalization.
		/// </summary>
		public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
		{
			try {
				return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException) {
				InicializaServer();
				return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
			}
			catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			}
			catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		/// <summary>
		/// Unlike the other AS_ methods, this one does not reconnect: a communication error becomes
		/// a COMException carrying only its message.
		/// </summary>
		public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
		{
			try {
				com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
			}
			catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			}
			catch(CommunicationException communicationException) {
				throw new COMException(communicationException.Message);
			}
			catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			}
			catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}

		/// <summary>
		/// g_data_in is set before the call, so it holds the input even if this login fails;
		/// InicializaServer replays it later.
		/// </summary>
		public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError) {
			try {
				g_data_in = p_data_in;
				object[] obj = (object[])p_data_in;
				object[] retObj;
				// The cast above is inside the try, so a non-array p_data_in surfaces as a
				// COMException with the cast error's message.
				int respuesta = com.ProgramLogin(obj, out retObj, out p_txtError);
				p_data_out = retObj;
				return respuesta;
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.Message);
			} catch(TimeoutException timeoutException) {
				// A timeout is reported through the return code instead of an exception: -1, an
				// output of 0 and the timeout text. This matches the nonzero-means-failure check
				// in InicializaServer.
				p_data_out = 0;
				p_txtError = timeoutException.Message;
				return -1;
			} catch(Exception exception) {
				throw new COMException(exception.Message);
			}
		}

		/// <summary>
		/// DBNull input is sent as {""}, and any other value is cast to object[] outside the try.
		/// There is no reconnect, and a communication error is reported as its type name followed
		/// directly by Message.
		/// </summary>
		public int Generic(object pDataIN, out object pDataOUT)
		{
			object[] pIN;
			if( pDataIN is DBNull ) {
				pIN = new object[1];
				pIN[0] = "";
			} else {
				pIN = (object[])pDataIN;
			}
				
			try {
				object[] dOUT;
				int respuesta = com.Generic(pIN, out dOUT);
				pDataOUT = dOUT;
				return respuesta;
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + exception.Message);
			}
		}
		
		#region Codigo Personalizado
		/// <summary>
		/// This and the following custom operations share one pattern. They make no reconnect
		/// attempt, and every exception other than a fault becomes a COMException of the form type
		/// name, two spaces, then text.
		/// </summary>
		public DateTime BuscarFechaServidor()
		{
			try {
				return com.BuscarFechaServidor();
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + "  " + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + "  " + exception.Message);
			}
		}
		
		public void ActualizarSalidas(string pStCodProg)
		{
			try {
				com.ActualizarSalidas(pStCodProg);
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + "  " + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + "  " + exception.Message);
			}
		}
		
		/// <summary>
		/// The service's output array is handed back as the out object; a non-array pArrPrograma
		/// fails in the cast and is reported through the general handler.
		/// </summary>
		public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
		{
			try {
				object[] pIn = (object[])pArrPrograma;
				object[] pOut;
				com.BuscarPathProgramaArreglo(pIn, pStParams, pStTipUsua, pStCodUsua, out pOut);
				pDataOUT = pOut;
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + "  " + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + "  " + exception.Message);
			}
		}
		
		/// <summary>
		/// Returns the service's integer result unchanged.
		/// </summary>
		public int GenerarRMT(object pDataIN)
		{
			try {
				object[] dIN = (object[])pDataIN;
				return com.GenerarRMT(dIN);
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + "  " + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + "  " + exception.Message);
			}
		}
		
		/// <summary>
		/// Sends the array and returns nothing; success is signaled only by the absence of an
		/// exception.
		/// </summary>
		public void AsignaEmpresa(object pDataIN)
		{
			try {
				object[] pIn = (object[])pDataIN;
				com.AsignaEmpresa(pIn);
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + "  " + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + "  " + exception.Message);
			}
		}
		
		/// <summary>
		/// The service fills both the output array and pStError. Their meaning relative to the
		/// returned code is decided by the service.
		/// </summary>
		public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
		{
			try {
				object[] dIN = (object[])pDataIN;
				object[] dOUT;
				int respuesta = com.EjecutarSQL(dIN, out dOUT, out pStError);
				pDataOUT = dOUT;
				return respuesta;
			} catch(FaultException faultException) {
				throw new COMException(faultException.Message);
			} catch(CommunicationException communicationException) {
				throw new COMException(communicationException.GetType().FullName + "  " + Message);
			} catch(TimeoutException timeoutException) {
				throw new COMException(timeoutException.GetType().FullName + "  " + Message);
			} catch(Exception exception) {
				throw new COMException(exception.GetType().FullName + "  " + exception.Message);
			}
		}
		#endregion Codigo Personalizado
		#endregion
		
		#region IDisposable Members
		private void OnChannelFaulted(object sender, EventArgs e) { }
		/// <summary>
		/// Relies on com being a WCF channel proxy, which implements IClientChannel. A faulted
		/// channel is aborted, because Close on a faulted channel throws. Nothing happens if
		/// Set_Appserver was never called.
		/// </summary>
		public void Dispose()
		{
			if (com != null) {
				if (((IClientChannel)com).State == CommunicationState.Faulted) {
					((IClientChannel)com).Abort();
				} else {
					((IClientChannel)com).Close();
				} 
			}
		}

		#endregion

	}

	#region IKSlPclapWCF interface
	namespace ServiceReference
	{
		/// <summary>
		/// Client-side WCF contract. SessionMode.Required means each channel carries its own
		/// session, which is why a login is repeated whenever a new channel is built.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKSlPclapWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
		public interface IKSlPclapWCF
		{
			/// <summary>
			/// ServiceKnownType(object[]) lets parameters declared as object carry arrays through
			/// serialization; operations without it, such as AS_GetProviderNames, send no such
			/// hint.
			/// </summary>
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKSlPclapWCF/AS_ApplyUpdatesResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);
		    
			/// <summary>
			/// Params is object[] here, which is why the COM-facing AS_GetRecords converts the
			/// caller's variant into an array first.
			/// </summary>
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_GetRecords", ReplyAction="http://kactus/IKSlPclapWCF/AS_GetRecordsResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData);
		    
			/// <summary>
			/// Data must be an array on the wire; AS_DataRequest supplies {""} when the caller
			/// passes DBNull.
			/// </summary>
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_DataRequest", ReplyAction="http://kactus/IKSlPclapWCF/AS_DataRequestResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			object AS_DataRequest(string ProviderName, object[] Data);
		    
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKSlPclapWCF/AS_GetProviderNamesResponse")]
			object AS_GetProviderNames();
		    
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_GetParams", ReplyAction="http://kactus/IKSlPclapWCF/AS_GetParamsResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			object AS_GetParams(string ProviderName, ref object OwnerData);
		    
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_RowRequest", ReplyAction="http://kactus/IKSlPclapWCF/AS_RowRequestResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);
		    
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AS_Execute", ReplyAction="http://kactus/IKSlPclapWCF/AS_ExecuteResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);
		    
			/// <summary>
			/// Returns the login status code that ProgramLogin and InicializaServer test against
			/// zero.
			/// </summary>
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/ProgramLogin", ReplyAction="http://kactus/IKSlPclapWCF/ProgramLoginResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);
		    
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/Generic", ReplyAction="http://kactus/IKSlPclapWCF/GenericResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			int Generic(object[] pDataIN, out object[] pDataOUT);

			#region Codigo Personalizado
			/// <summary>
			/// Returns the server's date and time, passed to COM callers unchanged.
			/// </summary>
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKSlPclapWCF/BuscarFechaServidorResponse")]
			DateTime BuscarFechaServidor();
			
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/ActualizarSalidas", ReplyAction="http://kactus/IKSlPclapWCF/ActualizarSalidasResponse")]
			void ActualizarSalidas(string pStCodProg);
			
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKSlPclapWCF/BuscarPathProgramaArregloResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);
		    
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/GenerarRMT", ReplyAction="http://kactus/IKSlPclapWCF/GenerarRMTResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			int GenerarRMT(object[] pDataIN);
			
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/AsignaEmpresa", ReplyAction="http://kactus/IKSlPclapWCF/AsignaEmpresaResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			void AsignaEmpresa(object[] pDataIN);
			
			[global::System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKSlPclapWCF/EjecutarSQL", ReplyAction="http://kactus/IKSlPclapWCF/EjecutarSQLResponse")]
			[System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
			int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
			#endregion
		}
	}
	#endregion
}
