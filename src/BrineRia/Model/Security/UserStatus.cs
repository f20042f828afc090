/*
 * User account status stored as one byte; zero means deleted.
 */
namespace BrineRia.Model.Security
{
    public enum UserStatus : byte
    {
        Deleted = 0,
        Active = 1
    }
}
