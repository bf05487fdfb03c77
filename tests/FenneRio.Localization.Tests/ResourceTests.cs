/*
 * Checks the three resource classes. Every public static string property yields text, sample
 * composite strings format as expected, unknown keys give null, and cultures without their own
 * strings return the neutral text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using FenneRio.Localization.AppResources;
using Xunit;

namespace FenneRio.Localization.Tests
{
    public class ResourceTests
    {
        [Theory]
        [InlineData(typeof(AppPageModelResources))]
        [InlineData(typeof(AppServicesResources))]
        [InlineData(typeof(ErrorStringResources))]
        public void EveryStringPropertyGivesText(Type resources)
        {
            // The type filter keeps only string properties, so ResourceManager and Culture are not
            // read here.
            var properties = resources.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string));

            Assert.All(properties, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        }

        [Fact]
        public void PageModelCompositeFormatsItsArguments()
        {
            // The three placeholders take "is too long", 1 and 30, in that order.
            Assert.Equal(
                "First name is too long. Please input it between 1 - 30 characters or leave it blank",
                string.Format(AppPageModelResources.FirstNameMaxLenPrompt, "is too long", 1, 30));
        }

        [Fact]
        public void ServicesNewMessageCountFormatsTheCount()
        {
            Assert.Equal("You have 3 new message(s).", string.Format(AppServicesResources.NewMessageCount, 3));
        }

        [Fact]
        public void ErrorCodeLooksUpItsMessage()
        {
            Assert.Equal(ErrorStringResources.ERR_NETWORK_NOT_AVAILABLE, ErrorStringResources.ResourceManager.GetString("ERR_NETWORK_NOT_AVAILABLE"));
            // An unknown key returns null rather than throwing, which is the case the example
            // program reports as a missing key.
            Assert.Null(ErrorStringResources.ResourceManager.GetString("ERR_NO_SUCH_CODE"));
        }

        [Fact]
        public void CulturesWithoutStringsFallBackToNeutral()
        {
            var uiCulture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
                Assert.Equal("Accept", AppPageModelResources.AcceptBtn);

                // This goes through the class's own Culture property, a second path besides the
                // thread UI culture.
                AppPageModelResources.Culture = new CultureInfo("de-DE");
                Assert.Equal("Accept", AppPageModelResources.AcceptBtn);
            }
            finally
            {
                // Culture is static, so it is cleared here to keep it from reaching other tests in
                // the same process.
                AppPageModelResources.Culture = null;
                CultureInfo.CurrentUICulture = uiCulture;
            }
        }
    }
}
