// Stand-in for the Vcl bridge: loads a library from beside an assembly.
using System;
using System.IO;
using System.Reflection;

namespace Vcl
{
    public static class Imports
    {
        static long _LastHandle;

        public static IntPtr VCL_LoadLibrary( Assembly assembly, string name )
        {
            var path = Path.Combine( Path.GetDirectoryName( assembly.Location ), name );
            if( !File.Exists( path ) )
                return IntPtr.Zero;

            Console.WriteLine( "Loaded " + path );
            return new IntPtr( ++_LastHandle );
        }
    }

    public class VclControlDesigner { }
    public class VclHostControlDesigner { }
    public class VclComponentDesigner { }
    public class VclPropertyEditor { }
}
