// A small working replacement of the LINQ to XSD runtime (Microsoft.Xml.Schema.Linq), which no registry here
// serves: only the members that src/Grok.cs calls, as typed wrappers over live System.Xml.Linq elements.
using System; using System.Collections; using System.Collections.Generic; using System.IO; using System.Linq; using System.Xml; using System.Xml.Linq; using System.Xml.Schema;
namespace Microsoft.Xml.Schema.Linq {
public interface ILinqToXsdTypeManager { }
public enum SchemaOrigin { Element, Fragment }
public interface IXMetaData {
    Dictionary<XName, Type> LocalElementsDictionary { get; } ContentModelEntity GetContentModel(); XTypedElement Content { get; }
    XName SchemaName { get; } SchemaOrigin TypeOrigin { get; } ILinqToXsdTypeManager TypeManager { get; } }
/// <summary>
/// Where a new child element goes. Default appends it; a sequence puts it before the first child that the
/// sequence names later.
/// </summary>
public class ContentModelEntity {
    public static readonly ContentModelEntity Default = new ContentModelEntity();
    internal virtual void AddElement(XElement parent, XElement child) { parent.Add(child); } }
public class NamedContentModelEntity: ContentModelEntity {
    internal readonly XName Name;
    public NamedContentModelEntity(XName name) { Name = name; } }
public class SequenceContentModelEntity: ContentModelEntity {
    private readonly List<XName> names;
    public SequenceContentModelEntity(ContentModelEntity[] items) { names = items.Cast<NamedContentModelEntity>().Select(i => i.Name).ToList(); }
    internal override void AddElement(XElement parent, XElement child) {
        int rank = names.IndexOf(child.Name);
        XElement next = parent.Elements().FirstOrDefault(e => names.IndexOf(e.Name) > rank);
        if (next == null) { parent.Add(child); } else { next.AddBeforeSelf(child); } } }
public abstract class XTypedElement {
    private XElement xElement;
    /// <summary>
    /// The element this wraps; a new typed element gets an empty one named after its schema name.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public virtual XElement Untyped { get { if (xElement == null) { xElement = new XElement(((IXMetaData)this).SchemaName); } return xElement; } set { xElement = value; } }
    /// <summary>
    /// A type that is no root wrapper is its own content.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public XTypedElement Content { get { return this; } }
    public abstract XTypedElement Clone();
    protected XElement GetElement(XName name) { return Untyped.Element(name); }
    protected void SetElement(XName name, object value, XmlSchemaDatatype datatype) {
        XElement element = Untyped.Element(name);
        if (value == null) { if (element != null) { element.Remove(); } return; }
        string text = (string)datatype.ChangeType(value, typeof(string));
        if (element != null) { element.Value = text; return; }
        ((IXMetaData)this).GetContentModel().AddElement(Untyped, new XElement(name, text)); }
    protected XAttribute Attribute(XName name) { return Untyped.Attribute(name); }
    protected void SetAttribute(XName name, object value, XmlSchemaDatatype datatype) { Untyped.SetAttributeValue(name, value == null ? null : datatype.ChangeType(value, typeof(string))); }
    public override string ToString() { return Untyped.ToString(); } }
/// <summary>
/// A live view over the children of a container named itemName: reads, adds and removes go straight to the
/// XML, and an enumeration walks the children lazily, so removing the current one ends it.
/// </summary>
public class XTypedList<T>: IList<T> where T: XTypedElement, new() {
    private readonly XTypedElement container; private readonly ILinqToXsdTypeManager typeManager; private readonly XName itemName;
    public XTypedList(XTypedElement container, ILinqToXsdTypeManager typeManager, XName itemName) { this.container = container; this.typeManager = typeManager; this.itemName = itemName; }
    public static XTypedList<T> Initialize(XTypedElement container, ILinqToXsdTypeManager typeManager, IEnumerable<T> items, XName itemName) {
        XTypedList<T> list = new XTypedList<T>(container, typeManager, itemName);
        XTypedServices.SetList(list, items);
        return list; }
    private List<XElement> Items { get { return container.Untyped.Elements(itemName).ToList(); } }
    private XElement Prepare(T item) { XElement element = XTypedServices.GetCloneIfRooted(item).Untyped; element.Name = itemName; return element; }
    private T Typed(XElement element) { return XTypedServices.ToXTypedElement<T>(element, typeManager); }
    public T this[int index] { get { return Typed(Items[index]); } set { Items[index].ReplaceWith(Prepare(value)); } }
    public int Count { get { return Items.Count; } }
    public bool IsReadOnly { get { return false; } }
    public void Add(T item) { ((IXMetaData)container).GetContentModel().AddElement(container.Untyped, Prepare(item)); }
    public void Insert(int index, T item) { if (index == Count) { Add(item); } else { Items[index].AddBeforeSelf(Prepare(item)); } }
    public int IndexOf(T item) { return Items.IndexOf(item.Untyped); }
    public bool Contains(T item) { return IndexOf(item) >= 0; }
    public bool Remove(T item) { if (!Contains(item)) { return false; } item.Untyped.Remove(); return true; }
    public void RemoveAt(int index) { Items[index].Remove(); }
    public void Clear() { container.Untyped.Elements(itemName).Remove(); }
    public void CopyTo(T[] array, int arrayIndex) { foreach (T item in this) { array[arrayIndex++] = item; } }
    public IEnumerator<T> GetEnumerator() { return container.Untyped.Elements(itemName).Select(Typed).GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); } }
