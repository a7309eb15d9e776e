/*
 * Drives Form1 through its buttons against small book catalogues written to a temporary folder,
 * then checks its list box, its grid and the files it writes; one test instead uses the typed
 * books and BookForm classes straight over the runtime in stubs. The constructor makes that folder
 * the current directory, so the relative file names used by the tests resolve there, and Dispose
 * restores it and deletes every file. Open must run before Click, ListLines or Grid, because it
 * sets form.
 */
using System; using System.Collections.Generic; using System.Globalization; using System.IO; using System.Linq; using System.Threading; using System.Windows.Forms; using System.Xml; using System.Xml.Linq; using urn.books; using Xunit;
namespace LINQtoXSDWindowsApplication1.Tests { public class Form1Tests: IDisposable {
    /// <summary>
    /// bk001 is the id the modify and delete tests expect Form1 to act on; its price 44.95 is what
    /// a reprice replaces.
    /// </summary>
    const string Book1 = "<book id='bk001'><author>Hightower, Kim</author><title>The First Book</title><genre>Fiction</genre><price>44.95</price><pub_date>2000-10-01</pub_date><review>Amazing.</review></book>";
    const string Book2 = "<book id='bk002'><author>Nagata, Suanne</author><title>Becoming Somebody</title><genre>Biography</genre><price>33.95</price><pub_date>2001-01-10</pub_date><review>Gossip.</review></book>";
    /// <summary>
    /// Only the root is qualified by urn:books; the x prefix does not reach the book children, so
    /// they stay in no namespace, which later asserts such as XName.Get("book", "") rely on.
    /// </summary>
    static string Catalogue(params string[] books) { return "<x:books xmlns:x='urn:books'>" + string.Concat(books) + "</x:books>"; }
    /// <summary>
    /// Mono's open dialog starts in the last folder it showed, and fails when that folder is gone: the tests keep
    /// one folder, and test.runsettings gives them a home of their own, where Mono keeps that setting.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "LINQtoXSDWindowsApplication1.Tests"); readonly string oldDirectory = Environment.CurrentDirectory; Form1 form;
    /// <summary>
    /// The invariant culture keeps number text such as 44.95 or 1234 the same on any machine.
    /// </summary>
    public Form1Tests() { Directory.CreateDirectory(folder); Environment.CurrentDirectory = folder; Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; }
    /// <summary>
    /// xUnit builds a new instance per test, so this runs after each one; the folder itself is kept
    /// and only its files go.
    /// </summary>
    public void Dispose() { if (form != null) { form.Dispose(); } Environment.CurrentDirectory = oldDirectory; foreach (string file in Directory.GetFiles(folder)) { File.Delete(file); } }
    /// <summary>
    /// Makes Form1 as Program.Main does. A timer answers its open dialog: the catalogue's full path typed into the
    /// file name box and Open clicked, or Cancel clicked when there is no catalogue. Then the window shows.
    /// </summary>
    void Open(string xml) {
        // The same file name serves every test; with a null xml nothing is written, so any file
        // here comes from an earlier write in the same test.
        string path = Path.Combine(folder, "catalogue.xml");
        if (xml != null) { File.WriteAllText(path, xml); }
        // A Windows Forms timer ticks only while a message loop runs, here the modal loop of the
        // dialog inside the Form1 constructor, so it is started before that constructor and
        // disposed once it returns.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) => {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            // Ticks before the dialog appears do nothing; stopping on the first hit answers the
            // dialog once.
            if (dialog == null) { return; }
            timer.Stop();
            List<Control> controls = dialog.Controls.Cast<Control>().ToList();
            // The first drop-down style combo box is taken as the file name box; a full path makes
            // the dialog's starting folder irrelevant.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == (xml == null ? "Cancel" : "Open")).PerformClick(); };
        timer.Start();
        form = new Form1(); timer.Dispose(); form.Show(); }
    /// <summary>
    /// DoEvents lets messages queued by the click run before the caller asserts; a missing control
    /// name fails the cast.
    /// </summary>
    void Click(string button) { ((Button)form.Controls[button]).PerformClick(); Application.DoEvents(); }
    List<string> ListLines() { ListBox list = (ListBox)form.Controls["listBox1"]; return list.Items.Cast<object>().Select(list.GetItemText).ToList(); }
    DataGridView Grid() { return (DataGridView)form.Controls["dataGridView1"]; }
    XElement Written(string file) { return XElement.Load(Path.Combine(folder, file)); }
    static string[] Ids(XElement catalogue) { return catalogue.Elements("book").Select(b => (string)b.Attribute("id")).ToArray(); }

