/*
 * Loads WinForms assemblies by name, creates one form in each through reflection, shows it and
 * pumps messages so it paints. Assertions then read private fields or copy pixels from the screen.
 * Because pixels come from the screen, the form must be visible and uncovered while a test runs.
 * The key test swaps Console.Out and calls the protected key handlers directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One class, so xunit runs the forms one after another.
public class FormTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static Form Open(string assembly, string type)
    {
        // Passing true lets CreateInstance use a non-public parameterless constructor.
        var form = (Form)Activator.CreateInstance(Assembly.Load(assembly).GetType(type), true);
        form.Show();
        Pump();
        return form;
    }

    static void Pump()
    {
        // This processes messages for about 20 × 20 ms = 400 ms, so painting finishes before any
        // screen capture.
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Because Any includes NonPublic, private designer fields are reachable. A wrong name makes
    /// GetField return null, and the call then throws.
    /// </summary>
    static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, Any).GetValue(form);

    /// <summary>
    /// Returns the set of distinct ARGB values in the area, given in the control's client
    /// coordinates.
    /// </summary>
    static HashSet<int> Colors(Control control, Rectangle area)
    {
        var seen = new HashSet<int>();
        using (var shot = new Bitmap(area.Width, area.Height))
        {
            using (var g = Graphics.FromImage(shot))
                g.CopyFromScreen(control.PointToScreen(area.Location), Point.Empty, area.Size);
            for (int x = 0; x < area.Width; x++)
                for (int y = 0; y < area.Height; y++)
                    seen.Add(shot.GetPixel(x, y).ToArgb());
        }
        return seen;
    }

    /// <summary>
    /// A 1×1 area holds exactly one colour, so Single cannot fail here.
    /// </summary>
    static int Pixel(Control control, int x, int y) => Colors(control, new Rectangle(x, y, 1, 1)).Single();

    [Fact]
    public void ConsoleGDI_ClickFillsClientAreaBlue()
    {
        var form = Open("ConsoleGDI", "ConsoleGDI_.GDI_01");
        // Checking the back colour first shows that the later blue comes from the click.
        Assert.Equal(form.BackColor.ToArgb(), Pixel(form, 50, 150));
        Field<Button>(form, "btn").PerformClick();
        Assert.Equal(Color.Blue.ToArgb(), Pixel(form, 50, 150));
        form.Close();
    }

    [Fact]
    public void GDIexam02_ListDrawsFruitsInTheirColours()
    {
        var form = Open("GDIexam02", "GDIexam_02.GDI02");
        var list = Field<ListBox>(form, "lb");
        Assert.Equal(DrawMode.OwnerDrawVariable, list.DrawMode);
        var seen = Colors(list, list.ClientRectangle);
        Assert.Contains(Color.Red.ToArgb(), seen);
        Assert.Contains(Color.Violet.ToArgb(), seen);
        Assert.Contains(Color.Gray.ToArgb(), seen);
        form.Close();
    }

    [Fact]
    public void EllipseExam_ClickDrawsWhiteEllipsesOutlinedBlack()
    {
        var form = Open("EllipseExam", "EllipseExam.GDI03");
        var beside = new Rectangle(70, 10, 100, 100);
        // The area holds no white before the click, so white seen afterwards must be drawn by it.
        Assert.DoesNotContain(Color.White.ToArgb(), Colors(form, beside));
        Field<Button>(form, "btnDraw").PerformClick();
        var seen = Colors(form, beside);
        Assert.Contains(Color.White.ToArgb(), seen);
        Assert.Contains(Color.Black.ToArgb(), seen);
        form.Close();
    }

    [Fact]
    public void Keytest_KeyAPrintsItsThreeLines()
    {
        var form = Open("Keytest", "Keytest.Keytest");
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // These handlers are protected on Control. Invoking them on the form still runs the
            // form's overrides.
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(form, new object[] { new KeyEventArgs(Keys.A) });
            typeof(Control).GetMethod("OnKeyPress", Any).Invoke(form, new object[] { new KeyPressEventArgs('a') });
            typeof(Control).GetMethod("OnKeyUp", Any).Invoke(form, new object[] { new KeyEventArgs(Keys.A) });
        }
        finally
        {
            // The finally block restores the console even if a handler throws.
            Console.SetOut(console);
            form.Close();
        }
        // Carriage returns are dropped so the expected text uses \n only.
        Assert.Equal("A KeyDown\na KeyPress A\nA\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void ConsoleApplication1_PaintsVioletPentagonInRedOutline()
    {
        var form = Open("ConsoleApplication1", "ConsoleApplication1.GDI04");
        Assert.Equal(Color.Violet.ToArgb(), Pixel(form, 80, 60));
        Assert.Equal(Color.Red.ToArgb(), Pixel(form, 75, 101));
        // The Graphics is the paint event's: a Paint subscriber still draws with it.
        form.Paint += (sender, e) => e.Graphics.FillRectangle(Brushes.Blue, 300, 300, 10, 10);
        // Refresh repaints at once, and Pump lets the new square reach the screen.
        form.Refresh();
        Pump();
        Assert.Equal(Color.Blue.ToArgb(), Pixel(form, 305, 305));
        form.Close();
    }
}
