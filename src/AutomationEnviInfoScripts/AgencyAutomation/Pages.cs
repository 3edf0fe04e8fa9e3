/*
 * Describes the pages of the applications under test as WebAii HtmlPage classes. Each class is
 * built from a URL and the active browser's Find, and its properties locate elements when they are
 * read. Every element is found by attribute=value clauses. Each page also exposes
 * ExpressionDefinitions, which holds the same clauses as reusable HtmlFindExpression objects, so
 * the two must be changed together. The catalog stores only the Manager, and every property read
 * builds a new page object against whichever browser is active at that moment.
 */
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.TestTemplates;

namespace AgencyAutomation
{
    /// <summary>
    /// Page definitions of the applications under test
    /// </summary>
    public class Pages
    {
        /// <summary>
        /// Only the manager is stored, and the active browser is looked up again on every property
        /// read. Because of this, the catalog keeps working with a browser that is launched after
        /// the catalog was constructed.
        /// </summary>
        private Manager _manager;

        /// <summary>
        /// The manager is not checked for null here; a null manager fails on the first page
        /// property read instead of during construction.
        /// </summary>
        public Pages(Manager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Returns a new page object on each read, so a caller that touches several elements can
        /// keep one instance in a local variable.
        /// </summary>
        public FENLELINSampleLogInPage FENLELINSampleLogIn
        {
            get { return new FENLELINSampleLogInPage("http://api-host.example/jmwsample/", _manager.ActiveBrowser.Find); }
        }

        public TSSLogInPage TSSLogIn
        {
            get { return new TSSLogInPage("https://tss-qa.corp.example/jw/login_v2.cfm?CFID=85215&CFTOKEN=15109272", _manager.ActiveBrowser.Find); }
        }

        public RSSLogInPage RSSLogIn
        {
            get { return new RSSLogInPage("https://rss-qa.corp.example/jw/", _manager.ActiveBrowser.Find); }
        }

        public RSSRSSJWPage RSSRSSJW
        {
            get { return new RSSRSSJWPage("https://rss-qa.corp.example/jw/list_candidates.cfm", _manager.ActiveBrowser.Find); }
        }

        /// <summary>
        /// Exposes the same username and password clauses as TSSLogIn but with a different query
        /// string in its URL. It also adds a table cell and has no submit button property.
        /// </summary>
        public TSSLogIn0Page TSSLogIn0
        {
            get { return new TSSLogIn0Page("https://tss-qa.corp.example/jw/login_v2.cfm?CFID=86289&CFTOKEN=92626644", _manager.ActiveBrowser.Find); }
        }

        public class FENLELINSampleLogInPage : HtmlPage
        {
            public FENLELINSampleLogInPage(string url, Find find) : base(url, find)
            {
            }

            /// <summary>
            /// Allocates a new ExpressionDefinitions on each read, which runs its field
            /// initializers again. Callers that need one stable set of expressions should keep
            /// their own reference.
            /// </summary>
            public ExpressionDefinitions Expressions
            {
                get { return new ExpressionDefinitions(); }
            }

            public HtmlInputText LoginusernameText
            {
                // Get returns the element that satisfies both clauses: an input tag whose name
                // attribute is loginusername.
                get { return Get<HtmlInputText>("name=loginusername", "tagname=input"); }
            }

            public class ExpressionDefinitions
            {
                /// <summary>
                /// Repeats the clauses of the LoginusernameText property above. Editing only one of
                /// them makes the property and the expression locate different elements.
                /// </summary>
                public HtmlFindExpression LoginusernameText = new HtmlFindExpression("name=loginusername", "tagname=input");
            }
        }

        public class TSSLogInPage : HtmlPage
        {
            public TSSLogInPage(string url, Find find) : base(url, find)
            {
            }

            public ExpressionDefinitions Expressions
            {
                get { return new ExpressionDefinitions(); }
            }

            public HtmlInputPassword LoginpasswordPassword
            {
                get { return Get<HtmlInputPassword>("name=loginpassword", "tagname=input"); }
            }

            public HtmlInputSubmit SubmitSubmit
            {
                // The submit button is matched by id, while the two text fields on this page are
                // matched by name.
                get { return Get<HtmlInputSubmit>("id=submit", "tagname=input"); }
            }

            public HtmlInputText LoginusernameText
            {
                get { return Get<HtmlInputText>("name=loginusername", "tagname=input"); }
            }

            public class ExpressionDefinitions
            {
                public HtmlFindExpression LoginpasswordPassword = new HtmlFindExpression("name=loginpassword", "tagname=input");
                public HtmlFindExpression SubmitSubmit = new HtmlFindExpression("id=submit", "tagname=input");
                public HtmlFindExpression LoginusernameText = new HtmlFindExpression("name=loginusername", "tagname=input");
            }
        }

        public class RSSLogInPage : HtmlPage
        {
            public RSSLogInPage(string url, Find find) : base(url, find)
            {
            }

            public ExpressionDefinitions Expressions
            {
                get { return new ExpressionDefinitions(); }
            }

            public HtmlInputText TextfieldText
            {
                get { return Get<HtmlInputText>("id=textfield", "tagname=input"); }
            }

            public HtmlInputPassword Textfield2Password
            {
                // The tag clause is listed first here, unlike in TextfieldText, but the element
                // still has to satisfy both clauses.
                get { return Get<HtmlInputPassword>("tagname=input", "id=textfield2"); }
            }

            public HtmlInputImage SubmitImage
            {
                // The image input is found by name=submit, whereas TSSLogInPage finds its submit
                // button by id=submit.
                get { return Get<HtmlInputImage>("tagname=input", "name=submit"); }
            }

            public class ExpressionDefinitions
            {
                public HtmlFindExpression TextfieldText = new HtmlFindExpression("id=textfield", "tagname=input");
                public HtmlFindExpression Textfield2Password = new HtmlFindExpression("tagname=input", "id=textfield2");
                public HtmlFindExpression SubmitImage = new HtmlFindExpression("tagname=input", "name=submit");
            }
        }

        public class RSSRSSJWPage : HtmlPage
        {
            public RSSRSSJWPage(string url, Find find) : base(url, find)
            {
            }

            public ExpressionDefinitions Expressions
            {
                get { return new ExpressionDefinitions(); }
            }

            public HtmlAnchor LogOffRSSLink
            {
                // Matches an anchor by its href value logout2.cfm, so this lookup no longer finds
                // the link if the link target changes.
                get { return Get<HtmlAnchor>("href=logout2.cfm", "tagname=a"); }
            }

            public class ExpressionDefinitions
            {
                public HtmlFindExpression LogOffRSSLink = new HtmlFindExpression("href=logout2.cfm", "tagname=a");
            }
        }

        public class TSSLogIn0Page : HtmlPage
        {
            public TSSLogIn0Page(string url, Find find) : base(url, find)
            {
            }

            public ExpressionDefinitions Expressions
            {
                get { return new ExpressionDefinitions(); }
            }

            public HtmlInputText LoginusernameText
            {
                get { return Get<HtmlInputText>("name=loginusername", "tagname=input"); }
            }

            public HtmlInputPassword LoginpasswordPassword
            {
                get { return Get<HtmlInputPassword>("name=loginpassword", "tagname=input"); }
            }

            public HtmlTableCell TableCell
            {
                // The expression has three parts, an id match on outer-body and a td tag index of
                // 4, with a pipe between them. Nothing here depends on the label of the cell
                // itself.
                get { return Get<HtmlTableCell>("id=outer-body", "|", "tagIndex=td:4"); }
            }

            public class ExpressionDefinitions
            {
                public HtmlFindExpression LoginusernameText = new HtmlFindExpression("name=loginusername", "tagname=input");
                public HtmlFindExpression LoginpasswordPassword = new HtmlFindExpression("name=loginpassword", "tagname=input");
                /// <summary>
                /// Must stay identical, token for token and pipe included, to the clauses in the
                /// TableCell getter above.
                /// </summary>
                public HtmlFindExpression TableCell = new HtmlFindExpression("id=outer-body", "|", "tagIndex=td:4");
            }
        }
    }
}
