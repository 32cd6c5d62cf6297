using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DreamPath_Common;
using DreamPath_StorytellerObjects;

namespace DreamPath_Storyteller
{
    /// <summary>The main menu form</summary>
    public partial class MainMenu : Form
    {
        /// <summary>Indicates the action name</summary>
        private enum MenuAction 
        { 
            EnterLibrary, 
            LibraryList, 
            Book, 
            NewGame, 
            Continue, 
            LoadStateList, 
            SaveStateList, 
            LoadState, 
            SaveState, 
            OrganizeLibrary, 
            ImportBook, 
            RemoveBookList, 
            RemoveBook, 
            About, 
            Help, 
            Back, 
            PreviousBooks, 
            MoreBooks, 
            PreviousStates, 
            MoreStates, 
            ExitLibrary, 
            Invisible 
        }
        /// <summary>Indicates the button number</summary>
        private enum MenuButtons 
        { 
            Button1 = 1, 
            Button2 = 2, 
            Button3 = 3, 
            Button4 = 4, 
            Button5 = 5, 
            Back = 6, 
            Forward = 7 
        }
        /// <summary>Indicates the menu page</summary>
        private enum MenuPage 
        { 
            Main = 0, 
            Library = 1, 
            LibraryToRemove = 2, 
            BookUnloaded = 3, 
            BookLoaded = 4, 
            LibraryOrganizer = 5, 
            StatesToSave = 6, 
            StatesToOpen = 7 
        }
        /// <summary>Indicates the menu item status</summary>
        private enum MenuItemStatus 
        { 
            Enabled = 0, 
            Disabled = 1, 
            Highlighted = 2 
        }

        /// <summary>the stack of all the paths the user used from the main menu to the current page.</summary>
        Stack<MenuPage> stkMenusPath = new Stack<MenuPage>();

        /// <summary>the playbook form</summary>
        PlayBook PlayBookForm;
        /// <summary>the work state</summary>
        State WorkState;
        /// <summary>Holds the item actions by their order top to bottom</summary>
        MenuAction[] ItemActions = new MenuAction[7];
        /// <summary>Indicates the library changes</summary>
        int LibraryDepth;
        /// <summary>Indicates the states change</summary>
        int StatesDepth;
        /// <summary>Indicates the book that was opened last time</summary>
        int BookOpened;
        /// <summary>Indicates the mosue's last position</summary>
        Point MousePlace = new Point(0, 0);
        /// <summary>Holds the mouse move event sender object</summary>
        object MouseMoveSender;
        /// <summary>Holds the mouse move event arguments sender object</summary>
        MouseEventArgs MouseMoveEventArgs;

