using System;
using System.IO;
using Xunit;

namespace R28API_DrateRa.Tests
{
    //Todas las pruebas en una clase: cambian la carpeta de trabajo y la consola, asi no corren en paralelo
    public class ProgramTests : IDisposable
    {
        readonly string carpetaAnterior = Directory.GetCurrentDirectory();
        readonly string carpeta = Directory.CreateTempSubdirectory().FullName;
        readonly TextReader entradaAnterior = Console.In;
        readonly TextWriter salidaAnterior = Console.Out;

        public ProgramTests()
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
        static string Ejecutar(string entrada)
        {
            StringWriter salida = new StringWriter();
            Console.SetIn(new StringReader(entrada));
            Console.SetOut(salida);
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return salida.ToString();
        }

        [Fact]
        public void Opcion1_RegistraNombresHastaCero()
        {
            string salida = Ejecutar("1\nAna\nLuis\n0\n");

            Assert.Equal("Ana,Luis,", File.ReadAllText("FicheroNombres.txt"));
            Assert.Contains("Inserte nombre 2 (0 para salir)", salida);
        }

        [Fact]
        public void Opcion1_RechazaNombreYaRegistrado()
        {
            File.WriteAllText("FicheroNombres.txt", "Ana,");

            string salida = Ejecutar("1\nAna\n0\n");

            Assert.Contains("El Nombre ya se encuentra registrado", salida);
            Assert.Equal("Ana,", File.ReadAllText("FicheroNombres.txt"));
        }

        [Fact]
        public void Opcion2_MuestraLosNombres()
        {
            File.WriteAllText("FicheroNombres.txt", "Ana,Luis,");

            string[] lineas = Ejecutar("2\n").Split(Environment.NewLine);

            Assert.Equal(new[] { "Seleccione la opcion", "Ana", "Luis" }, lineas[..3]);
        }

        [Fact]
        public void Opcion3_DiceQueElNombreExiste()
        {
            File.WriteAllText("FicheroNombres.txt", "Ana,Luis,");

            Assert.Contains("El nombre introducido ya existe", Ejecutar("3\nLuis\n"));
        }

        [Fact]
        public void Opcion3_SinFicheroNingunNombreExiste()
        {
            Assert.Contains("El nombre introducido no existe", Ejecutar("3\nAna\n"));
            Assert.False(File.Exists("FicheroNombres.txt"));
        }
    }
}
