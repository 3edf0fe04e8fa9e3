/*
 * Runs MSTest checks that page classes can find their elements in a live browser. Initialize runs
 * before each test and CleanUp after each one, and ShutDown runs once after the whole class. Each
 * test launches its own browser through Manager and only then navigates, so ActiveBrowser is in
 * place before any page lookup.
 */
using ArtOfTest.WebAii.TestTemplates;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace AgencyAutomation
{
    [TestClass]
    public class PagesUnitTest : BaseTest
    {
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

        [ClassCleanup]
        public static void MyClassCleanup()
        {
            ShutDown();
        }

        [TestMethod]
        public void TSSAndRSSPagesFindTheirElements()
        {
            Manager.LaunchNewBrowser();
            Pages pages = new Pages(Manager);
            ActiveBrowser.NavigateTo("http://tss-qa.corp.example/jw/login_v2.cfm?CFID=85215&CFTOKEN=15109272");
            // Each ForExists waits up to 2000 ms for its element, and an exception from it fails
            // the test.
            pages.TSSLogIn.LoginusernameText.Wait.ForExists(2000);
            pages.TSSLogIn.LoginpasswordPassword.Wait.ForExists(2000);
            pages.TSSLogIn.SubmitSubmit.Wait.ForExists(2000);
            // TSSLogIn0 is checked on the same loaded login page as TSSLogIn, with no navigation
            // in between.
            pages.TSSLogIn0.LoginusernameText.Wait.ForExists(2000);
            pages.TSSLogIn0.LoginpasswordPassword.Wait.ForExists(2000);
            pages.TSSLogIn0.TableCell.Wait.ForExists(2000);
            ActiveBrowser.NavigateTo("http://rss-qa.corp.example/jw/");
            pages.RSSLogIn.TextfieldText.Wait.ForExists(2000);
            pages.RSSLogIn.Textfield2Password.Wait.ForExists(2000);
            pages.RSSLogIn.SubmitImage.Wait.ForExists(2000);
            // This goes straight to the candidate list without logging in, and then checks only
            // the log-off link.
            ActiveBrowser.NavigateTo("http://rss-qa.corp.example/jw/list_candidates.cfm");
            pages.RSSRSSJW.LogOffRSSLink.Wait.ForExists(2000);
        }

        [TestMethod]
        public void CodedStepPagesUseTheActiveBrowser()
        {
            Manager.LaunchNewBrowser();
            ActiveBrowser.NavigateTo("http://api-host.example/jmwsample/");
            // The step is created after navigating, and its Pages is never handed this test's
            // Manager.
            FenlelinSampleWebTest step = new FenlelinSampleWebTest();
            step.Pages.FENLELINSampleLogIn.LoginusernameText.Text = "agent";
            // This reads the field's value back from the page, so it passes only if Pages reached
            // the browser this test launched.
            Assert.AreEqual("agent", step.Pages.FENLELINSampleLogIn.LoginusernameText.Text);
        }
    }
}
