/*
 * Tests the comma-separated register FicheroNombres.txt, driven only by console input: option 1
 * reads names until 0, option 2 lists them and option 3 checks one.
 */
using System;
using System.IO;
using Xunit;

namespace R28API_DrateRa.Tests
{
    public class ProgramTests : PruebaDeConsola
    {
        [Fact]
        public void Opcion1_RegistraNombresHastaCero()
        {
            string salida = Ejecutar("1\nAna\nLuis\n0\n");

            // Every name, the last included, is followed by a comma.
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

            // Splitting on the platform newline puts the menu prompt first, then one name per
            // line, and the slice ignores whatever output follows.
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
            // Checking a name must not create the file.
            Assert.False(File.Exists("FicheroNombres.txt"));
        }
    }
}
