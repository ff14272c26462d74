/*
 * Profile edit input: token, new name and avatar file name.
 */
namespace Dratador.AncientDomination.Common;

public class UpdateProfileRequest 
{ 
    public string Token { get; set; }
    public string Name { get; set; }
    public string Avatar { get; set; } // e.g. avatar_01.png
}
