using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using obmeNo;

namespace ebookbrowser {
    public partial class TemplateBrowserOnly : Form {
        #region NextPageLink

        /// <summary>
        /// Gets the Next Page based on:
        ///		a. Looks for an Exact Match Link
        ///		b. If Found a) above; then we get all the link attributes, if any,
        ///		   from the 'OuterHTML' category and then load the types we want to evaluate
        ///		   for the next page match.
        ///		c. Next we iterate through all the links for the current page look for links
        ///		   that have the same 'OuterHTML' categories. If a match is found we then
        ///		   use the number of matching attributes to determine which is most likely
        ///		   is the Next Page link.
        /// </summary>
        /// <returns></returns>
        private string GetNextPageLinkSearch() {
            string NextPage = NextPageTag.Trim();
            try {
                NameValueCategory tmpRec = new NameValueCategory();
                NameValueCategory rRec = new NameValueCategory();
                string tmpRef = string.Empty;
                string tmpHref = string.Empty;
                string RefName = "ref";
                // ckeck to see if a Next Page has been previously determined
                // and still exists, if it does we do not have to continue
                if (NextPageChoices.Count > 0 && NextPageNode > -1 && !gen.IsEmpty(NextPage)) {
                    tmpRec = NextPageChoices.GetItemByIndex(NextPageNode);
                    // tmpRef stays empty when no choice has been stored, and that skips the whole
                    // search below.
                    tmpRef = tmpRec.GetPropertyValueByCategoryName("links", RefName).ToString();
                    if (!gen.IsDuplicate(tmpRef, "unknown") && gen.IsDuplicate(tmpHref, m_HTMLDocItem.URL)) return NextPage;
                } // if( NextPageChoices.Count...

                // We will pass off the associated 'Ref's for the NextPage Link to try to resolve
                // the best option it can come up with

                // Do we have a Next Page Reference
                if (!gen.IsEmpty(tmpRef)) {
                    // "ref" is the page URL stored when the chosen link was recorded. When it
                    // equals the current URL, the search stops and AbsoluteSTOP is raised.
                    if (gen.IsDuplicate(tmpRef, m_HTMLDocItem.URL)) {
                        AbsoluteSTOP = true;
                        return string.Empty;
                    } // if( gen.IsDuplicate( tmpRef...

                    // find the most likely matching 'Ref's with associated 'Properties'
                    int LastGoodMatchCount = -1;
                    HtmlElementCollection mLinks = webBrowser1.Document.Links;
                    string mDocLinkType = string.Empty;

                    // get the a-link
                    for (short LinkType = 1; LinkType <= 2; LinkType++) {
                        switch (LinkType) {
                            case 1:
                                mDocLinkType = "a"; break;
                            case 2:
                                mDocLinkType = "link"; break;
                        } // switch( LinkType )

                        // Extended properties are required here: without them the records have no
                        // "links" category to compare.
                        NameValueCategories mLinkItems = GetBrowserLinks(mLinks, mDocLinkType, true);
                        // For Each HTML element inside the collection
                        System.Collections.ArrayList mList = tmpRec.GetPropertyNamesByCategory("links");
                        mList.Remove(null);
                        mList.Remove("href");
                        mList.Sort();

                        for (int LinkIdx = 0; LinkIdx < mLinkItems.Count; LinkIdx++) {
                            NameValueCategory mLinkItem = mLinkItems.GetItemByIndex(LinkIdx);
                            string hRef = mLinkItem.GetPropertyValueByCategoryName("links", "href").ToString();
                            if (!gen.IsEmpty(hRef) && !gen.IsDuplicate(hRef, "unknown")) {
                                int MatchCnt = 0;
                                foreach (string DotLink in mList) {
                                    tmpRef = tmpRec.GetPropertyValueByCategoryName("links", DotLink).ToString();
                                    tmpHref = mLinkItem.GetPropertyValueByCategoryName("links", DotLink).ToString();
                                    // "unknown" is the placeholder GetBrowserLinks stores for a
                                    // missing attribute, so an attribute that both records lack
                                    // does not count as a match.
                                    if (!gen.IsDuplicate(tmpRef, "unknown") && !gen.IsDuplicate(tmpHref, "unknown") && gen.IsDuplicate(tmpHref, tmpRef)) {
                                        MatchCnt++;
                                    } // if( !gen.IsDuplicate( tmpRef...

                                } // foreach

                                // see if this match has the highest rank based
                                // on the number of matches already processed
                                if (MatchCnt > 0 && MatchCnt >= LastGoodMatchCount) {
                                    rRec = mLinkItem;
                                    LastGoodMatchCount = MatchCnt;
                                }
                            } // if( !gen.IsEmpty( hRef ) && ...
                        } // for( int LinkIdx...
                    } // for( short LinkType...

                    // With no scoring link, the method returns NextPageTag unchanged.
                    if (LastGoodMatchCount > -1) {
                        string tHref = rRec.GetPropertyValueByCategoryName("links", "href").ToString();
                        if (!gen.IsEmpty(tHref)) NextPage = tHref;
                    } // if( LastGoodMatchCount > -1 )
                } // if( !gen.IsEmpty( tmpRef ) )
            } catch (Exception ex) {
                // On failure the error is recorded and the method returns the tag or the match
                // reached so far.
                gen.SetErrors(ex, "GetNextPageLinkSearch");
            } // try
            return NextPage;
        } // GetNextPageLinkSearch

