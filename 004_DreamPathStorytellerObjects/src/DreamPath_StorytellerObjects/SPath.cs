/*
 * A fixed path that always leads to one Destination. Execute resolves that identifier against the
 * State, moves there and returns the new current page.
 */
using System;

namespace DreamPath_StorytellerObjects
{
    [Serializable]
    public class SPath : SBasePath
    {
#region fields and properties

        protected int _Destination;
        public int Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }

#endregion

#region Methods

        public SPath() : base() { }

        public SPath(string display, int destination, int Index)
        {
            Display = display;
            Destination = destination;

            //index from 0
            index = Index;
            
        }

        public override int Execute(State state)
        {
            // The identifier is resolved before the move, and the result is read back from the
            // State after it.
            state.MovePage(PageIdentifierToPageIndex(Destination, state));
                
            return state.CurrentPage;
        }

        public override bool IsShown(State state)
        {
            //if: next page is -2
                //if: current page is first page
                    //return false
            //else return true
            
           if (Destination == -2 && state.PreviousPage == -1)
            {
                return false;
            }
            return true;
        }

#endregion
    }

}
