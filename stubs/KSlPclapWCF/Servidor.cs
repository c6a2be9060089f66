// Stand-in for the Kactus application server: a small WCF service, run under Mono, that serves the project's own
// contract ServiceReference.IKSlPclapWCF over net.tcp, with its answers computed from what it is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml;
using KSlPclapBD.ServiceReference;

namespace KSlPclapWCF
{
	// Mono's WCF sends a plain FaultException as an internal error without its message, unless with the details.
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
	public class Servidor : IKSlPclapWCF
	{
		static readonly Dictionary<string, List<object>> g_registros = new Dictionary<string, List<object>>();
		static readonly Dictionary<string, object> g_parametros = new Dictionary<string, object>();
		private string g_usuario;
		private string g_empresa = "";

		static void Main(string[] args)
		{
			ServiceHost host = new ServiceHost(typeof(Servidor));
			host.AddServiceEndpoint(typeof(IKSlPclapWCF), new NetTcpBinding(SecurityMode.None), args[0]);
			host.Open();
			// Mono's WCF reads an operation's [ServiceKnownType] only for asynchronous operations, so an object[]
			// sent or answered in an object slot would not (de)serialize: each formatter is given that type here.
			// It also answers a fault without RelatesTo, which the client needs to pair it with its request.
			Assembly wcf = typeof(ServiceHost).Assembly;
			FieldInfo formato = wcf.GetType("System.ServiceModel.Dispatcher.OperationFormatter").GetField("impl", BindingFlags.Instance | BindingFlags.NonPublic);
			FieldInfo tipos = wcf.GetType("System.ServiceModel.Dispatcher.BaseMessagesFormatter").GetField("operation_known_types", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (ChannelDispatcher canal in host.ChannelDispatchers) {
				foreach (EndpointDispatcher punto in canal.Endpoints) {
					punto.DispatchRuntime.MessageInspectors.Add(new Correlacion());
					foreach (DispatchOperation operacion in punto.DispatchRuntime.Operations) {
						((List<Type>)tipos.GetValue(formato.GetValue(operacion.Formatter))).Add(typeof(object[]));
					}
				}
			}
			Console.WriteLine("Escuchando en " + args[0]);
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}

		private void Registrar(string pStOperacion, bool pRequiereIngreso = true)
		{
			Console.WriteLine(pStOperacion + " " + OperationContext.Current.SessionId);
			if (pRequiereIngreso && g_usuario == null) {
				throw new FaultException("La sesion no ha ingresado: " + pStOperacion);
			}
		}

		private static List<object> Registros(string ProviderName)
		{
			List<object> lista;
			if (!g_registros.TryGetValue(ProviderName, out lista)) {
				lista = g_registros[ProviderName] = new List<object>();
			}
			return lista;
		}

		public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
		{
			Registrar("ProgramLogin", false);
			string usuario = Convert.ToString(pDataIN[0]);
			pDataOUT = null;
			if (usuario == "") {
				pStError = "Usuario vacio";
				return 1;
			}
			g_usuario = usuario;
			pDataOUT = new object[] { usuario, OperationContext.Current.SessionId };
			pStError = "";
			return 0;
		}

		public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
		{
			Registrar("AS_ApplyUpdates");
			lock (g_registros) {
				Registros(ProviderName).AddRange((object[])Delta);
			}
			ErrorCount = 0;
			return null;
		}

		public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
		{
			Registrar("AS_GetRecords");
			object[] registros;
			lock (g_registros) {
				registros = Registros(ProviderName).Take(Count == -1 ? int.MaxValue : Count).ToArray();
			}
			RecsOut = registros.Length;
			return registros;
		}

		public object AS_GetProviderNames()
		{
			Registrar("AS_GetProviderNames");
			lock (g_registros) {
				return string.Join(",", g_registros.Keys);
			}
		}

		public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
		{
			Registrar("AS_Execute");
			lock (g_parametros) {
				g_parametros[ProviderName] = Params;
			}
		}

		public object AS_GetParams(string ProviderName, ref object OwnerData)
		{
			Registrar("AS_GetParams");
			lock (g_parametros) {
				object parametros;
				g_parametros.TryGetValue(ProviderName, out parametros);
				return parametros;
			}
		}

		public object AS_DataRequest(string ProviderName, object[] Data)
		{
			Registrar("AS_DataRequest");
			return Data;
		}

		public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
		{
			Registrar("AS_RowRequest");
			return Row;
		}

		public int Generic(object[] pDataIN, out object[] pDataOUT)
		{
			Registrar("Generic");
			pDataOUT = pDataIN;
			return pDataIN.Length;
		}

		#region Codigo Personalizado
		public DateTime BuscarFechaServidor()
		{
			Registrar("BuscarFechaServidor", false);
			return DateTime.Now;
		}

		public void ActualizarSalidas(string pStCodProg)
		{
			Registrar("ActualizarSalidas");
			Console.WriteLine("Salida del programa " + pStCodProg);
		}

		public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
		{
			Registrar("BuscarPathProgramaArreglo");
			pDataOUT = pArrPrograma.Select(p => (object)(p + ".exe " + pStParams + " " + pStTipUsua + " " + pStCodUsua)).ToArray();
		}

		public int GenerarRMT(object[] pDataIN)
		{
			Registrar("GenerarRMT");
			return pDataIN.Length;
		}

		public void AsignaEmpresa(object[] pDataIN)
		{
			Registrar("AsignaEmpresa");
			g_empresa = Convert.ToString(pDataIN[0]);
		}

		public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
		{
			Registrar("EjecutarSQL");
			string sentencia = Convert.ToString(pDataIN[0]);
			pDataOUT = null;
			if (sentencia == "") {
				pStError = "Sentencia SQL vacia";
				return 1;
			}
			pDataOUT = new object[] { sentencia, g_empresa };
			pStError = "";
			return 0;
		}
		#endregion
	}

	public class Correlacion : IDispatchMessageInspector
	{
		public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
		{
			return request.Headers.MessageId;
		}

		public void BeforeSendReply(ref Message reply, object correlationState)
		{
			if (reply.Headers.RelatesTo == null) {
				reply.Headers.RelatesTo = (UniqueId)correlationState;
			}
		}
	}
}
