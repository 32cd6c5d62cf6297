using System;

namespace DreamPath_StorytellerObjects
{
    /// <summary>
    /// Item defined by the book which the reader can hold and use
    /// </summary>
    [Serializable()]
    public class SUserItem
    {
        protected string m_ItemName;
        protected string m_Description;
        /// <summary>
        /// -1 means the item cannot be used. Other values go through PageIdentifierToPageIndex, so
        /// -2 means the previous page.
        /// </summary>
        protected int m_Destination;
        protected int m_ItemIndex;

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public string ItemName
        {
            get { return m_ItemName; }
            set { m_ItemName = value; }
        }
        public int ItemIndex
        {
            get { return m_ItemIndex; }
            set { m_ItemIndex = value; }
        }
        /// <summary>
        /// Page the item leads to when used, -1 when it can't be used
        /// </summary>
        public int Destination
        {
            get { return m_Destination; }
            set { m_Destination = value; }
        }

        /// <summary>
        /// Generic Constructor required for serialization
        /// </summary>
        public SUserItem() { }
        /// <summary>
        /// Creates a new item definition
        /// </summary>
        /// <param name="Item_Name">Name of the item</param>
        /// <param name="Item_Description">Description of the item</param>
        /// <param name="Item_Destination">Page the item leads to when used</param>
        /// <param name="Item_Index">The unique identifier for the item</param>
        public SUserItem(string Item_Name, string Item_Description, int Item_Destination, int Item_Index)
        {
            this.ItemName = Item_Name;
            this.Description = Item_Description;
            this.Destination = Item_Destination;
            this.ItemIndex = Item_Index;
        }

        /// <summary>
        /// Determines if the item can be used
        /// </summary>
        /// <returns>True if the item has a destination</returns>
        public bool IsUsageAvailable()
        {
            return !(Destination == -1);
        }

        /// <summary>
        /// Uses the item and moves to its destination page
        /// </summary>
        /// <param name="state">Current state for the book which is running</param>
        /// <returns>The new current page</returns>
        public int Execute(State state)
        {
            // Sets the pages directly instead of calling MovePage, so a savepoint option is not
            // turned back. The destination is resolved before PreviousPage changes, so -2 uses the
            // page before the current one. Destination -1 throws, so check IsUsageAvailable first.
            int OldPage = state.CurrentPage;
            state.CurrentPage = SBasePath.PageIdentifierToPageIndex(Destination, state);
            state.PreviousPage = OldPage;
            return state.CurrentPage;
        }
    }
}
