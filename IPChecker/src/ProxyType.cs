namespace IPChecker
{
    /// <summary>
    /// Proxy kind, named in "[TYPE]" prefixes of proxy strings
    /// </summary>
    enum ProxyType
    {
        HTTP,
        HTTPS,
        SOCKS4,
        SOCKS5
    }
}
