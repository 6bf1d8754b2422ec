namespace CalviLor.DataAccess.Model
{
    /// <summary>
    /// Whether the user may perform the operation OperationCode; built by
    /// IUserDal.GetAuthorizationFor from the Authorization and UserOperation rows.
    /// </summary>
    public sealed class Authorization
    {
        public Authorization(int operationCode, bool authorized)
        {
            this.OperationCode = operationCode;
            this.Authorized = authorized;
        }

        public int OperationCode { get; private set; }

        public bool Authorized { get; private set; }
    }
}
