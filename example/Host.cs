#:project ../src
// Does the designer host's part: creates each named designer or editor from its type name.
foreach( var name in args )
{
    Activator.CreateInstance( Type.GetType( "Ixvotix.Design.SignalLab." + name + ", Ixvotix.Design.SignalLab" ) );
    Console.WriteLine( "Created " + name );
}
