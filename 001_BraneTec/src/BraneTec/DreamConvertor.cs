/*
 * Turns a composer Book into two kinds of output: a serializable SBook copy built field by field,
 * and gamebook-style HTML. The HTML can be one document holding every paragraph, or one document
 * per page followed by a shared stylesheet. Each page runs through StructParagraph, which builds
 * phrases for actions and paths from the book's ExporterPhrases templates by filling their [1],
 * [2] and [3] markers. The caller then fills the placeholders of a resource template. When pages
 * are mixed, MixPages fills MixedPages (source index to display position) and PagesOrder (display
 * position to source index); GetFinalDestination and ActionToPhrase read MixedPages whenever
 * ExportConfig.MixPages is set, so it has to be filled first.
 */
using System;
using System.Collections.Generic;
using DreamPath_StorytellerObjects;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BraneTec
{
    /// <summary>
    /// Holds the source book, the SBook it fills and per-call scratch references. The HTML methods
    /// also keep the page-mixing arrays in fields, so one instance should not convert two books at
    /// the same time.
    /// </summary>
    public class DreamConvertor
    {
        // ---- INTERNAL VARIABLES ----
        /// <summary>The book to export</summary>
        private Book Composer_Book;
        /// <summary> The exported book object</summary>
        private SBook Export_Book;

        // ---- INTERNAL TEMPORARY OBJECTS ----
        /// <summary>The current exported item</summary>
        private SUserItem ExportItem;
        /// <summary>The current exported variable</summary>
        private SUserVariable_Boolean ExportVarBool;
        /// <summary>
        /// Scratch references reused by ConvertComposerObjectToStorytellerObject. Each loop pass
        /// assigns a new object before filling it, so objects already added to ExportBook are not
        /// overwritten. They carry no meaning between calls.
        /// </summary>
        private SUserVariable_Numercial ExportVarNum;
        private SPage ExportPage;
        private SPageAction ExportAction;
        private SPath ExportPath;
        private SOpenPath ExportOpenPath;
        private SAnswer ExportAnswer;
        private SRulePath_ItemPosession ExportRulePath_ItemPosession;
        private SRulePath_VariableCheck ExportRulePath_VarCheck;

        // ---- Pages mixing ----
        private int[] MixedPages;
        /// <summary>
        /// Filled together by MixPages as inverse permutations. MixedPages[source index] gives the
        /// 0-based display position, and PagesOrder[display position] gives the source index. The
        /// first and last pages keep their places, and both arrays stay null until MixPages runs.
        /// </summary>
        private int[] PagesOrder;

        /// <summary>
        /// Creates a new DreamConvertor object
        /// </summary>
        /// <param name="composer_book">The book to convert</param>
        public DreamConvertor(Book composer_book)
        {
            // ---- GET REFERANCE ----
            this.ComposerBook = composer_book;

            // ---- INITIALIZE ----
            ExportBook = new SBook();
        }
        #region Public Properties

        /// <summary> Gets or sets the exported book object</summary>
        public SBook ExportBook
        {
            get { return Export_Book; }
            set { Export_Book = value; }
        }

        /// <summary> Gets or sets the book to export</summary>
        public Book ComposerBook
        {
            get { return Composer_Book; }
            set { Composer_Book = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>Converts the Composer Object that was entered to the constructor to a serializable Storyteller object.</summary>
        public void ConvertComposerObjectToStorytellerObject()
        {

            // Book-level fields are copied first. The collections below are appended to the lists
            // of ExportBook, which the constructor creates once, so a second call on the same
            // instance appends another copy of every item, variable and page.
            ExportBook.Author = this.ComposerBook.Author;
            ExportBook.Title = this.ComposerBook.Title;
            ExportBook.RTLText = this.ComposerBook.RTLText;
            ExportBook.ComposerGUID = this.ComposerBook.ComposerGUID;
            // A new identifier is generated on every call, unlike ComposerGUID, which is carried
            // over from the source.
            ExportBook.StorytellerGUID = System.Guid.NewGuid().ToString();
            ExportBook.SchemaVersion = "Toad 1.1.0.0";

            // Items keep their list order and their own ItemIndex and Destination values; nothing
            // is renumbered.
            foreach (UserItem item in ComposerBook.Items)
            {
                ExportItem = new SUserItem();
                ExportItem.ItemIndex = item.ItemIndex;
                ExportItem.ItemName = item.ItemName;
                ExportItem.Description = item.Description;
                ExportItem.Destination = item.Destination;
                ExportBook.Items.Add(ExportItem);

            }
            // ---- CONVERTING VARIABLES ----
            for (int i = 0; i < this.ComposerBook.Variables.Count; i++)
            {
                // Only two variable kinds are handled. Anything that is not UserVariable_Numercial
                // goes to the boolean branch, whose cast throws InvalidCastException for any other
                // subtype.
                if (this.ComposerBook.Variables[i] is UserVariable_Numercial)
                {
                    ExportVarNum = new SUserVariable_Numercial();
                    ExportVarNum.index = this.ComposerBook.Variables[i].index;
                    ExportVarNum.Name = this.ComposerBook.Variables[i].Name;
                    ExportVarNum.Value = ((UserVariable_Numercial)this.ComposerBook.Variables[i]).Value;
                    ExportBook.Variables.Add(ExportVarNum);

                }
                else
                {
                    ExportVarBool = new SUserVariable_Boolean();
                    ExportVarBool.index = this.ComposerBook.Variables[i].index;
                    ExportVarBool.Name = this.ComposerBook.Variables[i].Name;
                    ExportVarBool.Value = ((UserVariable_Boolean)this.ComposerBook.Variables[i]).Value;
                    ExportBook.Variables.Add(ExportVarBool);

                }
            }

            // ---- CONVERTING PAGES----
            foreach (Page page in ComposerBook.Pages)
            {
                // Each page keeps its Index and Display text. Its paths and actions go into the
                // new SPage before the page is added at the end, so the exported page list has the
                // same order as ComposerBook.Pages.
                ExportPage = new SPage();
                ExportPage.Index = page.Index;
                ExportPage.Display = page.Display;

                // ---- CONVERTING PATHS IN THE PAGE ----
                foreach (BasePath path in page.Paths)
                {
                    // The type tests map each composer path kind to its serializable counterpart,
                    // and a path that matches none of the four tests is dropped without notice.
                    // Rule paths carry both destinations and the HideWhenRuleFailed flag across.
                    if (path is Path)
                    {
                        ExportPath = new SPath();
                        ExportPath.Destination = ((Path)path).Destination;
                        ExportPath.Display = ((Path)path).Display;
                        ExportPath.index = ((Path)path).index;
                        ExportPage.Paths.Add(ExportPath);
                    }
                    else if (path is RulePath_ItemPosession)
                    {
                        ExportRulePath_ItemPosession = new SRulePath_ItemPosession();
                        ExportRulePath_ItemPosession.CorrectDestination = ((RulePath_ItemPosession)path).CorrectDestination;
                        ExportRulePath_ItemPosession.Display = ((RulePath_ItemPosession)path).Display;
                        ExportRulePath_ItemPosession.FailedDestination = ((RulePath_ItemPosession)path).FailedDestination;
                        ExportRulePath_ItemPosession.HasItem = ((RulePath_ItemPosession)path).HasItem;
                        ExportRulePath_ItemPosession.HideWhenRuleFailed = ((RulePath_ItemPosession)path).HideWhenRuleFailed;
                        ExportRulePath_ItemPosession.index = ((RulePath_ItemPosession)path).index;
                        ExportRulePath_ItemPosession.ItemIndex = ((RulePath_ItemPosession)path).ItemIndex;
                        ExportPage.Paths.Add(ExportRulePath_ItemPosession);

                    }
                    else if (path is RulePath_VariableCheck)
                    {
                        ExportRulePath_VarCheck = new SRulePath_VariableCheck();
                        ExportRulePath_VarCheck.CorrectDestination = ((RulePath_VariableCheck)path).CorrectDestination;
                        ExportRulePath_VarCheck.Display = ((RulePath_VariableCheck)path).Display;
                        ExportRulePath_VarCheck.Expression = ((RulePath_VariableCheck)path).Expression;
                        ExportRulePath_VarCheck.FailedDestination = ((RulePath_VariableCheck)path).FailedDestination;
                        ExportRulePath_VarCheck.HideWhenRuleFailed = ((RulePath_VariableCheck)path).HideWhenRuleFailed;
                        ExportRulePath_VarCheck.index = ((RulePath_VariableCheck)path).index;
                        ExportRulePath_VarCheck.Operator = ((RulePath_VariableCheck)path).Operator;
                        ExportRulePath_VarCheck.VarIndex = ((RulePath_VariableCheck)path).VarIndex;

                        ExportPage.Paths.Add(ExportRulePath_VarCheck);
                    }
                    else if (path is OpenPath)
                    {
                        ExportOpenPath = new SOpenPath();
                        ExportOpenPath.DefaultDestination = ((OpenPath)path).DefaultDestination;
                        ExportOpenPath.Display = ((OpenPath)path).Display;
                        ExportOpenPath.index = ((OpenPath)path).index;


                        // The answers of an open path are copied in order, each with its answer
                        // string and destination.
                        foreach (Answer answer in ((OpenPath)path).Answers)
                        {
                            ExportAnswer = new SAnswer();
                            ExportAnswer.AnswerString = answer.AnswerString;
                            ExportAnswer.Destination = answer.Destination;
                            ExportOpenPath.Answers.Add(ExportAnswer);

                        }
                        ExportPage.Paths.Add(ExportOpenPath);

                    }

                }

                // ---- CONVERTING ACTIONS IN THE PAGE ----
                foreach (PageAction action in page.Actions)
                {
                    ExportAction = new SPageAction();
                    ExportAction.index = action.index;
                    ExportAction.SubjectIndex = action.SubjectIndex;
                    ExportAction.SubjectString = action.SubjectString;
                    ExportAction.SubjectString2 = action.SubjectString2;
                    ExportAction.SubjectString3 = action.SubjectString3;
                    // The cast converts by underlying numeric value, so PageAction.Action and
                    // SPageAction.Action must keep the same value for each member, or tasks get
                    // remapped.
                    ExportAction.Task = (SPageAction.Action)action.Task;
                    ExportPage.Actions.Add(ExportAction);
                }

                // Export_Book is the field behind ExportBook, so this adds to the same book as the
                // lists above.
                Export_Book.Pages.Add(ExportPage);
            }
        }



        /// <summary>Returns a string, that's ready to be saved, containing the HTML code of the composer object
        /// </summary>
        /// <param name="IncludeLinks">Indicates if the HTML file will contain links</param>
        /// <param name="MixPagesNumbers">Indicates if the file contains page mixing</param>
        /// <returns>A string object containing the HTML code</returns>
        public string ConvertComposerObjectToHTMLPage(bool IncludeLinks, bool MixPagesNumbers)
        {
            // The resource template holds the placeholders <!--TITLE-->, <!--AD-->,
            // <!--BOOK_HEADER-->, <!--body--> and <!--CSS-->, each replaced below. A placeholder
            // missing from the template just leaves nothing to replace.
            string ExportFile = ComposerComponents.Properties.Resources.ExporterHTMLSinglePage;
            string Paragraphs = string.Empty;
            int LinksType;
            if (IncludeLinks)
            {
                // Type 2 makes StructParagraph link each path to the named anchor '#N' in this
                // same document, which matches the anchor that every paragraph header carries.
                LinksType = 2;//POST 1.1 LINKS
            }
            else
            {
                LinksType = 0;
            }


            // With mixing, paragraphs are written in display order: position i takes source page
            // PagesOrder[i] and is numbered i + 1. Link numbers come from GetFinalDestination,
            // which checks ExportConfig.MixPages rather than this parameter, so the two have to
            // agree for links and headers to line up.
            if (MixPagesNumbers == true)
            {
                // MixPages also fills PagesOrder, which the loop below reads. The returned array
                // is the same one already stored in MixedPages, and 300 is the number of buckets
                // used to shuffle.
                MixedPages = MixPages(300);
                for (int i = 0; i < Composer_Book.PagesNumber; i++)
                {
                    Paragraphs = Paragraphs + StructParagraph(Composer_Book[PagesOrder[i]], i + 1, LinksType);
                }

            }
            else
            {
                foreach (Page page in Composer_Book.Pages)
                {
                    // Without mixing, pages go in list order and each is numbered from its own
                    // Index; for example, Index 0 becomes paragraph 1.
                    Paragraphs = Paragraphs + StructParagraph(page, page.Index + 1, LinksType);
                }
            }
            // When this flag is set, StructParagraph has already turned each paragraph into a
            // table row. The rows become a table only here, so both steps read the same flag.
            if (Composer_Book.ExportConfig.ParagraphsInTable == true)
            {
                Paragraphs = this.WrapInsideTable(Paragraphs);
            }
            ExportFile = ExportFile.Replace("<!--TITLE-->", ComposerBook.Title);

            //Including the Google ad code
            string GoogleAdText;
            // If ads are on, the ad block, preceded by a line break, goes into the <!--AD-->
            // placeholder. Otherwise the placeholder is removed so no marker is left in the
            // output.
            if (Composer_Book.ExportConfig.AdsenseAvailable == true)
            {
                GoogleAdText = "<div align=\"center\"><script type=\"text/javascript\"> google_ad_client = \"pub-0000000000000000\"; google_ad_slot = \"0000000000\"; google_ad_width = 468; google_ad_height = 60; </script><script type=\"text/javascript\" src=\"http://pagead2.googlesyndication.com/pagead/show_ads.js\"></script></div>";
                GoogleAdText = Environment.NewLine + GoogleAdText;
                ExportFile = ExportFile.Replace("<!--AD-->", GoogleAdText);
            }
            else
            {
                ExportFile = ExportFile.Replace("<!--AD-->", string.Empty);
            }

            // The header shows the title and author separated by a backslash; the escaped \\ in
            // the literal yields a single backslash.
            ExportFile = ExportFile.Replace("<!--BOOK_HEADER-->", this.ComposerBook.Title + " \\ " + this.ComposerBook.Author);
            ExportFile = ExportFile.Replace("<!--body-->", Paragraphs);
            // The single-page export embeds the filled stylesheet in a <style> element, while the
            // multi-page export links to a separate file instead.
            string CSS = this.StructStyleSheetSection();
            CSS = WrapInsideCSSSection(CSS);
            ExportFile = ExportFile.Replace("<!--CSS-->", CSS);

            return ExportFile;
        }


        /// <summary>Returns an HTML pages array that are ready to be saved while one of them is cascaded to link to a file containing.
        /// The stylesheet. An array is also returned to contain the StyleSheet.
        /// This function is executed in the last stage of converting (t-1)
        /// </summary>
        /// <param name="IncludeLinks">Indicates if the HTML file will contain links</param>
        /// <param name="MixPagesNumbers">Indicates if the file contains page mixing</param>
        /// <returns>An array of HTML pages</returns>
        public System.Collections.Generic.List<string> ConvertComposerObjectToMultipleHTMLPages(bool IncludeLinks, bool MixPagesNumbers)
        {
            // The returned list holds one HTML document per page in the order they are generated,
            // followed by the filled stylesheet text as its last element.
            System.Collections.Generic.List<string> HTMLFiles = new List<string>();
            string ExportFile;
            int LinksType;
            if (IncludeLinks == true)
            {
                // Type 1 makes StructParagraph link each path to 'N.html', where N is the
                // destination's displayed page number. Those links resolve only if each document
                // is saved under its own displayed number.
                LinksType = 1;//POST 1.1 LINKS
            }
            else
            {
                LinksType = 0;
            }

            string Paragraphs = string.Empty;
            if (MixPagesNumbers)
            {
                // In the mixed branch, element i of the list is the page displayed as number i +
                // 1, so list position and link number agree.
                MixedPages = MixPages(300);
                for (int i = 0; i < this.Composer_Book.PagesNumber; i++)
                {

                    // A fresh copy of the template is taken for every page, because the previous
                    // page's copy no longer contains the placeholders.
                    ExportFile = ComposerComponents.Properties.Resources.ExporterHTMLSinglePage;
                    Paragraphs = StructParagraph(this.Composer_Book[PagesOrder[i]], i + 1, LinksType);
                    //If we want to add ads we can do it here.
                    if (Composer_Book.ExportConfig.ParagraphsInTable)
                    {
                        // Each document wraps its single paragraph row in its own table.
                        Paragraphs = WrapInsideTable(Paragraphs);
                    }
                    if (Composer_Book.ExportConfig.AdsenseAvailable)
                    {
                        string GoogleAdText = "<div align=\"center\"><script type=\"text/javascript\"> google_ad_client = \"pub-0000000000000000\"; google_ad_slot = \"0000000000\"; google_ad_width = 468; google_ad_height = 60; </script><script type=\"text/javascript\" src=\"http://pagead2.googlesyndication.com/pagead/show_ads.js\"></script></div>";
                        GoogleAdText = Environment.NewLine + GoogleAdText;
                        ExportFile = ExportFile.Replace("<!--AD-->", GoogleAdText);
                    }
                    else
                    {
                        ExportFile = ExportFile.Replace("<!--AD-->", string.Empty);
                    }
                    ExportFile = ExportFile.Replace("<!--BOOK_HEADER-->", this.ComposerBook.Title + " \\ " + this.ComposerBook.Author);
                    ExportFile = ExportFile.Replace("<!--body-->", Paragraphs);
                    // Instead of inline CSS, every document references StyleSheet.css, whose text
                    // is the last element appended to the list.
                    ExportFile = ExportFile.Replace("<!--CSS-->", "<link href=\"StyleSheet.css\" rel=\"stylesheet\" type=\"text/css\" />");
                    ExportFile = ExportFile.Replace("<!--TITLE-->", this.ComposerBook.Title);

                    HTMLFiles.Add(ExportFile);



                }
            }
            else
            {
                // Without mixing, documents follow the order of Pages and are numbered page.Index
                // + 1.
                foreach (Page page in this.Composer_Book.Pages)
                {
                    ExportFile = ComposerComponents.Properties.Resources.ExporterHTMLSinglePage;
                    Paragraphs = StructParagraph(page, page.Index + 1, LinksType);
                    //If we want to add ads we can do it here.
                    if (Composer_Book.ExportConfig.ParagraphsInTable)
                    {
                        Paragraphs = WrapInsideTable(Paragraphs);
                    }
                    if (Composer_Book.ExportConfig.AdsenseAvailable)
                    {
                        string GoogleAdText = "<div align=\"center\"><script type=\"text/javascript\"> google_ad_client = \"pub-0000000000000000\"; google_ad_slot = \"0000000000\"; google_ad_width = 468; google_ad_height = 60; </script><script type=\"text/javascript\" src=\"http://pagead2.googlesyndication.com/pagead/show_ads.js\"></script></div>";
                        GoogleAdText = Environment.NewLine + GoogleAdText;
                        ExportFile = ExportFile.Replace("<!--AD-->", GoogleAdText);
                    }
                    else
                    {
                        ExportFile = ExportFile.Replace("<!--AD-->", string.Empty);
                    }
                    ExportFile = ExportFile.Replace("<!--BOOK_HEADER-->", this.ComposerBook.Title + " \\ " + this.ComposerBook.Author);
                    ExportFile = ExportFile.Replace("<!--body-->", Paragraphs);
                    ExportFile = ExportFile.Replace("<!--CSS-->", "<link href=\"StyleSheet.css\" rel=\"stylesheet\" type=\"text/css\" />");
                    ExportFile = ExportFile.Replace("<!--TITLE-->", this.ComposerBook.Title);
                    HTMLFiles.Add(ExportFile);
                }
            }

            // The stylesheet is returned as bare CSS without the <style> wrapper, matching the
            // StyleSheet.css link written into each document.
            HTMLFiles.Add(StructStyleSheetSection());
            return HTMLFiles;
        }
        #endregion

        #region Private Methods
        /// <summary>Mixes the book up in a sophisticated way and returns the resulting mixed order.
        /// </summary>
        /// <param name="BUCKETS">Indicates the window of mixing.</param>
        /// <returns>Int array of the order in which the pages are going to be displayed.</returns>
        private int[] MixPages(int BUCKETS)
        {
            //creating window
            Dictionary<int, System.Collections.Generic.List<int>> Buckets = new Dictionary<int, System.Collections.Generic.List<int>>();
            // Pages 1 to N-2 are dropped into BUCKETS lists at random and then read back bucket by
            // bucket, which gives a shuffled order. Pages that share a bucket keep ascending
            // order. The seed comes from the current clock, seconds times minutes.
            Random rnd;
            int i, j, k, m;
            rnd = new Random((DateTime.Now.Second) * DateTime.Now.Minute);
            //Initializing buckets
            for (i = 0; i < BUCKETS; i++)
            {
                // Every bucket key from 0 to BUCKETS - 1 is created up front, so Buckets[k] below
                // always exists.
                Buckets.Add(i, new System.Collections.Generic.List<int>());
            }
            // With two or fewer pages there is no middle page to shuffle, and only the fixed first
            // and last entries are set.
            if (Composer_Book.PagesNumber > 2)
            {
                //Put pages 1-(end-1) inside the buckets by rnd
                for (j = 1; j < Composer_Book.PagesNumber - 1; j++)
                {
                    // rnd.Next(BUCKETS) returns 0 to BUCKETS - 1, exactly the keys created above.
                    Buckets[rnd.Next(BUCKETS)].Add(j);
                }
            }

            //Constructing mixed page order
            MixedPages = new int[Composer_Book.PagesNumber];
            // Both arrays are rebuilt with one slot per page, so the results of an earlier call
            // are discarded.
            PagesOrder = new int[Composer_Book.PagesNumber];
            //Putting first and last pages first
            MixedPages[0] = 0;
            PagesOrder[0] = 0;
            // The last page keeps its place; for a one-page book this writes slot 0 again with 0.
            MixedPages[Composer_Book.PagesNumber - 1] = Composer_Book.PagesNumber - 1;
            PagesOrder[Composer_Book.PagesNumber - 1] = Composer_Book.PagesNumber - 1;
            if (Composer_Book.PagesNumber > 2)
            {
                // m is the next free display position, starting after the fixed first page. Take
                // five pages, with page 1 in bucket 9 and pages 2 and 3 in bucket 4. Bucket 4 puts
                // page 2 at position 1 and page 3 at position 2, and bucket 9 puts page 1 at
                // position 3. The result is MixedPages [0,3,1,2,4] and PagesOrder [0,2,3,1,4].
                m = 1;
                for (k = 0; k < BUCKETS; k++)
                {
                    foreach (int page in Buckets[k])
                    {
                        MixedPages[page] = m;
                        PagesOrder[m] = page;
                        m++;
                    }

                }
            }
            // The caller also stores this array in MixedPages, which already refers to the same
            // array.
            return MixedPages;



        }

        /// <summary>
        /// Transforms an internal Composer page object to an HTML section of action and paths.
        /// with links to destinations, if asked to.
        /// (t-1 function)
        /// </summary>
        /// <param name="page">The page to convert</param>
        /// <param name="PageNumber">The displayed number of the involved page.</param>
        /// <param name="LinksType">Indicates the kind of links the result should include.</param>
        /// <returns>An HTML string of the composed paragraph in the book.</returns>
        private string StructParagraph(Page page, int PageNumber, int LinksType)
        {
            // Builds a header div whose anchor name is PageNumber (the target of type-2 links),
            // then the page text, spacer divs, one Action div per action and one Path div per
            // path. Every action and path gets its div even when its phrase is empty.
            string SmallSpace = "<div>&nbsp;</div>" + Environment.NewLine;
            string Phrase;
            string Paragraph = string.Empty;
            int Destination;

            //Header
            Paragraph = "<div class=\"Header\"><a name=" + PageNumber + "></a>--- " + PageNumber + " ---</div>";
            Paragraph = Paragraph + Environment.NewLine;
            //paragraph begin
            Paragraph = Paragraph + page.Display;
            Paragraph = Paragraph + Environment.NewLine;

            //Small space
            Paragraph = Paragraph + SmallSpace;

            //Actions
            foreach (PageAction action in page.Actions)
            {
                // ActionToPhrase returns an empty string for ignored templates and for action
                // kinds it does not describe, which leaves an empty Action div.
                Phrase = ActionToPhrase(action);
                Paragraph = Paragraph + "<div class=\"Action\">" + Phrase + "</div>";
                Paragraph = Paragraph + Environment.NewLine;
            }
            //Small Space
            Paragraph = Paragraph + SmallSpace;

            //Paths or destinations

            foreach (BasePath path in page.Paths)
            {
                //geting destination on path
                //this section find the destinations!!!!!
                Destination = -1;
                // Only the link target is chosen here. A plain Path uses Destination, any RulePath
                // uses CorrectDestination, and an open path keeps -1.
                if (path is Path)
                {
                    Destination = ((Path)path).Destination;

                }
                else if (path is RulePath)
                {
                    Destination = ((RulePath)path).CorrectDestination;
                }
                // Converts the destination to the displayed number that the header anchors and
                // file names use; for example, source index 4 mixed to position 2 becomes 3.
                // Negative markers are not mapped, so -1 becomes 0 and -2 becomes -1.
                Destination = GetFinalDestination(Destination) + 1;

                Phrase = PathToPhrase(path);
                // Any LinksType other than 1 or 2, including 0, leaves the phrase as plain text.
                if (LinksType == 1)
                {
                    //The next functions wraps the path inside a link to the HTML page of the destination page
                    Phrase = WrapInsideReferancelLink(Phrase, Destination.ToString());
                }
                else if (LinksType == 2)
                {
                    //The next lines wraps the path inside a link to the position in the page of the destination page
                    Phrase = WrapInsideNamedAnchorLink(Phrase, Destination.ToString());
                }


                Paragraph = Paragraph + "<div class=\"Path\">" + Phrase + "</div>";
                Paragraph = Paragraph + Environment.NewLine;
            }
            //bottom space
            Paragraph = Paragraph + SmallSpace;

            // In table layout the paragraph becomes one <tr><td> row, and the caller adds the
            // surrounding <table>.
            if (this.Composer_Book.ExportConfig.ParagraphsInTable)
            {
                Paragraph = WrapInsideTd(Paragraph);
            }

            return Paragraph;

        }

        /// <summary>
        /// Fills the stylesheet resource by replacing each of its nine &lt;!--CSS:...--&gt; markers
        /// with the matching CSS text from ExportConfig, and returns raw CSS with no &lt;style&gt;
        /// wrapper.
        /// </summary>
        private string StructStyleSheetSection()
        {
            string StyleSheet = ComposerComponents.Properties.Resources.ExporterStyles;
            StyleSheet = StyleSheet.Replace("<!--CSS:HEADER-->", this.ComposerBook.ExportConfig.CssHeader);
            StyleSheet = StyleSheet.Replace("<!--CSS:ACTION-->", this.ComposerBook.ExportConfig.CssAction);
            StyleSheet = StyleSheet.Replace("<!--CSS:BODY-->", this.ComposerBook.ExportConfig.CssBody);
            StyleSheet = StyleSheet.Replace("<!--CSS:PATH-->", this.ComposerBook.ExportConfig.CssPath);
            StyleSheet = StyleSheet.Replace("<!--CSS:LINK-->", this.ComposerBook.ExportConfig.CssLink);
            StyleSheet = StyleSheet.Replace("<!--CSS:VISITED-->", this.ComposerBook.ExportConfig.CssVisitedLink);
            StyleSheet = StyleSheet.Replace("<!--CSS:TABLE-->", this.ComposerBook.ExportConfig.CssTable);
            StyleSheet = StyleSheet.Replace("<!--CSS:TD-->", this.ComposerBook.ExportConfig.CssTd);
            StyleSheet = StyleSheet.Replace("<!--CSS:TITLE-->", this.ComposerBook.ExportConfig.CssTitle);
            return StyleSheet;

        }


        /// <summary>
        /// Transforms a composer PageAction to a meaningful translatable phrase.
        /// </summary>
        /// <param name="action">The action to transform.</param>
        /// <returns>A string with the meaning of the page action.</returns>
        private string ActionToPhrase(PageAction action)
        {
            // Each branch picks a template from ExportConfig.ExporterPhrases and fills its
            // numbered markers; if that template is ignored, the result stays empty.
            ExporterPhrase Cconfig;
            string Phrase = string.Empty;
            // Only giving, taking and variable-setting actions produce text. Dynamic text, save
            // control and every other task yield an empty phrase.
            switch (action.Task)
            {
                case PageAction.Action.GiveItem:
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.AddItemAction];
                    if (!Cconfig.IsPhraseIgnored)
                    {
                        Phrase = Cconfig.PhraseString;
                        // [1] gets the action's SubjectString and [2] the item's name.
                        // action.Subject is cast to UserItem, so a give action must refer to an
                        // item.
                        Phrase = Phrase.Replace("[1]", action.SubjectString);

                        Phrase = Phrase.Replace("[2]", ((UserItem)action.Subject).ItemName);

                        //ADDING USING SECTION
                        if (((UserItem)action.Subject).IsUsageAvailable() && !Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ItemUsage].IsPhraseIgnored)
                        {
                            string ItemDestination = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ItemUsage].PhraseString;
                            int Destination = ((UserItem)action.Subject).Destination;
                            // The item's destination is mapped straight through MixedPages rather
                            // than through GetFinalDestination. Index 0 maps to 0 either way, and
                            // DestinationToPhrase then adds 1 for display.
                            if (Composer_Book.ExportConfig.MixPages)
                            {
                                Destination = MixedPages[Destination];
                            }
                            ItemDestination = ItemDestination.Replace("[1]", this.DestinationToPhrase(Destination));
                            Phrase = Phrase.Replace("[3]", ItemDestination);
                        }
                        else
                        {
                            Phrase = Phrase.Replace("[3]", string.Empty);
                        }
                    }
                    break;
                case PageAction.Action.TakeItem:
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RemoveItemAction];
                    if (!Cconfig.IsPhraseIgnored)
                    {
                        Phrase = Cconfig.PhraseString;
                        // Taking an item fills [1] and [2] the same way as giving, but has no
                        // usage clause.
                        Phrase = Phrase.Replace("[1]", action.SubjectString);
                        Phrase = Phrase.Replace("[2]", ((UserItem)action.Subject).ItemName);
                    }
                    break;
                case PageAction.Action.NumEquals:
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ChangeVariable];
                    if (!Cconfig.IsPhraseIgnored)
                    {
                        Phrase = Cconfig.PhraseString;
                        // [1] gets the variable's name and [2] the assigned expression with #n
                        // references replaced by variable names; for example, '#2+1' becomes
                        // 'Gold+1' if the second variable is named Gold.
                        Phrase = Phrase.Replace("[1]", ((UserVariable)action.Subject).Name);
                        Phrase = Phrase.Replace("[2]", FillVarNamesInString(action.SubjectString));
                    }
                    break;
                case PageAction.Action.BoolEquals:
                    // Boolean assignments share the ChangeVariable template with numerical ones.
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ChangeVariable];
                    if (!Cconfig.IsPhraseIgnored)
                    {
                        Phrase = Cconfig.PhraseString;
                        Phrase = Phrase.Replace("[1]", ((UserVariable)action.Subject).Name);
                        Phrase = Phrase.Replace("[2]", FillVarNamesInString(action.SubjectString));
                    }
                    break;
                case PageAction.Action.DynamicTextUseVar:
                    // These task kinds have no reader-facing text in the HTML export.
                    Phrase = string.Empty;
                    break;
                case PageAction.Action.DynamicTextUseItem:
                    Phrase = string.Empty;
                    break;
                case PageAction.Action.DynamicTextUseNone:
                    Phrase = string.Empty;
                    break;
                case PageAction.Action.EnableSave:
                    Phrase = string.Empty;
                    break;
                case PageAction.Action.DisableSave:
                    Phrase = string.Empty;

                    break;
                case PageAction.Action.SavePoint:
                    Phrase = string.Empty;
                    break;
                default:
                    Phrase = string.Empty;
                    break;




            }
            return Phrase;

        }


        /// <summary>
        /// Transforms a composer path object ot a meaningful translatable phrase
        /// </summary>
        /// <param name="path">The path</param>
        /// <returns>A meaningful </returns>
        private string PathToPhrase(BasePath path)
        {
            // Each path kind picks a template and fills [1] with the path's display text. Rule
            // paths add the condition in [2] and the destination in [3], while a regular path puts
            // its destination in [2].
            ExporterPhrase Cconfig;
            string Phrase = string.Empty;
            int Destination;
            if (path is Path)//for regular paths
            {

                Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RegularPath];
                if (!Cconfig.IsPhraseIgnored)
                {
                    // The destination is mapped to its display position and DestinationToPhrase
                    // adds 1, so source page 4 shown at position 2 is printed as 3.
                    Destination = GetFinalDestination(((Path)path).Destination);
                    Phrase = Cconfig.PhraseString;
                    Phrase = Phrase.Replace("[1]", path.Display);
                    Phrase = Phrase.Replace("[2]", DestinationToPhrase(Destination));
                }
            }
            else if (path is RulePath_ItemPosession)//for paths comprised with item posession.
            {
                RulePath_ItemPosession rulePath = (RulePath_ItemPosession)path;

                // The hiding flag chooses between two templates.
                if (rulePath.HideWhenRuleFailed)
                {
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RulePathWithHiding];
                }
                else
                {
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RulePathWithoutHiding];
                }

                if (!Cconfig.IsPhraseIgnored)
                {
                    // The condition phrase is built first only to test it. If that template is
                    // ignored, the whole path phrase stays empty rather than showing an unfilled
                    // marker.
                    if (ItemConditionToPhrase(rulePath.Item.ItemName, rulePath.HasItem) != string.Empty)
                    {
                        Destination = GetFinalDestination(rulePath.CorrectDestination);
                        Phrase = Cconfig.PhraseString;
                        Phrase = Phrase.Replace("[1]", rulePath.Display);
                        Phrase = Phrase.Replace("[2]", ItemConditionToPhrase(rulePath.Item.ItemName, rulePath.HasItem));
                        Phrase = Phrase.Replace("[3]", DestinationToPhrase(Destination));
                    }
                }
            }
            else if (path is RulePath_VariableCheck)//for paths comprised by variables.
            {
                RulePath_VariableCheck rulePath = (RulePath_VariableCheck)path;

                if (rulePath.HideWhenRuleFailed)
                {
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RulePathWithHiding];
                }
                else
                {
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RulePathWithoutHiding];
                }

                if (!Cconfig.IsPhraseIgnored)
                {
                    // The variable's type selects the numerical or boolean condition builder. An
                    // empty result, from an ignored template or an unmatched operator or value,
                    // leaves the whole phrase empty.
                    if ((rulePath.Variable is UserVariable_Numercial ? NumConditionToPhrase(rulePath.Operator, rulePath.Expression, rulePath.Variable.Name)
                        : BoolConditionToPhrase(rulePath.Expression, rulePath.Variable.Name)) != string.Empty)
                    {
                        Destination = GetFinalDestination(rulePath.CorrectDestination);
                        Phrase = Cconfig.PhraseString;
                        Phrase = Phrase.Replace("[1]", rulePath.Display);
                        if (rulePath.Variable is UserVariable_Numercial)
                        {
                            Phrase = Phrase.Replace("[2]", NumConditionToPhrase(rulePath.Operator, rulePath.Expression, rulePath.Variable.Name));
                        }
                        else
                        {
                            Phrase = Phrase.Replace("[2]", BoolConditionToPhrase(rulePath.Expression, rulePath.Variable.Name));
                        }

                        Phrase = Phrase.Replace("[3]", DestinationToPhrase(Destination));
                    }
                }

                // Returns early with the same value that the shared return below would give.
                return Phrase;
            }
            else if (path is OpenPath)
            {
                // Open paths get no phrase, so their Path div in StructParagraph is empty.
                Phrase = string.Empty;
            }
            else
            {
                Phrase = string.Empty;
            }
            return Phrase;

        }


        /// <summary>Transforms a numercial destination to a meaninful phrase.
        /// <para>-1: means that there is no destination.</para>
        /// <para>-2; means that the destination is the previous page. (Dynamicly beacuse of Hiding paths)</para>
        /// <para>0-n: means it's refering to an actual page..</para>
        /// </summary>
        /// <param name="Destination">The destination.</param>
        /// <returns>A meaninful destination phrase.</returns>
        private string DestinationToPhrase(int Destination)
        {
            // Non-negative destinations are 0-based and printed 1-based, so 0 becomes '1'. -1
            // yields nothing, -2 yields the configured previous-page phrase, and any other
            // negative value also yields nothing.
            if (Destination > -1)
            {
                return (Destination + 1).ToString();
            }
            else if (Destination == -1)
            {
                return string.Empty;
            }
            else if (Destination == -2)
            {
                // The previous-page phrase is returned even if it is marked ignored, since
                // IsPhraseIgnored is not checked here.
                return Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.DestinationPreviousPage].PhraseString;
            }
            else
            {
                return string.Empty;
            }


        }

        /// <summary>Transforms an item condition to a meaninful phrase</summary>
        /// <param name="ItemName">Indicates the item's name</param>
        /// <param name="InPosession">Indicates if the player should have the item</param>
        /// <returns>A phrase string</returns>
        private string ItemConditionToPhrase(string ItemName, bool InPosession)
        {
            ExporterPhrase Cconfig;
            string Phrase = string.Empty;
            // The two possession states use separate templates, each with the item's name in [1].
            if (InPosession)
            {
                Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionItemInPossession];
            }
            else
            {
                Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionItemNotInPossession];
            }
            if (!Cconfig.IsPhraseIgnored)
            {
                Phrase = Cconfig.PhraseString;
                Phrase = Phrase.Replace("[1]", ItemName);

            }
            return Phrase;
        }


        /// <summary>
        /// Transforms a numercial income condition to a meaninful phrase
        /// </summary>
        /// <param name="Operator">The operator which the equation is built with</param>
        /// <param name="Equation">The equation</param>
        /// <param name="VarName">The variable name</param>
        /// <returns>a translated phrase</returns>
        private string NumConditionToPhrase(string Operator, string Equation, string VarName)
        {
            ExporterPhrase Cconfig;
            string Phrase = string.Empty;

            // Operators are matched as exact strings. Anything else, such as '==', returns empty
            // before any template is looked up.
            switch (Operator)
            {
                case "=":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarEqual];
                    break;
                case "!=":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarDifferent];
                    break;
                case ">":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarGreater];
                    break;
                case ">=":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarEqualOrGreater];
                    break;
                case "<":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarLower];
                    break;
                case "<=":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarEqualOrLower];
                    break;
                default:
                    return string.Empty;
            }

            // [1] gets the variable name and [2] the comparison expression with #n references
            // resolved. For example, '>=' with '#1*2' on a variable named Score fills the
            // ConditionNumVarEqualOrGreater template with Score and the first variable's name
            // times 2.
            if (!Cconfig.IsPhraseIgnored)
            {
                Phrase = Cconfig.PhraseString;
                Phrase = Phrase.Replace("[1]", VarName);
                Phrase = Phrase.Replace("[2]", FillVarNamesInString(Equation));

            }

            return Phrase;
        }


        /// <summary>Tranforms a boolean income condition  to a meaninful phrase
        /// </summary>
        /// <param name="Equation">The equation (On/Off)</param>
        /// <param name="VarName">The variable name</param>
        /// <returns>A Transalted phrase</returns>
        private string BoolConditionToPhrase(string Equation, string VarName)
        {
            ExporterPhrase Cconfig;
            string Phrase = string.Empty;
            // The expression must be exactly 'On' or 'Off', with matching case. Anything else
            // gives an empty phrase, which makes PathToPhrase drop the whole path phrase.
            switch (Equation)
            {
                case "On":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionBoolVarIsOn];
                    break;
                case "Off":
                    Cconfig = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionBoolVarIsOff];
                    break;
                default:
                    return string.Empty;

            }
            if (!Cconfig.IsPhraseIgnored)
            {
                Phrase = Cconfig.PhraseString;
                // Only the variable name is filled; the on/off meaning comes from which template
                // was chosen.
                Phrase = Phrase.Replace("[1]", VarName);

            }
            return Phrase;
        }


        /// <summary>Fill variable names in a string of format "#index" 
        /// <para>or "@index", resepectively. 
        /// </para>
        /// <para>Used to fill EFFECT and RULES variables.</para>
        /// <para>Used @ to mark cube variables.</para>
        /// </summary>
        /// <param name="s">The string to fill in.</param>
        /// <returns>Returns the filled string.</returns>
        private string FillVarNamesInString(string s)
        {
            // Works in two passes. First, #n is replaced by the name of variable n, counted from
            // 1. Then, unless the CubeMark template is ignored, @n is replaced by that template
            // with n in [1]. For example, '#2 + @3' becomes the second variable's name plus the
            // cube phrase filled with 3.
            string EquationString = s;
            // Extracts the digits of a match, for example '12' from '#12'.
            Regex RgxIndex = new Regex(@"\d+");
            MatchCollection VarCollection = Regex.Matches(EquationString, @"#\d+");
            int Index;
            string TranslatedVar;
            foreach (Match matchedVar in VarCollection)
            {
                Index = Int32.Parse(RgxIndex.Match(matchedVar.Value).Value);
                // References are 1-based, so '#1' reads Variables[0].
                TranslatedVar = Composer_Book.Variables[Index - 1].Name;
                // Replace changes every occurrence of the matched text at once, but not the start of
                // a longer number ("#1" leaves "#12"). A later match with the same text then finds
                // nothing left to replace.
                EquationString = Regex.Replace(EquationString, matchedVar.Value + @"(?!\d)", m => TranslatedVar);
            }
            if (!Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.CubeMark].IsPhraseIgnored)
            {
                MatchCollection CubesCollection = Regex.Matches(EquationString, @"@\d+");
                foreach (Match matchedVar in CubesCollection)
                {
                    Index = Int32.Parse(RgxIndex.Match(matchedVar.Value).Value);
                    // The cube template is read again for every match, so each replacement starts
                    // from the unfilled text. Both passes replace through an evaluator, so a '$'
                    // in a name or phrase is inserted literally rather than read as a group
                    // reference.
                    TranslatedVar = Composer_Book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.CubeMark].PhraseString;
                    TranslatedVar = TranslatedVar.Replace("[1]", Index.ToString());
                    EquationString = Regex.Replace(EquationString, matchedVar.Value + @"(?!\d)", m => TranslatedVar);

                }
            }

            return EquationString;


        }


        /// <summary>Get pages destination as it appers in display.</summary>
        /// <param name="desination">The page's dest to translate.</param>
        /// <returns>Returns the real or mixed (if available) destination.</returns>
        private int GetFinalDestination(int desination)
        {
            // Only positive indexes are mapped: page 0 never moves in MixPages, and the markers -1
            // and -2 must reach DestinationToPhrase unchanged. Mapping depends on
            // ExportConfig.MixPages, so MixedPages must already be filled whenever that flag is
            // set.
            if (desination > 0 && this.Composer_Book.ExportConfig.MixPages)
            {
                return this.MixedPages[desination];
            }
            else
            {
                return desination;
            }

        }

        /// <summary>
        /// Wraps the string with an href reference (to another file).
        /// </summary>
        /// <param name="Text">Text to wrap</param>
        /// <param name="LinkedFile">Referenced file</param>
        /// <returns>A string wrapped with the href command.</returns>
        private string WrapInsideReferancelLink(string Text, string LinkedFile)
        {
            // Produces a link to '<N>.html' in the same folder, where N is the displayed page
            // number passed as text.
            return "<a href=\"" + LinkedFile + ".html\">" + Text + "</a>";
        }


        /// <summary>
        /// Wraps the string with an href reference (to a named achor)
        /// </summary>
        /// <param name="Text">Text that will be wrapped</param>
        /// <param name="LinkedAnchor">Linked Anchor</param>
        /// <returns>A string wrapped with the href command.</returns>
        private string WrapInsideNamedAnchorLink(string Text, string LinkedAnchor)
        {

            // Produces a link to the '#N' anchor that StructParagraph writes into each header.
            return "<a href=\"#" + LinkedAnchor + "\">" + Text + "</a>";

        }

        /// <summary>
        /// Wraps the rows built by WrapInsideTd in a borderless table, with no line breaks added
        /// around them.
        /// </summary>
        private string WrapInsideTable(string text)
        {
            return "<table border=\"0\">" + text + "</table>";
        }

        /// <summary>
        /// Turns one paragraph into a table row with a single cell, with a line break after the
        /// opening tags and after the closing tags.
        /// </summary>
        private string WrapInsideTd(string text)
        {
            string ReturnString = string.Empty;
            ReturnString = ReturnString + "<tr><td>" + Environment.NewLine;
            ReturnString = ReturnString + text;
            ReturnString = ReturnString + "</td></tr>" + Environment.NewLine;
            return ReturnString;
        }

        /// <summary>
        /// Embeds CSS text in a &lt;style&gt; element for the single-page export.
        /// </summary>
        private string WrapInsideCSSSection(string text)
        {
            string ReturnString = string.Empty;
            ReturnString = ReturnString + "<style type=\"text/css\">" + Environment.NewLine;
            ReturnString = ReturnString + text;
            ReturnString = ReturnString + "</style>" + Environment.NewLine;
            return ReturnString;
        }



        #endregion

    }
}
