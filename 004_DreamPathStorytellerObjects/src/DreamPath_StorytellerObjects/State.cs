using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DreamPath_StorytellerObjects
{
    /// <summary>
    /// Object to determine the current state of the book in regards to which page is current
    /// </summary>
    /// <remarks>
    /// This object holds all the book specific information such as variable values, inventory and completion of the book
    /// </remarks>
    [Serializable()]
    public class State
    {
        #region Enumerables
        /// <summary>
        /// MovePage turns the two SavePointIn values back into Disabled or Enabled, so they last
        /// only until the next page move. XmlSerializer stores enum members by name, so renaming
        /// one breaks saved states.
        /// </summary>
        public enum SavingOptions : int
        {
            Disabled = 0,
            Enabled = 1,
            SavePointInDisabled = 2,
            SavePointInEnabled = 3
        }
        #endregion

        /// <summary>
        /// StateDeserialization accepts only this exact string.
        /// </summary>
        public string SchemaVersion = "Rooster - 1.1.0.0";

        // These are all the variables which represent the current state
        #region State Variables
        string m_BookGUID;
        int m_CurrentPage;
        /// <summary>
        /// -1 means there is no previous page. Paths to -2 are hidden while it holds.
        /// </summary>
        int m_PreviousPage;
        SavingOptions m_SavingAvailabilty;
        List<SStoredVariable> m_Variables = new List<SStoredVariable>();
        List<SInventoryItem> m_Inventory = new List<SInventoryItem>();
        #endregion

        #region Accessors
        public string BookGUID { set { m_BookGUID = value; } get { return m_BookGUID; } }
        public int CurrentPage { set { m_CurrentPage = value; } get { return m_CurrentPage; } }
        public int PreviousPage { set { m_PreviousPage = value; } get { return m_PreviousPage; } }
        public SavingOptions SavingAvailabilty { set { m_SavingAvailabilty = value; } get { return m_SavingAvailabilty; } }
        public List<SStoredVariable> Variables { set { m_Variables = value; } get { return m_Variables; } }
        public List<SInventoryItem> Inventory { set { m_Inventory = value; } get { return m_Inventory; } }
        #endregion

        public State()
        {
        }

        #region State generation
        /// <summary>
        /// Constructs the state object
        /// </summary>
        /// <param name="Book">The book for the relevant items</param>
        /// <remarks>
        /// This creates the variables needed for stoarge and validation.  The file will not work without the proper components.
        /// </remarks>
        public State(SBook Book)
        {
            this.BookGUID = Book.StorytellerGUID;
            // A new reading starts on page 0 with no previous page and saving enabled.
            this.CurrentPage = 0;
            this.PreviousPage = -1;
            this.SavingAvailabilty = SavingOptions.Enabled;
            CreateInventory(Book);
            // Inventory and variable storage follow the book's list order. The static item list of
            // every item path is then rebound to this inventory, so the last State constructed
            // wins.
            CreateVariableStorage(Book);

            //initialize the item substitution - 
            //should not be tampered with
            SRulePath_ItemPosession.Items = Inventory;
        }

        /// <summary>
        /// Takes the object linked lists in the loaded book and add them to the state
        /// </summary>
        /// <param name="Book">The rule book all the variables are contained</param>
        private void CreateInventory(SBook Book)
        {
            SInventoryItem tmp;
            foreach (SUserItem RefItem in Book.Items)
            {
                // Every item starts with a count of 0.
                tmp = new SInventoryItem(Book.Items, RefItem.ItemIndex);
                this.Inventory.Add(tmp);
            }
        }
        /// <summary>
        /// Takes the known variables and match the known properties
        /// </summary>
        /// <param name="Book">The rule book all the variables are contained</param>
        private void CreateVariableStorage(SBook Book)
        {
            foreach(SUserVariable RefVariable in Book.Variables)
            {
                // Any variable that is not Boolean is cast to the numerical type. Any other
                // subtype would throw InvalidCastException.
                if (RefVariable is SUserVariable_Boolean)
                {
                    SStoredVariable_Boolean tmp = new SStoredVariable_Boolean(Book.Variables, (SUserVariable_Boolean)RefVariable);
                    this.Variables.Add(tmp);
                }
                else
                {
                    SStoredVariable_Numerical tmp = new SStoredVariable_Numerical(Book.Variables, (SUserVariable_Numercial)RefVariable);
                    this.Variables.Add(tmp);
                }

            }
        }
        #endregion

        /// <summary>
        /// Takes the state control and populates the list view control in preparation for use
        /// </summary>
        /// <param name="LV">The ListView to have items added</param>
        public void FillInventoryInListView(ListView LV)
        {
            // The array is reused for each row. ListViewItem copies the strings into its subitems,
            // so earlier rows are not changed.
            string[] ListViewItemCollume = new string[2];

            //Clear the list
            LV.Items.Clear();
            foreach (SInventoryItem Item in Inventory)
            {
                // Items with a count of 0 are not listed. Tag keeps ItemIndex so a selected row
                // can be mapped back to its item.
                if (Item.Count > 0)
                {
                    ListViewItemCollume[0] = Item.Item.ItemName;
                    ListViewItemCollume[1] = Item.Count.ToString();

                    ListViewItem tmp = new ListViewItem(ListViewItemCollume);
                    tmp.Tag = Item.ItemIndex;

                    LV.Items.Add(tmp);
                }
            }
            //The first column needs resizing
            LV.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Moves the current state to a new state,
        /// </summary>
        /// <param name="NewPage"></param>
        /// <remarks>
        /// The savingavailable setting can only validly be used if the parameter is not the current state
        /// </remarks>
        public void MovePage(int NewPage)
        {
            //Saving only has meaning if, the new page is no the current page
            if (SavingAvailabilty == SavingOptions.SavePointInDisabled)
                SavingAvailabilty = SavingOptions.Disabled;
            else if (SavingAvailabilty == SavingOptions.SavePointInEnabled)
                SavingAvailabilty = SavingOptions.Enabled;

            // PreviousPage is overwritten even when NewPage equals CurrentPage. Example: a
            // SavePointInEnabled state becomes Enabled after one move.
            PreviousPage = CurrentPage;
            CurrentPage = NewPage;
        }

        #region Schema Serialization
        /// <summary>
        /// Serializes the current state to a string
        /// </summary>
        /// <returns>Xml representation of the serialized state</returns>
        public string StateSerialization()
        {
            System.Xml.Serialization.XmlSerializer StateOutput = new System.Xml.Serialization.XmlSerializer(typeof(State));
            System.IO.StringWriter StateDestination = new System.IO.StringWriter();
            // The output is plain XML; this method does not encrypt it.
            StateOutput.Serialize(StateDestination, this);
            return StateDestination.ToString();
        }
        /// <summary>
        /// Deserialization of a state
        /// </summary>
        /// <param name="NewState">State which created and post checked from serialization</param>
        /// <param name="Book">Book that we are using to create the state</param>
        /// <param name="XMLstate">Serialized state</param>
        public void StateDeserialization(out State NewState, SBook Book, string XMLstate)
        {
            XmlSerializer desser = new
                XmlSerializer(typeof(State));
            // State(Book) runs first, so the loaded inventory and variables find the book's items
            // and variables. The item paths are bound to the loaded inventory once it is accepted.
            NewState = new State(Book);
            try
            {
                //from the database to the control
                NewState = (State)(desser.Deserialize(new System.IO.StringReader(XMLstate)));
            }
            catch
            {
                MessageBox.Show("The file is corupted or inaccessiable and can't be loaded.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NewState = null;
                return;
            }

            if (NewState.SchemaVersion != "Rooster - 1.1.0.0")
            {
                NewState = null;
                return;
            }

            SRulePath_ItemPosession.Items = NewState.Inventory;
        }
        #endregion

        #region Cryptography
        /// <summary>
        /// Subtracts key values from the characters in a repeating cycle over the key. The uint
        /// result is cut to 16 bits by the char cast, so underflow wraps. Example: with 113
        /// entries, character 113 uses passKey[0] again.
        /// </summary>
        private string StateDeencryption(string XMLState)
        {
            uint[] passKey = new uint[113]; // placeholder: state key

            uint counter = 0;

            string state = string.Empty;

            foreach (char x in XMLState)
            {
                state += (char)(x - passKey[counter]);

                if (counter == (passKey.Length - 1))
                {
                    counter = 0;
                }
                else
                {
                    counter++;
                }
            }

            return state;
        }
        #endregion

        #region Schema Manipulation

        void SchemaUpdate()
        {
            // Older states get PreviousPage -1, so paths to -2 stay hidden until the next move.
            if(SchemaVersion.Contains("1.0.0.0"))
            {
                //we need to set the PreviousPage to be a possibly unmodified state
                PreviousPage = -1;

                SchemaVersion = "Rooster - 1.1.0.0";
            }
        }
        #endregion
    }
}
