// Stand-in for the Telerik Testing Framework (ArtOfTest.WebAii): only the members that AgencyAutomation calls,
// driving a real headless Chromium through Selenium WebDriver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace ArtOfTest.WebAii.Core
{
    /// <summary>
    /// Only FireFox is defined in this stub, unlike the framework's enum, which also lists other
    /// browsers such as InternetExplorer and Chrome.
    /// </summary>
    public enum BrowserType
    {
        FireFox
    }

    public class Manager
    {
        private static Manager _current;
        private static List<Browser> _openBrowsers = new List<Browser>();
        private List<Browser> _browsers = new List<Browser>();
        private Browser _activeBrowser;

        public Manager()
        {
            _current = this;
        }

        public static Manager Current
        {
            get { return _current; }
        }

        public Browser ActiveBrowser
        {
            get { return _activeBrowser; }
        }

        public void LaunchNewBrowser(BrowserType browserType)
        {
            // No Firefox driver is served here: every browser type runs as Chromium.
            LaunchNewBrowser();
        }

        public void LaunchNewBrowser()
        {
            ChromeOptions options = new ChromeOptions();
            options.BinaryLocation = "/usr/bin/chromium";
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--no-first-run", "--disable-background-networking", "--disable-component-update", "--disable-sync");
            string proxy = Environment.GetEnvironmentVariable("BROWSER_PROXY");
            if (!string.IsNullOrEmpty(proxy))
            {
                options.AddArgument("--proxy-server=" + proxy);
            }
            _activeBrowser = new Browser(new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin"), options));
            _browsers.Add(_activeBrowser);
            _openBrowsers.Add(_activeBrowser);
        }

        internal void CloseBrowsers()
        {
            Close(_browsers);
        }

        internal static void CloseAllBrowsers()
        {
            Close(_openBrowsers);
        }

        private static void Close(List<Browser> browsers)
        {
            foreach (Browser browser in browsers.ToArray())
            {
                browser.Close();
                _openBrowsers.Remove(browser);
            }
            browsers.Clear();
        }
    }

    public class Browser
    {
        private IWebDriver _driver;
        private Find _find;

        internal Browser(IWebDriver driver)
        {
            _driver = driver;
            _find = new Find(driver);
        }

        public Find Find
        {
            get { return _find; }
        }

        public void NavigateTo(string url)
        {
            _driver.Navigate().GoToUrl(url);
        }

        public bool ContainsText(string text)
        {
            return _driver.FindElement(By.TagName("body")).Text.Contains(text);
        }

        internal void Close()
        {
            _driver.Quit();
        }
    }

    public class Find
    {
        private ISearchContext _root;

        internal Find(ISearchContext root)
        {
            _root = root;
        }

        public T ByName<T>(string name) where T : HtmlControl, new()
        {
            return ByExpression<T>(new HtmlFindExpression("name=" + name));
        }

        internal T ByExpression<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            T control = new T();
            control.Bind(_root, expression);
            return control;
        }
    }

    public class HtmlFindExpression
    {
        private string[] _clauses;

        public HtmlFindExpression(params string[] clauses)
        {
            _clauses = clauses;
        }

        /// <summary>
        /// Finds the element, or throws NoSuchElementException. Each part between "|" searches inside
        /// the element that the part before it found.
        /// </summary>
        internal IWebElement Locate(ISearchContext root)
        {
            ISearchContext scope = root;
            string tag = "*";
            string attributes = "";
            int index = 0;
            foreach (string clause in _clauses.Append("|"))
            {
                if (clause == "|")
                {
                    scope = scope.FindElement(By.XPath("(.//" + tag + attributes + ")[" + (index + 1) + "]"));
                    tag = "*";
                    attributes = "";
                    index = 0;
                    continue;
                }
                string name = clause.Substring(0, clause.IndexOf('='));
                string value = clause.Substring(name.Length + 1);
                if (name == "tagname")
                {
                    tag = value;
                }
                else if (name == "tagIndex")
                {
                    string[] tagAndIndex = value.Split(':');
                    tag = tagAndIndex[0];
                    index = int.Parse(tagAndIndex[1]);
                }
                else
                {
                    attributes += "[@" + name + "='" + value + "']";
                }
            }
            return (IWebElement)scope;
        }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl
    {
        private ISearchContext _root;
        private HtmlFindExpression _expression;

        public ControlWait Wait
        {
            get { return new ControlWait(this); }
        }

        internal void Bind(ISearchContext root, HtmlFindExpression expression)
        {
            _root = root;
            _expression = expression;
        }

        internal IWebElement Locate()
        {
            return _expression.Locate(_root);
        }
    }

    public class ControlWait
    {
        private HtmlControl _control;

        internal ControlWait(HtmlControl control)
        {
            _control = control;
        }

        public void ForExists(int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (true)
            {
                try
                {
                    _control.Locate();
                    return;
                }
                catch (NoSuchElementException) when (DateTime.Now < end)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }

    public class HtmlInputControl : HtmlControl
    {
        public string Text
        {
            get { return Locate().GetDomProperty("value"); }
            set
            {
                IWebElement element = Locate();
                element.Clear();
                element.SendKeys(value);
            }
        }
    }

    public class HtmlInputText : HtmlInputControl
    {
    }

    public class HtmlInputPassword : HtmlInputControl
    {
    }

    public class HtmlInputSubmit : HtmlControl
    {
        public void Click()
        {
            Locate().Click();
        }
    }

    public class HtmlInputImage : HtmlControl
    {
    }

    public class HtmlAnchor : HtmlControl
    {
    }

    public class HtmlTableCell : HtmlControl
    {
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class HtmlPage
    {
        private Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        public T Get<T>(params string[] clauses) where T : HtmlControl, new()
        {
            return _find.ByExpression<T>(new HtmlFindExpression(clauses));
        }
    }

    public class BaseTest
    {
        private Manager _manager;

        public Manager Manager
        {
            get { return _manager; }
        }

        public Browser ActiveBrowser
        {
            get { return _manager.ActiveBrowser; }
        }

        public Find Find
        {
            get { return ActiveBrowser.Find; }
        }

        public void Initialize()
        {
            _manager = new Manager();
        }

        public void CleanUp()
        {
            _manager.CloseBrowsers();
        }

        public static void ShutDown()
        {
            Manager.CloseAllBrowsers();
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest
    {
    }
}
