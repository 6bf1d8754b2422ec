using DotNetOpenAuth.OAuth.ChannelElements;

namespace CalviLor.Service.OAuth
{
    /// <summary>
    /// The consumer (client application) that InMemoryTokenManager knows, with its key and secret.
    /// </summary>
    public class OAuthConsumer : IConsumerDescription
    {
        public string ConsumerKey { get; set; }

        public string ConsumerSecret { get; set; }

        public string Callback { get; set; }

        string IConsumerDescription.Key
        {
            get { return ConsumerKey; }
        }

        string IConsumerDescription.Secret
        {
            get { return ConsumerSecret; }
        }
    }
}
