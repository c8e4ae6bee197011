using System.IO;
using System.Linq;
using Xunit;

namespace MelnoLia.Tests
{
    public class LngTests
    {
        [Fact]
        public void LanguageFileTextIsFoundBySectionAndId()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Language culture=\"de-DE\"><Item section=\"Main\" id=\"Ok\"><Ref>OK</Ref><LocalRef>OK</LocalRef><Text>Gut</Text></Item>"
                + "<Item section=\"Main\" id=\"Cancel\"><Ref>Cancel</Ref><LocalRef>Abort</LocalRef><Text>Abbrechen</Text></Item></Language>");
            try
            {
                var resource = new LngResource(new LanguageFile(path));
                using (var dictionary = new LngResourceDictionary(resource))
                {
                    Assert.Equal("de-DE", resource.LanguageCode);
                    Assert.Equal("Gut", resource.GetString(dictionary, "main", "ok"));
                    Assert.Null(resource.GetString(dictionary, "Main", "Missing"));
                }
                Assert.Equal(LngResourceItem.TranslationStates.Translated, resource.Items[0].TranslationState);
                // The reference text changed since the translation was made.
                Assert.Equal(LngResourceItem.TranslationStates.Obsolete, resource.Items[1].TranslationState);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TranslationFollowsItsReferenceAndSurvivesSaving()
        {
            var reference = new LngResource();
            reference.AddNewItem(new LngResourceItem("Main", "Ok", "OK"));
            reference.AddNewItem(new LngResourceItem("Main", "New", "New text"));
            var german = new LngResource { LanguageCode = "de-DE" };
            german.AddNewItem(new LngResourceItem("Main", "Ok", "Okay") { LocalRefText = "Okay", LocalText = "Gut" });
            german.AddNewItem(new LngResourceItem("Main", "Gone", "Gone"));

            german.Update(reference, null);
            Assert.Equal(new[] { "Ok", "New" }, german.Items.Select(i => i.ID));
            Assert.Equal(1, german.ObsoleteCount);
            Assert.Equal(1, german.UntranslateCount);
            Assert.False(german.IsCompleteTranslated);

            string path = Path.GetTempFileName();
            try
            {
                german.SaveToFile(path);
                var loaded = LngResource.LoadFromFile(path);
                Assert.Equal("de-DE", loaded.Culture.Name);
                Assert.Equal("Gut", loaded.Items[0].LocalText);
                Assert.Equal(1, loaded.ObsoleteCount);
                Assert.Equal(1, loaded.UntranslateCount);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
