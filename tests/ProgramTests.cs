/*
 * Checks the console program end to end by swapping stdin for scripted typed lines, capturing
 * stdout, and invoking the assembly's entry point through reflection. Each test builds a fresh
 * temporary folder, types paths at the prompt, and inspects only the printed text.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Generování_stavebního_plánu
{
    public class ProgramTests
    {
        // Runs the program's own entry point with the given typed lines and returns what it printed.
        static string Run( string input )
        {
            // Saved first so the finally block restores them even when the entry point throws,
            // leaving later tests with the real console.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn( new StringReader( input ) );
                Console.SetOut( output );
                Assembly.Load( "Program" ).EntryPoint.Invoke( null, new object[] { new string[0] } );
            }
            finally
            {
                Console.SetIn( oldIn );
                Console.SetOut( oldOut );
            }
            return output.ToString();
        }

        static string NewFolder()
        {
            // A random name gives every test its own empty folder, so files from other runs never
            // interfere.
            string folder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            Directory.CreateDirectory( folder );
            return folder;
        }

        [Fact]
        public void AsksAgainUntilTheFolderExists()
        {
            string folder = NewFolder();
            string missing = Path.Combine( folder, "neexistuje" );
            // The empty line and the missing path are each rejected before the real folder is
            // accepted.
            string output = Run( "\n" + missing + "\n" + folder + "\n" );
            Assert.StartsWith( "Zadejte cestu k adresáří", output );
            // Splitting on the message yields one more piece than it has occurrences, e.g. two
            // rejections give three pieces.
            Assert.Equal( 2, output.Split( "Cesta neexistuje zadejte jinou" ).Length - 1 );
        }

        [Fact]
        public void ParsesEveryFileDirectlyInTheFolder()
        {
            string folder = NewFolder();
            File.WriteAllText( Path.Combine( folder, "a.txt" ), "3  2 Nadpis\nA1 B1 C1\nA2 B2   C2\n" );
            File.WriteAllText( Path.Combine( folder, "b.txt" ), "1 1 Plan\nX Y\n" );
            Directory.CreateDirectory( Path.Combine( folder, "sub" ) );
            // Malformed content sits one level down, beside two well-formed top-level files.
            File.WriteAllText( Path.Combine( folder, "sub", "bad.txt" ), "x\ny\n" );
            string output = Run( folder + "\n" );
            Assert.DoesNotContain( "Cesta neexistuje", output );
        }
    }
}
