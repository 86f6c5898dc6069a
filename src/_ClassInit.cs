/*
 * Loads the native designer library for the designer and property editor classes. The module
 * initializer's call to ____ForceInit____ runs the static constructor, which loads it first; each
 * designer constructor calls GetDesigner again, which does nothing once the handle is set.
 */
using System;

namespace Ixvotix.Design.SignalLab
{
    public class LocalEditorsAccess
    {
        public static void ____ForceInit____()
        {
        }

		/// <summary>
		/// Zero means the library is not loaded yet.
		/// </summary>
		static IntPtr _LibraryHandle = IntPtr.Zero;

		static LocalEditorsAccess()
		{
            GetDesigner();
		}

        public static void GetDesigner()
		{
			if( _LibraryHandle == IntPtr.Zero )
			{
                // Initializes the PlotLabBasic package before this library loads.
                Ixvotix.PlotLabBasic.Package.____ForceInit____();

                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			    _LibraryHandle = Vcl.Imports.VCL_LoadLibrary( assembly, "SignalLabDsnVSD16.bpl" );
			}
		}
    }

    public class LocalControlDesigner : Vcl.VclControlDesigner
    {
        public LocalControlDesigner()
        {
            LocalEditorsAccess.GetDesigner();
        }
    }
	
    public class LocalHostControlDesigner : Vcl.VclHostControlDesigner
    {
        public LocalHostControlDesigner()
        {
            LocalEditorsAccess.GetDesigner();
        }
    }

    public class LocalComponentDesigner : Vcl.VclComponentDesigner
    {
        public LocalComponentDesigner()
        {
            LocalEditorsAccess.GetDesigner();
        }
    }

    public class LocalPropertyEditor : Vcl.VclPropertyEditor
    {
        public LocalPropertyEditor()
        {
            LocalEditorsAccess.GetDesigner();
        }
    }
}
