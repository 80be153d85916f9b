/*
 * Lists the HTTP verbs a request can use, seven in all.
 */
namespace MiniRest;

public enum Method
{
    GET,
    POST,
    PUT,
    DELETE,
    HEAD,
    PATCH,
    OPTIONS,
}
