namespace CalviLor.Service.Resources
{
    /// <summary>
    /// Strings of StringResource.resx.
    /// </summary>
    internal class StringResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("CalviLor.Service.Resources.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The text of an order deletion message: {0} order number, {1} order id, {2} table name,
        /// {3} room name.
        /// </summary>
        internal static string OrderDeletion
        {
            get { return ResourceManager.GetString("OrderDeletion"); }
        }
    }
}
