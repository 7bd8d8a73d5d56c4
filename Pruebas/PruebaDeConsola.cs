using System;
using System.IO;

namespace R28API_DrateRa.Tests
{
    //Base de las pruebas de los dos programas, enlazada en cada proyecto de pruebas: cada prueba corre en
    //una carpeta de trabajo temporal. Cambian la carpeta y la consola del proceso, asi que cada programa
    //tiene sus pruebas en una sola clase y no corren en paralelo
    public abstract class PruebaDeConsola : IDisposable
    {
        readonly string carpetaAnterior = Directory.GetCurrentDirectory();
        readonly string carpeta = Directory.CreateTempSubdirectory().FullName;
        readonly TextReader entradaAnterior = Console.In;
        readonly TextWriter salidaAnterior = Console.Out;

        protected PruebaDeConsola()
        {
            Directory.SetCurrentDirectory(carpeta);
        }

        public void Dispose()
        {
            Console.SetIn(entradaAnterior);
            Console.SetOut(salidaAnterior);
            Directory.SetCurrentDirectory(carpetaAnterior);
            Directory.Delete(carpeta, true);
        }

        //Arranca el programa como lo hace el usuario, escribiendo en la consola, y devuelve lo que muestra
        protected static string Ejecutar(string entrada)
        {
            StringWriter salida = new StringWriter();
            Console.SetIn(new StringReader(entrada));
            Console.SetOut(salida);
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return salida.ToString();
        }
    }
}