        /// <summary>
        /// Gets Best Matching link by based on these Inidcators:
        /// a. We first look for an exact match for the specified link.
        /// b. We then look for the best partial-to-exact matching link
        ///    and make sure that link destination is not
        ///    the same as where the page currently exists.
        /// </summary>
        /// <returns></returns>
        private string GetNextPageLinkSearchII() {
            string NextPage = NextPageTag.Trim();
            try {
                if (!gen.IsEmpty(NextPage)) {
                    // A tag that points at the current page would loop, so the search stops and
                    // AbsoluteSTOP is raised.
                    if (gen.IsDuplicate(NextPage, m_HTMLDocItem.URL)) {
                        AbsoluteSTOP = true;
                        return string.Empty;
                    } // if( gen.IsDuplicate( NextPage...


                    // find the most likely matching 'Ref's with associated 'Properties'
                    int LastGoodMatchCount = -1;
                    string tmpRef = string.Empty;

                    HtmlElementCollection mLinks = webBrowser1.Document.Links;
                    string mDocLinkType = string.Empty;

                    // get the a-link
                    for (short LinkType = 1; LinkType <= 2; LinkType++) {
                        switch (LinkType) {
                            case 1:
                                mDocLinkType = "a"; break;
                            case 2:
                                mDocLinkType = "link"; break;
                        } // switch( LinkType )

                        NameValueCategories mLinkItems = GetBrowserLinks(mLinks, mDocLinkType, true);
                        // For Each HTML element inside the collection
                        for (int LinkIdx = 0; LinkIdx < mLinkItems.Count; LinkIdx++) {
                            NameValueCategory mLinkItem = mLinkItems.GetItemByIndex(LinkIdx);
                            string LinkHREF = mLinkItem.GetPropertyValueByCategoryName("links", "href").ToString();
                            if (!gen.IsEmpty(LinkHREF) && !gen.IsDuplicate(LinkHREF, "unknown")) {
                                // When the current page is NextPageTagRef, the first usable href
                                // is taken. The break only leaves the inner loop, so the "link"
                                // pass still runs and can replace what the "a" pass chose.
                                if (gen.IsDuplicate(m_HTMLDocItem.URL, NextPageTagRef)) {
                                    tmpRef = LinkHREF;
                                    break;
                                } else {
                                    int LinkScore = gen.RankMatch(NextPageTag, LinkHREF, true);
                                    // Ties go to the later link, and a candidate equal to
                                    // NextPageTagRef is never picked.
                                    if (LinkScore > 0 && LinkScore >= LastGoodMatchCount && !gen.IsDuplicate(LinkHREF, NextPageTagRef)) {
                                        tmpRef = LinkHREF;
                                        LastGoodMatchCount = LinkScore;
                                    } // if( LinkScore > 0 && LinkScore >= LastGoodMatchCount )
                                }
                            } // if( !gen.IsEmpty( LinkHREF ) && ...
                        } // for( int LinkIdx...
                    } // for( short LinkType...

                    // The tag is kept unless the best candidate is a valid URL.
                    if (gen.IsValidURL(tmpRef)) NextPage = tmpRef;
                } // if( !gen.IsEmpty( NextPage ) )
            } catch (Exception ex) {
                gen.SetErrors(ex, "GetNextPageLinkSearchII");
            } finally {
                // This also runs after the early return for a self-link. NextPage still holds the
                // tag there, so the message only appears when NextPageTag was blank.
                if (gen.IsEmpty(NextPage)) {
                    MessageBox.Show("The Next Page Link cannot be determined via LINKS method." + "\nPlease select another Next Page Link method.", "Sorry");
                    NextPage = string.Empty;
                } // if( gen.IsEmpty( NextPage ) )
            } // try
            return NextPage;
        } // GetNextPageLinkSearchII

