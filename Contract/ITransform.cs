namespace Contract
{
    /// <summary>
    /// The contract between AppConsole and the extensions it loads from their folders.
    /// </summary>
    public interface ITransform
    {
        string process(string name);
    }
}
