/*
 * Tests the shared loader behind the local designers and editors, reading and resetting its
 * private static library handle by reflection. The first test checks that the first designer loads
 * the package and later ones reuse the handle. The second checks that a missing package file
 * leaves the handle zero and is retried. The third loads the assembly afresh and runs its module
 * constructor.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using Xunit;

namespace Ixvotix.Design.SignalLab.Tests
{
    public class DesignerTests
    {
        /// <summary>
        /// Null target in GetValue and SetValue below because the field is static.
        /// </summary>
        static readonly FieldInfo _Handle = typeof( LocalEditorsAccess ).GetField( "_LibraryHandle", BindingFlags.NonPublic | BindingFlags.Static );
        static readonly string _Package = Path.Combine( AppContext.BaseDirectory, "SignalLabDsnVSD16.bpl" );

        [Fact]
        public void EachDesignerLoadsThePackageOnce()
        {
            new LocalControlDesigner();
            var handle = _Handle.GetValue( null );
            Assert.NotEqual( IntPtr.Zero, handle );
            new LocalHostControlDesigner();
            new LocalComponentDesigner();
            new LocalPropertyEditor();
            LocalEditorsAccess.GetDesigner();
            Assert.Equal( handle, _Handle.GetValue( null ) );
        }

        [Fact]
        public void RetriesWhileThePackageIsMissing()
        {
            File.Move( _Package, _Package + ".away" );
            // Clearing the cached handle forces the next designer to look for the file again.
            _Handle.SetValue( null, IntPtr.Zero );
            new LocalComponentDesigner();
            Assert.Equal( IntPtr.Zero, _Handle.GetValue( null ) );
            File.Move( _Package + ".away", _Package );
            new LocalComponentDesigner();
            Assert.NotEqual( IntPtr.Zero, _Handle.GetValue( null ) );
        }

        [Fact]
        public void LoadingTheAssemblyLoadsThePackage()
        {
            var output = new StringWriter();
            // Output is captured because the stub loader prints the full path it loaded.
            Console.SetOut( output );
            // A new load context gets its own copy of the assembly, with statics and module
            // constructor not yet run.
            var assembly = new AssemblyLoadContext( "fresh" ).LoadFromAssemblyPath( typeof( LocalEditorsAccess ).Assembly.Location );
            RuntimeHelpers.RunModuleConstructor( assembly.ManifestModule.ModuleHandle );
            Assert.Contains( "SignalLabDsnVSD16.bpl", output.ToString() );
        }
    }
}
