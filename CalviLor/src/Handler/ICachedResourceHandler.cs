/*
 * Contract for handlers that return a content type and request-dependent content.
 */
using System.Web;

namespace CalviLor.Handler
{
	public interface ICachedResourceHandler {
        string GetContentType();

        string GetContent(HttpRequest request);
    }
}