public static class XTypedServices {
    /// <summary>
    /// Wraps the element itself, with no copy. A type that stands for a global element maps only an element
    /// of its schema name; otherwise null.
    /// </summary>
    public static T ToXTypedElement<T>(XElement xe, ILinqToXsdTypeManager typeManager) where T: XTypedElement, new() {
        if (xe == null) { return null; }
        T typed = new T(); IXMetaData metaData = (IXMetaData)typed;
        if (metaData.TypeOrigin == SchemaOrigin.Element && metaData.SchemaName != xe.Name) { return null; }
        typed.Untyped = xe;
        return typed; }
    public static W ToXTypedElement<W, T>(XElement xe, ILinqToXsdTypeManager typeManager) where W: XTypedElement, new() where T: XTypedElement, new() { return ToXTypedElement<W>(xe, typeManager); }
    public static W Load<W, T>(string xmlFile, ILinqToXsdTypeManager typeManager) where W: XTypedElement, new() where T: XTypedElement, new() { return ToXTypedElement<W, T>(XElement.Load(xmlFile), typeManager); }
    public static W Parse<W, T>(string xml, ILinqToXsdTypeManager typeManager) where W: XTypedElement, new() where T: XTypedElement, new() { return ToXTypedElement<W, T>(XElement.Parse(xml), typeManager); }
    public static void Save(string xmlFile, XElement xe) { xe.Save(xmlFile); }
    public static void Save(TextWriter tw, XElement xe) { xe.Save(tw); }
    public static void Save(XmlWriter xmlWriter, XElement xe) { xe.Save(xmlWriter); }
    public static XTypedElement GetCloneIfRooted(XTypedElement typed) { return typed.Untyped.Parent == null ? typed : typed.Clone(); }
    /// <summary>
    /// The root wrapper takes over its content's element, renamed to the root's schema name.
    /// </summary>
    public static void SetName(XTypedElement root, XTypedElement type) { type.Untyped.Name = ((IXMetaData)root).SchemaName; root.Untyped = type.Untyped; }
    public static T CloneXTypedElement<T>(T source) where T: XTypedElement, new() { return new T { Untyped = new XElement(source.Untyped) }; }
    public static void SetList<T>(XTypedList<T> list, IEnumerable<T> items) where T: XTypedElement, new() {
        List<T> newItems = items.ToList();
        list.Clear();
        foreach (T item in newItems) { list.Add(item); } }
    public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype) { return element == null ? default(T) : ParseValue<T>(element.Value, datatype); }
    public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype) { return attribute == null ? default(T) : ParseValue<T>(attribute.Value, datatype); }
    private static T ParseValue<T>(string text, XmlSchemaDatatype datatype) { return (T)datatype.ParseValue(text, null, null); } } }
