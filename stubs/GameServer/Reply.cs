// Stands in for the game's server (not in this repository): the answer shapes the client parses.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer;

public static class Reply
{
    /// <summary>
    /// The status envelope: <c>{"status":bool,"message":"...", ...the fields of body}</c>. The client
    /// toasts the message and, on status true, reads the whole body as its result type.
    /// </summary>
    public static IResult Status(bool status, string message, object? body = null)
    {
        var node = body is null ? new JsonObject() : JsonSerializer.SerializeToNode(body, body.GetType(), JsonSerializerOptions.Web)!.AsObject();
        node["status"] = status;
        node["message"] = message;
        return Results.Json(node);
    }

    /// <summary>A non-2xx answer with the <c>{"message":"..."}</c> body the client toasts.</summary>
    public static IResult Error(string message, int statusCode = StatusCodes.Status400BadRequest)
        => Results.Json(new { message }, statusCode: statusCode);
}
