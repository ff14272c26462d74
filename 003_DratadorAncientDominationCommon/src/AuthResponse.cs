/*
 * Login result pairing a session token with the player's profile.
 */
namespace Dratador.AncientDomination.Common;

public class AuthResponse
{
    public string Token { get; set; }
    public PlayerProfile Profile { get; set; }
}
