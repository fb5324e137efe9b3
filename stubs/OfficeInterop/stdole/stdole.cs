// Stand-in for the OLE type library assembly stdole (part of the Windows/Office host, not in this tree):
// only the type the add-in names, so the add-in compiles here.
namespace stdole
{
    public interface IPictureDisp
    {
    }
}
