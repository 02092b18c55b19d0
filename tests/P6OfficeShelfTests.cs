// P6: the office shelves and safe (BookSlideInOut, OfficeShelfController, OfficeShelfPuzzleController,
// OfficeSafe, CabinetBookSlide and their I2 twins): three books pulled out on each shelf, at most
// three at a time; the right ones on all three shelves drop the painting and show the safe, opened by
// Look + Fire1. A book in the cabinet, pulled out, slides the cabinet away.
using UnityEngine;
using Xunit;

public class P6OfficeShelfTests : P2P7PuzzleScene
{
    /// <summary>
    /// Shelf indexes 0 to 2 run from top to bottom; each shelf object takes its name from here, and
    /// each book's name starts with it.
    /// </summary>
    static readonly string[] shelfNames = { "Office Top Shelf", "Office Middle Shelf", "Office Bottom Shelf" };

    Component ospc;
    /// <summary>
    /// The shelf controllers, indexed in the same order as shelfNames.
    /// </summary>
    readonly Component[] shelves = new Component[3];
    readonly Component[,] books = new Component[3, 4];     // on each shelf the books 0 to 2 are the right ones
    GameObject safe;
    Rigidbody painting;

    void Office(bool i2)
    {
        // The puzzle controller holds the safe and the painting body and reads each shelf's
        // completion.
        ospc = Twin<OfficeShelfPuzzleController>(Obj("Office Shelf Puzzle Controller"), i2);
        safe = Spot("Office Safe", -0.9f);
        safe.AddComponent<Animator>();
        Source(safe, Clip("safe door"));
        Set(Twin<OfficeSafe>(safe, i2), "anim", safe.GetComponent<Animator>());
        // The safe stays hidden until all three shelves are done.
        safe.SetActive(false);
        // The painting body starts kinematic; finishing the puzzle turns kinematic off.
        painting = Add<Rigidbody>("Office Painting");
        painting.isKinematic = true;
        Set(ospc, "safe", safe);
        Set(ospc, "paintingRig", painting);
        for (int s = 0; s < 3; s++)
        {
            GameObject shelf = Obj(shelfNames[s]);
            shelves[s] = Twin<OfficeShelfController>(shelf, i2);
            Set(shelves[s], "source", Source(shelf, Clip("slide")));
            var onShelf = new GameObject[4];
            for (int b = 0; b < 4; b++)
            {
                // Books sit 0.3 apart starting at x = -0.45, and shelves 0.4 apart going down from
                // y = 1.2, so the top shelf's book 0 is at (-0.45, 1.2) and the bottom shelf's
                // book 3 at (0.45, 0.4).
                onShelf[b] = Solid(shelfNames[s] + " Book " + b, new Vector3(-0.45f + 0.3f * b, 1.2f - 0.4f * s, 1.2f));
                onShelf[b].transform.localScale = Vector3.one * 0.15f;
                books[s, b] = Twin<BookSlideInOut>(onShelf[b], i2);
                // Each book knows its shelf index and shelf controller, and has a slide time of
                // 0.3 s.
                Set(books[s, b], "shelfNumber", s);
                Set(books[s, b], "osc", shelves[s]);
                Set(books[s, b], "slideTime", 0.3f);
            }
            Set(shelves[s], "books", onShelf);
            // The three right values are the names of books 0 to 2, which leaves book 3 as the
            // wrong one on each shelf.
            for (int b = 0; b < 3; b++) Set(shelves[s], "correctBook" + (b + 1) + "Value", onShelf[b].name);
        }
        Engine.Frame();
    }

    /// <summary>
    /// A click on a book pulls it out, or pushes it back in if it is already out.
    /// </summary>
    void Pull(int shelf, int book) { Click(books[shelf, book].gameObject); }

    bool IsOut(int shelf, int book) { return Get<bool>(books[shelf, book], "isBookOut"); }

    /// <summary>
    /// Shelf index 0 to 2 maps to the fields shelf1Complete to shelf3Complete.
    /// </summary>
    bool ShelfDone(int shelf) { return Get<bool>(ospc, "shelf" + (shelf + 1) + "Complete"); }

    [Fact]
    public void P6_TheRightBooksOnEveryShelfShowTheSafeWhichOpens() { RightBooks(false); }

    [Fact]
    public void P6_I2TheRightBooksOnEveryShelfShowTheSafeWhichOpens() { RightBooks(true); }

