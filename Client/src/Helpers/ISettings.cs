/*
 * Contract for settings holders that load their values and save them, returning a string.
 */
namespace Client.Helpers
{
    public interface ISettings
    {
        void LoadSettings();
        string SaveSettings();
    }
}