    [Fact] public void OpenLoadsTheChosenCatalogueAndCancelLeavesEveryButtonIdle() {
        Open(Catalogue(Book1, Book2));
        Click("button_list_books");
        Assert.Equal(2, ListLines().Count);
        // The first form is disposed and the file deleted, so after Cancel the folder must stay
        // empty for the last assert to mean no button wrote anything.
        form.Dispose(); File.Delete(Path.Combine(folder, "catalogue.xml"));
        Open(null);
        foreach (string button in new[] { "button_list_books", "button_list_books_and_authors", "button_modify_price", "button_delete_book", "button_create_book" }) { Click(button); }
        Assert.Empty(ListLines()); Assert.Equal(0, Grid().Rows.Count); Assert.Empty(Directory.GetFiles(folder)); }
    [Fact] public void ListBooksShowsEachBookInTheListAndTheGrid() {
        Open(Catalogue(Book1, Book2));
        Click("button_list_books");
        Assert.Equal(new[] { XElement.Parse(Book1).ToString(), XElement.Parse(Book2).ToString() }, ListLines());
        // The grid is expected to list the child elements in order and the id attribute last.
        Assert.Equal(new[] { "author", "title", "genre", "price", "pub_date", "review", "id" }, Grid().Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
        Assert.Equal(2, Grid().Rows.Count);
        Assert.Equal("bk002", Grid().Rows[1].Cells["id"].Value); }
    [Fact] public void ListBooksAndAuthorsShowsTitleAuthorAndPrice() {
        Open(Catalogue(Book1, Book2));
        Click("button_list_books_and_authors");
        Assert.Equal(new[] { "The First Book (Hightower, Kim) Price:44.95$", "Becoming Somebody (Nagata, Suanne) Price:33.95$" }, ListLines()); }
    [Fact] public void ModifyPriceRepricesBk001AndWritesTheCatalogue() {
        Open(Catalogue(Book1, Book2));
        Click("button_modify_price");
        Assert.Equal(new[] { "1234", "33.95" }, Written("books_price_modified.xml").Elements("book").Select(b => (string)b.Element("price"))); }
    [Fact] public void DeleteABookRemovesBk001AndWritesTheCatalogue() {
        Open(Catalogue(Book1, Book2));
        Click("button_delete_book");
        Assert.Equal(new[] { "bk002" }, Ids(Written("books_deleted.xml"))); }
    [Fact] public void CreateABookAppendsBk004InSchemaOrderAndListsIt() {
        Open(Catalogue(Book1));
        Click("button_create_book"); Click("button_create_book");
        // Skip(1) drops the original bk001; each click is expected to append one book.
        XElement[] created = Written("books_create.xml").Elements().Skip(1).ToArray();
        Assert.Equal(2, created.Length);
        XElement book = created[1];
        Assert.Equal(XName.Get("book", ""), book.Name); Assert.Equal("bk004", (string)book.Attribute("id"));
        // The order follows the schema sequence and no review is written.
        Assert.Equal(new[] { "author", "title", "genre", "price", "pub_date" }, book.Elements().Select(e => e.Name.LocalName));
        Assert.Equal(new[] { "Andrew Troelsen", "Pro C# 2008 and the .NET 3.5 Platform", "Programming", "37.79", "2007-12-07" }, book.Elements().Select(e => e.Value));
        Click("button_list_books");
        Assert.Equal(3, Grid().Rows.Count);
        // A book with no review shows a null cell, the default value for a missing element.
        Assert.Null(Grid().Rows[2].Cells["review"].Value); }
    [Fact] public void TypedCatalogueClassesReadWriteAndCopy() {
        File.WriteAllText("in.xml", Catalogue(Book1));
        books loaded = books.Load("in.xml");
        BookForm first = loaded.book[0];
        Assert.Equal(44.95f, first.price); Assert.Equal(new DateTime(2000, 10, 1), first.pub_date); Assert.Equal("Hightower, Kim", first.author);
        first.genre = "Novel";
        Assert.Equal("Novel", (string)loaded.Untyped.Element("book").Element("genre"));
        // Clone copies the elements, so the later changes to copy leave loaded at one book priced
        // 44.95.
        books copy = (books)loaded.Clone();
        copy.book[0].price = 1f; copy.book.Add(new BookForm { id = "bk009" });
        Assert.Equal(44.95f, loaded.book[0].price); Assert.Single(loaded.book); Assert.Equal(2, copy.book.Count);
        XElement element = XElement.Parse(Catalogue(Book1, Book2));
        // The cast wraps the parsed element itself, so removals through wrapped show in element.
        books wrapped = (books)element;
        wrapped.book.Remove(wrapped.book[0]);
        Assert.Equal(new[] { "bk002" }, Ids(element));
        wrapped.book = null;
        // Setting the list to null is expected to leave the existing book in place.
        Assert.Single(wrapped.book);
        // These items still sit inside copy, so they are added as clones, in list order, and copy
        // keeps its two books.
        wrapped.book = new List<BookForm> { copy.book[1], copy.book[0] };
        Assert.Equal(new[] { "bk009", "bk001" }, Ids(element));
        Assert.Equal(2, copy.book.Count);
        books empty = new books();
        Assert.Empty(empty.book);
        // An empty catalogue saved and parsed back has no books.
        StringWriter text = new StringWriter(); empty.Save(text);
        Assert.Empty(books.Parse(text.ToString()).book);
        using (XmlWriter writer = XmlWriter.Create("out.xml")) { wrapped.Save(writer); }
        wrapped.Save("out2.xml");
        Assert.Equal(2, books.Load("out.xml").book.Count); Assert.Equal(2, books.Load("out2.xml").book.Count); }
    [Fact] public void TwoBk001sModifyOnlyTheFirstAndDeleteBoth() {
        Open(Catalogue(Book1, Book2, Book1));
        Click("button_modify_price");
        // With two bk001 entries only the first is repriced, while deletion removes both.
        Assert.Equal(new[] { "1234", "33.95", "44.95" }, Written("books_price_modified.xml").Elements("book").Select(b => (string)b.Element("price")));
        Click("button_delete_book");
        Assert.Equal(new[] { "bk002" }, Ids(Written("books_deleted.xml"))); }
    [Fact] public void NoBk001WritesNoRepricedFileAndAnUnchangedDeletedCopy() {
        Open(Catalogue(Book2));
        Click("button_modify_price"); Click("button_delete_book");
        Assert.False(File.Exists("books_price_modified.xml"));
        Assert.Equal(XElement.Parse(Catalogue(Book2)).ToString(), Written("books_deleted.xml").ToString()); }
    [Fact] public void ARootOfAnotherNameOrNamespaceDoesNotMap() {
        // ToXTypedElement maps a global element only by its exact schema name, so another local
        // name or no namespace yields null.
        Assert.Null(books.Parse("<x:catalogue xmlns:x='urn:books'/>"));
        Assert.Null((books)XElement.Parse("<books/>"));
        Open("<x:books xmlns:x='urn:other'>" + Book1 + "</x:books>");
        Click("button_list_books"); Click("button_delete_book");
        Assert.Empty(ListLines()); Assert.False(File.Exists("books_deleted.xml")); } } }