        /// <summary>
        /// Searches only when a print choice was stored earlier. Otherwise it returns PrintLinkTag
        /// as trimmed, and the scoring matches GetNextPageLinkSearch.
        /// </summary>
        private string GetPrintPageLinkSearch() {
            string PrintPage = PrintLinkTag.Trim();
            try {
                // ckeck to see if a Print Page has been previously determined
                // and still exists, if it does we do not have to continue
                if (PrintPageChoices.Count > 0 && PrintPageNode > -1 && !gen.IsEmpty(PrintPage)) {
                    NameValueCategory mRec = PrintPageChoices.GetItemByIndex(PrintPageNode);
                    NameValueCategory rRec = new NameValueCategory();
                    string tmpRef = string.Empty;
                    string RefName = "ref";
                    string DBRef = mRec.GetPropertyValueByCategoryName("links", RefName).ToString();
                    if (!gen.IsDuplicate(DBRef, "unknown") && gen.IsDuplicate(tmpRef, m_HTMLDocItem.URL)) return PrintPage;
                    // find the most likely matching 'Print'
                    int LastGoodMatchCount = -1;

                    HtmlElementCollection mLinks = webBrowser1.Document.Links;
                    string mDocLinkType = string.Empty;

                    // get the a-link
                    for (short LinkType = 1; LinkType <= 2; LinkType++) {
                        switch (LinkType) {
                            case 1:
                                mDocLinkType = "a"; break;
                            case 2:
                                mDocLinkType = "link"; break;
                        } // switch( LinkType )

                        NameValueCategories mLinkItems = GetBrowserLinks(mLinks, mDocLinkType, true);
                        // For Each HTML element inside the collection
                        System.Collections.ArrayList mList = mRec.GetPropertyNamesByCategory("links");
                        mList.Remove(null);
                        mList.Remove("href");
                        mList.Sort();

                        for (int LinkIdx = 0; LinkIdx < mLinkItems.Count; LinkIdx++) {
                            NameValueCategory mLinkItem = mLinkItems.GetItemByIndex(LinkIdx);
                            string hRef = mLinkItem.GetPropertyValueByCategoryName("links", "href").ToString();

                            if (!gen.IsEmpty(hRef) && !gen.IsDuplicate(hRef, "unknown")) {
                                int MatchCnt = 0;
                                foreach (string DotLink in mList) {
                                    DBRef = mRec.GetPropertyValueByCategoryName("links", DotLink).ToString();
                                    tmpRef = mLinkItem.GetPropertyValueByCategoryName("links", DotLink).ToString();
                                    if (!gen.IsDuplicate(DBRef, "unknown") && !gen.IsDuplicate(tmpRef, "unknown") && gen.IsDuplicate(tmpRef, DBRef)) {
                                        MatchCnt++;
                                    } // if( !gen.IsDuplicate( DBRef...
                                } // foreach

                                // see if this match has the highest rank based
                                // on the number of matches already processed
                                if (MatchCnt > 0 && MatchCnt >= LastGoodMatchCount) {
                                    rRec = mLinkItem;
                                    LastGoodMatchCount = MatchCnt;
                                }
                            } // if( !gen.IsEmpty( hRef ) && 
                        } // for( int LinkIdx...
                    } // for( short LinkType...

                    if (LastGoodMatchCount > -1) {
                        string tHref = rRec.GetPropertyValueByCategoryName("links", "href").ToString();
                        if (!gen.IsEmpty(tHref)) PrintPage = tHref;
                    } // if( LastGoodMatchCount > -1 )
                } // if( PrintPageChoices.Count...
            } catch (Exception ex) {
                gen.SetErrors(ex, "GetPrintPageLinkSearch");
            } // try
            return PrintPage;
        } // GetPrintPageLinkSearch

