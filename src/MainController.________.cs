/*
 * Plain holder for an account's number, name and password.
 */
using DYH.Source;


namespace PDA
{
    /// <summary>
    /// 授权信息，缓存授权
    /// </summary>
    public class AccountInfo
    {
        public string accountNo;
        public string name;
        public string password;
    }
}
