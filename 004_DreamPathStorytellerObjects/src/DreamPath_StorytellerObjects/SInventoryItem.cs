using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DreamPath_StorytellerObjects
{
    /// <summary>
    /// Holds an item defintion, as well as the count of items of that type
    /// </summary>
    /// <example>Item "pencil", count 10</example>
    /// <remarks>
    /// This is used to hold the users book-state inventory
    /// </remarks>
    [Serializable()]
    public class SInventoryItem
    {
        /// <summary>
        /// Count is clamped to 0..MAX_COUNT.
        /// </summary>
        public const int MAX_COUNT = 999;

        /// <summary>
        /// List of possible items
        /// </summary>
        static List<SUserItem> BookItems;

        /// <summary>
        /// BookItems is static. Every constructor taking a list overwrites it, and the
        /// parameterless one used by XmlSerializer leaves it as is. Item therefore resolves against
        /// the most recently supplied list.
        /// </summary>
        protected int item_index;
        protected int count;

        public int ItemIndex
        {
            get { return item_index; }
            set { item_index = value; }
        }
        /// <summary>
        /// The item definition
        /// </summary>
        /// <value>A reference to an item contained in inventory</value>
        [XmlIgnore]
        public SUserItem Item
        {
            // Requires ItemIndex to equal the item's position in the book's Items list.
            get { return BookItems[ItemIndex]; }
        }
        /// <summary>
        /// Ammount of items of type <code>Item</code> which are held
        /// </summary>
        public int Count
        {
            get { return count; }
            set 
            {
                // Example: setting 1200 stores 999, and setting -3 stores 0.
                if (value > MAX_COUNT) count = MAX_COUNT;
                else if (value < 0) count = 0;
                else count = value;
            }
        }

        /// <summary>
        /// Generic Constructor required for serialization
        /// </summary>
        public SInventoryItem() { }
        /// <summary>
        /// Creates the inventory based on the array of items as a starting postition
        /// </summary>
        /// <param name="Book_Items">The items that exist witin a book</param>
        public SInventoryItem(List<SUserItem> Book_Items)
        {
            // Only rebinds the shared list. ItemIndex and Count keep their default of 0.
            BookItems = Book_Items;
        }
        /// <summary>
        /// Creates the inventory based on the array of items as a starting postition
        /// </summary>
        /// <param name="Book_Items">The items that exist witin a book</param>
        /// <param name="Item_Index">The unique identifier for the items</param>
        public SInventoryItem(List<SUserItem> Book_Items, int Item_Index)
        {
            BookItems = Book_Items;
            this.ItemIndex = Item_Index;
            this.Count = 0;
        }
        /// <summary>
        /// Creates the inventory based on the array of items as a starting postition
        /// </summary>
        /// <param name="Book_Items">The items that exist witin a book</param>
        /// <param name="Item">The known item which will be added</param>
        public SInventoryItem(List<SUserItem> Book_Items, SUserItem Item)
        {
            BookItems = Book_Items;
            this.ItemIndex = Item.ItemIndex;
            this.Count = 0;
        }
    }
}
