using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Xunit;

namespace KSlPclapBD.Tests
{
	public class KSlPclapTests : IClassFixture<ServidorFixture>
	{
		private readonly ServidorFixture g_servidor;
		/// <summary>
		/// Each test gets its own instance and so its own provider name. Tests that share one
		/// server never read each other's records.
		/// </summary>
		private readonly string g_proveedor = "Proveedor" + Guid.NewGuid().ToString("N");
		private object g_ownerData = null;

		public KSlPclapTests(ServidorFixture servidor)
		{
			g_servidor = servidor;
		}

		private KSlPclap Conectar()
		{
			KSlPclap kslPclap = new KSlPclap();
			kslPclap.Set_Appserver(g_servidor.Servidor, "KSlPclapWCF");
			return kslPclap;
		}

		private KSlPclap Ingresar()
		{
			KSlPclap kslPclap = Conectar();
			// Most calls are refused until the session has logged in.
			Assert.Equal(0, kslPclap.ProgramLogin(new object[] { "usuario" }, out object dataOUT, out string txtError));
			return kslPclap;
		}

		[Fact]
		public void ProgramLogin_IngresaOResponderError()
		{
			using KSlPclap kslPclap = Conectar();
			Assert.Equal(1, kslPclap.ProgramLogin(new object[] { "" }, out object dataOUT, out string txtError));
			Assert.Equal("Usuario vacio", txtError);
			Assert.Equal(0, kslPclap.ProgramLogin(new object[] { "ana" }, out dataOUT, out txtError));
			Assert.Equal("ana", ((object[])dataOUT)[0]);
			// a time-out, against a server that takes the connection and never answers, is no login
			TcpListener mudo = new TcpListener(IPAddress.Loopback, 0);
			mudo.Start();
			try {
				kslPclap.Set_Appserver("localhost:" + ((IPEndPoint)mudo.LocalEndpoint).Port, "KSlPclapWCF");
				// The private field "com" is read by reflection to cut the operation timeout to 2
				// seconds. Renaming that field breaks this test.
				IContextChannel canal = (IContextChannel)typeof(KSlPclap).GetField("com", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kslPclap);
				canal.OperationTimeout = TimeSpan.FromSeconds(2);
				Assert.NotEqual(0, kslPclap.ProgramLogin(new object[] { "ana" }, out dataOUT, out txtError));
				Assert.Contains("timeout", txtError);
			} finally {
				mudo.Stop();
			}
		}

		[Fact]
		public void AS_ApplyUpdates_AS_GetRecords_DevuelveLosRegistros()
		{
			using KSlPclap kslPclap = Ingresar();
			// The server answers null here, and the client is expected to hand it on as
			// DBNull.Value.
			Assert.Same(DBNull.Value, kslPclap.AS_ApplyUpdates(g_proveedor, new object[] { "a", "b" }, -1, out int errores, ref g_ownerData));
			object parametros = DBNull.Value;
			object registros = kslPclap.AS_GetRecords(g_proveedor, -1, out int recsOut, 0, null, ref parametros, ref g_ownerData);
			Assert.Equal(new object[] { "a", "b" }, registros);
			Assert.Equal(2, recsOut);
			// Params sent as DBNull.Value are expected back as "".
			Assert.Equal("", parametros);
		}

		[Fact]
		public void AS_GetProviderNames_NombraElProveedor()
		{
			using KSlPclap kslPclap = Ingresar();
			kslPclap.AS_ApplyUpdates(g_proveedor, new object[] { "a" }, -1, out int errores, ref g_ownerData);
			Assert.Contains(g_proveedor, (string)kslPclap.AS_GetProviderNames());
		}

		[Fact]
		public void AS_Execute_AS_GetParams_DevuelveLosParametros()
		{
			using KSlPclap kslPclap = Ingresar();
			object parametros = new object[] { "p", 1 };
			kslPclap.AS_Execute(g_proveedor, "UPDATE", ref parametros, ref g_ownerData);
			Assert.Equal(new object[] { "p", 1 }, kslPclap.AS_GetParams(g_proveedor, ref g_ownerData));
		}

		[Fact]
		public void AS_DataRequest_AS_RowRequest()
		{
			using KSlPclap kslPclap = Ingresar();
			// DBNull.Value sent as Data is expected to arrive at the server as { "" }.
			Assert.Equal(new object[] { "" }, kslPclap.AS_DataRequest(g_proveedor, DBNull.Value));
			Assert.Equal("fila", kslPclap.AS_RowRequest(g_proveedor, "fila", 0, ref g_ownerData));
		}

