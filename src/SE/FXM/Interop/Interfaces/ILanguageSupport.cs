namespace SE.FXM.Interop.Interfaces
{
    /// <summary>
    /// Implemented by the caller: translates a resource token into the user's language.
    /// </summary>
    public interface ILanguageSupport
    {
        string GetNlsString(string token);
    }
}
