using Microsoft.SmallBasic.Library;

/// <summary>
/// Represents the _SmallBasicProgram program.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Defines the entry point of the program.
    /// </summary>
    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.Show();
        copy = Microsoft.SmallBasic.Library.Controls.AddButton("Copy", 20, 50);
        exit = Microsoft.SmallBasic.Library.Controls.AddButton("Goodbye!", 20, 20);
        // The handler is attached before the paths are set, so a click in that short gap would
        // copy with empty paths.
        Microsoft.SmallBasic.Library.Controls.ButtonClicked += buttonclick;
        sourcefilepath = "C:\\Users\\Student\\Desktop\\FolderA\\FileA.txt";
        destinationfilepath = "C:\\Users\\Student\\Desktop\\FolderB\\FileA_copy.txt";
        directorypath = "C:\\Users\\Student\\Desktop\\FolderB";
        // Both button ids are stored above, before any click can arrive, so buttonclick can
        // compare against them.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    /// <summary>
    /// Defines the buttonclick subroutine.
    /// </summary>
    internal static void buttonclick()
    {
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == copy))
        {
            copyfile();
        } else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == exit))
        {
            Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("Goodbye!", "Goodbye!");
        }
    }

    /// <summary>
    /// Defines the copyfile subroutine.
    /// </summary>
    internal static void copyfile()
    {
        // Adds 8 to the clock hour and scales by 100 to get an hhmm-style value on whole hours;
        // for example, hour 1 gives (1 + 8) * 100 = 900, the last value that allows a copy.
        // Minutes are not included, so the value is always a multiple of 100.
        lt = (Microsoft.SmallBasic.Library.Clock.Hour + 8) * 100;
        // Only clock hours 0 and 1 reach the copy branch; every later hour is told the station is closed.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(lt <= 900))
        {
            // CopyFile's result is joined to the label as text, so its success or failure value is
            // printed as returned.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Copy status:" + Microsoft.SmallBasic.Library.File.CopyFile(sourcefilepath, destinationfilepath));
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("New file's path:" + Microsoft.SmallBasic.Library.File.GetFiles(directorypath));
        } else
        {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Copy failed. London Station is closed.");
        }
    }

    /// <summary>
    /// Defines the copy variable.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive copy;

    /// <summary>
    /// Defines the exit variable.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive exit;

    /// <summary>
    /// Defines the lt variable.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive lt;

    /// <summary>
    /// Defines the sourcefilepath variable.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive sourcefilepath;

    /// <summary>
    /// Defines the destinationfilepath variable.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive destinationfilepath;

    /// <summary>
    /// Defines the directorypath variable.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive directorypath;
}
