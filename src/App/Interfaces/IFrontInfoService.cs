/*
 * Gives the terminal's FrontInfo, which carries its TerminalsGroupId.
 */
using App.Models;

namespace App.Interfaces
{
    public interface IFrontInfoService
    {
        FrontInfo GetFrontInfo();
    }
}
