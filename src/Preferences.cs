/// <summary>
/// The player's progress for this run; nothing is saved to a file.
/// </summary>
public class Preferences
{
    static Preferences instance;
    public int Level = 1;

    public static Preferences Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Preferences();
            }
            return instance;
        }
    }
}
