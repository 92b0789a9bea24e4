/*
 * Runs the form's country check through reflection and reads back its two flags. With the region
 * set to "india", three lists must each give a different pair of flags: one that names the region,
 * "[Nil]", and one that does not name it.
 */
using Xunit;
using static Disk_Monitor.Tests.FormDriver;

namespace Disk_Monitor.Tests
{
    public class BannerTests
    {
        /// <summary>
        /// Returns { Nil_check, Country_present }. Both flags are reset before each call because
        /// the expected results keep Nil_check true for "[Nil]" and Country_present false for an
        /// unmatched list, so a value left over from an earlier call would show up in a later
        /// result.
        /// </summary>
        static bool[] check(DiskMonitor form, string regionList)
        {
            SetField(form, "Nil_check", true);
            SetField(form, "Country_present", false);
            Call(form, "Country_Exists_Check", regionList);
            return new[] { (bool)Field(form, "Nil_check"), (bool)Field(form, "Country_present") };
        }

        [Fact]
        public void CountryListsAreMatchedByTheirRules()
        {
            using (DiskMonitor form = new DiskMonitor())
            {
                SetField(form, "region", "india");
                Assert.Equal(new[] { false, true }, check(form, "[japan, india]"));
                Assert.Equal(new[] { true, false }, check(form, "[Nil]"));
                Assert.Equal(new[] { false, false }, check(form, "[japan, france]"));
            }
        }
    }
}
