/*
 * Maps a books XML document onto typed C# objects and drives them from a small Windows form. The
 * books wrapper holds a BooksForm content object, and its book list yields BookForm items. Each
 * BookForm property reads or writes a child element or attribute of the underlying XElement, so
 * edits go straight into the XML tree. Form1 loads one document through a file dialog in its
 * constructor and keeps it in a single field that all five button handlers share. The handlers
 * that change data save the whole tree to a fixed file name rather than to the file that was
 * opened.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Configuration; using System.Diagnostics; using System.Linq; using System.Text; using System.Windows.Forms; using System.Xml.Linq; using System.Xml.Schema; using Microsoft.Xml.Schema.Linq; using urn.books;
namespace urn.books { public class books: XTypedElement, IXMetaData {
    /// <summary>
    /// Holds the typed content that actually carries the book list; the wrapper only forwards to it
    /// and adds the root element name.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private BooksForm ContentField;
    /// <summary>
    /// Both constructors go through SetInnerType, so the content is always prepared the same way
    /// whether it is new or supplied by the caller.
    /// </summary>
    public books() { SetInnerType(new BooksForm()); } public books(BooksForm content) { SetInnerType(content); }
    /// <summary>
    /// The book list belongs to the content object, so reading or replacing it here acts on the
    /// same list that ContentField exposes.
    /// </summary>
    public System.Collections.Generic.IList<BookForm> book { get { return ContentField.book; } set { ContentField.book = value; } } public BooksForm Content { get { return ContentField; } }
    public static explicit operator books(System.Xml.Linq.XElement xe) { return XTypedServices.ToXTypedElement<books, BooksForm>(xe, LinqToXsdTypeManager.Instance); }
    public void Save(System.IO.TextWriter tw) { XTypedServices.Save(tw, Untyped); }
    public void Save(System.Xml.XmlWriter xmlWriter) { XTypedServices.Save(xmlWriter, Untyped); }
    public void Save(string xmlFile) { XTypedServices.Save(xmlFile, Untyped); }
    public static books Load(string xmlFile) { return XTypedServices.Load<books, BooksForm>(xmlFile, LinqToXsdTypeManager.Instance); }
    public static books Parse(string xml) { return XTypedServices.Parse<books, BooksForm>(xml, LinqToXsdTypeManager.Instance); }
    /// <summary>
    /// Clones the content and wraps the copy in a new books, so the clone shares no XML nodes with
    /// the original.
    /// </summary>
    public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() { return new books((BooksForm)Content.Clone()); }
    private void SetInnerType(BooksForm ContentField) {
        // GetCloneIfRooted guards against adopting content that already sits inside another tree,
        // so two wrappers do not end up sharing one element.
        this.ContentField = (BooksForm)XTypedServices.GetCloneIfRooted(ContentField);
        // Gives the content element the books root name, so saving writes a books element rather
        // than one named after the content type.
        XTypedServices.SetName(this, this.ContentField); }
    /// <summary>
    /// Setting the raw element must update both this wrapper and its content; if only the base were
    /// set, the book list would keep reading the old tree.
    /// </summary>
    public override System.Xml.Linq.XElement Untyped { get { return base.Untyped; } set { base.Untyped = value; ContentField.Untyped = value; } }
/// <summary>
/// The wrapper has no child elements of its own, so it reports the content's element map.
/// </summary>
System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary { get { IXMetaData metaData = Content; return metaData.LocalElementsDictionary; } }
Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() { return ContentModelEntity.Default; }
Microsoft.Xml.Schema.Linq.XTypedElement Microsoft.Xml.Schema.Linq.IXMetaData.Content { get { return Content; } }
[DebuggerBrowsable(DebuggerBrowsableState.Never)] System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName { get { return XName.Get("books", "urn:books"); } }
[DebuggerBrowsable(DebuggerBrowsableState.Never)] Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }
[DebuggerBrowsable(DebuggerBrowsableState.Never)] Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } } }
public class BooksForm: XTypedElement, IXMetaData {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private XTypedList<BookForm> bookField;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Dictionary<XName, Type> localElementDictionary;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static ContentModelEntity contentModel;
    /// <summary>
    /// The dictionary must exist before BuildElementDictionary adds to it; if these two steps were
    /// swapped, the type initializer would fail with a null reference.
    /// </summary>
    static BooksForm() {
        localElementDictionary = new Dictionary<XName, Type>();
        BuildElementDictionary();
        // The content model is a sequence of repeated book elements with no namespace, which
        // matches the names used by the list below.
        contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("book", "")) }); }
    public BooksForm() { } 
    public System.Collections.Generic.IList<BookForm> book {
        get {
            // The list wrapper is created on first read and bound to this element, so later adds
            // and removes change the XML children directly.
            if (bookField == null) { bookField = new XTypedList<BookForm>(this, LinqToXsdTypeManager.Instance, XName.Get("book", "")); }
            return bookField; }
        set {
            // Assigning null only drops the cached list object; the next read builds a fresh one
            // over whatever book elements the tree still holds.
            if (value == null) { bookField = null; return; }
            // With no list yet, Initialize builds one from the given items; once a list exists,
            // SetList replaces its contents instead.
            if (bookField == null) { bookField = XTypedList<BookForm>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("book", "")); return; }
            XTypedServices.SetList<BookForm>(bookField, value); } } 
    public static explicit operator BooksForm(System.Xml.Linq.XElement xe) { return XTypedServices.ToXTypedElement<BooksForm>(xe, LinqToXsdTypeManager.Instance); }
    public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<BooksForm>(this); }
    /// <summary>
    /// Tells the type manager that a child named book is to be typed as BookForm.
    /// </summary>
    private static void BuildElementDictionary() { localElementDictionary.Add(XName.Get("book", ""), typeof(BookForm)); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }
    Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() { return contentModel; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName { get { return XName.Get("BooksForm", "urn:books"); } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } } }
public class BookForm: XTypedElement, IXMetaData {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Dictionary<XName, Type> localElementDictionary;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static ContentModelEntity contentModel;
    static BookForm() {
        localElementDictionary = new Dictionary<XName, Type>();
        BuildElementDictionary();
        // The order here is the order the child elements take in a book: author, title, genre,
        // price, pub_date, then review.
        contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("author", "")), new NamedContentModelEntity(XName.Get("title", "")),
            new NamedContentModelEntity(XName.Get("genre", "")), new NamedContentModelEntity(XName.Get("price", "")),
            new NamedContentModelEntity(XName.Get("pub_date", "")), new NamedContentModelEntity(XName.Get("review", "")) }); }
    public BookForm() { } 
    public string author {
        // Each getter finds the named child element and converts its text using the matching XML
        // Schema built-in datatype; the setters write the value back the same way.
        get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("author", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        set { SetElement(XName.Get("author", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); } } 
    public string title {
        get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("title", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        set { SetElement(XName.Get("title", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); } } 
    public string genre {
        get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("genre", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        set { SetElement(XName.Get("genre", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); } } 
    public float price {
        // Price is read and written as an XML Schema float, so the value 37.79f is stored in that
        // lexical form rather than in the local number format.
        get { return XTypedServices.ParseValue<float>(GetElement(XName.Get("price", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Float).Datatype); }
        set { SetElement(XName.Get("price", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Float).Datatype); } } 
    public System.DateTime pub_date {
        // Uses the XML Schema date type, so only the date part of the DateTime goes into the
        // element.
        get { return XTypedServices.ParseValue<DateTime>(GetElement(XName.Get("pub_date", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype); }
        set { SetElement(XName.Get("pub_date", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype); } } 
    public string review {
        get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("review", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        set { SetElement(XName.Get("review", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); } } 
    public string id {
        // The id lives in an attribute, not a child element, which is why it appears in neither
        // the element dictionary nor the content model.
        get { return XTypedServices.ParseValue<string>(Attribute(XName.Get("id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        set { SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); } } 
    public static explicit operator BookForm(System.Xml.Linq.XElement xe) { return XTypedServices.ToXTypedElement<BookForm>(xe, LinqToXsdTypeManager.Instance); }
    public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<BookForm>(this); }
    /// <summary>
    /// Maps each child name to its CLR type; Dictionary.Add throws on a repeated key, so listing a
    /// name twice would break the type initializer.
    /// </summary>
    private static void BuildElementDictionary() {
        localElementDictionary.Add(XName.Get("author", ""), typeof(string));
        localElementDictionary.Add(XName.Get("title", ""), typeof(string));
        localElementDictionary.Add(XName.Get("genre", ""), typeof(string));
        localElementDictionary.Add(XName.Get("price", ""), typeof(float));
        localElementDictionary.Add(XName.Get("pub_date", ""), typeof(DateTime));
        localElementDictionary.Add(XName.Get("review", ""), typeof(string)); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }
    Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() { return contentModel; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName { get { return XName.Get("BookForm", "urn:books"); } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } } } }
namespace LINQtoXSDWindowsApplication1 { public partial class Form1: Form {
    /// <summary>
    /// Stays null when the user cancels the open dialog; every handler below checks for that and
    /// then does nothing.
    /// </summary>
    private books m_books_database;
    /// <summary>
    /// Builds a new book without a review, appends it to the loaded list, and writes the whole
    /// document to books_create.xml in the working directory.
    /// </summary>
    void button_create_book_Click(object sender, EventArgs e) {
        if (m_books_database == null) return;
        BookForm newBook = new BookForm();
        newBook.author = "Andrew Troelsen";
        newBook.genre = "Programming";
        newBook.id = "bk004";
        newBook.price = 37.79f;
        // Convert.ToDateTime parses with the current culture, which reads this year-month-day text
        // the same way in common cultures.
        newBook.pub_date = Convert.ToDateTime("2007-12-07");
        newBook.title = "Pro C# 2008 and the .NET 3.5 Platform";
        // Adding to the typed list adds a book element to the in-memory tree, so the save that
        // follows includes it.
        m_books_database.book.Add(newBook);
        m_books_database.Save("books_create.xml"); }
    void button_delete_book_Click(object sender, EventArgs e) {
        if (m_books_database == null) return;
        // This is a lazy query over the live list, so the loop below takes a copy of it first.
        // Every book whose id equals "bk001" is a target.
        var matches = from c in m_books_database.book where c.id.CompareTo("bk001") == 0 select c;
        foreach (BookForm match in matches.ToList()) { m_books_database.book.Remove(match); }
        // Saves after the loop even when nothing matched, so books_deleted.xml is written on every
        // click.
        m_books_database.Save("books_deleted.xml"); }
    void button_list_books_and_authors_Click(object sender, EventArgs e) {
        if (m_books_database == null) return;
        // Projects each book into one display string; price.ToString uses the current culture, so
        // the decimal separator follows the user's settings.
        var lines = from c in m_books_database.book select c.title + " (" + c.author + ") Price:" + c.price.ToString() + "$";
        // Binding a list of strings makes the list box show each line as is.
        listBox1.DataSource = lines.ToList(); } 
    void button_list_books_Click(object sender, EventArgs e) {
        if (m_books_database == null) return;
        var allBooks = from c in m_books_database.book select c;
        // Each ToList runs the query again and builds its own list, so the list box and the grid
        // hold separate lists of the same BookForm objects.
        listBox1.DataSource = allBooks.ToList();
        // The grid builds its columns from the public properties of the bound items.
        dataGridView1.DataSource = allBooks.ToList(); }
    void button_modify_price_Click(object sender, EventArgs e) {
        if (m_books_database == null) return;
        var matches = from c in m_books_database.book where c.id.CompareTo("bk001") == 0 select c;
        // Only the first matching book is changed, even if several share the id.
        BookForm match = matches.FirstOrDefault();
        if (match != null) {
            // The setter writes straight into the XML element, and the file is saved only when a
            // match was found.
            match.price = 1234f;
            m_books_database.Save("books_price_modified.xml"); } }
    /// <summary>
    /// The open dialog runs inside the constructor, before the form is shown, so the choice is made
    /// before any button can be clicked.
    /// </summary>
    public Form1() {
        InitializeComponent();
        openFileDialog1.Filter = "XML file (*.xml)|*.xml";
        openFileDialog1.FileName = "books.xml";
        // If Load throws, the exception leaves the constructor and the form is never created.
        if (openFileDialog1.ShowDialog() == DialogResult.OK) { m_books_database = books.Load(openFileDialog1.FileName); return; }
        m_books_database = null; }
    /// <summary>
    /// Disposes the designer's container only when called from Dispose rather than from a
    /// finalizer.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) { components.Dispose(); }
        base.Dispose(disposing); } } }
namespace LINQtoXSDWindowsApplication1 { static class Program {
    /// <summary>
    /// Windows Forms and its common dialogs need a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    static void Main() {
        // Must run before any control is created for the visual styles to apply.
        Application.EnableVisualStyles();
        Application.Run(new Form1()); } } }
namespace LINQtoXSDWindowsApplication1 { partial class Form1 {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Creates the controls, sets their layout, and wires each button's Click to its handler;
    /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end so that
    /// layout runs once.
    /// </summary>
    void InitializeComponent() {
        this.listBox1 = new System.Windows.Forms.ListBox();
        this.button_list_books = new System.Windows.Forms.Button();
        this.button_list_books_and_authors = new System.Windows.Forms.Button();
        this.button_modify_price = new System.Windows.Forms.Button();
        this.button_delete_book = new System.Windows.Forms.Button();
        this.button_create_book = new System.Windows.Forms.Button();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.SuspendLayout();
        this.listBox1.FormattingEnabled = true;
        this.listBox1.Location = new System.Drawing.Point(12, 41);
        this.listBox1.Name = "listBox1";
        this.listBox1.Size = new System.Drawing.Size(663, 82);
        this.listBox1.TabIndex = 0;
        this.button_list_books.Location = new System.Drawing.Point(12, 12);
        this.button_list_books.Name = "button_list_books";
        this.button_list_books.Size = new System.Drawing.Size(101, 23);
        this.button_list_books.TabIndex = 1;
        this.button_list_books.Text = "List books";
        this.button_list_books.UseVisualStyleBackColor = true;
        this.button_list_books.Click += new System.EventHandler(this.button_list_books_Click);
        this.button_list_books_and_authors.Location = new System.Drawing.Point(121, 12);
        this.button_list_books_and_authors.Name = "button_list_books_and_authors";
        this.button_list_books_and_authors.Size = new System.Drawing.Size(140, 23);
        this.button_list_books_and_authors.TabIndex = 2;
        this.button_list_books_and_authors.Text = "List books and authors";
        this.button_list_books_and_authors.UseVisualStyleBackColor = true;
        this.button_list_books_and_authors.Click += new System.EventHandler(this.button_list_books_and_authors_Click);
        this.button_modify_price.Location = new System.Drawing.Point(270, 12);
        this.button_modify_price.Name = "button_modify_price";
        this.button_modify_price.Size = new System.Drawing.Size(101, 23);
        this.button_modify_price.TabIndex = 3;
        this.button_modify_price.Text = "Modify price";
        this.button_modify_price.UseVisualStyleBackColor = true;
        this.button_modify_price.Click += new System.EventHandler(this.button_modify_price_Click);
        this.button_delete_book.Location = new System.Drawing.Point(377, 12);
        this.button_delete_book.Name = "button_delete_book";
        this.button_delete_book.Size = new System.Drawing.Size(101, 23);
        this.button_delete_book.TabIndex = 4;
        this.button_delete_book.Text = "Delete a book";
        this.button_delete_book.UseVisualStyleBackColor = true;
        this.button_delete_book.Click += new System.EventHandler(this.button_delete_book_Click);
        this.button_create_book.Location = new System.Drawing.Point(484, 12);
        this.button_create_book.Name = "button_create_book";
        this.button_create_book.Size = new System.Drawing.Size(101, 23);
        this.button_create_book.TabIndex = 5;
        this.button_create_book.Text = "Create a book";
        this.button_create_book.UseVisualStyleBackColor = true;
        this.button_create_book.Click += new System.EventHandler(this.button_create_book_Click);
        this.openFileDialog1.FileName = "openFileDialog1";
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Location = new System.Drawing.Point(12, 129);
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.Size = new System.Drawing.Size(663, 185);
        this.dataGridView1.TabIndex = 6;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(687, 337);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.button_create_book);
        this.Controls.Add(this.button_delete_book);
        this.Controls.Add(this.button_modify_price);
        this.Controls.Add(this.button_list_books_and_authors);
        this.Controls.Add(this.button_list_books);
        this.Controls.Add(this.listBox1);
        this.Name = "Form1";
        this.Text = "Form1";
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.ResumeLayout(false); }
    private System.Windows.Forms.ListBox listBox1;
    private System.Windows.Forms.Button button_list_books; private System.Windows.Forms.Button button_list_books_and_authors;
    private System.Windows.Forms.Button button_modify_price; private System.Windows.Forms.Button button_delete_book;private System.Windows.Forms.Button button_create_book; 
    private System.Windows.Forms.OpenFileDialog openFileDialog1; private System.Windows.Forms.DataGridView dataGridView1; } }
namespace LINQtoXSDWindowsApplication1.Properties { 
    [DebuggerNonUserCode]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() { }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager { get {
            // Creates the resource manager on first use, keyed by the resource base name and this
            // assembly, then returns the same instance afterward.
            if (resourceMan == null) { resourceMan = new global::System.Resources.ResourceManager("LINQtoXSDWindowsApplication1.Properties.Resources", typeof(Resources).Assembly); }
            return resourceMan; } }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture { get { return resourceCulture; } set { resourceCulture = value; } } } }
namespace LINQtoXSDWindowsApplication1.Properties { 
    internal sealed class Settings : ApplicationSettingsBase {
        /// <summary>
        /// A single shared instance is created when the class is first used, and Default always
        /// returns it.
        /// </summary>
        private static Settings defaultInstance = new Settings();
        public Settings() { } 
        public static Settings Default { get { return defaultInstance; } } } }
