// The server's clock when the page was served, for the OAuth request timestamps.
var OAuthServerTimestamp = {currentUnixTimestamp};