        /// <summary>Initializes the main form</summary>
        public MainMenu()
        {
            // Set the window style
            InitializeComponent();
            // Load the directory manager
            string RootDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // All books and states live under the per-user application data folder. The manager
            // must be loaded before the first DrawMenu, because the book list pages read from it.
            RootDirectory = System.IO.Path.Combine(RootDirectory, "TelsaRix\\DreamPath Storyteller");
            StoryTellerDirectoryManager.LoadRootDirectory(RootDirectory);
            // Draw the main menu
            DrawMenu(MenuPage.Main);
            //Respond to mouse events
            RefresRateTimer.Enabled = true;
        }
        /// <summary>Initializes the main form. This function is designed to accept a book path and import it even before the program is opened.</summary>
        /// <param name="BookPath">the book path</param>
        public MainMenu(string BookPath)
        {
            // Set the window style
            InitializeComponent();
            // Load the directory manager
            string RootDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            RootDirectory = System.IO.Path.Combine(RootDirectory, "TelsaRix\\DreamPath Storyteller");
            StoryTellerDirectoryManager.LoadRootDirectory(RootDirectory);
            //Draw the main menu
            DrawMenu(MenuPage.Main);
            //Respond to mouse events
            RefresRateTimer.Enabled = true;
            // Import the book
            try { StoryTellerDirectoryManager.ImportBook(BookPath); }
            catch (Exception ex) { new ExceptionReport(ex, false); return; }
            // Inform the user that the book was imported
            MessageBox.Show("The book was imported", "Imported Book", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>Handles the mouse's click for the graphics of the menu event</summary>
        private void MenuObjectClicked(object sender, MouseEventArgs e)
        {
            //Take the location of the label and convert it to the location on the form
            Point ControlLocation = ((Control)sender).Location;
            // Label and picture box events report the point relative to the control. Adding the
            // control's location gives the form coordinate that the overlay bitmap expects. For
            // example, a click at (10, 5) inside lblMenu2 at (45, 125) becomes (55, 130).
            int X = ControlLocation.X + e.X;
            int Y = ControlLocation.Y + e.Y;
            MouseEventArgs NewArgs = new MouseEventArgs(e.Button, e.Clicks, X, Y, e.Delta);

            //Call the regular function
            MenuItemClicked(sender, NewArgs);
        }
        /// <summary>Handles the mouse's click for the picture shaped menu event</summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the arguments</param>
        private void MenuItemClicked(object sender, MouseEventArgs e)
        {
            // Exit if there's no action to ne taken
            if (ItemClicked(e.Location) == -1) return;
            //Do the function that is needed, according to the enum
            MenuAction MA = ItemActions[ItemClicked(e.Location)];
            switch (MA)
            {
                // Each slot's action was stored by DrawMenuAction during the last draw.
                // Slot-dependent handlers get the point so they can resolve the row again.
                case MenuAction.EnterLibrary: MenuEnterLibrary(); break;
                case MenuAction.Book: MenuBookChosen(e.Location); break;
                case MenuAction.NewGame: MenuNewGame(); break;
                case MenuAction.Continue: MenuContinueGame(); break;
                case MenuAction.LoadStateList: MenuOpenStateList(); break;
                case MenuAction.SaveStateList: MenuSaveStateList(); break;
                case MenuAction.LoadState: MenuOpenState(e.Location); break;
                case MenuAction.SaveState: MenuSaveState(e.Location); break;
                case MenuAction.Back: MenuBack(); break;
                case MenuAction.PreviousBooks: MenuPaging(MA); break;
                case MenuAction.MoreBooks: MenuPaging(MA); break;
                case MenuAction.PreviousStates: MenuPaging(MA); break;
                case MenuAction.MoreStates: MenuPaging(MA); break;
                case MenuAction.OrganizeLibrary: MenuOrganizeLibrary(); break;
                case MenuAction.ImportBook: MenuImportBook(); break;
                case MenuAction.RemoveBookList: MenuRemoveBookList(); break;
                case MenuAction.RemoveBook: MenuRemoveBook(e.Location); break;
                case MenuAction.About: MenuAbout(); break;
                case MenuAction.Help: MenuHelp(); break;
                case MenuAction.ExitLibrary: MenuExit(); break;
                default: break;
            }
        }
        /// <summary>Executes the commands needed for entering the library.</summary>
        private void MenuEnterLibrary()
        {
            // Set the depth to first book in list
            LibraryDepth = 0;
            // Go to the lirbary page
            DrawMenu(MenuPage.Library);
        }
        /// <summary>Executes the commands needed for choosing a book</summary>
        /// <param name="Pixel">the chosen pixel</param>
        private void MenuBookChosen(Point Pixel)
        {
            //Chose the badge and go to the menu
            BookOpened = ItemClicked(Pixel) + LibraryDepth;
            // Go to the next page
            DrawMenu(MenuPage.BookUnloaded);
        }
        /// <summary>Opens a new game</summary>
        private void MenuNewGame()
        {
            // Hide the main form
            this.Hide();
            // Load the path in the manager
            List<StoryTellerDirectoryManager.BookInfo> BookList = StoryTellerDirectoryManager.GetBookList();
            string error;
            // BookOpened indexes into a freshly read book list. It assumes the list order has not
            // changed since the book was chosen.
            string BookPath = StoryTellerDirectoryManager.GetDPSPath(BookList[BookOpened].SGUID, out error);
            // Load the book itself
            SBook Book = new SBook();
            // If loading fails, the hidden menu is shown again before the report, so the user is
            // not left with no window.
            try { Book.OpenBook(out Book, BookPath); }
            catch (Exception ex) { this.Show(); new ExceptionReport(ex, false); return; }
            // Open a PlayBook option, in place of the hidden one of the last reading
            if (PlayBookForm != null) PlayBookForm.Dispose();
            PlayBookForm = new PlayBook(Book);
            // PlayBook is an owned form of this menu. The same instance is reused by Continue.
            PlayBookForm.Owner = this;
            PlayBookForm.Show();
        }
        /// <summary>Saves the state of the work</summary>
        private void MenuSaveState(Point Pixel)
        {
            if (WorkState == null)
            {
                MessageBox.Show("No work state in use", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // On the save page slot 4 (Button5) is always "New State". Slots 0 to 3 are existing
            // states, and choosing one overwrites it.
            if (ItemClicked(Pixel) == 4)
            {
                // Ask for a name
                SaveStateDialog frm = new SaveStateDialog(StoryTellerDirectoryManager.GetBookList()[BookOpened].SGUID);
                DialogResult res = frm.ShowDialog();
                // Save the game if the dialog ended ok
                if (res == DialogResult.OK)
                {
                    // Save the game
                    string BookGUID = StoryTellerDirectoryManager.GetBookList()[BookOpened].SGUID;
                    StoryTellerDirectoryManager.SaveState(BookGUID, frm.StateName, WorkState);
                    // Update the page
                    stkMenusPath.Pop();
                    DrawMenu(MenuPage.StatesToSave);
                    // Inform that the state has been saved
                    MessageBox.Show("State Saved", "State Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                frm.Dispose();
            }
            else
            {
                // Ask for overwrite
                DialogResult res = MessageBox.Show("Are you sure you want to overwrite this state?", "State Overwite", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // Save the game
                    string BookGUID = StoryTellerDirectoryManager.GetBookList()[BookOpened].SGUID;
                    // The state name comes from the label's displayed text, so the row text must
                    // stay exactly the stored state name.
                    StoryTellerDirectoryManager.SaveState(BookGUID, ((Label)ObjectClicked(Pixel)).Text, WorkState);
                    // Inform that the state has been saved
                    MessageBox.Show("State Saved", "State Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>Opens a saved state</summary>
        /// <param name="Pixel">the chosen pixel</param>
        private void MenuOpenState(Point Pixel)
        {
            // Hide the main form
            this.Hide();
            // Load the path in the manager
            List<StoryTellerDirectoryManager.BookInfo> BookList = StoryTellerDirectoryManager.GetBookList();
            string BookGUID = BookList[BookOpened].SGUID;
            string error;
            string[] StateList = StoryTellerDirectoryManager.GetStateList(BookGUID, out error);
            string BookPath = StoryTellerDirectoryManager.GetDPSPath(BookGUID, out error);
            // Load the book itself
            SBook Book = new SBook();
            try { Book.StorytellerDeserialization(out Book, BookPath); }
            catch (Exception ex) { new ExceptionReport(ex, false); this.Show(); return; }
            // Load the state path
            int ChosenState = ItemClicked(Pixel);
            // The chosen row is offset by StatesDepth into the full state list. For example, depth
            // 5 and slot 1 give state 6.
            string StatePath;
            try { StatePath = StoryTellerDirectoryManager.GetState(BookGUID, StateList[ChosenState + StatesDepth], out error); }
            catch (Exception ex) { new ExceptionReport(ex, false); this.Show(); return; }
            State CurrentState = new State();
            // StateDeserialization gives null for a damaged state, after its own report, or for another schema version
            CurrentState.StateDeserialization(out CurrentState, Book, StatePath);
            if (CurrentState == null) { this.Show(); return; }
            // Open a PlayBook option
            stkMenusPath.Pop();
            if (PlayBookForm != null) PlayBookForm.Dispose();
            PlayBookForm = new PlayBook(Book, CurrentState);
            PlayBookForm.Owner = this;
            PlayBookForm.Show();
        }
        /// <summary>Continues the last game</summary>
        private void MenuContinueGame()
        {
            // Hide the main form
            this.Hide();
            // This shows the PlayBook from the last New Game or Load State. Continue is only drawn
            // on BookLoaded, which is reached after such a reading has returned.
            PlayBookForm.Show();
        }
        /// <summary>Executes the commands needed for importing a new book</summary>
        private void MenuImportBook()
        {
            // Get the file from an open dialog
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = "DreamPath Storyteller File (*.dps)|*.dps";
            OFD.DefaultExt = "dps";
            OFD.ShowDialog();
            //Import if the dialog ended successfully
            if (OFD.FileName != string.Empty)
            {
                try { StoryTellerDirectoryManager.ImportBook(OFD.FileName); }
                catch (Exception ex) { new ExceptionReport(ex, false); return; }
            }
        }
        /// <summary>Returns from the playbook form when the playbook is closes</summary>
        public void MenuReturnToMainMenu(PlayBook frm, State CurrentState)
        {
            // Hide the playbook form
            frm.Hide();
            // Set the work state
            WorkState = CurrentState;
            // Go to the options page
            stkMenusPath.Pop();
            DrawMenu(MenuPage.BookLoaded);
            // Show up the main menu
            this.Show();
        }
        /// <summary>Executes the commands needed in order to open the state saving options</summary>
        private void MenuSaveStateList()
        {
            // Saving is offered only when the current state allows it. Otherwise the click leaves
            // the page unchanged.
            if (WorkState.SavingAvailabilty != State.SavingOptions.Disabled)
            {
                StatesDepth = 0;
                DrawMenu(MenuPage.StatesToSave);
            }
        }
        /// <summary>Executes the commands needed in order to open the state loading options</summary>
        private void MenuOpenStateList()
        {
            StatesDepth = 0;
            DrawMenu(MenuPage.StatesToOpen);
        }
        /// <summary>Executes the commands needed in order to organize the library</summary>
        private void MenuOrganizeLibrary()
        {
            DrawMenu(MenuPage.LibraryOrganizer);
        }
        /// <summary>Executes the commands needed in order to remove a book from the library</summary>
        private void MenuRemoveBookList()
        {
            LibraryDepth = 0;
            DrawMenu(MenuPage.LibraryToRemove);
        }
        /// <summary>Removes a book from the library</summary>
        private void MenuRemoveBook(Point Pixel)
        {
            // Ask permission
            int ChosenBook = ItemClicked(Pixel) + LibraryDepth;
            StoryTellerDirectoryManager.BookInfo BI = StoryTellerDirectoryManager.GetBookList()[ChosenBook];
            DialogResult res = MessageBox.Show("The book \"" + BI.Title + "\" and It's saved states will be permanently deleted.\n Are you sure you want to procceed?", "Remove Book", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (res == DialogResult.OK)
            {
                // Remove the book
                StoryTellerDirectoryManager.DeleteBook(BI.SGUID);
                // Update the page
                stkMenusPath.Pop();
                DrawMenu(MenuPage.LibraryToRemove);
            }
        }
        /// <summary>Goes back to the previous menu page</summary>
        private void MenuBack()
        {
            // Update the stack
            stkMenusPath.Pop();
            // Go back
            DrawMenu(stkMenusPath.Pop());
        }
        /// <summary>Changes the depth of the visible menu items</summary>
        /// <param name="MA">the menuaction</param>
        private void MenuPaging(MenuAction MA)
        {
            // Change the depth
            switch (MA)
            {
                case MenuAction.PreviousBooks: LibraryDepth -= 5; break;
                case MenuAction.MoreBooks: LibraryDepth += 5; break;
                // The save page lists 4 states because slot 5 is kept for "New State", so it pages
                // in steps of 4. The open page lists 5 and pages in steps of 5.
                case MenuAction.PreviousStates: StatesDepth -= (stkMenusPath.Peek() == MenuPage.StatesToOpen) ? 5 : 4; break;
                case MenuAction.MoreStates: StatesDepth += (stkMenusPath.Peek() == MenuPage.StatesToOpen)? 5 : 4; break;
                default: break;
            }
            // Reload the menu
            DrawMenu(stkMenusPath.Pop());
        }
        /// <summary>Executes the commands needed in order to open the about window</summary>
        private void MenuAbout()
        {
            About frm = new About();
            frm.ShowDialog();
        }
        /// <summary>Executes the commands needed in order to open the help window</summary>
        private void MenuHelp()
        {
            System.Diagnostics.Process HelpProcess = new System.Diagnostics.Process();
            // This opens the help address through the shell, so the user's default browser handles
            // it.
            HelpProcess.StartInfo.FileName = "http://dphelp.telsarix.com";
            HelpProcess.StartInfo.UseShellExecute = true;
            HelpProcess.Start();
        }
        /// <summary>Executes the commands needed in order to exit the form</summary>
        private void MenuExit()
        {
            // This closes every form, including a hidden PlayBook.
            Application.Exit();
        }



        /// <summary>Tells you what menu item is the chosen pixel.</summary>
        /// <param name="Pixel">the mouse event argument</param>
        /// <returns>the button number, from top to bottom</returns>
        /// <remarks>if no item is available, it will return -1</remarks>
        private int ItemClicked(Point Pixel)
        {
            //Colors the the function is set to work at
            Color C;
            //Return the pixel's color
            try { C = Properties.Resources.BookPile_ColorOverLine1.GetPixel(Pixel.X, Pixel.Y); }
            //OR return -1 if the click was off the form (shouldn't happaned)
            catch { return -1; }
            // Hit testing reads the colour under the point in an overlay bitmap that matches the
            // menu picture. Each colour marks one slot: 0 to 4 are the label rows top to bottom, 5
            // is the back bookmark and 6 is the forward one. Any other colour returns -1. The
            // point must be in form coordinates.
            switch (C.Name)
            {
                case "ffff00ff": return 0;
                case "ff0000ff": return 1;
                case "ffff0000": return 2;
                case "ff00ff00": return 3;
                case "ffffff00": return 4;
                case "ff00ffff": return 5;
                case "ffffffff": return 6;
                default: return -1;
            }
        }
        /// <summary>Returns the graphic item in the given point</summary>
        /// <param name="Pixel">the pixel</param>
        /// <returns>the object; OR NULL if no object was found</returns>
        private object ObjectClicked(Point Pixel)
        {
            // This uses the same colour to slot mapping as ItemClicked, but returns the control.
            Color C;
            // A point outside the overlay bitmap (a drag out of the window) has no object
            try { C = Properties.Resources.BookPile_ColorOverLine1.GetPixel(Pixel.X, Pixel.Y); }
            catch { return null; }
            switch (C.Name)
            {
                case "ffff00ff": return lblMenu1;
                case "ff0000ff": return lblMenu2;
                case "ffff0000": return lblMenu3;
                case "ff00ff00": return lblMenu4;
                case "ffffff00": return lblMenu5;
                case "ff00ffff": return pbMenu6;
                case "ffffffff": return pbMenu7;
                default: return null;
            }
        }
        /// <summary>Returns true if there are items below the current menu page Depth.</summary>
        /// <param name="MP">the current menu page</param>
        private bool MoreItemsExsist(MenuPage MP)
        {
            List<StoryTellerDirectoryManager.BookInfo> BookList = StoryTellerDirectoryManager.GetBookList();
            string error;
            // States page
            if (MP == MenuPage.StatesToOpen)
            {
                // Upper bound + 1 is the state count. There are more states if the count goes past
                // the window. For example, 9 states at depth 5 on this 5-row page means 9 > 10 is
                // false, so no More.
                if (StoryTellerDirectoryManager.GetStateList(BookList[BookOpened].SGUID, out error).GetUpperBound(0) + 1 > StatesDepth + 5) return true;
                else return false;
            }
            // States saving page
            else if (MP == MenuPage.StatesToSave)
            {
                // Uses a 4-row window to match the save page. For example, 9 states at depth 4
                // means 9 > 8 is true, so More is shown.
                if (StoryTellerDirectoryManager.GetStateList(BookList[BookOpened].SGUID, out error).GetUpperBound(0) + 1 > StatesDepth + 4) return true;
                else return false;
            }
            // Library of book page
            else if (MP == MenuPage.LibraryToRemove || MP == MenuPage.Library)
            {
                // For example, 12 books at depth 5 means 12 > 10 is true, so More is shown.
                if (BookList.Count > LibraryDepth + 5) return true;
                else return false;
            }
            else return false;
        }
        /// <summary>Returns true if there are items above the current menu page Depth.</summary>
        /// <param name="MP">the current menu page</param>
        private bool LessItemsExsist(MenuPage MP)
        {
            // this operation is potentialy needed
            List<StoryTellerDirectoryManager.BookInfo> BookList = StoryTellerDirectoryManager.GetBookList();
            // States page, both to save and to open
            if (MP == MenuPage.StatesToOpen || MP == MenuPage.StatesToSave)
            {
                // Any positive depth means earlier rows exist. In that case the back bookmark
                // becomes Previous instead of Back.
                if (StatesDepth > 0) return true;
                else return false;
            }
            // Library of book, in order to remove and in order to open
            else if (MP == MenuPage.LibraryToRemove || MP == MenuPage.Library)
            {
                if (LibraryDepth > 0) return true;
                else return false;
            }
            else return false;

        }

        private void DrawMenu(MenuPage page)
        {
            switch (page)
            {
                case MenuPage.Main:
                    // Enetr to library
                    DrawMenuAction(MenuButtons.Button1, "Enter Library", MenuAction.EnterLibrary);
                    // Organize the library
                    DrawMenuAction(MenuButtons.Button2, "Organize Library", MenuAction.OrganizeLibrary);
                    // About window
                    DrawMenuAction(MenuButtons.Button3, "About", MenuAction.About);
                    // Help site
                    DrawMenuAction(MenuButtons.Button4, "Help", MenuAction.Help);
                    // Exit the programm
                    DrawMenuAction(MenuButtons.Button5, "Exit", MenuAction.ExitLibrary);
                    // back and more are invisible
                    DrawMenuAction(MenuButtons.Back, string.Empty, MenuAction.Invisible);
                    DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.Library:
                    // load the list
                    List<StoryTellerDirectoryManager.BookInfo> BookList = StoryTellerDirectoryManager.GetBookList();
                    // Draw up to 5 buttons
                    int LastDrawn = Math.Min(BookList.Count - 1, 4 + LibraryDepth);
                    for (int i = LibraryDepth; i <= LastDrawn; i++)
                    {
                        // Row number = list index - depth + 1, which maps onto Button1 to Button5.
                        DrawMenuAction((MenuButtons)(i - LibraryDepth + 1), BookList[i].Title + "\n By " + BookList[i].Author, MenuAction.Book);
                    }
                    // invisible for the rest of the buttons
                    for (int i = LastDrawn + 1; i < LibraryDepth + 5; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - LibraryDepth + 1), string.Empty, MenuAction.Invisible);
                    }
                    // Back or previous
                    if (LessItemsExsist(page)) DrawMenuAction(MenuButtons.Back, "Previous", MenuAction.PreviousBooks);
                    else DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    // Forward or more
                    if (MoreItemsExsist(page)) DrawMenuAction(MenuButtons.Forward, "More", MenuAction.MoreBooks);
                    else DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.LibraryToRemove:
                    // load the list
                    List<StoryTellerDirectoryManager.BookInfo> BookList2 = StoryTellerDirectoryManager.GetBookList();
                    // Draw up to 5 buttons
                    int LastDrawn2 = Math.Min(BookList2.Count - 1, 4 + LibraryDepth);
                    for (int i = LibraryDepth; i <= LastDrawn2; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - LibraryDepth + 1), BookList2[i].Title + "\n By " + BookList2[i].Author, MenuAction.RemoveBook);
                    }
                    // invisible for the rest of the buttons
                    for (int i = LastDrawn2 + 1; i < LibraryDepth + 5; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - LibraryDepth + 1), string.Empty, MenuAction.Invisible);
                    }
                    // Back or previous
                    if (LessItemsExsist(page)) DrawMenuAction(MenuButtons.Back, "Previous", MenuAction.PreviousBooks);
                    else DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    // Forward or more
                    if (MoreItemsExsist(page)) DrawMenuAction(MenuButtons.Forward, "More", MenuAction.MoreBooks);
                    else DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.BookUnloaded:
                    // Start a new game
                    DrawMenuAction(MenuButtons.Button1, "New Game", MenuAction.NewGame);
                    // Load a state
                    DrawMenuAction(MenuButtons.Button2, "Load State", MenuAction.LoadStateList);
                    // Hide the rest
                    DrawMenuAction(MenuButtons.Button3, string.Empty, MenuAction.Invisible);
                    DrawMenuAction(MenuButtons.Button4, string.Empty, MenuAction.Invisible);
                    DrawMenuAction(MenuButtons.Button5, string.Empty, MenuAction.Invisible);
                    // Back
                    DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.BookLoaded:
                    // Continue current game
                    DrawMenuAction(MenuButtons.Button1, "Continue", MenuAction.Continue);
                    // Start a new game
                    DrawMenuAction(MenuButtons.Button2, "New Game", MenuAction.NewGame);
                    // Load a state
                    DrawMenuAction(MenuButtons.Button3, "Load State", MenuAction.LoadStateList);
                    // Save a state
                    DrawMenuAction(MenuButtons.Button4, "Save State", MenuAction.SaveStateList);
                    // Hide the rest
                    DrawMenuAction(MenuButtons.Button5, string.Empty, MenuAction.Invisible);
                    // Back
                    DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.LibraryOrganizer:
                    // Import book
                    DrawMenuAction(MenuButtons.Button1, "Import Book", MenuAction.ImportBook);
                    // Remove book
                    DrawMenuAction(MenuButtons.Button2, "Remove Book", MenuAction.RemoveBookList);
                    // Hide the rest
                    DrawMenuAction(MenuButtons.Button3, string.Empty, MenuAction.Invisible);
                    DrawMenuAction(MenuButtons.Button4, string.Empty, MenuAction.Invisible);
                    DrawMenuAction(MenuButtons.Button5, string.Empty, MenuAction.Invisible);
                    // Back
                    DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.StatesToSave:
                    // load the list
                    List<StoryTellerDirectoryManager.BookInfo> BookList3 = StoryTellerDirectoryManager.GetBookList();
                    string saveListError;
                    string[] StateList = StoryTellerDirectoryManager.GetStateList(BookList3[BookOpened].SGUID, out saveListError);
                    // Draw up to 4 buttonsfor state overide
                    int LastDrawn3 = Math.Min(StateList.GetUpperBound(0), 3 + StatesDepth);
                    for (int i = StatesDepth; i <= LastDrawn3; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - StatesDepth + 1), StateList[i], MenuAction.SaveState);
                    }
                    // invisible for the rest of the buttons
                    for (int i = LastDrawn3 + 1; i < StatesDepth + 4; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - StatesDepth + 1), string.Empty, MenuAction.Invisible);
                    }
                    // new state to save
                    DrawMenuAction(MenuButtons.Button5, "New State", MenuAction.SaveState);
                    // Back or previous
                    if (LessItemsExsist(page)) DrawMenuAction(MenuButtons.Back, "Previous", MenuAction.PreviousStates);
                    else DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    // Forward or more
                    if (MoreItemsExsist(page)) DrawMenuAction(MenuButtons.Forward, "More", MenuAction.MoreStates);
                    else DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;

                case MenuPage.StatesToOpen:
                    // load the list
                    List<StoryTellerDirectoryManager.BookInfo> BookList4 = StoryTellerDirectoryManager.GetBookList();
                    string openListError;
                    string[] StateList2 = StoryTellerDirectoryManager.GetStateList(BookList4[BookOpened].SGUID, out openListError);
                    // Draw up to 5 buttonsfor state overide
                    int LastDrawn4 = Math.Min(StateList2.GetUpperBound(0), 4 + StatesDepth);
                    for (int i = StatesDepth; i <= LastDrawn4; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - StatesDepth + 1), StateList2[i], MenuAction.LoadState);
                    }
                    // invisible for the rest of the buttons
                    for (int i = LastDrawn4 + 1; i < StatesDepth + 5; i++)
                    {
                        DrawMenuAction((MenuButtons)(i - StatesDepth + 1), string.Empty, MenuAction.Invisible);
                    }
                    // Back or previous
                    if (LessItemsExsist(page)) DrawMenuAction(MenuButtons.Back, "Previous", MenuAction.PreviousStates);
                    else DrawMenuAction(MenuButtons.Back, "Back", MenuAction.Back);
                    // Forward or more
                    if (MoreItemsExsist(page)) DrawMenuAction(MenuButtons.Forward, "More", MenuAction.MoreStates);
                    else DrawMenuAction(MenuButtons.Forward, string.Empty, MenuAction.Invisible);
                    break;
            }
            // Every draw pushes the page it drew, so the top of stkMenusPath is always the page on
            // screen. Any caller that redraws the current page must pop it first, or the page is
            // stacked twice and Back lands on the same page again.
            stkMenusPath.Push(page);
        }
        private void DrawMenuAction(MenuButtons Item, string Title, MenuAction MA)
        {
            // Prepare the text type
            Color EnabledColor = Color.Black;
            Color DisabledColor = Color.DimGray;

            // Get the right control
            Label lbl = null; PictureBox pb = null;
            switch (Item)
            {
                // The Tag and the ItemActions index both follow the slot order used by
                // ItemClicked, so a click's slot index selects the action drawn there.
                case MenuButtons.Button1: lbl = lblMenu1; lbl.Tag = MA; ItemActions[0] = MA; break;
                case MenuButtons.Button2: lbl = lblMenu2; lbl.Tag = MA; ItemActions[1] = MA; break;
                case MenuButtons.Button3: lbl = lblMenu3; lbl.Tag = MA; ItemActions[2] = MA; break;
                case MenuButtons.Button4: lbl = lblMenu4; lbl.Tag = MA; ItemActions[3] = MA; break;
                case MenuButtons.Button5: lbl = lblMenu5; lbl.Tag = MA; ItemActions[4] = MA; break;
                case MenuButtons.Back: pb = pbMenu6; pb.Tag = MA; ItemActions[5] = MA; break;
                case MenuButtons.Forward: pb = pbMenu7; pb.Tag = MA; ItemActions[6] = MA; break;
                default: lbl = null; break;
            }
            // Enable or disable text
            if (MA == MenuAction.SaveStateList && WorkState.SavingAvailabilty == State.SavingOptions.Disabled) lbl.ForeColor = DisabledColor;
            else if (lbl != null) lbl.ForeColor = EnabledColor;
            // Decide on wheter visible or invisible deal
            if (lbl != null)
            {
                lbl.Text = Title;
                // An invisible slot keeps the Invisible action. MenuItemClicked's switch falls to
                // default for it, so a click there does nothing.
                if (MA == MenuAction.Invisible) lbl.Visible = false;
                else lbl.Visible = true;
            }
            else if (pb != null)
            {
                if (MA == MenuAction.Invisible) pb.Visible = false;
                else pb.Visible = true;
            }
        }
        /// <summary>Changes the graphics of the menu item in the picture</summary>
        /// <param name="Item">the item to change</param>
        /// <param name="ItemStatus">the item status</param>
        private void ChangeItemLook(object Item, MenuItemStatus ItemStatus)
        {
            // Changes the text's forecolor
            if (Item != null)
            {
                if (Item is Label)
                {
                    switch (ItemStatus)
                    {
                        case MenuItemStatus.Enabled: ((Label)Item).ForeColor = Color.Black; break;
                        case MenuItemStatus.Disabled: ((Label)Item).ForeColor = Color.DimGray; break;
                        // The highlight colour is light text on the menu picture. Enabled and
                        // disabled use the same colours that DrawMenuAction sets.
                        case MenuItemStatus.Highlighted: ((Label)Item).ForeColor = Color.LightGoldenrodYellow; break;
                    }
                }
                else if (Item is PictureBox)
                {
                    // The picture boxes are told apart by Name, so renaming pbMenu6 or pbMenu7 in
                    // the designer would stop their highlight images from changing.
                    if (((PictureBox)Item).Name == "pbMenu6")
                    {
                        if (ItemStatus == MenuItemStatus.Highlighted) this.pbMenu6.Image = Properties.Resources.BookmarkLeftHiglighted;
                        else this.pbMenu6.Image = Properties.Resources.BookmarkLeft;
                    }
                    else if (((PictureBox)Item).Name == "pbMenu7")
                    {
                        if (ItemStatus == MenuItemStatus.Highlighted) this.pbMenu7.Image = Properties.Resources.BookmarkRightHightlighted;
                        else this.pbMenu7.Image = Properties.Resources.BookmarkRight;
                    }
                }
            }
        }
        /// <summary>Changes the item's original image to a highlighted image and vice versa when the mouse is over/not over it</summary>
        private void MainMenu_MouseMove(object sender, MouseEventArgs e)
        {
            // Form mouse events already arrive in form coordinates, so they are stored unchanged.
            // Only the latest move is kept and the timer does the redraw.
            MouseMoveSender = sender;
            MouseMoveEventArgs = e;
        }
        /// <summary>Rewrites the mouse_move event on the form into a new event for the picture</summary>
        private void objMenu_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMoveSender = sender;
            // This converts to form coordinates for the same reason as MenuObjectClicked, so the
            // timer always sees form space whichever control raised the move.
            MouseMoveEventArgs = new MouseEventArgs(e.Button, e.Clicks, ((Control)sender).Location.X + e.X, ((Control)sender).Location.Y + e.Y, e.Delta);
        }
        private void RefresRateTimer_Tick(object sender, EventArgs e)
        {
            if (MouseMoveSender != null)
            {
                // The timer polls the last stored move every 50 ms instead of repainting on each
                // MouseMove event. Before the first move nothing is stored and nothing happens.
                RefreshGraphics(MouseMoveSender, MouseMoveEventArgs);
            }
        }
        private void RefreshGraphics(object sender, MouseEventArgs e)
        {
            // MousePlace holds the point from the previous tick. Looks change only when the
            // pointer crosses into a different slot, so staying inside one slot causes no redraw.
            // Slot -1 means outside every item.
            if (ItemClicked(MousePlace) != ItemClicked(e.Location))
            {
                Control c = (Control)ObjectClicked(e.Location);
                // While saving is invalid, the Save State row stays grey on hover instead of
                // lighting up, which keeps it matching the colour DrawMenuAction gave it.
                if (WorkState != null && WorkState.SavingAvailabilty == State.SavingOptions.Disabled &&
                    c != null && (MenuAction)c.Tag == MenuAction.SaveStateList)
                {
                    ChangeItemLook(ObjectClicked(e.Location), MenuItemStatus.Disabled);
                }
                else if (ItemClicked(e.Location) != -1) ChangeItemLook(ObjectClicked(e.Location), MenuItemStatus.Highlighted);

                if (ItemClicked(MousePlace) != -1)
                {
                    c = (Control)ObjectClicked(MousePlace);
                    // When leaving a slot, this restores black unless it is the disabled Save
                    // State row, which must stay grey.
                    if (WorkState == null || WorkState.SavingAvailabilty != State.SavingOptions.Disabled ||
                        c == null || (MenuAction)c.Tag != MenuAction.SaveStateList)
                    {
                        ChangeItemLook(ObjectClicked(MousePlace), MenuItemStatus.Enabled);
                    }
                }
            }

            // This must run after both slot comparisons above, because it becomes the "previous"
            // position for the next tick.
            MousePlace = e.Location;
        }
    }
}