        /// <summary>
        /// Rebuilds NextPageChoices from links whose href equals TagLink. Returns false for a
        /// self-link, a cancelled pick, no match or an error.
        /// </summary>
        private bool GetPageLinkSelected(string TagLink, ReadingTags rType) {
            bool isOkay = true;
            try {
                if (gen.IsDuplicate(TagLink, m_HTMLDocItem.URL)) {
                    SpeakMsgBox("You have selected a link to your viewing page," + FIL.CR + "Please select another link for Next Page!", "Bad Choice");
                    return false;
                } // if( gen.IsDuplicate(

                // get all the links for the current page; then try to match the the one
                // we have just retrieved from the page; plus get all other attributes
                // for the retrieved link in case we might need them later
                NextPageChoices = new NameValueCategories();
                NextPageNode = -1;

                HtmlElementCollection mLinks = webBrowser1.Document.Links;
                string mDocLinkType = string.Empty;

                // get the a-link
                for (short LinkType = 1; LinkType <= 2; LinkType++) {
                    switch (LinkType) {
                        case 1:
                            mDocLinkType = "a"; break;
                        case 2:
                            mDocLinkType = "link"; break;
                    } // switch( LinkType )

                    NameValueCategories mLinkItems = GetBrowserLinks(mLinks, mDocLinkType, true);
                    // For Each HTML element inside the collection
                    for (int LinkIdx = 0; LinkIdx < mLinkItems.Count; LinkIdx++) {
                        NameValueCategory mLinkItem = mLinkItems.GetItemByIndex(LinkIdx);
                        string LinkHREF = mLinkItem.GetPropertyValueByCategoryName("links", "href").ToString();
                        if (!gen.IsEmpty(LinkHREF) && !gen.IsDuplicate(LinkHREF, "unknown")) {
                            string LinkOuterHTML = mLinkItem.GetPropertyValueByCategoryName("links", "OuterHTML").ToString();
                            // Links with no OuterHTML property, which includes self-links, cannot
                            // become choices.
                            if (!gen.IsEmpty(LinkOuterHTML) && !gen.IsDuplicate(LinkOuterHTML, "unknown"))
                                if (gen.IsDuplicate(LinkHREF, TagLink)) NextPageChoices.Add(mLinkItem);
                        } // if( !gen.IsEmpty( LinkHREF ) && ...
                    } // for( int LinkIdx...
                } // for( short LinkType...

                if (NextPageChoices.Count > 1) {
                    // With several equal hrefs the user picks one. A result of -1 means nothing
                    // was picked.
                    int sel = AskReadingTag(rType, NextPageChoices);
                    if (sel > -1) {
                        NextPageNode = sel;
                        NameValueCategory tNow = NextPageChoices.GetItemByIndex(NextPageNode);
                        // The chosen record joins the document properties and the document is
                        // flagged to be written back.
                        m_HTMLDocItem.Properties.Add(tNow);
                        m_UpdateHTMLDocToDAT = true;
                    } else {
                        isOkay = false;
                    } // if( sel > -1 )
                } else if (NextPageChoices.Count == 1) {
                    NextPageNode = 0;
                    NameValueCategory tNow = NextPageChoices.GetItemByIndex(NextPageNode);
                    m_HTMLDocItem.Properties.Add(tNow);
                    m_UpdateHTMLDocToDAT = true;
                } else {
                    isOkay = false;
                    SpeakMsgBox("Your selection for Next Page Link was not found," + FIL.CR + "Please select another link.", "Link Not Found");
                } // if( NextPageChoices.Count...
            } catch (Exception ex) {
                isOkay = false;
                gen.SetErrors(ex, "GetPageLinkSelected");
            } // try
            return isOkay;
        } // GetPageLinkSelected

        #endregion NextPageLink

