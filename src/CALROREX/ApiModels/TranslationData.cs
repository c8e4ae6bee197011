/*
 * Holds a translation payload: version, culture and notice metadata, plus items that each pair a
 * section and id with source text, translated text and priority; Items starts empty rather than
 * null.
 */
using System.Collections.Generic;

namespace CALROREX.ApiModels
{
    public class TranslationData
    {
        public string ETag { get; set; }
        public string TranslationVersion { get; set; }
        public string Culture { get; set; }
        public string Notifications { get; set; }
        public string Notice { get; set; }
        public List<TranslationItem> Items { get; set; } = new List<TranslationItem>();
    }

    public class TranslationItem
    {
        public string Section { get; set; }
        public string Id { get; set; }
        public string Text { get; set; }
        public int Priority { get; set; }
        public string ShortPathName { get; set; }
        public string TranslatedText { get; set; }
    }
}
