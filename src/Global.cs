public class Global
{
    private static Global instance;

    /// <summary>
    /// The scene that the Loading scene opens.
    /// </summary>
    public string loadingName = "Game";

    public static Global GetInstance()
    {
        if (instance == null)
        {
            instance = new Global();
        }

        return instance;
    }
}
