using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using StorytellerComponenets;

namespace DreamPath_StorytellerObjects
{
    [Serializable]
    public class SPage
    {
        /// <summary>
        /// Private, so XmlSerializer leaves it unset. Only the (SBook, int) constructor assigns it.
        /// </summary>
        SBook Book;

        #region XML serializable
        protected int _Index;
        protected string _Display;
        /// <summary>
        /// Empty means no text action has run since the last display, and AlteredDisplay then falls
        /// back to Display.
        /// </summary>
        protected string m_AlteredDisplay = string.Empty;
        /// <summary>
        /// Paths and Actions have getters only. XmlSerializer fills these instances in place.
        /// </summary>
        protected List<SBasePath> _Paths = new List<SBasePath>();

        protected List<SPageAction> _Actions = new List<SPageAction>();
        #endregion

        /// <summary>
        /// The unique identifier for the page
        /// </summary>
        public int Index { get { return _Index; } set { _Index = value; } }
        /// <summary>
        /// The HTML text diaplayed for the page
        /// </summary>
        public string Display { get { return _Display; } set { _Display = value; } }
        /// <summary>
        /// The HTML text displayed after Actions have been carried out
        /// </summary>
        public string AlteredDisplay { get{ if (m_AlteredDisplay == String.Empty) return Display; else return m_AlteredDisplay; } }
        /// <summary>
        /// List of Paths which direct to another page, or another option
        /// </summary>
        public List<SBasePath> Paths { get { return _Paths; } }

        /// <summary>
        /// List me all the Action occurring upon arrival to the page
        /// </summary>
        public List<SPageAction> Actions { get { return _Actions; } }

        /// <summary>
        /// Used in deserialization to initialize a page, and allow for it in the Book
        /// </summary>
        public SPage() { }
        /// <summary>
        /// Create a new page containing all the proper components
        /// </summary>
        /// <param name="SBook">The book which containing all the Variables</param>
        /// <param name="Index">The identifier for the page</param>
        public SPage(SBook SBook, int Index)
        {
            Book = SBook;
            _Index = Index;
        }

        /// <summary>
        /// Add the recognized lickable paths as links to be used in visual validation
        /// </summary>
        /// <param name="List">Link list which holds all the path links</param>
        public void FillPathsInLinkList(LinkList List, State state)
        {
            // Cleared first so links from the previous page don't stay. Hidden paths are skipped,
            // and each link is tagged with its path's index.
            List.ClearLinks();
            foreach (SBasePath Path in Paths)
            {
                if (Path.IsShown(state))
                {
                    List.AddLink(Path is SOpenPath ? Path.Display + " (...)" : Path.Display, Path.index);
                }
            }
        }

        /// <summary>
        /// Add the neccessairy HTML to the specified browser control
        /// </summary>
        /// <param name="Browser">Browser control we want to put the html into</param>
        /// <param name="state">Current state to get the variable values</param>
        public void FillPageContent(WebViewer Browser, State state)
        {
            String DispText;

            // Uses the text produced by ExecuteActions, so actions must run before this call.
            DispText = AlteredDisplay;
            DispText = ReplaceVariablesValue(state, DispText);

            Browser.BodyHtml = DispText;

            // Reset after one display, so the next display shows the plain Display unless actions
            // run again.
            m_AlteredDisplay = string.Empty;
        }

        /// <summary>
        /// Executes all actions associated with a page arrival
        /// </summary>
        public void ExecuteActions(State state)
        {
            // Text-handling actions are chained: each receives the previous one's output, starting
            // from Display. Other actions only change the state.
            string AlteredHTML = Display;

            foreach (SPageAction action in Actions)
                if(!action.IsTextHandling())
                    action.Execute(state);
                else
                    AlteredHTML = action.Execute(state, AlteredHTML);

            m_AlteredDisplay = AlteredHTML;
        }

        #region Text Replacement
        /// <summary>
        /// Replaces all the variable occurances
        /// </summary>
        /// <param name="State">Current state to get the current variable value</param>
        /// <param name="Text">Text to preform the operation on</param>
        /// <returns></returns>
        private string ReplaceVariablesValue(State State, string Text)
        {
            int Index;
            string RetVal = Text;
            bool Parsed;

            // Markers are matched in their HTML-encoded form. Example: "&lt;#2&gt;" shows the
            // second variable (list position 1), since marker numbers are one-based.
            Regex reHTML = new Regex(@"&lt;#\d+&gt;");
            Regex reGetInt = new Regex(@"\d+");

            //do nothing if there is noting to operate on
            if (Text == null) Text = String.Empty;
            
            //create a regex object with the required filter
            //evaluate the HTML value given from the control for xml substitutions
            foreach (Match match in reHTML.Matches(Text))
            {
                //get the integer
                Parsed = Int32.TryParse(reGetInt.Match(match.Value).Value, out Index);

                //Index validaiton
                if (!Parsed || Index < 1 || Index > State.Variables.Count)
                    RetVal = Regex.Replace(RetVal, match.Value, "#ERROR");
                else
                {
                    //get the variable value
                    SStoredVariable TmpVariable = State.Variables[Index - 1];
                    string VariableValue = TmpVariable.StringValue();

                    //replace the HTML with the variable value
                    RetVal = Regex.Replace(RetVal, match.Value, VariableValue);
                }
            }

            return RetVal;
        }
        #endregion
    }
}
