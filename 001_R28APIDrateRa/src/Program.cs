/*
 * Reads name lists from text files under relative paths and writes the results to NombresSolo.txt
 * in the working directory. ejercicio1 copies every line of one file, trimmed, into the output.
 * ejercicio2 writes each name of the first list that appears in neither of the other two lists,
 * testing membership through existeNombre. Both of these append one name at a time through
 * grabarNombre, so the output builds up across calls. ejercicio3 instead overwrites the same file
 * with the first list's distinct names, replacing anything appended earlier, so the call order
 * decides what the file finally holds.
 */
using System;
using System.IO;
using System.Linq;

namespace R28API_DrateRa
{
    /// <summary>
    /// Holds only static methods. The one thing they share is the output file name, which is
    /// written out separately in grabarNombre and in ejercicio3.
    /// </summary>
    internal class Program
    {
        //Reto 28 API - Parte 2
        //Programa que genere diferentes ficheros con nombres de refranes e indique el hallazgo del resto de nombres
        static void Main(string[] args)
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
                    ejercicio3();
                    break;
            }
        }

        public static void ejercicio2()
        {
            //Variable que recoge el chars a usar como separador
            char[] separador = { '\r', '\n' };

            //Crear el array con todos los nombres de Refranes1
            string[] vectorNombresR1 = File.ReadAllText("Datos de entrada_20250303/Refranes1/RefranesNombresSolo.txt")
                .Trim().Split(separador, StringSplitOptions.RemoveEmptyEntries);

            //Crear el array con todos los nombres de Refranes2
            string[] vectorNombresR2 = File.ReadAllText("Datos de entrada_20250303/Refranes2/RefranesNombresSolo.txt")
                .Trim().Split(separador, StringSplitOptions.RemoveEmptyEntries);

            //Crear el array con todos los nombres de Juegos
            string[] vectorNombresJuegos = File.ReadAllText("Datos de entrada_20250303/RefranesJuegos2/RefranesJuegosNombresSolo.txt")
                .Trim().Split(separador, StringSplitOptions.RemoveEmptyEntries);

            //Bucle para identificar los nombres que estan en R1 pero no en el resto
            for (int i = 0; i < vectorNombresR1.Length; i++)
            {
                //Condicional para identificar si un nombre esta en R1 pero no en el resto
                if (!existeNombre(vectorNombresR1[i], vectorNombresR2) && !existeNombre(vectorNombresR1[i], vectorNombresJuegos))
                {
                    //No existe en el resto y se graba el nombre
                    grabarNombre(vectorNombresR1[i]);
                }
            }
        }

        //Ejercicio 3 - Lee el fichero con los Refranes1 y elimina los Nombres repetidos, escribiendo en un fichero distinto
        public static void ejercicio3()
        {
            //Array que lee el fichero con los nombres de Refranes1
            string[] nombresUnicos = File.ReadAllText("Datos de entrada_20250303/Refranes1/RefranesNombresSolo.txt")
                .Trim().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Distinct() //Elimina los repetidos
                .ToArray();

            //Escribe los nombres sin repetir en un nuevo fichero 
            File.WriteAllLines("NombresSolo.txt", nombresUnicos);
        }

        //Ejercicio 1 - Lee los nombres dentro de las carpetas y ficheros y lo graba en el fichero creado 
        public static void ejercicio1()
        {
            //Array que almacena todos los nombres
            string[] nombresSolo = LeerFichero();

            //Bucle que pasa por todos los nombres almacenados en el array nombresSolo
            foreach (string nombre in nombresSolo)
            {
                //Almacena el nombre en una linea en el fichero
                grabarNombre(nombre.Trim());
            }
        }

        //Metodo que lista todos los nombres de Refranes1,2 y Juegos2
        public static void grabarNombre(string nombre)
        {
            //Ruta en donde estaran guardados los nombres
            string filePath = "NombresSolo.txt";

            //Modo Append para que pueda ir añadiendo posteriormente mas nombres al fichero
            using (StreamWriter sw = new StreamWriter(filePath, true))
            {
                //Escribe el nombre y hace un salto de linea
                sw.WriteLine(nombre);
            }
        }

        //Metodo que lee todos los nombres del Reto28 para poder enseñarlo en un fichero por consola 
        public static string[] LeerFichero()
        {
            //Variable que recoge todos los nombres
            string textoNombres = File.ReadAllText("Datos de entrada_20250303/txtRefranesJuegos2.txt");

            //Array que divide los nombres del texto
            string[] nombres = textoNombres.Split('\n');

            // Unlike the other readers, this applies no Trim or RemoveEmptyEntries, so the text
            // "a\nb\n" returns {"a", "b", ""} and ejercicio1 writes a blank line for the last
            // entry.
            return nombres;
        }

        /// <summary>
        /// Linear search with an exact, case-sensitive string comparison, so "Ana" and "ana" count
        /// as different names. ejercicio2 calls it twice for each first-list name, so the work
        /// grows with the product of the list lengths.
        /// </summary>
        public static bool existeNombre(string nombre, string[] nombres)
        {
            foreach (var n in nombres)
            {
                if (nombre == n)
                {
                    // Stops at the first match, so duplicates in the list do not change the
                    // result.
                    return true;
                }
            }
            // Reached when no entry matched, including when the list is empty.
            return false;
        }
    }
}
