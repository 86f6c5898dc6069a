// Stand-in for the plotting package: says it is ready when first touched.
using System;

namespace Ixvotix.PlotLabBasic
{
    public class Package
    {
        public static void ____ForceInit____()
        {
        }

        static Package()
        {
            Console.WriteLine( "PlotLabBasic package ready" );
        }
    }
}