        // other routines
        private string GetLinkSearch(string TagLink, GetLinkSearchTypes tType, int StartingFrom) {
            string retLink = string.Empty;
            try {
                int LastGoodRank = -1;
                int offset = 0;
                NameValueCategory FinalLink = new NameValueCategory();
                HtmlElementCollection mLinks = webBrowser1.Document.Links;
                NameValueCategories mLinkItems = GetBrowserLinks(mLinks, "a", true);
                // For each Link in the Web Browser Collection
                for (int LinkIdx = 0; LinkIdx < mLinkItems.Count; LinkIdx++) {
                    NameValueCategory mLinkItem = mLinkItems.GetItemByIndex(LinkIdx);
                    string LinkHREF = mLinkItem.GetPropertyValueByCategoryName("links", "href").ToString();
                    if (!gen.IsEmpty(LinkHREF) && !gen.IsDuplicate(LinkHREF, "unknown")) {
                        string LinkOuterHTML = mLinkItem.GetPropertyValueByCategoryName("links", "OuterHTML").ToString();
                        if (!gen.IsEmpty(LinkOuterHTML) && !gen.IsDuplicate(LinkOuterHTML, "unknown")) {
                            // extract our tag attributes
                            offset = gen.GetDefaultValue(RawDocument.IndexOf(LinkOuterHTML, offset + 1), offset);

                            int holdRank = gen.RankMatch(TagLink, LinkHREF);
                            // LastGoodRank starts at -1, so the first usable link is always
                            // taken even with rank 0, and later links win ties.
                            if (holdRank >= LastGoodRank) {
                                FinalLink = mLinkItem;
                                LastGoodRank = holdRank;
                                // The offset goes onto the chosen record so the slice below uses
                                // the position of that occurrence.
                                FinalLink.AddProperty("links", "offset", offset.ToString(), -1);
                            } // if( holdRank >= LastGoodRank )
                        } // if( !gen.IsEmpty( LinkOuterHTML ) &&...
                    } // if( !gen.IsEmpty( LinkHREF ) && ...
                } // for( int LinkIdx = 0; LinkIdx < mLinkItems.Count; LinkIdx++ )

                if (LastGoodRank > -1) {
                    // we have a URL; get the page, replace we've found and return the tag url
                    string mOuterHTML = FinalLink.GetPropertyValueByCategoryName("links", "OuterHTML").ToString();
                    int LinkOffset = gen.GetNumber(FinalLink.GetPropertyValueByCategoryName("links", "offset").ToString());
                    if (LinkOffset > -1) {
                        gen.ResetErrors();
                        if (!gen.HasError) {
                            string tmpRetLink = string.Empty;
                            switch (tType) {
                                case GetLinkSearchTypes.StartTag:
                                    // StartTag takes the text before the link; StopTag takes the
                                    // text after the end of the stored HTML.
                                    tmpRetLink = RawDocument.Substring(0, LinkOffset).Trim();
                                    break;
                                case GetLinkSearchTypes.StopTag:
                                    tmpRetLink = RawDocument.Substring(LinkOffset + mOuterHTML.Length).Trim();
                                    break;
                            } // switch( tType ) 
                            if (!gen.IsEmpty(tmpRetLink)) {
                                // Only the 15 characters next to the link are kept as the marker:
                                // the last 15 before it, e.g. a 40-character slice gives
                                // Substring(25), characters 25 to 39; the first 15 after it.
                                if (tmpRetLink.Length >= 15) {
                                    retLink = tType == GetLinkSearchTypes.StopTag ? tmpRetLink.Substring(0, 15) : tmpRetLink.Substring(tmpRetLink.Length - 15);
                                } else {
                                    retLink = tmpRetLink;
                                } // if( tmpRetLink.Length >= 15 ) else
                            } // if( !gen.IsEmpty( tmpRetLink...
                        } // if( !gen.HasError )
                    } // if( LinkOffset > -1 )
                } // if( LastGoodRank > -1 )
            } catch (Exception localException) {
                gen.SetErrors(localException, "GetLinkSearch");
            } // try
            return retLink;
        } // GetLinkSearch

        /// <summary>
        /// A blank PageText falls back to BodyDocument.
        /// </summary>
        private string GetPageText(string PageText, string StartTagText, string StopTagText, bool IncludeTags) {
            string retPageText = gen.GetDefaultValue(PageText.Trim(), BodyDocument);
            bool NeedSubStringing = false;

            try {
                if (!gen.IsEmpty(retPageText)) {
                    int StartAtPosition = 0;
                    int EndingAtPosition = retPageText.Length;
                    if (!gen.IsEmpty(StartTagText)) {
                        // The markers match without regard to case, and the text starts just after
                        // the start marker. Example: "abcSTARThello" with "start" gives IndexOf 3
                        // + 5 = 8, so the text begins at "hello". A start marker not in the text
                        // gives -1, so the text is kept whole.
                        int StartTagAt = retPageText.ToLower().IndexOf(StartTagText.ToLower());
                        StartAtPosition = StartTagAt < 0 ? -1 : StartTagAt + StartTagText.Length;
                        NeedSubStringing = true;
                    } // if( !gen.IsEmpty...

                    if (!gen.IsEmpty(StopTagText)) {
                        // The stop marker is searched only beyond the start marker, so a stop
                        // marker repeated earlier in the page is ignored.
                        EndingAtPosition = gen.GetDefaultValue(retPageText.ToLower().IndexOf(StopTagText.ToLower(), Math.Max(StartAtPosition, 0)), 0);
                        NeedSubStringing = true;
                    } // if( !gen.IsEmpty...

                    // The text is cut only when the end lies past the start. Otherwise the whole
                    // text is kept.
                    if (EndingAtPosition > StartAtPosition && StartAtPosition > -1 && NeedSubStringing) {
                        retPageText = retPageText.Substring(StartAtPosition, EndingAtPosition - StartAtPosition).Trim();
                    } // if( EndingAtPosition > StartAtPosition && StartAtPosition > -1 && NeedSubStringing )

                    // check for non pessudo web content that still has web tags! We need to remove the HTML tags
                    if (gen.ExistIn(retPageText, "<") && gen.ExistIn(retPageText, ">")) {
                        // A slice cut inside an HTML comment can leave a bare "-->" or "<!--" at
                        // its edges. These are dropped before the tags are stripped.
                        if (retPageText.Trim().StartsWith("-->")) retPageText = retPageText.Substring(3);
                        if (retPageText.Trim().EndsWith("<!--")) retPageText = retPageText.Substring(0, retPageText.Length - 4);
                        retPageText = GetPseudoWebDoc(retPageText);
                    } // if( gen.ExistIn...
                } // if( !gen.IsEmpty( retPageText ) )
            } catch (Exception ex) {
                gen.SetErrors(ex, "GetPageText");
            } // try

            // Filtering runs even after an exception, on whatever text was reached.
            string CleanPageText = FilterText(gen.KeyboardCharsONLY(retPageText));
            return CleanPageText;
        } // GetPageText

