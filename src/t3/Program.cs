/*
 * A WPF program that shows a fixed catalogue of books in a tree and opens a details window when a
 * book is selected. App points WPF at MainWindow.xaml as its startup window and starts the message
 * loop. MainWindow fills the tree in code: three category nodes, each holding four items whose
 * Header is a book object. When the selection changes, OnSelect pulls the book back out of the
 * chosen item's Header and passes it to BookDetailDialog, which copies its fields into labels and
 * is shown modally.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace T3T3
{
    public class App : Application
    {

        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri(@"MainWindow.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// WPF windows must be created on a single-threaded apartment thread, so without this
        /// attribute the program fails as soon as it builds its first window.
        /// </summary>
        [System.STAThreadAttribute()]
        public static void Main()
        {

            App app = new App();

            // StartupUri must be set before Run, because Run reads it to load and show MainWindow.
            app.InitializeComponent();

            // Run blocks and pumps UI messages until the application shuts down.
            app.Run();

        }
    }

    /// <summary>
    /// Plain mutable data holder with no validation: the ISBN is any string and the publication
    /// year is any int.
    /// </summary>
    public class book
    {
        private string _s_ISBN;
        public string s_ISBN
        {
            get => _s_ISBN;
            set => _s_ISBN = value;
        }
        private string _s_title;
        public string s_title
        {
            get => _s_title;
            set => _s_title = value;
        }
        private string _s_author;
        public string s_author
        {
            get => _s_author;
            set => _s_author = value;
        }
        private int _lg_pubyear;
        public int lg_pubyear
        {
            get => _lg_pubyear;
            set => _lg_pubyear = value;
        }

        /// <summary>
        /// A TreeViewItem whose Header is a non-UI object and has no template shows that object's
        /// ToString, so this is what makes the tree list titles.
        /// </summary>
        public override string ToString()
        {
            return s_title;
        }

    }

    /// <summary>
    /// Interaction logic for BookDetailDialog.xaml
    /// </summary>
    public partial class BookDetailDialog : Window
    {
        /// <summary>
        /// Each label gets one book field; lg_pubyear is an int, so the label shows its string
        /// form.
        /// </summary>
        public BookDetailDialog(book b)
        {
            // The named labels exist only after the XAML is loaded, so every assignment below must
            // come after this call or it hits a null field.
            InitializeComponent();
            lb_ISBN.Content = b.s_ISBN;
            lb_title.Content = b.s_title;
            lb_author.Content = b.s_author;
            lb_pubyear.Content = b.lg_pubyear;
            Title = "Detaildaten zu: " + b.s_title;
        }
    }

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Category headers are plain strings while leaf headers are book objects; OnSelect relies
        /// on that difference to tell categories from books.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            TreeViewItem krimi = new TreeViewItem();
            krimi.Header = "Krimis";
            TreeViewItem kochbuch = new TreeViewItem();
            kochbuch.Header = "Kochbücher";
            TreeViewItem reisefuhrer = new TreeViewItem();
            reisefuhrer.Header = "Reiseführer";

            primary.Items.Add(krimi);
            primary.Items.Add(kochbuch);
            primary.Items.Add(reisefuhrer);

            TreeViewItem tvi1, tvi2, tvi3, tvi4;
            TreeViewItem tvi5, tvi6, tvi7, tvi8;
            TreeViewItem tvi9, tvi10, tvi11, tvi12;
            
            // Items appear in the order they are added, so each category lists its four books
            // exactly as written here.
            tvi1 = new TreeViewItem();
            tvi2 = new TreeViewItem();
            tvi3 = new TreeViewItem();
            tvi4 = new TreeViewItem();
            tvi1.Header = new book
            {
                s_ISBN = "1234567890123",
                s_title = "Wenn es um Mitternacht aus der Puffn kracht...",
                s_author = "Master of Crime",
                lg_pubyear = 2014
            };
            krimi.Items.Add(tvi1);
            tvi2.Header = new book { 
                s_ISBN = "3210987734235", 
                s_title = "Sie kannte ihren Mörder", 
                s_author = "Lolo Lieblich",
                lg_pubyear = 1987
            };
            krimi.Items.Add(tvi2);
            tvi3.Header = new book { 
                s_ISBN = "1800471108155", 
                s_title = "Das Massaker mit der Motorsäge am Acker", 
                s_author = "Marianne Kramm",
                lg_pubyear = 2002
            };
            krimi.Items.Add(tvi3);
            tvi4.Header = new book { 
                s_ISBN = "7778882293841", 
                s_title = "Das Todesritual des Vergewaltigers", 
                s_author = "Klaus Willi Windig",
                lg_pubyear = 1999
            };
            krimi.Items.Add(tvi4);


            tvi5 = new TreeViewItem();
            tvi6 = new TreeViewItem();
            tvi7 = new TreeViewItem();
            tvi8 = new TreeViewItem();
            tvi5.Header = new book { 
                s_ISBN = "6734588299012", 
                s_title = "Gut, nahrhaft und günstig mit Insekten kochen",
                s_author = "Rüdiger Reibner",
                lg_pubyear = 2008
            };
            kochbuch.Items.Add(tvi5);
            tvi6.Header = new book
            {
                s_ISBN = "1245667443901",
                s_title = "Kalte Platten heiß zubereitet",
                s_author = "Marianne Leibner",
                lg_pubyear = 1990
            };
            kochbuch.Items.Add(tvi6);
            tvi7.Header = new book
            {
                s_ISBN = "7635456288321",
                s_title = "Maden, Würmer und Schlangen auf Dschungelart",
                s_author = "Tarzan",
                lg_pubyear = 2014
            };
            kochbuch.Items.Add(tvi7);
            tvi8.Header = new book
            {
                s_ISBN = "71234000879123",
                s_title = "Zaubertränke und Elexire für die moderne Hexe",
                s_author = "Heidrun Moser",
                lg_pubyear = 1947
            };
            kochbuch.Items.Add(tvi8);

            tvi9 = new TreeViewItem();
            tvi10 = new TreeViewItem();
            tvi11 = new TreeViewItem();
            tvi12 = new TreeViewItem();
            tvi9.Header = new book
            {
                s_ISBN = "1129800934527",
                s_title = "Nordkoreanische Touristenattraktionen",
                s_author = "",
                lg_pubyear = 2012
            };
            reisefuhrer.Items.Add(tvi9);
            tvi10.Header = new book
            {
                s_ISBN = "7772932209812",
                s_title = "Leistbarer Urlaub in Fukushima",
                s_author = "Henriette Klopp",
                lg_pubyear = 2013
            };
            reisefuhrer.Items.Add(tvi10);
            tvi11.Header = new book
            {
                s_ISBN = "1222234778453",
                s_title = "Reisetagebuch des Gewaltmarsches von Alaska nach Feuerland",
                s_author = "Claus-Reiner Grieß",
                lg_pubyear = 2014
            };
            reisefuhrer.Items.Add(tvi11);
            tvi12.Header = new book
            {
                s_ISBN = "9822134768643",
                s_title = "Auf den Spuren der Wikinger",
                s_author = "Karl Schwingler",
                lg_pubyear = 792
            };
            reisefuhrer.Items.Add(tvi12);


        }

        /// <summary>
        /// e.NewValue is the newly selected node; because the tree's items are TreeViewItem objects
        /// added directly, it is the container itself, and its Header is either a category string
        /// or a book.
        /// </summary>
        private void OnSelect(object sender,
                              RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem i = e.NewValue as TreeViewItem;
            object o = i.Header;
            // Selecting a category yields a string Header, so this test skips it and only book
            // items open the dialog.
            if(o is book)
            {
                BookDetailDialog dlg = new BookDetailDialog(o as book);
                // Setting Owner lets CenterOwner place the dialog over this window and keeps it in
                // front of it.
                dlg.Owner = this;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // ShowDialog is modal: this handler waits here until the details window is closed.
                dlg.ShowDialog();
            }
        }



    }
}