		[Fact]
		public void Generic_EnviaLosDatos()
		{
			using KSlPclap kslPclap = Ingresar();
			Assert.Equal(2, kslPclap.Generic(new object[] { "a", "b" }, out object dataOUT));
			Assert.Equal(new object[] { "a", "b" }, dataOUT);
			// DBNull.Value goes out as { "" }, so the count is 1.
			Assert.Equal(1, kslPclap.Generic(DBNull.Value, out dataOUT));
			Assert.Equal(new object[] { "" }, dataOUT);
		}

		[Fact]
		public void BuscarFechaServidor_DevuelveLaFecha()
		{
			using KSlPclap kslPclap = Ingresar();
			// Client and server run on the same machine, so their clocks agree to within a minute.
			Assert.True(Math.Abs((kslPclap.BuscarFechaServidor() - DateTime.Now).TotalMinutes) < 1);
		}

		[Fact]
		public void AsignaEmpresa_EjecutarSQL()
		{
			using KSlPclap kslPclap = Ingresar();
			kslPclap.AsignaEmpresa(new object[] { "Empresa" });
			Assert.Equal(0, kslPclap.EjecutarSQL(new object[] { "SELECT 1" }, out object dataOUT, out string txtError));
			Assert.Equal(new object[] { "SELECT 1", "Empresa" }, dataOUT);
			Assert.Equal(1, kslPclap.EjecutarSQL(new object[] { "" }, out dataOUT, out txtError));
			Assert.Equal("Sentencia SQL vacia", txtError);
		}

		[Fact]
		public void ActualizarSalidas_BuscarPathProgramaArreglo_GenerarRMT()
		{
			using KSlPclap kslPclap = Ingresar();
			kslPclap.ActualizarSalidas("NM001");
			kslPclap.BuscarPathProgramaArreglo(new object[] { "NM001", "NM002" }, "-p", "A", "ana", out object dataOUT);
			Assert.Equal(new object[] { "NM001.exe -p A ana", "NM002.exe -p A ana" }, dataOUT);
			Assert.Equal(3, kslPclap.GenerarRMT(new object[] { 1, 2, 3 }));
		}

		[Fact]
		public void SinIngresar_ElErrorDelServidorLlegaComoCOMException()
		{
			using KSlPclap kslPclap = Conectar();
			// A server fault reaches the caller as a COMException carrying the fault's message.
			COMException error = Assert.Throws<COMException>(() => kslPclap.Generic(DBNull.Value, out object dataOUT));
			Assert.Equal("La sesion no ha ingresado: Generic", error.Message);
		}

		[Fact]
		public void SesionPerdida_AS_GetRecordsIngresaDeNuevo()
		{
			using KSlPclap kslPclap = Ingresar();
			// The restart drops the session. AS_Execute must fail after it, while AS_GetRecords
			// must still succeed and find the new server's store empty.
			g_servidor.Terminar();
			g_servidor.Iniciar();
			object parametros = DBNull.Value;
			Assert.Throws<COMException>(() => kslPclap.AS_Execute(g_proveedor, "UPDATE", ref parametros, ref g_ownerData));
			Assert.Equal(new object[0], kslPclap.AS_GetRecords(g_proveedor, -1, out int recsOut, 0, null, ref parametros, ref g_ownerData));
			Assert.Equal(0, recsOut);
		}

		[Fact]
		public void Dispose_CierraElCanal()
		{
			KSlPclap kslPclap = Ingresar();
			kslPclap.Dispose();
			// Calls on a disposed object are expected to throw COMException.
			Assert.Throws<COMException>(() => kslPclap.Generic(DBNull.Value, out object dataOUT));
			kslPclap = Ingresar();
			// Killing the server leaves the open channel pointing at nothing.
			g_servidor.Terminar();
			try {
				COMException error = Assert.Throws<COMException>(() => kslPclap.BuscarFechaServidor());
				Assert.EndsWith("por favor ingrese nuevamente", error.Message);
				// the second call finds the channel faulted
				Assert.Throws<COMException>(() => kslPclap.BuscarFechaServidor());
				kslPclap.Dispose();
			} finally {
				// The server is restarted in finally because the other tests in this class share
				// the fixture and need it running.
				g_servidor.Iniciar();
			}
		}
	}
}
