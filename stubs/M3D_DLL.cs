// Stand-in for the M3D_DLL library: girl.cs and sphere.cs import it and call nothing in it.
namespace M3D_DLL
{
}
