/*
 * Tests options 1 to 3 of the program that reads name lists under DATOS and writes
 * NombresSolo.txt, with each test running in a fresh temporary folder set up by PruebaDeConsola.
 * The constructor seeds NombresSolo.txt with "Previo", so options 1 and 2 must keep it first,
 * while option 3 must replace it.
 */
using System.IO;
using Xunit;

namespace R28API_DrateRa.Tests
{
    public class ProgramTests : PruebaDeConsola
    {
        /// <summary>
        /// The path is relative to the temporary working folder, and the trailing slash lets
        /// subpaths be joined by plain concatenation.
        /// </summary>
        const string DATOS = "Datos de entrada_20250303/";

        public ProgramTests()
        {
            Directory.CreateDirectory(DATOS + "Refranes1");
            Directory.CreateDirectory(DATOS + "Refranes2");
            Directory.CreateDirectory(DATOS + "RefranesJuegos2");
            File.WriteAllText("NombresSolo.txt", "Previo\n");
        }

        [Fact]
        public void Opcion1_AnadeCadaLineaSinEspacios()
        {
            File.WriteAllText(DATOS + "txtRefranesJuegos2.txt", "  Ana \nLuis");

            Ejecutar("1");

            Assert.Equal(new[] { "Previo", "Ana", "Luis" }, File.ReadAllLines("NombresSolo.txt"));
        }

        //Con saltos de linea de Windows los nombres no deben guardar el '\r'
        [Theory]
        [InlineData("\n")]
        [InlineData("\r\n")]
        public void Opcion2_AnadeLosNombresQueSoloEstanEnRefranes1(string salto)
        {
            // The empty last item makes the text end with a separator; only Ana and Pedro are
            // expected because Luis and Marta appear in the other two lists.
            File.WriteAllText(DATOS + "Refranes1/RefranesNombresSolo.txt", string.Join(salto, "Ana", "Luis", "Marta", "Pedro", ""));
            File.WriteAllText(DATOS + "Refranes2/RefranesNombresSolo.txt", "Luis" + salto);
            File.WriteAllText(DATOS + "RefranesJuegos2/RefranesJuegosNombresSolo.txt", "Marta" + salto);

            Ejecutar("2");

            Assert.Equal(new[] { "Previo", "Ana", "Pedro" }, File.ReadAllLines("NombresSolo.txt"));
        }

        [Theory]
        [InlineData("\n")]
        [InlineData("\r\n")]
        public void Opcion3_SustituyeElFicheroSinRepetidos(string salto)
        {
            File.WriteAllText(DATOS + "Refranes1/RefranesNombresSolo.txt", string.Join(salto, "Ana", "Luis", "Ana", ""));

            Ejecutar("3");

            Assert.Equal(new[] { "Ana", "Luis" }, File.ReadAllLines("NombresSolo.txt"));
        }
    }
}
