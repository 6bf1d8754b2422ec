namespace CalviLor.Util.Globalization
{
    /// <summary>
    /// Where an order comes from, stored in PIZ_tabTestateComande.OrigineComanda. Home (1) marks an
    /// order placed by a customer from home through the web client.
    /// </summary>
    public enum OriginOrder
    {
        Home = 1
    }
}