        private NameValueCategories GetBrowserLinksByHTMLDoc(HTMLDoc hd) {
            return GetBrowserLinks(hd.HtmlPage.Links);
        } // GetBrowserLinksByHTMLDoc

        // these methods are overloaded
        private NameValueCategories GetBrowserLinks(HtmlElementCollection links) {
            return GetBrowserLinks(links, "", false);
        } // GetBrowserLinks_overload

        private NameValueCategories GetBrowserLinks(HtmlElementCollection links, string MatchTag) {
            return GetBrowserLinks(links, MatchTag, false);
        } // GetBrowserLinks_overload II

        private NameValueCategories GetBrowserLinks(HtmlElementCollection links, string MatchTag, bool IncludeExtendedProperties) {
            NameValueCategories navRecords = new NameValueCategories();
            // For Each HTML element inside the collection
            try {
                bool AcceptMatch = true;
                int RefCount = -1;
                foreach (HtmlElement link in links) {
                    if (!gen.IsEmpty(link)) {
                        // create a localized record for this link and the help structures
                        // for retrieving link propeties

                        AcceptMatch = true;
                        NameValueCategory navRec = new NameValueCategory();

                        // should we include this as a match for the 'TagMatch'?
                        if (!gen.IsEmpty(MatchTag)) {
                            // With a MatchTag given, only elements whose tag name matches it are
                            // kept. With none, every element is kept.
                            AcceptMatch = false;
                            if (gen.IsDuplicate(MatchTag, link.TagName)) AcceptMatch = true;
                        } // if( gen.IsEmpty( matchTag )...

                        // add this link into our processing collection
                        if (AcceptMatch) {
                            // RefCount counts only accepted links and is the index passed to
                            // AddProperty.
                            RefCount++;
                            navRec.Category = link.TagName;
                            navRec.Name = link.InnerText;
                            navRec.Value = link.InnerHtml;

                            // add in any additional properties that we are interested in
                            if (IncludeExtendedProperties) {
                                string tmpRef = gen.GetDefaultValue(m_HTMLDocItem.URL, "unknown");
                                string tmpHref = gen.GetDefaultValue(link.GetAttribute("href"), "unknown");
                                bool UniqueOnly = true;
                                // The "links" properties are added only when both the href and the
                                // page URL are known and they differ, so a link to the page itself
                                // carries none of them. "ref" holds the page URL at the time the
                                // link was read.
                                if (!gen.IsDuplicate(tmpHref, "unknown") && !gen.IsDuplicate(tmpRef, "unknown") && !gen.IsDuplicate(tmpHref, tmpRef)) {
                                    navRec.AddProperty("links", "ref", tmpRef, RefCount, UniqueOnly);
                                    navRec.AddProperty("links", "href", tmpHref, RefCount, UniqueOnly);

                                    string tmpName = gen.GetDefaultValue(link.GetAttribute("name"), "unknown");
                                    if (!gen.IsDuplicate(tmpName, "unknown")) navRec.AddProperty("links", "Name", tmpName, RefCount, UniqueOnly);

                                    string tmpID = gen.GetDefaultValue(link.GetAttribute("id"), "unknown");
                                    if (!gen.IsDuplicate(tmpID, "unknown")) navRec.AddProperty("links", "ID", tmpID, RefCount, UniqueOnly);

                                    string tmpAlt = gen.GetDefaultValue(link.GetAttribute("alt"), "unknown");
                                    if (!gen.IsDuplicate(tmpAlt, "unknown")) navRec.AddProperty("links", "alt", tmpAlt, RefCount, UniqueOnly);

                                    // The value stored under "OuterHTML" is the element's
                                    // InnerHtml. The matching in GetPageLinkSelected and
                                    // GetLinkSearch compares against this stored value.
                                    string tmpOuterHTML = gen.GetDefaultValue(link.InnerHtml, "unknown");
                                    if (!gen.IsDuplicate(tmpOuterHTML, "unknown")) navRec.AddProperty("links", "OuterHTML", tmpOuterHTML, RefCount, UniqueOnly);
                                    // For image links, both quote styles become "||" and the
                                    // spaces around "=" are removed, so alt, src and onclick can
                                    // be cut out with one delimiter, e.g. <img alt = "Next">
                                    // becomes <img alt=||Next||> and gives alt "Next". Only a
                                    // single space on each side of "=" is removed.
                                    if (tmpOuterHTML.Length >= 4 && gen.IsDuplicate(tmpOuterHTML.Substring(0, 4), "<img")) {
                                        string delim = '\"'.ToString();
                                        string delim2 = '\''.ToString();
                                        string tdelim = "||";
                                        string tFixedImg = tmpOuterHTML.Replace(delim, tdelim).Replace(delim2, tdelim).Replace(" =", "=").Replace("= ", "=");

                                        string GetAlt = gen.Extract(tFixedImg, "alt=" + tdelim, tdelim, GenericLib.ExtractTypes.ReturnExtraction);
                                        navRec.AddProperty("links", "aAlt", GetAlt.Trim(), RefCount, UniqueOnly);
                                        string GetSrc = gen.Extract(tFixedImg, "src=" + tdelim, tdelim, GenericLib.ExtractTypes.ReturnExtraction);
                                        navRec.AddProperty("links", "aSrc", GetSrc.Trim(), RefCount, UniqueOnly);
                                        string GetOnClick = gen.Extract(tFixedImg, "onclick=" + tdelim, tdelim, GenericLib.ExtractTypes.ReturnExtraction);
                                        navRec.AddProperty("links", "aOnClick", GetOnClick.Trim(), RefCount, UniqueOnly);
                                    } // if image
                                } // if( !gen.IsDuplicate( tmpHref...
                            } // if( IncludeExtendedProperties ) 

                            // add this link into our processing collection
                            navRecords.Add(navRec);
                        } // if( AcceptMatch )
                    } // if( link is empty )
                } // foreach(
            } catch (Exception err) {
                gen.SetErrors(err, "GetBrowserLinks");
            } // try
            return navRecords;
        } // GetBrowserLinks


