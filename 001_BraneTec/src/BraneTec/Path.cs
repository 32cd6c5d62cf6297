/*
 * Defines the path types a page can carry, plus the conversions between page-list positions and
 * destination numbers that those paths use. BasePath holds the shared display text and index. Its
 * static helpers map list indexes to identifiers and identifiers to display text. Path stores one
 * destination. OpenPath stores a default destination plus a list of Answer objects, each with its
 * own text and destination, and renders them as a summary string or as list box items.
 */
using System.Collections.Generic;
using BraneTec;
using System;
using ComposerComponents;

namespace BraneTec
{
    #region IPaths
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read members typed as BasePath as any of the listed
    /// derived types.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(Path))]
    [System.Xml.Serialization.XmlInclude(typeof(RulePath_VariableCheck))]
    [System.Xml.Serialization.XmlInclude(typeof(RulePath_ItemPosession))]
    [System.Xml.Serialization.XmlInclude(typeof(OpenPath))]

    public abstract class BasePath : ICloneable
    {
        protected const int PAGE_DESTINATION_COMMANDS = 1;

        protected int _index;
        protected string _Display;

        /// <summary>
        /// Each subclass builds its own one-line summary, and both Path and OpenPath pass their
        /// destinations through DestinationDisplayString.
        /// </summary>
        public abstract string StringDisplay { get; }

        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        public string Display
        {
            get { return _Display; }
            set { _Display = value; }
        }

        /// <summary>
        /// MemberwiseClone is shallow, so a cloned OpenPath shares the same Answers list with the
        /// original.
        /// </summary>
        public object Clone()
        {
            return (MemberwiseClone());
        }


        /// <summary>
        /// When the flag is set, list positions shift down by one and any result that would be
        /// negative skips -1: index 0 becomes -2, and index 3 becomes 2. Without the flag the index
        /// is returned unchanged.
        /// </summary>
        public static int ListIndexToPageIdentifier(int PageListIndex, bool IsListUniuqePagesPopulated)
        {
            if (IsListUniuqePagesPopulated)
            {
                int ToReturn = PageListIndex - 1;
                if (ToReturn < 0)
                {
                    ToReturn--;
                }
                return ToReturn;
            }
            

            return PageListIndex;
        }

        /// <summary>
        /// With the flag set this reverses ListIndexToPageIdentifier: -2 gives -1 and then 0, and 2
        /// gives 3. Note that -1 also gives 0. Without the flag, identifiers below -1 throw.
        /// </summary>
        public static int PageIdentifierToListIndex(int PageIdentifier, bool IsListUniuqePagesPopulated)
        {
            if (IsListUniuqePagesPopulated)
            {
                int ToReturn = PageIdentifier + 1;
                if (ToReturn <= -1)
                {
                    ToReturn++;
                }
                return ToReturn;
            }
            else
            {
                if (PageIdentifier >= -1)
                    return PageIdentifier;
                else
                    throw new Exception("Page Identifier Does not exist in non-unique pages list.");
            }
 
        }


        /// <summary>
        /// Destinations of -1 and above are shown one-based, so 0 shows "1" and -1 shows "0".
        /// Destinations of -2 and below show the localized
        /// uniuqeDestinationPathPresentationPrevious string.
        /// </summary>
        public static string DestinationDisplayString(int Destination)
        {
            if (Destination > -2) //Send Us to a story page
                return (Destination + 1).ToString();
            return ComposerComponents.Localization.Strings.LocalizationStringsCBL.uniuqeDestinationPathPresentationPrevious;
        }
    }


    [Serializable]
    public class Path : BasePath
    {
        private int _Destination;

        public int Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }

        public Path()
            : base()
        {
        }

        public Path(string display, int destination, int index)
        {
            _Display = display;
            _Destination = destination;
            this.index = index;
        }

        public override string StringDisplay
        {
            // For example, Display "Go" with destination 4 gives "Go = 5".
            get { return Display + " = " + BasePath.DestinationDisplayString(_Destination); }
        }
    }

    [Serializable]
    public class OpenPath : BasePath
    {
        private int _DefaultDestination;
        /// <summary>
        /// The list is public, so callers can edit it directly as well as through AddAnswer and
        /// RemoveAnswer.
        /// </summary>
        public List<Answer> Answers = new List<Answer>();
        /// <summary>
        /// Gives read-only access by position; an out-of-range index throws from List.
        /// </summary>
        public Answer this[int index]
        {
            get
            {
                return Answers[index];
            }
        }

        public int DefaultDestination
        {
            get { return _DefaultDestination; }
            set { _DefaultDestination = value; }
        }

        public OpenPath()
            : base()
        {
        }

        public OpenPath(string Display, int DefaultDestination, int Index)
        {
            _Display = Display;
            _DefaultDestination = DefaultDestination;
            index = Index;
        }

        public void FillAnswersInListBox(System.Windows.Forms.ListBox List)
        {
            // Clearing first keeps repeated calls from duplicating items. Item order matches
            // Answers, so a list box position is also a valid index for RemoveAnswer.
            List.Items.Clear();
            for (int x = 0; x < Answers.Count; x++)
            {
                Answer answer = Answers[x];

                List.Items.Add(answer.AnswerString + " = " + BasePath.DestinationDisplayString(answer.Destination));
            }
        }

        public void AddAnswer(Answer AnswerObject)
        {
            Answers.Add(AnswerObject);
        }

        public void AddAnswer(string AnswerString, int Desitnation)
        {
            Answers.Add(new Answer(AnswerString,Desitnation));
        }

        public void RemoveAnswer(int index)
        {
            Answers.RemoveAt(index);
        }

        public override string StringDisplay
        {
            get
            {
                string ToReturn;
                // Only answer destinations are listed, not their text: a default of 0 with answers
                // to 2 and 5 gives "Display = 1 | 3 : 6".
                ToReturn = Display + " = " + BasePath.DestinationDisplayString(_DefaultDestination) + " | ";
                for (int x = 0; x < Answers.Count; x++)
                {
                    Answer answer = Answers[x];
                    ToReturn += BasePath.DestinationDisplayString(answer.Destination);
                    // The separator is skipped after the last answer, so with no answers the
                    // string ends with " | ".
                    ToReturn += x != (Answers.Count - 1) ? " : " : "";
                }

                return ToReturn;
            }
        }
    }

    [Serializable]
    public class Answer
    {
        protected string _Answer;
        protected int _Destination;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild Answer objects when
        /// reading OpenPath.Answers.
        /// </summary>
        public Answer()
        {

        }

        public Answer(string Answer, int Destination)
        {
            _Answer = Answer;
            _Destination = Destination;
        }
        

        public string AnswerString
        {
            get { return _Answer; }
            set { _Answer = value; }
        }

        public int Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }
    }
    #endregion
}
