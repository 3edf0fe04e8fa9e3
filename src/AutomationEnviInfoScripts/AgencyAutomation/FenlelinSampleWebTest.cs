/*
 * Lets WebAii tests reach a Pages catalog that is built from Manager.Current the first time it is
 * read and then reused.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;

namespace AgencyAutomation
{
    public class FenlelinSampleWebTest : BaseWebAiiTest
    {
        private Pages _pages;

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
    }
}