    void RightBooks(bool i2)
    {
        Office(i2);
        Vector3 home = books[0, 0].transform.position;
        Pull(0, 0);
        Engine.Run(0.3f);                   // a book slides out in its slide time
        // After its 0.3 s slide the book sits 0.0682 further along x, compared to four decimals.
        Assert.Equal(home.x + 0.0682f, books[0, 0].transform.position.x, 4);
        Assert.True(IsOut(0, 0) && Get<int>(shelves[0], "bookOutCount") == 1);

        for (int s = 0; s < 3; s++)
            for (int b = s == 0 ? 1 : 0; b < 3; b++) Pull(s, b);
        Assert.True(ShelfDone(0) && ShelfDone(1) && ShelfDone(2) && Get<bool>(ospc, "puzzleComplete"));
        Assert.True(safe.activeSelf && !painting.isKinematic);
        Assert.True(triumph.isPlaying && StoryPlayed(42));

        Click(safe);
        Assert.True(safe.GetComponent<Animator>().GetBool("Open") && safe.GetComponent<AudioSource>().isPlaying);
        NoErrors();
    }

    [Fact]
    public void P6_AWrongBookTakesAPlaceOfThreeUntilPushedBackIn() { WrongBook(false); }

    [Fact]
    public void P6_I2AWrongBookTakesAPlaceOfThreeUntilPushedBackIn() { WrongBook(true); }

    void WrongBook(bool i2)
    {
        Office(i2);
        // Book 3 is the wrong one, so shelf 0 now has two right books and one wrong book out.
        Pull(0, 0); Pull(0, 3); Pull(0, 1);
        Pull(0, 2);                         // three are out: this one stays in
        Assert.False(IsOut(0, 2) || ShelfDone(0));
        Assert.Equal(3, Get<int>(shelves[0], "bookOutCount"));

        // Waits 0.6 s, twice the 0.3 s slide time, before the wrong book is clicked back in.
        Engine.Run(0.6f);
        Pull(0, 3);
        Assert.False(IsOut(0, 3));
        // With the wrong book pushed in there is room for book 2, and books 0 to 2 being out
        // completes shelf 0.
        Pull(0, 2);
        Assert.True(IsOut(0, 2) && ShelfDone(0));
        // Shelves 1 and 2 are untouched, so the whole puzzle and the safe still wait.
        Assert.False(Get<bool>(ospc, "puzzleComplete") || safe.activeSelf);

        Engine.Run(0.6f);
        Pull(0, 1);                         // a right one pushed back in: the shelf is undone
        Assert.False(ShelfDone(0));
        NoErrors();
    }

    [Fact]
    public void P6_TheCabinetBookIsPulledOnlyWhileLookedAtAndSlidesTheCabinet() { CabinetBook(false); }

    [Fact]
    public void P6_I2TheCabinetBookIsPulledOnlyWhileLookedAtAndSlidesTheCabinet() { CabinetBook(true); }

    void CabinetBook(bool i2)
    {
        // The cabinet book is built without the shelf scene, and its cabinet starts at (1.5, 0,
        // 1).
        GameObject book = Spot("Cabinet Book", 0.9f, 1f);
        GameObject cabinet = Obj("Office Cabinet", new Vector3(1.5f, 0, 1f));
        Component slide = Twin<CabinetBookSlide>(book, i2);
        Set(slide, "cabinet", cabinet);
        Set(slide, "source", Source(book, Clip("click")));
        Engine.Frame();

        Look(book);
        Engine.Frame();
        // Turns the camera up toward (0, 5, 1), away from the book, so the Fire1 press below does
        // not complete it.
        Camera.main.transform.LookAt(new Vector3(0, 5f, 1f));
        Engine.Frame();
        Press("Fire1");
        Assert.False(Get<bool>(slide, "isComplete"));

        Click(book);
        Assert.True(Get<bool>(slide, "isComplete") && Achieved(18));
        Engine.Run(0.3f);
        // Like a shelf book, the cabinet book moves 0.0682 along x during its slide.
        Assert.Equal(0.9f + 0.0682f, book.transform.position.x, 4);
        Engine.Run(5.5f);
        // After 5.5 s more, the cabinet has moved 0.0682 along x and 1 along z, from (1.5, 0, 1)
        // to (1.5682, 0, 2).
        Assert.Equal(new Vector3(1.5682f, 0, 2f), cabinet.transform.position);
        NoErrors();
    }
}
