/*
 * Keeps a list of names in a text file as one comma-separated line and offers a console menu over
 * it. Main runs the menu, which sends option 1 to a loop that adds new names, option 2 to printing
 * every stored name, and option 3 to checking one name. Each path reads the names through
 * LeerFichero and tests membership with existeNombre. grabarNombre appends without a newline,
 * which keeps all names on the single first line that LeerFichero reads.
 */
using System;
using System.IO;

namespace R28API_DrateRa
{
    internal class Program
    {
        /// <summary>
        /// Relative path, resolved against the process's working directory.
        /// </summary>
        const string FICHERO = "FicheroNombres.txt";
        const char SEPARADOR = ',';
        static void Main(string[] args)
        {
            ejercicio3();
        }

        public static void ejercicio2()
        {
            string[] nombres = LeerFichero();
            for(int i = 0; i < nombres.Length; i++)
            {
                Console.WriteLine(nombres[i]);
            }
        }

        /// <summary>
        /// Input other than "1", "2" or "3" matches no case, so the method returns without output.
        /// </summary>
        public static void ejercicio3()
        {
            Console.WriteLine("Seleccione la opcion");
            string opcion = Console.ReadLine();

            switch (opcion)
            {
                case "1":
                    ejercicio1();
                    break; 
                case "2":
                    ejercicio2();
                    break;
                case "3":
                    Console.WriteLine("Introduce un nombre a comprobar");
                    string nombreAComprobar = Console.ReadLine();
                    string[] nombres = LeerFichero();
                    if (existeNombre(nombreAComprobar, nombres))
                    {
                        Console.WriteLine("El nombre introducido ya existe");
                    }else
                    {
                        Console.WriteLine("El nombre introducido no existe");

                    }
                    break;
            }


        }
        /// <summary>
        /// Loops until the user types "0"; the counter i only numbers the prompt.
        /// </summary>
        public static void ejercicio1()
        {
            string nombre = "";
            bool salir = false;
            int i = 0;
            do
            {
                Console.WriteLine("Inserte nombre " + i + " (0 para salir)");
                nombre = Console.ReadLine();
                if (nombre.Equals("0"))
                {
                    salir = true;
                }else
                {
                    // The file is reread on each pass, so a name saved earlier in the same loop is
                    // reported as a duplicate.
                    string[] nombres = LeerFichero();
                    if (existeNombre(nombre, nombres))
                    {
                        Console.WriteLine("El Nombre ya se encuentra registrado");
                    }else
                    {
                        grabarNombre(nombre);

                    }
                }
                i++;
            } while (!salir);
        }

        public static void grabarNombre(string nombre)
        {
            StreamWriter sw = null;
            // File.AppendText creates the file if it does not exist yet.
            sw = File.AppendText(FICHERO);
            sw.Write(nombre+SEPARADOR);
            sw.Close();

        }

        public static string[] LeerFichero()
        {
            StreamReader sr = null;
            // A missing file yields this empty array, so callers loop zero times and existeNombre
            // returns false.
            string[] nombres = new string[0];
            if(File.Exists(FICHERO)){

            sr = File.OpenText(FICHERO);
            string linea = sr.ReadLine();
            sr.Close();
            // RemoveEmptyEntries drops the empty piece after the trailing separator, e.g.
            // "Ana,Luis," gives ["Ana","Luis"].
            nombres = linea.Split(SEPARADOR, StringSplitOptions.RemoveEmptyEntries);
            }
            return nombres;
        }

        //Ejercicio3 Metodo Comprobacion
        public static bool existeNombre(string nombre, string[] nombres)
        {
            for(int i = 0; i < nombres.Length; i++)
            {
                // Ordinal, case-sensitive comparison: "ana" does not match "Ana".
                if (nombre.Equals(nombres[i]))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
