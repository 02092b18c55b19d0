/*
 * Saves and restores the office bookshelf puzzle through PlayerPrefs. Save first deletes every key
 * it owns and then writes the data again. For each of the three shelves it records a per-book out
 * flag, the out count and three correct flags, followed by three shelf-complete flags and a
 * safe-open flag, each write wrapped in a try that prints on failure. Load acts only when the
 * saved-game flag is 1: it reads the same keys back, slides out books, and reveals the safe once
 * every shelf is complete. Start looks up the shelves and sets the hidden-safe defaults, so it
 * must run before Load.
 */
using UnityEngine;

public class I2SaveOfficeShlefPuzzleController : MonoBehaviour
{
    public GameObject office;
    public bool wasOff;
    /// <summary>
    /// Start replaces these shelf and puzzle references with scene lookups by name, overwriting any
    /// inspector values.
    /// </summary>
    public OfficeShelfController topShelf;
    public OfficeShelfController middleShelf;
    public OfficeShelfController bottomShelf;
    public OfficeShelfPuzzleController ospc;

    // Start is called before the first frame update
    void Start()
    {
        // These lookups sit outside any try, so a missing named object makes GetComponent throw
        // here.
        topShelf = GameObject.Find("Office Top Shelf").GetComponent<OfficeShelfController>();
        middleShelf = GameObject.Find("Office Middle Shelf").GetComponent<OfficeShelfController>();
        bottomShelf = GameObject.Find("Office Bottom Shelf").GetComponent<OfficeShelfController>();
        ospc = GameObject.Find("Office Shelf Puzzle Controller").GetComponent<OfficeShelfPuzzleController>();
        try{
            // Default state is a hidden safe and a kinematic painting rigidbody. Load turns both
            // back on when the puzzle is complete, so a Load before Start would be undone by these
            // lines.
            ospc.safe.SetActive(false);
        }catch{
            print("cant find office painting box collider on " + gameObject.name);
        }
        try{
        ospc.paintingRig.isKinematic = true;
        }catch{
            print("cant find office painting rigidbody on " + gameObject.name);
        }
    }

