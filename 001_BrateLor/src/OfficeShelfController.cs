/*
 * Tracks which of three named books are currently placed correctly on one shelf. Callers pass a
 * book's name to TestCorrectBook, which toggles that book's flag and correctCount. Once all three
 * flags hold, the shelf sets its own completion flag, chosen by this object's name, and asks the
 * shared puzzle controller to test the whole puzzle. Start must run first so ospc and the collider
 * list are filled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OfficeShelfController : MonoBehaviour
{
    public AudioSource source;
    public OfficeShelfPuzzleController ospc;
    public GameObject[] books;
    public BoxCollider[] bookColliders;
    public int bookOutCount;
    public int correctCount;


    public string correctBook1Value;
    public string correctBook2Value;
    public string correctBook3Value;

    public bool book1Correct;
    public bool book2Correct;
    public bool book3Correct;

    private void Start()
    {
        try
        {
            ospc = GameObject.Find("Office Shelf Puzzle Controller").GetComponent<OfficeShelfPuzzleController>();
        }
        catch
        {
            print("Cant find office shelf puzzle controller on " + gameObject.name);
        }
        // Resizing and then filling makes bookColliders match books index for index; a book
        // without a BoxCollider leaves a null entry.
        System.Array.Resize(ref bookColliders, books.Length);
        for (int i = 0; i < books.Length; i++)
        {
            bookColliders[i] = books[i].GetComponent<BoxCollider>();
        }
    }
     public void IncreaseCorrectCount()
    {
        correctCount++;
    }

    public void DecreaseCorrectCount()
    {
        correctCount--;
    }

    /// <summary>
    /// Hands back, through the ref argument, a new array of length Size holding the first Min(Size,
    /// old length) entries. For example, Size 5 from 3 entries copies 3 and leaves two nulls, while
    /// Size 2 copies 2.
    /// </summary>
    public void ResizeArrayBoxCollider(int Size, ref BoxCollider[] Group)
    {
        BoxCollider[] NewArray = new BoxCollider[Size];
        for (int i = 0; i < Mathf.Min(Size, Group.Length); i++)
        {
            NewArray[i] = Group[i];
        }
        Group = NewArray;
    }

    /// <summary>
    /// Each call flips a book's state: the first call with correctBook1Value sets book1Correct and
    /// raises correctCount from 0 to 1, and a second call clears it and lowers the count back to 0.
    /// A name equal to several values flips each of them.
    /// </summary>
    public void TestCorrectBook(string _gameObjectName)
    {
        //Book 1
        if (_gameObjectName == correctBook1Value)
        {
            if (book1Correct != true)
            {
                book1Correct = true;
                correctCount++;
            }
            else
            {
                book1Correct = false;
                correctCount--;
            }
        }


        //Book 2
        if (_gameObjectName == correctBook2Value)
        {
            if (book2Correct != true)
            {
                book2Correct = true;
                correctCount++;
            }
            else
            {
                book2Correct = false;
                correctCount--;
            }
        }


        //Book 3
        if (_gameObjectName == correctBook3Value)
        {
            if (book3Correct != true)
            {
                book3Correct = true;
                correctCount++;
            }
            else
            {
                book3Correct = false;
                correctCount--;
            }

        }

        //Test if all books are correct
        if (book1Correct == true)
        {
            if (book2Correct == true)
            {
                if (book3Correct == true)
                {
                    // A shelf with none of these three names sets no flag but still triggers the
                    // puzzle test below.
                    if (gameObject.name == "Office Top Shelf")
                    {
                        ospc.shelf1Complete = true;
                    }
                    if (gameObject.name == "Office Middle Shelf")
                    {
                        ospc.shelf2Complete = true;
                    }
                    if (gameObject.name == "Office Bottom Shelf")
                    {
                        ospc.shelf3Complete = true;
                    }
                    ospc.TestPuzzleCompelte();
                }
            }
        }
    }
}
