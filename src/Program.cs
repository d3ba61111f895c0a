/*
 * Asks on the console for a folder, repeating until one exists or input ends, then reads every
 * file directly inside it line by line. The first line of each file is read as a header holding
 * two numbers and a heading. Each later line is split into two leading fields and a third value.
 * The parsed values live in locals that are reset for each file.
 */
using System;
using System.IO;

namespace Generování_stavebního_plánu
{
    class Program
    {
        static void Main( string[] args )
        {
            System.Console.Write("Zadejte cestu k adresáří pro zvolení generování stavebního plánu (ukončete znakem '/'): ");
            string cestaKAdresari = System.Console.ReadLine();
            // Directory.Exists also returns false for null, so ended input enters this loop and is
            // caught by the null check.
            while ( Directory.Exists( cestaKAdresari ) == false )
            {
                // Input has ended, so no folder can be typed any more.
                if ( cestaKAdresari == null )
                {
                    return;
                }
                System.Console.WriteLine("Cesta neexistuje zadejte jinou (ukončete znakem '/'): ");
                cestaKAdresari = System.Console.ReadLine();
            }
            // Lists only the files directly in the folder, not those in subfolders.
            string[] soubory = Directory.GetFiles( cestaKAdresari );
            for ( int i = 0; i < soubory.Length; i++ )
            {
                string cestaKSouboru = soubory[i];
                using FileStream file = File.OpenRead( cestaKSouboru );
                using StreamReader streamReader = new StreamReader( file );
                string line = String.Empty;
                int lineIndex = 0;
                int bunka = 0;
                int spojena = 0;
                string text = String.Empty;
                while ( (line = streamReader.ReadLine()) != null )
                {
                    if ( lineIndex == 0 )
                    {
                        // Splitting on single spaces keeps an empty field for each extra space: "3
                        // 5 Title" gives 3, empty, 5, Title, so bunka is 3, spojena is 5 and text
                        // is Title.
                        string[] data = line.Split( ' ' );
                        bunka = int.Parse( data[0] );
                        int index = 1;
                        for ( int j = 1; j < data.Length; j++ )
                        {
                            if ( data[j] != "" )
                            {
                                spojena = int.Parse( data[j] );
                                index = j + 1;
                                // Jumping j to the end stops the loop at the first non-empty
                                // field.
                                j = data.Length;
                            }
                        }
                        // The heading is the next non-empty field; it may be missing.
                        while ( index < data.Length && data[index] == "" )
                        {
                            index++;
                        }
                        text = index < data.Length ? data[index] : String.Empty;
                    }
                    else
                    {
                        string[] data = line.Split( ' ' );
                        string res1 = data[0];
                        string res2 = data[1];
                        string res3 = String.Empty;
                        // res3 is the first non-empty field after the second one, or empty if
                        // there is none.
                        for ( int j = 2; j < data.Length; j++ )
                        {
                            if ( data[j] != "" )
                            {
                                res3 = data[j];
                                j = data.Length;
                            }
                        }
                    }
                    lineIndex++;
                }
            }
        }
    }
}
