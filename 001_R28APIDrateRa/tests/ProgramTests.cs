using System;
using System.IO;
using Xunit;

namespace R28API_DrateRa.Tests
{
    //Todas las pruebas en una clase: cambian la carpeta de trabajo y la consola, asi no corren en paralelo
    public class ProgramTests : IDisposable
    {
        const string DATOS = "Datos de entrada_20250303/";
        readonly string carpetaAnterior = Directory.GetCurrentDirectory();
        readonly string carpeta = Directory.CreateTempSubdirectory().FullName;
        readonly TextReader entradaAnterior = Console.In;
        readonly TextWriter salidaAnterior = Console.Out;

        public ProgramTests()
        {
            Directory.SetCurrentDirectory(carpeta);
            Directory.CreateDirectory(DATOS + "Refranes1");
            Directory.CreateDirectory(DATOS + "Refranes2");
            Directory.CreateDirectory(DATOS + "RefranesJuegos2");
            File.WriteAllText("NombresSolo.txt", "Previo\n");
        }

        public void Dispose()
        {
            Console.SetIn(entradaAnterior);
            Console.SetOut(salidaAnterior);
            Directory.SetCurrentDirectory(carpetaAnterior);
            Directory.Delete(carpeta, true);
        }

        //Arranca el programa como lo hace el usuario, escribiendo la opcion en la consola
        static void Ejecutar(string opcion)
        {
            Console.SetIn(new StringReader(opcion + "\n"));
            Console.SetOut(new StringWriter());
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        }

        [Fact]
        public void Opcion1_AnadeCadaLineaSinEspacios()
        {
            File.WriteAllText(DATOS + "txtRefranesJuegos2.txt", "  Ana \nLuis");

            Ejecutar("1");

            Assert.Equal(new[] { "Previo", "Ana", "Luis" }, File.ReadAllLines("NombresSolo.txt"));
        }

        [Fact]
        public void Opcion2_AnadeLosNombresQueSoloEstanEnRefranes1()
        {
            File.WriteAllText(DATOS + "Refranes1/RefranesNombresSolo.txt", "Ana\nLuis\nMarta\nPedro\n");
            File.WriteAllText(DATOS + "Refranes2/RefranesNombresSolo.txt", "Luis\n");
            File.WriteAllText(DATOS + "RefranesJuegos2/RefranesJuegosNombresSolo.txt", "Marta\n");

            Ejecutar("2");

            Assert.Equal(new[] { "Previo", "Ana", "Pedro" }, File.ReadAllLines("NombresSolo.txt"));
        }

        [Fact]
        public void Opcion3_SustituyeElFicheroSinRepetidos()
        {
            File.WriteAllText(DATOS + "Refranes1/RefranesNombresSolo.txt", "Ana\nLuis\nAna\n");

            Ejecutar("3");

            Assert.Equal(new[] { "Ana", "Luis" }, File.ReadAllLines("NombresSolo.txt"));
        }
    }
}
