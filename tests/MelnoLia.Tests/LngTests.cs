using System.IO;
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
    }
}
