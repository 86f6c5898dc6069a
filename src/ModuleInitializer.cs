/*
 * When the module loads, reflection invokes each type's public ____ForceInit____ method, so any
 * static constructor behind it runs early; all exceptions are swallowed.
 */
namespace Ixvotix.Design.SignalLab
{
    public static class ModuleInitializer
    {    
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Run()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			try
			{
				foreach( var type in assembly.GetTypes() )
				{
					// Per-type catch keeps one failing type from stopping the rest.
					try
					{
		                var method = type.GetMethod("____ForceInit____");
		                if( method != null )
		                    method.Invoke(null, null);
					}
					catch
					{
					}
				}
			}
			catch
			{
			}			
        }
    }
}
