/*
 * Data holders for the content guide: a list of editions and a list of section groups. An edition
 * has a display name, language, locale and whether it is current. Each group has its own sections,
 * and a section carries text, an image URL, keywords, an optional author and an optional brick.
 * The brick holds layout values such as width, height, per-row count and whether to show the title
 * and author.
 */
using System.Collections.Generic;
using Fenvodex.Strings;

namespace Fenvodex.Models
{
    public class ContentGuideModel: BaseModel
    {
        public IList<ContentGuideEdition> editions;
        public IList<ContentGuideSectionGroup> sections;
    }

    public class ContentGuideEdition : BaseModel
    {
        public string displayName { get; set; }
        public string language { get; set; }
        public string locale { get; set; }
        public bool? currentEdition { get; set; }
    }

    public class ContentGuideSectionGroup : BaseModel
    {
        public string description { get; set; }
        public string groupid { get; set; }
        public string remoteid { get; set; }

        public IList<ContentGuideSection> sections { get; set; }
        public bool? showInline { get; set; }
        public string title { get; set; }
    }
    
    public class ContentGuideSection : BaseModel
    {
        public ContentGuideSectionAuthor author { get; set; }
        public ContentGuideSectionBrick brick { get; set; }
        public string description { get; set; }
        public string imageURL { get; set; }
        public string keywords { get; set; }
        public string remoteid { get; set; }
        public string subhead { get; set; }
        public string title { get; set; }
    }

    public class ContentGuideSectionAuthor : BaseModel
    {
        public string authorDisplayName { get; set; }
    }

    /// <summary>
    /// Nullable fields let each layout value be left unset.
    /// </summary>
    public class ContentGuideSectionBrick : BaseModel
    {
        public int? height { get; set; }
        public string imageURL { get; set; }
        public int? perRow { get; set; }
        public bool? showAuthor { get; set; }
        public bool? showTitle { get; set; }
        public int? width { get; set; }
    }
}
