/*
 * Describes the result of an HTTP request: its content and metadata, status, final URI, and any
 * error as a message and exception.
 */
namespace MiniRest;

public interface IRestResponse
{
    string ContentType { get; set; }

    long ContentLength { get; set; }

    string ContentEncoding { get; set; }

    string Content { get; set; }

    System.Net.HttpStatusCode StatusCode { get; set; }

    string StatusDescription { get; set; }

    System.Uri ResponseUri { get; set; }

    string ErrorMessage { get; set; }

    System.Exception ErrorException { get; set; }
}
