/*
 * Runs MSTest cases that drive a browser through WebAii. The base-class Initialize runs before
 * each test, CleanUp runs after each test, and ShutDown runs once when the class finishes. One
 * test fills in a search field and asserts the text appears on the result page. The other test
 * fills login fields through the Pages catalog.
 */
using System.Threading;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.TestTemplates;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace AgencyAutomation
{
    [TestClass]
    public class FenlelinSampleWebTestUnitTest : BaseTest
    {
        private Pages _pages;
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        /// <summary>
        /// Built on the first read and reused for the rest of this test instance.
        /// </summary>
        public Pages Pages
        {
            get
            {
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }

        [ClassInitialize]
        public static void MyClassInitialize(TestContext testContext)
        {
        }

        [TestInitialize]
        public void MyTestInitialize()
        {
            Initialize();
        }

        [TestCleanup]
        public void MyTestCleanup()
        {
            CleanUp();
        }

        /// <summary>
        /// This method is static, so it runs once after all tests in the class, not after each one.
        /// </summary>
        [ClassCleanup]
        public static void MyClassCleanup()
        {
            ShutDown();
        }

        [TestMethod]
        public void SampleWebAiiTest()
        {
            // Names Firefox explicitly, while FenlelinSampleWebTest launches whatever browser the
            // manager uses by default.
            Manager.LaunchNewBrowser(BrowserType.FireFox);
            ActiveBrowser.NavigateTo("http://www.google.com");
            Find.ByName<HtmlInputText>("q").Text = "Telerik";
            Find.ByName<HtmlInputSubmit>("btnG").Click();
            // ContainsText searches the whole page, so a match anywhere on the result page passes
            // the assertion.
            Assert.IsTrue(ActiveBrowser.ContainsText("Telerik"));
        }

        [TestMethod]
        public void FenlelinSampleWebTest()
        {
            Manager.LaunchNewBrowser();
            ActiveBrowser.NavigateTo("http://api-host.example/jmwsample/");
            // A fixed 10-second pause comes before the element wait below, so this step can take
            // up to 20 seconds when the field is slow to appear.
            Thread.Sleep(10000);
            // Pages is read only after LaunchNewBrowser because each page object captures
            // ActiveBrowser.Find at the moment it is fetched.
            Pages.FENLELINSampleLogIn.LoginusernameText.Wait.ForExists(10000);
            Pages.FENLELINSampleLogIn.LoginusernameText.Text = "test";
            Pages.TSSLogIn.LoginpasswordPassword.Wait.ForExists(10000);
            Pages.TSSLogIn.LoginpasswordPassword.Text = "test";
        }
    }
}
