// Stand-in: the ADOX ("ADO Ext. for DDL and Security") COM type library declarations that the
// interop interfaces in src/CatalogInterfaces and src/Permissions name and the repository does not hold.
// Nothing in the program calls ADOX; these only let those declarations compile.
namespace Permissions
{
    public enum ObjectTypeEnum { ProviderSpecific = -1, Table = 1, Column = 2, Database = 3, Procedure = 4, View = 5 }
    public enum PermissionScope { Grant = 1, Set = 2, Deny = 3, Revoke = 4 }
}

namespace CatalogInterfaces
{
    public interface ICatalog { }
}

namespace App.Dialogs
{
    public interface ICatalogCollection { }
    public interface IDirectoryEntry { }
    public interface IColumnsContainer { }
    public interface IParentCatalogHolder { }
    public enum AppendOption { wu = 202 }
}

namespace B
{
    public interface DirectoryMember { }
}