        #region Form Methodsets

        private void TemplateBrowserOnly_Enter(object sender, EventArgs e) {
            m_SetCurrentElement = true;
        }

        private void TemplateBrowserOnly_Leave(object sender, EventArgs e) {
        }

        private void groupBox1_Enter(object sender, EventArgs e) {
            m_SetCurrentElement = true;
        }

        private void groupBox1_Leave(object sender, EventArgs e) {
        }

        #region Status Bar Methods

        private void PutStatus() { PutStatus("", 0); } // PutStatus

        private void PutStatus(string Message) { PutStatus(Message, 0); } // PutStatus

        private void PutStatus(string Message, int WaitInSeconds) {
            isReadyState = false;
            if (m_useStatusBar) {
                // Only an empty message counts as ready. When the status bar is off, isReadyState
                // stays false.
                if (gen.IsEmpty(Message)) { Message = "Ready"; isReadyState = true; }
                Message = Message + "...";
                // The progress bar shows only for progress from 1 to 99.
                toolStripProgressBar1.Visible = gen.IsNumberInRange(m_currentStatusProgress, 1, 99);
                toolStripStatusLabel1.Text = Message;
            } // m_useStatusBar
        } // PutStatus

        private void PutStatus2() {
            bool SecureSite = false;
            if (!gen.IsEmpty(webBrowser1.Url.ToString())) {
                string tUrl = webBrowser1.Url.ToString();
                // The secure-site label shows only for URLs that start with "https:".
                if (gen.IsDuplicate(tUrl.Substring(0, "https:".Length), "https:")) SecureSite = true;
            } // if( !gen.IsEmpty( webBrowser1.Url.ToString() )...
            toolStripStatusLabel2.Visible = SecureSite;
        }

        /// <summary>
        /// Shows the Last Retreieved Date/Time
        /// </summary>
        private void PutStatus3() {
            // The read time shows only when the application setting allows it and a page is
            // loaded.
            if (gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useLastRetrievedDateTime"))) {
                if (!gen.IsEmpty(webBrowser1.Url.ToString())) {
                    toolStripStatusLabel3.Visible = true;
                    toolStripStatusLabel3.Text = "Page Read At: " + m_HTMLDocItem.CreateDateTime.ToString();
                } else {
                    toolStripStatusLabel3.Visible = false;
                } // if( !gen.IsEmpty...
            } else {
                toolStripStatusLabel3.Visible = false;
            } // if( m_AppProperties.GetItemValueByCategoryName...
        } // PutStatus3

        private void PutStatus4(string Message) {
            if (!gen.IsEmpty(Message)) {
                toolStripStatusLabel4.Visible = true;
                toolStripStatusLabel4.Text = Message.Trim();
            } else {
                toolStripStatusLabel4.Visible = false;
            } // if( !gen.IsEmpty...
        } // PutStatus4

