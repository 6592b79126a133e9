/*
 * Gives the current log file's path, which tests read back.
 */
namespace App.Interfaces
{
    public interface IUpdaterPathService
    {
        string CurrentLogFilePath { get; }
    }
}
