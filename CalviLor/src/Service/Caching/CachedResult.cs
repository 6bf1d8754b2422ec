namespace CalviLor.Service.Caching
{
    /// <summary>
    /// The result of a operation invocation which is stored in memory.
    /// </summary>
    public class CachedResult
    {
        /// <summary>
        /// Gets or sets the return value of the service operation invocation.
        /// </summary>
        public object ReturnValue { get; set; }

        /// <summary>
        /// Gets or sets the outputs of the service operation invocation. 
        /// </summary>
        public object[] Outputs { get; set; }

        /// <summary>
        /// Gets the value from this instance.
        /// </summary>
        /// <param name="inputs">The input parameter of the service operation.</param>
        /// <param name="outputs">the output parameters, if any.</param>
        /// <returns>the return value of the service operation.</returns>
        public object GetValue(object[] inputs, out object[] outputs)
        {
            // The inputs are ignored. The same Outputs array goes to every caller, so changing it
            // changes the cached entry.
            outputs = this.Outputs;
            return this.ReturnValue;
        }
    }
}
