using System;
using System.Linq;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

// A new school on the first site, opened as the site choice (mode 33) does, then driven in-process
// as the host drives the game: taps through GameView (one frame down, one up), frames through Main.
public abstract class School : IDisposable
{
    private readonly main.Main game_;

    protected School()
    {
        Environment.SetEnvironmentVariable("PROGRAM_DATA_DIR", Play.NewDataFolder());
        FormManager.GetInstance().Destroy(true);
        game_ = new main.Main();
        game_.Start();
        game_.Update();
        AppData apdat = AppData.GetInstance();
        GameForm.MapFieldIndex = 0;
        apdat.NewGame(string.Empty);
        GameForm.StartNewSchool();
        FormManager.GetInstance().ChangeCurrentForm(apdat.frmGame_, false);
        // the entrance ceremony and the secretary's welcome
        RunUntil(() => GameForm.ModeForm == 0 && GameForm.TimeDay > 12, 5000);
    }

    public void Dispose()
    {
        FormManager.GetInstance().Destroy(true);
    }

    protected void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            game_.Update();
        }
    }

    // The frames a tap's release is given before the test looks.
    protected int TapFrames = 3;

    protected void Tap(int x, int y)
    {
        GameView.GetInstance().Touch(true, x, y);
        Frames(1);
        GameView.GetInstance().Touch(false, x, y);
        Frames(TapFrames);
    }

    // A first tap on an item chooses it, a tap on the chosen item acts.
    protected void Choose(int x, int y, Func<bool> done)
    {
        for (int i = 0; i < 2 && !done(); i++)
        {
            Tap(x, y);
        }
        Assert.True(done());
    }

    // Taps through a talk (14) or an event picture (25) until it closes.
    protected void Read(int mode = 14)
    {
        for (int i = 0; i < 60 && GameForm.ModeForm == mode; i++)
        {
            Tap(120, 120);
            Frames(5);
        }
        Assert.NotEqual(mode, GameForm.ModeForm);
    }

    // The student page's right arrow until it shows a student at school (the page refuses one who
    // is not).
    protected void ToAStudentAtSchool()
    {
        for (int i = 0; i < 40 && GameForm.HumanStatus[GameForm.HumanIndex] <= 0; i++)
        {
            Tap(214, 74);
        }
    }

    protected static string Screen()
    {
        return string.Join("\n", Canvas.GetInstance().BeginPaint().DrawnStrings.Select(s => s.Text));
    }

    // Runs until the map is bare: no window open and no event waiting to open its window over a
    // menu that a test is about to open.
    protected void ToTheMap()
    {
        RunUntil(() => GameForm.ModeForm == 0 && GameForm.EventMode.All(m => m == 0), 3000);
    }

    // Runs until done; the windows the game opens meanwhile are answered as a player in a hurry
    // would: the select key, but back on an event's choices (45, 10) and the career results (37),
    // where select can lead to a window that asks again.
    protected void RunUntil(Func<bool> done, int frames)
    {
        for (int f = 0; f < frames && !done(); f++)
        {
            int m = GameForm.ModeForm;
            if (m != 0 && f % 10 == 0)
            {
                bool back = m == 45 || m == 37 || m == 10 && GameForm.FormX != 1;
                Canvas.GetInstance().KeyClick(back ? bririlin.gtd.Canvas.KEY_BASE3 : bririlin.gtd.Canvas.KEY_BASE2);
            }
            game_.Update();
        }
        Assert.True(done());
    }
}
