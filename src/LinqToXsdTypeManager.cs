using Microsoft.Xml.Schema.Linq;
namespace urn.books { public sealed class LinqToXsdTypeManager: ILinqToXsdTypeManager {
    private static LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();
    private LinqToXsdTypeManager() { }
    /// <summary>
    /// The one type manager that every typed class of urn.books hands to the runtime.
    /// </summary>
    public static LinqToXsdTypeManager Instance { get { return typeManagerSingleton; } } } }