    /// <summary>
    /// Builds every key from a shelf prefix plus a book index, so Save and Load must agree on the
    /// prefixes and on each shelf's books order.
    /// </summary>
    public void Save(){

        int bookCount = 0;
        bool tf = false;

        // Deletes the per-book keys for indices 0 up to the book count minus one; with three books
        // these are _0_, _1_ and _2_.
        foreach (GameObject book in topShelf.books){
            PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_" + bookCount + "_IS_OUT");
            bookCount ++;
        }

        PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_OUT_COUNT");

        // The correct flags below are written only when true, so deleting them here lets a false
        // value read back as an absent key, which is 0.
        PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_1_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_2_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_3_CORRECT");

        bookCount = 0;
        foreach (GameObject book in middleShelf.books){

            PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_" + bookCount + "_IS_OUT");
            bookCount ++;
        }

        PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_OUT_COUNT");

        PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_1_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_2_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_3_CORRECT");

        bookCount = 0;
        foreach (GameObject book in bottomShelf.books){

            PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_" + bookCount + "_IS_OUT");
            bookCount ++;
        }

        PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_OUT_COUNT");

        PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_1_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_2_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_3_CORRECT");

        PlayerPrefs.DeleteKey("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE");

        PlayerPrefs.DeleteKey("INITIATE_OFFICE_SAFE_OPEN");




        //Work shelf top//
        bookCount = 0;
        // The index in each key follows the books list order, and Load relies on that order to map
        // each value back to the same book.
        try{
        foreach (GameObject book in topShelf.books){
            // Throws if a book has no BookSlideInOut. The catch then skips this shelf's remaining
            // books, whose keys stay deleted and will load as in.
            tf = book.GetComponent<BookSlideInOut>().isBookOut;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_" + bookCount + "_IS_OUT", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_" + bookCount + "_IS_OUT", 0);
            }
            bookCount ++;
        }
        
        }catch{
            print("Error saving office shelf puzzle controller 1");
        }

        try{
            // bookCount is reused here to carry the shelf's bookOutCount.
            bookCount = topShelf.bookOutCount;
            PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_OUT_COUNT", bookCount);
        }catch{
            print("Error saving office shelf puzzle controller 2");
        }

        try{
            tf = topShelf.book1Correct;
            // Only a true value is written; false leaves the key absent.
            if(tf){
                PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_1_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 3");
        }
        try{
            tf = topShelf.book2Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_2_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 4");
        }
        try{
            tf = topShelf.book3Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_3_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 5");
        }


        //Work Shelf Middle
        bookCount = 0;
        try{
        // The middle and bottom shelves repeat the top-shelf scheme with their own key prefixes
        // and error numbers.
        foreach (GameObject book in middleShelf.books){
            tf = book.GetComponent<BookSlideInOut>().isBookOut;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_" + bookCount + "_IS_OUT", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_" + bookCount + "_IS_OUT", 0);
            }
            bookCount ++;
        }

        }catch{
            print("Error saving office shelf puzzle controller 6");
        }

        try{
            bookCount = middleShelf.bookOutCount;
            PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_OUT_COUNT", bookCount);
        }catch{
            print("Error saving office shelf puzzle controller 7");
        }

        try{
            tf = middleShelf.book1Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_1_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 8");
        }
        try{
            tf = middleShelf.book2Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_2_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 9");
        }
        try{
            tf = middleShelf.book3Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_3_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 10");
        }


        //Work Shelf Bottom
        bookCount = 0;
        try{
        foreach (GameObject book in bottomShelf.books){
            tf = book.GetComponent<BookSlideInOut>().isBookOut;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_" + bookCount + "_IS_OUT", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_" + bookCount + "_IS_OUT", 0);
            }
            bookCount ++;
        }

        }catch{
            print("Error saving office shelf puzzle controller 11");
        }

        try{
            bookCount = bottomShelf.bookOutCount;
            PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_OUT_COUNT", bookCount);
        }catch{
            print("Error saving office shelf puzzle controller 12");
        }

        try{
            tf = bottomShelf.book1Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_1_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 13");
        }
        try{
            tf = bottomShelf.book2Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_2_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 14");
        }
        try{
            tf = bottomShelf.book3Correct;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_3_CORRECT", 1);
            }
        }catch{
            print("Error saving office shelf puzzle controller 15");
        }

        // Unlike the book correct flags, the shelf-complete flags are written as either 1 or 0.
        try{
            tf = ospc.shelf1Complete;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE", 0);
            }
        }catch{
            print("Error saving office shelf puzzle controller 16");
        }
        try{
            tf = ospc.shelf2Complete;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE", 0);
            }
        }catch{
            print("Error saving office shelf puzzle controller 17");
        }
        try{
            tf = ospc.shelf3Complete;
            if(tf){
                PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE", 0);
            }
        }catch{
            print("Error saving office shelf puzzle controller 17");
        }

        try{
            // OfficeSafe is searched for among the safe object's children; if that fails, the
            // catch prints and the safe-open key stays deleted.
            tf = ospc.safe.GetComponentInChildren<OfficeSafe>().isOpen;

            if(tf){
                PlayerPrefs.SetInt("INITIATE_OFFICE_SAFE_OPEN", 1);
            }else{
                PlayerPrefs.SetInt("INITIATE_OFFICE_SAFE_OPEN", 0);
            }
        }catch{
            print("Error saving office shelf puzzle controller 18");
        }

    }

    /// <summary>
    /// Does nothing without the saved-game flag; otherwise it pushes the stored values into the
    /// shelves, books and puzzle controller in the same order Save wrote them.
    /// </summary>
    public void Load(){

        // Always true; used only in the completeness check further down.
        bool shelf1Done;
        shelf1Done = true;

        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){

            int bookCount = 0;
            int isOut = 0;

            foreach(GameObject book in topShelf.books){
            
                // A missing key reads as 0, so that book is treated as pushed in.
                isOut = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_" + bookCount + "_IS_OUT");

                if(isOut == 1){

                    // bookCount indexes the same element the foreach is visiting, since it starts
                    // at 0 and rises once per book.
                    topShelf.books[bookCount].GetComponent<BookSlideInOut>().isBookOut = true;
                    // An out book gets a target 0.0682 further along world x than its current
                    // position, which goes to iTween.MoveTo with a time of 0. The offset is added
                    // to wherever the book stands now, so each Load moves an out book again.
                    var setX = book.transform.position.x + 0.0682f;
                    var setY = book.transform.position.y;
                    var setZ = book.transform.position.z;
                    var movePos = new Vector3(setX,setY,setZ);
                    iTween.MoveTo(book, iTween.Hash("Position", movePos, "time", 0));

                }else{

                    topShelf.books[bookCount].GetComponent<BookSlideInOut>().isBookOut = false;

                }


                bookCount ++;

            }

            bookCount = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_OUT_COUNT");
            topShelf.bookOutCount = bookCount;

            // Only a stored 1 sets a correct flag; any other value leaves the shelf's current flag
            // as it is.
            bookCount = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_1_CORRECT");
            if(bookCount == 1){
                topShelf.book1Correct = true;
            }

            bookCount = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_2_CORRECT");
            if(bookCount == 1){
                topShelf.book2Correct = true;
            }

            bookCount = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_3_CORRECT");
            if(bookCount == 1){
                topShelf.book3Correct = true;
            }

///MIDDLE SHELF 

            bookCount = 0;
            isOut = 0;

            // Middle and bottom shelves repeat the top-shelf restore with their own key prefixes.
            foreach(GameObject book in middleShelf.books){
            
                isOut = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_" + bookCount + "_IS_OUT");

                if(isOut == 1){

                    middleShelf.books[bookCount].GetComponent<BookSlideInOut>().isBookOut = true;
                    var setX = book.transform.position.x + 0.0682f;
                    var setY = book.transform.position.y;
                    var setZ = book.transform.position.z;
                    var movePos = new Vector3(setX,setY,setZ);
                    iTween.MoveTo(book, iTween.Hash("Position", movePos, "time", 0));

                }else{

                    middleShelf.books[bookCount].GetComponent<BookSlideInOut>().isBookOut = false;

                }


                bookCount ++;

            }

            bookCount = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_OUT_COUNT");
            middleShelf.bookOutCount = bookCount;

            bookCount = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_1_CORRECT");
            if(bookCount == 1){
                middleShelf.book1Correct = true;
            }

            bookCount = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_2_CORRECT");
            if(bookCount == 1){
                middleShelf.book2Correct = true;
            }

            bookCount = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_3_CORRECT");
            if(bookCount == 1){
                middleShelf.book3Correct = true;
            }



///BOTTOM SHELF 
                        bookCount = 0;
            isOut = 0;

            foreach(GameObject book in bottomShelf.books){
            
                isOut = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_" + bookCount + "_IS_OUT");

                if(isOut == 1){

                    bottomShelf.books[bookCount].GetComponent<BookSlideInOut>().isBookOut = true;
                    var setX = book.transform.position.x + 0.0682f;
                    var setY = book.transform.position.y;
                    var setZ = book.transform.position.z;
                    var movePos = new Vector3(setX,setY,setZ);
                    iTween.MoveTo(book, iTween.Hash("Position", movePos, "time", 0));

                }else{

                    bottomShelf.books[bookCount].GetComponent<BookSlideInOut>().isBookOut = false;

                }


                bookCount ++;

            }

            bookCount = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_OUT_COUNT");
            bottomShelf.bookOutCount = bookCount;

            bookCount = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_1_CORRECT");
            if(bookCount == 1){
                bottomShelf.book1Correct = true;
            }

            bookCount = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_2_CORRECT");
            if(bookCount == 1){
                bottomShelf.book2Correct = true;
            }

            bookCount = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_3_CORRECT");
            if(bookCount == 1){
                bottomShelf.book3Correct = true;
            }

            // The shelf-complete flags are set both ways, so a missing key clears them.
            bookCount = PlayerPrefs.GetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE");
            if(bookCount == 1){
                ospc.shelf1Complete = true;
            }else{
                ospc.shelf1Complete = false;
            }
            bookCount = PlayerPrefs.GetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE");
            if(bookCount == 1){
                ospc.shelf2Complete = true;
            }else{
                ospc.shelf2Complete = false;
            }
            bookCount = PlayerPrefs.GetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE");
            if(bookCount == 1){
                ospc.shelf3Complete = true;
            }else{
                ospc.shelf3Complete = false;
            }
            // == binds tighter than &&, so this reads shelf1Complete && shelf2Complete &&
            // (shelf3Complete == true), which holds only when all three are true.
            if(ospc.shelf1Complete && ospc.shelf2Complete && ospc.shelf3Complete == shelf1Done){
                // Undoes Start's defaults: marks the puzzle done, shows the safe and lets physics
                // move the painting's rigidbody.
                ospc.puzzleComplete = true;
                ospc.safe.SetActive(true);
                ospc.paintingRig.isKinematic = false;
            }

            // Checked after the completeness block, so the safe object is already active when its
            // Animator is driven.
            bookCount = PlayerPrefs.GetInt("INITIATE_OFFICE_SAFE_OPEN");
            if(bookCount == 1){
                ospc.safe.GetComponentInChildren<OfficeSafe>().isOpen = true;
                // Sets the Animator's Open bool so the safe also shows as open, not just flagged
                // open.
                ospc.safe.GetComponent<Animator>().SetBool("Open", true);
            }
        }      


    }
    
}
