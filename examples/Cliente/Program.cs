/*
 * Runs one client session against an application server. The first two arguments name the server
 * and service, and the third is the user for ProgramLogin. Only a login answer of 0 lets it go on
 * to apply updates, read records, get the server date, set a company and run a query. Each result
 * is printed.
 */
using System;
using KSlPclapBD;

namespace Cliente
{
	// Does the part of the Delphi MIDAS client: creates KSlPclap, connects it, logs in and makes its first calls.
	class Program
	{
		/// <summary>
		/// Turns nested object arrays into bracketed text recursively, e.g. {1, {2, 3}} gives "[1,
		/// [2, 3]]"; other values go through Convert.ToString, so null prints as empty.
		/// </summary>
		static string Texto(object pValor)
		{
			return pValor is object[] arreglo ? "[" + string.Join(", ", Array.ConvertAll(arreglo, Texto)) + "]" : Convert.ToString(pValor);
		}

		static void Main(string[] args)
		{
			using (KSlPclap kslPclap = new KSlPclap()) {
				kslPclap.Set_Appserver(args[0], args[1]);
				object dataOUT;
				string txtError;
				int respuesta = kslPclap.ProgramLogin(new object[] { args[2] }, out dataOUT, out txtError);
				Console.WriteLine("ProgramLogin: " + respuesta + " " + Texto(dataOUT) + " " + txtError);
				if (respuesta != 0) {
					return;
				}
				int errores;
				object ownerData = null;
				object parametros = DBNull.Value;
				Console.WriteLine("AS_ApplyUpdates: " + Texto(kslPclap.AS_ApplyUpdates("Clientes", new object[] { args[2] }, -1, out errores, ref ownerData)));
				Console.WriteLine("AS_GetRecords: " + Texto(kslPclap.AS_GetRecords("Clientes", -1, out int recsOut, 0, null, ref parametros, ref ownerData)) + " " + recsOut);
				Console.WriteLine("BuscarFechaServidor: " + kslPclap.BuscarFechaServidor());
				kslPclap.AsignaEmpresa(new object[] { "Empresa" });
				respuesta = kslPclap.EjecutarSQL(new object[] { "SELECT 1" }, out dataOUT, out txtError);
				Console.WriteLine("EjecutarSQL: " + respuesta + " " + Texto(dataOUT) + " " + txtError);
			}
		}
	}
}
