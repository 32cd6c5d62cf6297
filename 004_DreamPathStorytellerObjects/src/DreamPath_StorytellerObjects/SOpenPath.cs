/*
 * A path where the reader types an answer. The typed text picks the destination of the matching
 * SAnswer, or DefaultDestination when none matches. The chosen identifier is turned into a page
 * index and the State is moved there. IsShown hides the path when the State has no previous page
 * and any of its destinations is -2.
 */
using System;
using System.Collections.Generic;

namespace DreamPath_StorytellerObjects
{
    [Serializable]
    public class SOpenPath : SBasePath
    {
#region Fields & Properties

        private int _DefaultDestination;
        public List<SAnswer> Answers = new List<SAnswer>();
        
        /// <summary>
        /// Read-only view of Answers by position; out-of-range indices throw as the list does.
        /// </summary>
        public SAnswer this[int index]
        {
            get { return Answers[index]; }
        }

        public int DefaultDestination
        {
            get { return _DefaultDestination; }
            set { _DefaultDestination = value; }
        }

        public override string Display
        {
            get
            {
                return _Display;
            }
            set
            {
                _Display = value;
            }
        }
        #endregion

#region Methods
        public SOpenPath() : base() { }

        public SOpenPath(string Display, int DefaultDestination, int Index)
        {
            this._Display = Display;
            this._DefaultDestination = DefaultDestination;

            //index from 0
            this.index = Index;
        }

        /// <summary>
        /// This path needs the reader's answer, so the single-argument form is refused and callers
        /// use the overload taking UserAnswer.
        /// </summary>
        public override int Execute(State state)
        {
            throw new Exception("Execute() is not implemented for OpenPath");
        }

        public int Execute(State state, string UserAnswer)
        {
            // Both sides are lowered, so "Yes" matches a stored "yes". When answers repeat, the
            // first one wins; a null UserAnswer throws here.
            UserAnswer = UserAnswer.ToLower();
            foreach (SAnswer answer in Answers)
            {
                if (answer.AnswerString.ToLower() == UserAnswer)
                {
                    state.MovePage(PageIdentifierToPageIndex(answer.Destination, state));
                    return state.CurrentPage;
                }
            }

            // With no answers, or no match, the path falls through to DefaultDestination.
            state.MovePage(PageIdentifierToPageIndex(DefaultDestination, state));
            return state.CurrentPage;

        }

        public override bool IsShown(State state)
        {
            //if next destination(s) are -2,
            //AND first page is current
            //remove
            if (state.PreviousPage == -1)
            {
                if (DefaultDestination == -2)
                { return false; }
                foreach (SAnswer answer in Answers)
                {
                    if (answer.Destination == -2)
                        return false;
                }
            }
            return true;
        }
#endregion

    }


    [Serializable]
    public class SAnswer
    {
        #region Feilds & Properties
        protected string _Answer;
        protected int _Destination;

        public string AnswerString
        {
            get{ return _Answer; }
            set { _Answer = value; }
        }
        public int Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }
        #endregion

#region Methods
        public SAnswer() { }

        public SAnswer(string SAnswer, int Destination)
        {
            _Answer = SAnswer;
            _Destination = Destination;
        }

#endregion
    }
}
