/*
 * Adds a typed Data value to the untyped response contract.
 */
namespace MiniRest;

public interface IRestResponse<T> : IRestResponse
{
    T Data { get; set; }
}