        private void PutStatusRefresh() { PutStatusRefresh(""); }
        private void PutStatusRefresh(string Message) {
            if (!gen.IsEmpty(Message)) {
                toolStripStatusLabel7.Visible = true;
                toolStripStatusLabel7.Text = Message.Trim();
            } else {
                toolStripStatusLabel7.Visible = false;
            } // if( !gen.IsEmpty...
        } // PutStatusRefresh

        #endregion Status Bar Methods

        #endregion Form Methodsets

        #region HTMLDoc Routines

        private void UpdateHTMLDoc() {

            try {
                // only update if we about to browse a different url from the current document
                if (!gen.IsEmpty(webBrowser1.Url) && !gen.IsDuplicate(webBrowser1.Url.ToString(), m_HTMLDocItem.URL)) {
                    // make a copy of the current document
                    HTMLDoc tmpHTMLDocItem = CreateDocItem(m_HTMLDocItem, false);
                    // The first copy leaves the current item intact. The second copies it again
                    // and discards the intermediate copy. CreateDocItem copies neither ID nor URL,
                    // and the URL is set from the browser below.
                    m_HTMLDocItem = CreateDocItem(tmpHTMLDocItem, true);
                } // if( !gen.IsEmpty( webBrowser1.Url ...

                // get the current ID we are working with
                m_ID = m_HTMLDocItem.ID;
                m_BrowserType = m_HTMLDocItem.BrowserType;
                if (!gen.IsEmpty(webBrowser1.DocumentText)) {
                    m_HTMLDocItem.HtmlPage = webBrowser1.Document;
                    m_HTMLDocItem.Name = webBrowser1.DocumentTitle.Trim();
                    try {
                        m_HTMLDocItem.URL = webBrowser1.Url.ToString();
                        m_HTMLDocItem.BaseURL = m_HTMLDocItem.GetBaseURL(webBrowser1.Url.ToString());
                    } catch {}
                } // if( !gen.IsEmpty( webBrowser1.DocumentText ) )


                // remove old window handle if it exists; set a new one
                System.Collections.ArrayList d = new System.Collections.ArrayList();
                SearchTypes stype = new SearchTypes();
                stype.SearchType = NameValueCategories.GetItemTypes.byName;
                stype.SearchValue = "windowhandle";
                d.Add(stype);
                m_HTMLDocItem.Properties.Remove(d);
                m_HTMLDocItem.Properties.Add("window", "windowhandle", this.Handle.ToString());

                // reset current document set of properties
                GetReadingTags();
                SetNextPageTypeChecks();
                PutDoNotSpeakArray();
                if (bGetPageProperties) GetPageProperties();

                m_UpdateHTMLDocToDAT = true;
                m_AddToHistory = true;
            } catch (Exception err) {
                gen.SetErrors(err, "UpdateHTMLDoc", false);
            } // try

        } // UpdateHTMLDoc

        private HTMLDoc CreateDocItem(HTMLDoc tmpdoc, bool discardSource) {
            HTMLDoc retHTMLDoc = new HTMLDoc();
            try {
                retHTMLDoc.BaseURL = tmpdoc.BaseURL;
                retHTMLDoc.BrowserType = tmpdoc.BrowserType;
                // The copy gets fresh creation stamps and this form's handle instead of the
                // source's.
                retHTMLDoc.CreateDate = System.DateTime.Now.ToShortDateString();
                retHTMLDoc.CreateDateTime = System.DateTime.Now;
                retHTMLDoc.CreateTime = System.DateTime.Now.ToShortTimeString();
                retHTMLDoc.FormID = this.Handle.ToString();
                retHTMLDoc.HtmlPage = tmpdoc.HtmlPage;
                retHTMLDoc.Name = tmpdoc.Name;
                retHTMLDoc.Properties.UseUniqueNamePerCategory = tmpdoc.Properties.UseUniqueNamePerCategory;
                for (int io = 0; io < tmpdoc.Properties.Count; io++) {
                    retHTMLDoc.Properties.Add(tmpdoc.Properties.GetItem(io));
                } // for( int io...
                // Only the source passed in is discarded, and only when asked.
                if (discardSource) gen.MakeNothing(tmpdoc);
            } catch (Exception err) {
                gen.SetErrors(err, "CreateDocItem", false);
            } // try
            return retHTMLDoc;
        }
        #endregion HTMLDoc Routines

        private void PutDoNotSpeakArray() {
            try {
                // The old list is cleared before the names from the current document replace it.
                m_DoNotSpeak.Clear();
                m_DoNotSpeak = m_HTMLDocItem.Properties.GetUniqueNames("DoNotSpeak");
            } catch (Exception err) {
                gen.SetErrors(err, "PutDoNotSpeakArray", false);
            }
        }
    } // public partial class TemplateBrowserOnly : Form
} // namespace ebookbrowser
